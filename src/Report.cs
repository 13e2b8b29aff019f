/*
 * Screen for report settings and report output. The left group lists fixed slots 1 to ReportLimit,
 * each either empty or holding one report_setting row; it opens ReportSettingDialog to create or
 * edit the focused slot, or deletes that slot with its pages and template. The right groups
 * produce daily, monthly or yearly reports for a date range through ReportOutput behind a progress
 * wait panel, open the output folder, and save the automatic output time, day, month and folders
 * into SystemSettings. _settingRows maps slot numbers to rows: slot No lives at index No-1, and
 * every button resolves the focused grid row through it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using EdgeApp.Common;
using EdgeApp._Demo;

namespace EdgeApp
{
    /// <summary>
    /// 帳票画面
    /// 帳票設定の一覧（新規・編集・削除）と、日報・月報・年報の手動出力
    /// </summary>
    public class Report : XtraUserControl
    {
        /// <summary>
        /// Column list used by LoadSettings. RefreshList and CreateSetting read these columns by
        /// name, so every name they use must stay in this list.
        /// </summary>
        private const string SETTING_COLUMNS = @"id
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
                                                   ,auto_output_year";

        /// <summary>手動出力</summary>
        private readonly ReportOutput _reportOutput = new ReportOutput();
        /// <summary>帳票設定（No.順、未設定の欄は null）</summary>
        private DataRow[] _settingRows = new DataRow[0];
        /// <summary>
        /// Display table bound to the grid, rebuilt on every RefreshList with one row per slot, in
        /// slot order.
        /// </summary>
        private DataTable _listTable;
        /// <summary>
        /// Count of finished reports and the planned total for the running output. Both are reset
        /// in outputButton_Click and advanced only inside the UI-thread callback of NotifyProgress.
        /// </summary>
        private int _progressDone;
        private int _progressTotal;

        private GroupControl groupControlSetting;
        private GridControl gridControlSetting;
        private GridView gridViewSetting;
        private SimpleButton editButton;
        private SimpleButton deleteButton;
        private GroupControl groupControlOutput;
        private ComboBoxEdit comboBoxEditReportType;
        private LabelControl labelControlFrom;
        private LabelControl labelControlTo;
        private LabelControl labelControlDate;
        private DateEdit dateEditFrom;
        private DateEdit dateEditTo;
        private SimpleButton outputButton;
        private SimpleButton openFolderButton;
        private GroupControl groupControlAuto;
        private TimeEdit timeEditOutTime;
        private ComboBoxEdit comboBoxEditOutDay;
        private ComboBoxEdit comboBoxEditOutMonth;
        /// <summary>
        /// Folder editors in daily, monthly, yearly order; LoadOutputSetting and saveButton_Click
        /// rely on that index order.
        /// </summary>
        private TextEdit[] textEditFolders;
        private SimpleButton saveButton;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Report()
        {
            // The controls must exist before the next line. The type combo's SelectedIndexChanged
            // handler, wired in InitializeComponent, runs on the change to index 0 and fills the
            // date editors' formats and default dates.
            InitializeComponent();
            comboBoxEditReportType.SelectedIndex = 0;
            RefreshList();
            LoadOutputSetting();
        }

        #region 帳票設定一覧
        /// <summary>
        /// 帳票設定を読み込む（id 1～ReportLimit）
        /// </summary>
        /// <returns>帳票設定行、DBエラー時 null</returns>
        public static DataTable LoadSettings()
        {
            // Ids above ReportLimit are filtered out in SQL. Slot placement does not depend on the
            // ordering, because RefreshList places rows by id.
            return SQLiteDBAccess.SettingInstance.ExecuteQuery("SELECT " + SETTING_COLUMNS + " FROM report_setting WHERE id <= ? ORDER BY id", SystemSettings.Instance.ReportLimit);
        }

        /// <summary>
        /// 一覧を読み直す
        /// </summary>
        public void RefreshList()
        {
            // Keeps the focused row so the same slot stays focused after the grid is rebound.
            int focused = gridViewSetting.FocusedRowHandle;
            DataTable settings = LoadSettings();
            // On a load error the previous list stays on screen unchanged.
            if (settings == null)
            {
                AppUtils.ShowErrorMessage(Constant.REPORT_DATA_SELECT_ERROR_MESSAGE);
                return;
            }
            // Each id lands at index id-1. Missing ids leave null, which marks an empty slot, and
            // ids outside 1..ReportLimit are skipped. With ReportLimit 5 and ids 1 and 4 stored,
            // slots 2, 3 and 5 are empty.
            _settingRows = new DataRow[SystemSettings.Instance.ReportLimit];
            foreach (DataRow row in settings.Rows)
            {
                // SQLite integers come back as long, hence Field<long>.
                long id = row.Field<long>(DB.setting_report_setting.ID);
                if (id >= 1 && id <= _settingRows.Length)
                {
                    _settingRows[id - 1] = row;
                }
            }

            _listTable = new DataTable();
            _listTable.Columns.Add("No", typeof(int));
            _listTable.Columns.Add("SettingName", typeof(string));
            _listTable.Columns.Add("AutoDay", typeof(bool));
            _listTable.Columns.Add("AutoMonth", typeof(bool));
            _listTable.Columns.Add("AutoYear", typeof(bool));
            for (int i = 0; i < _settingRows.Length; i++)
            {
                DataRow row = _settingRows[i];
                // Empty slots show the REPORT_SETTINGLIST_COLUMN_EMPTY text with all three
                // auto-output flags unchecked.
                _listTable.Rows.Add(i + 1,
                    row == null ? Constant.REPORT_SETTINGLIST_COLUMN_EMPTY : row.Field<string>("setting_name"),
                    row != null && Flag(row["auto_output_day"]),
                    row != null && Flag(row["auto_output_month"]),
                    row != null && Flag(row["auto_output_year"]));
            }
            gridControlSetting.DataSource = _listTable;
            // Clamps the old focus into the new row range: focus 7 with 5 rows becomes 4, and a
            // negative handle becomes 0.
            gridViewSetting.FocusedRowHandle = Math.Max(0, Math.Min(focused, _listTable.Rows.Count - 1));
        }

        /// <summary>
        /// Null and DBNull read as false. Other values go through Convert.ToBoolean, so stored
        /// integers 0 and 1 become false and true.
        /// </summary>
        private static bool Flag(object value)
        {
            return value != null && value != DBNull.Value && Convert.ToBoolean(value);
        }

        /// <summary>選択中の欄の No.（1～）、無選択時 0</summary>
        private int SelectedNo
        {
            get
            {
                int index = gridViewSetting.GetFocusedDataSourceRowIndex();
                // Relies on _listTable row i being slot i+1, so the data source index plus one is
                // the slot number. No focus gives 0.
                return index >= 0 && index < _settingRows.Length ? index + 1 : 0;
            }
        }

        /// <summary>
        /// 新規作成・編集
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            // Also wired to the grid's double click. An empty slot opens the dialog in NEW mode
            // with default values; a filled slot opens in EDIT mode with its stored values.
            int no = SelectedNo;
            if (no == 0)
            {
                AppUtils.ShowMessageOK(Constant.REPORT_MAINVIEW_MESSAGE_SELECTSETTING);
                return;
            }
            using (var dialog = new ReportSettingDialog())
            {
                dialog.Setting = CreateSetting(no, _settingRows[no - 1]);
                dialog.Mode = (int)(_settingRows[no - 1] == null ? Consts.DIALOG_MODE.NEW : Consts.DIALOG_MODE.EDIT);
                dialog.ShowDialog(this);
            }
            // The list is reloaded whatever the dialog result, which picks up anything the dialog
            // saved.
            RefreshList();
        }

        /// <summary>
        /// 帳票設定行から設定を作る（行がなければ新規の既定値）
        /// </summary>
        public static ReportSetting CreateSetting(long settingId, DataRow row)
        {
            if (row == null)
            {
                // 新規：画面の初期表示と同じ（ヘッダ時刻=終了、アナログ=平均、電力=最大、比較=絶対値、デマンド=最大）
                return new ReportSetting() { SettingId = settingId, HeaderTime = 1, Analog = 0, Power = 0, PowerComp = 0, Demand = 1 };
            }
            // For an existing row, Flag turns the stamp and auto-output columns into booleans. The
            // five option columns are read as integers through the DB.setting_report_setting
            // column constants.
            return new ReportSetting()
            {
                SettingId = settingId,
                SettingName = row.Field<string>("setting_name"),
                CompanyName = row.Field<string>("company_name"),
                Stamp1 = Flag(row["use_stamp1"]),
                Stamp2 = Flag(row["use_stamp2"]),
                Stamp3 = Flag(row["use_stamp3"]),
                Stamp4 = Flag(row["use_stamp4"]),
                StampString1 = row.Field<string>("stamp_string1"),
                StampString2 = row.Field<string>("stamp_string2"),
                StampString3 = row.Field<string>("stamp_string3"),
                StampString4 = row.Field<string>("stamp_string4"),
                HeaderTime = Convert.ToInt32(row[DB.setting_report_setting.HEADER_TIME]),
                Analog = Convert.ToInt32(row[DB.setting_report_setting.ANALOG]),
                Power = Convert.ToInt32(row[DB.setting_report_setting.POWER]),
                PowerComp = Convert.ToInt32(row[DB.setting_report_setting.POWER_COMP]),
                Demand = Convert.ToInt32(row[DB.setting_report_setting.DEMAND]),
                AutoOutputDay = Flag(row["auto_output_day"]),
                AutoOutputMonth = Flag(row["auto_output_month"]),
                AutoOutputYear = Flag(row["auto_output_year"]),
            };
        }

        /// <summary>
        /// 削除
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            int no = SelectedNo;
            // Deleting needs a filled slot. An empty slot gets the same select-a-setting message
            // as having no selection.
            if (no == 0 || _settingRows[no - 1] == null)
            {
                AppUtils.ShowMessageOK(Constant.REPORT_MAINVIEW_MESSAGE_SELECTSETTING);
                return;
            }
            // Button2 makes No the default answer, so pressing Enter does not delete.
            if (AppUtils.ShowMessageYesNo(Constant.REPORT_MESSAGE_DELETE, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            if (!DeleteSetting(no))
            {
                AppUtils.ShowErrorMessage(Constant.REPORT_DELETE_ERROR_MESSAGE);
            }
            // The list is reloaded after success or failure, so it shows what the database holds.
            RefreshList();
        }

        /// <summary>
        /// 帳票設定を頁・項目（ワークを含む）とテンプレートごと削除する
        /// </summary>
        public static bool DeleteSetting(long settingId)
        {
            // All database deletes share one transaction on the setting database. The
            // report_setting row goes first, then both page lists (flag false and true) for cycle
            // types 1 to 3. The result && condition stops the loop at the first failure. Any
            // failure, or a failed commit, rolls everything back and returns false.
            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            {
                return false;
            }
            bool result = ReportCommon.ReportSettingDelete(@"DELETE FROM report_setting
                                                    WHERE id = ?", settingId);
            for (int cycleType = 1; result && cycleType <= 3; cycleType++)
            {
                result = ReportCommon.DeletePageList(cycleType, settingId, false) && ReportCommon.DeletePageList(cycleType, settingId, true);
            }
            if (!result || !SQLiteDBAccess.SettingInstance.Commit())
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return false;
            }
            // The template is deleted only after the commit, outside the transaction, and its
            // result becomes the return value. So false here can follow a database delete that was
            // already committed.
            return ReportCommon.ExcelDelete(settingId);
        }
        #endregion

        #region 手動出力
        private ReportCommon.REPORT_TYPE SelectedType
        {
            // Combo indexes 0, 1, 2 map to enum values 1, 2, 3 in the daily, monthly, yearly order
            // of the combo items. Index -1 gives 0, which the switches in this class send to their
            // default, daily branch.
            get { return (ReportCommon.REPORT_TYPE)(comboBoxEditReportType.SelectedIndex + 1); }
        }

        /// <summary>
        /// 帳票種別の切替え（日付の表示形式と初期値）
        /// </summary>
        private void comboBoxEditReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Defaults to one report for the last full period, with from and to equal. In January,
            // for example, the monthly default is the first of December of the previous year,
            // because the first of the current month is stepped back one month. Demo mode uses the
            // fixed ClsDemo range instead.
            string format;
            DateTime from, to;
            DateTime today = DateTime.Today;
            switch (SelectedType)
            {
                case ReportCommon.REPORT_TYPE.MONTH:
                    format = "yyyy/MM";
                    from = ClsDemo.IsDemo() ? ClsDemo.REPORT_FROMDATE_MONTH : new DateTime(today.Year, today.Month, 1).AddMonths(-1);
                    to = ClsDemo.IsDemo() ? ClsDemo.REPORT_TODATE_MONTH : from;
                    break;
                case ReportCommon.REPORT_TYPE.YEAR:
                    format = "yyyy";
                    from = ClsDemo.IsDemo() ? ClsDemo.REPORT_FROMDATE_YEAR : new DateTime(today.Year - 1, 1, 1);
                    to = ClsDemo.IsDemo() ? ClsDemo.REPORT_TODATE_YEAR : from;
                    break;
                default:
                    format = "yyyy/MM/dd";
                    from = ClsDemo.IsDemo() ? ClsDemo.REPORT_FROMDATE_DATE : today.AddDays(-1);
                    to = ClsDemo.IsDemo() ? ClsDemo.REPORT_TODATE_DATE : from;
                    break;
            }
            // Display, edit and mask formats are set together on both editors, so shown and typed
            // dates use the same granularity.
            foreach (var dateEdit in new[] { dateEditFrom, dateEditTo })
            {
                dateEdit.Properties.DisplayFormat.FormatString = format;
                dateEdit.Properties.EditFormat.FormatString = format;
                dateEdit.Properties.Mask.EditMask = format;
            }
            dateEditFrom.DateTime = from;
            dateEditTo.DateTime = to;
        }

        /// <summary>
        /// 期間の先頭日（月報は月初、年報は1月1日）
        /// </summary>
        public static DateTime PeriodStart(ReportCommon.REPORT_TYPE cycleType, DateTime date)
        {
            // Normalizing both ends lets PeriodCount and the OutputExists loop work on whole
            // periods, whatever day was picked.
            switch (cycleType)
            {
                case ReportCommon.REPORT_TYPE.MONTH: return new DateTime(date.Year, date.Month, 1);
                case ReportCommon.REPORT_TYPE.YEAR: return new DateTime(date.Year, 1, 1);
                default: return date.Date;
            }
        }

        /// <summary>
        /// 出力する帳票の数（日数・月数・年数）
        /// </summary>
        public static int PeriodCount(ReportCommon.REPORT_TYPE cycleType, DateTime from, DateTime to)
        {
            switch (cycleType)
            {
                // Months are counted inclusively through a year*12+month index. November of year Y
                // to February of Y+1 gives (12Y+14) - (12Y+11) + 1 = 4.
                case ReportCommon.REPORT_TYPE.MONTH: return (to.Year * 12 + to.Month) - (from.Year * 12 + from.Month) + 1;
                case ReportCommon.REPORT_TYPE.YEAR: return to.Year - from.Year + 1;
                // Days are inclusive. A to earlier than from gives zero or less, which
                // CheckOutputRange rejects.
                default: return (to.Date - from.Date).Days + 1;
            }
        }

        /// <summary>
        /// 出力期間の確認（逆転・手動作成上限超え）
        /// </summary>
        /// <returns>エラーメッセージ、問題なければ null</returns>
        public static string CheckOutputRange(ReportCommon.REPORT_TYPE cycleType, DateTime from, DateTime to)
        {
            // Each type has its own manual limit. A count below 1 catches a reversed range and a
            // count above the limit an oversized one; both return the same message.
            int limit = cycleType == ReportCommon.REPORT_TYPE.DAY ? SystemSettings.Instance.ReportManualCreateLimitDaily
                      : cycleType == ReportCommon.REPORT_TYPE.MONTH ? SystemSettings.Instance.ReportManualCreateLimitMonthly
                      : SystemSettings.Instance.ReportManualCreateLimitYearly;
            int count = PeriodCount(cycleType, from, to);
            if (count < 1 || count > limit)
            {
                return Constant.REPORT_DATA_SELECT_ERROR_MESSAGE;
            }
            return null;
        }

        /// <summary>
        /// 帳票出力
        /// </summary>
        private async void outputButton_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure: slot chosen, slot filled, type
            // chosen, range valid, Excel present, overwrite confirmed, no conflicting scheduled
            // task. Only then does the wait panel open.
            int no = SelectedNo;
            if (no == 0)
            {
                AppUtils.ShowMessageOK(Constant.REPORT_MAINVIEW_MESSAGE_SELECTSETTING);
                return;
            }
            DataRow settingRow = _settingRows[no - 1];
            if (settingRow == null)
            {
                AppUtils.ShowMessageOK(Constant.REPORT_MAINVIEW_ERR_SETTINGSET);
                return;
            }
            if (comboBoxEditReportType.SelectedIndex < 0)
            {
                AppUtils.ShowMessageOK(Constant.REPORT_MAINVIEW_MESSAGE_SELECTREPORTTYPE);
                return;
            }
            var cycleType = SelectedType;
            DateTime from = PeriodStart(cycleType, dateEditFrom.DateTime);
            DateTime to = PeriodStart(cycleType, dateEditTo.DateTime);
            string rangeError = CheckOutputRange(cycleType, from, to);
            if (rangeError != null)
            {
                AppUtils.ShowMessageOK(rangeError);
                return;
            }
            if (!AppUtils.CheckExcelInstalled())
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_NO_EXCEL);
                AppUtils.ShowMessageOK(Constant.MSG_EXCEL_NOT_INSTALLED);
                return;
            }
            // Because of the short-circuit, the overwrite question appears only when at least one
            // target file already exists.
            if (OutputExists(no, cycleType, from, to) && AppUtils.ShowMessageYesNo(Constant.REPORT_SETTINGMAIN_MESSAGE_OVERWRITE, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            // Refuses to start while any of the named report or collection tasks is running in the
            // scheduler.
            if (Main.Scheduler.Instance.IsExecutingTaskNew("ReportDaily", "ReportMonthly", "ReportYearly", "CollectionEcoServer", "CollectionEdgecross", "AutoCollection"))
            {
                AppUtils.ShowMessageOK(Constant.REPORT_MAINVIEW_MESSAGE_TASKACT);
                return;
            }

            // Counters are reset before the wait panel opens, so NotifyProgress starts from 0 of
            // PeriodCount reports.
            _progressDone = 0;
            _progressTotal = PeriodCount(cycleType, from, to);
            // The callback passed here asks _reportOutput to cancel and switches the panel text to
            // the canceling label.
            AppUtils.ShowWaitPanel(this, (obj, args) =>
            {
                _reportOutput.CancelOutput();
                AppUtils.ChangeProgressWaitPanel(this, null, null, Constant.REPORT_MAINVIEW_LABEL_CANCELING);
            }, true);
            AppUtils.ChangeProgressWaitPanel(this, 0, 100, Constant.REPORT_MAINVIEW_LABEL_OUTPUTTING);
            // Awaiting keeps the UI thread free while NotifyProgress reports back. The panel is
            // hidden once OutputReport returns, whatever the result.
            int result = await _reportOutput.OutputReport(settingRow, cycleType, from, to, NotifyProgress);
            AppUtils.HideWaitPanel(this);

            // 0 is success and 1 is cancellation; -1 and -2 have their own messages, and any other
            // value is a general failure.
            switch (result)
            {
                case 0:
                    AppUtils.ShowMessageOK(Constant.REPORT_MAINVIEW_MESSAGE_SUCCESS);
                    break;
                case 1:
                    AppUtils.ShowMessageOK(Constant.REPORT_MAINVIEW_MESSAGE_OUTPUTCANCEL);
                    break;
                case -1:
                    AppUtils.ShowErrorMessage(Constant.REPORT_MAINVIEW_MESSAGE_SHEET);
                    break;
                case -2:
                    AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_NOTEMPLATE);
                    break;
                default:
                    AppUtils.ShowErrorMessage(Constant.REPORT_MAINVIEW_MESSAGE_FAIL);
                    break;
            }
        }

        /// <summary>
        /// 期間内に出力済みの帳票があるか
        /// </summary>
        public static bool OutputExists(long settingId, ReportCommon.REPORT_TYPE cycleType, DateTime from, DateTime to)
        {
            // Steps one day, month or year at a time from from through to, inclusive. With from
            // already at a period start, AddMonths keeps landing on day 1. Returns at the first
            // existing .xlsx file.
            for (DateTime date = from; date <= to; date = cycleType == ReportCommon.REPORT_TYPE.DAY ? date.AddDays(1) : cycleType == ReportCommon.REPORT_TYPE.MONTH ? date.AddMonths(1) : date.AddYears(1))
            {
                string path = cycleType == ReportCommon.REPORT_TYPE.DAY ? ReportCommon.DayReportPath(settingId, date)
                            : cycleType == ReportCommon.REPORT_TYPE.MONTH ? ReportCommon.MonthReportPath(settingId, date)
                            : ReportCommon.YearReportPath(settingId, date);
                if (File.Exists(path + ".xlsx"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 出力の進捗（別スレッドから呼ばれる）
        /// </summary>
        /// <param name="date">出力中の日付（1件終わると次の日付と1）、null は1件内の進み具合</param>
        /// <param name="position">1件内の位置（0～1）</param>
        private void NotifyProgress(DateTime? date, double position)
        {
            // BeginInvoke needs a window handle, so calls arriving after disposal or before the
            // handle exists are dropped.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            // Marshals onto the UI thread, so the progress counters are changed only there.
            BeginInvoke(new MethodInvoker(() =>
            {
                double inner = 0;
                string message = null;
                // There are three cases. A null date updates the position within the current
                // report. A date with position 1 or more marks one report finished. Any other date
                // only updates the label, showing that date in the editor's current format.
                if (date == null)
                {
                    inner = position;
                }
                else if (position >= 1)
                {
                    _progressDone++;
                }
                else
                {
                    message = Constant.REPORT_MAINVIEW_LABEL_OUTPUTTING + " " + date.Value.ToString(dateEditFrom.Properties.DisplayFormat.FormatString);
                }
                // Percent is (done + inner) * 100 / total, capped at 100, and Math.Max avoids
                // division by zero. Total 4, done 1 and inner 0.5 give 37 after truncation.
                int percent = (int)Math.Min(100, (_progressDone + inner) * 100 / Math.Max(1, _progressTotal));
                AppUtils.ChangeProgressWaitPanel(this, percent, null, message);
            }));
        }

        /// <summary>
        /// 出力先フォルダ（選択中の設定と帳票種別）
        /// </summary>
        public static string OutputFolder(long settingId, ReportCommon.REPORT_TYPE cycleType)
        {
            // The root folder is chosen by type, then the setting id is appended zero-padded to
            // four digits: id 7 gives root\0007.
            string root = cycleType == ReportCommon.REPORT_TYPE.DAY ? SystemSettings.Instance.ReportDailyPath
                        : cycleType == ReportCommon.REPORT_TYPE.MONTH ? SystemSettings.Instance.ReportMonthlyPath
                        : SystemSettings.Instance.ReportYearlyPath;
            return root + string.Format(@"\{0:D4}", settingId);
        }

        /// <summary>
        /// 出力先フォルダを開く
        /// </summary>
        private void openFolderButton_Click(object sender, EventArgs e)
        {
            int no = SelectedNo;
            if (no == 0)
            {
                AppUtils.ShowMessageOK(Constant.REPORT_MAINVIEW_MESSAGE_SELECTSETTING);
                return;
            }
            string folder = OutputFolder(no, SelectedType);
            // A missing folder gets a message instead of a shell error.
            if (!Directory.Exists(folder))
            {
                AppUtils.ShowMessageOK(Constant.REPORT_MAINVIEW_MESSAGE_NOT_FOUND_DIRECTORY);
                return;
            }
            try
            {
                // Starting a folder path opens it in the shell. Only the filtered exception types
                // are logged and shown; others propagate.
                Process.Start(folder);
            }
            catch (Exception ex) when (ex is System.ComponentModel.Win32Exception || ex is InvalidOperationException || ex is FileNotFoundException)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, folder, ex.Message);
                AppUtils.ShowErrorMessage(Constant.REPORT_OPEN_FOLDER_BUTTON_ERROR_MESSAGE);
            }
        }
        #endregion

        #region 自動出力の設定
        /// <summary>
        /// 自動出力の時刻・日・月と出力先フォルダを表示する
        /// </summary>
        private void LoadOutputSetting()
        {
            var settings = SystemSettings.Instance;
            timeEditOutTime.Time = DateTime.Today + settings.ReportAutoCreateTimeDaily.TimeOfDay; // 時刻だけ使う（保存値の日付は 0001/01/01）
            // Stored day 1..31 and month 1..12 map to combo indexes 0..30 and 0..11, matching the
            // items filled in InitializeComponent.
            comboBoxEditOutDay.SelectedIndex = settings.ReportAutoCreateTimeMonthly - 1;
            comboBoxEditOutMonth.SelectedIndex = settings.ReportAutoCreateTimeYearly - 1;
            textEditFolders[0].Text = settings.ReportDailyPath;
            textEditFolders[1].Text = settings.ReportMonthlyPath;
            textEditFolders[2].Text = settings.ReportYearlyPath;
        }

        /// <summary>
        /// 自動出力の設定を保存する
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // Saving requires a day, a month and three non-blank folders.
            if (comboBoxEditOutDay.SelectedIndex < 0 || comboBoxEditOutMonth.SelectedIndex < 0 || Array.Exists(textEditFolders, text => string.IsNullOrWhiteSpace(text.Text)))
            {
                AppUtils.ShowMessageOK(Constant.REPORT_OUTPUT_MESSAGE_ERR);
                return;
            }
            var settings = SystemSettings.Instance;
            // The time is stored on DateTime.MinValue, the date that LoadOutputSetting discards
            // when it reads only TimeOfDay.
            settings.ReportAutoCreateTimeDaily = DateTime.MinValue + timeEditOutTime.Time.TimeOfDay;
            settings.ReportAutoCreateTimeMonthly = comboBoxEditOutDay.SelectedIndex + 1;
            settings.ReportAutoCreateTimeYearly = comboBoxEditOutMonth.SelectedIndex + 1;
            // Folders are trimmed on save.
            settings.ReportDailyPath = textEditFolders[0].Text.Trim();
            settings.ReportMonthlyPath = textEditFolders[1].Text.Trim();
            settings.ReportYearlyPath = textEditFolders[2].Text.Trim();
            // A nonzero Save result counts as failure and suppresses the saved message.
            if (settings.Save() != 0)
            {
                AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_SAVE);
                return;
            }
            AppUtils.ShowMessageOK(Constant.REPORT_MESSAGE_SAVED);
        }
        #endregion

        private GridColumn AddColumn(string fieldName, string caption, int width)
        {
            // VisibleIndex takes the current column count, so columns appear in the order
            // AddColumn is called. Cells are read-only.
            var column = new GridColumn() { FieldName = fieldName, Caption = caption, Name = "gridColumn" + fieldName, Visible = true, VisibleIndex = gridViewSetting.Columns.Count, Width = width };
            column.OptionsColumn.AllowEdit = false;
            gridViewSetting.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Builds the three groups with layout suspended: the settings grid with edit and delete
        /// buttons (double click also edits), the manual output controls, and the auto-output
        /// editors. The day and month combos are filled with 1..31 and 1..12, and the folder rows
        /// are laid out 28 px apart.
        /// </summary>
        private void InitializeComponent()
        {
            groupControlSetting = new GroupControl();
            gridControlSetting = new GridControl();
            gridViewSetting = new GridView();
            editButton = new SimpleButton();
            deleteButton = new SimpleButton();
            groupControlOutput = new GroupControl();
            comboBoxEditReportType = new ComboBoxEdit();
            labelControlFrom = new LabelControl();
            labelControlTo = new LabelControl();
            labelControlDate = new LabelControl();
            dateEditFrom = new DateEdit();
            dateEditTo = new DateEdit();
            outputButton = new SimpleButton();
            openFolderButton = new SimpleButton();
            groupControlAuto = new GroupControl();
            timeEditOutTime = new TimeEdit();
            comboBoxEditOutDay = new ComboBoxEdit();
            comboBoxEditOutMonth = new ComboBoxEdit();
            textEditFolders = new[] { new TextEdit(), new TextEdit(), new TextEdit() };
            saveButton = new SimpleButton();
            SuspendLayout();

            // 帳票設定一覧
            groupControlSetting.Text = Constant.REPORT_SETTINGLIST_FORMNAME;
            groupControlSetting.Location = new Point(8, 8);
            groupControlSetting.Size = new Size(520, 640);
            groupControlSetting.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            gridControlSetting.Location = new Point(8, 24);
            gridControlSetting.Size = new Size(504, 570);
            gridControlSetting.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControlSetting.MainView = gridViewSetting;
            gridControlSetting.Name = "gridControlSetting";
            gridControlSetting.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewSetting });
            gridViewSetting.GridControl = gridControlSetting;
            gridViewSetting.Name = "gridViewSetting";
            gridViewSetting.OptionsBehavior.Editable = false;
            gridViewSetting.OptionsView.ShowGroupPanel = false;
            gridViewSetting.DoubleClick += editButton_Click;
            AddColumn("No", Constant.REPORT_SETTINGLIST_COL_NUMBER, 50);
            AddColumn("SettingName", Constant.REPORT_SETTINGLIST_COL_SETTINGNAME, 230);
            AddColumn("AutoDay", Constant.REPORT_SETTINGMAIN_DAILY, 70);
            AddColumn("AutoMonth", Constant.REPORT_SETTINGMAIN_MONTHLY, 70);
            AddColumn("AutoYear", Constant.REPORT_SETTINGMAIN_YEARLY, 70);
            editButton.Text = Constant.REPORT_SETTINGLIST_BUTTON_NEWPAGE;
            editButton.Name = "editButton";
            editButton.Location = new Point(8, 602);
            editButton.Size = new Size(150, 28);
            editButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            editButton.Click += editButton_Click;
            deleteButton.Text = Constant.REPORT_SETTINGMAIN_DELETEBUTTON;
            deleteButton.Name = "deleteButton";
            deleteButton.Location = new Point(166, 602);
            deleteButton.Size = new Size(150, 28);
            deleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            deleteButton.Click += deleteButton_Click;
            groupControlSetting.Controls.AddRange(new Control[] { gridControlSetting, editButton, deleteButton });

            // 手動出力
            groupControlOutput.Text = Constant.REPORT_MAINVIEW_OUTPUTSETTING;
            groupControlOutput.Location = new Point(540, 8);
            groupControlOutput.Size = new Size(360, 250);
            comboBoxEditReportType.Name = "comboBoxEditReportType";
            comboBoxEditReportType.Location = new Point(12, 32);
            comboBoxEditReportType.Size = new Size(200, 22);
            comboBoxEditReportType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditReportType.Properties.Items.AddRange(new object[] { Constant.REPORT_SETTINGMAIN_DAILY, Constant.REPORT_SETTINGMAIN_MONTHLY, Constant.REPORT_SETTINGMAIN_YEARLY });
            comboBoxEditReportType.SelectedIndexChanged += comboBoxEditReportType_SelectedIndexChanged;
            labelControlFrom.Text = Constant.REPORT_MAINVIEW_DATESTARTLABEL;
            labelControlFrom.Location = new Point(12, 68);
            dateEditFrom.Name = "dateEditFrom";
            dateEditFrom.Location = new Point(120, 64);
            dateEditFrom.Size = new Size(150, 22);
            labelControlTo.Text = Constant.REPORT_MAINVIEW_DATEEND;
            labelControlTo.Location = new Point(12, 100);
            dateEditTo.Name = "dateEditTo";
            dateEditTo.Location = new Point(120, 96);
            dateEditTo.Size = new Size(150, 22);
            labelControlDate.Text = Constant.REPORT_MAINVIEW_MESSAGE_DATELABEL;
            labelControlDate.Location = new Point(12, 130);
            outputButton.Text = Constant.REPORT_MAINVIEW_OUTPUTREPORT;
            outputButton.Name = "outputButton";
            outputButton.Location = new Point(12, 160);
            outputButton.Size = new Size(160, 30);
            outputButton.Click += outputButton_Click;
            openFolderButton.Text = Constant.REPORT_MAINVIEW_OUTPUTFILE;
            openFolderButton.Name = "openFolderButton";
            openFolderButton.Location = new Point(180, 160);
            openFolderButton.Size = new Size(160, 30);
            openFolderButton.Click += openFolderButton_Click;
            groupControlOutput.Controls.AddRange(new Control[] { comboBoxEditReportType, labelControlFrom, dateEditFrom, labelControlTo, dateEditTo, labelControlDate, outputButton, openFolderButton });

            // 自動出力の設定
            groupControlAuto.Text = Constant.REPORT_OUTPUT_HEADER_OUTSETTING;
            groupControlAuto.Location = new Point(540, 266);
            groupControlAuto.Size = new Size(360, 300);
            var labelOutTime = new LabelControl() { Text = Constant.REPORT_OUTPUT_HEADER_OUTTIME, Location = new Point(12, 30) };
            var labelTime = new LabelControl() { Text = Constant.REPORT_OUTPUT_OUT_TIME, Location = new Point(12, 58) };
            timeEditOutTime.Name = "timeEditOutTime";
            timeEditOutTime.Location = new Point(150, 54);
            timeEditOutTime.Size = new Size(120, 22);
            timeEditOutTime.Properties.Mask.EditMask = "HH:mm";
            var labelDay = new LabelControl() { Text = Constant.REPORT_OUTPUT_OUT_DAY, Location = new Point(12, 86) };
            comboBoxEditOutDay.Name = "comboBoxEditOutDay";
            comboBoxEditOutDay.Location = new Point(150, 82);
            comboBoxEditOutDay.Size = new Size(120, 22);
            comboBoxEditOutDay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            for (int day = 1; day <= 31; day++)
            {
                comboBoxEditOutDay.Properties.Items.Add(day);
            }
            var labelMonth = new LabelControl() { Text = Constant.REPORT_OUTPUT_OUT_MONTH, Location = new Point(12, 114) };
            comboBoxEditOutMonth.Name = "comboBoxEditOutMonth";
            comboBoxEditOutMonth.Location = new Point(150, 110);
            comboBoxEditOutMonth.Size = new Size(120, 22);
            comboBoxEditOutMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            for (int month = 1; month <= 12; month++)
            {
                comboBoxEditOutMonth.Properties.Items.Add(month);
            }
            var labelFolder = new LabelControl() { Text = Constant.REPORT_OUTPUT_TITLE_FOLDER, Location = new Point(12, 146) };
            groupControlAuto.Controls.AddRange(new Control[] { labelOutTime, labelTime, timeEditOutTime, labelDay, comboBoxEditOutDay, labelMonth, comboBoxEditOutMonth, labelFolder });
            string[] folderLabels = { Constant.REPORT_SETTINGMAIN_DAILY, Constant.REPORT_SETTINGMAIN_MONTHLY, Constant.REPORT_SETTINGMAIN_YEARLY };
            for (int i = 0; i < textEditFolders.Length; i++)
            {
                textEditFolders[i].Name = "textEditFolder" + (i + 1);
                textEditFolders[i].Location = new Point(100, 170 + i * 28);
                textEditFolders[i].Size = new Size(248, 22);
                groupControlAuto.Controls.Add(new LabelControl() { Text = folderLabels[i], Location = new Point(12, 174 + i * 28) });
                groupControlAuto.Controls.Add(textEditFolders[i]);
            }
            saveButton.Text = Constant.REPORT_OUTPUT_BUTTON_SAVE;
            saveButton.Name = "saveButton";
            saveButton.Location = new Point(188, 258);
            saveButton.Size = new Size(160, 30);
            saveButton.Click += saveButton_Click;
            groupControlAuto.Controls.Add(saveButton);

            Controls.AddRange(new Control[] { groupControlSetting, groupControlOutput, groupControlAuto });
            Name = "Report";
            Size = new Size(925, 660);
            ResumeLayout(false);
        }
    }
}
