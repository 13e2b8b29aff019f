/*
 * Loads and edits the detail panel for one diagnosis line in the settings control. When the focus
 * moves in the line grid, it may first confirm discarding pending edits. It then reads the line's
 * row from line_info and its break count from break_time_info, and fills each editor. Each loaded
 * value is also kept in an underscore field beside its editor. The other handlers switch editors
 * on and off for the production-count choice and the stop-threshold methods, and rebuild the
 * break-time grid when the break count changes. They also show the line context menu, run line
 * deletion in the background through the scheduler, and switch the measure point tree between
 * circuit and group views.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EdgeApp.SettingDiagnosis
{
    /// <summary>
    /// 高効率機器診断設定画面の制御を行うクラス
    /// ラインごとに計測値データ・稼働率データ等を取得し設定を行います
    /// </summary>
    public partial class SettingDiagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Runs when the focused line row changes. If IsChangePageLineData reports unsaved edits,
        /// the user must confirm before the new line's data replaces the panel.
        /// </summary>
        private void diagnosisTargetDataGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (IsChangePageLineData())
            {
                // Setting FocusedRowHandle back below re-raises this event with the saved handle.
                // This check then returns, so the confirmation dialog is not shown a second time.
                if (_gridViewCurrentFocusRowHandle == diagnosisTargetDataGridView.FocusedRowHandle)
                {
                    return;
                }
                var dialogResult = AppUtils.ShowAlertMessageYesNo(ConstantAI.LINEINFO_DETAIL_CHANGE_MSG, MessageBoxDefaultButton.Button1);
                if (dialogResult != DialogResult.Yes)
                {
                    // On any answer but Yes, focus goes back to the previous row and the panel
                    // keeps its edited values.
                    diagnosisTargetDataGridView.FocusedRowHandle = _gridViewCurrentFocusRowHandle;

                    return;
                }
            }

            // These three fields record the row now shown. The query below uses the line id, and
            // the check above compares against the handle on the next focus change.
            _gridViewCurrentFocusRowHandle = e.FocusedRowHandle;
            _gridViewCurrentFocusLineName = diagnosisTargetDataGridView.GetRowCellValue(e.FocusedRowHandle, "line_name").ToString();
            _gridViewCurrentFocusLineId = diagnosisTargetDataGridView.GetRowCellValue(e.FocusedRowHandle, "line_id").ToString();

            DataTable lineInfoTable = new DataTable();
            try
            {
                // The ? placeholder is bound to the focused line id. If the query throws, an error
                // message is shown and the handler stops without touching the editors.
                lineInfoTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT	
                                                    line_id			
	                                               ,line_name
	                                               ,ene_lowsystem_id
	                                               ,ene_id
	                                               ,p_lowsystem_id
	                                               ,p_id
	                                               ,util_lowsystem_id
	                                               ,util_id
	                                               ,ene_thsh_value
	                                               ,util_thsh_value
	                                               ,holiday_prdct_num
	                                               ,startup_mask_time
	                                               ,shutdowm_mask_time
	                                               ,shift_time
	                                               ,takt_time			
	                                               ,work_start_time			
	                                               ,work_end_time		
	                                               ,ene_thsh		
	                                               ,util_thsh		
	                                               ,p_setting			
	                                              FROM line_info				
	                                              WHERE line_id = ?", _gridViewCurrentFocusLineId);
            }
            catch (Exception)
            {
                AppUtils.ShowErrorMessage(ConstantAI.LSTG01_MSG_DB_ERROR);
                return;
            }

            // With no matching row in line_info, the whole panel is reset by
            // InitializeLineInfoDetail instead.
            if (lineInfoTable != null && lineInfoTable.Rows.Count > 0)
            {
                lineNameText.EditValue = lineInfoTable.Rows[0]["line_name"].ToString();
                _lineNameText = this.lineNameText.EditValue.ToString();
                // The energy point ids are read as non-nullable long, so a DBNull here makes Field
                // throw. The production and utilisation ids are read as long? because they are
                // optional.
                var eneLowsystemId = lineInfoTable.Rows[0].Field<long>("ene_lowsystem_id");
                var eneId = lineInfoTable.Rows[0].Field<long>("ene_id");
                var plowSystemId = lineInfoTable.Rows[0].Field<long?>("p_lowsystem_id");
                var pId = lineInfoTable.Rows[0].Field<long?>("p_id");

                // PointInfo is built from the lowsystem id and point id, both narrowed to int. Its
                // ToString gives the display text, and its Unit and DecimalPoint are kept for
                // later formatting.
                var energyInfo = new PointInfo((int)eneLowsystemId, (int)eneId);
                _energyPointTxt = energyInfo.ToString();
                this.energyPointText.Text = _energyPointTxt;
                this._energyPointItem = energyInfo.Unit;
                this._energyNum = energyInfo.DecimalPoint;

                // The production point is shown only when both ids are present. Otherwise the text
                // becomes empty and _produceNumItem keeps whatever value it held before.
                if (plowSystemId.HasValue && pId.HasValue)
                {
                    var productInfo = new PointInfo((int)plowSystemId.Value, (int)pId.Value);
                    this._productionPointTxt = productInfo.ToString();
                    this._produceNumItem = productInfo.Unit;
                }
                else
                {
                    this._productionPointTxt = string.Empty;
                }
                this.productionPointText.Text = _productionPointTxt;

                // This is the default start time: today at the configured DayStart hour plus one
                // minute. For example, DayStart 8 gives "08:01". DayStart must lie in 0–23 or the
                // DateTime constructor throws.
                DateTime dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SystemSettings.Instance.DayStart, 0, 0);
                DateTime timeEdtStartup = dt.AddMinutes(1);
                // A NULL column comes back as DBNull, not null. DBNull.ToString() is empty, so
                // IsNullOrEmpty is the test that actually routes unset times to the default.
                if ((lineInfoTable.Rows[0]["work_start_time"] != null) && !string.IsNullOrEmpty(lineInfoTable.Rows[0]["work_start_time"].ToString()))
                {
                    _startupDateEdit = lineInfoTable.Rows[0]["work_start_time"].ToString();
                    this.startupDateEdit.EditValue = _startupDateEdit;
                }
                else
                {
                    _startupDateEdit = timeEdtStartup.ToString("HH:mm");
                    this.startupDateEdit.EditValue = _startupDateEdit;
                }

                // This is the default end time, taken on the hour. For example, DayEnd 17 gives
                // "17:00".
                dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SystemSettings.Instance.DayEnd, 0, 0);

                //稼働終了時間が未設定の時は設定値の終了時刻をセットする
                if ((lineInfoTable.Rows[0]["work_end_time"] != null) && !string.IsNullOrEmpty(lineInfoTable.Rows[0]["work_end_time"].ToString()))
                {
                    _shutdownDateEdit = lineInfoTable.Rows[0]["work_end_time"].ToString();
                    this.shutdownDateEdit.EditValue = _shutdownDateEdit;
                }
                else
                {
                    _shutdownDateEdit = dt.ToString("HH:mm");
                    this.shutdownDateEdit.EditValue = _shutdownDateEdit;
                }

                //稼働率計測
                var utilLowsystemId = lineInfoTable.Rows[0].Field<long?>("util_lowsystem_id");
                var utilId = lineInfoTable.Rows[0].Field<long?>("util_id");
                // The utilisation point follows the same rule as the production point: text only
                // when both ids exist, otherwise an empty description.
                if (utilLowsystemId.HasValue && utilId.HasValue)
                {
                    var utilInfo = new PointInfo((int)utilLowsystemId.Value, (int)utilId.Value);
                    this._utilDes = utilInfo.ToString();
                    this._validitem = utilInfo.Unit;
                    this._validNum = utilInfo.DecimalPoint;
                }
                else
                {
                    this._utilDes = string.Empty;
                }
                this.measurePointTxt.Text = _utilDes;

                _taktTime = lineInfoTable.Rows[0]["takt_time"].ToString();
                this.taktTimeTxt.Text = lineInfoTable.Rows[0]["takt_time"].ToString();
                _startupMaskTime = lineInfoTable.Rows[0]["startup_mask_time"].ToString();
                this.startMaskTimeTxt.EditValue = lineInfoTable.Rows[0]["startup_mask_time"].ToString();

                _shutDownMaskTime = lineInfoTable.Rows[0]["shutdowm_mask_time"].ToString();
                this.shutDownMaskTimeTxt.EditValue = lineInfoTable.Rows[0]["shutdowm_mask_time"].ToString();

                // The shift time is shown with the opposite sign to the stored value. For example,
                // a stored -30 is displayed as "30". The column must hold an integer string,
                // because Int32.Parse throws on empty or DBNull text.
                _shiftTime = Convert.ToString(Int32.Parse(lineInfoTable.Rows[0]["shift_time"].ToString()) * (-1));
                this.shiftTimeTxt.EditValue = Convert.ToString(Int32.Parse(lineInfoTable.Rows[0]["shift_time"].ToString()) * (-1));

                //稼働率と電力エネルギー値の情報に5桁の制限があるので
                _eneThshValue = lineInfoTable.Rows[0]["ene_thsh_value"].ToString();
                if (!String.IsNullOrEmpty(_eneThshValue))
                {
                    _eneThshValue = String.Format("{0:0.#####}", Convert.ToDouble(_eneThshValue));
                }
                this.eneThshValueTxt.EditValue = _eneThshValue;

                _utilThshValue = lineInfoTable.Rows[0]["util_thsh_value"].ToString();
                if (!String.IsNullOrEmpty(_utilThshValue))
                {
                    _utilThshValue = String.Format("{0:0.#####}", Convert.ToDouble(_utilThshValue));
                }
                this.utilThshValueTxt.EditValue = _utilThshValue;

                _holidayPrdctNum = lineInfoTable.Rows[0]["holiday_prdct_num"].ToString();
                this.holidayPrdcNumTxt.EditValue = lineInfoTable.Rows[0]["holiday_prdct_num"].ToString();
                // A stored "1" maps to METHOD1; any other value, including an empty one, maps to
                // METHOD2. The same mapping is used for util_thsh below.
                _eneThsh = lineInfoTable.Rows[0]["ene_thsh"].ToString() == "1" ? ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD1 : ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD2;
                this.eneThshCombo.EditValue = lineInfoTable.Rows[0]["ene_thsh"].ToString() == "1" ? ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD1 : ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD2;
                _utilThsh = lineInfoTable.Rows[0]["util_thsh"].ToString() == "1" ? ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD1 : ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD2;
                this.utilThshCombo.EditValue = lineInfoTable.Rows[0]["util_thsh"].ToString() == "1" ? ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD1 : ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD2;

                _pSetting = lineInfoTable.Rows[0]["p_setting"].ToString();
                // A p_setting of "1" means production counts are used. The production point editor
                // is enabled, the start and end time editors are disabled and read-only, and the
                // sync button is off. Any other value does the reverse and also clears the
                // production point ids and text.
                if (lineInfoTable.Rows[0]["p_setting"].ToString() == "1")
                {
                    this._productionPointTextEnable = true;
                    this.productionPointText.Enabled = true;
                    this._productNumExistCheckEditChecked = true;
                    this.productNumExistCheckEdit.Checked = true;
                    this._productNumNoneExistCheckEditChecked = false;
                    this.productNumNoneExistCheckEdit.Checked = false;
                    _startupDateEditEnable = true;
                    this.startupDateEdit.Enabled = false;
                    this.startupDateEdit.ReadOnly = true;
                    _shutdownDateEditEnable = true;
                    this.shutdownDateEdit.Enabled = false;
                    this.shutdownDateEdit.ReadOnly = true;
                    _syncDiagnosisTimeButtonEnable = false;
                    this.syncDiagnosisTimeButton.Enabled = false;
                }
                else
                {
                    this._productionPointTextEnable = false;
                    this.productionPointText.Enabled = false;
                    this._productNumExistCheckEditChecked = false;
                    this.productNumExistCheckEdit.Checked = false;
                    this._productNumNoneExistCheckEditChecked = true;
                    this.productNumNoneExistCheckEdit.Checked = true;
                    _startupDateEditEnable = false;
                    this.startupDateEdit.Enabled = true;
                    this.startupDateEdit.ReadOnly = false;
                    _shutdownDateEditEnable = false;
                    this.shutdownDateEdit.Enabled = true;
                    this.shutdownDateEdit.ReadOnly = false;
                    _syncDiagnosisTimeButtonEnable = true;
                    this.syncDiagnosisTimeButton.Enabled = true;
                    this._plowSystemId = "";
                    this._pId = "";
                    this._productionPointTxt = "";
                    this.productionPointText.Text = _productionPointTxt;
                }
                // Deletion becomes available only once a line's details are loaded.
                this.lineDeleteButton.Enabled = true;
                // The highest break_id of the line is taken as its number of break periods.
                var query = @"SELECT
                                                   MAX(break_id)
                                                   FROM break_time_info
                                                   WHERE line_id = ?";

                var breakTable = new DataTable();
                try
                {
                    breakTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(query, _gridViewCurrentFocusLineId);

                }
                catch (Exception)
                {
                    AppUtils.ShowErrorMessage(ConstantAI.LSTG01_MSG_DB_ERROR);
                    return;
                }

                // For a line with no breaks, MAX returns one row holding NULL. Its text is empty,
                // TryParse fails, and the count stays 0.
                var breakPeriodNum = 0;
                if (breakTable != null && breakTable.Rows.Count > 0)
                {
                    if (Int32.TryParse(breakTable.Rows[0][0].ToString(), out breakPeriodNum))
                    {
                        breakPeriodNum = Int32.Parse(breakTable.Rows[0][0].ToString());
                    }
                }
                // SelectedIndex is set to the count itself, so the combo items must be ordered so
                // that index n holds the count n. For example, 3 selects the fourth item, "3".
                this.comboBoxEdit_duringNum.EditValue = breakPeriodNum.ToString();
                this.comboBoxEdit_duringNum.RefreshEditValue();
                this.comboBoxEdit_duringNum.SelectedIndex = breakPeriodNum;

                var breakTimeTable = GetBreakTimeDT(_gridViewCurrentFocusLineId, breakPeriodNum);

                if (breakTimeTable != null)
                {
                    // Clone copies only the schema. ImportRow then copies each row, so
                    // _gridviewPeriodSource is a separate snapshot of the loaded break times that
                    // edits in the bound grid table do not change.
                    _gridviewPeriodSource = breakTimeTable.Clone();
                    _gridviewPeriodSource.Clear();

                    foreach (DataRow dr in breakTimeTable.Rows)
                    {
                        _gridviewPeriodSource.ImportRow(dr);
                    }

                    this.gridControlPeriod.DataSource = breakTimeTable;
                    this.gridControlPeriod.RefreshDataSource();

                }
                else
                {
                    _gridviewPeriodSource = breakTimeTable;
                    this.gridControlPeriod.DataSource = breakTimeTable;
                }
            }
            else
            {
                InitializeLineInfoDetail();
            }
        }

        /// <summary>
        /// マウスの押下イベントを取得する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void diagnosisTargetGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-click inside a row opens the line context menu at the cursor. Rows with an
            // empty line_name get no menu. The cast assumes the grid is bound to a DataTable.
            var view = diagnosisTargetDataGridView;
            if (view.CalcHitInfo(e.Location).InRow)
            {
                if (e.Button == MouseButtons.Right)
                {
                    int rowHandle = diagnosisTargetDataGridView.FocusedRowHandle;
                    if (((DataRowView)view.GetRow(rowHandle)).Row["line_name"].ToString()== string.Empty)
                        return;
                    lineInfoPopupMenu.ShowPopup(MousePosition);
                }
            }
        }

        /// <summary>
        /// 稼働中断回数が変更された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEdit_duringNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            //稼働停止時間リスト
            var selectFocus = comboBoxEdit_duringNum.EditValue.ToString();
            // The count comes from EditValue text. "0" clears the break grid's columns and data
            // and disables break sync. Any other count is parsed with Int32.Parse and rebuilds the
            // three columns in a fixed order: No, From, To. The grid is then bound to
            // GetConcatBreakTimeDT for the focused line.
            var selectLineId = (diagnosisTargetDataGridView.GetRowCellValue(diagnosisTargetDataGridView.FocusedRowHandle, "line_id"));
            if (selectFocus != "0")
            {
                gridViewPeriod.Columns.Clear();
                this.gridViewPeriod.Columns.AddRange(new GridColumn[] { this.gridColumnNo, this.gridColumnFrom, this.gridColumnTo });
                foreach (GridColumn col in this.gridViewPeriod.Columns)
                {
                    if (col == this.gridColumnNo)
                    {
                        col.VisibleIndex = 0;
                    }
                    else if (col == this.gridColumnFrom)
                    {
                        col.VisibleIndex = 1;
                    }
                    else
                    {
                        col.VisibleIndex = 2;
                    }
                    col.Visible = true;
                }
                this.gridControlPeriod.DataSource = GetConcatBreakTimeDT(selectLineId.ToString(), Int32.Parse(selectFocus));
                this.syncDiagnosisBreakTimeButton.Enabled = true;
            }
            else
            {
                gridViewPeriod.Columns.Clear();

                this.gridControlPeriod.DataSource = null;
                this.syncDiagnosisBreakTimeButton.Enabled = false;
            }
            // Cell highlighting is repainted in both branches, because the columns and data source
            // have just been replaced.
            RePaintGridCellHelight();
        }

        /// <summary>
        /// Only the check box that becomes checked acts. When this one is unchecked, nothing
        /// happens, and the partner handler does the switch.
        /// </summary>
        private void productNumExistCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.productNumExistCheckEdit.Checked)
            {
                this.productionPointText.Enabled = true;
                this._productionPointTextEnable = true;
                this.startupDateEdit.Enabled = false;
                this.startupDateEdit.ReadOnly = true;
                this.shutdownDateEdit.Enabled = false;
                this.shutdownDateEdit.ReadOnly = true;

                // With production counts in use, the start and end times cannot be edited or
                // synced.
                this.syncDiagnosisTimeButton.Enabled = false;
            }
        }

        /// <summary>
        /// Chosen when production counts are not used. The time editors are reopened, but the
        /// underscore date-enable flags set during loading are left as they are.
        /// </summary>
        private void productNumNoneExistCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.productNumNoneExistCheckEdit.Checked)
            {
                this.productionPointText.Enabled = false;
                this._productionPointTextEnable = false;
                this.startupDateEdit.Enabled = true;
                this.startupDateEdit.ReadOnly = false;
                this.shutdownDateEdit.Enabled = true;
                this.shutdownDateEdit.ReadOnly = false;

                // Every line id and name is read here only to see whether any line exists. The
                // time-sync button is enabled only when at least one row comes back.
                var pointinfoTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT
	                                        line_id
	                                       ,line_name
                                           FROM line_info
                                           ORDER BY line_id");


                if (pointinfoTable != null && pointinfoTable.Rows.Count > 0)
                {
                    this.syncDiagnosisTimeButton.Enabled = true;
                }

            }
        }

        /// <summary>
        /// METHOD1 needs no threshold value, so the value editor is disabled and read-only. Any
        /// other method makes it editable.
        /// </summary>
        private void eneThshCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.eneThshCombo.EditValue.ToString() == ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD1)
            {
                this.eneThshValueTxt.Enabled = false;
                this.eneThshValueTxt.ReadOnly = true;

            }
            else
            {
                this.eneThshValueTxt.Enabled = true;
                this.eneThshValueTxt.ReadOnly = false;
            }
        }

        /// <summary>
        /// Works the same way as the energy handler, then calls UpdateUtilComboText to refresh the
        /// utilisation text for the new method.
        /// </summary>
        private void utilThshCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.utilThshCombo.EditValue.ToString() == ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD1)
            {
                this.utilThshValueTxt.Enabled = false;
                this.utilThshValueTxt.ReadOnly = true;
            }
            else
            {
                this.utilThshValueTxt.Enabled = true;
                this.utilThshValueTxt.ReadOnly = false;
            }
            UpdateUtilComboText();
        }

        //ライン削除開始処理
        private async Task<int> StartDeleteLine(string lineId)
        {
            // The observer is registered before deletion starts, so a notification raised early by
            // the scheduler still reaches DeleteLineObserver.
            EdgeApp.Main.Scheduler.Instance.AddObserver("DeleteLineInfo", DeleteLineObserver);
            // The wait runs on a pool thread so the UI thread stays responsive while deletion is
            // in progress.
            int val = await Task.Run(() =>
            {
                // State 2 marks a deletion in progress. The loop below polls every 10 ms until
                // something else changes LineDeleteState, and the final value becomes the task's
                // result.
                LineDeleteState = 2;
                var lstLine = new List<object>();
                object line = lineId;
                lstLine.Add(line);
                // The line id is passed boxed in a one-item list, together with
                // DeleteProgressReport as the progress callback.
                EdgeApp.Main.EdgeScheduler.StartDeleteLineInfo(lstLine, DeleteProgressReport);
                while (LineDeleteState == 2)
                {
                    System.Threading.Thread.Sleep(10);
                };
                return LineDeleteState;
            });

            // The observer is removed only after the wait ends, so it stays registered for the
            // whole deletion.
            EdgeApp.Main.Scheduler.Instance.RemoveObserver("DeleteLineInfo", DeleteLineObserver);
            return val;
        }

        private void lineDeleteButton_Click(object sender, EventArgs e)
        {
            // Uses the same delete path as the grid's context menu button, passing null event
            // arguments.
            deleteButtonFromLineinfo_Click(sender, null);
        }

        private void treeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows circuits and index 1 shows groups. Any other index, such as -1 with no
            // selection, leaves the tree unchanged.
            var index = this.treeCombo.SelectedIndex;

            switch (index)
            {
                // 0:回路 1:群
                case 0:

                    // Only rows accepted by IsVisiblePoint are kept. CopyToDataTable throws on an
                    // empty sequence, which is why the length is checked first and a dummy table
                    // with the no-point message is used instead.
                    var dataRowsCurr = _treeModel.DataSource.AsEnumerable().Where(x => IsVisiblePoint(x)).ToArray();
                    if (dataRowsCurr.Length != 0)
                    {
                        _lowSystemTreeDataSource = dataRowsCurr.CopyToDataTable();
                    }
                    else
                    {
                        _lowSystemTreeDataSource = PointTreeModel.CreateDummyTable(Constant.ERRMSG_NOPOINT);
                    }

                    this.measurePointTreeList.DataSource = _lowSystemTreeDataSource;
                    break;

                case 1:
                    // The group view binds the group model's table directly, without filtering.
                    this.measurePointTreeList.DataSource = _groupTreeModel.DataSource;
                    break;
                default:
                    break;
            }
        }
    }
}
