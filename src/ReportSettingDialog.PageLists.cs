/*
 * Manages the report setting dialog's three page lists (day, month and year), each shown in a grid
 * bound to _dayList, _monthList or _yearList. Pages can be reordered with up and down buttons,
 * dragged onto a row of another cycle's grid, edited in a detail dialog or cleared with delete
 * buttons. These session edits are written to the wk_report_page work table, while SaveToDBMain
 * writes the form fields and all three lists to report_setting and report_page. _downHitInfo and
 * _dragStartGridView carry drag state between the mouse and drag events, and Setting.SettingId
 * keys every file path and table row. FileCopy creates the per-setting Excel templates from master
 * workbooks when they are missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EdgeApp.Main;
using EdgeApp.Common;

namespace EdgeApp
{
    public partial class ReportSettingDialog : DevExpress.XtraEditors.XtraForm
    {
        #region ファイルコピー
        /// <summary>
        /// Handles the day, month and year templates in that order; existing files are left
        /// untouched. Returns false with errMessage set at the first failure, so a template copied
        /// before that point stays on disk (for example, a missing monthly master leaves a freshly
        /// copied daily template in place).
        /// </summary>
        private bool FileCopy(out string errMessage)
        {
            // Stays null when every template already exists or was copied.
            errMessage = null;

            //日報
            var dayFile = ReportCommon.DayTemplatePath(Setting.SettingId);
            if (File.Exists(dayFile) == false)
            {
                // The master workbook name is fixed per cycle and resolved under the configured
                // template folder.
                var masterFile = Path.Combine(SystemSettings.Instance.TemplatePath, "DailyReport.xlsx");
                if (File.Exists(masterFile))
                {
                    // SafeCreateDirectory receives the target file path; a false result is
                    // reported with that file's directory in the message.
                    if (ReportCommon.SafeCreateDirectory(dayFile))
                    {
                        File.Copy(masterFile, dayFile);
                    }
                    else
                    {
                        errMessage = string.Format(Constant.ERRMSG_CREATE_FOLDER, Path.GetDirectoryName(dayFile));
                        return false;
                    }
                }
                else
                {
                    // A missing master is logged with its path, but the caller only gets the
                    // generic template message.
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, masterFile, "");
                    errMessage = Constant.REPORT_MESSAGE_MASTERTTEMPLATE;
                    return false;
                }
            }

            //月報
            var monthFile = ReportCommon.MonthTemplatePath(Setting.SettingId);
            // Same steps as the daily template, using the monthly master.
            if (File.Exists(monthFile) == false)
            {
                var masterFile = Path.Combine(SystemSettings.Instance.TemplatePath, "MonthlyReport.xlsx");
                if (File.Exists(masterFile))
                {
                    if (ReportCommon.SafeCreateDirectory(monthFile))
                    {
                        File.Copy(masterFile, monthFile);
                    }
                    else
                    {
                        errMessage = string.Format(Constant.ERRMSG_CREATE_FOLDER, Path.GetDirectoryName(monthFile));
                        return false;
                    }
                }
                else
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, masterFile, "");
                    errMessage = Constant.REPORT_MESSAGE_MASTERTTEMPLATE;
                    return false;
                }
            }

            //年報
            var yearFile = ReportCommon.YearTemplatePath(Setting.SettingId);
            // Same steps again for the yearly template; reaching the end means all three templates
            // exist.
            if (File.Exists(yearFile) == false)
            {
                var masterFile = Path.Combine(SystemSettings.Instance.TemplatePath, "YearlyReport.xlsx");
                if (File.Exists(masterFile))
                {
                    if (ReportCommon.SafeCreateDirectory(yearFile))
                    {
                        File.Copy(masterFile, yearFile);
                    }
                    else
                    {
                        errMessage = string.Format(Constant.ERRMSG_CREATE_FOLDER, Path.GetDirectoryName(yearFile));
                        return false;
                    }
                }
                else
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, masterFile, "");
                    errMessage = Constant.REPORT_MESSAGE_MASTERTTEMPLATE;
                    return false;
                }
            }
            return true;
        }
        #endregion
        #region ページ順序変更ボタン制御
        /// <summary>
        /// Each up/down pair passes its own grid, view and bound list to the shared move methods,
        /// so all three cycles reorder the same way.
        /// </summary>
        private void dayUpButton_Click(object sender, EventArgs e)
        {
            MoveUpPageSetting(gridControlDay, gridViewDay, _dayList);
        }

        private void dayDownButton_Click(object sender, EventArgs e)
        {
            MoveDownPageSetting(gridControlDay, gridViewDay, _dayList);
        }

        private void monthUpButton_Click(object sender, EventArgs e)
        {
            MoveUpPageSetting(gridControlMonth, gridViewMonth, _monthList);
        }

        private void MonthDownButton_Click(object sender, EventArgs e)
        {
            MoveDownPageSetting(gridControlMonth, gridViewMonth, _monthList);
        }

        private void yearUpButton_Click(object sender, EventArgs e)
        {
            MoveUpPageSetting(gridControlYear, gridViewYear, _yearList);
        }

        private void yearDownButton_Click(object sender, EventArgs e)
        {
            MoveDownPageSetting(gridControlYear, gridViewYear, _yearList);
        }

        /// <summary>
        /// ページ情報リストを上に移動します
        /// </summary>
        private void MoveUpPageSetting(GridControl targetGrid, GridView targetView, BindingList<ReportSetting.ReportPage> pageList)
        {
            // The swap works on the single focused row, so a multi-row selection is refused with a
            // message.
            if (targetView.SelectedRowsCount > 1)
            {
                AppUtils.ShowMessageOK(Constant.REPORT_MULTISELECT_MOVE_ERROR_MESSAGE);
                return;
            }

            // The focused row is mapped to its index in pageList; the destination is the row
            // above. At index 0 the destination would be -1, but it is only used after the index
            // guard below.
            var targetIndex = targetView.GetFocusedDataSourceRowIndex();
            var destinationIndex = targetIndex - 1;

            // Empty pages (no title and no item with a PointIdName) cannot be moved.
            if (!PageSaveCheck(pageList[targetIndex]))
            {
                return;
            }

            //ターゲットが先頭でない場合
            if (targetIndex != 0)
            {
                // Swaps the two entries and renumbers both to their 1-based positions. Example:
                // moving index 2 up puts that page at index 1 with PageNumber 2, and the page it
                // passes goes to index 2 with PageNumber 3.
                var tempSaveMenu = pageList[targetIndex];
                pageList[targetIndex] = pageList[destinationIndex];
                pageList[destinationIndex] = tempSaveMenu;
                pageList[targetIndex].PageNumber = targetIndex + 1;
                pageList[destinationIndex].PageNumber = destinationIndex + 1;

                // Selection and focus follow the moved page, so repeated clicks keep moving the
                // same page.
                targetView.ClearSelection();
                targetView.SelectRow(destinationIndex); // 並び変えに合わせて行を選択
                targetView.FocusedRowHandle = destinationIndex; // 並び変えに合わせてフォーカスをあわせる

                // Both new page numbers are written to the work table by ReportPageId as two
                // separate statements with no transaction, and their results are not checked.
                SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"UPDATE wk_report_page
                                               SET    page_number = ?
                                               WHERE id = ?", pageList[targetIndex].PageNumber, pageList[targetIndex].ReportPageId);
                SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"UPDATE wk_report_page
                                               SET    page_number = ?
                                               WHERE id = ?", pageList[destinationIndex].PageNumber, pageList[destinationIndex].ReportPageId);
            }
        }
        /// <summary>
        /// ページ情報リストを下に移動します
        /// </summary>
        private void MoveDownPageSetting(GridControl targetGrid, GridView targetView, BindingList<ReportSetting.ReportPage> pageList)
        {
            // Same single-row rule as the move-up case.
            if (targetView.SelectedRowsCount > 1)
            {
                AppUtils.ShowMessageOK(Constant.REPORT_MULTISELECT_MOVE_ERROR_MESSAGE);
                return;
            }

            var targetIndex = targetView.GetFocusedDataSourceRowIndex();
            // The destination is the row below the focused one.
            var destinationIndex = targetIndex + 1;

            if (!PageSaveCheck(pageList[targetIndex]))
            {
                return;
            }

            //ターゲットが最後でない場合
            if (targetIndex + 1 != SystemSettings.Instance.ReportPageEachLimit)
            {
                // The list is treated as holding exactly ReportPageEachLimit rows, so the last row
                // is the one at that limit minus one. Example: with a limit of 10, focused index 9
                // does not move, while index 8 swaps with 9 and they become pages 10 and 9.
                var tempSaveMenu = pageList[targetIndex];
                pageList[targetIndex] = pageList[destinationIndex];
                pageList[destinationIndex] = tempSaveMenu;
                pageList[targetIndex].PageNumber = targetIndex + 1;
                pageList[destinationIndex].PageNumber = destinationIndex + 1;

                targetView.ClearSelection();
                // Selection and focus follow the page to its new row.
                targetView.SelectRow(destinationIndex); // 並び変えに合わせて行を選択
                targetView.FocusedRowHandle = destinationIndex; // 並び変えに合わせてフォーカスをあわせる

                // The work table gets both rows' new numbers, as in the move-up case.
                SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"UPDATE wk_report_page
                                               SET    page_number = ?
                                               WHERE id = ?", pageList[targetIndex].PageNumber, pageList[targetIndex].ReportPageId);
                SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"UPDATE wk_report_page
                                               SET    page_number = ?
                                               WHERE id = ?", pageList[destinationIndex].PageNumber, pageList[destinationIndex].ReportPageId);
            }
        }

        /// <summary>
        /// ページ情報リストにインデックス番号(+1)を入力し直します
        /// </summary>
        private void ListNumberChange(BindingList<ReportSetting.ReportPage> pageList)
        {
            // Sets PageNumber to index + 1 for the first ReportPageEachLimit entries. The list
            // must hold at least that many entries, or the BindingList indexer throws
            // ArgumentOutOfRangeException.
            for (int i = 0; SystemSettings.Instance.ReportPageEachLimit > i; i++)
            {
                pageList[i].PageNumber = i + 1;
            }
        }
        #endregion
        #region ページ詳細設定画面表示
        /// <summary>
        /// Opens the page detail dialog on a fresh copy of the cycle's pages from the work table.
        /// On OK, it replaces that cycle's work rows with the edited copy and rebuilds the lists in
        /// one transaction.
        /// </summary>
        private void SetItems(GridView targetView, ReportCommon.REPORT_TYPE cycleType, BindingList<ReportSetting.ReportPage> pageList)
        {
            var tempList = new BindingList<ReportSetting.ReportPage>();

            //一時ワークから読み込み
            tempList = DataRead(cycleType, true);

            //nullチェック
            if (tempList == null)
            {
                AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
                return;
            }

            int rowCount = 0;
            // Titles shown in the grid override the titles read from the table, matched by
            // position: list entry i takes the Title of grid row handle i.
            foreach (var row in tempList)
            {
                row.Title = Convert.ToString(targetView.GetRowCellValue(rowCount, "Title"));
                rowCount++;
            }

            // The focused row handle is passed so the dialog can open at the page the user had
            // focused.
            var dialog = new ReportSettingPageDialog(tempList, targetView.FocusedRowHandle);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                //フォーカス位置を記憶する
                int tempdayInfo = gridViewDay.FocusedRowHandle;
                int[] tempdayRowHandles = gridViewDay.GetSelectedRows();
                int tempmonthInfo = gridViewMonth.FocusedRowHandle;
                int[] tempmonthRowHandles = gridViewMonth.GetSelectedRows();
                int tempyearInfo = gridViewYear.FocusedRowHandle;
                int[] tempyearRowHandles = gridViewYear.GetSelectedRows();

                //DBに書き込み
                if (!SQLiteDBAccess.SettingInstance.TransactionStart())
                {
                    // Nothing has been written if the transaction could not start.
                    AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
                    return;
                }

                // ページ情報を削除
                if (!ReportCommon.DeletePageList(tempList[0].Cycle_type, Setting.SettingId, true))
                {
                    SQLiteDBAccess.SettingInstance.RollBack();
                    AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
                    return;
                }
                // ページ情報をからワークにセーブ
                if (!SavePageList(tempList, true))
                {
                    // Any failing step rolls back the delete as well, so the work table keeps its
                    // previous pages.
                    SQLiteDBAccess.SettingInstance.RollBack();
                    AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
                    return;
                }
                // MakeList runs inside the same transaction, so a rebuild failure also undoes the
                // delete and save.
                if (!MakeList(true))
                {
                    SQLiteDBAccess.SettingInstance.RollBack();
                    AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
                    return;
                }

                if (!SQLiteDBAccess.SettingInstance.Commit())
                {
                    // A failed commit is also rolled back before the error is shown.
                    SQLiteDBAccess.SettingInstance.RollBack();
                    AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
                    return;
                }

                //フォーカス位置に戻す
                gridViewDay.FocusedRowHandle = tempdayInfo;
                gridViewDay.ClearSelection();
                foreach (int rowhandle in tempdayRowHandles)
                {
                    gridViewDay.SelectRow(rowhandle);
                }
                gridViewMonth.FocusedRowHandle = tempmonthInfo;
                gridViewMonth.ClearSelection();
                foreach (int rowhandle in tempmonthRowHandles)
                {
                    gridViewMonth.SelectRow(rowhandle);
                }
                gridViewYear.FocusedRowHandle = tempyearInfo;
                gridViewYear.ClearSelection();
                foreach (int rowhandle in tempyearRowHandles)
                {
                    gridViewYear.SelectRow(rowhandle);
                }
            }
        }
        #endregion
        #region キャンセルボタン
        /// <summary>
        /// Close raises FormClosing, where the user confirms and unsaved template files may be
        /// removed.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region クローズ時
        private void ReportSettingDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An Abort result closes the form without asking for confirmation.
            if (DialogResult == System.Windows.Forms.DialogResult.Abort)
            {
                return;
            }
            // The confirmation defaults to the second button; any answer other than Yes cancels
            // the close.
            if (AppUtils.ShowAlertMessageYesNo(Constant.REPORT_SETTINGDIALOG_CLOSE_MESSAGE, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                // Only the number of returned rows is used here, to tell whether this setting has
                // a saved row.
                var tempList = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT
                                                    id
                                                   ,setting_name
                                                   ,company_name
                                                   ,use_stamp1
                                                   ,use_stamp2
                                                   ,use_stamp3
                                                   ,use_stamp4
                                                   ,stamp_string1
                                                   ,stamp_string2
                                                   ,stamp_string3
                                                   ,stamp_string4
                                                   ,header_time
                                                   ,analog
                                                   ,power
                                                   ,power_comp
                                                   ,demand
                                                   ,auto_output_day
                                                   ,auto_output_month
                                                   ,auto_output_year
                                                FROM
                                                    report_setting
                                                WHERE
                                                    id = ?", Setting.SettingId);
                // A null result (failed query) skips the template cleanup and the form still
                // closes.
                if (tempList != null)
                {
                    // No saved row means the setting was never stored in report_setting, so its
                    // template files are deleted. If deletion fails, closing is cancelled.
                    if (tempList.Rows.Count == 0)
                    {
                        // 新規にテンプレートファイルが出来ていれば削除
                        if (!ReportCommon.ExcelDelete(Setting.SettingId))
                        {
                            AppUtils.ShowErrorMessage(Constant.REPORT_DELETE_TEMPLATE_ERROR_MESSAGE);
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // Closing after confirmation reports Cancel to the caller.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                e.Cancel = true;
            }
        }

        #endregion
        #region DragDrop
        /// <summary>
        /// Drag Drop用マウスダウン処理
        /// </summary>
        private void ClickMouseDown(object sender, MouseEventArgs e)
        {
            // The recorded hit is reset first, so a press outside a data row or with another
            // button cancels any pending drag. Only left presses on a non-negative row handle (a
            // data row) are kept.
            var view = sender as GridView;
            _downHitInfo = null;

            var hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left && hitInfo.RowHandle >= 0)
            {
                _downHitInfo = hitInfo;
            }
        }

        /// <summary>
        /// Drag Drop用マウス操作処理
        /// </summary>
        private void ClickMouseMove(object sender, MouseEventArgs e, BindingList<ReportSetting.ReportPage> targetList)
        {
            // _dragStartGridView is set by the calling MouseMove handler just before this runs.
            if (_dragStartGridView == null)
            {
                return;
            }

            var targetView = sender as GridView;

            if (e.Button == MouseButtons.Left && _downHitInfo != null)
            {
                // A drag starts only once the pointer leaves a DragSize rectangle centred on the
                // press point. Example: with a 4x4 size and a press at (100,50), the rectangle
                // covers x 98 to 101 and y 48 to 51, so a move to (103,50) starts the drag.
                Size dragSize = SystemInformation.DragSize;
                System.Drawing.Rectangle dragRect = new Rectangle(new Point(_downHitInfo.HitPoint.X - dragSize.Width / 2, _downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // The pressed row handle is used directly as the list index, which assumes
                    // grid rows are in list order.
                    var row = (targetList[_downHitInfo.RowHandle]);

                    // The page object itself is the drag data, offered with the Move effect only.
                    targetView.GridControl.DoDragDrop(row, DragDropEffects.Move);

                    // Clearing the hit info stops this press from starting a second drag, and
                    // marking the event handled keeps the grid from processing it.
                    _downHitInfo = null;
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }

        private void gridControlYear_DragOver(object sender, DragEventArgs e)
        {
            // The cursor's screen position is converted to the grid's client coordinates before
            // hit-testing the row under it.
            var info = gridViewYear.CalcHitInfo(gridViewYear.GridControl.PointToClient(Cursor.Position));
            ClickDragOver(sender, e, info);
        }

        private void gridControlMonth_DragOver(object sender, DragEventArgs e)
        {
            var info = gridViewMonth.CalcHitInfo(gridViewMonth.GridControl.PointToClient(Cursor.Position));
            ClickDragOver(sender, e, info);
        }

        private void gridControlDay_DragOver(object sender, DragEventArgs e)
        {
            var info = gridViewDay.CalcHitInfo(gridViewDay.GridControl.PointToClient(Cursor.Position));
            ClickDragOver(sender, e, info);
        }


        /// <summary>
        /// Allows Move only when one row is selected in the source grid, the target is a different
        /// grid, the cursor is over a row, and the data is a non-empty ReportPage; every other case
        /// shows no-drop. Refusing the source grid means drags only move pages between cycles.
        /// </summary>
        private void ClickDragOver(object sender, DragEventArgs e, GridHitInfo info)
        {
            if (_dragStartGridView.SelectedRowsCount > 1)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            //自分以外のグリッドであるかチェック
            if (_dragStartGridView == info.View)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // ドロップ位置がセル上かどうかをチェックします。
            if (!info.InRow)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            //ドラックしてきたオブジェクトがページ情報かどうかチェック
            if (!e.Data.GetDataPresent(typeof(ReportSetting.ReportPage)))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            //ドラックしてきたオブジェクトが空データかどうかチェック
            if ((e.Data.GetData(typeof(ReportSetting.ReportPage)) as ReportSetting.ReportPage).IsEmptyData())
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Puts the dragged page into the row under the drop point and gives it the target grid's
        /// cycle. It then renumbers the target list and rewrites that cycle's work rows in a
        /// transaction. Finally it rebuilds the lists and restores focus. The source list is not
        /// changed here.
        /// </summary>
        private void ClickDragDrop(object sender, DragEventArgs e, BindingList<ReportSetting.ReportPage> targetList, GridControl targetControl, GridView targetView)
        {
            //フォーカス位置とドロップ位置の配列番号を降る
            int dayInfo = gridViewDay.FocusedRowHandle;
            int monthInfo = gridViewMonth.FocusedRowHandle;
            int yearInfo = gridViewYear.FocusedRowHandle;
            int DragInfo = _dragStartGridView.FocusedRowHandle;

            //ドラッグオブジェクトをページ情報として取得
            ReportSetting.ReportPage page = e.Data.GetData(typeof(ReportSetting.ReportPage)) as ReportSetting.ReportPage;

            //ドロップ位置の行名と行番号取得
            var point = targetControl.PointToClient(new Point(e.X, e.Y));
            int RowHandle = targetView.CalcHitInfo(point).RowHandle;
            // The drop row handle is converted to its index in the bound list.
            int BindIndex = targetView.GetDataSourceRowIndex(RowHandle);

            //取得データで位置変更
            targetList[BindIndex] = page;

            //周期タイプに現在のgridの周期を登録
            int cyclenum = 0;
            // The cycle is chosen by view name: gridViewDay gives 1, gridViewMonth gives 2, and
            // any other view gives 3. These match the cycle numbers passed to DeletePageList in
            // SaveToDBMain.
            if (targetView.Name == "gridViewDay")
            {
                cyclenum = 1;
            }
            else if (targetView.Name == "gridViewMonth")
            {
                cyclenum = 2;
            }
            else
            {
                cyclenum = 3;
            }
            // The page's cycle is set after it is placed, then every page in the target list is
            // renumbered to its 1-based position.
            targetList[BindIndex].Cycle_type = cyclenum;

            //ページ番号をインデックスを元に降りなおす
            ListNumberChange(targetList);


            //DBに書き込み
            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            {
                // The in-memory list has already changed at this point even though nothing is
                // written to the table.
                AppUtils.ShowErrorMessage(Constant.REPORT_PAGE_COPY_ERROE_MESSAGE);
                return;
            }

            //ページ情報を削除
            if (!ReportCommon.DeletePageList(cyclenum, Setting.SettingId, true))
            {
                // Deletes the target cycle's work rows; a failure here or in the save below rolls
                // back both steps.
                SQLiteDBAccess.SettingInstance.RollBack();
                AppUtils.ShowErrorMessage(Constant.REPORT_PAGE_COPY_ERROE_MESSAGE);
                return;
            }

            //ページ情報をからワークにセーブ
            if (!SavePageList(targetList, true))
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                AppUtils.ShowErrorMessage(Constant.REPORT_PAGE_COPY_ERROE_MESSAGE);
                return;
            }
            // A failed commit returns before MakeList, so the grids are not rebuilt.
            if (!SQLiteDBAccess.SettingInstance.Commit())
            {
                AppUtils.ShowErrorMessage(Constant.REPORT_PAGE_COPY_ERROE_MESSAGE);
                return;
            }
            // The lists are rebuilt from the work table after the commit.
            MakeList(true);
            //それぞれのフォーカスを行番、行を合わせた状態に戻す
            gridViewDay.FocusedRowHandle = dayInfo;
            gridViewDay.ClearSelection();
            gridViewDay.SelectRow(dayInfo);
            gridViewMonth.FocusedRowHandle = monthInfo;
            gridViewMonth.ClearSelection();
            gridViewMonth.SelectRow(monthInfo);
            gridViewYear.FocusedRowHandle = yearInfo;
            gridViewYear.ClearSelection();
            gridViewYear.SelectRow(yearInfo);
            _dragStartGridView.FocusedRowHandle = DragInfo;
            _dragStartGridView.ClearSelection();
            _dragStartGridView.SelectRow(DragInfo);
            targetView.FocusedRowHandle = RowHandle;
            targetView.ClearSelection();
            targetView.SelectRow(RowHandle);

            // Cleared after a completed drop; the MouseDown and MouseMove handlers set it again.
            _dragStartGridView = null;

        }

        private void gridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Any grid receiving a press becomes the drag source before the press is recorded.
            _dragStartGridView = sender as GridView;
            ClickMouseDown(sender, e);
        }

        private void gridViewDay_MouseMove(object sender, MouseEventArgs e)
        {
            // Each grid's MouseMove handler sets itself as the drag source and passes its own
            // list, so the dragged page comes from that grid's data.
            _dragStartGridView = sender as GridView;
            ClickMouseMove(sender, e, _dayList);
        }

        private void gridViewMonth_MouseMove(object sender, MouseEventArgs e)
        {
            _dragStartGridView = sender as GridView;
            ClickMouseMove(sender, e, _monthList);
        }

        private void gridViewYear_MouseMove(object sender, MouseEventArgs e)
        {
            _dragStartGridView = sender as GridView;
            ClickMouseMove(sender, e, _yearList);
        }

        /// <summary>
        /// Each grid's DragDrop handler passes the target grid's own list, control and view.
        /// </summary>
        private void gridControlDay_DragDrop(object sender, DragEventArgs e)
        {
            ClickDragDrop(sender, e, _dayList, gridControlDay, gridViewDay);
        }

        private void gridControlMonth_DragDrop(object sender, DragEventArgs e)
        {
            ClickDragDrop(sender, e, _monthList, gridControlMonth, gridViewMonth);
        }

        private void gridControlYear_DragDrop(object sender, DragEventArgs e)
        {
            ClickDragDrop(sender, e, _yearList, gridControlYear, gridViewYear);
        }

        #endregion

        /// <summary>
        /// Each edit button opens the detail dialog for its own cycle.
        /// </summary>
        private void dayEditButton_Click(object sender, EventArgs e)
        {
            SetItems(gridViewDay, ReportCommon.REPORT_TYPE.DAY, _dayList);
        }

        private void monthEditButton_Click(object sender, EventArgs e)
        {
            SetItems(gridViewMonth, ReportCommon.REPORT_TYPE.MONTH, _monthList);
        }

        private void yearEditButton_Click(object sender, EventArgs e)
        {
            SetItems(gridViewYear, ReportCommon.REPORT_TYPE.YEAR, _yearList);
        }

        private async Task<bool> SaveToDB()
        {
            // Runs SaveToDBMain through OneShotTask; a return value of 0 maps to true and anything
            // else to false.
            var task = new OneShotTask();
            var ret = await task.Start("ReportSettingDialog", SaveToDBMain, null);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Copies the form values into Setting and writes Setting to the database. It then replaces
        /// all three cycles' pages in report_page. Returns -1 at the first failing step and 0 when
        /// all succeed; earlier steps are not undone here.
        /// </summary>
        private int SaveToDBMain(OneShotTask task, object[] userData)
        {
            Setting.SettingName = textEditSettingName.Text;
            Setting.CompanyName = textEditCompanyName.Text;
            Setting.Stamp1 = checkEditStamp1.Checked;
            Setting.Stamp2 = checkEditStamp2.Checked;
            Setting.Stamp3 = checkEditStamp3.Checked;
            Setting.Stamp4 = checkEditStamp4.Checked;
            Setting.StampString1 = textEditStamp1.Text;
            Setting.StampString2 = textEditStamp2.Text;
            Setting.StampString3 = textEditStamp3.Text;
            Setting.StampString4 = textEditStamp4.Text;
            // Combo boxes are stored by SelectedIndex, which is -1 when nothing is selected.
            Setting.Analog = comboBoxEditAnalog.SelectedIndex;
            Setting.Power = comboBoxEditPower.SelectedIndex;
            Setting.PowerComp = comboBoxEditComp.SelectedIndex;
            Setting.HeaderTime = comboBoxEditHeaderTime.SelectedIndex;
            Setting.Demand = comboBoxEditDemand.SelectedIndex;
            Setting.AutoOutputDay = checkEditAutoDay.Checked;
            Setting.AutoOutputMonth = checkEditAutoMonth.Checked;
            Setting.AutoOutputYear = checkEditAutoYear.Checked;

            // In mode 1 the existing report_setting row for SettingId is deleted before SavaToDB
            // writes Setting.
            if (Mode == 1)
            {
                // 編集
                if (!ReportCommon.ReportSettingDelete(
                    @"DELETE FROM report_setting
                                                    WHERE id = ?"
                    , Setting.SettingId))
                {
                    return -1;
                }
            }

            if(!Setting.SavaToDB())
            {
                return -1;
            }

            // ページ情報を削除
            if (!ReportCommon.DeletePageList(1, Setting.SettingId, false))
            {
                return -1;
            }
            if (!ReportCommon.DeletePageList(2, Setting.SettingId, false))
            {
                return -1;
            }
            if (!ReportCommon.DeletePageList(3, Setting.SettingId, false))
            {
                return -1;
            }
            // ページ情報をSERVERにセーブ
            if (!SavePageList(_dayList, false))
            {
                return -1;
            }
            if (!SavePageList(_monthList, false))
            {
                return -1;
            }
            if (!SavePageList(_yearList, false))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Clears the work-table pages of all three cycles and stops at the first failure. No
        /// transaction is started here.
        /// </summary>
        private bool DeleteDataFromWorkTableNonTransaction()
        {
            // ページ情報を削除
            if (!ReportCommon.DeletePageList(1, Setting.SettingId, true))
            {
                return false;
            }
            if (!ReportCommon.DeletePageList(2, Setting.SettingId, true))
            {
                return false;
            }
            if (!ReportCommon.DeletePageList(3, Setting.SettingId, true))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// With isWork true it writes to wk_report_page, otherwise to report_page. Each saveable
        /// page is inserted, and its new row id is read back with LastInsertId and used as the
        /// parent id for its items. Empty pages are skipped, so a list of 10 with 3 filled pages
        /// writes 3 page rows.
        /// </summary>
        private bool SavePageList(BindingList<ReportSetting.ReportPage> pageList, bool isWork = false)
        {
            ReportSetting.ReportPage.ReportItem reportItem;
            string tableName = null;
            if (isWork)
            {
                tableName = "wk_report_page";
            }
            else
            {
                tableName = "report_page";
            }
            foreach (var page in pageList)
            {
                if (!PageSaveCheck(page))
                {
                    continue;
                }

                if (!page.SaveToDB(Setting.SettingId, isWork))
                {
                    return false;
                }
                // The id of the page row just inserted is read back; -1 is treated as failure.
                long pageId = SQLiteDBAccess.SettingInstance.LastInsertId(tableName);
                if (pageId == -1)
                {
                    return false;
                }

                foreach (var item in page.SetItemList)
                {
                    reportItem = item;
                    // Items without a PointIdName hold no data and are not saved.
                    if (item.PointIdName == null)
                    {
                        // データ無し
                        continue;
                    }

                    if (!reportItem.SaveToDB(pageId, isWork))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private bool PageSaveCheck(ReportSetting.ReportPage page)
        {
            // A page with a title can always be saved. An untitled page (null or empty) can be
            // saved only if at least one item has a PointIdName. Example: no title and all items
            // empty returns false.
            if (String.IsNullOrEmpty(page.Title))
            {
                //タイトルが空でアイテムの中に値が入っていた場合はTrue(保存可能)を返す
                foreach (var item in page.SetItemList)
                {
                    if (item.PointIdName != null)
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        private void dayDeleteButton_Click(object sender, EventArgs e)
        {
            //選択されている行のデータを削除し、行数分空データに置き換えます。
            var rowHandles = gridViewDay.GetSelectedRows();
            var delList = new List<ReportSetting.ReportPage>();
            foreach (int row in rowHandles)
            {
                delList.Add(_dayList[row]);
            }
            // Only when DeletePage returns zero or more are the rows blanked. Each row keeps its
            // slot but loses its items and its title, so PageSaveCheck then treats it as empty and
            // the list length stays the same.
            if (DeletePage(delList) >= 0)
            {
                foreach (int row in rowHandles)
                {
                    //空データに置き換え、タイトルかられ削除
                    _dayList[row].SetItemList.Clear();
                    gridViewDay.SetRowCellValue(row, "Title", "");
                }
            }
        }

        private void monthDeleteButton_Click(object sender, EventArgs e)
        {
            //選択されている行のデータを削除し、行数分空データに置き換えます。
            var rowHandles = gridViewMonth.GetSelectedRows();
            var delList = new List<ReportSetting.ReportPage>();
            foreach (int row in rowHandles)
            {
                delList.Add(_monthList[row]);
            }
            if (DeletePage(delList) >= 0)
            {
                foreach (int row in rowHandles)
                {
                    //空データに置き換え、タイトルかられ削除
                    _monthList[row].SetItemList.Clear();
                    gridViewMonth.SetRowCellValue(row, "Title", "");
                }
            }
        }

        private void yearDeleteButton_Click(object sender, EventArgs e)
        {
            //選択されている行のデータを削除し、行数分空データに置き換えます。
            var rowHandles = gridViewYear.GetSelectedRows();
            var delList = new List<ReportSetting.ReportPage>();
            foreach (int row in rowHandles)
            {
                delList.Add(_yearList[row]);
            }
            if (DeletePage(delList) >= 0)
            {
                foreach (int row in rowHandles)
                {
                    //空データに置き換え、タイトルかられ削除
                    _yearList[row].SetItemList.Clear();
                    gridViewYear.SetRowCellValue(row, "Title", "");
                }
            }
        }
    }
}
