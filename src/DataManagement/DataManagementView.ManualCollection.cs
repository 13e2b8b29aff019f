/*
 * Runs manual collection of low-system data files and a manual computation over selected points,
 * showing progress and a final result message. Collection has two entry points: a by-period path
 * that builds file lists through _dataFileModel, and a button that collects the rows already
 * checked in the two file grids. Both feed StartManualCollectUI, which starts the work on the
 * scheduler and polls ManualCollectState on a worker thread. Two scheduler observers set that
 * state when the main task and the follow-up task finish, combining their results with
 * _fileCollectResult. The lower region switches date-editor formats by interval and routes the
 * extraction and output buttons by the selected mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using EdgeApp._Demo;
using EdgeApp.Common;
using EdgeApp.Main;
using static EdgeApp.Main.EdgeScheduler;
using static EdgeApp.Main.Scheduler;
using EdgeApp.Models;

namespace EdgeApp.DataManagement
{
    public partial class DataManagementView : XtraUserControl
    {
        /// <summary>
        /// Checks the period, warns before overwriting data already collected, builds the file
        /// lists, then hands the checked rows to StartManualCollectUI; it returns early on any
        /// rejected check, cancel or error.
        /// </summary>
        private async Task StartManualCollectionByPeriod(List<int> selectedLowSystem)
        {
            // Refuses to start while any scheduler task listed in IsExecuteOther is running.
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            DateTime? startDate = null;
            DateTime? endDate = null;
            // The earliest allowed start is the first day of the current month, SavePeriodCycle
            // years back: with a cycle of 3 and today in month M of year Y, it is the 1st of month
            // M in year Y-3 at midnight.
            var today = DateTime.Now;
            var staticsMinDate = new DateTime(
                today.Year - SystemSettings.Instance.SavePeriodCycle,
                today.Month, 1, 0, 0, 0);

            // When the period box is unchecked, startDate and endDate stay null and
            // CreateFileListData receives nulls.
            var isCollectionPeriod = collectionByPeriodCheckEdit.Checked;

            if (isCollectionPeriod)
            {
                startDate = collectionStartDateEdit.DateTime;
                endDate = collectionEndDateEdit.DateTime;

                if (startDate < staticsMinDate)
                {
                    AppUtils.ShowMessageOK(Constant.DATA_START_DATE_ERROR_MESSAGE);
                    return;
                }

                // A span equal to COLLECT_DAYS_LIMIT days is already rejected here (>=), while
                // ExecuteCalcuration rejects only spans strictly longer (>).
                var delta = new TimeSpan(endDate.Value.Ticks - startDate.Value.Ticks);
                if (delta.TotalDays >= COLLECT_DAYS_LIMIT)
                {
                    AppUtils.ShowMessageOK(string.Format(Constant.DATA_COLLECT_LIMIT_DAYS_ERROR_MESSAGE,
                        COLLECT_DAYS_LIMIT, COLLECT_FILE_LIMIT, COLLECT_DAYS_LIMIT, COLLECT_DAYS_LIMIT));
                    return;
                }
            }

            // The wait panel opens before the overwrite check, so a No answer must close it again;
            // its cancel handler forwards to _dataFileModel.Cancel while the file list is built.
            ShowWaitPanel((obj, arg) => { _dataFileModel?.Cancel(); }, false);

            if (isCollectionPeriod)
            {
                // 収集期間を指定した場合
                foreach (var lowId in selectedLowSystem)
                {
                    // The database check runs per selected low system in order; the loop stops at
                    // the first one that already has data.
                    var isColldected = await IsColldected(lowId, startDate.Value, endDate.Value);

                    if (isColldected)
                    {
                        var dialogResult = AppUtils.ShowMessageYesNo(
                            Constant.DATA_ALREADY_COLLECTED_ORVERWRITE_CONFIRMATION_MESSAGE,
                            MessageBoxDefaultButton.Button2);

                        if (dialogResult != DialogResult.Yes)
                        {
                            HideWaitPanel();
                            return;
                        }

                        // One Yes answers for all remaining low systems, so they are not checked
                        // or asked about.
                        break;
                    }
                }
            }

            // The start log lists every selected ID joined by commas, e.g. [3, 7] gives "3,7";
            // this is why StartManualCollectUI is later called with outputStartLog false.
            ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_MANUAL_COLLECTION_START,
                string.Join(",", selectedLowSystem), string.Empty);

            // Result codes handled below: 1 cancel, -1 error; 3 and 4 only change the message when
            // no file was found.
            var result = await _dataFileModel.CreateFileListData(selectedLowSystem.ToArray(), startDate, endDate);

            HideWaitPanel();

            if (result == 1)
            {
                // cancel
                AppUtils.ShowMessageOK(Constant.DATA_CANCEL_COMPLETE_MESSAGE);
                return;
            }

            if (result == -1)
            {
                // error
                AppUtils.ShowErrorMessage(Constant.DATA_GET_LIST_FAIL_MESSAGE);
                return;
            }

            // With no file found the run is logged as ended at once, since no collection task will
            // be started.
            if (!_dataFileModel.hasRecord)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now,
                    Constant.LOG_MANUAL_COLLECTION_END, string.Empty, string.Empty);

                // 対象のファイルが存在しない場合メッセージ表示
                if (result == 3)
                {
                    // ファイル不正の場合
                    AppUtils.ShowMessageOK(Constant.DATA_DONT_FOUND_FILE_WITHERROR_MESSAGE);
                }
                else if (result == 4)
                {
                    // 収集期間未設定の場合
                    AppUtils.ShowMessageOK(Constant.DATA_DONT_FOUND_FILE_FOR_NOTCOLLECTION_MESSAGE);
                }
                else
                {
                    // 元エラーなしの場合
                    AppUtils.ShowMessageOK(Constant.DATA_DONT_FOUND_FILE_MESSAGE);
                }

                return;
            }

            // Kept so ManualCollectObserver can fold the file-list outcome (e.g. 3) into the final
            // state after the follow-up task ends.
            _fileCollectResult = result;

            InitFileDataSourceForSelection(_dataFileModel.GridDataSource, true);
            InitFileDataSourceForSelection(_dataFileModel.GridDataSourceDemand, true);

            // Passes isCollectionPeriod through to the scheduler; outputStartLog is false because
            // the start log was written above and the span was already limited by days.
            await StartManualCollectUI(
                _dataFileModel.GridDataSource,
                _dataFileModel.GridDataSourceDemand,
                false,
                isCollectionPeriod);
        }

        /// <summary>
        /// Collects the rows the user checked in the two file grids; does nothing in demo mode.
        /// </summary>
        private async void collectionDataCollectButton_Click(object sender, EventArgs e)
        {
            if (ClsDemo.IsDemo())
            {
                return;
            }

            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            // Reset so a file-list result left over from an earlier by-period run cannot change
            // this run's final state.
            _fileCollectResult = 0;
            await StartManualCollectUI(
                (DataTable)collectionFileGrid.DataSource,
                (DataTable)collectionDemandFileGrid.DataSource,
                true);

            // Refreshes both grids after the run, whatever the result.
            collectionFileGridView.RefreshData();
            collectionDemandFileGridView.RefreshData();
        }

        /// <summary>
        /// Gathers checked rows from both tables, optionally checks the counts and logs the start,
        /// runs the collection through StartManualCollectTask and shows a message for the returned
        /// state.
        /// </summary>
        private async Task StartManualCollectUI(DataTable normalDataSource, DataTable demandDataSource,
            bool outputStartLog, bool isCollectionPeriod = false)
        {
            // A grid with no data source yet counts as nothing selected.
            if (normalDataSource == null || demandDataSource == null)
            {
                AppUtils.ShowMessageOK(Constant.DATA_SOLECT_FILE_MESSAGE);
                return;
            }

            // 取得対象ファイル取得
            var normalCollectList = normalDataSource
                .AsEnumerable()
                .Where(row => row.Field<bool>(CHECKBOX_COLUMN_NAME))
                .Select(row => CreateManualCollectData(row));

            // These queries are lazy: the Count() calls below enumerate the tables again, while
            // collectList is materialized once by ToList.
            var demandCollectList = demandDataSource
                .AsEnumerable()
                .Where(row => row.Field<bool>(CHECKBOX_COLUMN_NAME))
                .Select(row => CreateManualCollectData(row));

            var collectList = normalCollectList
                .Concat(demandCollectList)
                .ToList();

            // Normal rows come first, so collectList[0] is the first checked normal row when one
            // exists, otherwise the first demand row.
            if (collectList.Count == 0)
            {
                AppUtils.ShowMessageOK(Constant.DATA_SOLECT_FILE_MESSAGE);
                return;
            }

            // Only the button path checks counts and logs here; the normal list is compared with
            // COLLECT_FILE_LIMIT and the demand list with COLLECT_DAYS_LIMIT.
            if (outputStartLog)
            {
                if (normalCollectList.Count() > COLLECT_FILE_LIMIT)
                {
                    AppUtils.ShowMessageOK(string.Format(Constant.DATA_COLLECT_LIMIT_DAYS_ERROR_MESSAGE,
                        COLLECT_DAYS_LIMIT, COLLECT_FILE_LIMIT, COLLECT_DAYS_LIMIT, COLLECT_DAYS_LIMIT));
                    return;
                }

                if (demandCollectList.Count() > COLLECT_DAYS_LIMIT)
                {
                    AppUtils.ShowMessageOK(string.Format(Constant.DATA_COLLECT_LIMIT_DAYS_ERROR_MESSAGE,
                        COLLECT_DAYS_LIMIT, COLLECT_FILE_LIMIT, COLLECT_DAYS_LIMIT, COLLECT_DAYS_LIMIT));
                    return;
                }

                // Logs only the low system of the first item, even when checked rows span several.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_MANUAL_COLLECTION_START,
                    collectList[0].LowSystemID.ToString(), string.Empty);
            }

            // The true argument pairs with CancelManualCollect as the cancel handler, which acts
            // only while the state is 2.
            ShowWaitPanel(CancelManualCollect, true);

            var result = await StartManualCollectTask(collectList, isCollectionPeriod);
            // Updates collection info only for the low system of the first item.
            UpdateCollectionInfo(new[] {collectList[0].LowSystemID}, _dataFileModel);

            HideWaitPanel();

            // Final states: 0 success, 1 cancel, -1 error, 3 partial success with a bad file; only
            // 0 and 3 write the end log.
            if (result == 0)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_MANUAL_COLLECTION_END,
                    string.Empty, string.Empty
                );

                AppUtils.ShowMessageOK(Constant.DATA_MANUAL_SUCCESS_MESSAGE);
            }
            else if (result == 1)
            {
                // cancel
                AppUtils.ShowMessageOK(Constant.DATA_CANCEL_COMPLETE_MESSAGE);
            }
            else if (result == -1)
            {
                // error
                AppUtils.ShowErrorMessage(Constant.DATA_MANUAL_FAILED_MESSAGE);
            }
            else if (result == 3)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now,
                    Constant.LOG_MANUAL_COLLECTION_END, string.Empty, string.Empty);

                // パーシャル・ディレイ情報ファイル不正の場合
                AppUtils.ShowMessageOK(Constant.DATA_MANUAL_PARTIAL_FAILED_MESSAGE);
            }
        }

        /// <summary>
        /// True when the scheduler reports any of these named tasks as running; manual collection
        /// and manual compute tasks are not in the list.
        /// </summary>
        private static bool IsExecuteOther()
        {
            var taskList = new[]
            {
                "CollectionEcoServer",
                "CollectionEdgecross",
                "AutoCollection",
                "ReportDaily",
                "ReportMonthly",
                "ReportYearly",
                "DataOutput",
                "DashboardHTML",
                "AutoDiagnosis"
            };

            // 他に実行中の場合
            return Scheduler.Instance.IsExecutingTask(taskList);
        }

        /// <summary>
        /// Maps one grid row to a collection item; bit 30 of PARENTID is cleared, so 0x40000005
        /// becomes 5 and a value without that bit is unchanged.
        /// </summary>
        private static ManualCollectData CreateManualCollectData(DataRow row)
        {
            return new ManualCollectData
            {
                LowSystemID = row.Field<int>("PARENTID") & ~(1 << 30),
                LowSystemType = row.Field<string>("systemtype"),
                CollectFilePath = row.Field<string>("filepath")?.ToString(),
                DownLoadURL = row.Field<string>("urlpath")?.ToString()
            };
        }

        // 0:成功、1:キャンセル、2:処理中、3:ディレイ情報ファイル不正
        private int ManualCollectState
        {
            // Read under _taskLockObject because the worker thread polls this value while observer
            // callbacks write it; the initial -1 is always overwritten inside the lock.
            get
            {
                int ret = -1;
                lock (_taskLockObject)
                {
                    ret = _manualCollectState;
                }

                return ret;
            }
            set
            {
                lock (_taskLockObject)
                {
                    _manualCollectState = value;
                }
            }
        }
        /// <summary>
        /// Marks the main and follow-up collection tasks as canceled if they exist; the observers
        /// later report the cancel result that ends the polling loop.
        /// </summary>
        public void CancelManualCollect(object sender, EventArgs e)
        {
            // Ignores cancel requests before the worker has set state 2 or after a final state has
            // been stored.
            if (ManualCollectState != 2)
            {
                // 処理中でない場合はキャンセルしない
                return;
            }

            var mainTask = Scheduler.Instance.GetTask("ManualCollection");
            if (mainTask != null)
            {
                mainTask.IsCanceled = true;
                AppUtils.ChangeProgressWaitPanel(this, null, null, Constant.DATA_CANCEL_MESSAGE);
            }

            var manualAfterTask = Scheduler.Instance.GetTask("ManualAfterCollection");
            if (manualAfterTask != null)
            {
                manualAfterTask.IsCanceled = true;
                AppUtils.ChangeProgressWaitPanel(this, null, null, Constant.DATA_CANCEL_MESSAGE);
            }
        }

        /// <summary>
        /// Registers one observer for both task names before starting, so neither completion can be
        /// missed, then waits off the UI thread for a final state.
        /// </summary>
        private async Task<int> StartManualCollectTask(List<ManualCollectData> collectList,
            bool isCollectionPeriod)
        {
            Scheduler.Instance.AddObserver("ManualCollection", ManualCollectObserver);
            Scheduler.Instance.AddObserver("ManualAfterCollection", ManualCollectObserver);

            var result = await Task.Run(() =>
            {
                // State, main result and progress mode are reset inside the worker before the
                // scheduler is started, so callbacks see fresh values.
                ManualCollectState = 2; // 処理中セット
                _manualCollectResult = -1;
                _progressMode = 0;

                EdgeScheduler.StartManualCollect(
                    collectList,
                    ManualCollectProgressReport,
                    isCollectionPeriod);

                // Polls every 10 ms; only ManualCollectObserver moves the state away from 2, so
                // the loop ends once it stores 0, 1, 3 or -1.
                while (ManualCollectState == 2)
                {
                    System.Threading.Thread.Sleep(10);
                }

                return ManualCollectState;
            });

            // Observers are removed after the wait so later runs of these tasks do not reach this
            // view.
            Scheduler.Instance.RemoveObserver("ManualCollection", ManualCollectObserver);
            Scheduler.Instance.RemoveObserver("ManualAfterCollection", ManualCollectObserver);

            return result;
        }

        /// <summary>
        /// Runs on the UI thread; mode 0 reports per-file progress over 0 to 50 percent and mode 1
        /// reports post-processing steps over 50 to 100.
        /// </summary>
        private void ManualCollectProgressReportUI(object currentObj, object allObj)
        {
            if (_progressMode == 0)
            {
                var current = (ManualCollectData)currentObj;
                var all = (List<ManualCollectData>)allObj;

                // IndexOf finds the item by reference or its equality, so the passed object must
                // be one of the list entries.
                var index = all.IndexOf(current);

                string fileName;
                if (!string.IsNullOrEmpty(current.CollectFilePath))
                {
                    // ローカルファイル名表示
                    fileName = Path.GetFileName(current.CollectFilePath);
                }
                else
                {
                    // ダウンロードファイル名表示
                    fileName = Path.GetFileName(current.DownLoadURL);
                }

                // Shows the local file name when a path is set, otherwise the last segment of the
                // download URL.
                var message = string.Format(Constant.DATA_PROCESSING_MESSAGE, fileName);

                // Integer math: with 4 files, index 2 gives 2 * 50 / 4 = 25 percent.
                AppUtils.ChangeProgressWaitPanel(this, index * 50 / all.Count, MANUAL_PROGRESSVALUE_PERSECOND, message);
                // After the last file, later reports carry step numbers instead of list items.
                if (index == all.Count - 1)
                {
                    _progressMode = 1;
                }
            }
            else
            {
                // Step numbers index this table directly, so current must lie between 0 and 7;
                // step 0 shows an empty message.
                var messageTable = new[]
                {
                    string.Empty,
                    Constant.DATA_MANUAL_COUNTING,
                    Constant.DATA_MANUAL_TIMEZONE_COLLECTING,
                    Constant.DATA_MANUAL_TIMEZONE_COUNTING,
                    Constant.DATA_MANUAL_OPERATING,
                    Constant.DATA_MANUAL_SPCONS,
                    Constant.DATA_MANUAL_INFOUPDATING,
                    Constant.DATA_MANUAL_FINISHING
                };

                var current = (int)currentObj;
                var all = (int)allObj;

                // With current 3 and all 7: 50 + 150 / 7 = 50 + 21 = 71 percent.
                AppUtils.ChangeProgressWaitPanel(this, 50 + current * 50 / all, 
                    MANUAL_PROGRESSVALUE_PERSECOND, messageTable[current]);
            }
        }

        /// <summary>
        /// Called from the collection thread; BeginInvoke queues the update on the UI thread and
        /// returns without waiting.
        /// </summary>
        private void ManualCollectProgressReport(object currentObj, object allObj)
        {
            BeginInvoke(new ProgressReport(ManualCollectProgressReportUI), currentObj, allObj);
        }

        private delegate void ProgressReport(object currentObj, object allObj);

        /// <summary>
        /// Combines the main task and follow-up task results into ManualCollectState, which
        /// releases the polling loop in StartManualCollectTask.
        /// </summary>
        private void ManualCollectObserver(TaskInfo taskInfo, int result, object resultObject)
        {
            // Callbacks arriving when no run is in progress are only written to the console.
            if (ManualCollectState != 2)
            {
                // 単体では呼ばれない
                Console.WriteLine("実行中じゃないのに手動収集完了が呼ばれた");
                return;
            }

            // For the main task, 0 and 3 are only stored and the state stays 2, so the loop keeps
            // waiting for the follow-up task.
            if (taskInfo.TaskName == "ManualCollection")
            {
                // 本処理の完了
                if (result == 0 || result == 3)
                {
                    _manualCollectResult = result;
                    // 後続処理呼び出し
                    return;
                }

                // 本処理でキャンセルまたはエラーなので保持しておいて終了
                ManualCollectState = result;
                return;
            }
            // All three results 0 give 0; a 3 from the main task or file list gives 3; otherwise
            // the follow-up result is stored, e.g. main 0 and follow-up 1 give 1, and main 0,
            // follow-up 0, file list 4 also end as 0.
            if (taskInfo.TaskName == "ManualAfterCollection")
            {
                // 後続処理の完了
                if (result == 0 && _manualCollectResult == 0 && _fileCollectResult == 0)
                {
                    ManualCollectState = 0;
                    return;
                }

                // どちらか失敗(ファイル不正のみ特殊)
                if (_manualCollectResult == 3 || _fileCollectResult == 3)
                {
                    ManualCollectState = 3;
                    return;
                }

                // どちらかキャンセルまたはエラー
                ManualCollectState = result;
            }
        }

        /// <summary>
        /// Runs the query on a worker thread and returns true when any collection_data row of the
        /// low system falls within the formatted bounds, both ends inclusive.
        /// </summary>
        public static async Task<bool> IsColldected(int lowsystemId, DateTime startDate, DateTime endDate)
        {
            var isCollected = await Task.Run(() =>
            {
                var startDateString = startDate.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);
                var toDateString = endDate.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);

                // Placeholders are bound in order: low system ID, start string, end string.
                var getDataCollectionSql = @"SELECT date_time
                                                                        FROM collection_data
                                                                        WHERE low_system_id = ?
                                                                          AND date_time >= ?
                                                                          AND date_time <= ?";

                var dataTable =
                    SQLiteDBAccess.Instance.ExecuteQuery(getDataCollectionSql,
                        new object[] { lowsystemId, startDateString, toDateString });

                if (dataTable.Rows.Count > 0)
                {
                    return true;
                }

                return false;
            });

            return isCollected;
        }

        #region 以下、最下部の部分

        /// <summary>
        /// Sets both extraction editors for the chosen interval: 0 hour with time editing, 1 day, 2
        /// month, 3 year; manual edit mode always uses the hour settings.
        /// </summary>
        private void intervalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cbEdit = sender as ComboBoxEdit;
            if (barCheckManualEdit.Checked || cbEdit.SelectedIndex == 0)
                // 時
            {
                extractionStartDateEdit.Properties.CalendarTimeEditing = DefaultBoolean.True;
                // Hour and day share month, year and year-group calendar views and differ in time
                // editing and the "g" or "d" format.
                extractionStartDateEdit.Properties.VistaCalendarViewStyle = VistaCalendarViewStyle.MonthView | VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
                extractionStartDateEdit.Properties.DisplayFormat.FormatString = "g";
                extractionStartDateEdit.Properties.EditMask = "g";

                extractionEndDateEdit.Properties.CalendarTimeEditing = DefaultBoolean.True;
                extractionEndDateEdit.Properties.VistaCalendarViewStyle = VistaCalendarViewStyle.MonthView | VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
                extractionEndDateEdit.Properties.DisplayFormat.FormatString = "g";
                extractionEndDateEdit.Properties.EditMask = "g";
            }
            else if (cbEdit.SelectedIndex == 1)
                // 日
            {
                extractionStartDateEdit.Properties.CalendarTimeEditing = DefaultBoolean.False;
                extractionStartDateEdit.Properties.VistaCalendarViewStyle = VistaCalendarViewStyle.MonthView | VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
                extractionStartDateEdit.Properties.DisplayFormat.FormatString = "d";
                extractionStartDateEdit.Properties.EditMask = "d";

                extractionEndDateEdit.Properties.CalendarTimeEditing = DefaultBoolean.False;
                extractionEndDateEdit.Properties.VistaCalendarViewStyle = VistaCalendarViewStyle.MonthView | VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
                extractionEndDateEdit.Properties.DisplayFormat.FormatString = "d";
                extractionEndDateEdit.Properties.EditMask = "d";
            }
            else if (cbEdit.SelectedIndex == 2)
                // 月
            {
                extractionStartDateEdit.Properties.CalendarTimeEditing = DefaultBoolean.False;
                // Month view starts at year level so only a month can be picked, shown in the
                // DATETIME_FORMAT_YYYYMM pattern.
                extractionStartDateEdit.Properties.VistaCalendarViewStyle = VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
                extractionStartDateEdit.Properties.DisplayFormat.FormatString = Constant.DATETIME_FORMAT_YYYYMM;
                extractionStartDateEdit.Properties.EditMask = Constant.DATETIME_FORMAT_YYYYMM;

                extractionEndDateEdit.Properties.CalendarTimeEditing = DefaultBoolean.False;
                extractionEndDateEdit.Properties.VistaCalendarViewStyle = VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
                extractionEndDateEdit.Properties.DisplayFormat.FormatString = Constant.DATETIME_FORMAT_YYYYMM;
                extractionEndDateEdit.Properties.EditMask = Constant.DATETIME_FORMAT_YYYYMM;
            }
            else if (cbEdit.SelectedIndex == 3)
                // 年
            {
                extractionStartDateEdit.Properties.CalendarTimeEditing = DefaultBoolean.False;
                extractionStartDateEdit.Properties.VistaCalendarViewStyle = VistaCalendarViewStyle.YearsGroupView;
                extractionStartDateEdit.Properties.DisplayFormat.FormatString = "yyyy";
                extractionStartDateEdit.Properties.EditMask = "yyyy";

                extractionEndDateEdit.Properties.CalendarTimeEditing = DefaultBoolean.False;
                extractionEndDateEdit.Properties.VistaCalendarViewStyle = VistaCalendarViewStyle.YearsGroupView;
                extractionEndDateEdit.Properties.DisplayFormat.FormatString = "yyyy";
                extractionEndDateEdit.Properties.EditMask = "yyyy";
            }

            // Demo mode also fills both editors with the fixed demo range for the same interval,
            // using the same precedence of manual edit mode over the index.
            if (ClsDemo.IsDemo())
            {
                if (barCheckManualEdit.Checked || cbEdit.SelectedIndex == 0)
                {
                    extractionStartDateEdit.DateTime = ClsDemo.DATA_FROMDATE_HOUR;
                    extractionEndDateEdit.DateTime = ClsDemo.DATA_TODATE_HOUR;
                }
                else if (cbEdit.SelectedIndex == 1)
                {
                    extractionStartDateEdit.DateTime = ClsDemo.DATA_FROMDATE_DATE;
                    extractionEndDateEdit.DateTime = ClsDemo.DATA_TODATE_DATE;
                }
                else if (cbEdit.SelectedIndex == 2)
                {
                    extractionStartDateEdit.DateTime = ClsDemo.DATA_FROMDATE_MONTH;
                    extractionEndDateEdit.DateTime = ClsDemo.DATA_TODATE_MONTH;
                }
                else if (cbEdit.SelectedIndex == 3)
                {
                    extractionStartDateEdit.DateTime = ClsDemo.DATA_FROMDATE_YEAR;
                    extractionEndDateEdit.DateTime = ClsDemo.DATA_TODATE_YEAR;
                }
            }
        }

        /// <summary>
        /// Hands every date edit change to AdjustDateTime with the editor and its current value.
        /// </summary>
        private void DateEdit_EditValueChanged(object sender, EventArgs e)
        {
            var dateEdit = sender as DateEdit;
            var currentValue = dateEdit.DateTime;

            AdjustDateTime(dateEdit, currentValue);
        }

        /// <summary>
        /// Passes the picked time to AppUtils.RoundDown with a 15-minute span in manual edit mode
        /// and a 60-minute span otherwise, and writes the result back.
        /// </summary>
        private void DateEdit_Properties_CalendarTimeProperties_EditValueChanged(object sender, EventArgs e)
        {
            var timeEdit = sender as TimeEdit;
            var currentValue = Convert.ToDateTime(timeEdit.EditValue);
            if (barCheckManualEdit.Checked)
            {
                timeEdit.EditValue = AppUtils.RoundDown(currentValue, new TimeSpan(0, 15, 0));
            }
            else
            {
                timeEdit.EditValue = AppUtils.RoundDown(currentValue, new TimeSpan(0, 60, 0));
            }
        }

        /// <summary>
        /// Runs calculation, extraction or manual-edit extraction; checks are tried in that order,
        /// and if no mode is checked nothing happens.
        /// </summary>
        private void extractionButton_Click(object sender, EventArgs e)
        {
            if (barCheckCalculation.Checked)
            {
                Console.WriteLine("演算モード");
                ExecuteCalcuration();
            }
            else if (barCheckExtraction.Checked)
            {
                Console.WriteLine("抽出モード");
                ExecuteExtraction();
            }
            else if (barCheckManualEdit.Checked)
            {
                Console.WriteLine("手入力 / 編集");
                ExecuteEditableDataExtraction();
            }
        }

        /// <summary>
        /// Calculation mode has no output, extraction writes a data file, and manual edit registers
        /// edited data except in demo mode.
        /// </summary>
        private void dataOutputOrRegistButton_Click(object sender, EventArgs e)
        {
            if (barCheckCalculation.Checked)
                // 演算モードの場合は何もしない
            {
            }
            else if (barCheckExtraction.Checked)
            {
                ExecuteOutputDataFile();
            }
            else if (barCheckManualEdit.Checked)
            {
                if (ClsDemo.IsDemo())
                {
                    return;
                }
                ManualEditDataRegistration();
            }
        }

        /// <summary>
        /// Validates the selection and period, builds the point table, runs the manual compute and
        /// shows a message for the result; a result other than 0, 1 or -1 shows nothing.
        /// </summary>
        private async void ExecuteCalcuration()
        {
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            // At least one point must be selected.
            if (_selectedPointList.Count == 0)
            {
                AppUtils.ShowMessageOK(Constant.DATA_CALC_SELECT_ERROR_MESSAGE);
                return;
            }

            var startDate = extractionStartDateEdit.DateTime;
            var toDate = extractionEndDateEdit.DateTime;
            var today = DateTime.Now;
            var staticsMinDate = new DateTime(
                today.Year - SystemSettings.Instance.SavePeriodCycle,
                today.Month, 1, 0, 0, 0);

            if (startDate < staticsMinDate)
            {
                AppUtils.ShowMessageOK(Constant.DATA_START_DATE_ERROR_MESSAGE);
                return;
            }

            // Unlike the collection path, a span of exactly COLLECT_DAYS_LIMIT days is allowed
            // here.
            var delta = new TimeSpan(toDate.Ticks - startDate.Ticks);
            if (delta.TotalDays > COLLECT_DAYS_LIMIT)
            {
                AppUtils.ShowMessageOK(string.Format(Constant.DATA_CALC_LIMIT_DAYS_ERROR_MESSAGE,
                    COLLECT_DAYS_LIMIT));
                return;
            }

            var manualComputeData = new ManualComputeData();
            manualComputeData.StartDateTime = startDate;
            manualComputeData.EndDateTime = toDate;

            // One row per selected point with its parent as low_system_id and its own ID as
            // point_id.
            var calcPointData = new DataTable();
            calcPointData.Columns.Add("low_system_id", typeof(long));
            calcPointData.Columns.Add("point_id", typeof(long));
            foreach (var point in _selectedPointList)
            {
                var row = calcPointData.NewRow();
                row["low_system_id"] = point.ParentId;
                row["point_id"] = point.Id;
                calcPointData.Rows.Add(row);
            }

            manualComputeData.DetailData = calcPointData;
            ShowWaitPanel(CancelManualCompute, true);
            // Sets initial progress before the compute starts.
            ManualComputeProgressReport(0,MANUAL_PROGRESSVALUE_PERSECOND);

            var result = await StartManualCompute(manualComputeData);

            HideWaitPanel();

            if (result == 0)
            {
                AppUtils.ShowMessageOK(Constant.DATA_CALC_SUCCESS_MESSAGE);
            }
            else if (result == 1)
            {
                AppUtils.ShowMessageOK(Constant.DATA_CANCEL_COMPLETE_MESSAGE);
            }
            else if (result == -1)
            {
                AppUtils.ShowErrorMessage(Constant.DATA_CALC_FAILED_MESSAGE);
            }
        }

        // 0:成功、1:キャンセル、2:処理中
        private int ManualComputeState
        {
            // Same locking as ManualCollectState.
            get
            {
                int ret = -1;
                lock (_taskLockObject)
                {
                    ret = _manualComputeState;
                }

                return ret;
            }
            set
            {
                lock (_taskLockObject)
                {
                    _manualComputeState = value;
                }
            }
        }

        /// <summary>
        /// Marks the ManualCompute scheduler task as canceled, only while the state is 2 and the
        /// task exists.
        /// </summary>
        public void CancelManualCompute(object sender, EventArgs e)
        {
            if (ManualComputeState != 2)
            {
                // 処理中でない場合はキャンセルしない
                return;
            }

            var task = Scheduler.Instance.GetTask("ManualCompute");
            if (task != null)
            {
                task.IsCanceled = true;
                AppUtils.ChangeProgressWaitPanel(this, null, null, Constant.DATA_CANCEL_MESSAGE);
            }
        }

        #endregion 以下、最下部の部分
    }
}
