/*
 * Sets up and runs the line information tab of the diagnosis settings control. Initialization puts
 * regex input masks on the numeric editors, fills the break-count combo, binds the line grid and
 * resets every editor together with its underscore mirror field. It then registers one table and
 * one change observer on each of the two SQLite access instances. Two bulk-apply buttons hand
 * their work to OneShotTask. One writes the mirrored start and end times to every line_info row
 * with p_setting 0; the other replaces break_time_info for every line with up to three break
 * periods. Both work inside a transaction on DiagnosisSettingInstance, log each applied value per
 * line through DiagnosisActionLogManagement, and turn the result code into a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using EdgeApp.Main;
using DevExpress.XtraBars;
using EdgeApp.Common;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Runtime.CompilerServices;

namespace EdgeApp.SettingDiagnosis
{
    /// <summary>
    /// 設定 - 診断メイン
    /// </summary>
    public partial class SettingDiagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 診断対象設定の情報タブを初期化
        /// </summary>
        private void InitializeLineInfoPageData()
        {
            // The takt mask accepts whole numbers from 1 to 1440 with no leading zero, so "0",
            // "01" and "1441" cannot be typed.
            taktTimeTxt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            taktTimeTxt.Properties.Mask.EditMask = "([1-9]|[1-9][0-9]|[1-9][0-9][0-9]|1[0-3][0-9][0-9]|14[0-3][0-9]|1440)";

            // Both mask-time editors accept 0 to 360: a single digit covers 0–9, then 10–99,
            // 100–299, 300–359 and finally 360.
            startMaskTimeTxt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            startMaskTimeTxt.Properties.Mask.EditMask = "([0-9]|[1-9][0-9]|[1-2][0-9][0-9]|3[0-5][0-9]|360)";

            shutDownMaskTimeTxt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            shutDownMaskTimeTxt.Properties.Mask.EditMask = "([0-9]|[1-9][0-9]|[1-2][0-9][0-9]|3[0-5][0-9]|360)";

            shiftTimeTxt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // The shift mask allows an optional minus sign before 0–60, so it spans -60 to 60, and
            // "-0" also matches.
            shiftTimeTxt.Properties.Mask.EditMask = @"(-?([0-9]|[1-5][0-9]|60))";

            eneThshValueTxt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // The threshold masks allow up to 12 integer digits, then an optional point with up to
            // 5 decimals; there is no sign, and a trailing point such as "12." matches.
            eneThshValueTxt.Properties.Mask.EditMask = @"([0-9]{1,12}(\.[0-9]{0,5})?)";

            utilThshValueTxt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            utilThshValueTxt.Properties.Mask.EditMask = @"([0-9]{1,12}(\.[0-9]{0,5})?)";

            holidayPrdcNumTxt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // The holiday count mask allows 0 to 12 digits, so an empty value is valid input.
            holidayPrdcNumTxt.Properties.Mask.EditMask = @"([0-9]{0,12})";

            // When MaxBreakTime is positive, the combo holds 0 through MaxBreakTime inclusive,
            // because Range is given a count of MaxBreakTime + 1; for example, 3 yields 0, 1, 2
            // and 3. When it is zero or negative, the combo keeps whatever items it already had.
            MaxBreakTime = SystemSettingsDiagnosis.Instance.MaxBreakTime;
            if (MaxBreakTime > 0)
            {
                comboBoxEdit_duringNum.Properties.Items.Clear();
                Enumerable.Range(0, MaxBreakTime + 1).ToList()
                        .ForEach(x =>
                        {
                            comboBoxEdit_duringNum.Properties.Items.Add(x);
                        });
            }

            // New tree models are created on every call, so earlier tree state is dropped before
            // the grid and trees are filled again.
            this._treeModel = new EdgeApp.Models.PointTreeModel();
            this._groupTreeModel = new EdgeApp.Models.GroupTreeModel();

            // 初期選択ライン情報設定
            this._gridViewCurrentFocusRowHandle = 0;
            // The initial focus is the first grid row, with line id held as the string "1" and an
            // empty name until a row is actually selected.
            this._gridViewCurrentFocusLineId = "1";
            this._gridViewCurrentFocusLineName = "";

            // 診断対象ライン数
            int maxLineDiagnosis = SystemSettingsDiagnosis.Instance.MaxLineDiagnosis;

            //ラインマスタ情報取得
            DataTable lineinfoTable = GetLineinfoTable(maxLineDiagnosis);

            // The grid is bound to the line table that GetLineinfoTable builds from the configured
            // maximum number of diagnosed lines.
            this.diagnosisTargetGrid.DataSource = lineinfoTable;

            // ライン情報初期化
            InitializeLineInfoDetail();



            //　機器ツリー　初期化
            InitializePointTreeList(this.measurePointTreeList);

            // 監視テーブルを登録
            SQLiteDBAccess.DiagnosisSettingInstance.AddMonitorTable("d_operation_point_info");
            // Each SQLite instance gets its own monitored table and observer:
            // d_operation_point_info with UpdateOperationTreeData on the diagnosis-setting
            // database, and point_info with UpdateSystemTreeData on the settings database.
            SQLiteDBAccess.SettingInstance.AddMonitorTable("point_info");

            // テーブル変更検知時処理を登録
            SQLiteDBAccess.DiagnosisSettingInstance.AddObserver(UpdateOperationTreeData);
            SQLiteDBAccess.SettingInstance.AddObserver(UpdateSystemTreeData);
        }

        //情報タブの設定のデフォルト値
        private void InitializeLineInfoDetail()
        {
            // Each editor is reset along with its underscore field, so the mirror holds the same
            // default as the control; SyncDiagnosisTimeButton_Click sends the mirror values, not
            // the editors.
            lineNameText.Text = "";                             // ライン名
            this._lineNameText = lineNameText.Text;

            energyPointText.Text = "";                          // エネルギーメータ
            this._energyPointTxt = "";

            productionPointText.Text = "";                      // 稼働信号
            this._productionPointTxt = "";

            measurePointTxt.Text = "";                          // ユーティリティ
            this._utilDes = "";

            DateTime today = DateTime.Now;
            // Startup defaults to one minute after the configured day-start hour and shutdown to
            // exactly that hour; with DayStart 8 they become "08:01" and "08:00". A DayStart
            // outside 0–23 makes the DateTime constructor throw ArgumentOutOfRangeException.
            DateTime startupTime = new DateTime(today.Year, today.Month, today.Day, SystemSettings.Instance.DayStart, 0, 0).AddMinutes(1);
            this._startupDateEdit = startupTime.ToString("HH:mm");
            this.startupDateEdit.EditValue = startupTime.ToString("HH:mm");

            // Only the "HH:mm" text is kept, so reading DateTime.Now a second time has no effect
            // on the result.
            today = DateTime.Now;
            DateTime shutdownTime = new DateTime(today.Year, today.Month, today.Day, SystemSettings.Instance.DayStart, 0, 0);
            this._shutdownDateEdit = shutdownTime.ToString("HH:mm");
            this.shutdownDateEdit.EditValue = shutdownTime.ToString("HH:mm");

            // The default of "1" is the smallest value the takt mask accepts.
            this._taktTime = "1";
            this.taktTimeTxt.EditValue = this._taktTime;           // 生産能力評価単位

            this._startupMaskTime = "0";
            this.startMaskTimeTxt.EditValue = this._startupMaskTime;// 起動後マスク時間 

            this._shutDownMaskTime = "0";
            this.shutDownMaskTimeTxt.EditValue = this._shutDownMaskTime;// 停止前マスク時間

            this._shiftTime = "0";
            this.shiftTimeTxt.EditValue = this._shiftTime;         // シフトタイム

            // The threshold value boxes start empty, disabled and read-only, while their combos
            // start on the METHOD1 constants.
            this._eneThshValue = string.Empty;
            this.eneThshValueTxt.EditValue = this._eneThshValue;   // 規定値判定基準／規定値　

            this._utilThshValue = string.Empty;
            this.utilThshValueTxt.EditValue = this._utilThshValue; // 規定値判定基準／規定値

            this._eneThsh = EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD1;
            this.eneThshCombo.EditValue = EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD1; //規定値判定基準／エネルギー（アラームレベルの設定値）

            this.eneThshValueTxt.Enabled = false;

            this._utilThsh = EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD1;
            this.utilThshCombo.EditValue = EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD1; //規定値判定基準／ユーティリティ（アラームレベルの設定値）

            this.utilThshValueTxt.Enabled = false;
            this.eneThshValueTxt.ReadOnly = true;
            this.utilThshValueTxt.ReadOnly = true;
            this._holidayPrdctNum = "";
            this.holidayPrdcNumTxt.EditValue = this._holidayPrdctNum;   // 休日稼働の生産台数

            // The check edit is set to true just before its state is copied, so the following
            // branch uses the checked state.
            this._productionPointTextEnable = productionPointText.Enabled;
            this.productNumExistCheckEdit.Checked = true;

            this._productNumExistCheckEditChecked = this.productNumExistCheckEdit.Checked;
            this._productNumNoneExistCheckEditChecked = this.productNumNoneExistCheckEdit.Checked;
            if (this._productNumExistCheckEditChecked)
            {
                // In the checked state the production point field is enabled, the startup and
                // shutdown editors are disabled and read-only, and the work-time bulk button is
                // turned off.
                this._productionPointTextEnable = true;
                this.productionPointText.Enabled = true;

                this._productNumExistCheckEditChecked = true;
                this.productNumExistCheckEdit.Checked = true;

                this._productNumNoneExistCheckEditChecked = false;
                this.productNumNoneExistCheckEdit.Checked = false;

                this._startupDateEditEnable = true;
                this.startupDateEdit.Enabled = false;
                this.startupDateEdit.ReadOnly = true;

                this._shutdownDateEditEnable = true;
                this.shutdownDateEdit.Enabled = false;
                this.shutdownDateEdit.ReadOnly = true;

                this._syncDiagnosisTimeButtonEnable = false;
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

                this._startupDateEditEnable = false;
                this.startupDateEdit.Enabled = true;
                this.startupDateEdit.ReadOnly = false;

                this._shutdownDateEditEnable = false;
                this.shutdownDateEdit.Enabled = true;
                this.shutdownDateEdit.ReadOnly = false;

                this._syncDiagnosisTimeButtonEnable = true;
                this.syncDiagnosisTimeButton.Enabled = true;
            }

            // The break count goes back to "0" and the period grid loses its columns and source,
            // leaving _gridviewPeriodSource null.
            this.comboBoxEdit_duringNum.EditValue = "0";
            this.gridViewPeriod.Columns.Clear();
            this._gridviewPeriodSource = null;
            this.gridControlPeriod.DataSource = null;
            this.gridControlPeriod.Refresh();

            // The break bulk button is disabled while _gridviewPeriodSource is null, because its
            // click handler indexes rows 0 to 2 of that table.
            this.lineDeleteButton.Enabled = false;
            this.syncDiagnosisBreakTimeButton.Enabled = false;
        }


        /// <summary>
        /// パネル一時停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void settingDiagnosisPane_StateChanging(object sender, DevExpress.XtraBars.Navigation.StateChangingEventArgs e)
        {
            // Every state change request for the pane is cancelled, so the pane stays in its
            // current state.
            e.Cancel = true;
        }





        /// <summary>
        /// 稼働時間一括反映　ボタン操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void SyncDiagnosisTimeButton_Click(object sender, EventArgs e)
        {
            // The message is the progress text, and 5000 is passed to OneShotTask unchanged.
            OneShotTask task = new OneShotTask("稼働時間一括反映中です。", 5000);

            //開始
            if (await task.Do(new OneShotTask.OneShotMethod(SyncDiagnosisTimeProcess), _startupDateEdit, _shutdownDateEdit))
            {
                // When Do returns true, the task's RetMessage is shown and no result code is
                // looked at.
                MessageBox.Show(task.RetMessage,
                       ConstantAI.LSTR_DIAGNOSISSETTING_SYNC_DIAGNOSIS_TIME,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                return;
            }
            else
            {
                // RetValue comes from SyncDiagnosisTimeProcess: 0 means rows were updated, 1 means
                // cancelled, 2 means no line was a target, and -1 or anything else shows the error
                // message.
                switch (task.RetValue)
                {
                    // A result of 0 means the update succeeded, and no message is shown.
                    case 0:
                        return;

                    case 1:
                        MessageBox.Show(ConstantAI.LSTR_DIAGNOSISSETTING_SYNC_DB_INFO_CANCELL,
                        ConstantAI.LSTR_DIAGNOSISSETTING_SYNC_DIAGNOSIS_TIME,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                        return;
                    case 2:
                        MessageBox.Show(ConstantAI.LSTR_DIAGNOSISSETTING_SYNC_NOTARGETNORECORD,
                        ConstantAI.LSTR_DIAGNOSISSETTING_SYNC_DIAGNOSIS_TIME,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                        return;
                    default:
                        MessageBox.Show(ConstantAI.LSTR_DIAGNOSISSETTING_SYNC_DB_INFO_ERROR,
                        ConstantAI.LSTR_DIAGNOSISSETTING_SYNC_DIAGNOSIS_TIME,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                        return;
                }

            }
        }

        /// <summary>
        /// userDatas[0] and userDatas[1] hold the mirrored start and end times as "HH:mm" strings,
        /// in the order the click handler passed them.
        /// </summary>
        private int SyncDiagnosisTimeProcess(OneShotTask task, object[] userDatas)
        {
            string str = userDatas[0].ToString();
            string str2 = userDatas[1].ToString();

            // If the transaction cannot start, the method returns -1 before anything is written.
            if (!SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart())
            {
                return -1;
            }

            // Only rows with p_setting = 0 are updated, and diaCnt receives the number of affected
            // rows.
            int diaCnt = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("UPDATE line_info SET work_start_time = ?, work_end_time = ? WHERE p_setting = 0", new object[]
            {
                str,
                str2
            });

            // Cancellation is checked only after the UPDATE has run; a cancelled run rolls that
            // UPDATE back instead of committing it.
            if (task.IsCanceled)
            {
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                return 1;
            }

            // A failed commit returns -1.
            if (!SQLiteDBAccess.DiagnosisSettingInstance.Commit())
            {
                return -1;
            }


            //一括反映したため、稼働時間を取得
            if (diaCnt > 0)
            {
                // After the commit, the p_setting = 0 line ids are queried again, and each line
                // gets two log entries that share one timestamp: one for the start time and one
                // for the end time.
                var dtLineInfoLineidListInfo = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT line_id from line_info  WHERE p_setting = 0",
                                                                                                    new object[]
                                                                                                    {
                                                                                                    });
                if (dtLineInfoLineidListInfo != null && dtLineInfoLineidListInfo.Rows.Count > 0)
                {
                    DateTime nowTimeVal = DateTime.Now;
                    foreach (DataRow dataRow in dtLineInfoLineidListInfo.Rows)
                    {
                        // Trim removes leading and trailing ASCII ':' and full-width '：' from the
                        // label constants, so a label that ends in a colon is logged as the bare
                        // item name.
                        DiagnosisActionLogManagement.Instance.AddLog(dataRow["line_id"].ToString(), nowTimeVal, ConstantAI.LSTG01_CTRL_DIAGNOSIS_ALLTARGET_REFLECT, ConstantAI.LSTG01_CTRL_START_WORK_TIME.Trim(new char[] { ':', '：' }), str);
                        DiagnosisActionLogManagement.Instance.AddLog(dataRow["line_id"].ToString(), nowTimeVal, ConstantAI.LSTG01_CTRL_DIAGNOSIS_ALLTARGET_REFLECT, ConstantAI.LSTG01_CTRL_END_WORK_TIME.Trim(new char[] { ':', '：' }), str2);
                    }
                }

            }

            // If no row had p_setting = 0, nothing was updated and the method returns 2, which the
            // handler reports as "no target".
            if (diaCnt == 0)
            {
                return 2;
            }
            return 0;
        }


        /// <summary>
        /// 休止時間一括反映　ボタン操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void syncDiagnosisBreakTimeButton_Click(object sender, EventArgs e)
        {
            //1中断時間1開始、または中断時間1終了が未設定
            if (!CheckBreakTime(_gridviewPeriodSource.Rows[0][DataColumnDefines.SYM_BREAKTIMESTART].ToString()
                                       , _gridviewPeriodSource.Rows[0][DataColumnDefines.SYM_BREAKTIMEEND].ToString()
                                       , DateTime.Now))
            {
                // This message appears when either cell of the first break row fails to parse as a
                // time; a DBNull cell becomes an empty string, which fails. The same check runs
                // for rows 2 and 3, so all three periods must be valid before any work begins.
                MessageBox.Show(ConstantAI.LSTR_BREAKTIME1_NOSET,
                                        ConstantAI.LSTR_DIAGNOSISSETTING_SYNC_DIAGNOSIS_BREAKTIME,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                return;
            }

            //2中断時間2開始、または中断時間2終了が未設定
            if (!CheckBreakTime(_gridviewPeriodSource.Rows[1][DataColumnDefines.SYM_BREAKTIMESTART].ToString()
                                       , _gridviewPeriodSource.Rows[1][DataColumnDefines.SYM_BREAKTIMEEND].ToString()
                                       , DateTime.Now))
            {
                // The second row is checked only after the first has passed.
                MessageBox.Show(ConstantAI.LSTR_BREAKTIME2_NOSET,
                                        ConstantAI.LSTR_DIAGNOSISSETTING_SYNC_DIAGNOSIS_BREAKTIME,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                return;
            }

            //3中断時間3開始、または中断時間3終了が未設定
            if (!CheckBreakTime(_gridviewPeriodSource.Rows[2][DataColumnDefines.SYM_BREAKTIMESTART].ToString()
                                       , _gridviewPeriodSource.Rows[2][DataColumnDefines.SYM_BREAKTIMEEND].ToString()
                                       , DateTime.Now))
            {
                // This check also requires _gridviewPeriodSource to have at least three rows;
                // otherwise the indexing throws.
                MessageBox.Show(ConstantAI.LSTR_BREAKTIME3_NOSET,
                                        ConstantAI.LSTR_DIAGNOSISSETTING_SYNC_DIAGNOSIS_BREAKTIME,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                return;
            }

            // The six strings are passed in start/end pairs for breaks 1 to 3, in the same order
            // that syncDiagnosisBreakTimeProcess reads userDatas[0] to userDatas[5].
            OneShotTask task = new OneShotTask("休止時間一括反映中です。", 5000);
            //開始
            if (await task.Do(new OneShotTask.OneShotMethod(syncDiagnosisBreakTimeProcess),
                                _gridviewPeriodSource.Rows[0][DataColumnDefines.SYM_BREAKTIMESTART].ToString(),
                                _gridviewPeriodSource.Rows[0][DataColumnDefines.SYM_BREAKTIMEEND].ToString(),
                                _gridviewPeriodSource.Rows[1][DataColumnDefines.SYM_BREAKTIMESTART].ToString(),
                                _gridviewPeriodSource.Rows[1][DataColumnDefines.SYM_BREAKTIMEEND].ToString(),
                                _gridviewPeriodSource.Rows[2][DataColumnDefines.SYM_BREAKTIMESTART].ToString(),
                                _gridviewPeriodSource.Rows[2][DataColumnDefines.SYM_BREAKTIMEEND].ToString()))
            {
                // As with the work-time button, a true result from Do shows the task's RetMessage.
                MessageBox.Show(task.RetMessage,
                       ConstantAI.LSTR_DIAGNOSISSETTING_SYNC_DIAGNOSIS_BREAKTIME,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                return;
            }
            else
            {
                // Only 0 is silent. Every other code, including -1 and 2, shows the database error
                // message.
                switch (task.RetValue)
                {
                    case 0:
                        return;
                    default:
                        MessageBox.Show(ConstantAI.LSTR_DIAGNOSISSETTING_SYNC_DB_INFO_ERROR,
                        ConstantAI.LSTR_DIAGNOSISSETTING_SYNC_DIAGNOSIS_BREAKTIME,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                        return;
                }
            }
        }


        /// <summary>
        /// 時刻内チェック
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="collectTime"></param>
        /// <returns></returns>
        private bool CheckBreakTime(DateTime startTime, DateTime endTime, DateTime collectTime)
        {
            // Returns false when collectTime falls inside the break, with the start inclusive and
            // the end exclusive. For a 12:00–13:00 break, 12:30 fails the first test. For a
            // 23:00–01:00 break that wraps past midnight (start later than end), 23:30 fails the
            // second test and 00:30 fails the third.
            if (DateTime.Compare(startTime, collectTime) <= 0 && DateTime.Compare(endTime, collectTime) > 0)
            {
                return false;
            }
            else if (DateTime.Compare(startTime, endTime) > 0 && DateTime.Compare(startTime, collectTime) <= 0)
            {
                return false;
            }
            else if (DateTime.Compare(endTime, collectTime) > 0 && DateTime.Compare(endTime, startTime) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 休止時間の設定有無チェック（開始・終了のどちらかが時刻でなければ未設定として false）
        /// </summary>
        private bool CheckBreakTime(string startTime, string endTime, DateTime collectTime)
        {
            DateTime start, end;
            // collectTime is ignored and the parsed values are discarded. The result is true only
            // if both strings parse; for example, "12:00" parses but "" does not.
            return DateTime.TryParse(startTime, out start) && DateTime.TryParse(endTime, out end);
        }

        /// <summary>
        /// userDatas holds the start and end strings for breaks 1, 2 and 3, in that order.
        /// </summary>
        private int syncDiagnosisBreakTimeProcess(OneShotTask task, object[] userDatas)
        {
            string break1AStart = userDatas[0].ToString();
            string break1AEnd = userDatas[1].ToString();
            string break2AStart = userDatas[2].ToString();
            string break2AEnd = userDatas[3].ToString();
            string break3AStart = userDatas[4].ToString();
            string break3AEnd = userDatas[5].ToString();

            // Every line_info row is read. This method uses only line_id, but the whole table is
            // later passed to HandleLinePointInfoById.
            DataTable targetLineTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT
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
	                                        FROM line_info", new object[] { });

            // Rows whose line_id is not an integer are skipped, so they get no break rows and no
            // log entries.
            List<int> lineIdList = new List<int>();
            if (targetLineTable != null && targetLineTable.Rows.Count > 0)
            {
                foreach (DataRow dataRow in targetLineTable.Rows)
                {
                    int lineId = 0;
                    if (Int32.TryParse(dataRow["line_id"].ToString(), out lineId))
                    {
                        lineIdList.Add(lineId);
                    }
                }
            }
            // The transaction opened here covers the delete, the inserts and
            // HandleLinePointInfoById.
            SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart();
            // With no usable line id the method returns 0, and the click handler then shows
            // nothing.
            if (lineIdList.Count == 0)
            {
                return 0;
            }
            try
            {
                DateTime nowTimeVal = DateTime.Now;
                if (lineIdList.Count > 0)
                {
                    foreach (int lineId in lineIdList)
                    {
                        // The break-count combo text is logged once per line before any break row
                        // is written.
                        DiagnosisActionLogManagement.Instance.AddLog(lineId.ToString(), nowTimeVal, ConstantAI.LSTG01_CTRL_DIAGNOSIS_ALLTARGET_REFLECT, ConstantAI.LSTG01_CTRL_BREAKTIME_CNT, comboBoxEdit_duringNum.Text.ToString());
                    }
                }

                // breakTimeInfoDelete makes the whole break_time_info table be deleted once, at
                // the first filled break, so later breaks add to the inserted rows instead of
                // wiping them. For example, if breaks 1 and 3 are filled, the delete runs before
                // break 1, and each line gets break_id 1 and 3. If no break is filled, the table
                // is left as it was.
                bool breakTimeInfoDelete = false;
                int affectedBreakCnt = 0;
                //中断時間1が入力されている
                if (!string.IsNullOrEmpty(break1AStart) && !string.IsNullOrEmpty(break1AEnd))
                {
                    if (breakTimeInfoDelete == false)
                    {
                        // The delete removes rows for every line, including any skipped because
                        // their line_id was not an integer.
                        if (SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("DELETE FROM break_time_info", new object[] { }) == -1)
                        {
                            // A -1 from ExecuteNonQuery is turned into an exception so that
                            // control reaches the catch, which rolls back.
                            throw new System.Data.SQLite.SQLiteException();
                        }
                        breakTimeInfoDelete = true;
                    }

                    foreach (int lineId in lineIdList)
                    {
                        //休止時間情報登録
                        int affectedRows = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("INSERT INTO break_time_info (line_id, break_id, break_start_time, break_end_time) values(?,?,?,?)", new object[] {
                        lineId,
                        1,
                        break1AStart,
                        break1AEnd
                    });

                        if (affectedRows == -1)
                        {
                            throw new System.Data.SQLite.SQLiteException();
                        }

                        // affectedBreakCnt adds up the inserted rows across all breaks; for
                        // example, 4 lines with 2 filled breaks give 8.
                        affectedBreakCnt += affectedRows;

                        DiagnosisActionLogManagement.Instance.AddLog(lineId.ToString(), nowTimeVal, ConstantAI.LSTG01_CTRL_DIAGNOSIS_ALLTARGET_REFLECT, ConstantAI.LSTG01_CTRL_BREAKTIME_START_1.Trim(new char[] { ':', '：' }), break1AStart);
                        DiagnosisActionLogManagement.Instance.AddLog(lineId.ToString(), nowTimeVal, ConstantAI.LSTG01_CTRL_DIAGNOSIS_ALLTARGET_REFLECT, ConstantAI.LSTG01_CTRL_BREAKTIME_END_1.Trim(new char[] { ':', '：' }), break1AEnd);
                    }
                }

                //中断時間2が入力されている
                if (!string.IsNullOrEmpty(break2AStart) && !string.IsNullOrEmpty(break2AEnd))
                {
                    // If break 1 was empty, the table delete happens here instead, before the
                    // first break-2 insert.
                    if (breakTimeInfoDelete == false)
                    {
                        if (SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("DELETE FROM break_time_info", new object[] { }) == -1)
                        {
                            throw new System.Data.SQLite.SQLiteException();
                        }
                        breakTimeInfoDelete = true;
                    }

                    foreach (int lineId in lineIdList)
                    {
                        //休止時間情報登録
                        int affectedRows = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("INSERT INTO break_time_info (line_id, break_id, break_start_time, break_end_time) values(?,?,?,?)", new object[] {
                        lineId,
                        2,
                        break2AStart,
                        break2AEnd
                    });

                        if (affectedRows == -1)
                        {
                            throw new System.Data.SQLite.SQLiteException();
                        }

                        affectedBreakCnt += affectedRows;

                        // Each line logs the start and the end of break 2 separately, using the
                        // same timestamp as the other entries.
                        DiagnosisActionLogManagement.Instance.AddLog(lineId.ToString(), nowTimeVal, ConstantAI.LSTG01_CTRL_DIAGNOSIS_ALLTARGET_REFLECT, ConstantAI.LSTG01_CTRL_BREAKTIME_START_2.Trim(new char[] { ':', '：' }), break2AStart);
                        DiagnosisActionLogManagement.Instance.AddLog(lineId.ToString(), nowTimeVal, ConstantAI.LSTG01_CTRL_DIAGNOSIS_ALLTARGET_REFLECT, ConstantAI.LSTG01_CTRL_BREAKTIME_END_2.Trim(new char[] { ':', '：' }), break2AEnd);
                    }
                }

                //中断時間3が入力されている
                if (!string.IsNullOrEmpty(break3AStart) && !string.IsNullOrEmpty(break3AEnd))
                {
                    // Break 3 follows the same delete-once rule, so filling only break 3 still
                    // clears the old rows first.
                    if (breakTimeInfoDelete == false)
                    {
                        if (SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("DELETE FROM break_time_info", new object[] { }) == -1)
                        {
                            throw new System.Data.SQLite.SQLiteException();
                        }
                        breakTimeInfoDelete = true;
                    }

                    foreach (int lineId in lineIdList)
                    {
                        //休止時間情報登録
                        int affectedRows = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("INSERT INTO break_time_info (line_id, break_id, break_start_time, break_end_time) values(?,?,?,?)", new object[] {
                        lineId,
                        3,
                        break3AStart,
                        break3AEnd
                    });

                        if (affectedRows == -1)
                        {
                            throw new System.Data.SQLite.SQLiteException();
                        }

                        affectedBreakCnt += affectedRows;

                        DiagnosisActionLogManagement.Instance.AddLog(lineId.ToString(), nowTimeVal, ConstantAI.LSTG01_CTRL_DIAGNOSIS_ALLTARGET_REFLECT, ConstantAI.LSTG01_CTRL_BREAKTIME_START_3.Trim(new char[] { ':', '：' }), break3AStart);
                        DiagnosisActionLogManagement.Instance.AddLog(lineId.ToString(), nowTimeVal, ConstantAI.LSTG01_CTRL_DIAGNOSIS_ALLTARGET_REFLECT, ConstantAI.LSTG01_CTRL_BREAKTIME_END_3.Trim(new char[] { ':', '：' }), break3AEnd);
                    }
                }

                //休止時間情報情報更新
                //休止時間情報情報(for power) 更新
                HandleLinePointInfoById(targetLineTable, break1AStart, break1AEnd, break2AStart, break2AEnd, break3AStart, break3AEnd);

                // HandleLinePointInfoById is called before Commit, while the transaction is still
                // open. A failed commit is rolled back and marks the count as -1, which the return
                // maps to -1.
                if (!SQLiteDBAccess.DiagnosisSettingInstance.Commit())
                {
                    SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                    affectedBreakCnt = -1;
                }

                // 0: 反映済み、2: 反映対象なし（休止時間未入力）、-1: 失敗
                return affectedBreakCnt == -1 ? -1 : (affectedBreakCnt == 0 ? 2 : 0);
            }
            catch
            {
                // 失敗したらロールバックして終了
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                // Any exception, whether a thrown SQLiteException, an error from the log calls or
                // one from HandleLinePointInfoById, rolls back all writes from this run and
                // returns -1.
                return -1;
            }
        }
    }
}
