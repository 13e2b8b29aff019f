/*
 * Lets the user pick one of five dashboard slots for automatic HTML export, an output folder and a
 * tab switching interval, then writes all three to SystemSettings. The constructor builds the
 * controls, binds the folder text box and interval combo to the view model's SettingData, and sets
 * captions. Load fills the grid from the dashboard_book table and copies the stored settings into
 * SettingData. The handlers then update SettingData, and the OK handler confirms and validates
 * before running Save on a OneShotTask behind a wait panel. SettingData is the shared state: the
 * handlers write it and Save reads it, so Load and every handler need the _viewModel that
 * InitializeBindings assigns.
 */
using DevExpress.Utils.MVVM;
using EdgeApp.Common;
using EdgeApp.Main;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace EdgeApp.Dashboard
{
    /// <summary>
    /// 自動HTML出力設定フォーム
    /// </summary>
    public partial class ExportSettingForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// ビューモデル
        /// </summary>
        private ExportSettingFormViewModel _viewModel;

        #region 画面の表示時・初期化

        /// <summary>
        /// フォーム初期化
        /// </summary>
        public ExportSettingForm()
        {
            // This must come first because it creates the MVVM context and the controls that the
            // bindings and captions below use.
            InitializeComponent();

            // In design mode the bindings are skipped and _viewModel stays null, so only the
            // designer can run without it.
            if (!exportSettingFormMvvmContext.IsDesignMode)
            {
                // データをバインドする
                InitializeBindings();
            }

            // Runs after InitializeComponent so the shared constant captions replace the texts the
            // designer set on the form, buttons and groups.
            InitializeText();
        }

        /// <summary>
        /// 文言を設定
        /// </summary>
        private void InitializeText()
        {
            //フォーム
            Text = Common.Constant.DASHBOARD_SETTING_TITLE;

            //ボタン
            cancelButton.Text = Common.Constant.DASHBOARD_CLOSE_BUTTON_TEXT;
            okButton.Text = Common.Constant.DASHBOARD_SETTING_BUTTON_TEXT;

            //グループボックス
            autoHTMLExportSettingGroupControl.Text = Common.Constant.DASHBOARD_SETTING_AUTOEXPORTTARGET_TEXT;
            folderPathGroupControl.Text = Common.Constant.DASHBOARD_SETTING_FOLDERPATH_TEXT;
            autoSwitchingIntervalGroupControl.Text = Common.Constant.DASHBOARD_SETTING_AUTOSWITCHINGINTERVAL_TEXT;
        }

        /// <summary>
        /// 画面ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportSettingForm_Load(object sender, EventArgs e)
        {
            //グリッドコントロールにDBデータを取得しセット
            dashboardListGridControl.DataSource = CreateDataTable();

            //更新日時列を「日付Mask型」に設定してセット
            DevExpress.XtraEditors.Repository.RepositoryItemDateEdit riDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            // The "G" mask is the general date/time pattern of the current culture. It also serves
            // as the display format, so cells show the date together with the time.
            riDateEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            riDateEdit.Mask.EditMask = "G";
            riDateEdit.Mask.UseMaskAsDisplayFormat = true;
            dashboardListGridControl.RepositoryItems.Add(riDateEdit);
            // Columns are looked up by the header constants because CreateDataTable uses those
            // constants as the DataTable column names, and the grid generates its columns from
            // them.
            dashboardListGridView.Columns[Common.Constant.DASHBOARD_GRID_HEADER_UPDATE_TITLE].ColumnEdit = riDateEdit;

            //自動HTML出力列を「CheckBoxEdit型」に設定してセット
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            // Each click on a check cell goes through this handler, which keeps at most one row
            // checked and updates TargetNo.
            riCheck.CheckedChanged += dashboardListGridView_CheckedChanged;
            // Index 3 is the fourth column added in CreateDataTable, the auto output bool column,
            // so it moves if the column order there changes.
            dashboardListGridView.Columns[3].ColumnEdit = riCheck;

            //No・ダッシュボード名・更新日時列の編集可能を不許可にする
            dashboardListGridView.Columns[Common.Constant.DASHBOARD_GRID_HEADER_NUMBER_TITLE].OptionsColumn.AllowEdit = false;
            dashboardListGridView.Columns[Common.Constant.DASHBOARD_GRIG_HEADER_DASHBOARDNAME_TITLE].OptionsColumn.AllowEdit = false;
            dashboardListGridView.Columns[Common.Constant.DASHBOARD_GRID_HEADER_UPDATE_TITLE].OptionsColumn.AllowEdit = false;

            //画面表示値をセット
            _viewModel.SettingData.TargetNo = SystemSettings.Instance.DashboardHTMLTargetNo;
            _viewModel.SettingData.ExportFolderPath = SystemSettings.Instance.DashboardHTMLPath;
            _viewModel.SettingData.AutomaticSwitchingInterval = SystemSettings.Instance.DashboardTabSwitchInterval;
            // MouseDown calls this again with true, so the grid only takes focus after the user
            // clicks it.
            DashboardCommon.SetAllowFocus(false, dashboardListGridView);

            //列幅を自動調整
            dashboardListGridView.BestFitColumns();
        }

        /// <summary>
        /// DBデータをグリッド貼り付け用のデータテーブルに置き換える
        /// </summary>
        /// <returns>データテーブル</returns>
        private DataTable CreateDataTable()
        {
            //グリッド貼り付け用のデータテーブルを作成
            DataTable refDataTable = new DataTable();
            // The grid shows the columns in the order they are added here, which fixes the auto
            // output column at index 3.
            refDataTable.Columns.Add(Common.Constant.DASHBOARD_GRID_HEADER_NUMBER_TITLE, Type.GetType("System.Int32"));
            refDataTable.Columns.Add(Common.Constant.DASHBOARD_GRIG_HEADER_DASHBOARDNAME_TITLE, Type.GetType("System.String"));
            refDataTable.Columns.Add(Common.Constant.DASHBOARD_GRID_HEADER_UPDATE_TITLE, Type.GetType("System.DateTime"));
            refDataTable.Columns.Add(Common.Constant.DASHBOARD_GRID_HEADER_AUTO_OUTPUT, typeof(bool));

            //dashboard_bookテーブルからデータを取得
            string selectSql = "SELECT \r\n                                                    id\r\n                                                   ,book_nm\r\n                                                   ,update_time\r\n                                                FROM dashboard_book";
            // A null result is treated as a failed query, while an empty table means no dashboards
            // are saved.
            DataTable resultDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(selectSql);

            if (resultDataTable != null)
            {
                //データがない場合は空のデータを最大5件セット
                if (resultDataTable.Rows.Count == 0)
                {
                    // Placeholder slots are numbered 1 to 5 to match the ids that the else branch
                    // expects.
                    for (int i = 1; i < 6; i++)
                    {
                        // The null makes the DataTable store DBNull in the update time cell. The
                        // check handler relies on that DBNull to refuse checking empty slots.
                        refDataTable.Rows.Add(i, Common.Constant.DASHBOARD_LIST_DATA_EMPTY, null, false);
                    }
                }
                else
                {
                    //DBからデータをセット
                    int resultRowsCount = 0;
                    // resultRowsCount is a cursor into the query rows. Slot i+1 takes the row at
                    // the cursor only if that row's id equals i+1; otherwise the slot gets a
                    // placeholder and the cursor stays. Example: rows with ids 2 then 4 fill slot
                    // 1 with a placeholder, slot 2 with id 2, slot 3 with a placeholder, slot 4
                    // with id 4, and slot 5 with a placeholder.
                    int resultCount = resultDataTable.Rows.Count;
                    // Exactly five slots are built, so a row whose id is above 5, or any row after
                    // a cursor that stopped matching, is never shown.
                    for (int i = 0; i < 5; i++)
                    {
                        // ビューにデータがセットされていたら
                        if (resultRowsCount < resultCount)
                        {
                            // ビュー行と結果が同じならデータをセット
                            if ((i + 1) == Convert.ToInt32(resultDataTable.Rows[resultRowsCount]["id"]))
                            {
                                //行データセット
                                refDataTable.Rows.Add();

                                //　Noをセットする
                                refDataTable.Rows[i][Common.Constant.DASHBOARD_GRID_HEADER_NUMBER_TITLE] = Convert.ToInt32(resultDataTable.Rows[resultRowsCount]["id"]);

                                // ダッシュボード名をセットする
                                refDataTable.Rows[i][Common.Constant.DASHBOARD_GRIG_HEADER_DASHBOARDNAME_TITLE] = resultDataTable.Rows[resultRowsCount].Field<String>("book_nm");

                                // 更新日時をセットする
                                refDataTable.Rows[i][Common.Constant.DASHBOARD_GRID_HEADER_UPDATE_TITLE] = resultDataTable.Rows[resultRowsCount].Field<String>("update_time");

                                //自動HTML出力項目にidを比較した結果をセットする
                                if (Convert.ToInt32(resultDataTable.Rows[resultRowsCount]["id"]) == SystemSettings.Instance.DashboardHTMLTargetNo)
                                {
                                    // Only the row whose id equals the stored target is checked,
                                    // so at most one check appears. A stored 0 checks none.
                                    refDataTable.Rows[i][Common.Constant.DASHBOARD_GRID_HEADER_AUTO_OUTPUT] = true;
                                }
                                else
                                {
                                    // The update time is stored from a string and converted by the
                                    // DateTime column.
                                    refDataTable.Rows[i][Common.Constant.DASHBOARD_GRID_HEADER_AUTO_OUTPUT] = false;
                                }

                                //データのRow番号をインクリメントする
                                resultRowsCount++;
                            }
                            else
                            {
                                //データがない行を作成しNoのみをセットする
                                refDataTable.Rows.Add(i + 1, Common.Constant.DASHBOARD_LIST_DATA_EMPTY, null, false);
                            }
                        }
                        else
                        {
                            //データがない場合はデータがない行を作成しNoのみをセットする
                            refDataTable.Rows.Add(i + 1, Common.Constant.DASHBOARD_LIST_DATA_EMPTY, null, false);
                        }
                    }
                }
            }
            else
            {
                //DBからのデータ取得が失敗した場合
                AppUtils.ShowErrorMessage(Common.Constant.DASHBOARD_GET_BOOK_DATA_ERROR_MESSAGE);
            }

            // If the query failed, the returned table has its four columns but no rows, so the
            // column setup in Load still finds every column.
            return refDataTable;
        }

        #endregion

        #region イベント

        /// <summary>
        /// 出力対象設定リスト入力項目のタブキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dashboardListGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+Tab is tested first because it also has KeyCode Tab and would otherwise be
            // caught by the plain Tab branch.
            if (e.KeyCode == Keys.Tab && e.Shift)
            {
                // 戻るボタンを選択状態にする
                ActiveControl = cancelButton;
                // Marking the key handled stops the grid from moving between its own cells, so Tab
                // always leaves the grid.
                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Tab)
            {
                // フォルダパス選択テキストボックスを選択状態にする
                ActiveControl = folderPathTextEdit;
                // Plain Tab moves forward to the folder path box, and Shift+Tab wraps back to the
                // cancel button.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 出力対象設定リスト 出力対象列のチェックボックスが変更された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dashboardListGridView_CheckedChanged(object sender, EventArgs e)
        {
            //更新日時列にデータがある行の時
            if (dashboardListGridView.GetFocusedRowCellValue(Common.Constant.DASHBOARD_GRID_HEADER_UPDATE_TITLE) != DBNull.Value)
            {
                // The focused row's stored value is read before the loop clears every row. Stored
                // true means this click unchecks the row and sets TargetNo to 0; stored false
                // makes the row the single checked one.
                bool isBeforeCheck = (bool)dashboardListGridView.GetFocusedRowCellValue(Common.Constant.DASHBOARD_GRID_HEADER_AUTO_OUTPUT);
                // 全行チェックを外す
                for (int i = 0; i < dashboardListGridView.DataRowCount; i++)
                {
                    // Clearing every row first keeps the single-selection rule whichever row was
                    // checked before.
                    dashboardListGridView.SetRowCellValue(i, Common.Constant.DASHBOARD_GRID_HEADER_AUTO_OUTPUT, false);
                }
                // フォーカス行にチェックを行う
                if (isBeforeCheck)
                {
                    dashboardListGridView.SetFocusedRowCellValue(Common.Constant.DASHBOARD_GRID_HEADER_AUTO_OUTPUT, false);
                    // 0 matches no slot number, so saving it leaves no dashboard checked the next
                    // time the form loads.
                    _viewModel.SettingData.TargetNo = 0;
                }
                else
                {
                    dashboardListGridView.SetFocusedRowCellValue(Common.Constant.DASHBOARD_GRID_HEADER_AUTO_OUTPUT, true);
                    // The number column holds the slot number, which is also the dashboard id, 1
                    // to 5.
                    _viewModel.SettingData.TargetNo = Convert.ToInt32(dashboardListGridView.GetFocusedRowCellValue(Common.Constant.DASHBOARD_GRID_HEADER_NUMBER_TITLE));
                }
            }
            else
            {
                //更新日時列が空の場合はチェックを外す
                dashboardListGridView.SetFocusedRowCellValue(Common.Constant.DASHBOARD_GRID_HEADER_AUTO_OUTPUT, false);
            }

            //データを再描写する
            dashboardListGridView.RefreshData();

        }

        /// <summary>
        /// 出力先フォルダ選択用SimpleButtonのクリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void referenceButton_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current folder text, as prepared by GetInitialPath.
            exportFolderBrowserDialog.Description = Common.Constant.DASHBOARD_HTML_FOLDER_CAPTION_TEXT;
            exportFolderBrowserDialog.SelectedPath = Common.AppUtils.GetInitialPath(folderPathTextEdit.Text);
            if (exportFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Only OK changes the setting; a cancelled dialog leaves the path as it was. The
                // folder text box is bound to this property.
                _viewModel.SettingData.ExportFolderPath = exportFolderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// 自動切替間隔comboBoxEditの値が変更された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void automaticSwitchingComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer disables typing in the combo, so Text is one of the listed values from
            // 10 to 300. Example: choosing "120" stores 120.
            _viewModel.SettingData.AutomaticSwitchingInterval = Convert.ToInt32(automaticSwitchingComboBoxEdit.Text);
        }

        /// <summary>
        /// 設定クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void okButton_Click(object sender, EventArgs e)
        {
            // 確認メッセージ
            if (AppUtils.ShowMessageYesNo(Common.Constant.DASHBOARD_EXPORT_SETTING_SAVE_MESSAGE, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                // Answering No leaves the form open with nothing saved.
                return;
            }

            //フォルダパスの文字数が200文字以下であるか判定し、エラーメッセージの表示・画面遷移を制御する
            if (this._viewModel.SettingData.ExportFolderPath.Length > 200)
            {
                // A path of 200 characters passes and 201 fails; 201, the first length refused, is
                // the number put into the message.
                AppUtils.ShowMessageOK(string.Format(Common.Constant.DASHBOARD_MAX_FILEPATH_LENGTH_ERROR_MESSAGE, 201));
                return;
            }

            // 保存タスクの開始
            OneShotTask saveTask = new OneShotTask();

            // 処理中パネルを表示
            AppUtils.ShowWaitPanel(this, (ob, ev) =>
            {
                // Cancelling from the wait panel cancels the task, which then reports the CANCELED
                // result checked below.
                saveTask.Cancel();
            }, false);
            // 保存タスクの開始を待つ
            int result = await saveTask.Start(nameof(ExportSettingForm), Save, null);
            // 処理中パネルを非表示
            AppUtils.HideWaitPanel(this);
            // The result is compared with OneShotTaskResult values, and any other value counts as
            // success.
            if (result == (int)OneShotTaskResult.FAILURE)
            {
                // On failure the form stays open so the user can retry or cancel.
                AppUtils.ShowErrorMessage(Common.Constant.DASHBOARD_SAVE_ERROR_MESSAGE);
                return;
            }
            if (result == (int)OneShotTaskResult.CANCELED)
            {
                // On cancellation the form also stays open.
                AppUtils.ShowMessageOK(Common.Constant.DATA_CANCEL_COMPLETE_MESSAGE);
                return;
            }
            //画面遷移
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="task">OneShotTask</param>
        /// <param name="userData">ユーザーデータ</param>
        /// <returns>int</returns>
        private int Save(OneShotTask task,object[] userData)
        {
            //修正結果
            int result;

            //画像出力対象項目をシステム設定へ適用する
            SystemSettings.Instance.DashboardHTMLTargetNo = this._viewModel.SettingData.TargetNo;

            //フォルダパスの適用
            SystemSettings.Instance.DashboardHTMLPath = this._viewModel.SettingData.ExportFolderPath;

            //タブ切り替え間隔をシステム設定へ適用する
            SystemSettings.Instance.DashboardTabSwitchInterval = this._viewModel.SettingData.AutomaticSwitchingInterval;

            //システム設定へ適用する
            result = SystemSettings.Instance.Save();

            // The value from SystemSettings.Save is returned unchanged. The click handler compares
            // it with the task's failure and cancel values.
            return result;
        }

        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Close triggers FormClosing, which asks for confirmation because DialogResult is not
            // OK here.
            Close();
        }

        /// <summary>
        /// フォームを閉じたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportSettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //保存した場合は抜ける
            if (DialogResult == DialogResult.OK)
            {
                // Once a save has set DialogResult to OK, the form closes without the discard
                // prompt.
                return;
            }
            // The second button is the default, and any answer other than Yes keeps the form open.
            // Closing from the title bar also comes here.
            if (AppUtils.ShowAlertMessageYesNo(Common.Constant.DASHBOARD_EXPORT_SETTING_CANCEL_ALERT_MESSAGE, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                // Setting Cancel to true stops the close, so the user's edits stay in the form.
                e.Cancel = true;
            }
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region バインド関連

        /// <summary>
        /// データをバインドする
        /// </summary>
        private void InitializeBindings()
        {
            // The typed fluent API lets the bindings below name SettingData members through
            // lambdas checked at compile time.
            var mvvmContextFluentApi = exportSettingFormMvvmContext.OfType<ExportSettingFormViewModel>();

            // ビューモデル取得
            _viewModel = exportSettingFormMvvmContext.GetViewModel<ExportSettingFormViewModel>();

            // フォルダパスのテキスト部分をデータパスと紐付け
            mvvmContextFluentApi.SetBinding(folderPathTextEdit, t => t.Text, x => x.SettingData.ExportFolderPath);
            // 自動切替の間隔のテキスト部分をデータパスと紐付け
            mvvmContextFluentApi.SetBinding<DevExpress.XtraEditors.ComboBoxEdit, string, int>(automaticSwitchingComboBoxEdit, c => c.Text, x => x.SettingData.AutomaticSwitchingInterval, null, null);
        }
        #endregion



        /// <summary>
        /// Dashboard情報リストクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dashboardListGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // This undoes the focus block that Load set, so the grid accepts focus once the user
            // clicks it.
            DashboardCommon.SetAllowFocus(true, dashboardListGridView);
        }

        /// <summary>
        /// Dashboard情報リストKeyPress時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dashboardListGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            //スペースキー入力以外は処理をしない
            if (e.KeyChar != ' ')
            {
                // Only a space key press is marked handled, which ends the grid's own processing
                // of that key. Every other key reaches the grid unchanged.
                return;
            }
            e.Handled = true;
        }
    }
}
