/*
 * Loads a saved output setting from the SQLite settings database onto the screen, writes data to
 * CSV (by hand from the grid's visible rows, or on a schedule for every setting flagged for
 * automatic output), works out where each output period starts, and exports or imports xlsx files
 * of the extracted data. The selected points are kept in _selectedPointList. GetDataSetting and
 * the xlsx import replace that list and then sync the point tree, and SetScreenStateToModel turns
 * it back into the comma-joined id string that GetDataSetting later splits again. AutoDataOutput
 * works without the screen, calling DataSettingFromDBRow and CalcOutputStartDate for each setting.
 */
using EdgeApp.Common;
using static EdgeApp.Main.Scheduler;
using EdgeApp.Models;
using EdgeApp._Demo;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using static EdgeApp.Models.CollectDataModel;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
namespace EdgeApp.DataManagement
{
    public partial class DataManagementView : XtraUserControl
    {
        #region "データ設定処理"

        /// <summary>
        /// データ設定クラス
        /// </summary>
        /// <param name="settingNo">データ設定 No</param>
        /// <returns>データ設定クラス</returns>
        private DataSettingModel GetDataSetting(int settingNo)
        {
            // The id is passed as a positional "?" parameter. A database error and a missing row
            // both give null, but only the error case shows a message, so the caller cannot tell
            // them apart from the return value alone.
            DataTable dbResult = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT
                                                            id
                                                           ,name
                                                           ,data_output
                                                           ,data_period
                                                           ,points
                                                    FROM
                                                            datafile_output_setting
                                                    WHERE
                                                            id = ?", settingNo);
            if (dbResult == null) // データベースエラー
            {
                //エラーメッセージを表示し、処理を中止します。
                AppUtils.ShowErrorMessage(Constant.DATA_MSG_ERROR_DB_READ);
                return null;
            }
            else if (dbResult.Rows.Count == 0) // データが存在しない
            {
                return null;
            }

            // Only the first row is used, and any further rows with the same id are ignored.
            DataRow settingDataRow = dbResult.Rows[0];

            DataSettingModel dataSetting = DataSettingFromDBRow(settingDataRow);

            //pointされたPointId(,区切り)を拾い内部DBの指定を拾い、PointInfoListを作る
            List<PointInfo> pointInfoFromSettingFile = PointInfo.CreatePoints(dataSetting.Points.Split(new char[] { ',' }).ToArray());

            // Points that are not valid in the internal DB are dropped here. The selection can
            // therefore be shorter than the stored list, and saving through SetScreenStateToModel
            // writes back only the ids that remain.
            _selectedPointList = pointInfoFromSettingFile.Where(p => p.isValidInDB).ToList();

            // The tree's check marks are rebuilt from the new list so the tree and
            // _selectedPointList agree.
            UpdatePointTreeListCheckState(_selectedPointList);

            //保存周期の更新（データ取込サイクルを更新）
            extractionIntervalComboBox.SelectedIndex = dataSetting.DataPeriod;

            //初期日付を設定
            extractionStartDateEdit.DateTime = System.DateTime.Now;
            // The stored setting has no date range, so both ends of the extraction period start at
            // the current time.
            extractionEndDateEdit.DateTime = System.DateTime.Now;

            return dataSetting;
        }

        /// <summary>
        /// データ設定DBの行データからデータ設定クラスを取得します。
        /// </summary>
        /// <param name="settingDataRow">データ設定DBの行データ</param>
        /// <returns>データ設定クラス</returns>
        private static DataSettingModel DataSettingFromDBRow(DataRow settingDataRow)
        {
            // Field<Int64> and Field<Boolean> throw InvalidCastException when the column is DBNull
            // or holds another type, so id, data_period and data_output must be non-null integers
            // and booleans in the settings table.
            return new DataSettingModel
            {
                No = Convert.ToInt32(settingDataRow.Field<Int64>("id")),
                Name = Convert.ToString(settingDataRow.Field<string>("name")),
                Points = settingDataRow.Field<string>("points"),
                DataPeriod = Convert.ToInt32(settingDataRow.Field<Int64>("data_period")),
                IsAuto = settingDataRow.Field<Boolean>("data_output")
            };
        }

        #endregion

        #region "Grid データ処理"

        /// <summary>
        /// 画面状態からデータ設定クラスを設定します。
        /// </summary>
        /// <param name="model">データ設定クラス</param>
        private void SetScreenStateToModel(DataSettingModel model)
        {
            //保存周期
            model.DataPeriod = extractionIntervalComboBox.SelectedIndex;
            //ポイント
            string[] idStringArray = _selectedPointList.Select(p => p.IdString).ToArray();
            // The order of the ids follows _selectedPointList. For example, ids "3" and "7" become
            // "3,7", and an empty selection becomes an empty string. The comma must match the
            // Split in GetDataSetting and AutoDataOutput.
            string pointsString = String.Join(",", idStringArray);
            model.Points = pointsString;
        }

        /// <summary>
        /// グリッドの表示データを DataTableに取り出す
        /// </summary>
        /// <returns>DataTable</returns>
        private DataTable ExtractDataGridToDataTable()
        {
            // The result is a new table, so later changes to it do not touch the grid's own source
            // table.
            DataTable sortedTable;
            DataTable gridDataSource = (DataTable)extractionDataGrid.DataSource;
            // ソート考慮した行（DataRow）を取り出し出力対象とする
            List<DataRow> dataRows = new List<DataRow>();
            // Visible index i is mapped to a row handle and then to the source row index, so the
            // output follows the grid's current sort and filter and not the order of the source
            // table.
            for (int i = 0; i < extractionDataGridView.RowCount; i++)
            {
                int rowHandle = extractionDataGridView.GetVisibleRowHandle(i);
                int rowIndex = extractionDataGridView.GetDataSourceRowIndex(rowHandle);
                dataRows.Add(gridDataSource.Rows[rowIndex]);
            }
            if (dataRows.Count > 0)
            {
                // CopyToDataTable builds a new table with the source schema and copies of the
                // chosen rows.
                sortedTable = dataRows.CopyToDataTable();
            }
            else
            {
                // 行が無い場合 CopyToDataTable は例外をスローするので、空のテーブルを返す
                sortedTable = gridDataSource.Clone();
            }
            return sortedTable;
        }

        /// <summary>
        /// データファイルの作成
        /// </summary>
        private void ExecuteOutputDataFile()
        {
            // The name is set before anything can fail, so the catch block can log it. It stays
            // empty if the failure happens before a file is chosen, for example in
            // CreateDirectory.
            string fileName = ""; //ログ記録用ファイル名
            try
            {
                // The folder is created before the dialog opens so the dialog's initial directory
                // exists.
                if (Directory.Exists(SystemSettings.Instance.DataFilePath) == false)
                {
                    //存在しない場合、作成する
                    Directory.CreateDirectory(SystemSettings.Instance.DataFilePath);
                }
                outputDataFileDialog.InitialDirectory = SystemSettings.Instance.DataFilePath.GetInitialPath();
                outputDataFileDialog.FileName = "";
                outputDataFileDialog.Filter = Constant.DATA_OUTPUT_DIALOG_CSV_FILTER + SAVEDIALOG_CSV_FILTER;
                // Cancelling ends the method quietly, with no message and no log entry.
                if (outputDataFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return; // キャンセルで帰ってきた時は処理を中断
                }
                fileName = outputDataFileDialog.FileName;

                DataTable output_table = ExtractDataGridToDataTable();
                // A non-zero return from the CSV writer counts as failure. It is shown to the user
                // but not logged here.
                int result = DataCSVFileOutput.OutPutDataFile(fileName, output_table);
                if (result != 0)
                {
                    AppUtils.ShowErrorMessage(Constant.DATA_OUTPUT_CSV_ERROR_MESSAGE);
                }
                else
                {
                    AppUtils.ShowMessageOK(Constant.DATA_OUTPUT_CSV_SUCCESS_MESSAGE);
                }
            }
            catch (Exception ex) when (ex is PathTooLongException || ex is UnauthorizedAccessException || ex is System.IO.IOException)
            {
                // Only path-too-long, access-denied and IO exceptions are logged and shown. Any
                // other exception goes on to the caller.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, fileName, ex.Message);
                AppUtils.ShowErrorMessage(Constant.DATA_OUTPUT_CSV_ERROR_MESSAGE);
            }
        }

        /// <summary>
        /// 定時間隔のデータ出力タスクから呼ばれるメソッド
        /// </summary>
        /// <param name="taskInfo">実行中のタスク情報</param>
        /// <param name="result">タスクの実行結果</param>
        /// <param name="resultObj">タスクの実行結果</param>
        private void AutoDataOutput(TaskInfo taskInfo, int result, object resultObj)
        {
            // The stopwatches only feed the console timing lines and do not affect the output.
            Stopwatch swAll = new Stopwatch();
            swAll.Start();
            Console.WriteLine(String.Format("■自動データ出力 開始 | （{0}）", DateTime.Now));
            ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_AUTO_DATAFILE_OUTPUT_START, string.Empty, string.Empty);
            // Every setting is read, ordered by id, so automatic files are written in ascending id
            // order.
            DataTable dbResult = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT
                                                        id
                                                       ,name
                                                       ,data_output
                                                       ,data_period
                                                       ,points
                                                FROM
                                                        datafile_output_setting
                                                ORDER BY id");
            // On a database error the task returns without a message and without writing the end
            // log entry, so the log then holds a start entry with no matching end.
            if (dbResult == null) // データベースエラー
            {
                return;
            }

            // 有効な自動データ出力設定の情報を取得
            List<DataSettingModel> autoSettings = new List<DataSettingModel>();
            // Only settings with the data_output flag set are kept for automatic output.
            foreach (DataRow settingDataRow in dbResult.Rows)
            {
                DataSettingModel dataSetting = DataSettingFromDBRow(settingDataRow);
                if (dataSetting.IsAuto)
                {
                    autoSettings.Add(dataSetting);
                }
            }

            // This one variable is shared by all settings. The first CalcOutputStartDate call
            // truncates it to the hour through ref, and later calls truncate it again with the
            // same result, so every setting gets the same end time.
            DateTime collectTime = taskInfo.ExecuteTime;

            foreach (DataSettingModel dataSetting in autoSettings)
            {
                Stopwatch swSetting = new Stopwatch();
                swSetting.Start();
                Console.WriteLine(String.Format("■■自動データ出力[{0}] 開始 | （{1}）", dataSetting.No, DateTime.Now));

                // The setting number is zero-padded to four digits, so setting 12 is written to
                // data_0012.csv under the data file folder. Each run reuses the same name for a
                // setting.
                string name = SystemSettings.Instance.DataFilePath + $"\\data_{dataSetting.No:D4}.csv";

                //pointされたPointId(,区切り)を拾い内部DBの指定を拾い、PointInfoListを作る
                List<PointInfo> pointsList = PointInfo.CreatePoints(dataSetting.Points.Split(new char[] { ',' }).ToArray());

                //指定期間を取得する。
                DateTime fromDateTime = CalcOutputStartDate(ref collectTime, dataSetting.DataPeriod);

                DataTable outputDataTable;

                CollectDataModel dataModel = new CollectDataModel();

                // DataPeriod picks both the start-date rule and the table type, so it must be a
                // valid index into _collectTableType. The period runs from the computed start to
                // the hour-truncated collectTime.
                int ret = dataModel.LoadCollectDataSync(pointsList.ToArray(), fromDateTime, collectTime,
                    _collectTableType[dataSetting.DataPeriod], out outputDataTable);

                // A failed load skips only this setting, with no log entry, and the remaining
                // settings are still processed.
                if (ret != 0) //データ読み込みを失敗した場合
                {
                    continue;
                }

                int fileResult = DataCSVFileOutput.OutPutDataFile(name, outputDataTable);

                // Only a successful write prints the timing line. A failed write leaves no trace
                // here.
                if (fileResult == 0)
                {
                    swSetting.Stop();
                    Console.WriteLine(String.Format("■■自動データ出力[{0}] 終了 | （{1}） | 経過時間：{2}ミリ秒", dataSetting.No, DateTime.Now, swSetting.ElapsedMilliseconds));
                    swSetting.Reset();
                }
            }
            // The end entry is written even if some settings were skipped or failed.
            ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_AUTO_DATAFILE_OUTPUT_END, string.Empty, string.Empty);
            swAll.Stop();
            Console.WriteLine(String.Format("■自動データ出力 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, swAll.ElapsedMilliseconds));
            swAll.Reset();
        }
        #endregion

        #region 時刻系共通メソッド

        /// <summary>
        /// 指定周期によるデータ取得開始日時を取得します
        /// </summary>
        /// <param name="collectTime">ある日付</param>
        /// <param name="period">取得周期</param>
        /// <returns>取得開始日時</returns>
        internal static DateTime CalcOutputStartDate(ref DateTime collectTime, int period)
        {
            // 時間バラつき防止（念のため0分0秒に自動補正しておきます。）
            collectTime = new DateTime(collectTime.Year, collectTime.Month, collectTime.Day, collectTime.Hour, 0, 0);

            // collectTime has already been cut to the hour, for example 10:37:12 becomes 10:00:00,
            // and because it is passed by ref the caller's end time changes as well.
            DateTime ret;
            switch (period)
            {
                // With DayStart 8, a collectTime of 07:00 or exactly 08:00 is at or before that
                // day's 08:00, so the start is 08:15 on the previous day. A collectTime of 09:00
                // gives 08:15 on the same day.
                case ((int)PeriodType.Hour): //一時間ごと

                    //collectTime日にある日起算頭時刻（分と秒が無視）
                    DateTime aDayStartDateTime = new DateTime(collectTime.Year, collectTime.Month, collectTime.Day, SystemSettings.Instance.DayStart, 0, 0);
                    //25時間前数値 = 処理時刻 - 1日
                    if (collectTime <= aDayStartDateTime)
                    {
                        //15分から始まるので、「25時間前数値」に15分を足す
                        ret = aDayStartDateTime.AddDays(-1).AddMinutes(15);
                    }
                    else
                    {
                        //15分から始まるので、「起算頭時刻」に15分を足す
                        ret = aDayStartDateTime.AddMinutes(15);
                    }
                    break;
                case ((int)PeriodType.Date): //一日ごと

                    // The first of the collect month is passed through the month and then the day
                    // calculation in ReportOutput. The adjusted month start is compared with
                    // collectTime, and the end values are not used.
                    DateTime monthStartDateTime = new DateTime(collectTime.Year, collectTime.Month, 1, 0, 0, 0);
                    DateTime aMonthEndDateTime, dayEndTime;
                    ReportOutput.CalculateMonthDataStartEndDate(monthStartDateTime, out monthStartDateTime, out aMonthEndDateTime);
                    ReportOutput.CalculateDayDataStartEndDate(monthStartDateTime, out monthStartDateTime, out dayEndTime);

                    // 31日前数値 = 処理時刻の月の前月を 31日前数値に設定後、
                    // 　　　      起算頭時刻を適用して得られた時刻
                    if (collectTime <= monthStartDateTime)
                    {
                        //月初から1か月差し戻しする。
                        monthStartDateTime = new DateTime(collectTime.Year, collectTime.Month, 1, 0, 0, 0).AddMonths(-1);
                        ReportOutput.CalculateMonthDataStartEndDate(monthStartDateTime, out ret, out dayEndTime);
                    }
                    else
                    {
                        monthStartDateTime = new DateTime(collectTime.Year, collectTime.Month, 1, 0, 0, 0);
                        ReportOutput.CalculateMonthDataStartEndDate(monthStartDateTime, out ret, out dayEndTime);
                    }

                    break;
                // Works like the daily case, one level up. The year range for collectTime.Year is
                // adjusted by the month and then the day calculation, and when collectTime is at
                // or before that start, the range for the previous year supplies the result.
                case ((int)PeriodType.Month): //一か月ごと
                                              //まず今年度の日付範囲を出す
                    DateTime targetYearStartDateTime, targetYearEndDateTime;
                    ReportOutput.CalculateYearDateStartEndDate(collectTime.Year, out targetYearStartDateTime, out targetYearEndDateTime);

                    //すでに起算頭で最初に集計周期で値を積んでいる可能性があるので、
                    //今年度の期間を適応して更に年度の範囲を出す。そうすれば、-1したときに前年度のものになる。
                    ReportOutput.CalculateMonthDataStartEndDate(targetYearStartDateTime, out targetYearStartDateTime, out targetYearEndDateTime);
                    ReportOutput.CalculateDayDataStartEndDate(targetYearStartDateTime, out targetYearStartDateTime, out targetYearEndDateTime);

                    // 12か月前数値 = 処理時刻の年度を 12ヶ月前数値の年に設定後、
                    //                  起算頭時刻を適用して得られた時刻
                    if (collectTime <= targetYearStartDateTime) // 今年度の開始前のとき
                    {
                        ReportOutput.CalculateYearDateStartEndDate(collectTime.Year - 1, out ret, out targetYearEndDateTime);
                    }
                    else // 今年度の開始後のとき
                    {
                        ReportOutput.CalculateYearDateStartEndDate(collectTime.Year, out ret, out targetYearEndDateTime);
                    }

                    break;
                // This case reads DateTime.Now and not collectTime. With SavePeriodCycle 3 and the
                // current month 5, the start is midnight on the first of month 5 three years
                // before the current year.
                case ((int)PeriodType.Year): //1年ごと

                    // 現在の年から保存周期の年数を減じた年の、現在の月の月初
                    DateTime targetYear = DateTime.Now;

                    ret = new DateTime(targetYear.Year - SystemSettings.Instance.SavePeriodCycle, targetYear.Month, 1, 0, 0, 0);
                    break;
                default: //該当なし

                    // An unknown period returns the truncated collectTime itself, so the start and
                    // end of the range are equal.
                    ret = collectTime;

                    break;
            }
            return ret;
        }
        #endregion

        #region "Import/Export Event Handler"

        /// <summary>
        /// xlsxエクスポートボタン クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">呼出元コントロール</param>
        /// <param name="e">ボタンイベント情報</param>
        private void barButtonExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Excel がインストールされているかチェック
            if (AppUtils.CheckExcelInstalled() == false)
            {
                // A missing Excel is logged as well as shown, and nothing else is checked.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_NO_EXCEL);
                AppUtils.ShowMessageOK(Constant.MSG_EXCEL_NOT_INSTALLED);
                return;
            }

            // A null data source means no data has been extracted into the grid yet, so there is
            // nothing to export.
            if (extractionDataGrid.DataSource == null)
            {
                AppUtils.ShowMessageOK(Constant.DATA_NOT_ACQUIRED_MESSAGE);
                return;
            }

            // The default button is the second one, so pressing Enter does not confirm the export.
            if (DialogResult.Yes != AppUtils.ShowMessageYesNo(Constant.DATA_EXPORT_CONFIRMATION_MESSAGE, MessageBoxDefaultButton.Button2))
            {
                return;
            }

            exportXlsxDialog.Filter = Constant.DATA_OUTPUT_DIALOG_XLSX_FILTER + SAVEDIALOG_XLSX_FILTER;
            exportXlsxDialog.Title = Constant.DATA_EXPORT_DIALOG_TITLE;
            // The dialog starts from its own last directory, passed through GetInitialPath.
            exportXlsxDialog.InitialDirectory = exportXlsxDialog.InitialDirectory.GetInitialPath();
            exportXlsxDialog.FileName = "";
            if (DialogResult.OK == exportXlsxDialog.ShowDialog())
            {
                string path = exportXlsxDialog.FileName;
                string fileName = System.IO.Path.GetFileName(path);
                // Rejects a blank name and a name that is only the ".xlsx" extension, compared
                // without regard to case.
                if (string.IsNullOrWhiteSpace(fileName) || fileName.Equals(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    AppUtils.ShowMessageOK(Constant.DATA_EMPTY_FILENAME_ERROR_MESSAGE);
                    return;
                }
                // Unlike the CSV path, this exports the grid's whole source table and ignores the
                // current sort and filter.
                if (DataExcelExportImport.Export((DataTable)extractionDataGrid.DataSource, path) == false)
                {
                    AppUtils.ShowErrorMessage(Constant.DATA_EXPORT_FAILED_MESSAGE);
                }
                else
                {
                    AppUtils.ShowMessageOK(Constant.DATA_EXPORT_SUCCESS_MESSAGE);
                }
            }
        }

        /// <summary>
        /// xlsx(データ抽出+設定ファイル形式)インポートボタン クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">呼出元コントロール</param>
        /// <param name="e">ボタンイベント情報</param>
        private void barButtonImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // デモ版では実施できない
            if (ClsDemo.IsDemo())
            { return; }

            // Excel がインストールされているかチェック
            if (AppUtils.CheckExcelInstalled() == false)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_NO_EXCEL);
                AppUtils.ShowMessageOK(Constant.MSG_EXCEL_NOT_INSTALLED);
                return;
            }

            // Confirmation is asked only when the grid already holds data, because the import
            // replaces it. The default is the second button.
            if (extractionDataGrid.DataSource != null && DialogResult.Yes != AppUtils.ShowAlertMessageYesNo(Constant.DATA_IMPORT_CONFIRMATION_MESSAGE, MessageBoxDefaultButton.Button2))
            {
                return;
            }

            importXlsxDialog.Filter = Constant.DATA_OUTPUT_DIALOG_XLSX_FILTER + SAVEDIALOG_XLSX_FILTER;
            importXlsxDialog.Title = Constant.DATA_INPORT_FILEDIALOG_TITLE;
            importXlsxDialog.InitialDirectory = importXlsxDialog.InitialDirectory.GetInitialPath();
            importXlsxDialog.FileName = "";
            if (DialogResult.OK == importXlsxDialog.ShowDialog())
            {
                string path = importXlsxDialog.FileName;
                if (string.IsNullOrWhiteSpace(path))
                {
                    AppUtils.ShowMessageOK(Constant.DATA_IMPORT_ERROR_MESSAGE);
                    return;
                }

                DataTable inputData;
                List<PointInfo> pointInfo;
                int collectPeriod;
                DataExcelExportImport.ImportError error;
                // On success this yields the data table, the point list and the collect period. On
                // failure the error value's ToString text is shown as the message.
                if (DataExcelExportImport.Import(path, out inputData, out pointInfo, out collectPeriod, out error))
                {
                    // Imported points replace the selection without the isValidInDB filter that
                    // GetDataSetting applies.
                    _selectedPointList = pointInfo;
                    UpdatePointTreeListCheckState(_selectedPointList);

                    // The start and end dates come from the first and last rows' date_time, so
                    // they match the data range only if the rows are in time order. An empty table
                    // leaves the dates and the period unchanged.
                    if (inputData.Rows.Count > 0)
                    {
                        extractionStartDateEdit.DateTime = inputData.Rows[0].Field<DateTime>("date_time");
                        extractionEndDateEdit.DateTime = inputData.Rows[inputData.Rows.Count - 1].Field<DateTime>("date_time");
                        extractionIntervalComboBox.SelectedIndex = collectPeriod;
                    }

                    // The grid is rebuilt from the imported table and points after the selection
                    // and dates are set.
                    UpdateGridViewToEdit(inputData, pointInfo);
                }
                else
                {
                    AppUtils.ShowErrorMessage(error.ToString());
                }
            }
        }

        #endregion

        #region デモ用抽出日付設定メソッド

        /// <summary>
        /// 抽出期間from設定メソッド(デモ用)
        /// </summary>
        private DateTime getDemoFromTime()
        {
            DateTime dTime = System.DateTime.Now;

            // When manual edit is checked, the hourly demo date is used whatever the combo shows.
            // An index outside 0–3 keeps the current time.
            if (barCheckManualEdit.Checked || extractionIntervalComboBox.SelectedIndex == 0)
            {
                //1時間
                dTime = ClsDemo.DATA_FROMDATE_HOUR;
            }
            else if (extractionIntervalComboBox.SelectedIndex == 1)
            {
                //日
                dTime = ClsDemo.DATA_FROMDATE_DATE;
            }
            else if (extractionIntervalComboBox.SelectedIndex == 2)
            {
                //月
                dTime = ClsDemo.DATA_FROMDATE_MONTH;
            }
            else if (extractionIntervalComboBox.SelectedIndex == 3)
            {
                //年
                dTime = ClsDemo.DATA_FROMDATE_YEAR;
            }

            // Returns the current time when no branch matched, for example when the combo has no
            // selection (-1).
            return dTime;
        }

        /// <summary>
        /// 抽出期間to設定メソッド(デモ用)
        /// </summary>
        private DateTime getDemoToTime()
        {
            DateTime dTime = System.DateTime.Now;

            // Uses the same branch rules as getDemoFromTime, so the from and to dates always come
            // from the same period.
            if (barCheckManualEdit.Checked || extractionIntervalComboBox.SelectedIndex == 0)
            {
                //1時間
                dTime = ClsDemo.DATA_TODATE_HOUR;
            }
            else if (extractionIntervalComboBox.SelectedIndex == 1)
            {
                //日
                dTime = ClsDemo.DATA_TODATE_DATE;
            }
            else if (extractionIntervalComboBox.SelectedIndex == 2)
            {
                //月
                dTime = ClsDemo.DATA_TODATE_MONTH;
            }
            else if (extractionIntervalComboBox.SelectedIndex == 3)
            {
                //年
                dTime = ClsDemo.DATA_TODATE_YEAR;
            }

            return dTime;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose and not during
            // finalization, where they may already have been collected.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
