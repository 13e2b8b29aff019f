/*
 * Builds daily, monthly and yearly Excel reports from stored point data, started either by the
 * scheduler handlers or by OutputReport. The export loops split a range into single periods, store
 * each period's window in _startTime, _endTime and _reportDate, and then call ReportExport, which
 * must only run after those fields are set. ReportExport has CreateReportData collect plain point
 * values into a 24-, 31- or 12-row table and derive operation and spcons columns from it. It then
 * opens the template through late-bound Excel COM, fills one sheet per page with values and
 * summary rows, and saves to the path LoadExcel put in _pathName.
 */
using EdgeApp.Common;
using EdgeApp.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using static MoreLinq.Extensions.MaxByExtension;
using static MoreLinq.Extensions.MinByExtension;

namespace EdgeApp
{
    /// <summary>
    /// 帳票出力相クラス
    /// </summary>
    public class ReportOutput
    {
        /// <summary>COMオブジェクトだけを解放する（COMでないオートメーション相手はそのまま）</summary>
        private static class Marshal
        {
            /// <summary>
            /// Shadows the interop Marshal class for every unqualified Marshal call inside
            /// ReportOutput. An object that is not a COM wrapper returns 0 here instead of reaching
            /// ReleaseComObject, which rejects such objects with an ArgumentException.
            /// </summary>
            public static int ReleaseComObject(object o) => System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
        }

        /// <summary>集計表示行数</summary>
        private const int SUM_ROW_COUNT = 4;

        /// <summary>貼り付け開始列</summary>
        private const int POINT_START_COL = 2;

        /// <summary>貼り付け開始行</summary>
        private const int POINT_START_ROW = 12;

        /// <summary>帳票値計算後の数値オーバーフロー防止用最大値</summary>
        private const double OVERFLOW_PLUS = 999999999999.999;

        /// <summary>帳票値計算後の数値オーバーフロー防止用最小値</summary>
        private const double OVERFLOW_MINUS = -999999999999.999;

        /// <summary>帳票表示時間リスト</summary>
        private string[] _timeList = new string[] {"00:00", "01:00", "02:00", "03:00", "04:00", "05:00", "06:00", "07:00"
                                                  ,"08:00", "09:00", "10:00", "11:00", "12:00", "13:00", "14:00", "15:00"
                                                  ,"16:00", "17:00", "18:00", "19:00", "20:00", "21:00", "22:00", "23:00"};

        /// <summary>帳票出力開始時間（オーバーロード含め値を保持する変数）</summary>
        private DateTime _startTime;

        /// <summary>帳票出力終了時間（オーバーロード含め値を保持する変数）</summary>
        private DateTime _endTime;

        /// <summary>出力日（Excelシート名として利用）</summary>
        private DateTime _reportDate;

        /// <summary>出力日（Excelファイル保存パスに利用）</summary>
        private DateTime _pathDate = DateTime.Today;


        /// <summary>戻り値用パス(ファイル名込み)</summary>
        private string _pathName = "";

        /// <summary>キャンセルトークン</summary>
        private CancellationTokenSource _cancelTokenSource;

        /// <summary>Excel帳票の出力の進捗を外部に知らせるコールバック</summary>
        private Action<DateTime?, double> _notifyProgress;

        /// <summary>値収集時の進捗をどれだけ動かすか</summary>
        private double _progressCollectPosRatio;
        /// <summary>値収集時の直前の全体進捗位置</summary>
        private double _progressCollectLastPos;

        /// <summary>
        /// 帳票出力中断
        /// </summary>
        public virtual void CancelOutput()
        {
            // Only requests cancellation. The export notices it at its next IsCanceled check,
            // which either throws TaskCanceledException or returns 1 depending on the method. When
            // no manual run is active there is no source and nothing happens.
            _cancelTokenSource?.Cancel();
        }

        /// <summary>
        /// 日報読取りパターン①の時間セット
        /// </summary>
        /// <param name="targetDate">日報の出力日</param>
        /// <param name="startDate">出力時間帯始め</param>
        /// <param name="endDate">出力時間帯終わり</param>
        internal static void CalculateDayDataStartEndDate(DateTime targetDate, out DateTime startDate, out DateTime endDate)
        {
            // Both ends are built on the target date at the configured hour. DayStart 8 and DayEnd
            // 8 first give 08:00 to 08:00 on the same date, and the check below turns that into a
            // 24-hour window.
            startDate = new DateTime(targetDate.Year, targetDate.Month, targetDate.Day, SystemSettings.Instance.DayStart, 0, 0);
            endDate = new DateTime(targetDate.Year, targetDate.Month, targetDate.Day, SystemSettings.Instance.DayEnd, 0, 0);
            // A start hour at or after the end hour means the window crosses midnight. DayStart 22
            // and DayEnd 6 give 22:00 to 06:00 the next day, equal hours give exactly 24 hours,
            // and 6 with 22 stays on one date.
            if (SystemSettings.Instance.DayStart >= SystemSettings.Instance.DayEnd)
            {
                endDate = endDate.AddDays(1d);
            }
        }

        /// <summary>
        /// 月報、年報読取りパターンの時間セット
        /// </summary>
        /// <param name="targetDate">月報、年報の出力日</param>
        /// <param name="startDate">出力時間帯始め</param>
        /// <param name="endDate">出力時間帯終わり</param>
        internal static void CalculateMonthDataStartEndDate(DateTime targetDate, out DateTime startDate, out DateTime endDate)
        {
            int year = targetDate.Year;
            int month = targetDate.Month;
            // MonthStart is a day of the month. When the target month is too short for it, the
            // window starts on the 1st of the following month instead; MonthStart 31 for February
            // 2024 gives 2024-03-01.
            if (DateTime.DaysInMonth(year, month) >= SystemSettings.Instance.MonthStart)
            {
                startDate = new DateTime(year, month, SystemSettings.Instance.MonthStart, 0, 0, 0);
            }
            else
            {
                startDate = new DateTime(year, month, 1, 0, 0, 0).AddMonths(1);
            }

            // The end starts from the 1st of the target month and moves to the next month when
            // MonthStart is greater than MonthEnd. MonthStart 21 and MonthEnd 20 for January
            // therefore give January 21 to February 20.
            endDate = new DateTime(year, month, 1, 0, 0, 0);
            if (SystemSettings.Instance.MonthStart > SystemSettings.Instance.MonthEnd)
            {
                endDate = endDate.AddMonths(1);
            }
            // MonthEnd is clamped to the length of the end month, so MonthEnd 31 in April ends on
            // April 30. MonthStart 31 and MonthEnd 31 in February 2024 give a start of March 1
            // after an end of February 29. This reversed window is checked by CreateReportData and
            // YearPointCalc.
            if (DateTime.DaysInMonth(endDate.Year, endDate.Month) >= SystemSettings.Instance.MonthEnd)
            {
                endDate = new DateTime(endDate.Year, endDate.Month, SystemSettings.Instance.MonthEnd, 0, 0, 0);
            }
            else
            {
                endDate = new DateTime(endDate.Year, endDate.Month, DateTime.DaysInMonth(endDate.Year, endDate.Month), 0, 0, 0);
            }
        }

        /// <summary>
        /// 年報読取りパターンの時間セット
        /// </summary>
        /// <param name="year">帳票の出力年</param>
        /// <param name="startDate">出力時間帯始め</param>
        /// <param name="endDate">出力時間帯終わり</param>
        internal static void CalculateYearDateStartEndDate(int year, out DateTime startDate, out DateTime endDate)
        {
            // YearStart and YearEnd are month numbers, and both ends are the 1st of their month.
            // YearlyReportCalc treats the end month as inclusive, so YearStart 4 and YearEnd 3 for
            // 2023 give 2023-04-01 to 2024-03-01, which is twelve months.
            startDate = new DateTime(year, SystemSettings.Instance.YearStart, 1, 0, 0, 0);
            endDate = new DateTime(year, SystemSettings.Instance.YearEnd, 1, 0, 0, 0);
            // Equal months stay in the same year and give a single-month window; only a start
            // month after the end month pushes the end into the next year.
            if (SystemSettings.Instance.YearStart > SystemSettings.Instance.YearEnd)
            {
                endDate = endDate.AddYears(1);
            }
        }

        /// <summary>
        /// 帳票自動出力開始
        /// </summary>
        public void startAutoReport()
        {
            // Registers the three auto-output handlers with the scheduler under the task names
            // ReportDaily, ReportMonthly and ReportYearly. Each handler receives the task's
            // ExecuteTime and works out its own period from it.
            Main.Scheduler.Instance.AddObserver(
                "ReportDaily",
                AutoReportDaily
            );
            Main.Scheduler.Instance.AddObserver(
                "ReportMonthly",
                AutoReportMonthly
            );
            Main.Scheduler.Instance.AddObserver(
                "ReportYearly",
                AutoReportYearly
            );
        }

        /// <summary>
        /// 日報の自動出力
        /// </summary>
        /// <param name="taskInfo">タスク情報(ExecuteTime...起動時刻)</param>
        /// <param name="result"></param>
        /// <param name="resultObj"></param>
        public void AutoReportDaily(Main.Scheduler.TaskInfo taskInfo, int result, object resultObj)
        {
            // These stopwatch timings only feed the console trace lines and do not affect which
            // reports are written.
            Stopwatch myWatch = new Stopwatch();
            myWatch.Start();
            Console.WriteLine($"■日報自動出力 開始 | （{DateTime.Now}）");
            string sql = @"SELECT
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
				                                        auto_output_day = 'True' AND id <= ?";
            // Reads only settings flagged for daily auto output whose id is at most ReportLimit. A
            // failed query (null) or an empty result returns before any action log entry or Excel
            // check.
            DataTable settingData = SQLiteDBAccess.SettingInstance.ExecuteQuery(sql, SystemSettings.Instance.ReportLimit);
            if (settingData == null)
            {
                return;
            }
            if (settingData.Rows.Count == 0)
            {
                return;
            }
            // The start entry is logged before the Excel check. A missing Excel installation
            // therefore leaves a start entry followed by the no-Excel error and no end entry.
            ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_AUTO_REPORT_DAY_CREATE_START, "", "");
            if (!AppUtils.CheckExcelInstalled())
            {
                // Excel非インストールの場合
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_NO_EXCEL, "", "");
                return;
            }

            // 結果フラグ：帳票成功
            DateTime reportDate = taskInfo.ExecuteTime;
            // The report covers the day before the run: an ExecuteTime of 2024-05-02 01:00 becomes
            // 2024-05-01 00:00. That date is passed as both start and end, so DailyReportExport
            // exports exactly one day.
            reportDate = reportDate.AddDays(-1d);
            reportDate = reportDate.Date;
            bool IsExportFileFlag = false;
            // Each setting row is exported on its own, and a failure for one row does not stop the
            // others. The cancellation checks read _cancelTokenSource, which this handler does not
            // create.
            foreach (DataRow row in settingData.Rows)
            {
                // 帳票パターン別日別帳票を設定順に出力する
                Stopwatch myWatchSub = new Stopwatch();
                myWatchSub.Start();
                Console.WriteLine($"■■日報 [{row.Field<long>(DB.setting_report_setting.ID)}] 開始 | （{DateTime.Now}）");
                if (DailyReportExport(reportDate, reportDate, row) == 0)
                {
                    // １つでも成功するとログを出す
                    IsExportFileFlag = true;
                }
                myWatchSub.Stop();
                Console.WriteLine($"■■日報 [{row.Field<long>(DB.setting_report_setting.ID)}] 終了 | （{DateTime.Now}） | 経過時間：{myWatchSub.ElapsedMilliseconds}ミリ秒");
                myWatchSub.Reset();
            }
            // The end entry is written only when at least one setting produced a file; when every
            // export fails, nothing marks the end.
            if (IsExportFileFlag)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_AUTO_REPORT_DAY_CREATE_END, "", "");
            }
            myWatch.Stop();
            Console.WriteLine($"■日報自動出力 終了 | （{DateTime.Now}） | 経過時間：{myWatch.ElapsedMilliseconds}ミリ秒");
            myWatch.Reset();
        }

        /// <summary>
        /// 月報の自動出力
        /// </summary>
        /// <param name="taskInfo">タスク情報(ExecuteTime...起動時刻)</param>
        /// <param name="result"></param>
        /// <param name="resultObj"></param>
        public void AutoReportMonthly(Main.Scheduler.TaskInfo taskInfo, int result, object resultObj)
        {
            Stopwatch myWatch = new Stopwatch();
            myWatch.Start();
            Console.WriteLine($"■月報自動出力 開始 | （{DateTime.Now}）");
            string sql = @"SELECT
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
                                				    auto_output_month = 'True' AND id <= ?";
            // Same selection as the daily handler, filtered on the monthly auto-output flag and
            // ReportLimit, with the same silent return on null or empty results.
            DataTable settingData = SQLiteDBAccess.SettingInstance.ExecuteQuery(sql, SystemSettings.Instance.ReportLimit);
            if (settingData == null)
            {
                return;
            }
            if (settingData.Rows.Count == 0)
            {
                return;
            }
            // Start is logged before the Excel check, exactly as in the daily handler.
            ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_AUTO_REPORT_MONTH_CREATE_START, "", "");
            if (!AppUtils.CheckExcelInstalled())
            {
                // Excel非インストールの場合
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_NO_EXCEL, "", "");
                return;
            }

            // Targets the previous month. When the run falls on the 1st and that month has fewer
            // days than ReportAutoCreateTimeMonthly, it steps back one more month. For example, a
            // run on March 1 with the setting at 30 sees February's 28 or 29 days and exports
            // January instead.
            DateTime reportDate = taskInfo.ExecuteTime.AddMonths(-1);
            if (taskInfo.ExecuteTime.Day == 1 && DateTime.DaysInMonth(reportDate.Year, reportDate.Month) < SystemSettings.Instance.ReportAutoCreateTimeMonthly)
            {
                reportDate = reportDate.AddMonths(-1);  // ２回目の自動帳票出力時（１ヶ月たてに実行）にreportDateが生成されない対応
            }
            // Normalised to the 1st so that MonthlyReportExport runs its loop exactly once and
            // CalculateMonthDataStartEndDate reads the intended year and month.
            reportDate = new DateTime(reportDate.Year, reportDate.Month, 1);
            // 結果フラグ：帳票成功
            bool IsExportFileFlag = false;
            // Settings are exported in query order; one success is enough for the end log entry.
            foreach (DataRow row in settingData.Rows)
            {
                // 帳票パターン別月帳票を設定順に出力する
                Stopwatch myWatchSub = new Stopwatch();
                myWatchSub.Start();
                Console.WriteLine($"■■月報 [{row.Field<long>(DB.setting_report_setting.ID)}] 開始 | （{DateTime.Now}）");
                if (MonthlyReportExport(reportDate, reportDate, row) == 0)
                {
                    // １つでも成功するとログを出す
                    IsExportFileFlag = true;
                }
                myWatchSub.Stop();
                Console.WriteLine($"■■月報 [{row.Field<long>(DB.setting_report_setting.ID)}] 終了 | （{DateTime.Now}） | 経過時間：{myWatchSub.ElapsedMilliseconds}ミリ秒");
                myWatchSub.Reset();
            }
            if (IsExportFileFlag)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_AUTO_REPORT_MONTH_CREATE_END, "", "");
            }
            myWatch.Stop();
            Console.WriteLine($"■月報自動出力 終了 | （{DateTime.Now}） | 経過時間：{myWatch.ElapsedMilliseconds}ミリ秒");
            myWatch.Reset();
        }

        /// <summary>
        /// 年報の自動出力
        /// </summary>
        /// <param name="taskInfo">タスク情報(ExecuteTime...起動時刻)</param>
        /// <param name="result"></param>
        /// <param name="resuletObj"></param>
        public void AutoReportYearly(Main.Scheduler.TaskInfo taskInfo, int result, object resuletObj)
        {
            Stopwatch myWatch = new Stopwatch();
            myWatch.Start();
            Console.WriteLine($"■年報自動出力 開始 | （{DateTime.Now}）");
            string sql = @"SELECT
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
                                				    auto_output_year = 'True' AND id <= ?";
            // Same selection again, this time on the yearly auto-output flag.
            DataTable settingData = SQLiteDBAccess.SettingInstance.ExecuteQuery(sql, SystemSettings.Instance.ReportLimit);
            if (settingData == null)
            {
                return;
            }
            if (settingData.Rows.Count == 0)
            {
                return;
            }
            ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_AUTO_REPORT_YEAR_CREATE_START, "", "");
            if (!AppUtils.CheckExcelInstalled())
            {
                // Excel非インストールの場合
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_NO_EXCEL, "", "");
                return;
            }

            // 年報出力対象の年
            DateTime reportDate = taskInfo.ExecuteTime.AddYears(-1);
            // Always January 1 of the previous calendar year. Only its Year matters, because
            // YearlyReportExport passes startTime.Year to CalculateYearDateStartEndDate, which
            // then applies YearStart and YearEnd.
            reportDate = new DateTime(reportDate.Year, 1, 1);

            // 結果フラグ：帳票成功
            bool IsExportFileFlag = false;
            // Each yearly setting is exported in turn; a failing setting only affects its own
            // file.
            foreach (DataRow row in settingData.Rows)
            {
                // 帳票パターン別年帳票を設定順に出力する
                Stopwatch myWatchSub = new Stopwatch();
                myWatchSub.Start();
                Console.WriteLine($"■■年報 [{row.Field<long>(DB.setting_report_setting.ID)}] 開始 | （{DateTime.Now}）");
                if (YearlyReportExport(reportDate, reportDate, row) == 0)
                {
                    // 1つでも成功するとログを出す
                    IsExportFileFlag = true;
                }
                myWatchSub.Stop();
                Console.WriteLine($"■■年報 [{row.Field<long>(DB.setting_report_setting.ID)}] 終了 | （{DateTime.Now}） | 経過時間：{myWatchSub.ElapsedMilliseconds}ミリ秒");
                myWatchSub.Reset();
            }
            if (IsExportFileFlag)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_AUTO_REPORT_YEAR_CREATE_END, "", "");
            }
            myWatch.Stop();
            Console.WriteLine($"■年報自動出力 終了 | （{DateTime.Now}） | 経過時間：{myWatch.ElapsedMilliseconds}ミリ秒");
            myWatch.Reset();
        }

        /// <summary>
        /// 帳票出力非同期処理
        /// </summary>
        /// <param name="reportSettingRow">印刷設定パターン行</param>
        /// <param name="cycleType">帳票種別（日、月、年）</param>
        /// <param name="startTime">出力期間（始め）</param>
        /// <param name="endTime">出力期間（終わり）</param>
        /// <param name="notifyProgress">進捗状況</param>
        /// <returns></returns>
        public async Task<int> OutputReport(DataRow reportSettingRow, ReportCommon.REPORT_TYPE cycleType, DateTime startTime, DateTime endTime
                                           ,Action<DateTime?, double> notifyProgress)
        {
            // A fresh token source and callback are stored for each call. Cancellation, progress
            // and the data loaders all read them through these fields, and the finally block
            // clears them again.
            _cancelTokenSource = new CancellationTokenSource();
            _notifyProgress = notifyProgress;
            int iResult = -1;
            try
            {
                // The export runs on a pool thread. The token given to Task.Run only prevents a
                // start after cancellation. Once the export is running, cancellation surfaces as
                // the TaskCanceledException thrown by IsCanceled checks, and the catch below turns
                // it into 1.
                iResult = await Task.Run<int>(() => {
                    int iReturn = -1;
                    // Each branch returns a non-zero code from its loop straight away; 0 means
                    // every period in the range was saved.
                    if (cycleType == ReportCommon.REPORT_TYPE.DAY)
                    {
                        iReturn = DailyReportExport(startTime, endTime, reportSettingRow);
                        if (iReturn != 0) return iReturn;
                    }
                    else if (cycleType == ReportCommon.REPORT_TYPE.MONTH)
                    {
                        iReturn = MonthlyReportExport(startTime, endTime, reportSettingRow);
                        if (iReturn != 0) return iReturn;
                    }
                    else
                    {
                        iReturn = YearlyReportExport(startTime, endTime, reportSettingRow);
                        if (iReturn != 0) return iReturn;
                    }
                    return 0;
                    }, _cancelTokenSource.Token);
            }
            catch (TaskCanceledException ex)
            {
                Console.WriteLine(ex.Message);
                return 1;
            }
            finally
            {
                // Disposal and clearing run after success, failure and cancellation alike, so a
                // later auto run sees no stale token or callback.
                _cancelTokenSource.Dispose();
                _cancelTokenSource = null;
                _notifyProgress = null;
            }
            // 0 means success and 1 means cancelled. -1 comes from an empty range or a missing
            // sheet, -2 from a missing template, -98 from an Excel COM error, and -99 from a data
            // or save-directory failure. Other non-zero codes come up unchanged from data loading.
            return iResult;
        }

        /// <summary>
        /// 浮動小数点数を丸める
        /// </summary>
        /// <param name="value">丸める対象の値</param>
        /// <param name="decimals">小数点以下の桁数</param>
        /// <returns>丸めた値</returns>
        private static double DoubleRound(double value, int decimals)
        {
            // Formats the value with up to 17 fractional digits and rounds only when the text
            // contains a fraction. For example, 2.345 with 2 decimals becomes "2.345", then
            // decimal 2.345, and rounding away from zero gives 2.35.
            string val = value.ToString("0.#################");
            if (val.IndexOf(".") > -1)
            {
                return (double)Math.Round((decimal)double.Parse(val), decimals, MidpointRounding.AwayFromZero);
            }
            // Values with no fractional text, such as 42, skip rounding and come back unchanged;
            // text of exactly "0" returns a literal 0.0.
            if (val.Equals("0"))
            {
                return 0.0;
            }
            return value;
        }
        
        /// <summary>
        /// キャンセルされたか判定
        /// </summary>
        /// <returns></returns>
        private bool IsCanceled()
        {
            // True only when a token source exists and has been cancelled; runs that never created
            // a source never count as cancelled.
            return !(_cancelTokenSource == null || !_cancelTokenSource.IsCancellationRequested);
        }

        /// <summary>
        /// 日報の出力
        /// </summary>
        /// <param name="startTime">出力期間（始め）</param>
        /// <param name="endTime">出力期間（終わり）</param>
        /// <param name="reportSettingRow">出力する日報の印刷設定行</param>
        internal int DailyReportExport(DateTime startTime, DateTime endTime, DataRow reportSettingRow)
        {
            // Walks one day at a time from startTime to endTime inclusive, setting the shared
            // window fields before each ReportExport. The first non-zero code stops the walk. When
            // startTime is after endTime nothing runs and -1 is returned.
            int iRtncd = -1;
            while (startTime <= endTime)
            {
                if (IsCanceled()) { throw new TaskCanceledException(); }
                // Progress reports 0 with the day being started, then 1 with the following day
                // once this one is saved, so a caller can show which date is in progress.
                _notifyProgress?.Invoke(startTime, 0);
                // Must run before ReportExport, which reads _startTime, _endTime and _reportDate
                // instead of taking them as arguments.
                CalculateDayDataStartEndDate(startTime, out _startTime, out _endTime);
                _reportDate = startTime;
                iRtncd = ReportExport(reportSettingRow, ReportCommon.REPORT_TYPE.DAY);
                if (iRtncd != 0)   // "0"：成功
                {
                    return iRtncd;
                }
                startTime = startTime.AddDays(1);
                _notifyProgress?.Invoke(startTime, 1);
            }
            return iRtncd;
        }

        /// <summary>
        /// 月報の出力
        /// </summary>
        /// <param name="startTime">出力期間（始め）</param>
        /// <param name="endTime">出力期間（終わり）</param>
        /// <param name="reportSettingRow">月報の印刷設定行</param>
        internal int MonthlyReportExport(DateTime startTime, DateTime endTime, DataRow reportSettingRow)
        {
            // Same walk by month. AddMonths keeps a start on the 1st landing on the 1st, but a
            // start of January 31 becomes February 29 or 28 and stays on that day in later months.
            int iRtncd = -1;
            while (startTime <= endTime)
            {
                if (IsCanceled()) { throw new TaskCanceledException(); }
                _notifyProgress?.Invoke(startTime, 0);
                // A month window can start in the following month or be reversed when MonthStart
                // exceeds the month's length; CreateReportData handles the reversed case.
                CalculateMonthDataStartEndDate(startTime, out _startTime, out _endTime);
                _reportDate = startTime;
                iRtncd = ReportExport(reportSettingRow, ReportCommon.REPORT_TYPE.MONTH);
                if (iRtncd != 0)   // "0"：成功
                {
                    return iRtncd;
                }
                startTime = startTime.AddMonths(1);
                _notifyProgress?.Invoke(startTime, 1);
            }
            return iRtncd;
        }

        /// <summary>
        /// 年報の出力
        /// </summary>
        /// <param name="startTime">出力期間（始め）</param>
        /// <param name="endTime">出力期間（終わり）</param>
        /// <param name="reportSettingRow">年報の印刷設定行</param>
        internal int YearlyReportExport(DateTime startTime, DateTime endTime, DataRow reportSettingRow)
        {
            int iRtncd = -1;
            while (startTime <= endTime)
            {
                if (IsCanceled()) { throw new TaskCanceledException(); }
                _notifyProgress?.Invoke(startTime, 0);
                // Only the year of startTime is used, so any date inside a year exports that
                // year's YearStart–YearEnd window. AddYears then gives one export per year.
                CalculateYearDateStartEndDate(startTime.Year, out _startTime, out _endTime);
                _reportDate = startTime;
                iRtncd = ReportExport(reportSettingRow, ReportCommon.REPORT_TYPE.YEAR);
                if (iRtncd != 0)   // "0"：成功
                {
                    return iRtncd;
                }
                startTime = startTime.AddYears(1);
                _notifyProgress?.Invoke(startTime, 1);
            }
            return iRtncd;
        }

        /// <summary>
        /// データ収集・集計・Excel出力
        /// </summary>
        /// <param name="reportSettingRow">出力する帳票の印刷設定行</param>
        /// <param name="cycleType">帳票区分(日：0,月：1）</param>
        public virtual int ReportExport(DataRow reportSettingRow, ReportCommon.REPORT_TYPE cycleType)
        {
            // Relies on _startTime, _endTime and _reportDate having been set by one of the export
            // loops. A null setting row throws instead of returning a code.
            if (reportSettingRow == null)
            {
                throw new ArgumentNullException();
            }

            // 処理 start
            if (IsCanceled())
            {
                throw new TaskCanceledException();
            }

            // データ準備
            int readDataCode = CreateReportData(reportSettingRow, cycleType, out DataTable readData, _startTime, _endTime);
            if (readDataCode != 0)
            {
                return readDataCode == -1 ? -99 : readDataCode;
            }

            _notifyProgress?.Invoke(null, 0.5);

            dynamic xls = null;
            dynamic books = null;
            dynamic sheets = null;
            dynamic book = null;
            dynamic sheet = null;
            try
            {
                //// Excelを開く
                xls = Microsoft.VisualBasic.Interaction.CreateObject("Excel.Application");
                xls.DisplayAlerts = false;
                books = xls.Workbooks;
                xls.Visible = false;
                string sheetNamePrefix;
                // LoadExcel also sets _pathName for this period. A null prefix means the template
                // file was missing and has already been logged; the result is -2, with book left
                // null.
                book = LoadExcel(reportSettingRow, cycleType, ref books, out sheetNamePrefix);
                if (sheetNamePrefix == null)
                {
                    return -2;  // Errorコード
                }

                // This is the same page query as in CreateReportData, so the pages filled here are
                // the pages whose items were collected. Pages numbered above ReportPageEachLimit
                // are skipped entirely.
                DataTable pageTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                                                    @"SELECT
                                                   id
                                                   ,cycle_type
                                                   ,page_number
                                                   ,title
                                                FROM
                                                    report_page
                                                WHERE
                                                    report_setting_id = ?
                                                AND
                                                    cycle_type = ?
                                                AND
                                                    page_number <= ?"
                                                    , reportSettingRow.Field<long>(DB.setting_report_setting.ID)
                                                    , (int)cycleType
                                                    , SystemSettings.Instance.ReportPageEachLimit
                                                    );
                if(pageTable == null)
                {
                    return -99;
                }
                // With no pages, the untouched template is still saved under the report path.
                if(pageTable.Rows.Count > 0)
                {
                    try
                    {
                        for (int i = 0; i < pageTable.Rows.Count; i++)
                        {
                            if (IsCanceled())
                            {
                                throw new TaskCanceledException();
                            }

                            // Each page fills its own sheet. sheet and sheets are passed by ref so
                            // that the last objects obtained can be released in the finally below.
                            int iRtncd = SheetAction(i, sheetNamePrefix, ref sheets, ref book, ref sheet, cycleType, reportSettingRow, pageTable.Rows[i], readData);
                            if (iRtncd != 0)
                            {
                                return iRtncd;
                            }

                            // Sheet progress runs from 0.5 to 0.99. With 4 pages the values are
                            // 0.6225, 0.745, 0.8675 and 0.99.
                            _notifyProgress?.Invoke(null, 0.5 + (i + 1) / (double)pageTable.Rows.Count * 0.49);
                        }
                    }
                    finally
                    {
                        if (sheet != null)
                        {
                            Marshal.ReleaseComObject(sheet);
                        }
                        if (sheets != null)
                        {
                            Marshal.ReleaseComObject(sheets);
                        }

                        sheet = null;
                        sheets = null;
                    }
                }
                
                // The target directory is created on demand. If that fails nothing is saved and
                // -99 is returned; SaveAs appends .xlsx to the extension-less path.
                if (ReportCommon.SafeCreateDirectory(_pathName))
                {
                    book.SaveAs(_pathName + ".xlsx");
                }
                else
                {
                    return -99;
                }
            }catch(COMException ex)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, _pathName + ".xlsx", ex.Message);
                return -98;
            }
            finally
            {
                // The workbook is closed and Excel quit before the wrappers are released, which
                // happens in reverse order of creation: book, books, then the application.
                book?.Close();
                xls?.Quit();
                if (book != null)
                {
                    Marshal.ReleaseComObject(book);
                }
                if (books != null)
                {
                    Marshal.ReleaseComObject(books);
                }
                if (xls != null)
                {
                    Marshal.ReleaseComObject(xls);
                }
            }
            return 0;
        }

        /// <summary>
        /// 見出し設定度にexcelファイルの読み込み
        /// </summary>
        /// <param name="reportSettingRow">出力する帳票の印刷設定行</param>
        /// <param name="cycleType">帳票区分(日：0,月：1)</param>
        /// <param name="workbooks">帳票台紙</param>
        /// <param name="sheetNamePrefix">フォームのシート名接頭辞</param>
        private dynamic LoadExcel(DataRow reportSettingRow, ReportCommon.REPORT_TYPE cycleType, ref dynamic workbooks, out string sheetNamePrefix)
        {
            // The three branches differ only in the template path, the output path and the sheet
            // prefix. On a missing template both book and sheetNamePrefix stay null, and
            // ReportExport reads that as failure.
            dynamic book =  null;
            sheetNamePrefix = null;
            int reportSettingId = Convert.ToInt32(reportSettingRow.Field<long>(DB.setting_report_setting.ID));

            if (cycleType == ReportCommon.REPORT_TYPE.DAY)    /// 日報処理
            {
                /// 台紙Excelファイルの読込
                if (!File.Exists(ReportCommon.DayTemplatePath(reportSettingId)))
                {
                    /// 台紙が存在しない場合
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_NO_FILE_USER_FORM_TEMPLATE, ReportCommon.DayTemplatePath(reportSettingId), "");
                    return book;
                }
                book = workbooks.Open(ReportCommon.DayTemplatePath(reportSettingId));
                // The output path depends on the setting id and _reportDate, so _reportDate must
                // be set before this call.
                _pathName = ReportCommon.DayReportPath(reportSettingId, _reportDate);
                sheetNamePrefix = "Day";
            }
            else if (cycleType == ReportCommon.REPORT_TYPE.MONTH)   /// 月報処理
            {
                /// 台紙Excelファイルの読込
                if (!File.Exists(ReportCommon.MonthTemplatePath(reportSettingId)))
                {
                    /// 台紙が存在しない場合
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_NO_FILE_USER_FORM_TEMPLATE, ReportCommon.MonthTemplatePath(reportSettingId), "");
                    return book;
                }
                book = workbooks.Open(ReportCommon.MonthTemplatePath(reportSettingId));
                _pathName = ReportCommon.MonthReportPath(reportSettingId, _reportDate);
                sheetNamePrefix = "Month";
            }
            else    /// 年報処理
            {
                /// 台紙Excelファイルの読込
                if (!File.Exists(ReportCommon.YearTemplatePath(reportSettingId)))
                {
                    /// 台紙が存在しない場合
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_NO_FILE_USER_FORM_TEMPLATE, ReportCommon.YearTemplatePath(reportSettingId), "");
                    return book;
                }
                book = workbooks.Open(ReportCommon.YearTemplatePath(reportSettingId));
                _pathName = ReportCommon.YearReportPath(reportSettingId, _reportDate);
                sheetNamePrefix = "Year";
            }
            return book;
        }

        /// <summary>
        /// Finds the sheet named prefix plus page_number, such as Day1 or Month3, unprotects it if
        /// needed, and writes the labels and then the values. A missing sheet is logged and returns
        /// -1, which stops ReportExport. A WritePointData -1 becomes -99, and 1 means cancelled.
        /// </summary>
        private int SheetAction(int pageCount, string sheetNamePrefix, ref dynamic sheets, ref dynamic workbook, ref dynamic worksheet, ReportCommon.REPORT_TYPE cycleType, DataRow reportSettingRow, DataRow pageSettingRow, DataTable reportData)
        {
            /// シート名を検出
            bool IsFindSheet = false;
            string sheetName = sheetNamePrefix + pageSettingRow.Field<long>(DB.setting_report_page.PAGE_NUMBER);
            // The Sheets object goes into the caller's variable so ReportExport's finally can
            // release it. The search compares every sheet name exactly.
            sheets = workbook.Sheets;
            foreach (dynamic sh in sheets)
            {
                /// フォーム設定値からシート名を検索
                if (sh.Name == sheetName)
                {
                    IsFindSheet = true;
                    break;
                }
            }

            if (IsFindSheet)
            {
                worksheet = sheets[sheetName];
                worksheet.Select(Type.Missing);
                if (worksheet.ProtectContents == true)
                {
                    // Protected template sheets are unprotected with an empty password before any
                    // cell is written.
                    worksheet.Unprotect("");
                }

                /// 帳票にタイトル出力
                WriteTime(cycleType, Convert.ToInt32(reportSettingRow.Field<long>(DB.setting_report_setting.HEADER_TIME)), ref worksheet);

                /// 帳票に単位以外の値集計部分を出力
                int rtncd = WritePointData(cycleType, reportSettingRow, pageSettingRow, ref worksheet, reportData);
                return rtncd == -1 ? -99 : rtncd;
            }
            else
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, _pathName + ".xlsx", "");
                return -1;
            }
        }

        /// <summary>
        /// 帳票の具体的な出力部分
        /// </summary>
        /// <param name="cycleType">年月日で異なる月報用の時間を生成するため</param>
        /// <param name="reportSettingRow">出力する帳票の印刷設定行</param>
        /// <param name="pageSettingRow">印刷設定に紐づくページ情報</param>
        /// <param name="worksheet">excel帳票の書き込み先のシート</param>
        /// <param name="reportData">値取得、集計したデータ</param>
        private int WritePointData(ReportCommon.REPORT_TYPE cycleType, DataRow reportSettingRow, DataRow pageSettingRow, ref dynamic worksheet
                                  , DataTable reportData)
        {
            // Items are read per page and ordered by cells_no. A failed query returns -1. A page
            // without items returns 0 without writing values, leaving only the labels from
            // WriteTime.
            long pageId = pageSettingRow.Field<long>("id");
            /// 帳票の設定を取得
            DataTable item = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                                                @"SELECT
                                                    id
                                                    ,group_name
                                                    ,reference_point_lsid
                                                    ,reference_point_id 
                                                    ,title
                                                    ,unit
                                                    ,decimal_point
                                                    ,cells_no
                                                    ,merge_cells_left
                                               FROM
                                                     report_item
                                               WHERE 
                                                     report_page_id = ?
                                            ORDER BY cells_no", pageId);
            if (item == null)
            {
                return -1;
            }
            // データが0行時
            if (item.Rows.Count == 0)
            {
                return 0;
            }
            // 値の書き込み
            if (ItemWrite(cycleType, reportSettingRow, item, ref worksheet, reportData) == 1)
            {
                /// キャンセルされた
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// excelに値の書き込み
        /// </summary>
        /// <param name="cycleType">月報の書き込みをする時間変更</param>
        /// <param name="reportSettingRow">出力する帳票の印刷設定行</param>
        /// <param name="itemSettingTbl">excel帳票書込みに必要な値</param>
        private int ItemWrite(ReportCommon.REPORT_TYPE cycleType, DataRow reportSettingRow, DataTable itemSettingTbl, ref dynamic worksheet, DataTable reportData)
        {
            ///                 |--------- N+4 -----------|
            ///                 |Raw_Data|集計Data4|N     |
            /// POINT_START_ROW +--------+---------+------+
            ///

            /// 貼り付けデータの行数
            int settingRows;
            // Data row counts match MakeTable: 24 hours, 31 days, or POINT_START_ROW (12) months.
            // Month sheets always get 31 rows, so days past a shorter window stay blank.
            if (cycleType == ReportCommon.REPORT_TYPE.DAY)
            {
                settingRows = 24;
            }
            else if (cycleType == ReportCommon.REPORT_TYPE.MONTH)
            {
                settingRows = 31;
            }
            else
            {
                settingRows = POINT_START_ROW;
            }
            /// 貼り付け行数 = データ行 + 集計行
            long maxCol = itemSettingTbl.AsEnumerable().Max(row => row.Field<long>("cells_no"));
            /// データを列数分まとめて数値を貼り付けるために使用
            object[,] excelPasteData = new object[settingRows + SUM_ROW_COUNT, maxCol];

            /// 帳票に項目単位の値を書き込む
            foreach (DataRow row in itemSettingTbl.Rows)
            {
                // Cancellation here returns 1 instead of throwing; WritePointData and SheetAction
                // pass it up unchanged.
                if (IsCanceled()) { return 1; }

                int referencePointLsId = Convert.ToInt32(row.Field<long>("reference_point_lsid"));
                int referencePointId = Convert.ToInt32(row.Field<long>("reference_point_id"));
                PointInfo point = new PointInfo(referencePointLsId, referencePointId);
                // Items whose point is not in the database are skipped, leaving their whole
                // column, summary rows included, empty.
                if(point.isValidInDB == false)
                {
                    continue;
                }
                int cellsNo = Convert.ToInt32(row.Field<long>("cells_no"));
                int decimalPoint = Convert.ToInt32(row.Field<long>("decimal_point"));
                // Column holding this point's collected values; several items can point at the
                // same column.
                DataColumn col = reportData.Columns[point.IdString];

                int rowIndex = 0;
                foreach (DataRow reportDataRow in reportData.Rows)
                {
                    // Each value is rounded to the item's decimal_point and clamped, then written
                    // both into the paste array and back into reportData. TotalCalculation below
                    // therefore aggregates the rounded values: 12.345 with 2 decimals is pasted as
                    // 12.35 and also summed as 12.35.
                    double? roundedValue = RoundValueWithOverFlow(reportDataRow.Field<double?>(col), decimalPoint);
                    excelPasteData[rowIndex, cellsNo - 1] = roundedValue;
                    reportDataRow.SetField(col, roundedValue);
                    rowIndex++;
                }

                // Summary rows start right after the data rows, at array row settingRows, for
                // example array rows 24–27 for a day report.
                TotalCalculation(point, cellsNo, decimalPoint, reportData, reportSettingRow, settingRows, excelPasteData);
            }

            /// 値貼り付け位置
            int startRow = POINT_START_ROW;
            int startCol = POINT_START_COL;
            // For a day report with cells_no up to 5, this pastes sheet rows 12–39 in columns B–F:
            // 24 data rows plus 4 summary rows, starting at POINT_START_ROW.
            int endRow = POINT_START_ROW + settingRows + SUM_ROW_COUNT - 1;
            int endCol = POINT_START_COL + Convert.ToInt32(maxCol) - 1;

            ///         --------------------------> col(cells_no)
            /// POINT_START_COL | col_1 | col_2 | ...
            ///                 | data[0, 0] | data[0, 1] | ...
            ///                 | data[1, 0] | data[1, 1] | ...
            ExcelWriteRange(ref worksheet, excelPasteData, startRow, startCol, endRow, endCol);

            /// 小数点を数値の書式設定で表示する
            NumberDecimalFormat(itemSettingTbl, (settingRows + SUM_ROW_COUNT), ref worksheet);
            return 0;
        }

        /// <summary>
        /// 集計表示の計算
        /// </summary>
        /// <param name="point">集計項目行</param>
        /// <param name="cellNo">列の番号</param>
        /// <param name="decimalPoint">小数点桁数</param>
        /// <param name="pointData">集計対象のデータ</param>
        /// <param name="reportSettingRow">出力する帳票の印刷設定行</param>
        /// <param name="sumStartRow">集計帳票表示の開始行 ※貼り付けの行とは異なる</param>
        /// <param name="excelPasteData">excel帳票貼り付け用データ</param>
        private void TotalCalculation(
                              PointInfo point
                            , int cellNo                    // 列の番号
                            , int decimalPoint              // 小数点桁数 = 集計項目行["decimal_point"]
                            , DataTable pointData           // 集計対象のデータ
                            , DataRow reportSettingRow      // 出力する帳票の印刷設定行
                            , int sumStartRow               // 集計帳票表示の開始行 ※貼り付けの行とは異なる
                            , object[,] excelPasteData)
        {
            if (IsCanceled())
            {
                throw new TaskCanceledException();
            }

            object maxPointData =  null;
            object minPointData = null;
            object avgPointData = null;
            object cumulativePointData = null;
            // Only rows with a value count, so null entries neither enter the average nor reach
            // Max and Min.
            DataRow[] calcRow = pointData.AsEnumerable().Where(row => row.Field<double?>(point.IdString) != null).ToArray();
            if (calcRow.Length != 0)
            {
                if (point.Type == (int)PointInfo.POINT_PRODUCT_TYPE.POWER)
                {
                    /// 4列目の集計処理
                    if (Convert.ToInt32(reportSettingRow.Field<long>(DB.setting_report_setting.POWER_COMP)) == 0)
                    {
                        /// "電力-" の0件のとき
                        /// excel帳票の限界値で計算　最大値
                        DataRow[] maxCalcRows = calcRow.MaxBy(row => Math.Abs(row.Field<double>(point.IdString))).ToArray();
                        if (maxCalcRows.Length > 0)
                        {
                            maxPointData = maxCalcRows.First().Field<double>(point.IdString);
                        }
                        // excel帳票の限界値で計算　最小値
                        DataRow[] minCalcRows = calcRow.MinBy(row => Math.Abs(row.Field<double>(point.IdString))).ToArray();
                        if (minCalcRows.Length > 0)
                        {
                            minPointData = minCalcRows.First().Field<double>(point.IdString);
                        }
                    }
                    else
                    {
                        /// "電力-" の1件以上のとき
                        DataRow[] negativeRows = calcRow.Where(row => row.Field<double?>(point.IdString) < 0).ToArray();
                        DataRow[] positiveRows = calcRow.Where(row => row.Field<double?>(point.IdString) >= 0).ToArray();
                        if (negativeRows.Length == 0)
                        {
                            maxPointData = positiveRows.Min(row => row.Field<double>(point.IdString));
                            minPointData = positiveRows.Max(row => row.Field<double>(point.IdString));
                        }
                        else if (positiveRows.Length == 0)
                        {
                            maxPointData = negativeRows.Min(row => row.Field<double>(point.IdString));
                            minPointData = negativeRows.Max(row => row.Field<double>(point.IdString));
                        }
                        else
                        {
                            minPointData = negativeRows.Max(row => row.Field<double>(point.IdString));
                            maxPointData = positiveRows.Min(row => row.Field<double>(point.IdString));
                        }
                    }
                    // Power points always show "-" as their average, whether or not any value
                    // exists.
                    avgPointData = "-";
                }
                else
                {
                    /// 5~7列目の集計処理
                    maxPointData = calcRow.Max(row => row.Field<double>(point.IdString));
                    minPointData = calcRow.Min(row => row.Field<double>(point.IdString));
                    avgPointData = RoundValueWithOverFlow((double)calcRow.Average(row => (decimal)(row.Field<double>(point.IdString))), decimalPoint);
                }
                // Only pulse points get a cumulative sum; every other type shows "-" in the
                // cumulative row.
                if (point.Type == (int)PointInfo.POINT_PRODUCT_TYPE.PULSE)
                {
                    /// 積算が[パルス]時の積算処理
                    cumulativePointData = calcRow.Sum(row => row.Field<double>(point.IdString));
                }
                else
                {
                    // 積算値計算　パルス以外
                    cumulativePointData = "-";
                }
            }
            else
            {
                // With no values, maximum and minimum stay null and leave blank cells, while the
                // "-" markers are still placed. A pulse point's cumulative cell also stays blank.
                if (point.Type == (int)PointInfo.POINT_PRODUCT_TYPE.POWER)
                {
                    // 4列目の集計処理（最大値、最小値、平均値）
                    avgPointData = "-";
                }
                if (point.Type != (int)PointInfo.POINT_PRODUCT_TYPE.PULSE)
                {
                    // 4列目以外の集計処理（積算値）
                    cumulativePointData = "-";
                }
            }

            // Fixed order within the four summary rows: cumulative, maximum, minimum, average.
            excelPasteData[sumStartRow, cellNo - 1] = cumulativePointData;  /// 積算
            excelPasteData[sumStartRow + 1, cellNo - 1] = maxPointData;     /// 最大
            excelPasteData[sumStartRow + 2, cellNo - 1] = minPointData;     /// 最小
            excelPasteData[sumStartRow + 3, cellNo - 1] = avgPointData;   /// 平均

        }

        /// <summary>
        /// Null passes through so missing values stay blank. Anything else is rounded by
        /// DoubleRound and then clamped to the OVERFLOW_MINUS–OVERFLOW_PLUS range.
        /// </summary>
        private static double? RoundValueWithOverFlow(double? rawValue, int decimalPoint)
        {
            if (!rawValue.HasValue) return null;
            double roundedValue = DoubleRound((double)rawValue, decimalPoint);
            if (roundedValue < OVERFLOW_MINUS) roundedValue = OVERFLOW_MINUS;
            else if (OVERFLOW_PLUS < roundedValue) roundedValue = OVERFLOW_PLUS;
            return roundedValue;
        }

        /// <summary>
        /// 数値書式設定の小数点表示
        /// </summary>
        /// <param name="item">１項目行のデータ</param>
        /// <param name="dataCount">総データ数　ex:日報だと24＋4</param>
        /// <param name="worksheet">excel帳票の書き込み先シート</param>
        private void NumberDecimalFormat(DataTable item, int dataCount, ref dynamic worksheet)
        {
            dynamic cells = null;
            dynamic range = null;
            dynamic cellsTwo = null;
            dynamic rngData = null;
            dynamic formulaRange = null;
            // One number format per item: decimal_point 2 gives "0.00" and 0 gives "0". The format
            // applies from POINT_START_ROW through the last summary row (dataCount rows, 28 for a
            // day report). Items skipped in ItemWrite are formatted too.
            for (int i = 0; i < item.Rows.Count; i++)
            {
                try
                {
                    if (IsCanceled())
                    {
                        throw new TaskCanceledException();
                    }

                    /// 小数点処理
                    int decimalPoint = Convert.ToInt32(item.Rows[i].Field<long>("decimal_point"));
                    StringBuilder decimalPlace = new StringBuilder("0");
                    if (decimalPoint > 0)
                    {
                        decimalPlace.Append(".");
                    }
                    decimalPlace.Append(new string('0', decimalPoint));
                    /// 小数点まで処理
                    int refPoint = Convert.ToInt32(item.Rows[i].Field<long>("cells_no")) + POINT_START_COL - 1;

                    cells = worksheet.Cells;
                    cellsTwo = worksheet.Cells;
                    range = cells[POINT_START_ROW, refPoint];
                    rngData = cellsTwo[POINT_START_ROW + dataCount - 1, refPoint];
                    formulaRange = worksheet.Range[range, rngData];
                    formulaRange.NumberFormat = Convert.ToString(decimalPlace);
                }
                finally
                {
                    // Every COM object obtained in an iteration is released and nulled in that
                    // iteration's finally. A cancellation or COM error on item i therefore still
                    // frees item i's objects.
                    if (range != null)
                    {
                        Marshal.ReleaseComObject(range);
                    }
                    if (cells != null)
                    {
                        Marshal.ReleaseComObject(cells);
                    }
                    if (cellsTwo != null)
                    {
                        Marshal.ReleaseComObject(cellsTwo);
                    }
                    if (rngData != null)
                    {
                        Marshal.ReleaseComObject(rngData);
                    }
                    if (formulaRange != null)
                    {
                        Marshal.ReleaseComObject(formulaRange);
                    }
                    cells = null;
                    range = null;
                    cellsTwo = null;
                    rngData = null;
                    formulaRange = null;
                }
            }
        }
      
        /// <summary>
        /// 指定マスへの値貼り付け
        /// </summary>
        /// <param name="row">Excel帳票上の開始行</param>
        /// <param name="col">Excel帳票上の開始列</param>
        /// <param name="value">貼り付け値</param>
        /// <param name="worksheet">出力帳票のシート</param>
        private static void WriteCellsValue(int row, int col, dynamic value, ref dynamic worksheet)
        {
            dynamic cells = null;
            dynamic range = null;

            try
            {
                // Writes a single cell through Value2. It is used for the A5 title and for each
                // date label in WriteDateCell, and releases the Cells and cell objects after every
                // call.
                cells = worksheet.Cells;
                range = cells[row, col];
                range.Value2 = value;
            }
            finally
            {
                if (range != null)
                {
                    Marshal.ReleaseComObject(range);
                }
                if (cells != null)
                {
                    Marshal.ReleaseComObject(cells);
                }
                cells = null;
                range = null;
            }
        }

        /// <summary>
        /// 見出し設定度
        /// </summary>
        /// <param name="cycletype">月報であれば行数が変わるため</param>
        /// <param name="hederTime">表示設定</param>
        /// <param name="worksheet">出力帳票のシート</param>
        private void WriteTime(ReportCommon.REPORT_TYPE cycletype, int hederTime, ref dynamic worksheet)
        {
            if (IsCanceled())
            {
                throw new TaskCanceledException();
            }

            // Labels start at POINT_START_ROW in column A, which is the first data row, so each
            // label sits beside its data row.
            int timeWriteStartCell = POINT_START_ROW;


            if (ReportCommon.REPORT_TYPE.DAY == cycletype)
            {
                // Day reports write hour labels, with header_time choosing between range style and
                // end-time style (see DateTimeCell).
                DateTimeCell(hederTime, _startTime, _endTime, timeWriteStartCell, ref worksheet);

                // 帳票に印刷するタイトル
                WriteCellsValue(5, 1, _reportDate.ToString(), ref worksheet);
            }
            else if (ReportCommon.REPORT_TYPE.MONTH == cycletype)
            {
                // 開始時間のセット
                WriteDateCell(_startTime, _endTime, timeWriteStartCell, ref worksheet, startDateTime => startDateTime.AddDays(1));

                // 帳票に印刷するタイトル
                WriteCellsValue(5, 1, _reportDate.ToString(), ref worksheet);
            }
            else
            {
                // Year labels step by month from the window start (2023-04-01, 2023-05-01 …
                // 2024-03-01), and month labels step by day. In every case A5 receives _reportDate
                // converted with the current culture's format.
                WriteDateCell(_startTime, _endTime, timeWriteStartCell, ref worksheet, date => date.AddMonths(1));

                // 帳票に印刷するタイトル
                WriteCellsValue(5, 1, _reportDate.ToString(), ref worksheet);
            }
        }

        /// <summary>
        /// excelへの書き込み
        /// </summary>
        /// <param name="worksheet">書き込み先のシート</param>
        /// <param name="writeData">excelに貼り付ける対象</param>
        /// <param name="startRow">行数の始り</param>
        /// <param name="startCol">列数の始まり</param>
        /// <param name="endRow">行数の終わり</param>
        /// <param name="endCol">列数の終わり</param>
        private static void ExcelWriteRange(ref dynamic worksheet, object[,] writeData, int startRow, int startCol, int endRow, int endCol)
        {
            dynamic range = null;
            dynamic cells_1 = null;
            dynamic cells_2 = null;
            dynamic cells_3 = null;
            dynamic writeRange = null;
            try
            {
                cells_1 = worksheet.Cells;
                range = cells_1[startRow, startCol];
                cells_2 = worksheet.Cells;
                cells_3 = cells_2[endRow, endCol];
                // The target is the rectangle from (startRow, startCol) to (endRow, endCol), sized
                // by the callers to match the array. Assigning the whole 2-D array in one call
                // writes every cell in a single COM round trip, and null entries leave cells
                // empty.
                writeRange = worksheet.Range[range, cells_3];
                
                /// 数式の入力
                writeRange.Formula = writeData;
                /// 全角でも縮小処理
                writeRange.ShrinkToFit = true;

            }
            finally
            {
                // Released in reverse order of acquisition and then nulled; this runs even when an
                // assignment above throws.
                if (writeRange != null)
                {
                    Marshal.ReleaseComObject(writeRange);
                }
                if (cells_3 != null)
                {
                    Marshal.ReleaseComObject(cells_3);
                }
                if (cells_2 != null)
                {
                    Marshal.ReleaseComObject(cells_2);
                }
                if (range != null)
                {
                    Marshal.ReleaseComObject(range);
                }
                if (cells_1 != null)
                {
                    Marshal.ReleaseComObject(cells_1);
                }
                writeRange = null;
                cells_3 = null;
                cells_2 = null;
                cells_1 = null;
                range = null;
            }
        }

        /// <summary>
        /// 日時のセル挿入（1時間単位）
        /// </summary>
        /// <param name="hederTime">時刻表示 0:範囲表示 1:終了時刻のみ表示</param>
        /// <param name="startWrite">帳票出力開始時間</param>
        /// <param name="endWrite">帳票出力終了時間</param>
        /// <param name="timeWriteStartCell"></param>
        /// <param name="worksheet">出力帳票のシート</param>
        private void DateTimeCell(int hederTime, DateTime startWrite, DateTime endWrite, int timeWriteStartCell, ref dynamic worksheet)
        {
            // The row count is the window length in whole hours: 08:00 to next day 08:00 gives 24,
            // and 06:00 to 22:00 gives 16. Both loops below fill exactly that many entries.
            TimeSpan span = new TimeSpan(endWrite.Ticks - startWrite.Ticks);
            int row = (int)span.TotalHours;

            object[,] writeData = new object[row, 1];
            int i = 0;
            // header_time 0 writes ranges such as "08:00 - 09:00" from each slot's start hour and
            // the next hour; 24 is folded to 0 so the slot reads "23:00 - 00:00".
            if (hederTime == 0)
            {
                for (; startWrite.AddHours(1) <= endWrite; startWrite = startWrite.AddHours(1))
                {
                    int time = Convert.ToInt32(startWrite.ToString("HH"));
                    writeData[i++, 0] = $"{_timeList[timeListCheck(time)]} - {_timeList[timeListCheck(time + 1)]}";
                }
            }
            else
            {
                // Any other header_time writes only each slot's end hour, so a window starting at
                // 08:00 writes 09:00 first and 08:00 last.
                startWrite = startWrite.AddHours(1);
                for (; startWrite <= endWrite; startWrite = startWrite.AddHours(1))
                {
                    int time = Convert.ToInt32(startWrite.ToString("HH"));
                    writeData[i++, 0] = _timeList[timeListCheck(time)];
                }
            }
            /// リスト表記
            ExcelWriteRange(ref worksheet, writeData, timeWriteStartCell, 1, timeWriteStartCell + row - 1, 1);
        }

        /// <summary>
        /// 日付のセル挿入(月、年)
        /// </summary>
        /// <param name="startWrite">帳票出力開始時間</param>
        /// <param name="endWrite">帳票出力終了時間</param>
        /// <param name="timeWriteStartRowIndex">シートの書き込み位置</param>
        /// <param name="worksheet">出力先のシート</param>
        /// <param name="nextDateTime">年月日リスト作成のための日時計算</param>
        private void WriteDateCell(DateTime startWrite, DateTime endWrite, int timeWriteStartRowIndex, ref dynamic worksheet, Func<DateTime, DateTime> nextDateTime)
        {
            dynamic cells_1 = null;
            dynamic range = null;
            dynamic cells_2 = null;
            dynamic range_2 = null;
            dynamic writeRange = null;

            try
            {
                // Writes one label per step from start to end inclusive using the supplied step,
                // one cell at a time. The January 21 – February 20 window writes 31 rows starting
                // at row 12. Cancellation is checked before each cell.
                while (startWrite <= endWrite)
                {
                    if (IsCanceled())
                    {
                        throw new TaskCanceledException();
                    }
                    WriteCellsValue(timeWriteStartRowIndex, 1, startWrite.ToString(), ref worksheet);
                    startWrite = nextDateTime(startWrite);
                    timeWriteStartRowIndex++;
                }
                cells_1 = worksheet.Cells;
                cells_2 = worksheet.Cells;
                range = cells_1[timeWriteStartRowIndex, 1];
                range_2 = cells_2[timeWriteStartRowIndex, 1];
                writeRange = worksheet.Range[range, range_2];
            }
            finally
            {
                if (range != null)
                {
                    Marshal.ReleaseComObject(range);
                }
                if (cells_1 != null)
                {
                    Marshal.ReleaseComObject(cells_1);
                }
                if (cells_2 != null)
                {
                    Marshal.ReleaseComObject(cells_2);
                }
                if (range_2 != null)
                {
                    Marshal.ReleaseComObject(range_2);
                }
                if (writeRange != null)
                {
                    Marshal.ReleaseComObject(writeRange);
                }
                cells_1 = null;
                range = null;
                cells_2 = null;
                range_2 = null;
                writeRange = null;
            }
        }

        /// <summary>
        /// 時間表示リストのチェック
        /// </summary>
        /// <param name="hourValue"></param>
        /// <returns></returns>
        private static int timeListCheck(int hourValue)
        {
            // Only 24 needs folding, because callers pass an hour from the HH format (0–23) or
            // that hour plus one; 23 + 1 becomes 0 and indexes "00:00".
            if (hourValue == 24)
            {
                hourValue = 0;
            }
            return hourValue;
        }

        /// <summary>
        /// 日報・月報・年報のデータ準備
        /// 
        /// 計算フローによる分類
        /// --------------------
        /// ① 合計少数積算電力 （1）測定器の連続計測値の場合	１５分毎実測値の差分値
        /// ①' 合計少数積算電力 （2）自動算出パターンの計算値の場合	１５分毎実測値の差分値合計計算値
        /// ②	合計少数平均電力	１時間におけるプラス、マイナスそれぞれ極大極小値の平均
        /// ②'	合計少数平均電力	１時間毎測定器の実測値
        /// ③	合計少数最大電力	１時間の最大値の記録内容表示
        /// ③'	合計少数最大電力	上記の実測分の最大値の記録内容表示
        /// ④	合計少数最小電力	１時間におけるプラス、マイナスそれぞれ極大極小値の平均
        /// ④'	合計少数最小電力	１時間毎測定器の実測値
        /// ⑤ アナログ平均値 	：	１時間に記録した値の平均
        /// ⑤'	アナログ平均値	１時間毎測定器の実測値
        /// ⑥	アナログ最大値	：	１時間の最大値
        /// ⑥'	アナログ最大値	１時間の最大値（不活性状態）
        /// ⑦	アナログ最小値	：	１時間の最小値
        /// ⑦'	アナログ最小値	１時間の最小値（不活性状態）
        /// ⑧	合計少数パルス	１時間に記録した値の積算
        /// ⑧'	合計少数パルス	１時間の差分値　積算電力の挙動パターン結果値の表示分（表示３）
        /// ⑨	エネルギーカウンタ積算	実測値
        /// ⑨'	エネルギーカウンタ積算	⑨と同じ表記
        /// ⑩	管理計算値1分単位平均	¥【管理項目】管理指標_Max_
        /// ⑪	管理計算値15分単位平均	¥【管理項目】管理指標_Max_
        /// ⑫	管理計算値1分単位平均	¥【管理項目】管理指標_Min_
        /// ⑬	管理計算値15分単位平均¥【管理項目】管理指標_Min_
        /// 
        /// 日報①対象項目            ：①、②、③、④、⑤、　　　⑦、⑧、⑨、⑩、⑪、⑫、⑬、
        /// 日報①'対象項目           ：①'、②'、③'、④'、⑤'、　　　　　　　⑧'   
        /// 
        /// 月報①対象項目            ：①、②、③、④、⑤、　　　⑦、⑧、⑨、⑩、⑪、⑫、⑬、
        /// 月報①'対象項目           ：①'、②'、③'、④'、⑤'、　　　　　　　⑧'
        /// 
        /// 年報①対象項目            ：　　②、③、④、　　　　　　　　　　　　　　　　　⑩、⑪、⑫⑬、
        /// 年報①'対象項目           ：①'、②'、　③'、④'、　　　　　　　　　⑧'
        /// --------------------
        /// </summary>
        /// <param name="reportSettingRow">出力する帳票の印刷設定行</param>
        /// <param name="cycleType">帳票区分(日：0,月：1）</param>
        /// <param name="calculatedPointData">計算後のデータ</param>
        /// <param name="startDateTime">帳票出力開始時間</param>
        /// <param name="endDateTime">帳票出力終了時間</param>
        /// <returns></returns>
        public int CreateReportData(DataRow reportSettingRow, ReportCommon.REPORT_TYPE cycleType, out DataTable calculatedPointData, DateTime startDateTime, DateTime endDateTime)
        {
            Console.WriteLine($"-------------------------{cycleType.ToString()}----------------------------------");
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            // Returns 0 with calculatedPointData null when the pages have no items, and -1 on a
            // query or point lookup failure. Otherwise it passes up the first non-zero code from
            // collection or derivation.
            int reportSettingId = Convert.ToInt32(reportSettingRow.Field<long>(DB.setting_report_setting.ID));
            calculatedPointData = null;

            // 帳票ページリストの取得
            DataTable pageTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                                                @"SELECT
                                                   id
                                                   ,cycle_type
                                                   ,page_number
                                                   ,title
                                                FROM
                                                    report_page
                                                WHERE
                                                    report_setting_id = ?
                                                AND
                                                    cycle_type = ?
                                                AND
                                                    page_number <= ?"
                                                    , reportSettingId
                                                    , (int)cycleType
                                                    , SystemSettings.Instance.ReportPageEachLimit
                                                    );
            // Must select the same pages as ReportExport's query, so that every column a sheet
            // needs is computed here.
            if (pageTable == null)
            {
                return -1;
            }

            // ページに紐づくitemリストの取得
            var reportPageIds = pageTable.AsEnumerable().Select(row => row.Field<long>(DB.setting_report_page.ID)).ToArray();
            // Page ids are joined into one IN list, so a single item query covers all pages of
            // this cycle.
            var reportPageIdsString = string.Join(",", reportPageIds);
            string sql = $@"SELECT
                                                             reference_point_lsid
                                                             ,reference_point_id
                                                             ,decimal_point
                                                             FROM
                                                             report_item
                                                             WHERE 
                                                             report_page_id IN ( {reportPageIdsString} )";
            DataTable itemData = SQLiteDBAccess.SettingInstance.ExecuteQuery(sql);
            if (itemData == null)
            {
                return -1;
            }
            // No items means nothing to collect. ReportExport still opens the template, and
            // WritePointData returns before touching the null table because each page's own item
            // query is empty too.
            if (itemData.Rows.Count == 0)
            {
                return 0;
            }

            stopwatch.Stop();
            Console.WriteLine($"CreateReportData DB取得      : {stopwatch.ElapsedMilliseconds}ms");
            stopwatch.Restart();

            // すべてのPointIDのリストの取得
            List<PointInfo> allPoints = GetAllPoints(itemData);
            if (allPoints == null || allPoints.Count == 0)
            {
                return -1;
            }

            // A reversed window, such as MonthStart 31 with MonthEnd 31 in February, gives a table
            // with one double column per point and no rows. Sheets then get blank data rows and
            // the no-value summary markers.
            if(endDateTime < startDateTime)
            {
                // 期間が開始時刻の方が遅い場合
                calculatedPointData = new DataTable();
                foreach(PointInfo point in allPoints) {
                    calculatedPointData.Columns.Add(point.IdString, typeof(double));
                }
                return 0;
            }

            stopwatch.Stop();
            Console.WriteLine($"CreateReportData GetAllPoints: {stopwatch.ElapsedMilliseconds}ms");
            stopwatch.Restart();

            // allPointsから演算点とspcons点を除いたPointリストの取得
            List<PointInfo> notEnzanSpconsPoints = allPoints
                                        .Where(p => p.ParentId != DB.low_system_id.OPERATION
                                                 && p.ParentId != DB.low_system_id.SPCONS)
                                        .ToList();
            int iResult = CollectPointData(reportSettingRow, notEnzanSpconsPoints, cycleType, out calculatedPointData, startDateTime, endDateTime);
            if (iResult != 0) return iResult;
            _notifyProgress?.Invoke(null, 0.4);

            stopwatch.Stop();
            Console.WriteLine($"CreateReportData CollectPointData: {stopwatch.ElapsedMilliseconds}ms");
            stopwatch.Restart();

            // 演算点の計算
            List<PointInfo> enzanPoints = allPoints.Where(p => p.ParentId == DB.low_system_id.OPERATION).ToList();
            // Each derived step adds its own result columns to the same table in place.
            iResult = CalcEnzanPointData(enzanPoints, ref calculatedPointData);
            if (iResult != 0) return iResult;
            _notifyProgress?.Invoke(null, 0.45);

            stopwatch.Stop();
            Console.WriteLine($"CreateReportData CalcEnzanPointData: {stopwatch.ElapsedMilliseconds}ms");
            stopwatch.Restart();

            // spconsの計算
            List<PointInfo> spconsPoints = allPoints.Where(p => p.ParentId == DB.low_system_id.SPCONS).ToList();
            iResult = CalcSpconsPointData(spconsPoints, ref calculatedPointData);
            if (iResult != 0) return iResult;

            stopwatch.Stop();
            Console.WriteLine($"CreateReportData CalcSpconsPointData: {stopwatch.ElapsedMilliseconds}ms");
            Console.WriteLine($"----------------------------------------------------------------");
            return 0;
        }

        /// <summary>
        /// spcons点の計算
        /// </summary>
        /// <returns>
        /// 正常終了:0
        /// 異常終了:-1
        /// 中断   :1
        /// </returns>
        private int CalcSpconsPointData(List<PointInfo> spconsPoints, ref DataTable calculatedPointData)
        {
            // One query loads the energy and production references and the decimal places for all
            // spcons points at once.
            var pointIds = spconsPoints.Select(p => p.Id).ToArray();
            var pointIdsString = string.Join(",", pointIds);
            string sql = $@"SELECT point_id
                                                                ,point_name
                                                                ,point_unit
                                                                ,energy_point_lsid
                                                                ,energy_point
                                                                ,production_point_lsid
                                                                ,production_point
                                                                ,decimal_point
                                                                ,1003 AS low_system_id 
                                                          FROM   spcons_point_info
                                                          WHERE  point_id IN ({pointIdsString})";
            DataTable pointData = SQLiteDBAccess.SettingInstance.ExecuteQuery(sql);
            if (pointData == null)
            {
                return -1;
            }
            foreach (DataRow row in pointData.Rows)
            {
                if (IsCanceled()) { return 1; }

                // Read data from design-data
                int energy_point_lsid = Convert.ToInt32(row.Field<long>(DB.spcons_point_info.ENERGY_POINT_LSID));
                int energy_point = Convert.ToInt32(row.Field<long>(DB.spcons_point_info.ENERGY_POINT));
                int production_point_lsid = Convert.ToInt32(row.Field<long>(DB.spcons_point_info.PRODUCTION_POINT_LSID));
                int production_point = Convert.ToInt32(row.Field<long>(DB.spcons_point_info.PRODUCTION_POINT));

                // Create SpconsPoint
                string idString      = new PointId(row).IdString;
                string energyIDStr   = new PointId(energy_point_lsid, energy_point).IdString;
                // A reference column can be missing when its point was dropped as absent from the
                // database; a missing column counts as null for every row.
                bool IsFindPointEne = calculatedPointData.Columns.Contains(energyIDStr);
                string productIDStr    = new PointId(production_point_lsid, production_point).IdString;
                bool IsFindPointProdu= calculatedPointData.Columns.Contains(productIDStr);

                // 演算結果の列タイプ
                DataColumn resultColumn = new DataColumn(idString, typeof(double));
                calculatedPointData.Columns.Add(resultColumn);
                foreach (DataRow resultRow in calculatedPointData.Rows)
                {
                    double? energyValue = null;
                    double? produceValue = null;
                    if (IsFindPointEne)
                    {
                        energyValue = resultRow.Field<double?>(energyIDStr);
                    }
                    if (IsFindPointProdu)
                    {
                        produceValue = resultRow.Field<double?>(productIDStr);
                    }
                    // Zero energy gives 0 even when production is null or zero. Otherwise, any
                    // null operand or zero production leaves the cell null. A valid pair gives
                    // energy / production rounded to decimal_point: 120 / 40 gives 3, and 10 / 3
                    // with 2 decimals gives 3.33.
                    if (energyValue == 0)
                    {
                        resultRow.SetField(resultColumn, 0d);
                        continue;
                    }
                    else if (energyValue == null || produceValue == null || produceValue == 0)
                    {
                        continue;
                    }
                    else
                    {
                        resultRow.SetField(resultColumn, (double)energyValue / (double)produceValue);
                        int? iSpconsDecmilPoint = Convert.ToInt32(row.Field<long?>("decimal_point"));
                        if (iSpconsDecmilPoint != null)
                        {
                            resultRow.SetField(resultColumn, DoubleRound((double)resultRow.Field<double?>(resultColumn), (int)iSpconsDecmilPoint));
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 演算点の算出
        /// </summary>
        /// <returns>
        /// 正常終了:0
        /// 異常終了:-1
        /// 中断   :1
        /// </returns>
        private int CalcEnzanPointData(List<PointInfo> enzanPoints, ref DataTable calculatedPointData)
        {
            var pointIds = enzanPoints.Select(p => p.Id).ToArray();
            var pointIdsString = string.Join(",", pointIds);
            // One query loads the expression and decimal places of every operation point.
            string sql = $@"SELECT point_id
                                                                   ,point_name
                                                                   ,point_unit
                                                                   ,point_type
                                                                   ,operation
                                                                   ,decimal_point
                                                                   ,1002 AS low_system_id 
                                                             FROM   operation_point_info
                                                             WHERE  point_id IN ({pointIdsString})";
            DataTable pointData = SQLiteDBAccess.SettingInstance.ExecuteQuery(sql);
            if (pointData == null)
            {
                return -1;
            }

            foreach (DataRow row in pointData.Rows)
            {
                if (IsCanceled())
                {
                    return 1;
                }

                // Create CalcPoint
                string idString     = new PointId(row).IdString;
                string operation    = row.Field<string>(DB.operation_point_info.OPERATION);
                // References are tokens of the form [XXX_nnnn], three upper-case letters or
                // digits, an underscore and four digits. The same parser fed GetAllPoints, so
                // those columns were collected when their points exist.
                var refPoints       = GetEnzanRefPoint(operation);
                var refPointIds     = refPoints.Select(p => p.IdString).ToList();

                // 演算結果の列
                DataColumn resultColumn = new DataColumn(idString, typeof(double));
                calculatedPointData.Columns.Add(resultColumn);

                foreach (DataRow resultRow in calculatedPointData.Rows)
                {
                    // Operation parsing
                    string rpnStr = operation;
                    // Each reference token is replaced by the row's value in invariant culture, so
                    // the decimal separator is always '.'. An absent column becomes (0.0), and a
                    // present but null value makes the whole result null. [201_0001]*2 with 1.5
                    // becomes 1.5*2.
                    foreach (string refStr in refPointIds)
                    {
                        string parsedStr = resultRow.Table.Columns.Contains(refStr)
                                            ? resultRow.Field<double?>(refStr)?.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                            : "(0.0)";
                        if (parsedStr == null)
                        {
                            rpnStr = null;
                            break;
                        }
                        rpnStr = rpnStr.Replace($"{'['}{refStr}{']'}", parsedStr);
                    }
                    if (rpnStr == null)
                    {
                        resultRow.SetField(resultColumn, (double?)null);
                        continue;
                    }

                    // Operation calc
                    rpnStr = rpnStr.Replace("[#REF]", "(0.0)");

                    // Remaining [#REF] tokens have already become (0.0). The throwaway DataTable
                    // only supplies Compute, which evaluates the text as a DataColumn expression.
                    DataTable dt = new DataTable();
                    try
                    {
                        // Text containing "/0)" yields null without evaluation. Infinity, NaN, and
                        // DivideByZero, Evaluate or Overflow exceptions also give null, so one bad
                        // row never stops the others.
                        if (rpnStr.Contains("/0)"))
                        {
                            resultRow.SetField(resultColumn, (double?)null);
                        }
                        else
                        {
                            double computeValue = double.Parse(dt.Compute(rpnStr, "").ToString());
                            if (double.IsInfinity(computeValue))
                            {
                                resultRow.SetField(resultColumn, (double?)null);
                            }
                            else if (double.IsNaN(computeValue))
                            {
                                resultRow.SetField(resultColumn, (double?)null);
                            }
                            else
                            {
                                // Finite results are rounded to the operation point's
                                // decimal_point before being stored; 3.14159 with 2 decimals
                                // becomes 3.14.
                                int? iEnzanDecmilPoint = Convert.ToInt32(row.Field<long?>("decimal_point"));
                                if (iEnzanDecmilPoint != null)
                                {
                                    computeValue = DoubleRound(computeValue, (int)iEnzanDecmilPoint);
                                }
                                resultRow.SetField(resultColumn, computeValue);
                            }
                        }
                    }
                    catch (DivideByZeroException)
                    {
                        resultRow.SetField(resultColumn, (double?)null);
                    }
                    catch (EvaluateException)
                    {
                        resultRow.SetField(resultColumn, (double?)null);
                    }
                    catch (OverflowException)
                    {
                        resultRow.SetField(resultColumn, (double?)null);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 帳票に表示する値を取得する
        /// </summary>
        /// <param name="itemData"></param>
        /// <returns></returns>
        private List<PointInfo> GetAllPoints(DataTable itemData)
        {
            // 必要なポイントだけのポイントリストを取得
            var allPoints = itemData.AsEnumerable()
                                    .Select(row => ItemRowToPointInfo(row))
                                    .Distinct()
                                    .ToList();
            // Duplicates collapse by PointInfo's own equality. If any item's PointInfo reports
            // IsError, the whole list becomes null, which CreateReportData turns into -1.
            if (allPoints.AsEnumerable().Where(p => p.IsError).Count() > 0)
            {
                // パース失敗の例外
                return null;
            }
            allPoints = allPoints.Where(p => p.isValidInDB).ToList();

            // 計算点の場合、その子である参照点のリストを取得
            var spconsPoints = allPoints.Where(p => p.ParentId == DB.low_system_id.SPCONS).ToList();
            // spcons references are appended before the operation points are selected. An
            // operation point used as an spcons input therefore has its own references added as
            // well.
            var spconsRefPoints = GetAllSpconsRefPoints(spconsPoints);
            if (spconsRefPoints == null)
            {
                return null;
            }
            allPoints.AddRange(spconsRefPoints);

            var enzanPoints = allPoints.Where(p => p.ParentId == DB.low_system_id.OPERATION).ToList();
            var enzanRefPoints = GetAllEnzanRefPoints(enzanPoints);
            if (enzanRefPoints == null)
            {
                return null;
            }
            allPoints.AddRange(enzanRefPoints);

            // References can repeat items or each other, so the list is deduplicated again before
            // the database lookup.
            allPoints = allPoints.Distinct().ToList();

            // ポイントデータベースから取得し、IsValidInDBフィールドを設定する
            PointInfo.FillFromDB(allPoints.ToArray());
            // FillFromDB sets the flag for every point, and points not found are dropped here.
            // Their columns are then absent, which the derived-point code reads as null or 0.0.
            allPoints = allPoints.Where(p => p.isValidInDB).ToList();  // DBに不在を除く
            return allPoints;
        }

        /// <summary>
        /// spcons点の参照点のリストを取得する
        /// </summary>
        /// <param name="spconsPoints"></param>
        /// <returns></returns>
        private List<PointInfo> GetAllSpconsRefPoints(List<PointInfo> spconsPoints)
        {
            List<PointInfo> allRefPoints = new List<PointInfo>();

            var pointIds = spconsPoints.Select(p => p.Id).ToArray();
            var idString = string.Join(",", pointIds);
            string sql = $@"SELECT point_id
                                                                ,point_name
                                                                ,point_unit
                                                                ,energy_point_lsid
                                                                ,energy_point
                                                                ,production_point_lsid
                                                                ,production_point
                                                                ,decimal_point
                                                                ,1003 AS low_system_id 
                                                          FROM   spcons_point_info
                                                          WHERE  point_id IN ({idString})";
            DataTable pointData = SQLiteDBAccess.SettingInstance.ExecuteQuery(sql);
            if (pointData == null)
            {
                return null;
            }
            foreach (DataRow row in pointData.Rows)
            {
                // Read data from design-data
                int energy_point_lsid = Convert.ToInt32(row.Field<long>(DB.spcons_point_info.ENERGY_POINT_LSID));
                int energy_point = Convert.ToInt32(row.Field<long>(DB.spcons_point_info.ENERGY_POINT));
                int production_point_lsid = Convert.ToInt32(row.Field<long>(DB.spcons_point_info.PRODUCTION_POINT_LSID));
                int production_point = Convert.ToInt32(row.Field<long>(DB.spcons_point_info.PRODUCTION_POINT));

                // Each spcons point contributes its energy point and its production point,
                // duplicates included.
                allRefPoints.Add(new PointInfo(energy_point_lsid, energy_point));
                allRefPoints.Add(new PointInfo(production_point_lsid, production_point));
            }

            return allRefPoints;
        }

        /// <summary>
        /// 演算点の参照点のリストを取得する
        /// </summary>
        /// <param name="enzanPoints"></param>
        /// <returns></returns>
        private List<PointInfo> GetAllEnzanRefPoints(List<PointInfo> enzanPoints)
        {
            List<PointInfo> allRefPoints = new List<PointInfo>();

            var pointIds = enzanPoints.Select(p => p.Id).ToArray();
            var idString = string.Join(",", pointIds);
            string sql = $@"SELECT point_id
                                                                   ,point_name
                                                                   ,point_unit
                                                                   ,point_type
                                                                   ,operation
                                                                   ,decimal_point
                                                                   ,1002 AS low_system_id 
                                                             FROM   operation_point_info
                                                             WHERE  point_id IN ({idString})";
            DataTable pointData = SQLiteDBAccess.SettingInstance.ExecuteQuery(sql);
            if (pointData == null)
            {
                return null;
            }
            foreach (DataRow row in pointData.Rows)
            {
                // Create CalcPoint
                var operation = row.Field<string>(DB.operation_point_info.OPERATION);
                var refPoints = GetEnzanRefPoint(operation);
                allRefPoints.AddRange(refPoints);
            }

            return allRefPoints;
        }

        /// <summary>
        /// 演算情報から参照点のリストを取得する
        /// </summary>
        /// <param name="operation">演算情報</param>
        /// <returns></returns>
        private List<PointInfo> GetEnzanRefPoint(string operation)
        {
            List<PointInfo> refPoints = new List<PointInfo>();

            // A null expression yields no references. Otherwise matches are returned in textual
            // order, with repeats.
            if (operation == null)
            {
                return refPoints;
            }

            Regex operationOperandRegex = new Regex(@"\[([A-Z0-9]{3}_[0-9]{4})\]");
            foreach (Match m in operationOperandRegex.Matches(operation))
            {
                string pointIdString = m.Groups[1].Value;
                refPoints.Add(new PointInfo(pointIdString));
            }

            return refPoints;
        }

        /// <summary>
        /// ReportItemの行からPointInfoを作成する
        /// </summary>
        /// <param name="row">DataTableの行</param>
        /// <returns></returns>
        private PointInfo ItemRowToPointInfo(DataRow row)
        {
            int lsid = Convert.ToInt32(row.Field<long>("reference_point_lsid"));
            int id = Convert.ToInt32(row.Field<long>("reference_point_id"));

            return new PointInfo(lsid, id);
        }

        /// <summary>
        /// 演算点とspcons以外の値を取得する
        /// </summary>
        /// <returns></returns>
        private int CollectPointData(
            DataRow reportSettingRow,
            List<PointInfo> notEnzanPoints,
            ReportCommon.REPORT_TYPE cycleType,
            out DataTable resultData,
            DateTime startDateTime,
            DateTime endDateTime)
        {
            resultData = null;

            // The result table uses the cycle's fixed row count (24, 31 or 12) and has no time
            // column; rows are matched to each group's result by position.
            DataTable collectedPointData = MakeTable(notEnzanPoints, cycleType);

            // Points are grouped by ParentId, and each group is loaded separately before its
            // columns are merged into the result.
            var pointGroups = notEnzanPoints.GroupBy(p => p.ParentId).ToList();

            /// 進捗用
            int groupCount = pointGroups.Count();
            int groupCounter = 1;
            _progressCollectLastPos = 0;
            // Each group owns 1/groupCount of the 0–0.39 collection band; with three groups the
            // parts start at 0, 0.13 and 0.26.
            _progressCollectPosRatio = 1.0 / groupCount;

            foreach (var group in pointGroups)
            {
                _progressCollectLastPos = (groupCounter - 1) / (double)groupCount * 0.39;

                int parentId = group.Key;
                List<PointInfo> pointsGroup = group.ToList();

                int iResult = CollectPointDataSub(reportSettingRow, pointsGroup, cycleType, out DataTable gotData, startDateTime, endDateTime);
                if (iResult != 0) return iResult;

                foreach (PointInfo point in pointsGroup)
                {
                    // Copies only as many rows as both tables have. A day window of 06:00–22:00
                    // gives 16 hourly rows, so rows 16–23 stay null.
                    for (int i = 0; i < collectedPointData.Rows.Count && i < gotData.Rows.Count; i++)
                    {
                        collectedPointData.Rows[i].SetField(point.IdString, gotData.Rows[i].Field<double?>(point.IdString));
                    }
                }

                /// 進捗用
                groupCounter++;
            }
            resultData = collectedPointData;
            return 0;
        }

        private int CollectPointDataSub(
            DataRow reportSettingRow,
            List<PointInfo> notEnzanPoints,
            ReportCommon.REPORT_TYPE cycleType,
            out DataTable resultData,
            DateTime startDateTime,
            DateTime endDateTime)
        {
            resultData = null;

            List<PointInfo> notCalcedPoints = notEnzanPoints;

            DataTable collectedData = null;
            if (notCalcedPoints.Count > 0)
            {
                int iRtnCode;
                // Dispatches on the cycle type; month and year calculations also take the setting
                // row, which holds their aggregation modes.
                if (cycleType == ReportCommon.REPORT_TYPE.DAY)
                {
                    iRtnCode = DailyReportCalc(notCalcedPoints, out collectedData, startDateTime, endDateTime);
                }
                else if (cycleType == ReportCommon.REPORT_TYPE.MONTH)
                {
                    iRtnCode = MonthlyReportCalc(notCalcedPoints, reportSettingRow, out collectedData, startDateTime, endDateTime);
                }
                else
                {
                    iRtnCode = YearlyReportCalc(notCalcedPoints, reportSettingRow, out collectedData, startDateTime, endDateTime);
                }
                if (iRtnCode != 0)
                {
                    return iRtnCode;
                }
            }
            resultData = collectedData;
            return 0;
        }

        /// <summary>
        /// 日報計算処理
        /// </summary>
        /// <param name="points">外部データベース参照点リスト</param>
        /// <param name="readData">読取りデータ結果</param>
        /// <param name="startDateTime">読取り開始日時</param>
        /// <param name="endDateTime">読取り終了日時</param>
        private int DailyReportCalc(List<PointInfo> points, out DataTable readData, DateTime startDateTime, DateTime endDateTime)
        {
            readData = null;
            CollectDataModel model = new CollectDataModel();
            // Loads the raw series for the whole day window in one call and returns any non-zero
            // code from it unchanged.
            int iResult = model.LoadCollectDataSync(points.ToArray(), startDateTime, endDateTime, CollectDataModel.PeriodType.TIME, out DataTable readTable, _cancelTokenSource);
            if (iResult != 0) return iResult;
            // readTable gains a row for every hour mark in the window and is sorted by time.
            // writeTable has the same columns but holds only those hour rows, for example 01:00
            // through next day 00:00, 24 rows. CollectPointData copies them by position.
            readTable = AddIndexDataRow(readTable, startDateTime, endDateTime);     // 読取りデータ入力用テーブル
            DataTable writeTable = AddIndexDataRow(readTable.Clone(), startDateTime, endDateTime); // 書出しデータ格納用テーブル
            int executeCounter = 0;
            foreach (PointInfo point in points)
            {
                if (IsCanceled())
                {
                    throw new TaskCanceledException();
                }

                // 1時間単位の加算処理
                if (point.Type == null || point.Type == 0 || point.Type == 1) 
                {   /// パルス、積算電力
                    // Types null, 0 and 1 are summed per hour by CountByHour; every other type
                    // takes the raw value at each hour mark.
                    writeTable = CountByHour(point, readTable, writeTable);
                }
                /// 収集データ
                else
                {   /// 0分除く
                    writeTable = Extraction00MinData(readTable, writeTable, point);
                }

                /// 進捗用
                _notifyProgress?.Invoke(null, _progressCollectLastPos + 0.39 * ((executeCounter + 1.0) / points.Count) * _progressCollectPosRatio);
                executeCounter++;
            }
            readData = writeTable;
            return 0;
        }

        /// <summary>
        /// 時間集計データ計算処理
        /// </summary>
        /// <param name="point">外部DB上の参照点情報</param>
        /// <param name="readTable">読取りデータ</param>
        /// <param name="writeTable">計算結果格納テーブル</param>
        /// <returns></returns>
        private static DataTable CountByHour(PointInfo point, DataTable readTable, DataTable writeTable)
        {
            // Both dictionaries are keyed by hour-mark time. readTable's hour rows act as
            // accumulators, and writeTable's hour rows receive the final totals.
            var zeroMinRowsDic = readTable.AsEnumerable()                                               // 読取りデータ
                                          .Where(x => x.Field<DateTime>("date_time").Minute == 0)
                                          .ToDictionary(x => x.Field<DateTime>("date_time"), row => row);

            var cumulativeDic = writeTable.AsEnumerable()                                               // 書出データ(1時間集計値)
                                          .Where(x => x.Field<DateTime>("date_time").Minute == 0)
                                          .ToDictionary(x => x.Field<DateTime>("date_time"), row => row);

            // Every raw row is added into the hour row that closes its slot, and the totals are
            // copied afterwards; readTable is modified in place.
            for (int i = 0; i < readTable.Rows.Count; i++)
            {
                DataRow addRow = readTable.Rows[i];
                /// 1時間計算処理
                CollectHourRow(readTable, zeroMinRowsDic, point.IdString, addRow);
            }

            // Accumulators for hours outside writeTable, such as ones created after the window
            // end, are discarded here.
            foreach (KeyValuePair<DateTime, DataRow> zeroMinRowData in zeroMinRowsDic)  // 0分データのディクショナリ
            {
                if (cumulativeDic.ContainsKey(zeroMinRowData.Key))  // 書出テーブルの0分データ
                {
                    cumulativeDic[zeroMinRowData.Key].SetField(point.IdString, zeroMinRowData.Value.Field<double?>(point.IdString));
                }
            }
            return writeTable;
        }

        /// <summary>
        /// 1時間単位の集計
        /// </summary>
        /// <param name="collectTable">1時間単位集める用のデータが格納された、書き込み先</param>
        /// <param name="zeroMinRowsDic">00分だけの行リスト</param>
        /// <param name="columnName">変換先カラム名 ex: "201_0001"</param>
        /// <param name="addRow">集約対象の行</param>
        private static void CollectHourRow(DataTable collectTable, Dictionary<DateTime, DataRow> zeroMinRowsDic, string columnName, DataRow addRow)
        {
            DateTime curDateTime = addRow.Field<DateTime>("date_time");     // 集約対象の時刻
            double? value = addRow.Field<double?>(columnName);              // ex:ポイントパルスのvalueは4

            if (value != null)
            {
                // The row's time plus 59 minutes goes to AppUtils.RoundDown with a one-hour span
                // to find the hour row its value belongs to. A row already on that hour is
                // skipped, so an hour mark's own value is not added to itself.
                DateTime newTime = AppUtils.RoundDown(curDateTime.AddMinutes(59), new TimeSpan(0, 60, 0));
                if (curDateTime != newTime)
                {
                    if (zeroMinRowsDic.ContainsKey(newTime))
                    {
                        // A null accumulator starts at 0, so an hour whose own sample is missing
                        // still totals its other samples.
                        double previousValue = zeroMinRowsDic[newTime].Field<double?>(columnName) ?? 0;
                        zeroMinRowsDic[newTime][columnName] = previousValue + (double)value;
                    }
                    else
                    {
                        // When there is no hour row, a detached row is created and kept only in
                        // the dictionary; it is never added to collectTable.
                        DataRow newRow = collectTable.NewRow();
                        newRow["date_time"] = newTime;
                        newRow[columnName] = value;
                        zeroMinRowsDic.Add(newTime, newRow);
                    }
                }
            }
        }

        /// <summary>
        /// 0分のデータ抽出（アナログ、パワー）
        /// </summary>
        private DataTable Extraction00MinData(
                                    DataTable readData,     // 読取りデータ
                                    DataTable newReadTable, // 0分データ
                                    PointInfo point         // 外部DB上の参照点情報
                                    )
        {

            // For each output hour, scans the raw table for the row with exactly that time and
            // copies the point's value. Hours without a raw sample keep null, and the scan is
            // linear for every hour.
            foreach (DataRow readDataRow in newReadTable.Rows)
            {
                if (IsCanceled())
                {
                    throw new TaskCanceledException();
                }

                DateTime curDateTime = readDataRow.Field<DateTime>("date_time");
                /// 0分だけのデータ抽出
                DataRow[] rows = readData.AsEnumerable()
                                          .Where(x => x.Field<DateTime>("date_time") == curDateTime)
                                          .ToArray();
                if (rows.Length > 0)
                {//0分データあり
                    double? value = rows[0].Field<double?>(point.IdString);
                    /// 日付時間が一致したデータの指定した列から値を格納
                    readDataRow.SetField(point.IdString, value);
                }
            }
            return newReadTable;
        }

        /// <summary>
        /// 月報計算処理
        /// </summary>
        /// <param name="points">参照点リスト</param>
        /// <param name="reportSettingRow">印刷設定行</param>
        /// <param name="readData">読取りデータ</param>
        /// <param name="startDateTime">読取り開始日時</param>
        /// <param name="endDateTime">読取り終了日時</param>
        private int MonthlyReportCalc(List<PointInfo> points, DataRow reportSettingRow, out DataTable readData, DateTime startDateTime, DateTime endDateTime)
        {
            readData = null;
            // One row per day of the window, in order. A month window never spans more than 31
            // days, because all its days fit within one month's length.
            DataTable resultTable = MakeTable(points, ReportCommon.REPORT_TYPE.MONTH);

            /// 進捗用
            int executeCounter = 0;

            DataRow resultRow;
            DateTime gDateStart;
            DateTime gDateEnd;
            DataTable pointData;
            for (DateTime date = startDateTime; date <= endDateTime; date = date.AddDays(1))
            {
                if (IsCanceled())
                {
                    throw new TaskCanceledException();
                }

                resultRow = resultTable.Rows[executeCounter];
                // Each day is loaded and reduced separately using that day's DayStart–DayEnd
                // window, so a month row for a day summarises what that day's report covers.
                CalculateDayDataStartEndDate(date, out gDateStart, out gDateEnd);   /// 月報用の日報時間作成
                CollectDataModel model = new CollectDataModel();
                int iResult = model.LoadCollectDataSync(points.ToArray(), gDateStart, gDateEnd, CollectDataModel.PeriodType.TIME, out pointData, _cancelTokenSource);
                if (iResult != 0) return iResult;
                DayCalculation(points, reportSettingRow, resultRow, pointData, gDateStart);

                /// 進捗用
                executeCounter++;
                // Fraction of days done, times the group's share: the 10th of 31 days in the only
                // group reports 0.39 * 10/31 ≈ 0.126.
                _notifyProgress?.Invoke(null, _progressCollectLastPos + 0.39 * (executeCounter / (endDateTime.AddDays(1) - startDateTime).TotalDays) * _progressCollectPosRatio);
            }
            readData = resultTable;
            return 0;
        }

        /// <summary>
        /// 年報計算処理
        /// </summary>
        /// <param name="points">参照点リスト</param>
        /// <param name="reportSettingRow">印刷設定行</param>
        /// <param name="readData">読取りデータ</param>
        /// <param name="startDateTime">読取り開始日時</param>
        /// <param name="endDateTime">読取り終了日時</param>
        private int YearlyReportCalc(List<PointInfo> points
                        , DataRow reportSettingRow
                        , out DataTable readData
                        , DateTime startDateTime
                        , DateTime endDateTime)
        {
            readData = null;
            DataTable resultTable = MakeTable(points, ReportCommon.REPORT_TYPE.YEAR);
            int executeCounter = 0;

            /// 性能計測用
            Stopwatch stopwatch = Stopwatch.StartNew();
            long totalElapsedMilliseconds = 0;
            int monthCount;
            // Counts the months in the window, wrapping across the year end. YearStart 4 and
            // YearEnd 3 give 13 - 4 + 3 = 12, 1 and 12 give 12, and equal months give 1.
            if (startDateTime.Month <= endDateTime.Month)
            {
                monthCount = endDateTime.Month - startDateTime.Month + 1;
            }
            else
            {
                monthCount = 13 - startDateTime.Month + endDateTime.Month;
            }

            // One row per month from the window start. The end is the first day of the last month,
            // so that month is included.
            for (DateTime date = startDateTime; date <= endDateTime; date = date.AddMonths(1))
            {
                if (IsCanceled())
                {
                    throw new TaskCanceledException();
                }

                DataRow targetMonthRow = resultTable.Rows[executeCounter];
                int iResult = YearPointCalc(points, reportSettingRow, targetMonthRow, date);
                if (iResult != 0) return iResult;

                /// 性能計測用
                totalElapsedMilliseconds += stopwatch.ElapsedMilliseconds;
                stopwatch.Restart();

                /// 進捗用
                executeCounter++;
                _notifyProgress?.Invoke(null, _progressCollectLastPos + 0.39 * ((double)executeCounter / monthCount) * _progressCollectPosRatio);
            }
            readData = resultTable;
            return 0;
        }

        private int YearPointCalc(List<PointInfo> points
                        , DataRow reportSettingRow
                        , DataRow targetMonthRow        // 書き込み先の月報相当行
                        , DateTime month
                        )
        {
            // A month's value is built in two stages: each day of the month window is reduced like
            // a month-report row, then MonthCalculation reduces those day rows to one value. A
            // reversed month window stores null for every point and returns 0.
            CalculateMonthDataStartEndDate(month, out DateTime gDateStart, out DateTime gDateEnd);
            /// 時刻の妥当性
            if (gDateStart > gDateEnd)
            {
                /// NULL値入れる
                foreach (PointInfo point in points)
                {
                    targetMonthRow.SetField(point.IdString, (double?)null);
                }
                return 0;
            }

            DataTable resultTable = MakeTable(points, ReportCommon.REPORT_TYPE.MONTH);
            int executeCounter = 0;
            // Day rows fill the 31-row table from the top. Rows past the window's last day stay
            // null and are ignored by MonthCalculation's null filter.
            for (DateTime date = gDateStart; date <= gDateEnd; date = date.AddDays(1))
            {
                if (IsCanceled())
                {
                    throw new TaskCanceledException();
                }

                DateTime dayGDateStart;
                DateTime dayGDateEnd;
                CalculateDayDataStartEndDate(date, out dayGDateStart, out dayGDateEnd);    /// 月報用の日報時間作成
                CollectDataModel model = new CollectDataModel();
                int iResult = model.LoadCollectDataSync(points.ToArray(), dayGDateStart, dayGDateEnd, CollectDataModel.PeriodType.TIME, out DataTable pointData, _cancelTokenSource);
                if (iResult != 0) return iResult;
                DataRow resultRow = resultTable.Rows[executeCounter];
                DayCalculation(points, reportSettingRow, resultRow, pointData, dayGDateStart);

                executeCounter++;
            }
            /// 月報計算
            MonthCalculation(points, reportSettingRow, targetMonthRow, resultTable);
            return 0;
        }

        /// <summary>
        /// 日報計算
        /// </summary>
        /// <param name="points">参照点リスト</param>
        /// <param name="reportSettingRow">印刷設定行</param>
        /// <param name="targetDayRow">書き込み先の日報相当行</param>
        /// <param name="timeDataTable">読取りデータ</param>
        /// <param name="startDate">帳票出力開始時間</param>
        private void DayCalculation(List<PointInfo> points, DataRow reportSettingRow, DataRow targetDayRow, DataTable timeDataTable, DateTime startDate)
        {
            foreach (PointInfo point in points)
            {
                if (IsCanceled())
                {
                    throw new TaskCanceledException();
                }

                double? calculatedValue = null;
                // Only non-null samples are considered; each branch then applies its own time
                // filter and reduction, and stores null when nothing is left.
                DataRow[] notNullCalcRow = timeDataTable.AsEnumerable().Where(row => row.Field<double?>(point.IdString) != null).ToArray();
                // Pulse-style types (null, 0 and 1) sum samples from 15 minutes after the window
                // start, so the sample stamped exactly at the start is not counted. A 00:00 window
                // sums from 00:15 onward.
                if (point.Type == null || point.Type == 0 || point.Type == 1)
                {   /// パルス、積算電力
                    var collectStartDate = startDate.AddMinutes(15);
                    DataRow[] pointList = notNullCalcRow.Where(row => row.Field<DateTime>("date_time") >= collectStartDate).ToArray();
                    calculatedValue = PulseCalc(point, pointList);
                }
                else if (point.Type == (int)PointInfo.POINT_PRODUCT_TYPE.ANALOG_DEMAND ||
                         point.Type == (int)PointInfo.POINT_PRODUCT_TYPE.DEMAND ||
                         point.Type == (int)PointInfo.POINT_PRODUCT_TYPE.ENERGY_COUNTER)
                {   /// アナログデマンド
                    // Demand-style types use the same 15-minute offset but reduce with the
                    // report's demand setting: 0 gives the average, 1 the maximum, and anything
                    // else the minimum.
                    var collectStartDate = startDate.AddMinutes(15);
                    DataRow[] pointList = notNullCalcRow.Where(row => row.Field<DateTime>("date_time") >= collectStartDate).ToArray();
                    calculatedValue = AnalogDemandCalc(Convert.ToInt32(reportSettingRow.Field<long>(DB.setting_report_setting.DEMAND)), point, pointList);
                }
                else if(point.Type == (int)PointInfo.POINT_PRODUCT_TYPE.ANALOG ||
                        point.Type == (int)PointInfo.POINT_PRODUCT_TYPE.ANALOG_INSTANT)
                {   /// アナログ
                    // Analog types use only hour-mark samples from one hour after the start
                    // (01:00, 02:00 …), reduced with the analog setting.
                    var collectStartDate = startDate.AddHours(1);
                    DataRow[] pointList = notNullCalcRow
                                            .Where(row => row.Field<DateTime>("date_time") >= collectStartDate)
                                            .Where(row => (row.Field<DateTime>("date_time")).Minute == 0)
                                            .ToArray();
                    calculatedValue = AnalogDemandCalc(Convert.ToInt32(reportSettingRow.Field<long>(DB.setting_report_setting.ANALOG)), point, pointList);
                }
                else
                {                                          /// 電力
                    // All remaining types are handled as power: hour-mark samples from one hour
                    // after the start, reduced by PowerCalc with the power_comp and power
                    // settings.
                    var collectStartDate = startDate.AddHours(1);
                    DataRow[] pointList = notNullCalcRow
                                            .Where(row => row.Field<DateTime>("date_time") >= collectStartDate)
                                            .Where(row => (row.Field<DateTime>("date_time")).Minute == 0)
                                            .ToArray();
                    int power_comp = Convert.ToInt32(reportSettingRow.Field<long>(DB.setting_report_setting.POWER_COMP));
                    int power = Convert.ToInt32(reportSettingRow.Field<long>(DB.setting_report_setting.POWER));
                    calculatedValue = PowerCalc(power_comp, power, point, pointList);
                }
                targetDayRow.SetField(point.IdString, calculatedValue);
            }
        }

        /// <summary>
        /// 月報計算
        /// </summary>
        /// <param name="points">参照点リスト</param>
        /// <param name="reportSettingRow">印刷設定行</param>
        /// <param name="targetMonthRow">書き込み先の月報相当行</param>
        /// <param name="dayDataTable">日報データ</param>
        private void MonthCalculation(List<PointInfo> points, DataRow reportSettingRow, DataRow targetMonthRow, DataTable dayDataTable)
        {
            foreach (PointInfo point in points)
            {
                if (IsCanceled())
                {
                    throw new TaskCanceledException();
                }
                /// 月報を返す計算処理
                double? calculatedValue = null;
                // Same type dispatch as DayCalculation, but applied to the already reduced day
                // rows without time filters. A month's pulse value is the sum of daily sums, and
                // an averaging analog value is the average of daily averages.
                DataRow[] monthData = dayDataTable.AsEnumerable().Where(row => row.Field<double?>(point.IdString) != null).ToArray();
                if (point.Type == null || point.Type == 0 || point.Type == 1)
                {   /// パルス、積算電力
                    calculatedValue = PulseCalc(point, monthData);
                }
                else if (point.Type == (int)PointInfo.POINT_PRODUCT_TYPE.ANALOG_DEMAND ||
                         point.Type == (int)PointInfo.POINT_PRODUCT_TYPE.DEMAND ||
                         point.Type == (int)PointInfo.POINT_PRODUCT_TYPE.ENERGY_COUNTER)
                {   /// デマンド
                    calculatedValue = AnalogDemandCalc(Convert.ToInt32(reportSettingRow.Field<long>(DB.setting_report_setting.DEMAND)), point, monthData);
                }
                else if(point.Type == (int)PointInfo.POINT_PRODUCT_TYPE.ANALOG ||
                        point.Type == (int)PointInfo.POINT_PRODUCT_TYPE.ANALOG_INSTANT)
                {   /// アナログ
                    calculatedValue = AnalogDemandCalc(Convert.ToInt32(reportSettingRow.Field<long>(DB.setting_report_setting.ANALOG)), point, monthData);
                }
                else
                {                                          /// 電力
                    int power_comp = Convert.ToInt32(reportSettingRow.Field<long>(DB.setting_report_setting.POWER_COMP));
                    int power = Convert.ToInt32(reportSettingRow.Field<long>(DB.setting_report_setting.POWER));
                    calculatedValue = PowerCalc(power_comp, power, point, monthData);
                }
                targetMonthRow.SetField(point.IdString, calculatedValue);
            }
        }

        /// <summary>
        /// 電力の出力処理計算
        /// </summary>
        /// <param name="power_comp">0の時絶対値で比較する</param>
        /// <param name="power">0の時最大値、それ以外は最小値を返す</param>
        /// <param name="point">参照点</param>
        /// <param name="notNullCalcRow">取得計算対象のデータのリスト</param>
        /// <returns>計算結果</returns>
        private static double? PowerCalc(int power_comp, int power, PointInfo point, DataRow[] notNullCalcRow)
        {
            // Empty input gives null. With power_comp 0, the result is the signed sample of
            // largest magnitude when power is 0 and of smallest magnitude otherwise: samples -7, 2
            // and 5 give -7 or 2. Ties take the first row MoreLinq returns.
            if (notNullCalcRow.Length == 0)
            {
                return null;
            }
            double calcValue;
            if (power_comp == 0)
            {
                if (power == 0)
                {
                    calcValue = notNullCalcRow.MaxBy(row => Math.Abs(row.Field<double>(point.IdString)))
                        .ToArray().First().Field<double>(point.IdString);
                }
                else
                {
                    calcValue = notNullCalcRow.MinBy(row => Math.Abs(row.Field<double>(point.IdString)))
                        .ToArray().First().Field<double>(point.IdString);
                }
            }
            else
            {
                /// 負の値
                DataRow[] negativeRows = notNullCalcRow.Where(row => row.Field<double?>(point.IdString) < 0).ToArray();
                /// 0以上の値
                DataRow[] positiveRows = notNullCalcRow.Where(row => row.Field<double?>(point.IdString) >= 0).ToArray();
                // With power_comp set, the samples are split by sign and the result is taken from
                // one side, chosen by power and by which sides have samples.
                if (power == 0)
                {                                        //最大値
                    if (negativeRows.Length == 0)
                    {
                        calcValue = positiveRows.Min(row => row.Field<double>(point.IdString));
                    }
                    else if (positiveRows.Length == 0)
                    {
                        calcValue = negativeRows.Min(row => row.Field<double>(point.IdString));
                    }
                    else
                    {
                        calcValue = positiveRows.Min(row => row.Field<double>(point.IdString));
                    }
                }
                else
                {                                        // 最小値
                    if (negativeRows.Length == 0)
                    {
                        calcValue = positiveRows.Max(row => row.Field<double>(point.IdString));
                    }
                    else if (positiveRows.Length == 0)
                    {
                        calcValue = negativeRows.Max(row => row.Field<double>(point.IdString));
                    }
                    else
                    {
                        calcValue = negativeRows.Max(row => row.Field<double>(point.IdString));
                    }
                }
            }
            return calcValue;
        }

        /// <summary>
        /// パルスの計算
        /// </summary>
        /// <param name="point">参照点</param>
        /// <param name="notNullCalcRow">取得計算対象のデータのリスト</param>
        /// <returns>計算結果</returns>
        private static double? PulseCalc(PointInfo point, DataRow[] notNullCalcRow)
        {
            // Empty input gives null rather than 0, so a slot without samples shows blank instead
            // of zero.
            if (notNullCalcRow.Length == 0)
            {
                return null;
            }
            return notNullCalcRow.Sum(row => row.Field<double>(point.IdString));
        }

        /// <summary>
        /// デマンドとアナログの計算
        /// </summary>
        /// <param name="analog">0の時Averegeで帰る</param>
        /// <param name="point">参照点</param>
        /// <param name="notNullCalcRow">取得計算対象のデータのリスト</param>
        /// <returns>計算結果</returns>
        private static double? AnalogDemandCalc(int analog, PointInfo point, DataRow[] notNullCalcRow)
        {
            double value;
            if (notNullCalcRow.Length == 0)
            {
                return null;
            }
            // Mode 0 averages in decimal, then rounds to the point's DecimalPoint with clamping:
            // 10.2, 10.4 and 10.5 at 1 decimal give 10.366… and then 10.4. Mode 1 returns the
            // maximum and any other mode the minimum, both unrounded.
            if (analog == 0)
            {
                value = (double)notNullCalcRow.Average(row => (decimal)row.Field<double>(point.IdString));
                value = (double)RoundValueWithOverFlow(value, Convert.ToInt32(point.DecimalPoint));
            }
            else if (analog == 1)
            {
                value = (double)notNullCalcRow.Max(row => (decimal)row.Field<double>(point.IdString));
            }
            else
            {
                value = (double)notNullCalcRow.Min(row => (decimal)row.Field<double>(point.IdString));
            }
            return value;
        }

        /// <summary>
        /// 必要なカラムを持つデータテーブルの作成
        /// </summary>
        /// <param name="points">カラムにする参照点リスト</param>
        /// <param name="cycleType">日月年報作成</param>
        /// <returns></returns>
        private DataTable MakeTable(List<PointInfo> points, ReportCommon.REPORT_TYPE cycleType)
        {
            if (IsCanceled())
            {
                throw new TaskCanceledException();
            }

            DataTable table = new DataTable();
            foreach (PointInfo point in points)
            {
                // Repeated ids get a single column. All columns are doubles, and every cell starts
                // empty, which reads back as null through Field<double?>.
                if (!table.Columns.Contains(point.IdString))
                {
                    table.Columns.Add(point.IdString, typeof(double));
                }
            }

            // Fixed row counts are 24 for day, 31 for month and 12 (POINT_START_ROW) for year;
            // ItemWrite uses the same counts for the paste area.
            int rowCount = 0;
            if (cycleType == ReportCommon.REPORT_TYPE.DAY)
            {
                rowCount = 24;
            }
            else if (cycleType == ReportCommon.REPORT_TYPE.MONTH)
            {
                rowCount = 31;
            }
            else
            {
                rowCount = POINT_START_ROW;
            }

            while (table.Rows.Count != rowCount)
            {
                DataRow newRow = table.NewRow();
                table.Rows.Add(newRow);
            }
            return table;
        }

        /// <summary>
        /// 欠損時間の値を前後時間のデータで作成し
        /// 時間の昇順にデータを並び変える
        /// </summary>
        /// <param name="sourceTable">処理対象データ</param>
        /// <param name="startTime">取得開始時間</param>
        /// <param name="endTime">取得終了時間</param>
        private static DataTable AddIndexDataRow(DataTable sourceTable, DateTime startTime, DateTime endTime)
        {
            // Each missing hour mark is added as a row holding only its time, so every hour has a
            // row to accumulate into or copy from. The existence check scans the whole table for
            // each hour.
            var startEndDateTimeList = GetDateTimeCreateList(startTime, endTime);
            foreach (var date in startEndDateTimeList)
            {
                if (sourceTable.AsEnumerable().Where(x => x.Field<DateTime>("date_time") == date).Count() == 0)
                {
                    var dataRow = sourceTable.NewRow();
                    dataRow.SetField("date_time", date);
                    sourceTable.Rows.Add(dataRow);
                }
            }
            // The result is a new, time-ordered table. CopyToDataTable throws on an empty
            // sequence, but a day window always has at least one hour mark, so rows are always
            // present.
            return sourceTable.AsEnumerable()
                              .OrderBy(x => x.Field<DateTime>("date_time"))
                              .CopyToDataTable();
        }

        /// <summary>
        /// 時間帯を求める
        /// </summary>
        /// <param name="startTime">帳票出力開始時間</param>
        /// <param name="endTime">帳票出力終了時間</param>
        private static List<DateTime> GetDateTimeCreateList(DateTime startTime, DateTime endTime)
        {

            // Lists the hour marks after the start through the end, inclusive: 08:00 to next day
            // 08:00 gives 09:00 … 08:00, 24 entries. The start itself is excluded because each
            // hour mark closes the slot before it.
            var zeroMinList = new List<DateTime>();
            /// 0分のデータ
            startTime = startTime.AddHours(1);
            for (; startTime <= endTime; startTime = startTime.AddHours(1))
            {
                zeroMinList.Add(startTime);
            }
            return zeroMinList;
        }
    }
}
