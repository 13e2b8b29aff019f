/*
 * Manages the measurement-point list and the drag-and-drop point fields of the diagnosis settings
 * control. Add, edit and delete start from popup-menu items; each path reloads the grid through
 * InitCalculationMeasurementPointSettingInfo once the dialog or task succeeds. Deletion asks for
 * confirmation on the UI thread, then runs DeletePointInfo through OneShotTask, which deletes and
 * logs one point at a time. Each of the three point text boxes (energy, production, measurement)
 * has a DragEnter that filters dragged tree nodes by parent id, id and type, and a DragDrop that
 * writes a label and keeps the point's unit in a field.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace EdgeApp.SettingDiagnosis
{
    public partial class SettingDiagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        #region 計測ポイント設定

        /// <summary>
        /// [PopFormメニュー]-[計測ポイント登録]-[OnClick]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void registrationOfMeasurementPointsButton_ItemClick(
            object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // 診断計算ポイント上限数取得
            int calcPointMaxCount = SystemSettingsDiagnosis.Instance.CalcPointLimitDiagnosis;

            // 計測ポイント情報テーブルからレコード件数を取得
            DataTable dtOperationPointInfo =
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                        @"SELECT point_id,
                                 point_name,
                                 point_unit,
                                 point_type
                            FROM d_operation_point_info
			                order by point_id asc");
            // A null table means the query failed, so the user gets the read error and no dialog
            // opens.
            if (dtOperationPointInfo == null)
            {
                // DB設定情報取得失敗エラー
                AppUtils.ShowErrorMessage(
                    EdgeApp.Common.Constant.SETTING_MSG_ERROR_DB_READ);
                return;
            }
            // The limit counts existing rows, so a new point is refused once the table is full.
            // For example, with a limit of 100 and 100 rows, 100 >= 100 shows the warning and
            // returns.
            if (dtOperationPointInfo.Rows.Count >= calcPointMaxCount)
            {
                // エラー：診断計算ポイントの上限数を超える
                AppUtils.ShowMessageOK(
                    string.Format(EdgeApp.Common.ConstantAI.SETTING_POINT_MSG_WARNING_LINE_OPERATION_MAX_ROCORDS,
                                  SystemSettingsDiagnosis.Instance.CalcPointLimitDiagnosis));
                return;
            }

            // 計測ポイント登録ダイアログ
            var dialog = new SettingDiagOperationDialogView();
            // The add path sets FormStatus to ADDITION explicitly. The edit handlers instead pass
            // the point id to the constructor and do not set FormStatus.
            dialog.FormStatus = SettingDiagOperationDialogView.FormStatusType.ADDITION;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // リストを再表示
                InitCalculationMeasurementPointSettingInfo();

                // 非選択とする
                measuringPointgridView.ClearSelection();

                // 追加されたレコードの行インデックスを取得
                var tableMP = (measuringPointgridView.DataSource as DataView).Table;
                // This relies on the reloaded table holding a row whose point_id equals
                // dialog.PointId. The index of that row in the DataTable is then used as the grid
                // row handle.
                int rowIndex = tableMP.Rows.IndexOf(
                               tableMP.Select(
                                   string.Format("point_id={0}",
                                                 dialog.PointId)).First());
                // 追加したレコードを選択状態とする
                measuringPointgridView.FocusedRowHandle = rowIndex;
                // Selection was cleared just before, so only the new record ends up selected.
                measuringPointgridView.SelectRow(measuringPointgridView.FocusedRowHandle);
            }
        }

        /// <summary>
        /// [PopFormメニュー]-[計測ポイント変更]-[OnClick]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeOfMeasurementPointButton_ItemClick(
            object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reads the point id of the focused row. Convert.ToInt32 turns a null cell value into
            // 0.
            int pointId = Convert.ToInt32(measuringPointgridView.GetFocusedRowCellValue(ColumnPointId));
            // Passing the id tells the dialog which existing point to load. The list is reloaded
            // only when the dialog closes with OK.
            var dialog = new SettingDiagOperationDialogView(pointId);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // リストを再表示する
                InitCalculationMeasurementPointSettingInfo();
            }
        }

        /// <summary>
        /// [PopFormメニュー]-[計測ポイント削除]-[OnClick]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteMeasurementPointButton_ItemClick(
            object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // 計測ポイント削除
            DeleteDOPERATIONPOINTINFO();
        }

        /// <summary>
        /// [計測ポイント情報]マウスダウン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void measuringPointgridView_MouseDown(object sender, MouseEventArgs e)
        {
            // 右クリック以外はすぐ抜ける
            if (e.Button != System.Windows.Forms.MouseButtons.Right)
                return;

            // PopUPメニューを表示
            measurementPopupMenu.ShowPopup(Control.MousePosition);
        }

        /// <summary>
        /// [PopFormメニュー]-[計測ポイント変更]-[OnClick]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Behaves exactly like changeOfMeasurementPointButton_ItemClick, so a change to either
            // handler must be mirrored in the other.
            int pointId = Convert.ToInt32(measuringPointgridView.GetFocusedRowCellValue(ColumnPointId));
            var dialog = new SettingDiagOperationDialogView(pointId);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // リストを再表示する
                InitCalculationMeasurementPointSettingInfo();
            }
        }

        /// <summary>
        /// [PopFormメニュー]-[計測ポイント削除]-[OnClick]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shares the delete path with deleteMeasurementPointButton_ItemClick.
            DeleteDOPERATIONPOINTINFO();
        }

        /// <summary>
        /// 計測ポイント削除
        /// </summary>
        private async void DeleteDOPERATIONPOINTINFO()
        {
            // 選択レコードを削除
            var data = measuringPointgridView.GetSelectedRows();
            // 削除アイコン-削除確認ダイヤログ
            if (AppUtils.ShowConfirmMessageYesNo(Constant.SETTING_MSG_DELETE_CONFIRM) != DialogResult.Yes)
            {
                // The selected row handles were read before the question, but nothing changes if
                // the user declines.
                return;
            }
            // Converts the selected row handles into point ids on the UI thread, before the task
            // starts, because the grid must not be read from DeletePointInfo. An empty selection
            // gives an empty array.
            int[] pointIds = new int[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                var pointId = measuringPointgridView.GetRowCellValue(data[i], ColumnPointId);
                // The id cell is converted with Convert.ToInt32, so DeletePointInfo gets a plain
                // int array and no grid references.
                pointIds[i] = Convert.ToInt32(pointId);
            }
            // DeletePointInfo returns 0 or -1. The grid is reloaded only when the task
            // reports success.
            bool result = await new OneShotTask().Start(Constant.PROGRESS_MESSAGE_DELETE_PROGRESS, DeletePointInfo, pointIds) == 0;
            // The method is async void, so the reload runs after the await on the captured
            // context, and nothing awaits this method.
            if (result)
            {
                // Reloading refreshes the list so that deleted points disappear from the grid.
                InitCalculationMeasurementPointSettingInfo();
            }
        }

        /// <summary>
        ///  計測ポイント削除
        /// </summary>
        /// <param name="task"></param>
        /// <param name="userData"></param>
        /// <returns></returns>
        private int DeletePointInfo(OneShotTask task, object[] userData)
        {
            // userData[0] is the int array passed to OneShotTask.Start by
            // DeleteDOPERATIONPOINTINFO.
            int[] pointIds = (int[])userData[0];
            // With a null array nothing is deleted and 0 is still returned, so the caller reloads
            // the grid.
            if (pointIds != null)
            {
                // The time is taken once, so every log entry from one delete run carries the same
                // timestamp.
                DateTime dtNow = DateTime.Now;
                foreach (var pids in pointIds)
                {
                    // Each point gets its own transaction. A failure rolls back only the current
                    // point, and points deleted earlier in the loop stay committed.
                    SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart();
                    int result = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(
                            @"DELETE
                                FROM d_operation_point_info
                                WHERE point_id = ?",
                            pids);
                    // -1 from ExecuteNonQuery is treated as a failure: the rollback, the error
                    // message and the return stop the loop at this point.
                    if (result == -1)
                    {
                        SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                        AppUtils.ShowErrorMessage(
                            EdgeApp.Common.Constant.SETTING_MSG_ERROR_DB_WRITE);
                        return -1;
                    }
                    // The log entry is written only after the commit, so failed deletes are not
                    // logged.
                    SQLiteDBAccess.DiagnosisSettingInstance.Commit();
                    // 操作ログ 
                    DiagnosisActionLogManagement.Instance.AddLog(
                        "0",
                        dtNow,
                        EdgeApp.Common.ConstantAI.LSTG03_CTRL_DIAGNOSIS_CALCULATION_POINTSET,
                        EdgeApp.Common.ConstantAI.LSTG03_CTRL_RIBBONMENU_DELETE,
                        pids.ToString());
                }
            }
            // 処理終了
            return 0;
        }

        #endregion

        #region B.診断計算設定
        #region 01.簡易設定

        /// <summary> 
        /// 計測ポイント
        /// マウス 進行期のドラッグ時の表示処理
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void measurePointTreeList_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            // An image index of -1 means no node image is drawn beside the cursor while dragging.
            e.ImageIndex = -1;
        }

        /// <summary> 
        /// 計測ポイント
        /// マウスドロップによるドロップ利用可能開始時の表示処理
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void measurePointTreeList_DragOver(object sender, DragEventArgs e)
        {
            //読み取り専用（マウスドロップ操作は不可である）
            e.Effect = DragDropEffects.None;
        }

        /// <summary> 
        /// エネルギーポイント
        /// ドラッグ中マウスがコントロールの上に動く時
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void energyPointText_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)))
            {
                // A temporary TreeList is created only to turn the WinForms drag arguments into
                // DXDragEventArgs, which exposes the dragged Node.
                DXDragEventArgs dxdargs = new DevExpress.XtraTreeList.TreeList().GetDXDragEventArgs(e);
                PointInfo pointInfo = null;
                // The active tree decides which model builds the PointInfo. Any index other than 0
                // or 1 leaves pointInfo null, so the drop is refused.
                switch (treeCombo.SelectedIndex)
                {
                    // In the plant tree, level-0 nodes are skipped, so only child nodes can
                    // produce a PointInfo.
                    case 0:
                        //---- 工場ツリー ----
                        if (0 < dxdargs.Node.Level)
                        {
                            // ポイント情報
                            pointInfo = PointTreeModel.CreatePointInfoWithNode(dxdargs.Node);
                        }
                        break;
                    // In the edge-server group tree, every node level is passed to GroupTreeModel.
                    case 1:
                        //---- エッジサーバグループツリー ----
                        // ポイント情報
                        pointInfo = GroupTreeModel.CreatePointInfoWithNode(dxdargs.Node);
                        break;
                }
                // Only points with a positive ParentId and Type 1 are considered further.
                if (null != pointInfo && 0 < pointInfo.ParentId && pointInfo.Type == 1)
                {
                    // Points are accepted when ParentId is below 1000 and Id is outside 1001 to
                    // 1255, or when ParentId is exactly 3000. For example, ParentId 5 with Id 1100
                    // is refused, while ParentId 5 with Id 1300 is accepted.
                    if ((pointInfo.ParentId < 1000 && (pointInfo.Id <= 1000 || pointInfo.Id > 1255)) ||
                         pointInfo.ParentId == 3000)
                    {
                        // The Copy effect permits the drop, and focus moves to the target box
                        // while the point is dragged over it.
                        e.Effect = DragDropEffects.Copy;
                        energyPointText.Focus();
                        return;
                    }
                }
            }
            // Every path that does not accept the node ends here, so the drop is blocked.
            e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// エネルギーポイント
        /// ドラッグマウスボタンを放すとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void energyPointText_DragDrop(object sender, DragEventArgs e)
        {
            // The drop builds the PointInfo with PointTreeModel whatever treeCombo currently
            // shows.
            DXDragEventArgs dxdargs = new DevExpress.XtraTreeList.TreeList().GetDXDragEventArgs(e);
            // ポイント情報
            PointInfo pointInfo = PointTreeModel.CreatePointInfoWithNode(dxdargs.Node);

            //コントロールのテキストを設定する(日本語名称)
            if (pointInfo.ParentId == 3000)
            {
                // ParentId 3000 points get a DOP prefix. For example, Id 34 named Flow gives
                // "DOP_0034: Flow".
                energyPointText.Text = string.Format("DOP_{0:D4}: {1}", pointInfo.Id, pointInfo.Name);
            }
            else
            {
                // Other points show the parent and id zero-padded. For example, ParentId 12, Id
                // 34, Name Flow gives "012_0034: Flow".
                energyPointText.Text = string.Format("{0:D3}_{1:D4}: {2}", pointInfo.ParentId, pointInfo.Id, pointInfo.Name);
            }
            if (!string.IsNullOrEmpty(pointInfo.Unit))
            {
                // A non-empty unit is appended in brackets, so unit kWh turns the example into
                // "012_0034: Flow[kWh]".
                energyPointText.Text += string.Format("[{0}]", pointInfo.Unit);
            }
            // The energy drop keeps both the unit and the decimal places of the dropped point.
            _energyPointItem = pointInfo.Unit;
            _energyNum = pointInfo.DecimalPoint;

        }

        /// <summary> 
        /// 生産ポイント
        /// ドラッグ中マウスがコントロールの上に動く時
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void productionPointText_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)))
            {
                // Same acceptance rules as energyPointText_DragEnter, applied to the production
                // field.
                DXDragEventArgs dxdargs = new DevExpress.XtraTreeList.TreeList().GetDXDragEventArgs(e);
                PointInfo pointInfo = null;
                switch (treeCombo.SelectedIndex)
                {
                    case 0:
                        //---- 工場ツリー ----
                        if (0 < dxdargs.Node.Level)
                        {
                            // ポイント情報
                            pointInfo = PointTreeModel.CreatePointInfoWithNode(dxdargs.Node);
                        }
                        break;
                    case 1:
                        //---- エッジサーバグループツリー ----
                        // ポイント情報
                        pointInfo = GroupTreeModel.CreatePointInfoWithNode(dxdargs.Node);
                        break;
                }
                if (null != pointInfo && 0 < pointInfo.ParentId && pointInfo.Type == 1)
                {
                    if ((pointInfo.ParentId < 1000 && (pointInfo.Id <= 1000 || pointInfo.Id > 1255)) ||
                         pointInfo.ParentId == 3000)
                    {
                        e.Effect = DragDropEffects.Copy;
                        productionPointText.Focus();
                        return;
                    }
                }
            }
            e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// 生産ポイント
        /// ドラッグマウスボタンを放すとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void productionPointText_DragDrop(object sender, DragEventArgs e)
        {
            // Same label rules as energyPointText_DragDrop.
            DXDragEventArgs dxdargs = new DevExpress.XtraTreeList.TreeList().GetDXDragEventArgs(e);
            // ポイント情報
            PointInfo pointInfo = PointTreeModel.CreatePointInfoWithNode(dxdargs.Node);

            //コントロールのテキストを設定する(日本語名称)
            if (pointInfo.ParentId == 3000)
            {
                // Builds the same "DOP_0034: Name" form as the energy field, with DOP passed as an
                // argument.
                productionPointText.Text = string.Format("{0}_{1:D4}: {2}", "DOP", pointInfo.Id, pointInfo.Name);
            }
            else
            {
                productionPointText.Text = string.Format("{0:D3}_{1:D4}: {2}", pointInfo.ParentId, pointInfo.Id, pointInfo.Name);
            }
            if (!string.IsNullOrEmpty(pointInfo.Unit))
            {
                productionPointText.Text += string.Format("[{0}]", pointInfo.Unit);
            }
            // Unlike the energy and measurement drops, only the unit is kept here; the decimal
            // places are not stored.
            _produceNumItem = pointInfo.Unit;

        }
        /// <summary> 
        /// 計測ポイント 
        /// ドラッグ中マウスがコントロールの上に動く時
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void measurePointTxt_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)))
            {
                // Same acceptance rules as energyPointText_DragEnter, applied to the measurement
                // field.
                DXDragEventArgs dxdargs = new DevExpress.XtraTreeList.TreeList().GetDXDragEventArgs(e);
                PointInfo pointInfo = null;
                switch (treeCombo.SelectedIndex)
                {
                    case 0:
                        //---- 工場ツリー ----
                        if (0 < dxdargs.Node.Level)
                        {
                            // ポイント情報
                            pointInfo = PointTreeModel.CreatePointInfoWithNode(dxdargs.Node);
                        }
                        break;
                    case 1:
                        //---- エッジサーバグループツリー ----
                        // ポイント情報
                        pointInfo = GroupTreeModel.CreatePointInfoWithNode(dxdargs.Node);
                        break;
                }
                if (null != pointInfo && 0 < pointInfo.ParentId && pointInfo.Type == 1)
                {
                    if ((pointInfo.ParentId < 1000 && (pointInfo.Id <= 1000 || pointInfo.Id > 1255)) ||
                         pointInfo.ParentId == 3000)
                    {
                        e.Effect = DragDropEffects.Copy;
                        measurePointTxt.Focus();
                        return;
                    }
                }
            }
            e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// 計測ポイント
        /// ドラッグマウスボタンを放すとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void measurePointTxt_DragDrop(object sender, DragEventArgs e)
        {
            // Same label rules as the other two drop handlers.
            DXDragEventArgs dxdargs = new DevExpress.XtraTreeList.TreeList().GetDXDragEventArgs(e);
            // ポイント情報
            PointInfo pointInfo = PointTreeModel.CreatePointInfoWithNode(dxdargs.Node);

            //コントロールのテキストを設定する(日本語名称)
            if (pointInfo.ParentId == 3000)
            {
                measurePointTxt.Text = string.Format("DOP_{0:D4}: {1}", pointInfo.Id, pointInfo.Name);
            }
            else
            {
                measurePointTxt.Text = string.Format("{0:D3}_{1:D4}: {2}", pointInfo.ParentId, pointInfo.Id, pointInfo.Name);
            }
            if (!string.IsNullOrEmpty(pointInfo.Unit))
            {
                measurePointTxt.Text += string.Format("[{0}]", pointInfo.Unit);
            }
            // The measurement drop keeps both the unit and the decimal places, in _validitem and
            // _validNum.
            _validitem = pointInfo.Unit;
            _validNum = pointInfo.DecimalPoint;
        }

        /// <summary>
        /// 対象ライン
        /// キーボードのキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lineNameText_KeyDown(object sender, KeyEventArgs e)
        {
            // CTRLキー押下
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.C)
            {
                // Copy runs when KeyCode is C, with or without modifiers, or when KeyCode equals
                // Keys.Control, and it copies the current selection of the box.
                lineNameText.Copy();
            }
        }

        /// <summary>
        /// 起動日設定
        /// キーボードのキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startupDateEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // CTRLキー押下
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.C)
            {
                // Same key rule as lineNameText_KeyDown, applied to the startup date.
                startupDateEdit.Copy();
            }
        }

        /// <summary>
        ///終了設定 
        /// キーボードのキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shutdownDateEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // CTRLキー押下
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.C)
            {
                // Same key rule, applied to the shutdown date.
                shutdownDateEdit.Copy();
            }
        }

        /// <summary>
        ///タクトタイム
        /// キーボードのキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void taktTimeTxt_KeyDown(object sender, KeyEventArgs e)
        {
            // CTRLキー押下
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.C)
            {
                // Same key rule, applied to the takt time box.
                taktTimeTxt.Copy();
            }
        }

        /// <summary>
        /// 起動時間帯停止機器設定
        /// キーボードのキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startMaskTimeTxt_KeyDown(object sender, KeyEventArgs e)
        {
            // CTRLキー押下
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.C)
            {
                // Same key rule, applied to the startup mask time.
                startMaskTimeTxt.Copy();
            }
        }

        /// <summary>
        /// 終了時間帯停止機器設定
        /// キーボードのキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shutDownMaskTimeTxt_KeyDown(object sender, KeyEventArgs e)
        {
            // CTRLキー押下
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.C)
            {
                // Same key rule, applied to the shutdown mask time.
                shutDownMaskTimeTxt.Copy();
            }
        }

        /// <summary>
        ///シフト時間帯
        /// キーボードのキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shiftTimeTxt_KeyDown(object sender, KeyEventArgs e)
        {
            // CTRLキー押下
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.C)
            {
                // Same key rule, applied to the shift time.
                shiftTimeTxt.Copy();
            }
        }

        /// <summary>
        ///エネルギー原単位評価閾値設定
        /// キーボードのキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void eneThshCombo_KeyDown(object sender, KeyEventArgs e)
        {
            // CTRLキー押下
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.C)
            {
                // Same key rule, applied to the energy threshold combo.
                eneThshCombo.Copy();
            }
        }

        /// <summary>
        ///エネルギー原単位評価閾値
        /// キーボードのキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void eneThshValueTxt_KeyDown(object sender, KeyEventArgs e)
        {
            // CTRLキー押下
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.C)
            {
                // Same key rule, applied to the energy threshold value.
                eneThshValueTxt.Copy();
            }
        }

        /// <summary>
        /// [利用効率低下]原因分析設定閾値
        /// キーボードのキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utilThshCombo_KeyDown(object sender, KeyEventArgs e)
        {
            // CTRLキー押下
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.C)
            {
                // Same key rule, applied to the utilisation threshold combo.
                utilThshCombo.Copy();
            }
        }

        /// <summary>
        ///[利用効率低下]原因分析設定閾値
        /// キーボードのキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utilThshValueTxt_KeyDown(object sender, KeyEventArgs e)
        {
            // CTRLキー押下
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.C)
            {
                // Same key rule, applied to the utilisation threshold value.
                utilThshValueTxt.Copy();
            }
        }

        /// <summary>
        ///土日稼働時間を含む
        /// キーボードのキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void holidayPrdcNumTxt_KeyDown(object sender, KeyEventArgs e)
        {
            // CTRLキー押下
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.C)
            {
                // Same key rule, applied to the holiday production count.
                holidayPrdcNumTxt.Copy();
            }
        }

        /// <summary>
        /// 計測ポイント
        /// テキストの入力内容が変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void measurePointTxt_EditValueChanged(object sender, EventArgs e)
        {
            // コンボボックスの内容を更新する
            UpdateUtilComboText();
        }

        /// <summary>
        /// [利用効率低下]原因分析設定
        /// グリッドビューのセル値の変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewPeriod_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only cleared cells are handled; any non-empty value is left as the user entered it.
            var val = e.Value;
            if (val == null || string.IsNullOrEmpty(val.ToString()))
            {
                // DateTime.Parse of a time-only string gives midnight on the current date. The
                // write goes to the focused row, which is taken to be the edited one, and it
                // raises this event again with a non-empty value, so the handler does not loop.
                gridViewPeriod.SetFocusedRowCellValue(e.Column.FieldName, DateTime.Parse("00:00"));
            }
        }
        #endregion
        #endregion

        #region イベント
        /// <summary>
        /// OnResize
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlResize(object sender, EventArgs e)
        {
            // Recentres the message label inside whichever control raised the resize.
            AppUtils.CenteringMessageLabel(sender as Control);
        }
        #endregion

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // The designer components are disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base class always gets its own dispose call, whatever the value of disposing.
            base.Dispose(disposing);
        }
    }
}
