/*
 * Runs the data screen's long operations: extracting collected values, editing them, registering
 * the edits, and managing stored output settings. Extraction loads values through the collect data
 * model behind a cancellable wait panel and rebuilds the grid. The plain path binds it read-only.
 * The editable path builds one row per interval step and makes the point columns editable.
 * Registration and manual compute start a scheduler job, then a worker thread polls a locked or
 * property-backed state value until the registered observer replaces 2 (running) with the job's
 * result. Progress callbacks from the job are queued onto the UI thread with BeginInvoke. The
 * ribbon handlers open, save, delete and list stored output settings, enabling Save when a stored
 * setting is loaded and disabling it when none is.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;
using EdgeApp._Demo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static EdgeApp.Models.CollectDataModel;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;

namespace EdgeApp.DataManagement
{
    public partial class DataManagementView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 手動演算タスク開始
        /// </summary>
        /// <returns></returns>
        private async Task<int> StartManualCompute(EdgeScheduler.ManualComputeData computeData)
        {
            // 手動演算完了オブザーバ追加
            EdgeApp.Main.Scheduler.Instance.AddObserver("ManualCompute", ManualComputeObserver);
            // The worker thread polls every 10 ms until ManualComputeObserver replaces state 2
            // with the scheduler's result, so the awaiting UI thread stays free; that result is
            // what this method returns.
            var result = await Task.Run(() =>
            {
                // State 2 is set before the job starts so that a completion arriving at once is
                // still accepted, because the observer ignores any call while the state is not 2.
                ManualComputeState = 2;
                // 手計算バックグラウンド処理開始
                EdgeScheduler.StartManualCompute(computeData, ManualComputeProgressReport);
                while (ManualComputeState == 2)
                {
                    Thread.Sleep(10);
                }
                return ManualComputeState;

            });
            // The observer is removed only after the wait ends, so a completion cannot be missed;
            // each call registers it again.
            EdgeApp.Main.Scheduler.Instance.RemoveObserver("ManualCompute", ManualComputeObserver);
            return result;
        }
        /// <summary>
        /// 手動演算進捗表示（UI）
        /// </summary>
        /// <param name="currentObj"></param>
        /// <param name="allObj"></param>
        private void ManualComputeProgressReportUI(object currentObj, object allObj)
        {
            // The boxed arguments must be ints, or these casts throw InvalidCastException.
            var current = (int)currentObj;
            var all = (int)allObj;
            AppUtils.ChangeProgressWaitPanel(this, current, all, Constant.DATA_PROCESSING_CALC_MESSAGE);
        }
        /// <summary>
        /// 手動演算進捗表示
        /// </summary>
        /// <param name="currentObj"></param>
        /// <param name="allObj"></param>
        private void ManualComputeProgressReport(object currentObj, object allObj)
        {
            // Called from the background job's thread; BeginInvoke queues the UI update on the
            // control's thread without waiting, so the job is not held up by painting.
            BeginInvoke(new ProgressReport(ManualComputeProgressReportUI), new object[] { currentObj, allObj });
        }
        /// <summary>
        /// 手動演算完了オブザーバ
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <param name="result"></param>
        /// <param name="resultObject"></param>
        private void ManualComputeObserver(EdgeApp.Main.Scheduler.TaskInfo taskInfo, int result, object resultObject)
        {
            // A completion that arrives while no manual compute is waiting is only logged, so it
            // cannot overwrite a result the polling loop has already taken.
            if (ManualComputeState != 2)
            {
                Console.WriteLine("実行中じゃないのに手動演算完了が呼ばれた");
                return;
            }
            ManualComputeState = result;
        }
        /// <summary>
        /// データ抽出ボタン押下
        /// </summary>
        private async void ExecuteExtraction()
        {
            // Refuses to start while another operation is running, then requires at least one
            // selected point.
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }
            if (_selectedPointList.Count == 0)
            {
                AppUtils.ShowMessageOK(Constant.DATA_SELECT_GET_POINT_ERROR_MESSAGE);
                return;
            }

            DateTime startDate = extractionStartDateEdit.DateTime;
            DateTime endDate = extractionEndDateEdit.DateTime; ;

            // With the first interval selected and equal start and end, the minutes are removed
            // and end is set to the same value, so 10:37 becomes 10:00 for both; seconds are left
            // as they are.
            if (extractionIntervalComboBox.SelectedIndex == 0
                    && startDate == endDate)
            {
                startDate = startDate.AddMinutes(0 - startDate.Minute);
                endDate = startDate;
            }

            int result;
            // Local handler passed to the wait panel; pressing its cancel asks the model to stop
            // the running load.
            void CancelWaitPanelCB(object obj, EventArgs arg)
            {
                _collectDataModel.Cancel();
            }
            ShowWaitPanel(CancelWaitPanelCB, false);
            // The combo index picks the table type from _collectTableType, so the combo items and
            // that array must stay in the same order. Result 0 is success, 1 is cancelled, and any
            // other value is handled as failure below.
            result = await _collectDataModel.LoadCollectDataAsync(_selectedPointList.ToArray(), startDate, endDate, _collectTableType[extractionIntervalComboBox.SelectedIndex]);
            HideWaitPanel();
            if (result == 0)
            {
                UpdateExtractionDataGrid(_collectDataModel.DataSource);
                // Output is allowed only when the load returned at least one row.
                if (_collectDataModel.DataSource.Rows.Count > 0)
                {
                    dataOutputButton.Enabled = true;
                }
                else
                {
                    dataOutputButton.Enabled = false;
                }
            }
            else if (result == 1)
            {
                AppUtils.ShowMessageOK(Constant.DATA_CANCEL_COMPLETE_MESSAGE);
            }
            else
            {
                AppUtils.AddMessageLabel(extractionDataGrid, Constant.DATA_GET_DATA_FAILD_MESSAGE);
                AppUtils.ShowErrorMessage(Constant.DATA_GET_DATA_FAILD_MESSAGE);
            }

        }
        /// <summary>
        /// 抽出データグリットを更新する。<br />
        /// データ抽出と手入力データ編集で使用される。
        /// </summary>
        /// <param name="dataSource"></param>
        private void UpdateExtractionDataGrid(DataTable dataSource)
        {
            // Display formats indexed by the interval combo: general date-time, date only,
            // year-month and year; the selected index must stay within these four entries.
            string[] dateTimeFormat = new string[] {
                "g",
                "d",
                Constant.DATETIME_FORMAT_YYYYMM,
                "yyyy"
            };
            // BeginUpdate and EndUpdate bracket the rebind so the grid redraws once;
            // PopulateColumns recreates the columns from the bound table, which is why captions,
            // formats and options are set again on every call.
            extractionDataGrid.BeginUpdate();
            extractionDataGrid.DataSource = _collectDataModel.DataSource;
            extractionDataGrid.RefreshDataSource();
            extractionDataGridView.PopulateColumns();

            GridColumn timeStampColumn = extractionDataGridView.Columns.ColumnByFieldName("date_time");
            if (timeStampColumn != null)
            {
                // The timestamp column is moved first and locked against input and focus.
                timeStampColumn.VisibleIndex = 0;
                timeStampColumn.Caption = Constant.DATETIME;
                timeStampColumn.DisplayFormat.FormatType = FormatType.DateTime;
                timeStampColumn.DisplayFormat.FormatString = dateTimeFormat[extractionIntervalComboBox.SelectedIndex];
                timeStampColumn.OptionsColumn.ReadOnly = true;
                timeStampColumn.OptionsColumn.AllowFocus = false;
            }

            foreach (PointInfo pointInfo in _selectedPointList)
            {
                // Point columns are found with the point's id string as field name; a selected
                // point without a matching column is skipped.
                GridColumn column = extractionDataGridView.Columns.ColumnByFieldName(pointInfo.IdString);
                if (column != null)
                {
                    column.Caption = pointInfo.Name;
                    column.DisplayFormat.FormatType = FormatType.Numeric;
                    column.OptionsColumn.ReadOnly = true;
                    // フォーカスによる色表示の対応に、フォーカスと編集可を区別
                    column.OptionsColumn.AllowFocus = false;
                }
            }
            // Auto width is turned off so BestFitColumns sizes columns to their content, and a
            // horizontal scroll bar appears when they overflow.
            extractionDataGridView.OptionsView.ColumnAutoWidth = false;
            extractionDataGridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            extractionDataGridView.BestFitColumns();
            extractionDataGrid.EndUpdate();

            // An empty result shows a message label over the grid; otherwise any earlier label is
            // removed.
            if (_collectDataModel.DataSource.Rows.Count == 0)
            {
                AppUtils.AddMessageLabel(extractionDataGrid, Constant.DATA_NOT_ACQUIRED_MESSAGE);
            }
            else
            {
                AppUtils.RemoveMessageLabel(extractionDataGrid);
            }
        }
        /// <summary>
        /// 編集可能なデータ抽出ボタン押下
        /// </summary>
        private async void ExecuteEditableDataExtraction()
        {
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }
            if (_selectedPointList.Count == 0)
            {
                AppUtils.ShowMessageOK(Constant.DATA_SELECT_GET_POINT_ERROR_MESSAGE);
                return;
            }
            DateTime startDate = extractionStartDateEdit.DateTime;
            DateTime endDate = extractionEndDateEdit.DateTime;

            DateTime curDateTime = DateTime.Now;
            // Oldest date still kept: midnight on the first day of the current month,
            // SavePeriodCycle years back. With a cycle of 3, any start earlier than the first of
            // this month three years ago is rejected.
            DateTime savePeriodLimit = new DateTime(curDateTime.Year - SystemSettings.Instance.SavePeriodCycle, curDateTime.Month, 1, 0, 0, 0);
            if (startDate < savePeriodLimit)
            {
                AppUtils.ShowMessageOK(Constant.DATA_START_DATE_ERROR_MESSAGE);
                return;
            }

            // 作業中のデータは破棄される旨の警告
            if (extractionDataGrid.DataSource != null &&
                DialogResult.Yes != AppUtils.ShowAlertMessageYesNo(Constant.DATA_DISCARDED_CONFIRMATION_MESSAGE, MessageBoxDefaultButton.Button2))
            {
                // Reached when the grid already holds data and the user does not answer Yes; No is
                // the default button.
                return;
            }

            int result;
            void CancelWaitPanelCB(object obj, EventArgs arg)
            {
                _collectDataModel.Cancel();
            }
            ShowWaitPanel(CancelWaitPanelCB, false);

            // Always loads the TIME period here whatever interval is selected; the interval is
            // applied afterwards by ComplementTimeRows, which keeps matching timestamps and fills
            // the gaps.
            result = await _collectDataModel.LoadCollectDataAsync(_selectedPointList.ToArray(), startDate, endDate, CollectDataModel.PeriodType.TIME);
            HideWaitPanel();
            if (result == 0)
            {
                // ComplementTimeRows returns no rows when start is after end, and CopyToDataTable
                // throws on an empty sequence, so an empty table of the same columns is shown then.
                var completedDataRows = ComplementTimeRows(_collectDataModel.DataSource, extractionIntervalComboBox.SelectedIndex, startDate, endDate);
                UpdateGridViewToEdit(completedDataRows.Count > 0 ? completedDataRows.CopyToDataTable() : _collectDataModel.DataSource.Clone(), _selectedPointList);
            }
            else if (result == 1)
            {
                AppUtils.ShowMessageOK(Constant.DATA_CANCEL_COMPLETE_MESSAGE);
            }
            else
            {
                AppUtils.AddMessageLabel(extractionDataGrid, Constant.DATA_GET_DATA_FAILD_MESSAGE);
                AppUtils.ShowErrorMessage(Constant.DATA_GET_DATA_FAILD_MESSAGE);
            }

        }

        /// <summary>
        /// Builds one row per interval step from startDate to endDate inclusive. When a source
        /// row's date_time equals the step it is reused; otherwise a new detached row with only
        /// date_time set is used. Source rows must be sorted by date_time ascending, because
        /// rowIndex only moves forward, so each source row is looked at once and rows off the step
        /// grid are passed over. Example with 30 minutes, 10:00 to 11:00 and rows at 10:00, 10:10
        /// and 11:00: the result is 10:00 (existing), 10:30 (new) and 11:00 (existing), and 10:10
        /// is dropped.
        /// </summary>
        private List<DataRow> ComplementTimeRows(DataTable dataTable, int selectedIndex, DateTime startDate, DateTime endDate)
        {
            // Combo index 0 to 3 selects a step of 15 minutes, 30 minutes, one hour or one day;
            // any other index throws IndexOutOfRangeException.
            Func<DateTime, DateTime> AddInterval = new Func<DateTime, DateTime>[] {
                                    (DateTime d) => d.AddMinutes(15),
                                    (DateTime d) => d.AddMinutes(30),
                                    (DateTime d) => d.AddHours(1),
                                    (DateTime d) => d.AddDays(1)
                               }[selectedIndex];
            DateTime curDateTime = startDate;
            List<DataRow> completedDataRows = new List<DataRow>();
            int rowIndex = 0;
            int rowCount = dataTable.Rows.Count;
            while (curDateTime <= endDate)
            {
                DataRow curRow = null;
                // A match is taken and skipped past; an earlier time is passed over; a later time
                // stops the scan and is left for a later step.
                for (; rowIndex < rowCount; rowIndex++)
                {
                    var targetDataRow = dataTable.Rows[rowIndex];
                    var targetDateTime = targetDataRow.Field<DateTime>("date_time");
                    if (targetDateTime == curDateTime)
                    {
                        curRow = targetDataRow;
                        rowIndex++;
                        break;
                    }
                    else if (targetDateTime > curDateTime)
                    {
                        break;
                    }
                }
                if (curRow == null)
                {
                    curRow = dataTable.NewRow();
                    curRow["date_time"] = curDateTime;
                }

                completedDataRows.Add(curRow);
                curDateTime = AddInterval(curDateTime);
            }

            return completedDataRows;
        }

        /// <summary>
        /// Binds the given table with the timestamp read-only in general date-time format and the
        /// listed point columns editable. It then enables output, export and import, and turns
        /// import and output off again in demo mode.
        /// </summary>
        private void UpdateGridViewToEdit(DataTable dataTable, List<PointInfo> columnPointList)
        {
            extractionDataGrid.BeginUpdate();

            extractionDataGrid.DataSource = dataTable;
            extractionDataGrid.RefreshDataSource();
            extractionDataGridView.PopulateColumns();

            GridColumn timeStampColumn = extractionDataGridView.Columns.ColumnByFieldName("date_time");
            if (timeStampColumn != null)
            {
                timeStampColumn.VisibleIndex = 0;
                timeStampColumn.Caption = Constant.DATETIME;
                timeStampColumn.DisplayFormat.FormatType = FormatType.DateTime;
                timeStampColumn.DisplayFormat.FormatString = "g";
                timeStampColumn.OptionsColumn.ReadOnly = true;
                // フォーカスによる色表示の対応に、フォーカスと編集可を区別
                timeStampColumn.OptionsColumn.AllowFocus = false;
            }
            foreach (PointInfo pointInfo in columnPointList)
            {
                var column = extractionDataGridView.Columns.ColumnByFieldName(pointInfo.IdString);
                if (column != null)
                {
                    column.Caption = pointInfo.Name;
                    column.DisplayFormat.FormatType = FormatType.Numeric;
                    // Unlike the read-only extraction grid, these columns accept input and focus;
                    // each edit is checked in extractionDataGridView_ValidatingEditor.
                    column.OptionsColumn.ReadOnly = false;
                    column.OptionsColumn.AllowFocus = true;
                }
            }
            extractionDataGridView.OptionsView.ColumnAutoWidth = false;
            extractionDataGridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            extractionDataGridView.BestFitColumns();
            extractionDataGrid.EndUpdate();
            AppUtils.RemoveMessageLabel(extractionDataGrid);

            dataOutputButton.Enabled = true;
            barButtonExport.Enabled = true;
            barButtonImport.Enabled = true;
            // Demo mode keeps export available but disables import and output.
            if (ClsDemo.IsDemo())
            {
                barButtonImport.Enabled = false;
                dataOutputButton.Enabled = false;
            }
        }
        /// <summary>
        /// 手入力データ登録ボタン押下
        /// </summary>
        private async void ManualEditDataRegistration()
        {

            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }
            // The grid must hold a DataTable with a date_time column. Its earliest timestamp is
            // compared with the retention limit only to choose the confirmation text, so older
            // rows are still registered after Yes.
            DataTable inputEditDataSource = (DataTable)extractionDataGrid.DataSource;
            DateTime minTimestamp = inputEditDataSource.AsEnumerable().Min((row) =>
            {
                return row.Field<DateTime>("date_time");
            });
            string confirmMessage;
            DateTime curDateTime = DateTime.Now;
            DateTime savePeriodLimit = new DateTime(curDateTime.Year - SystemSettings.Instance.SavePeriodCycle, curDateTime.Month, 1, 0, 0, 0);
            if (minTimestamp < savePeriodLimit)
            {
                confirmMessage = Constant.DATA_REGISTER_CONFIRMATION_WITH_OVER_PERIOD;
            }
            else
            {
                confirmMessage = Constant.DATA_REGISTER_CONFIRMATION;
            }
            if (DialogResult.Yes != AppUtils.ShowMessageYesNo(confirmMessage, MessageBoxDefaultButton.Button1))
            {
                return;
            }
            DataTable adjustedDataTable;
            // Rounding works on a copy; a nonzero result means a rounded value lies outside the
            // allowed range, and nothing is registered.
            int adjustResult = AdjustDecimalPoint(inputEditDataSource, out adjustedDataTable);
            if (adjustResult != 0)
            {
                AppUtils.ShowMessageOK(Constant.DATA_ROUND_ERR_POINT_OVERFLOW);
                return;
            }

            // The panel's cancel goes to CancelManualEditDataRegistration, which only acts while
            // the job is running.
            ShowWaitPanel(CancelManualEditDataRegistration, true);
            // Progress is scaled by cell count (columns times rows): each job report is multiplied
            // by it, and the timer fills in between reports. With 4 columns and 100 rows the scale
            // is 400, so a report of 1 of 3 shows 400 of 1200.
            _maxValuePerStep = adjustedDataTable.Columns.Count * adjustedDataTable.Rows.Count;
            _curValuePerStep = 0;
            _reportedCurrentValue = 0;
            var manualProgressTimer = new System.Windows.Forms.Timer();
            manualProgressTimer.Interval = 1000;
            // Each second adds MANUAL_PROGRESSVALUE_PERSECOND on top of the last reported value.
            // It stops moving once the added amount reaches one scaled step, so the bar does not
            // run a full step ahead of the last report.
            manualProgressTimer.Tick += (sender, e) =>
            {
                _curValuePerStep += MANUAL_PROGRESSVALUE_PERSECOND;
                if (_curValuePerStep < _maxValuePerStep)
                {
                    AppUtils.ChangeProgressWaitPanel(this, _reportedCurrentValue + _curValuePerStep, null, null);
                }
            };
            manualProgressTimer.Start();
            // Seeds the bar at 0 with MANUAL_PROGRESSVALUE_PERSECOND as the first total. The call
            // goes through BeginInvoke, so it is shown once this handler yields at the await
            // below.
            ManualEditDataRegistrationProgressReport(0, MANUAL_PROGRESSVALUE_PERSECOND);
            int result = await StartManualEditDataRegistration(adjustedDataTable);
            // Timer ticks run on the UI thread, so no tick can fire between hiding the panel and
            // stopping the timer.
            HideWaitPanel();
            manualProgressTimer.Stop();
            manualProgressTimer.Dispose();
            // 0 is success, 1 cancelled and -1 failure; any other value shows no message.
            if (result == 0)
            {
                AppUtils.ShowMessageOK(Constant.DATA_MANUAL_REGISTRATION_SUCCESS_MESSAGE);
            }
            else if (result == 1)
            {
                AppUtils.ShowMessageOK(Constant.DATA_CANCEL_COMPLETE_MESSAGE);
            }
            else if (result == -1)
            {
                AppUtils.ShowErrorMessage(Constant.DATA_MANUAL_REGISTRATION_FAILED_MESSAGE);
            }
        }
        /// <summary>
        /// Copies sourceTable into a clone with each point value rounded to its point's decimal
        /// places, half away from zero. Column 0 is taken as the timestamp and copied unchanged,
        /// and every other column name is used as a point id; all points go to PointInfo.FillFromDB
        /// in one call before any row is read. Returns 0, or -1 as soon as a rounded value falls
        /// outside NEGATIVE_OVERFLOW_VALUE to POSITIVE_OVERFLOW_VALUE, leaving adjustedTable partly
        /// filled.
        /// </summary>
        private int AdjustDecimalPoint(DataTable sourceTable, out DataTable adjustedTable)
        {
            // 丸めた値を格納するテーブルのスキーマを作る
            adjustedTable = sourceTable.Clone();

            // 小数点指定，上限下限指定を取得する
            Dictionary<DataColumn, PointInfo> pointInfoDictionary = new Dictionary<DataColumn, PointInfo>();
            // 日時カラムを除く
            for (int columnIndex = 1; columnIndex < adjustedTable.Columns.Count; columnIndex++)
            {
                var dataColumn = adjustedTable.Columns[columnIndex];
                var pointInfo = new PointInfo(dataColumn.ColumnName);
                pointInfoDictionary.Add(dataColumn, pointInfo);
            }
            PointInfo.FillFromDB(pointInfoDictionary.Values.ToArray());
            // 条件に応じた丸めた値のDataRowを作成し、adjustedTableに格納する
            foreach (DataRow sourceRow in sourceTable.Rows)
            {
                var adjustedRow = adjustedTable.NewRow();
                // 日時カラムは丸めないのでキャストはせずに値をコピーしておく
                adjustedRow[0] = sourceRow[0];
                for (int columnIndex = 1; columnIndex < adjustedTable.Columns.Count; columnIndex++)
                {
                    DataColumn adjustedColumn = adjustedTable.Columns[columnIndex];
                    var sourceColumn = sourceTable.Columns[columnIndex];
                    // Null cells stay null. Rounding and the range check apply only when the point
                    // has a decimal place count; other values are copied as they are.
                    double? adjustedValue = sourceRow.Field<double?>(sourceColumn);
                    if (adjustedValue != null)
                    {
                        var decimalPoint = pointInfoDictionary[adjustedColumn].DecimalPoint;
                        // 小数点以下桁数が未指定でない場合
                        if (decimalPoint != null)
                        {
                            int digits = (int)decimalPoint;
                            // Rounding is done on a decimal copy, so 2.345 with two places becomes
                            // 2.35 half away from zero.
                            adjustedValue = (double)Math.Round((decimal)(double)adjustedValue, digits, MidpointRounding.AwayFromZero);
                            if (adjustedValue < NEGATIVE_OVERFLOW_VALUE || POSITIVE_OVERFLOW_VALUE < adjustedValue)
                            {
                                // 入力できる最大数はDB登録できる最大値
                                return -1;
                            }
                        }
                    }
                    // SetField with a null value stores DBNull in the cell.
                    adjustedRow.SetField(adjustedColumn, adjustedValue);
                }
                adjustedTable.Rows.Add(adjustedRow);
            }

            return 0;
        }
        /// <summary>
        /// 手入力データ登録の状態
        /// </summary>
        private int ManualEditDataRegistrationState
        {
            // Access goes through _taskLockObject because the polling worker in Task.Run reads
            // this value while the observer and the cancel handler also read or write it.
            get
            {
                int result = -1;
                lock(_taskLockObject)
                {
                    result = _manualEditDataRegistrationState;
                }
                return result;
            }
            set
            {
                lock(_taskLockObject)
                {
                    _manualEditDataRegistrationState = value;
                }
            }
        }
        /// <summary>
        /// 手入力データ登録キャンセル
        /// </summary>
        public void CancelManualEditDataRegistration(object sender, EventArgs e)
        {
            // Cancel only acts while a registration is running (state 2). The job is looked up by
            // its scheduler name and flagged as cancelled, the panel message changes, and the
            // result later stored by the observer decides which message the user sees.
            if (ManualEditDataRegistrationState != 2)
            {
                return;
            }
            var task = EdgeApp.Main.Scheduler.Instance.GetTask("ManualDataInputEdit");
            if (task != null)
            {
                task.IsCanceled = true;
                AppUtils.ChangeProgressWaitPanel(this, null, null, Constant.DATA_CANCEL_MESSAGE);
            }
        }
        /// <summary>
        /// 手入力データ登録タスク開始
        /// </summary>
        /// <param name="inputEditData"></param>
        /// <returns></returns>
        private async Task<int> StartManualEditDataRegistration(DataTable inputEditData)
        {
            // 手入力データ登録完了オブザーバ追加
            EdgeApp.Main.Scheduler.Instance.AddObserver("ManualDataInputEdit", ManualEditDataRegistrationObserver);
            // Same pattern as manual compute: observer added first, state set to 2 before the job
            // starts, then the worker polls every 10 ms until the observer stores the result.
            var result = await Task.Run(() =>
            {
                ManualEditDataRegistrationState = 2;
                // 手入力データ登録バックグラウンド処理開始
                EdgeScheduler.StartManualDataInputEdit(inputEditData,
                    ManualEditDataRegistrationProgressReport);
                while (ManualEditDataRegistrationState == 2)
                {
                    Thread.Sleep(10);
                }
                return ManualEditDataRegistrationState;
            });
            EdgeApp.Main.Scheduler.Instance.RemoveObserver("ManualDataInputEdit", ManualEditDataRegistrationObserver);
            return result;
        }
        /// <summary>
        /// 手入力データ登録進捗表示（UI）
        /// </summary>
        /// <param name="currentObj"></param>
        /// <param name="allObj"></param>
        private void ManualEditDataRegistrationProgressReportUI(object currentObj, object allObj)
        {
            var current = (int)currentObj;
            var all = (int)allObj;
            // Both values are multiplied by the cell count so the timer's per-second increments
            // fit between reports. _curValuePerStep is reset so the timer continues from this
            // newly reported value.
            current *= _maxValuePerStep;
            all *= _maxValuePerStep;
            _curValuePerStep = 0;
            _reportedCurrentValue = current;
            AppUtils.ChangeProgressWaitPanel(this, current, all, Constant.DATA_EDITING_DATA_REGISTERING_MESSAGE);
        }
        /// <summary>
        /// 手入力データ登録進捗表示
        /// </summary>
        /// <param name="currentObj"></param>
        /// <param name="allObj"></param>
        private void ManualEditDataRegistrationProgressReport(object currentObj, object allObj)
        {
            // Queued onto the UI thread because the job reports from its own thread; also used for
            // the first 0 report before the job starts.
            BeginInvoke(new ProgressReport(ManualEditDataRegistrationProgressReportUI), new object[] { currentObj, allObj });
        }
        /// <summary>
        /// 手入力データ登録完了オブザーバ
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <param name="result"></param>
        /// <param name="resultObject"></param>
        private void ManualEditDataRegistrationObserver(EdgeApp.Main.Scheduler.TaskInfo taskInfo, int result, object resultObject)
        {
            // A completion while nothing is waiting is only logged, so it cannot change the state
            // that the next run sets to 2.
            if (ManualEditDataRegistrationState != 2)
            {
                Console.WriteLine("実行中じゃないのに手入力完了が呼ばれた");
                return;
            }
            ManualEditDataRegistrationState = result;
        }
        /// <summary>
        /// 抽出データの入力編集終了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void extractionDataGridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Runs when a cell edit ends. Empty input is accepted, and non-numeric text is
            // rejected. Numbers are rounded to the point's decimal places, half away from zero,
            // and rejected when outside the overflow range, so 12.345 with two places is checked
            // as 12.35. The rounded value is only used for this check, and e.Value is left as
            // typed. The output button follows the outcome and stays off in demo mode.
            double editValue;
            var dataGridView = sender as GridView;
            if (dataGridView == null)
            {
                dataOutputButton.Enabled = true;
                if (ClsDemo.IsDemo())
                {
                    dataOutputButton.Enabled = false;
                }
                return;
            }
            if (string.IsNullOrEmpty(e.Value?.ToString()))
            {
                dataOutputButton.Enabled = true;
                if (ClsDemo.IsDemo())
                {
                    dataOutputButton.Enabled = false;
                }
                return;
            }

            if (!double.TryParse(e.Value.ToString(), out editValue))
            {
                // 無効な文字を入力
                dataOutputButton.Enabled = false;
                e.Valid = false;
                return;
            }

            dataOutputButton.Enabled = true;
            if (ClsDemo.IsDemo())
            {
                dataOutputButton.Enabled = false;
            }
            // Point columns use the point id as field name, so a PointInfo is built from the
            // focused column's name to read its decimal places.
            string fieldName = dataGridView.FocusedColumn.FieldName;
            PointInfo pointInfo = new PointInfo(fieldName);
            int? decimalPoint = pointInfo.DecimalPoint;
            if (decimalPoint != null)
            {
                editValue = (double)Math.Round((decimal)editValue, (int)decimalPoint, MidpointRounding.AwayFromZero);
            }
            if (editValue < NEGATIVE_OVERFLOW_VALUE || POSITIVE_OVERFLOW_VALUE < editValue)
            {
                dataOutputButton.Enabled = false;
                e.Valid = false;
            }
        }
        private void barButtonSettinNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Resetting asks first with No as default; only Yes clears the selection and inputs.
            if (DialogResult.Yes != AppUtils.ShowMessageYesNo(Constant.DATA_INITIALIZE_CONFIRMATION_MESSAGE, MessageBoxDefaultButton.Button2))
            {
                return;
            }

            InitExtractionSetting();
        }
        /// <summary>
        /// Returns the extraction inputs to their start state: no checked points, both trees
        /// collapsed, the first interval, both dates set to now, and Save disabled.
        /// </summary>
        private void InitExtractionSetting()
        {
            // チェック状態クリア
            _selectedPointList.Clear();
            UpdatePointTreeListCheckState(_selectedPointList);
            // ツリー折りたたみ
            extractionPointTreeList.CollapseAll();
            extractionGroupTreeList.CollapseAll();
            // その他初期化
            extractionIntervalComboBox.SelectedIndex = 0;
            extractionStartDateEdit.DateTime = DateTime.Now;
            extractionEndDateEdit.DateTime = DateTime.Now;
            barButtonSave.Enabled = false;
        }
        private void barButtonSettingOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only an explicit No stops here; any other dialog result continues.
            if (AppUtils.ShowAlertMessageYesNo(Constant.DATA_OPEN_ALERT_MESSAGE,
                MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            try
            {
                using (DataOutputSettingForm formInstance = new DataOutputSettingForm(DataOutputSettingForm.Mode.Open))
                {
                    if (formInstance.ShowDialog() == DialogResult.OK)
                    {
                        // The stored setting is read again by the number chosen in the dialog, and
                        // Save is enabled only when that lookup returns a setting.
                        _dataSettingModel = GetDataSetting(formInstance.ModelData.No);
                        if (_dataSettingModel != null)
                        {
                            barButtonSave.Enabled = true;
                        }
                        else
                        {
                            barButtonSave.Enabled = false;
                        }
                    }
                }
            }
            catch (ArgumentNullException)
            {
                // ユーザが保存しない場合もここに抜ける(異常はなし)
            }
        }
        private void barButtonSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (_selectedPointList.Count == 0)
                {
                    AppUtils.ShowMessageOK(Constant.DATA_SELECT_POINT_ERROR_MESSAGE);
                    return;
                }

                //保存状態
                using (DataOutputSettingForm formInstance = new DataOutputSettingForm(DataOutputSettingForm.Mode.Save))
                {
                    // The current screen state is copied into a new model for the dialog, together
                    // with the stored count.
                    DataSettingModel currentModel = new DataSettingModel();
                    SetScreenStateToModel(currentModel);
                    formInstance.ModelData = currentModel;
                    formInstance.DataCount = _dataCount;
                    if (formInstance.ShowDialog() == DialogResult.OK)
                    {
                        // On OK the dialog's model becomes the loaded setting, and the updated
                        // count refreshes the file buttons.
                        _dataCount = formInstance.DataCount;
                        _dataSettingModel = formInstance.ModelData;
                        barButtonSave.Enabled = true;
                        InitializeFileButton(_dataCount);
                    }
                }
            }
            catch (ArgumentNullException)
            {
                // ユーザが保存しない場合もここに抜ける(異常はなし)
            }
        }

        private async void barButtonSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Number 0 counts as no stored setting: the error is shown, the loaded setting is
            // dropped and Save is disabled.
            if (_dataSettingModel == null || _dataSettingModel.No == 0)
            {
                AppUtils.ShowErrorMessage(Constant.DATA_SAVE_FAILED_MESSAGE);
                _dataSettingModel = null;
                barButtonSave.Enabled = false;
                return;
            }
            if (AppUtils.ShowAlertMessageYesNo(Constant.DATA_SAVE_AUTOMATIC_OFF_ALERT_MESSAGE,
                MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            // IsAuto is cleared before the screen state is copied in, so both reach the database
            // in the same save.
            _dataSettingModel.IsAuto = false;
            SetScreenStateToModel(_dataSettingModel);

            var saveTask = new OneShotTask();
            void CancelWaitPanelCB(object obj, EventArgs ev)
            {
                saveTask.Cancel();
            }
            AppUtils.ShowWaitPanel(this, CancelWaitPanelCB, false);

            // Runs SaveToDBWithTransaction with the argument true through a one-shot task named
            // after the settings form. -1 shows failure, 1 shows cancellation, and other results
            // show no message.
            int result = await saveTask.Start(nameof(DataOutputSettingForm), _dataSettingModel.SaveToDBWithTransaction, new object[] { true });
            AppUtils.HideWaitPanel(this);
            if (result == -1)
            {
                AppUtils.ShowErrorMessage(Constant.DATA_SAVE_FAILED_MESSAGE);
            }
            else if (result == 1)
            {
                AppUtils.ShowMessageOK(Constant.DATA_CANCEL_COMPLETE_MESSAGE);
            }
        }

        private void barButtonSettingDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (var formInstance = new DataOutputSettingForm(DataOutputSettingForm.Mode.Delete))
                {
                    // The dialog may delete settings and change the count. Afterwards the loaded
                    // setting is read again by its number, and Save follows whether that lookup
                    // still returns a setting.
                    formInstance.DataCount = _dataCount;
                    formInstance.ShowDialog();
                    _dataCount = formInstance.DataCount;
                    if (_dataSettingModel != null)
                    {
                        _dataSettingModel = GetDataSetting(_dataSettingModel.No);
                        if (_dataSettingModel != null)
                        {
                            barButtonSave.Enabled = true;
                        }
                        else
                        {
                            barButtonSave.Enabled = false;
                        }
                    }
                    InitializeFileButton(_dataCount);
                }

            }
            catch (ArgumentNullException)
            {
                // ユーザが保存しない場合もここに抜ける(異常はなし)
            }
        }

        private void barButtonSettingList_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (var formInstance = new DataOutputSettingForm(DataOutputSettingForm.Mode.List))
                {
                    // Shows the stored settings list; nothing here depends on the dialog's result.
                    formInstance.ShowDialog();
                }
            }
            catch (ArgumentNullException)
            {
                // ユーザが保存しない場合もここに抜ける(異常はなし)
            }
        }

        private void outputSettingBarItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the CSV output settings dialog modally and disposes it once it closes.
            using (var frm = new DataOutputSettingCSVFrom())
            {
                frm.ShowDialog();
            }
        }
    }
}
