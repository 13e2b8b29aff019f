/*
 * Registers and runs this program's jobs on the Scheduler singleton: automatic Edgecross and
 * EcoServerⅢ collection, the aggregation and calculation chain after collection, report and
 * dashboard notices, automatic and manual energy-loss extraction and cause diagnosis, manual
 * collection, manual input/edit and compute, and line deletion. Start methods build
 * Scheduler.TaskInfo entries whose ExecuteProcess delegates are the private process methods, and
 * stop methods remove those entries by task name. A collection task opens one transaction over two
 * SQLite instances and keeps it open through static fields. It then queues an after-collection
 * task, which commits or rolls back. Data passes between steps in TaskInfo.UserData, whose type
 * depends on the task name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace EdgeApp.Main
{
    /// <summary>
    /// EdgeMaintenanceSchedulerタスクスケジューラクラス
    /// 
    /// </summary>
    public static class EdgeScheduler
    {

        /// <summary>
        /// ログの日時表示フォーマット
        /// </summary>
        private const string LOG_FORMAT_DATETIME = "yyyy/MM/dd HH:mm";

        /// <summary>収集フォルダ/ファイルの状態(1:収集済)</summary>
        private const int COLLECT_STATUS_ALREADY = 1;

        #region 優先度

        /// <summary>Edgecross収集残渣確認処理の優先度</summary>
        private const int PRIORITY_COLLECTION_EDGECROSS = 10;

        /// <summary>EcoServerⅢ収集処理の優先度</summary>
        private const int PRIORITY_COLLECTION_ECOSERVER = 20;

        /// <summary>画面表示更新処理の優先度</summary>
        private const int PRIORITY_DASHBOARDUPDATE = 30;

        /// <summary>HTML出力処理の優先度</summary>
        private const int PRIORITY_DASHBOARDHTML = 40;

        /// <summary>CSV出力処理の優先度</summary>
        private const int PRIORITY_DATA_OUTPUT = 50;

        /// <summary>日報作成処理の優先度</summary>
        private const int PRIORITY_REPORT_DAILY = 60;

        /// <summary>月報作成処理の優先度</summary>
        private const int PRIORITY_REPORT_MONTHLY = 70;

        /// <summary>年報作成処理の優先度</summary>
        private const int PRIORITY_REPORT_YEARLY = 80;

        /// <summary>要因分析処理の優先度</summary>
        private const int PRIORITY_DIAGNOSIS = 25;

        /// <summary>手動収集処理の優先度</summary>
        private const int PRIORITY_MANUAL_COLLECTION = 900;

        /// <summary>手動データ入力/編集の優先度</summary>
        private const int PRIORITY_MANUAL_DATA_INPUT_EDIT = 910;

        /// <summary>手動演算処理の優先度</summary>
        private const int PRIORITY_MANUAL_COMPUTE = 920;

        /// <summary>手動帳票作成処理の優先度</summary>
        private const int PRIORITY_MANUAL_REPORT = 930;

        /// <summary>計測点設定削除処理の優先度</summary>
        private const int PRIORITY_DELETE_POINT = 950;

        /// <summary>ダッシュボード一斉更新処理の優先度</summary>
        public const int PRIORITY_ONESHOT = 1000;

        /// <summary>収集完了後処理の優先度</summary>
        private const int PRIORITY_AFTER_COLLECTION = 0;

        /// <summary>手動エネルギーロス抽出処理の優先度</summary>
        private const int PRIORITY_MANUAL_ENERGYLOSS = 960;

        /// <summary>手動診断処理の優先度</summary>
        private const int PRIORITY_MANUAL_DIAGNOSIS = 970;

        /// <summary>診断設定削除処理の優先度</summary>
        private const int PRIORITY_DELETE_LINEINFO = 980;

        /// <summary>SHIFT-JISのCode Pageの値</summary>
        private const int ENCODING_SHIFT_JIS_ID = 932; // 日本語 (シフト JIS)

        /// <summary>UTF-8のCode Pageの値</summary>
        private const int ENCODING_UTF_8_ID = 65001; // UTF-8

        #endregion

        #region タスク名

        /// <summary>Edgecross収集残渣確認タスク名</summary>
        public const string TASKNAME_COLLECTION_EDGECROSS = "CollectionEdgecross";

        /// <summary>EcoServerⅢ収集タスク名</summary>
        public const string TASKNAME_COLLECTION_ECOSERVER = "CollectionEcoServer";

        /// <summary>収集後処理タスク名</summary>
        public const string TASKNAME_AFTER_COLLECTION = "AutoCollection";

        /// <summary>収集後処理タスク名（手動時）</summary>
        public const string TASKNAME_MANUAL_AFTER_COLLECTION = "ManualAfterCollection";

        /// <summary>画面表示更新タスク名</summary>
        public const string TASKNAME_DASHBOARDUPDATE = "DashboardUpdate";

        /// <summary>HTML出力タスク名</summary>
        public const string TASKNAME_DASHBOARDHTML = "DashboardHTML";

        /// <summary>CSV出力タスク名</summary>
        public const string TASKNAME_DATA_OUTPUT = "DataOutput";

        /// <summary>日報作成タスク名</summary>
        public const string TASKNAME_REPORT_DAILY = "ReportDaily";

        /// <summary>月報作成タスク名</summary>
        public const string TASKNAME_REPORT_MONTHLY = "ReportMonthly";

        /// <summary>年報作成タスク名</summary>
        public const string TASKNAME_REPORT_YEARLY = "ReportYearly";

        /// <summary>手動収集タスク名</summary>
        public const string TASKNAME_MANUAL_COLLECTION = "ManualCollection";

        /// <summary>手動データ入力/編集タスク名</summary>
        public const string TASKNAME_MANUAL_DATA_INPUT_EDIT = "ManualDataInputEdit";

        /// <summary>手動演算タスク名</summary>
        public const string TASKNAME_MANUAL_COMPUTE = "ManualCompute";

        /// <summary>手動帳票作成タスク名</summary>
        public const string TASKNAME_MANUAL_REPORT = "ManualReport";

        /// <summary>下位システム設定削除処理タスク名</summary>
        public const string TASKNAME_DELETE_LOW_SYSTEM = "DeleteLowSystem";

        /// <summary>計測点設定削除処理タスク名</summary>
        public const string TASKNAME_DELETE_POINT = "DeletePoint";

        /// <summary>要因分析タスク名</summary>
        public const string TASKNAME_DIAGNOSIS = "AutoDiagnosis";
        /// <summary>
        /// Task name of the one-off task queued by StartManualDiagnosis. Unlike the automatic
        /// diagnosis task it carries its own ManualDiagnosisData and runs once, at the time of the
        /// request.
        /// </summary>
        public const string TASKNAME_MANUAL_DIAGNOSIS = "ManualDiagnosis";

        /// <summary>診断設定削除処理タスク名</summary>
        public const string TASKNAME_DELETE_LINEINFO = "DeleteLineInfo";

        /// <summary>エネルギーロス抽出処理タスク名</summary>
        public const string TASKNAME_ENERGYLOSS = "EnergylossExtract";
        /// <summary>
        /// Task name used by StartmanualEnergylossExtract. AutoDiagnosisProcess calls the same
        /// extraction method directly with the AUTO type and queues nothing under this name.
        /// </summary>
        public const string TASKNAME_MANUAL_ENERGYLOSS = "ManualEnergylossExtract";

        #endregion

        #region プロパティ
        /// <summary>AetoCollectorForEdgecrossフォルダの監視タスクを動かすフラグ</summary>
        public static bool IsRunAutoCollect { get; set; } = false;

        /// <summary>画面表示更新タスクを動かすフラグ</summary>
        public static bool IsRunDashboardUpdate { get; set; } = false;

        /// <summary>Dashboard.htmlとmessage.txtを作る処理を動かすフラグ</summary>
        public static bool IsRunDashboardHTML { get; set; } = false;

        /// <summary>CSV出力処理を動かすフラグ</summary>
        public static bool IsRunDataOutput { get; set; } = false;

        /// <summary>日報月報年報作成処理を動かすフラグ</summary>
        public static bool IsRunReport { get; set; } = false;

        /// <summary>要因分析タスクを動かすフラグ</summary>
        public static bool IsRunAutoDiagnosis { get; set; } = false;

        /// <summary>最終の要因分析タスク実行日時</summary>
        public static DateTime lastAutoDiagnosisExcuteDateTime { get; set; } = new DateTime(1900, 1, 1);

        /// <summary>
        /// 自動収集ハンドラ
        /// </summary>
        public static Action ObserverStartAutoCollect { get; set; } = null;
        /// <summary>
        /// Raised by StartAutoDiagnosis after the diagnosis task has been added. A null handler is
        /// skipped by the null-conditional call.
        /// </summary>
        public static Action ObserverStartAutoDiagnosis { get; set; } = null;
        /// <summary>
        /// 画面表示更新ハンドラ
        /// </summary>
        public static Action ObserverStartDashboardUpdate { get; set; } = null;

        /// <summary>
        /// 画面表示更新ハンドラ
        /// </summary>
        public static Action ObserverStopDashboardUpdate { get; set; } = null;
        #endregion

        #region 変数

        /// <summary>トランザクション稼働フラグ</summary>
        private static bool _transactionProcessing = false;

        /// <summary>トランザクションの収集対象下位システム一覧</summary>
        private static DataRow[] _transactionTargetLowSystems = null;

        /// <summary>計測時間用ストップウォッチ</summary>
        private static Stopwatch transactionStopWatch;
        /// <summary>
        /// Overall timer shared by the collection, input/edit and compute tasks. The starting task
        /// calls Start, and the last step of the chain stops, prints and resets it:
        /// AfterCollectionProcess for collection, and the end of the manual process for the other
        /// two. AutoDiagnosisProcess replaces the instance with a new one for its own timing.
        /// </summary>
        private static Stopwatch sw1 = new Stopwatch();

        /// <summary>収集結果一覧</summary>
        private static List<CollectResult> _collectResults = new List<CollectResult>();

        /// <summary>自動収集と同時刻イベント発生時フラグ</summary>
        private static bool _simultaneousFlag = false;

        #endregion

        #region メソッド

        /// <summary>
        /// タスクスケジューラを動かすのに必要な初期処理
        /// </summary>
        public static void SchedulerRun()
        {
            // The captured time is only printed. No task is registered in this method; the Start
            // methods add tasks to the same Scheduler.Instance separately.
            var now = DateTime.Now;                                        //起動時刻を
            Console.WriteLine(string.Format("起動時刻:{0}", now.ToString()));

            Scheduler.Instance.Run();
        }

        /// <summary>
        /// 全タスク起動
        /// </summary>
        /// <param name="now">執行開始日時</param>
        public static void StartAll(DateTime now)
        {
            // Collection is registered first. The diagnosis, dashboard, HTML and CSV tasks added
            // after it name TASKNAME_AFTER_COLLECTION as PrevTaskName and carry no ExecuteTime.
            // The report tasks instead get fixed times computed from now.
            StartAutoCollect(now);
            StartAutoDiagnosis(now);
            StartDashboardUpdate(now);
            StartDashboardHTML(now);
            StartDataOutput(now);
            // Only StartAutoCollect and the report tasks use now. The other start methods called
            // here take the parameter without reading it.
            StartReportTasks(now);
        }

        /// <summary>
        /// 全タスク停止
        /// </summary>
        /// <param name="now">執行開始日時</param>
        public static void StopAll(DateTime now)
        {
            // Each stop method clears its IsRun flag and removes its tasks by name.
            // StopAutoCollect also removes a pending TASKNAME_AFTER_COLLECTION entry. The now
            // parameter of this method is not read.
            StopAutoCollect();
            StopAutoDiagnosis();
            StopDashboardUpdate();
            StopDashboardHTML();
            StopDataOutput();
            // Removing the report tasks also ends their self-renewing chain, because each next
            // report time is only added from inside a running report task.
            StopReportTasks();
        }

        /// <summary>
        /// CSV出力処理起動
        /// </summary>
        /// <param name="now">執行開始日時</param>
        public static void StartDataOutput(DateTime now)
        {
            // The flag is public state for other code to read. DataOutputProcess itself does not
            // check it.
            IsRunDataOutput = true;

            // No ExecuteTime is set. The cyclic task names TASKNAME_AFTER_COLLECTION as
            // PrevTaskName, so it is tied to the after-collection step rather than to a clock
            // time. DataOutputProcess only prints a notice and returns OK.
            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_DATA_OUTPUT,
                PrevTaskName = TASKNAME_AFTER_COLLECTION,
                isCyclic = true,
                Priority = PRIORITY_DATA_OUTPUT,
                ExecuteProcess = DataOutputProcess
            };
            Scheduler.Instance.AddTask(taskInfo);
        }

        /// <summary>
        /// CSV出力処理停止
        /// </summary>
        public static void StopDataOutput()
        {
            IsRunDataOutput = false;
            Scheduler.Instance.RemoveTask(TASKNAME_DATA_OUTPUT);
        }

        /// <summary>
        /// HTML出力処理起動
        /// </summary>
        /// <param name="now">執行開始日時</param>
        public static void StartDashboardHTML(DateTime now)
        {
            // Same pattern as the CSV task: the flag is set first and the task is registered
            // second. Only the task name, priority and process delegate differ.
            IsRunDashboardHTML = true;

            // Like the CSV task this one follows TASKNAME_AFTER_COLLECTION.
            // DashboardHTMLOutputProcess only prints a notice, and the file output is left to the
            // screen side.
            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_DASHBOARDHTML,
                PrevTaskName = TASKNAME_AFTER_COLLECTION,
                isCyclic = true,
                Priority = PRIORITY_DASHBOARDHTML,
                ExecuteProcess = DashboardHTMLOutputProcess
            };
            Scheduler.Instance.AddTask(taskInfo);
        }

        /// <summary>
        /// HTML出力処理停止
        /// </summary>
        public static void StopDashboardHTML()
        {
            // Flag and task are cleared together, so IsRunDashboardHTML reads false as soon as the
            // task is gone.
            IsRunDashboardHTML = false;
            Scheduler.Instance.RemoveTask(TASKNAME_DASHBOARDHTML);
        }


        /// <summary>
        /// 画面表示更新処理起動（左メニューの期間切り替え用。1度だけ起動する）
        /// </summary>
        /// <param name="now">起動日時</param>
        public static void StartDashboardUpdateOnce(DateTime now)
        {
            // A one-off run at the given time with no predecessor task. It reuses
            // TASKNAME_DASHBOARDUPDATE, the name of the cyclic update task, but changes neither
            // IsRunDashboardUpdate nor the observers.
            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_DASHBOARDUPDATE,
                ExecuteTime = now,
                PrevTaskName = null,
                isCyclic = false,
                Priority = PRIORITY_DASHBOARDUPDATE,
                ExecuteProcess = DashboardUpdateProcess
            };
            Scheduler.Instance.AddTask(taskInfo);
        }
        /// <summary>
        /// 画面表示更新処理起動（30分に一度）
        /// </summary>
        /// <param name="now">起動日時</param>
        public static void StartDashboardUpdate(DateTime now)
        {
            // Unlike the one-off variant, the cyclic start sets the flag, registers the task
            // behind the after-collection step, and then notifies ObserverStartDashboardUpdate.
            IsRunDashboardUpdate = true;

            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_DASHBOARDUPDATE,
                PrevTaskName = TASKNAME_AFTER_COLLECTION,
                isCyclic = true,
                Priority = PRIORITY_DASHBOARDUPDATE,
                ExecuteProcess = DashboardUpdateProcess
            };
            Scheduler.Instance.AddTask(taskInfo);

            // The observer is called after AddTask, so a handler runs with the cyclic task already
            // registered.
            ObserverStartDashboardUpdate?.Invoke();
        }

        /// <summary>
        /// 画面表示更新処理停止
        /// </summary>
        public static void StopDashboardUpdate()
        {
            // The stop observer is raised only after the flag is cleared and the task removed, the
            // mirror order of StartDashboardUpdate.
            IsRunDashboardUpdate = false;
            Scheduler.Instance.RemoveTask(TASKNAME_DASHBOARDUPDATE);

            ObserverStopDashboardUpdate?.Invoke();
        }
        /// <summary>
        /// 日報、月報、年報作成処理
        /// </summary>
        /// <param name="now">起動日時</param>
        public static void StartReportTasks(DateTime now)
        {
            // The three report tasks are non-cyclic and have explicit times. When one runs, its
            // process method adds the next occurrence with a freshly computed time, which keeps
            // the daily, monthly and yearly chains going.
            IsRunReport = true;

            // The daily time is the next occurrence of the configured hour and minute at or after
            // now.
            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_REPORT_DAILY,
                ExecuteTime = MakeDailyReportExecuteTime(now),
                isCyclic = false,
                Priority = PRIORITY_REPORT_DAILY,
                ExecuteProcess = ReportDailyProcess
            };
            Scheduler.Instance.AddTask(taskInfo);

            // The monthly time depends on the configured day and on month lengths.
            // MakeMonthlyReportExecuteTime moves a day that a month lacks to the first of the next
            // month.
            taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_REPORT_MONTHLY,
                ExecuteTime = MakeMonthlyReportExecuteTime(now),
                isCyclic = false,
                Priority = PRIORITY_REPORT_MONTHLY,
                ExecuteProcess = ReportMonthlyProcess
            };
            Scheduler.Instance.AddTask(taskInfo);

            // The yearly time combines the configured month with the monthly day setting.
            // MakeYearlyReportExecuteTime applies the same rule for a day the month lacks.
            taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_REPORT_YEARLY,
                ExecuteTime = MakeYearlyReportExecuteTime(now),
                isCyclic = false,
                Priority = PRIORITY_REPORT_YEARLY,
                ExecuteProcess = ReportYearlyProcess
            };
            Scheduler.Instance.AddTask(taskInfo);
        }

        /// <summary>
        /// 日報の作成実行日時作成
        /// </summary>
        /// <param name="now">起動日時</param>
        /// <returns>日報の作成実行日時</returns>
        private static DateTime MakeDailyReportExecuteTime(DateTime now)
        {
            // Only the hour and minute of the configured daily time are used, and seconds are
            // fixed at 0. The monthly and yearly calculations read this same daily time.
            int hour = SystemSettings.Instance.ReportAutoCreateTimeDaily.Hour;
            int minute = SystemSettings.Instance.ReportAutoCreateTimeDaily.Minute;

            //設定ファイルで指定された時刻を今日の実行時間とする
            DateTime exeTime = new DateTime(now.Year, now.Month, now.Day, hour, minute, 0);

            //指定された時刻が起動時刻以前ならば明日の実行時間とする
            if (exeTime < now)
            {
                // Example: with 08:30 set and now 09:00, today 08:30 is earlier, so tomorrow 08:30
                // is returned. When now is exactly 08:30:00 today's time is kept, because the test
                // is strictly earlier.
                exeTime = exeTime.AddDays(1);
            }

            // The result is never earlier than now.
            return exeTime;
        }

        /// <summary>
        /// 月報の作成実行日時作成
        /// </summary>
        /// <param name="now">起動日時</param>
        /// <returns>月報の作成実行日時</returns>
        private static DateTime MakeMonthlyReportExecuteTime(DateTime now)
        {
            DateTime exeTime;

            // Monthly and yearly reports run at the daily report's hour and minute, and day is the
            // configured day of the month. day must be at least 1, because a day of 0 reaches a
            // DateTime constructor below and throws.
            int hour = SystemSettings.Instance.ReportAutoCreateTimeDaily.Hour;
            int minute = SystemSettings.Instance.ReportAutoCreateTimeDaily.Minute;
            int day = SystemSettings.Instance.ReportAutoCreateTimeMonthly;

            // These steps give the last day of the previous month at the run time. The first of
            // last month plus one month is the first of this month, and one day less is the last
            // day before it. Example: now 2023-03-10 gives 2023-02-28.
            DateTime lastMonth = now.AddMonths(-1);
            DateTime lastMonthDate = new DateTime(lastMonth.Year, lastMonth.Month, 1, hour, minute, 0);
            lastMonthDate = lastMonthDate.AddMonths(1);
            DateTime lastDate = lastMonthDate.AddDays(-1);

            // When the previous month has fewer days than the configured day, that month's run
            // falls on the first of the current month. Example: day 31, time 08:00, now 2023-03-01
            // 00:10. February has 28 days, so 2023-03-01 08:00 is returned because it has not
            // passed yet.
            if (lastDate.Day < day)
            {
                exeTime = lastDate.AddDays(1);
                if (exeTime >= now)
                {
                    // This early return is taken only while the first of this month at the run
                    // time is still ahead. Otherwise the current month is computed below.
                    return exeTime;
                }
            }

            // Same construction for the current month: its last day at the run time, used to see
            // whether the configured day exists this month.
            DateTime tempDate = new DateTime(now.Year, now.Month, 1, hour, minute, 0);
            tempDate = tempDate.AddMonths(1);
            DateTime currentDate = tempDate.AddDays(-1);

            // If the current month lacks the configured day, its run moves to the first of next
            // month, which is always after now. Otherwise the configured day of this month is
            // used.
            if (currentDate.Day < day)
            {
                exeTime = currentDate.AddDays(1);
            }
            else
            {
                // The configured day fits this month, so it is used directly with the daily hour
                // and minute.
                exeTime = new DateTime(now.Year, now.Month, day, hour, minute, 0);
            }

            // Only the configured-day case can be in the past here. Example: day 15, now
            // 2023-03-20 gives 2023-03-15, which has passed, so one month is added to reach
            // 2023-04-15. April has 30 days, so that date stays.
            if (exeTime < now)
            {
                // AddMonths clamps to the month's last day, and the short-month check after it
                // then moves the run to the first of the following month. Example: day 31 at
                // 08:00, now 2023-01-31 10:00. 2023-01-31 08:00 has passed, AddMonths gives
                // 2023-02-28, and 28 is below 31, so 2023-03-01 08:00 is returned.
                exeTime = exeTime.AddMonths(1);
                DateTime execDate = new DateTime(exeTime.Year, exeTime.Month, 1, hour, minute, 0);
                execDate = execDate.AddMonths(1);
                DateTime endDate = execDate.AddDays(-1);
                if (endDate.Day < day)
                {
                    exeTime = endDate.AddDays(1);
                }

            }

            // The returned time is either the configured day of some month or the first of a month
            // that follows a month too short for that day.
            return exeTime;
        }

        /// <summary>
        /// 年報の作成実行日時作成
        /// </summary>
        /// <param name="now">起動日時</param>
        /// <returns>年報の作成実行日時</returns>
        private static DateTime MakeYearlyReportExecuteTime(DateTime now)
        {
            DateTime exeTime;

            int hour = SystemSettings.Instance.ReportAutoCreateTimeDaily.Hour;
            int minute = SystemSettings.Instance.ReportAutoCreateTimeDaily.Minute;
            int day = SystemSettings.Instance.ReportAutoCreateTimeMonthly;
            // month must be 1 to 12, or the constructor below throws. The day comes from the
            // monthly setting, so a yearly report shares its day with the monthly one.
            int month = SystemSettings.Instance.ReportAutoCreateTimeYearly;

            // These steps give the last day of the configured month in the current year, used to
            // see whether that month has the configured day.
            DateTime tempDate = new DateTime(now.Year, month, 1, hour, minute, 0);
            tempDate = tempDate.AddMonths(1);
            DateTime currentDate = tempDate.AddDays(-1);

            // A month shorter than the configured day moves the run to the first of the following
            // month. Example: month 2, day 30, year 2023. February has 28 days, so the run is
            // 2023-03-01 at the run time.
            if (currentDate.Day < day)
            {
                exeTime = currentDate.AddDays(1);
            }
            else
            {
                exeTime = new DateTime(now.Year, month, day, hour, minute, 0);
            }

            // Example: month 4, day 1, now 2023-06-10. 2023-04-01 has passed, so one year is added
            // to reach 2024-04-01. April has 30 days, so that date is kept.
            if (exeTime < now)
            {
                // After adding a year the configured month is checked again in the new year.
                // Example: month 2, day 29, now 2023-06-01. The 2023 value is 2023-03-01, which
                // has passed, so it becomes 2024-03-01. February 2024 has 29 days, which is not
                // below 29, so 2024-03-01 is returned unchanged.
                exeTime = exeTime.AddYears(1);
                DateTime execDate = new DateTime(exeTime.Year, month, 1, hour, minute, 0);
                execDate = execDate.AddMonths(1);
                DateTime endDate = execDate.AddDays(-1);
                if (endDate.Day < day)
                {
                    // Reached when the configured month is also too short in the next year. The
                    // run then becomes the first of the month after it.
                    exeTime = endDate.AddDays(1);
                }

            }

            // Like the monthly result this is recomputed from DateTime.Now each time the yearly
            // task runs.
            return exeTime;
        }

        /// <summary>
        /// 日報、月報、年報作成処理停止
        /// </summary>
        public static void StopReportTasks()
        {
            IsRunReport = false;
            Scheduler.Instance.RemoveTask(TASKNAME_REPORT_DAILY);
            Scheduler.Instance.RemoveTask(TASKNAME_REPORT_MONTHLY);
            // Once all three names are removed, no report task is left to add a successor, so the
            // chains stay stopped until StartReportTasks runs again.
            Scheduler.Instance.RemoveTask(TASKNAME_REPORT_YEARLY);
        }

        /// <summary>
        /// 自動収集処理起動
        /// </summary>
        /// <param name="now">執行開始日時</param>
        public static void StartAutoCollect(DateTime now)
        {
            // The flag is set before the two collection tasks are added, and StopAutoCollect
            // clears it after removal.
            IsRunAutoCollect = true;


            //Edgecross残渣確認処理
            DateTime execTime;
            // The Edgecross task's first run is placed on the next cycle boundary, and it then
            // repeats every EdgeCrossCollectCycle minutes.
            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_COLLECTION_EDGECROSS,
            };

            // The cycle in minutes. A value of 0 would reach the minute division below and throw
            // DivideByZeroException.
            int min_unit = SystemSettings.Instance.EdgeCrossCollectCycle;
            if (min_unit == 60)
            {
                //60分周期の場合、次の0分に時刻0分治に戻す
                execTime = now.AddHours(1);
                // Example: now 10:20 with a 60-minute cycle gives 11:00:00.
                taskInfo.ExecuteTime = new DateTime(execTime.Year, execTime.Month, execTime.Day, execTime.Hour, 0, 0);
            }
            else
            {
                //60分以外の場合は次に入る0、15、30、45分の時刻に戻す
                execTime = now.AddMinutes(min_unit);
                // now plus one cycle, with the minute floored to a multiple of the cycle and the
                // seconds dropped. Example: cycle 15 and now 10:20 give 10:35, floored to 10:30;
                // cycle 30 and now 10:50 give 11:20, floored to 11:00. The result is always after
                // now and at most one cycle ahead.
                taskInfo.ExecuteTime = new DateTime(execTime.Year, execTime.Month, execTime.Day, execTime.Hour, ((execTime.Minute / (int)min_unit) * (int)min_unit), 0);
            }

            // Cyclic with MinuteInterval set to the same cycle, so later runs follow the same step
            // as the first.
            taskInfo.isCyclic = true;
            taskInfo.MinuteInterval = min_unit;
            taskInfo.Priority = PRIORITY_COLLECTION_EDGECROSS;
            taskInfo.ExecuteProcess = EdgecrossCollectProcess;

            Scheduler.Instance.AddTask(taskInfo);

            //EcoServerIII収集処理
            //次の設定時刻を決定する
            var taskInfo2 = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_COLLECTION_ECOSERVER,
            };

            var exeDayTime = new DateTime(now.Year, now.Month, now.Day, now.Hour, SystemSettings.Instance.EcoServerCollectTime, 0);
            if (now > exeDayTime)
            {
                exeDayTime = exeDayTime.AddHours(1);
            }
            // The EcoServerⅢ task uses the configured minute of the current hour (0 to 59, or the
            // constructor throws), moved to the next hour once now has passed it. Example: minute
            // 5 at 10:20 gives 11:05; minute 30 at 10:20 gives 10:30. A time equal to now is kept.
            taskInfo2.ExecuteTime = exeDayTime;

            taskInfo2.isCyclic = true;
            // HourInterval 1 repeats the EcoServerⅢ task every hour at the same minute.
            taskInfo2.HourInterval = 1;
            taskInfo2.Priority = PRIORITY_COLLECTION_ECOSERVER;
            taskInfo2.ExecuteProcess = EcoServerCollectProcess;

            // Both collection tasks can land on the same time, for example a 60-minute Edgecross
            // cycle and EcoServerⅢ minute 0. EdgecrossCollectProcess detects this from their
            // ExecuteTime values, and the two runs then share one transaction and one
            // after-collection step.
            Scheduler.Instance.AddTask(taskInfo2);

            // The observer is raised after both collection tasks are registered.
            ObserverStartAutoCollect?.Invoke();
        }

        /// <summary>
        /// 自動収集処理停止
        /// </summary>
        public static void StopAutoCollect()
        {
            // The flag is cleared before the tasks are removed, mirroring the start order.
            IsRunAutoCollect = false;
            Scheduler.Instance.RemoveTask(TASKNAME_COLLECTION_EDGECROSS);
            Scheduler.Instance.RemoveTask(TASKNAME_COLLECTION_ECOSERVER);
            // Removing TASKNAME_AFTER_COLLECTION drops an after-collection step that a finished
            // automatic collection had queued. TASKNAME_MANUAL_AFTER_COLLECTION is not touched
            // here.
            Scheduler.Instance.RemoveTask(TASKNAME_AFTER_COLLECTION);
        }

        /// <summary>
        /// 手動収集処理起動
        /// </summary>
        /// <param name="collectData">収集対象フォルダ/ファイル情報一覧</param>
        /// <param name="progresReport">進捗通知用コールバック関数</param>
        /// <param name="isCollectionPeriod">収集期間を起点とすることのチェック</param>
        public static void StartManualCollect(List<ManualCollectData> collectData, Action<object, object> progresReport = null, bool isCollectionPeriod =false)
        {
            // A null list is rejected before anything is queued. An empty list is not rejected
            // here.
            if (collectData == null)
            {
                throw new ArgumentNullException();
            }
            // ExecuteTime is the request time, so the manual task is due at once. PeriodManagement
            // and Collection later use this same time as their reference.
            var now = DateTime.Now;

            // 収集対象を下位システム内で昇順にソートして先頭から収集処理する
            SortManualCollectData(ref collectData);

            // UserData holds the sorted list. PeriodManagementProcess and
            // ManualCollectConvertProcess both cast it back to List<ManualCollectData>, and
            // isCollectionPeriod is passed on to the detailed-data retention step.
            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_MANUAL_COLLECTION,
                ExecuteTime = now,
                isCyclic = false,
                Priority = PRIORITY_MANUAL_COLLECTION,
                UserData = collectData,
                ProgressReport = progresReport,
                isCollectionPeriod = isCollectionPeriod,
                ExecuteProcess = ManualCollectProcess
            };
            Scheduler.Instance.AddTask(taskInfo);
        }

        /// <summary>
        /// 自動診断処理起動
        /// </summary>
        /// <param name="now">執行開始日時</param>
        public static void StartAutoDiagnosis(DateTime now)
        {
            // The flag only reports state. AutoDiagnosisProcess decides from the clock whether an
            // entry does any work.
            IsRunAutoDiagnosis = true;

            // Registered with PrevTaskName TASKNAME_AFTER_COLLECTION and no ExecuteTime, like the
            // dashboard tasks. The once-per-business-day limit is kept inside AutoDiagnosisProcess
            // through lastAutoDiagnosisExcuteDateTime.
            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_DIAGNOSIS,
                PrevTaskName = TASKNAME_AFTER_COLLECTION,
                isCyclic = true,
                Priority = PRIORITY_DIAGNOSIS,
                ExecuteProcess = AutoDiagnosisProcess
            };
            Scheduler.Instance.AddTask(taskInfo);

            // Raised after the task is registered. StopAutoDiagnosis has no matching stop
            // observer.
            ObserverStartAutoDiagnosis?.Invoke();
        }
        /// <summary>
        /// 自動診断処理停止
        /// </summary>
        public static void StopAutoDiagnosis()
        {
            // lastAutoDiagnosisExcuteDateTime is left as it is, so a restart on the same business
            // day does not repeat that day's work.
            IsRunAutoDiagnosis = false;
            Scheduler.Instance.RemoveTask(TASKNAME_DIAGNOSIS);
        }

        /// <summary>
        /// 手動診断処理起動
        /// </summary>
        /// <param name="diagnosisData">診断設定データ</param>
        public static void StartManualDiagnosis(ManualDiagnosisData diagnosisData)
        {
            // Null data is rejected before queuing. ManualDiagnosisProcess casts UserData back to
            // ManualDiagnosisData and passes it to the diagnosis as given.
            if (diagnosisData == null)
            {
                throw new ArgumentNullException();
            }
            var now = DateTime.Now;

            // A one-off task at the request time with no predecessor, so it does not wait for any
            // collection.
            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_MANUAL_DIAGNOSIS,
                ExecuteTime = now,
                isCyclic = false,
                Priority = PRIORITY_MANUAL_DIAGNOSIS,
                UserData = diagnosisData,
                ExecuteProcess = ManualDiagnosisProcess
            };
            Scheduler.Instance.AddTask(taskInfo);

        }
        /// <summary>
        /// Queues a one-off extraction for the given range at the current time. Both arguments are
        /// value types, so no null check applies.
        /// </summary>
        public static void StartmanualEnergylossExtract(DateTime startDate, DateTime endDate)
        {
            var now = DateTime.Now;

            // The tuple order (start, end, extract type) is the order in which
            // ManualEnergylossExtract reads Item1 to Item3. AutoDiagnosisProcess builds the same
            // tuple with the AUTO type.
            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_MANUAL_ENERGYLOSS,
                ExecuteTime = now,
                isCyclic = false,
                Priority = PRIORITY_MANUAL_ENERGYLOSS,
                UserData = new Tuple<object, object, object>(startDate, endDate, EdgeApp.EnergylossExtract.EnergylossExtract.EXTRACT_TYPE.MANUAL),
                ExecuteProcess = ManualEnergylossExtract
            };
            Scheduler.Instance.AddTask(taskInfo);

        }
        /// <summary>
        /// 手動入力/編集処理起動
        /// </summary>
        /// <param name="inputEditData">手動入力/編集処理対象データテーブル</param>
        /// <param name="progresReport">進捗通知用コールバック関数</param>
        public static void StartManualDataInputEdit(DataTable inputEditData, Action<object, object> progresReport = null)
        {
            // A null table is rejected. ManualDataInputEditStartLog needs a date_time column typed
            // DateTime, and InputEditDataProcess replaces this table in UserData with a
            // ManualComputeData once the data is saved.
            if (inputEditData == null)
            {
                throw new ArgumentNullException();
            }
            var now = DateTime.Now;

            // ProgressReport receives step numbers 1 to 8 of 8 from ManualDataInputEditProcess.
            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_MANUAL_DATA_INPUT_EDIT,
                ExecuteTime = now,
                isCyclic = false,
                Priority = PRIORITY_MANUAL_DATA_INPUT_EDIT,
                UserData = inputEditData,
                ProgressReport = progresReport,
                ExecuteProcess = ManualDataInputEditProcess
            };
            Scheduler.Instance.AddTask(taskInfo);
        }
        /// <summary>
        /// 手動演算処理起動
        /// </summary>
        /// <param name="computeDate">計測点一覧</param>
        /// <param name="progresReport">進捗通知用コールバック関数</param>
        public static void StartManualCompute(ManualComputeData computeDate, Action<object, object> progresReport = null)
        {
            // The manual branches of the time-zone, formula and specific-consumption steps read
            // UserData as ManualComputeData. Its StartDateTime, EndDateTime and DetailData set the
            // daily windows and the point filter.
            if (computeDate == null)
            {
                throw new ArgumentNullException();
            }
            var now = DateTime.Now;

            // ProgressReport receives step numbers 1 to 5 of 5 from ManualComputeProcess.
            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_MANUAL_COMPUTE,
                ExecuteTime = now,
                isCyclic = false,
                Priority = PRIORITY_MANUAL_COMPUTE,
                UserData = computeDate,
                ProgressReport = progresReport,
                ExecuteProcess = ManualComputeProcess
            };
            Scheduler.Instance.AddTask(taskInfo);
        }

        /// <summary>
        /// 手動帳票作成処理起動
        /// データ引き渡し用のクラスを作るのが面倒なので
        /// 今回はデータ引き渡し無しで作成
        /// </summary>
        public static void StartManualReport()
        {
            // No data is attached. ManualReportProcess only prints a notice and returns OK.
            var now = DateTime.Now;

            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_MANUAL_REPORT,
                ExecuteTime = now,
                isCyclic = false,
                Priority = PRIORITY_MANUAL_REPORT,
                ExecuteProcess = ManualReportProcess
            };
            Scheduler.Instance.AddTask(taskInfo);
        }

        /// <summary>
        /// 収集後処理起動
        /// </summary>
        /// <param name="taskInfo">収集タスク情報</param>
        /// <param name="collectResults">収集結果一覧</param>
        private static void StartAfterCollect(Scheduler.TaskInfo taskInfo, List<CollectResult> collectResults)
        {
            // The follow-up task is non-cyclic, gets priority 0 and records the collecting task's
            // name as PrevTaskName. CountLowSystemProcess, CollectInfoUpdateProcess and
            // AfterCollectionProcess test that name to tell manual from automatic collection.
            var next = new Scheduler.TaskInfo()
            {
                PrevTaskName = taskInfo.TaskName,
                Priority = PRIORITY_AFTER_COLLECTION,
                isCyclic = false
            };

            // Manual collection gets its own follow-up name, and both automatic collectors share
            // TASKNAME_AFTER_COLLECTION. The time-zone and calculation steps accept either name
            // for their collection-result branch.
            if (next.PrevTaskName.Equals(EdgeScheduler.TASKNAME_MANUAL_COLLECTION))
            {
                next.TaskName = EdgeScheduler.TASKNAME_MANUAL_AFTER_COLLECTION;
            }
            else
            {
                next.TaskName = EdgeScheduler.TASKNAME_AFTER_COLLECTION;
            }

            next.ExecuteProcess = AfterCollectionProcess;
            // A copy is stored because EcoServerCollectProcess clears _collectResults right after
            // passing it here when only Edgecross collected. The copy keeps the queued task's data
            // intact.
            next.UserData = new List<CollectResult>(collectResults);
            // The caller's progress callback moves to the follow-up task, so a manual caller also
            // receives steps 1 to 7 from AfterCollectionProcessSub.
            next.ProgressReport = taskInfo.ProgressReport;

            // The collecting task returns soon after this call, and the transaction stays open
            // until the queued task commits or rolls back.
            Scheduler.Instance.AddTask(next);
        }

        /// <summary>
        /// 収集処理用のトランザクション未開始時、トランザクションを開始する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        private static bool StartCollectTransactionIfNeed()
        {
            // When a transaction is already open nothing new is started and true is returned, so
            // the caller joins it. A same-time EcoServerⅢ run joins the Edgecross run's
            // transaction this way.
            if (!_transactionProcessing)
            {
                // 時間計測開始
                transactionStopWatch = new Stopwatch();
                // The stopwatch is created only here, so CommitTransaction and
                // RollbackTransaction, which stop it, depend on an earlier call of this method.
                transactionStopWatch.Start();

                Console.WriteLine("=== 収集処理のトランザクションを開始します ===");

                // The target list is reset to empty at the start of each transaction and set to
                // null at commit or rollback.
                _transactionTargetLowSystems = new DataRow[0];

                // トランザクション開始
                bool startTranSettingDb = SQLiteDBAccess.Instance.TransactionStart();
                if (!startTranSettingDb)
                {
                    Console.WriteLine("収集処理でトランザクション開始に失敗しました");
                    return false;
                }
                // Both the main and the diagnosis database are put under one logical transaction.
                // If the second start fails, the first is rolled back and false is returned with
                // _transactionProcessing still false, so the next call starts over.
                bool startTranDiagnosisDb = SQLiteDBAccess.DiagnosisInstance.TransactionStart();
                if (!startTranDiagnosisDb)
                {
                    SQLiteDBAccess.Instance.RollBack();
                    Console.WriteLine("収集処理でトランザクション開始に失敗しました");
                    return false;
                }
            }
            // Set on both the new and the already-open path. Only CommitTransaction and
            // RollbackTransaction clear it.
            _transactionProcessing = true;
            return true;
        }

        /// <summary>
        /// トランザクションでロールバックする
        /// トランザクションを開始していれば実行する
        /// </summary>
        private static void RollbackTransaction()
        {
            // ロールバック
            var startTranSettingDb = SQLiteDBAccess.Instance.RollBack();
            // Both databases are rolled back and the shared state is cleared whatever the rollback
            // results, so the next collection starts a fresh transaction.
            var startTranDiagnosisDb = SQLiteDBAccess.DiagnosisInstance.RollBack();
            _transactionProcessing = false;
            _transactionTargetLowSystems = null;

            // 時間計測停止
            transactionStopWatch.Stop();
            // The elapsed time runs from the transaction start and can span several tasks, for
            // example a collection run and its after-collection step.
            Console.WriteLine(string.Format("=== 収集処理でロールバックしました 所要時間:{0}ms ===", transactionStopWatch.ElapsedMilliseconds));
        }

        /// <summary>
        /// トランザクションでコミットする
        /// </summary>
        private static void CommitTransaction()
        {
            // コミット
            var commitTranSettingDb = SQLiteDBAccess.Instance.Commit();
            // The main database is committed before the diagnosis database. The shared state is
            // then cleared, which ends the transaction for the next StartCollectTransactionIfNeed.
            var commitTranDiagnosisDb = SQLiteDBAccess.DiagnosisInstance.Commit();
            _transactionProcessing = false;
            _transactionTargetLowSystems = null;

            // 時間計測停止
            transactionStopWatch.Stop();
            // As with rollback, the time covers every task that took part in the transaction.
            Console.WriteLine(string.Format("=== 収集処理完了でコミットしました 所要時間:{0}ms ===", transactionStopWatch.ElapsedMilliseconds));
        }

        /// <summary>
        /// 【Edgecross】データ保存期間管理 + ファイル収集 + 収集データ変換
        /// 【Edgecross】下位システム収集状態更新 + エネルギーロス状態更新
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int EdgecrossCollectProcess(Scheduler.TaskInfo taskInfo)
        {
            // Started here and stopped in AfterCollectionProcess, so the printed total spans
            // collection and the queued aggregation.
            sw1.Start();

            Console.WriteLine(string.Format("■ファイル収集 EdgeCross 開始 | （{0}）", DateTime.Now));

            //Edgecross用の監視先Dirの画面への表示を出力する
            DataTable dtDb_Edgecross;
            // Only the number of Edgecross systems is read here, and CollectConvertProcess later
            // reads their full rows. A null table means the query failed, and NG is returned
            // before any log entry or transaction.
            dtDb_Edgecross = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT COUNT(*)
                                                             FROM   system_info
                                                             WHERE  low_system_type = 'Edgecross'"); //Edgecross全下位システム取得

            //Edgecrossの監視フォルダがDBに登録されていなかった場合ログに出力して終了
            if (dtDb_Edgecross == null)
            {
                Console.WriteLine("収集処理　下位システム一覧取得失敗");
                return EdgeApp.Common.Constant.NG;
            }
            // COUNT(*) comes back as a 64-bit integer, hence Field<Int64>. With no Edgecross
            // system the run ends with OK, writes no log entry and opens no transaction.
            int count = Convert.ToInt32(dtDb_Edgecross.Rows[0].Field<Int64>(0));
            if (count <= 0)
            {
                Console.WriteLine("収集する下位システム登録されていません");
                return EdgeApp.Common.Constant.OK;
            }

            // 収集残渣タスクと収集タスクと同じ時刻のイベントが動かないようにフラグ変更
            Scheduler.TaskInfo taskResidue = Scheduler.Instance.GetTask(TASKNAME_COLLECTION_EDGECROSS);
            // Both collection tasks are looked up by name to compare their scheduled times. When
            // they match, this run leaves its results in _collectResults and keeps the transaction
            // open for EcoServerCollectProcess, which runs the after-collection step for both and
            // writes the end log entry.
            Scheduler.TaskInfo taskCollect = Scheduler.Instance.GetTask(TASKNAME_COLLECTION_ECOSERVER);
            if (taskResidue.ExecuteTime == taskCollect.ExecuteTime)
            {
                _simultaneousFlag = true;
            }
            else
            {
                _simultaneousFlag = false;
            }
            // The start entry is written by every run that gets here, including a same-time run.
            // The EcoServerⅢ task skips its own start entry in that case.
            ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_START, string.Empty, string.Empty);
            // データベーストランザクション開始
            if (!StartCollectTransactionIfNeed())
            {
                // With the same-time flag set, the end entry is left to the EcoServerⅢ run, which
                // writes it on its own exits.
                if (!_simultaneousFlag) {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_END, string.Empty, string.Empty);
                }
                return EdgeApp.Common.Constant.NG;
            }

            var result = EdgeApp.Common.Constant.NG;

            //以下、Edgecross用の収集処理

            // 時間計測開始
            Stopwatch sw = new Stopwatch();
            sw.Start();
            
            Console.WriteLine(string.Format("■①データ保存期間管理 EdgeCross 開始 | （{0}）", DateTime.Now));
            // Any result other than OK rolls back, so an OK_PARTIAL from the detailed-data
            // retention step also ends the automatic run. Only ManualCollectProcess accepts
            // OK_PARTIAL.
            result = PeriodManagementProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                // The rollback discards this run's retention changes. In a same-time run the
                // EcoServerⅢ task later finds no open transaction and opens a new one.
                RollbackTransaction();
                if (!_simultaneousFlag) {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_END, string.Empty, string.Empty);
                }
                return result;
            }
            // 時間計測停止
            sw.Stop();
            Console.WriteLine(string.Format("■①データ保存期間管理 EdgeCross 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw.ElapsedMilliseconds));
            sw.Reset();
            
            Stopwatch sw2 = new Stopwatch();
            sw2.Start();
            // 時間計測開始
            Console.WriteLine(string.Format("■② ファイル収集 & ③ データ変換 EdgeCross 開始 | （{0}）", DateTime.Now));
            List<CollectResult> collectResults;
            // collectResults gets one entry per Edgecross system whose collection succeeded.
            // Systems that failed with a positive CollectErrorType are left out without failing
            // the run.
            result = CollectConvertProcess(taskInfo, out collectResults);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                if (!_simultaneousFlag) {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_END, string.Empty, string.Empty);
                }
                return result;
            }

            // 収集結果が0件の場合は集計以降は未処理にする
            if (collectResults.Count == 0)
            {
                // With nothing collected, the transaction is committed to keep the retention
                // changes and no after-collection task is queued. In a same-time run this commit
                // ends the transaction, and the EcoServerⅢ task opens a new one.
                Console.WriteLine("収集に成功した下位システムがありませんでした。集計以降は行いません");
                CommitTransaction();
                if (!_simultaneousFlag) {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_END, string.Empty, string.Empty);
                }
                return EdgeApp.Common.Constant.OK;
            }

            // 時間計測停止
            sw2.Stop();
            Console.WriteLine(string.Format("■② ファイル収集 & ③ データ変換 EdgeCross 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw2.ElapsedMilliseconds));
            sw2.Reset();
            

            // 時間計測開始
            Stopwatch sw3 = new Stopwatch();
            sw3.Start();
            Console.WriteLine(string.Format("■下位システム収集状態更新 開始 | （{0}）", DateTime.Now));
            List<UpdateStatusTarget> updStatusList;
            // Marks the dates with new detailed data per system in lowsystem_status_data.
            // updStatusList receives one entry per system and date for the energy-loss step that
            // follows.
            result = UpdLowSystemStatusDataProcess(collectResults, out updStatusList);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                return result;
            }
            // 時間計測停止
            sw3.Stop();
            Console.WriteLine(string.Format("■下位システム収集状態更新 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw3.ElapsedMilliseconds));
            sw3.Reset();

            // 時間計測開始
            Stopwatch sw4 = new Stopwatch();
            sw4.Start();
            Console.WriteLine(string.Format("■エネルギーロス状態更新 開始 | （{0}）", DateTime.Now));
            // Sets the per-line collected state in energyloss_status_data from the system and date
            // pairs of the previous step, still inside the open transaction.
            result = RegisterEnergyLossStatus(updStatusList);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                return result;
            }
            // 時間計測停止
            sw4.Stop();
            Console.WriteLine(string.Format("■エネルギーロス状態更新 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw4.ElapsedMilliseconds));
            sw4.Reset();

            // Same-time case: nothing is queued here. The EcoServerⅢ run merges these results and
            // queues one after-collection task for both system types.
            if (_simultaneousFlag)
            {
                Console.WriteLine(string.Format("{0}と{1}が同時刻の為 集計以降は {2} の完了を待つ", taskResidue.TaskName, taskCollect.TaskName, taskCollect.TaskName));
                // The hand-over is by reference: the old list is emptied and _collectResults then
                // points at this run's list, which EcoServerCollectProcess reads.
                _collectResults.Clear();
                _collectResults = collectResults;
            }
            else
            {
                // Normal case: the aggregation chain is queued now, and the transaction stays open
                // until that task commits or rolls back.
                StartAfterCollect(taskInfo, collectResults);
            }

            // Scheduler.Instanceのキャンセルがtrueのとき
            if(taskInfo.IsCanceled)
            {
                // Cancellation is checked only after the hand-over. The queued after-collection
                // task is removed by name, the open transaction is rolled back, and the shared
                // same-time state is reset.
                Scheduler.Instance.RemoveTask(EdgeScheduler.TASKNAME_AFTER_COLLECTION);
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_END, string.Empty, string.Empty);
                _simultaneousFlag = false;
                _collectResults.Clear();
                // CANCEL is returned after the end log entry, so the start entry of this run is
                // closed.
                return EdgeApp.Common.Constant.CANCEL;
            }
            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 【EcoServerⅢ】データ保存期間管理 + ファイル収集 + 収集データ変換
        /// 【EcoServerⅢ】下位システム収集状態更新 + エネルギーロス状態更新
        /// 【Edgecross】【EcoServerⅢ】集計以降
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int EcoServerCollectProcess(Scheduler.TaskInfo taskInfo)
        {
            // A same-time Edgecross run may have started sw1 already. Start on a running stopwatch
            // keeps it running, so the total covers both runs.
            sw1.Start();

            #region 収集下位システム取得

            // 時間計測開始
            Console.WriteLine(string.Format("■ファイル収集 EcoServer 開始 | （{0}）", DateTime.Now));

            // Reads every low system, and the EcoServerⅢ rows are picked in memory below. A null
            // table means the query failed.
            DataTable dtSystemInfo = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT low_system_id
                                                      ,low_system_name
                                                      ,low_system_type
                                                      ,acquisition
                                                      ,host
                                                      ,path_collection
                                                      ,path_demand
                                                      ,path_historical
                                                      ,model
                                                      ,monitoring
                                                      ,encoding
                                                      ,collection_point
                                                      ,collection_demand
                                                      ,prefix
                                                      ,format
                                                      ,integration_type
                                                      ,path_point_ecoserver
                                                      ,path_point_demand
                                                      ,path_point_edgecross
                                                      ,is_demand_point_file
                                                      ,demand_point_time
                                                FROM   system_info
                                                ORDER BY low_system_id");
            if (dtSystemInfo == null)
            {
                Console.WriteLine("収集処理　下位システム一覧取得失敗");
                // If a same-time Edgecross run left a transaction open, it is rolled back here,
                // because no after-collection task exists yet to close it.
                if (_simultaneousFlag)
                {
                    if (_transactionProcessing)
                    {
                        RollbackTransaction();
                    }
                    ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_END, string.Empty, string.Empty);
                }
                // The same-time state is reset on every exit of this method, so the next Edgecross
                // run decides it afresh.
                _simultaneousFlag = false;
                _collectResults.Clear();
                return EdgeApp.Common.Constant.NG;
            }

            // A system is a target only if it is EcoServerⅢ and collects points or demand
            // (collection_point or collection_demand equal to 1). CollectConvertProcess applies
            // the same filter.
            var extracted = dtSystemInfo.AsEnumerable().Where(x => x.Field<string>("low_system_type") == "EcoServerⅢ").ToArray();
            // 収集以降の処理が不要（計測点、需要）の場合もSkip
            var collectTarget = extracted.Where(x => x.Field<Int64>("collection_point") == 1
                || x.Field<Int64>("collection_demand") == 1).ToArray();
            // With no EcoServerⅢ target, a same-time run still has to finish the Edgecross half.
            if (collectTarget.Count() <= 0)
            {
                Console.WriteLine("収集する下位システム登録されていません");

                // With no Edgecross results the transaction is committed and the end entry
                // written. Otherwise the after-collection task is queued with the Edgecross
                // results and closes the transaction later.
                if (_simultaneousFlag)
                {
                    if (_collectResults.Count == 0)
                    {
                        Console.WriteLine("収集に成功した下位システムがありませんでした。集計以降は行いません");
                        CommitTransaction();
                        ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_END, string.Empty, string.Empty);
                    }
                    else
                    {
                        // taskInfo is the EcoServerⅢ task here, so the follow-up's PrevTaskName is
                        // TASKNAME_COLLECTION_ECOSERVER even though it carries Edgecross results.
                        StartAfterCollect(taskInfo, _collectResults);
                    }
                }
                // Safe to clear, because StartAfterCollect stored its own copy of the list.
                _collectResults.Clear();
                _simultaneousFlag = false;

                return EdgeApp.Common.Constant.OK;
            }
            #endregion

            // Edgecross以下を処理している途中でトランザクションを開始する
            if (!_transactionProcessing && !_simultaneousFlag)
            {
                // The start entry is written only when no transaction is open and the run is not a
                // same-time one. In a same-time run the Edgecross task already wrote it.
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_START, string.Empty, string.Empty);
            }
            // データベーストランザクション開始
            if (!StartCollectTransactionIfNeed())
            {
                // On failure the end entry is written in every case, closing the start entry of
                // either this run or the same-time Edgecross run.
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_END, string.Empty, string.Empty);
                _simultaneousFlag = false;
                _collectResults.Clear();
                return EdgeApp.Common.Constant.NG;
            }

            int result = EdgeApp.Common.Constant.NG;

            //以下、EcoServerIII用の収集処理

            // 時間計測開始
            Stopwatch sw = new Stopwatch();
            sw.Start();
            Console.WriteLine(string.Format("■①データ保存期間管理 EcoServer 開始 | （{0}）", DateTime.Now));
            // In a same-time run, retention runs a second time within the same transaction, with
            // this task's ExecuteTime as reference.
            result = PeriodManagementProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_END, string.Empty, string.Empty);
                _simultaneousFlag = false;
                _collectResults.Clear();
                return result;
            }
            // 時間計測停止
            sw.Stop();
            Console.WriteLine(string.Format("■①データ保存期間管理 EcoServer 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw.ElapsedMilliseconds));
            sw.Reset();
            

            // 時間計測開始
            Stopwatch sw2 = new Stopwatch();
            sw2.Start();
            Console.WriteLine(string.Format("■② ファイル収集 & ③ データ変換 EcoServer 開始 | （{0}）", DateTime.Now));
            List<CollectResult> collectResults;
            // TaskName is TASKNAME_COLLECTION_ECOSERVER, so CollectConvertProcess selects the
            // EcoServerⅢ systems with the point or demand filter.
            result = CollectConvertProcess(taskInfo, out collectResults);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_END, string.Empty, string.Empty);
                _simultaneousFlag = false;
                _collectResults.Clear();
                return result;
            }
            // 時間計測停止
            sw2.Stop();
            Console.WriteLine(string.Format("■② ファイル収集 & ③ データ変換 EcoServer 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw2.ElapsedMilliseconds));
            sw2.Reset();
            

            // 時間計測開始
            Stopwatch sw3 = new Stopwatch();
            sw3.Start();
            Console.WriteLine(string.Format("■下位システム収集状態更新 開始 | （{0}）", DateTime.Now));
            List<UpdateStatusTarget> updStatusList;
            // Same status update as in the Edgecross run, applied here only to the EcoServerⅢ
            // results; the merged Edgecross results were handled by their own run.
            result = UpdLowSystemStatusDataProcess(collectResults, out updStatusList);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                return result;
            }
            // 時間計測停止
            sw3.Stop();
            Console.WriteLine(string.Format("■下位システム収集状態更新 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw3.ElapsedMilliseconds));
            sw3.Reset();


            // 時間計測開始
            Stopwatch sw4 = new Stopwatch();
            sw4.Start();
            Console.WriteLine(string.Format("■エネルギーロス状態更新 開始 | （{0}）", DateTime.Now));
            // Energy-loss states are set from the EcoServerⅢ pairs only, for the same reason.
            result = RegisterEnergyLossStatus(updStatusList);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                return result;
            }
            // 時間計測停止
            sw4.Stop();
            Console.WriteLine(string.Format("■エネルギーロス状態更新 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw4.ElapsedMilliseconds));
            sw4.Reset();

            // 同時刻同時処理の場合は自動収集よりも先に収集された下位システムの情報を追加する
            // →集計の際に作成ファイル内から重複する区間の実データを集計に使用しないようにするため
            int index = 0;
            foreach (CollectResult col in _collectResults)
            {
                if (col.ExecuteTime == taskInfo.ExecuteTime)
                {
                    collectResults.Insert(index, col);
                    index++;
                }
            }
            // The shared list is emptied after the merge, so Edgecross results with a different
            // ExecuteTime are dropped.
            _collectResults.Clear();

            #region

            // 収集結果が0件の場合は集計以降は未処理にする
            if (collectResults.Count == 0)
            {
                // The count is taken after the merge, so a same-time run with only Edgecross
                // results still goes on to aggregation.
                Console.WriteLine("収集に成功した下位システムがありませんでした。集計以降は行いません");
                CommitTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_END, string.Empty, string.Empty);
                _simultaneousFlag = false;
                return EdgeApp.Common.Constant.OK;
            }
            #endregion
            // One after-collection task covers both system types, with this task's name as its
            // PrevTaskName.
            StartAfterCollect(taskInfo, collectResults);

            // The flag is reset before the cancellation check, so the check's exit leaves it
            // cleared as well.
            _simultaneousFlag = false;
            // Scheduler.Instanceのキャンセルがtrueのとき
            if (taskInfo.IsCanceled)
            {
                // As in the Edgecross run, a cancellation removes the queued follow-up and rolls
                // back the shared transaction.
                Scheduler.Instance.RemoveTask(EdgeScheduler.TASKNAME_AFTER_COLLECTION);
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_END, string.Empty, string.Empty);
                return EdgeApp.Common.Constant.CANCEL;
            }
            return EdgeApp.Common.Constant.OK;
        }
        
        
        /// <summary>
        /// 【Edgecross】【EcoServerⅢ】集計以降
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int AfterCollectionProcess(Scheduler.TaskInfo taskInfo)
        {
            // Ends the transaction opened by the collecting task: OK commits, and any other
            // result, including CANCEL, rolls back. sw1 is stopped only after that.
            int result = AfterCollectionProcessSub(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
            }
            else
            {
                // データベーストランザクションコミット
                CommitTransaction();
            }
            // Stops the overall timer that the collecting task started, so the printed time covers
            // collection through aggregation.
            sw1.Stop();
            Console.WriteLine(string.Format("■ファイル収集 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw1.ElapsedMilliseconds));
            sw1.Reset();
            //ユーザー操作ログ追加
            if (!taskInfo.PrevTaskName.Equals(EdgeScheduler.TASKNAME_MANUAL_COLLECTION))
            {
                // Manual collection writes neither the start nor the end entry, so only automatic
                // chains are closed here.
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_AUTO_COLLECTION_END, string.Empty, string.Empty);
            }
            return result;
        }

        private static int AfterCollectionProcessSub(Scheduler.TaskInfo taskInfo)
        {
            // Runs steps ④ to ⑨ in a fixed order and returns at the first result other than OK
            // without committing; the caller decides between commit and rollback. Progress is
            // reported as step and total 7, and the final 7 only after every step has passed.
            int result;
            // 時間計測開始
            Stopwatch sw1 = new Stopwatch();
            // This local stopwatch hides the static sw1 of the same name, so the overall timer
            // started by the collecting task is not affected here.
            sw1.Start();
            Console.WriteLine(string.Format("■④ 下位システム計測点の時間集計 開始 | （{0}）", DateTime.Now));
            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(1, 7);

            //④ 下位システムの計測点データを集計
            result = CountLowSystemProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                return result;
            }
            // 時間計測停止
            sw1.Stop();
            Console.WriteLine(string.Format("■④ 下位システム計測点の時間集計 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw1.ElapsedMilliseconds));
            sw1.Reset();
            

            // 時間計測開始
            Stopwatch sw2 = new Stopwatch();
            sw2.Start();
            // ⑤ and ⑥ both work on the intervals merged by FilterCollectResult: time-zone
            // collection first, then the TIMEZONE aggregation.
            Console.WriteLine(string.Format("■⑤ 品種時間帯収集 開始 | （{0}）", DateTime.Now));
            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(2, 7);
            //⑤ 品種時間帯収集
            result = ProductTimeCollectProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                return result;
            }
            // 時間計測停止
            sw2.Stop();
            Console.WriteLine(string.Format("■⑤ 品種時間帯収集 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw2.ElapsedMilliseconds));
            sw2.Reset();
            

            // 時間計測開始
            Stopwatch sw3 = new Stopwatch();
            sw3.Start();
            Console.WriteLine(string.Format("■⑥ 品種時間帯計測点の時間集計 開始 | （{0}）", DateTime.Now));
            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(3, 7);

            //⑥ 品種時間帯集計
            result = ProductTimeCountProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                return result;
            }
            // 時間計測停止
            sw3.Stop();
            Console.WriteLine(string.Format("■⑥ 品種時間帯計測点の時間集計 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw3.ElapsedMilliseconds));
            sw3.Reset();


            // 時間計測開始
            Stopwatch sw4 = new Stopwatch();
            sw4.Start();
            // ⑦ and ⑧ also use the merged intervals, with the formula step running before the
            // specific-consumption step.
            Console.WriteLine(string.Format("■⑦ 演算式演算 開始 | （{0}）", DateTime.Now));
            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(4, 7);
            //⑦ 演算式演算
            result = FormulaCalucurationProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                return result;
            }
            // 時間計測停止
            sw4.Stop();
            Console.WriteLine(string.Format("■⑦ 演算式演算 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw4.ElapsedMilliseconds));
            sw4.Reset();
            

            // 時間計測開始
            Stopwatch sw5 = new Stopwatch();
            sw5.Start();
            Console.WriteLine(string.Format("■⑧ 原単位演算 開始 | （{0}）", DateTime.Now));
            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(5, 7);

            //⑧ 原単位演算
            result = SpconsCalucurationProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                return result;
            }
            // 時間計測停止
            sw5.Stop();
            Console.WriteLine(string.Format("■⑧ 原単位演算 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw5.ElapsedMilliseconds));
            sw5.Reset();
            

            // 時間計測開始
            Stopwatch sw6 = new Stopwatch();
            sw6.Start();
            // ⑨ reads the unmerged per-system results, because collection information is written
            // per low system.
            Console.WriteLine(string.Format("■⑨ ファイル収集情報更新 開始 | （{0}）", DateTime.Now));
            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(6, 7);

            //⑨ ファイル収集情報更新
            result = CollectInfoUpdateProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                return result;
            }
            // 時間計測停止
            sw6.Stop();
            Console.WriteLine(string.Format("■⑨ ファイル収集情報更新 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw6.ElapsedMilliseconds));
            sw6.Reset();
            
            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(7, 7);

            // Reached only when every step returned OK, which lets AfterCollectionProcess commit.
            return EdgeApp.Common.Constant.OK;
        }
        /// <summary>
        /// 収集前) データ保存期間管理
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int PeriodManagementProcess(Scheduler.TaskInfo taskInfo)
        {

            // Scheduler.Instanceのキャンセルがtrueのとき
            if (taskInfo.IsCanceled)
            {
                Console.WriteLine("データ保存期間管理 キャンセル検出");
                return EdgeApp.Common.Constant.CANCEL;
            }

            #region 収集フォルダ/ファイル　データ保険期間管理

            // Retention of collected folders and files uses the task's ExecuteTime as the current
            // date, not the clock.
            var periodManagement = new PeriodManagement()
            {
                DateNow = taskInfo.ExecuteTime
            };

            //収集フォルダ/ファイルのデータ保存期間管理
            if (periodManagement.DataManagement() == false)
            {
                Console.WriteLine("データ保存期間管理 失敗");
                return EdgeApp.Common.Constant.NG;
            }
            #endregion

            // A second instance handles detailed (diagnosis) data. Only a manual collection task
            // passes its file list and collection-period flag; every other caller, including the
            // input/edit task, runs it as AUTO.
            var periodManagement2 = new PeriodManagement()
            {
                DateNow = taskInfo.ExecuteTime
            };
            // The test is on TaskName, so it matches only the manual collection task itself and
            // never its after-collection step.
            if (taskInfo.TaskName == TASKNAME_MANUAL_COLLECTION)
            {
                periodManagement2.CollectType = Collection.CollectionType.MANUAL;
                periodManagement2.CollectData = (List<ManualCollectData>)taskInfo.UserData;
                periodManagement2.IsCollectionPeriod = taskInfo.isCollectionPeriod;
            }
            else
            {
                periodManagement2.CollectType = Collection.CollectionType.AUTO;
            }

            // 詳細収集データのデータ保存期間管理
            if (periodManagement2.DiagnosisDataManagement() == false)
            {
                Console.WriteLine("データ保存期間管理（詳細収集データ） 失敗");
                return EdgeApp.Common.Constant.NG;
            }

            // 一部のデータで失敗している場合
            if (periodManagement2.PartialFailureFlag)
            {
                // A partial failure is returned as OK_PARTIAL, not NG. Callers that compare with
                // OK treat it as failure, while ManualCollectProcess accepts it.
                return EdgeApp.Common.Constant.OK_PARTIAL;
            }

            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 【Edgecross/EcoServerⅢ】ファイル収集 + 収集データ変換
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        /// <param name="collectResults">収集対象情報記憶変数(out)</param>
        private static int CollectConvertProcess(Scheduler.TaskInfo taskInfo, out List<CollectResult> collectResults)
        {
            // 収集
            collectResults = new List<CollectResult>();

            // Scheduler.Instanceのキャンセルがtrueのとき
            if (taskInfo.IsCanceled)
            {
                Console.WriteLine("収集、収集データ変換 キャンセル検出");
                return EdgeApp.Common.Constant.CANCEL;
            }

            #region 収集下位システム取得
            // 収集対象システム
            string lowSystemType;
            // EcoServer収集は自動収集時のみの使用になるため分岐なしでOK
            if (taskInfo.TaskName == TASKNAME_COLLECTION_ECOSERVER)
            {
                // Any task name other than the EcoServerⅢ one selects Edgecross. In this file only
                // the two automatic collection processes call this method.
                lowSystemType = "EcoServerⅢ";
            }
            else
            {
                lowSystemType = "Edgecross";
            }
            // The full system rows are read here, unlike the Edgecross caller's count query, to
            // get each system's ID and name. Ordering by low_system_id makes collection run in ID
            // order.
            DataTable dtSystemInfo = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT low_system_id
                                                      ,low_system_name
                                                      ,low_system_type
                                                      ,acquisition
                                                      ,host
                                                      ,path_collection
                                                      ,path_demand
                                                      ,path_historical
                                                      ,model
                                                      ,monitoring
                                                      ,encoding
                                                      ,collection_point
                                                      ,collection_demand
                                                      ,prefix
                                                      ,format
                                                      ,integration_type
                                                      ,path_point_ecoserver
                                                      ,path_point_demand
                                                      ,path_point_edgecross
                                                      ,is_demand_point_file
                                                      ,demand_point_time
                                                FROM   system_info
                                                ORDER BY low_system_id");
            if (dtSystemInfo == null)
            {
                Console.WriteLine("収集処理　下位システム一覧取得失敗");
                return EdgeApp.Common.Constant.NG;
            }
            // low_system_type is matched exactly against the selected type string.
            var collectTargetLowSystems = dtSystemInfo.AsEnumerable().Where(x => x.Field<string>("low_system_type") == lowSystemType).ToArray();
            if (lowSystemType == "EcoServerⅢ")
            {
                // Same point-or-demand filter as in EcoServerCollectProcess, so both methods agree
                // on which EcoServerⅢ systems are targets.
                collectTargetLowSystems = collectTargetLowSystems.Where(x => x.Field<Int64>("collection_point") == 1
                    || x.Field<Int64>("collection_demand") == 1).ToArray();
            }

            _transactionTargetLowSystems.Concat(collectTargetLowSystems);

            #endregion

            // 下位システムごとに以降の処理を進める
            foreach (DataRow row in collectTargetLowSystems)
            {
                // データ保存期間管理後に処理中止が選択されている場合は処理をやめる
                if (taskInfo.IsCanceled)
                {
                    Console.WriteLine(string.Format("{0} キャンセル検出", taskInfo.TaskName));
                    return EdgeApp.Common.Constant.CANCEL;
                }

                // 表示用に下位システム名を取得
                string lowSystemName = row.Field<string>("low_system_name");

                // 下位システムIDを取得
                int lowSystemID = Convert.ToInt32(row.Field<Int64>("low_system_id"));

                // Each system gets its own Collection in AUTO mode with the task's ExecuteTime.
                // The lists it produces are then stored by reference in a CollectResult.
                var collection = new Collection()
                {
                    CollectType = Collection.CollectionType.AUTO,
                    LowSystemID = lowSystemID,
                    ExecuteTime = taskInfo.ExecuteTime
                };

                // 時間計測開始
                Stopwatch sw = new Stopwatch();
                sw.Start();
                Console.WriteLine(string.Format("■■収集、収集データ変換プロセス（自動収集） 開始 下位システムID：「 {0} 」 | （{1}）", lowSystemID, DateTime.Now));

                // There are three outcomes. Success adds the result; a failure with
                // CollectErrorType above 0 is logged and the system skipped; any other failure
                // stops the loop with NG, and the caller then rolls back everything collected so
                // far.
                if (collection.CollectData())
                {
                    //収集完了した下位システムの情報を記憶する
                    collectResults.Add(new CollectResult
                    {
                        LowSystemID = lowSystemID,
                        LowSystemType = lowSystemType,
                        ExecuteTime = collection.ExecuteTime,
                        CollectionStartDateTime = collection.CollectionStartDateTime,
                        CollectionEndDateTime = collection.CollectionEndDateTime,
                        CollectFileName = collection.CollectFileName,
                        CollectFilePath = collection.CollectFilePath,
                        CreationStatus = collection.CreationStatus,
                        CollectFilePathList = collection.CollectFilePathList,
                        CreationStatusAI = collection.CreationStatusAI,
                        AICollectionStartDateTime = collection.AICollectionStartDateTime,
                        AICollectionEndDateTime = collection.AICollectionEndDateTime,
                        HistoricalFirstTime = collection.HistoricalFirstTime
                    });
                }
                else if (collection.CollectErrorType > 0)
                {
                    // Only a console message marks this skip, and it does not change the method's
                    // result.
                    Console.WriteLine(string.Format("{0}(ID:{1})の収集処理に失敗しました", lowSystemName, lowSystemID));
                }
                else
                {
                    // A failure without a positive error type ends the loop at once; later systems
                    // in ID order are not collected in this run.
                    Console.WriteLine(string.Format("{0}(ID:{1})の収集処理に失敗しました", lowSystemName, lowSystemID));
                    return EdgeApp.Common.Constant.NG;
                }


                // 時間計測停止
                sw.Stop();
                Console.WriteLine(string.Format("■■収集、収集データ変換プロセス（自動収集） 終了 下位システムID：「 {0} 」 | （{1}） | 経過時間：{2}ミリ秒", lowSystemID, DateTime.Now, sw.ElapsedMilliseconds));
                sw.Reset();
            }

            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 計測点集計
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int CountLowSystemProcess(Scheduler.TaskInfo taskInfo)
        {

            // Scheduler.Instanceのキャンセルがtrueのとき
            if (taskInfo.IsCanceled)
            {
                Console.WriteLine("下位システム計測点集計 キャンセル検出");
                return EdgeApp.Common.Constant.CANCEL;
            }

            #region 収集下位システム取得
            // UserData is the list given to StartAfterCollect. This step uses it per system as
            // collected, without the merging done for the later steps.
            List<CollectResult> collectResults = (List<CollectResult>)taskInfo.UserData;
            #endregion

            CounterData.CounterDataType counterDataType;

            // The counter type follows how the data was collected: MANUAL when the previous task
            // was manual collection, AUTO for both automatic collectors.
            if (taskInfo.PrevTaskName.Equals(TASKNAME_MANUAL_COLLECTION))
            {
                counterDataType = CounterData.CounterDataType.MANUAL;
            }
            else
            {
                counterDataType = CounterData.CounterDataType.AUTO;
            }

            #region 集計（日毎）計測点集計

            // Every day-span aggregation for all systems and files finishes before the month pass
            // starts, and month before year. Each call covers one file's collection interval for
            // one system.
            foreach (var row in collectResults)
            {
                // 時間計測開始
                Stopwatch sw = new Stopwatch();
                sw.Start();
                Console.WriteLine(string.Format("■■下位システム計測点集計（日毎） 開始 下位システムID：「 {0} 」 | （{1}）", row.LowSystemID, DateTime.Now));

                // The loop index walks CreationStatus and reads the start and end lists at the
                // same position, so the three lists must stay aligned per file. Files not created
                // are skipped.
                for (var idxFile = 0; idxFile < row.CreationStatus.Count(); idxFile++)
                {
                    //計測データ作成状態確認
                    if (row.CreationStatus[idxFile])
                    {
                        // Scheduler.Instanceのキャンセルがtrueのとき
                        if (taskInfo.IsCanceled)
                        {
                            Console.WriteLine("下位システム計測点集計(日毎) キャンセル検出");
                            return EdgeApp.Common.Constant.CANCEL;
                        }

                        // Each file's own start and end bound the aggregation, and the system ID
                        // selects whose data is aggregated.
                        var counterData = new CounterData()
                        {
                            CounterSpan = CounterData.CounterDataSpan.SPAN_DAY,
                            CounterType = counterDataType,
                            LowSystemID = row.LowSystemID,
                            CounterDateStart = row.CollectionStartDateTime[idxFile],
                            CounterDateEnd = row.CollectionEndDateTime[idxFile]
                        };

                        // A failed count stops the whole step with NG. Cancellation is checked
                        // only before each file.
                        if (counterData.Counter() == false)
                        {
                            Console.WriteLine("下位システム計測点集計 失敗");
                            return EdgeApp.Common.Constant.NG;
                        }
                        
                    }
                }

                // 時間計測停止
                sw.Stop();
                Console.WriteLine(string.Format("■■下位システム計測点集計（日毎） 終了 下位システムID：「 {0} 」 | （{1}） | 経過時間：{2}ミリ秒", row.LowSystemID, DateTime.Now, sw.ElapsedMilliseconds));
                sw.Reset();

            }

            #endregion

            #region 集計（月毎）計測点集計

            // Same pass with SPAN_MONTH over the same files, run only after every day aggregation
            // has passed.
            foreach (var row in collectResults)
            {
                // 時間計測開始
                Stopwatch sw = new Stopwatch();
                sw.Start();
                Console.WriteLine(string.Format("■■下位システム計測点集計（月毎） 開始 下位システムID：「 {0} 」 | （{1}）", row.LowSystemID, DateTime.Now));

                for (var idxFile = 0; idxFile < row.CreationStatus.Count(); idxFile++)
                {
                    //計測データ作成状態確認
                    if (row.CreationStatus[idxFile])
                    {
                        // Scheduler.Instanceのキャンセルがtrueのとき
                        if (taskInfo.IsCanceled)
                        {
                            Console.WriteLine("下位システム計測点集計(月毎) キャンセル検出");
                            return EdgeApp.Common.Constant.CANCEL;
                        }

                        var counterData = new CounterData()
                        {
                            CounterSpan = CounterData.CounterDataSpan.SPAN_MONTH,
                            CounterType = counterDataType,
                            LowSystemID = row.LowSystemID,
                            CounterDateStart = row.CollectionStartDateTime[idxFile],
                            CounterDateEnd = row.CollectionEndDateTime[idxFile]
                        };

                        if (counterData.Counter() == false)
                        {
                            Console.WriteLine("下位システム計測点集計 失敗");
                            return EdgeApp.Common.Constant.NG;
                        }
                        
                    }
                }

                // 時間計測停止
                sw.Stop();
                Console.WriteLine(string.Format("■■下位システム計測点集計（月毎） 終了 下位システムID：「 {0} 」 | （{1}） | 経過時間：{2}ミリ秒", row.LowSystemID, DateTime.Now, sw.ElapsedMilliseconds));
                sw.Reset();
            }

            #endregion

            #region 集計（年毎）計測点集計

            // Same pass with SPAN_YEAR, run last after all month aggregations.
            foreach (var row in collectResults)
            {
                // 時間計測開始
                Stopwatch sw = new Stopwatch();
                sw.Start();
                Console.WriteLine(string.Format("■■下位システム計測点集計（年毎） 開始 下位システムID：「 {0} 」 | （{1}）", row.LowSystemID, DateTime.Now));

                for (var idxFile = 0; idxFile < row.CreationStatus.Count(); idxFile++)
                {
                    //計測データ作成状態確認
                    if (row.CreationStatus[idxFile])
                    {
                        // Scheduler.Instanceのキャンセルがtrueのとき
                        if (taskInfo.IsCanceled)
                        {
                            Console.WriteLine("下位システム計測点集計(年毎) キャンセル検出");
                            return EdgeApp.Common.Constant.CANCEL;
                        }

                        var counterData = new CounterData()
                        {
                            CounterSpan = CounterData.CounterDataSpan.SPAN_YEAR,
                            CounterType = counterDataType,
                            LowSystemID = row.LowSystemID,
                            CounterDateStart = row.CollectionStartDateTime[idxFile],
                            CounterDateEnd = row.CollectionEndDateTime[idxFile]
                        };

                        if (counterData.Counter() == false)
                        {
                            Console.WriteLine("下位システム計測点集計 失敗");
                            return EdgeApp.Common.Constant.NG;
                        }

                    }
                }

                // 時間計測停止
                sw.Stop();
                Console.WriteLine(string.Format("■■下位システム計測点集計（年毎） 終了 下位システムID：「 {0} 」 | （{1}） | 経過時間：{2}ミリ秒", row.LowSystemID, DateTime.Now, sw.ElapsedMilliseconds));
                sw.Reset();

            }

            #endregion

            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 品種時間帯（管理項目s,p_details）を後で集計するため、時間区画の重複を取り除く
        /// </summary>
        /// <param name="collectResults">収集ファイル情報</param>
        /// <returns>時間区画の重複を取り除いた収集ファイル情報</returns>
        private static List<CollectResult> FilterCollectResult(List<CollectResult> collectResults)
        {
            // Gathers the intervals of all systems and keeps only those not contained in another,
            // so the time-zone and calculation steps do not handle the same period twice.
            // Intervals that only partly overlap are both kept.
            List<DateTime[]> timeZone = new List<DateTime[]>();

            foreach (var row in collectResults)
            {
                for (var idxFile = 0; idxFile < row.CreationStatus.Count(); idxFile++)
                {
                    if (row.CreationStatus[idxFile])
                    {
                        // ファイル単位の対象時間区画を取得
                        var targetTime = new DateTime[2];
                        // Index 0 holds the start and index 1 the end of one file's interval.
                        targetTime[0] = row.CollectionStartDateTime[idxFile];
                        targetTime[1] = row.CollectionEndDateTime[idxFile];

                        // 新規の時間区画を追加するかどうかのフラグ
                        var tmp = true;
                        // 更新後のタイムゾーン一覧
                        List<DateTime[]> t2 = new List<DateTime[]>();

                        // Example: the stored list holds [00:00,06:00] and the new interval is
                        // [00:00,12:00]; the new one contains the stored one, so the stored one is
                        // dropped and the new one added. A later [03:00,09:00] lies inside
                        // [00:00,12:00], so it is not added. An identical interval replaces the
                        // stored copy, leaving one.
                        foreach (DateTime[] t1 in timeZone)
                        {
                            // 新規の時間区画が既存の時間区画を包含している場合は既存の時間区画を除外する
                            if (!(targetTime[0] <= t1[0] && t1[1] <= targetTime[1]))
                            {
                                // 既存の時間区画が新規の時間区画を包含している場合は新規の時間区画を追加しない
                                if (t1[0] <= targetTime[0] && targetTime[1] <= t1[1])
                                {
                                    // The stored interval is still kept; only the new one is held
                                    // back.
                                    tmp = false;
                                }
                                t2.Add(t1);
                            }
                        }

                        // A new interval is appended after the surviving ones, so the list keeps
                        // arrival order except where a replacement moves to the end.
                        if (tmp)
                        {
                            // 新規時間区画情報を t2に格納
                            t2.Add(targetTime);
                        }

                        // t2割り当ての上書き
                        timeZone = t2;
                    }
                }
            }

            // EdgeScheduler.CollectResultの新規登録
            List<CollectResult> collectResults2 = new List<CollectResult>();
            // The result is a single CollectResult with only the interval lists set, all marked as
            // created. LowSystemID and the other fields keep their defaults, so it must not be
            // used for per-system work. Empty input gives one entry with empty lists.
            CollectResult collectResult = new CollectResult();
            collectResult.CreationStatus = new List<bool>();
            collectResult.CollectionStartDateTime = new List<DateTime>();
            collectResult.CollectionEndDateTime = new List<DateTime>();
            collectResults2.Add(collectResult);


            // Each surviving interval becomes one position in the three parallel lists.
            foreach (var t1 in timeZone)
            {
                collectResult.CreationStatus.Add(true);
                collectResult.CollectionStartDateTime.Add(t1[0]);
                collectResult.CollectionEndDateTime.Add(t1[1]);
            }
            return collectResults2;

        }

        /// <summary>
        /// 品種時間帯収集
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int ProductTimeCollectProcess(Scheduler.TaskInfo taskInfo)
        {
            // Scheduler.Instanceのキャンセルがtrueのとき
            if (taskInfo.IsCanceled)
            {
                Console.WriteLine("品種時間帯収集 キャンセル検出");
                return EdgeApp.Common.Constant.CANCEL;
            }

            // Both after-collection task names take the merged-interval branch. The input/edit and
            // manual compute tasks take the other branch, which expects UserData to be a
            // ManualComputeData; for input/edit, InputEditDataProcess sets it.
            if (taskInfo.TaskName.Equals(EdgeScheduler.TASKNAME_AFTER_COLLECTION)
                || taskInfo.TaskName.Equals(EdgeScheduler.TASKNAME_MANUAL_AFTER_COLLECTION))
            {
                // 自動集計または手動収集後

                #region 収集フォルダ/ファイルから品種時間帯切り出し

                List<CollectResult> collectResults = FilterCollectResult((List<CollectResult>)taskInfo.UserData);
                // The merged list holds one entry whose flags are all true, so every surviving
                // interval is processed.
                foreach (var row in collectResults)
                {
                    for (var idxFile = 0; idxFile < row.CreationStatus.Count(); idxFile++)
                    {
                        // 時間計測開始
                        Stopwatch sw = new Stopwatch();
                        sw.Start();
                        Console.WriteLine(string.Format("■■品種時間帯収集 開始 期間：{0},{1} | （{2}）",
                            row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now));
                        if (row.CreationStatus[idxFile])
                        {
                            // PointData stays null in this branch, while the manual branch passes
                            // DetailData. The TaskInfo is handed over so the callee can see a
                            // cancellation.
                            var timeZone = new TimeZone()
                            {
                                CollectionStartDateTime = row.CollectionStartDateTime[idxFile],
                                CollectionEndDateTime = row.CollectionEndDateTime[idxFile],
                                PointData = null,
                                TaskInfo = taskInfo
                            };

                            // On failure cancellation is checked first, so a stop request during
                            // the call gives CANCEL rather than NG.
                            if (timeZone.CollectTimeZoneData() == false)
                            {
                                // Scheduler.Instanceのキャンセルがtrueのとき
                                if (taskInfo.IsCanceled)
                                {
                                    Console.WriteLine("品種時間帯収集 キャンセル検出");
                                    return EdgeApp.Common.Constant.CANCEL;
                                }
                                else
                                {
                                    Console.WriteLine("品種時間帯収集 失敗");
                                    return EdgeApp.Common.Constant.NG;
                                }
                            }
                        }
                        // 時間計測停止
                        sw.Stop();
                        Console.WriteLine(string.Format("■■品種時間帯収集 終了 期間：{0},{1} | （{2}） | 経過時間：{3}ミリ秒"
                            ,row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now,sw.ElapsedMilliseconds));
                        sw.Reset();
                    }

                }

                #endregion

            }
            else
            {
                // 手動演算" on " or 手動入力/編集"
                // 開始定時・終了定時により品種時間帯収集

                #region 収集フォルダ/ファイルから品種時間帯切り出し

                ManualComputeData manualData = (ManualComputeData)taskInfo.UserData;

                // 時間計測開始
                Stopwatch sw = new Stopwatch();
                sw.Start();
                Console.WriteLine(string.Format("■■品種時間帯収集 開始 (手動演算タスクor手入力/編集タスク) | （{0}）", DateTime.Now));

                // One TimeZone object is reused for every window, and only its start and end
                // change per pass.
                TimeZone timeZone2 = new TimeZone();
                timeZone2.PointData = manualData.DetailData;

                timeZone2.TaskInfo = taskInfo;

                // 一日ごとに時間区画を作成しながら 品種時間帯ファイルを作るように
                DateTime timeZoneStart = manualData.StartDateTime;
                // Windows are one day long from StartDateTime, and the last one is clipped to
                // EndDateTime. Example: 2023-04-01 00:00 to 2023-04-02 12:00 gives [04-01 00:00,
                // 04-02 00:00] and [04-02 00:00, 04-02 12:00]. When EndDateTime is a whole number
                // of days after StartDateTime, a final window [End, End] is also passed.
                DateTime timeZoneEnd = timeZoneStart.AddDays(1);

                while (timeZoneStart <= manualData.EndDateTime)
                {
                    //品種時間帯の作成終了時間が編集データの終了時間を超えていたら合わせる、品種時間帯の作成終了時間が編集データの終了時間の時間帯と想像
                    if (timeZoneEnd > manualData.EndDateTime)
                    {
                        // Clipping keeps every window inside the edited or computed range.
                        timeZoneEnd = manualData.EndDateTime;
                    }

                    timeZone2.CollectionStartDateTime = timeZoneStart;
                    timeZone2.CollectionEndDateTime = timeZoneEnd;

                    //品種時間帯ファイルを作る
                    if (timeZone2.CollectTimeZoneData() == false)
                    {
                        // Scheduler.Instanceのキャンセルがtrueのとき
                        if (taskInfo.IsCanceled)
                        {
                            Console.WriteLine("品種時間帯収集 キャンセル検出");
                            return EdgeApp.Common.Constant.CANCEL;
                        }
                        else
                        {
                            Console.WriteLine("品種時間帯収集 失敗");
                            return EdgeApp.Common.Constant.NG;
                        }
                    }

                    // The end is recomputed from the new start, so a clipped end never carries
                    // into the next window.
                    timeZoneStart = timeZoneStart.AddDays(1);
                    timeZoneEnd = timeZoneStart.AddDays(1);

                }
                // 時間計測停止
                sw.Stop();
                Console.WriteLine(string.Format("■■品種時間帯収集 終了 (手動演算タスクor手入力/編集タスク) | （{0}） | 経過時間：{1}ミリ秒",DateTime.Now, sw.ElapsedMilliseconds));
                sw.Reset();


                #endregion

            }

            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 品種時間帯集計
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int ProductTimeCountProcess(Scheduler.TaskInfo taskInfo)
        {

            // Scheduler.Instanceのキャンセルがtrueのとき
            if (taskInfo.IsCanceled)
            {
                Console.WriteLine("品種時間帯集計 キャンセル検出");
                return EdgeApp.Common.Constant.CANCEL;
            }

            if (taskInfo.TaskName.Equals(EdgeScheduler.TASKNAME_AFTER_COLLECTION)
                || taskInfo.TaskName.Equals(EdgeScheduler.TASKNAME_MANUAL_AFTER_COLLECTION))
            {
                // For each merged interval the day, month and year aggregations run back to back,
                // with a cancellation check between spans. CountLowSystemProcess instead completes
                // each span for all files first.
                List<CollectResult> collectResults = FilterCollectResult((List<CollectResult>)taskInfo.UserData);
                //自動集計[または手動集計]後

                #region 収集フォルダ/ファイルから品種時間帯切り出し

                foreach (var row in collectResults)
                {
                    for (var idxFile = 0; idxFile < row.CreationStatus.Count(); idxFile++)
                    {

                        if (row.CreationStatus[idxFile])
                        {

                            // 時間計測開始
                            Stopwatch sw2 = new Stopwatch();
                            sw2.Start();
                            Console.WriteLine(string.Format("■■品種時間帯集計（日毎） 開始 期間：{0},{1} | （{2}）",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now));
                            //日毎
                            var counterData = new CounterData()
                            {
                                CounterSpan = CounterData.CounterDataSpan.SPAN_DAY,
                                CounterType = CounterData.CounterDataType.TIMEZONE,
                                CounterDateStart = row.CollectionStartDateTime[idxFile],
                                CounterDateEnd = row.CollectionEndDateTime[idxFile],
                                PointData = null,

                            };

                            // Aggregation failure gives NG at once. Unlike the calculation steps,
                            // cancellation is not checked on failure here.
                            if (counterData.Counter() == false)
                            {
                                Console.WriteLine("品種時間帯集計　失敗");
                                return EdgeApp.Common.Constant.NG;
                            }
                            // 時間計測停止
                            sw2.Stop();
                            Console.WriteLine(string.Format("■■品種時間帯集計（日毎） 終了 期間：{0},{1} | （{2}） | 経過時間：{3}ミリ秒"
                                , row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now,sw2.ElapsedMilliseconds));
                            sw2.Reset();

                            // Scheduler.Instanceのキャンセルがtrueのとき
                            if (taskInfo.IsCanceled)
                            {
                                // A cancellation between spans leaves the remaining spans of this
                                // interval and all later intervals unprocessed, and the caller
                                // rolls back.
                                Console.WriteLine("品種時間帯集計　キャンセル検出");
                                return EdgeApp.Common.Constant.CANCEL;
                            }

                            // 時間計測開始
                            Stopwatch sw1 = new Stopwatch();
                            sw1.Start();
                            Console.WriteLine(string.Format("■■品種時間帯集計（月毎） 開始 期間：{0},{1} | （{2}）",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now));
                            //月毎
                            var counterData3 = new CounterData()
                            {
                                CounterSpan = CounterData.CounterDataSpan.SPAN_MONTH,
                                CounterType = CounterData.CounterDataType.TIMEZONE,
                                CounterDateStart = row.CollectionStartDateTime[idxFile],
                                CounterDateEnd = row.CollectionEndDateTime[idxFile],
                                PointData = null,
                            };

                            if (counterData3.Counter() == false)
                            {
                                Console.WriteLine("品種時間帯集計　失敗");
                                return EdgeApp.Common.Constant.NG;
                            }
                            // 時間計測停止
                            sw1.Stop();
                            Console.WriteLine(string.Format("■■品種時間帯集計（月毎） 終了 期間：{0},{1} | （{2}） | 経過時間：{3}ミリ秒"
                                , row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now, sw1.ElapsedMilliseconds));
                            sw1.Reset();

                            // Scheduler.Instanceのキャンセルがtrueのとき
                            if (taskInfo.IsCanceled)
                            {
                                Console.WriteLine("品種時間帯集計　キャンセル検出");
                                return EdgeApp.Common.Constant.CANCEL;
                            }

                            // 時間計測開始
                            Stopwatch sw = new Stopwatch();
                            sw.Start();
                            Console.WriteLine(string.Format("■■品種時間帯集計（年毎） 開始 期間：{0},{1} | （{2}）",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now));

                            //年毎
                            var counterData4 = new CounterData()
                            {
                                CounterSpan = CounterData.CounterDataSpan.SPAN_YEAR,
                                CounterType = CounterData.CounterDataType.TIMEZONE,
                                CounterDateStart = row.CollectionStartDateTime[idxFile],
                                CounterDateEnd = row.CollectionEndDateTime[idxFile],
                                PointData = null,
                            };

                            if (counterData4.Counter() == false)
                            {
                                Console.WriteLine("品種時間帯集計　失敗");
                                return EdgeApp.Common.Constant.NG;
                            }
                            // 時間計測停止
                            sw.Stop();
                            Console.WriteLine(string.Format("■■品種時間帯集計（年毎） 終了 期間：{0},{1} | （{2}） | 経過時間：{3}ミリ秒"
                                , row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now, sw.ElapsedMilliseconds));
                            sw.Reset();
                        }
                    }
                }
                #endregion

            }
            else
            {
                // 手入力/編集後および手動演算" on "後
                ManualComputeData manualData = (ManualComputeData)taskInfo.UserData;

                #region 収集フォルダ/ファイルから品種時間帯切り出し

                // 時間計測開始
                Stopwatch sw1 = new Stopwatch();
                // The manual branch aggregates the whole StartDateTime to EndDateTime range in one
                // call per span, limited by PointData to the edited points, rather than in daily
                // windows.
                sw1.Start();
                Console.WriteLine(string.Format("■■品種時間帯集計（日毎） 開始 (手動演算タスクor手入力/編集タスク) | （{0}）", DateTime.Now));
                //日毎
                var counterData1 = new CounterData()
                {
                    CounterSpan = CounterData.CounterDataSpan.SPAN_DAY,
                    CounterType = CounterData.CounterDataType.TIMEZONE,
                    CounterDateStart = manualData.StartDateTime,
                    CounterDateEnd = manualData.EndDateTime,
                    PointData = manualData.DetailData
                };

                if (counterData1.Counter() == false)
                {
                    Console.WriteLine("品種時間帯集計　失敗");
                    return EdgeApp.Common.Constant.NG;
                }
                // 時間計測停止
                sw1.Stop();
                Console.WriteLine(string.Format("■■品種時間帯集計（日毎） 終了 (手動演算タスクor手入力/編集タスク) | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw1.ElapsedMilliseconds));
                sw1.Reset();

                // Scheduler.Instanceのキャンセルがtrueのとき
                if (taskInfo.IsCanceled)
                {
                    Console.WriteLine("品種時間帯集計　キャンセル検出");
                    return EdgeApp.Common.Constant.CANCEL;
                }

                // 時間計測開始
                Stopwatch sw2 = new Stopwatch();
                sw2.Start();
                Console.WriteLine(string.Format("■■品種時間帯集計（月毎） 開始 (手動演算タスクor手入力/編集タスク) | （{0}）", DateTime.Now));
                //月毎
                var counterData2 = new CounterData()
                {
                    CounterSpan = CounterData.CounterDataSpan.SPAN_MONTH,
                    CounterType = CounterData.CounterDataType.TIMEZONE,
                    CounterDateStart = manualData.StartDateTime,
                    CounterDateEnd = manualData.EndDateTime,
                    PointData = manualData.DetailData
                };

                if (counterData2.Counter() == false)
                {
                    Console.WriteLine("品種時間帯集計　失敗");
                    return EdgeApp.Common.Constant.NG;
                }
                // 時間計測停止
                sw2.Stop();
                Console.WriteLine(string.Format("■■品種時間帯集計（日毎） 終了 (手動演算タスクor手入力/編集タスク) | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw2.ElapsedMilliseconds));
                sw2.Reset();

                // Scheduler.Instanceのキャンセルがtrueのとき
                if (taskInfo.IsCanceled)
                {
                    Console.WriteLine("品種時間帯集計　キャンセル検出");
                    return EdgeApp.Common.Constant.CANCEL;
                }

                // 時間計測開始
                Stopwatch sw3 = new Stopwatch();
                sw3.Start();
                Console.WriteLine(string.Format("■■品種時間帯集計（年毎） 開始 (手動演算タスクor手入力/編集タスク) | （{0}）", DateTime.Now));

                //年毎
                var counterData3 = new CounterData()
                {
                    CounterSpan = CounterData.CounterDataSpan.SPAN_YEAR,
                    CounterType = CounterData.CounterDataType.TIMEZONE,
                    CounterDateStart = manualData.StartDateTime,
                    CounterDateEnd = manualData.EndDateTime,
                    PointData = manualData.DetailData
                };

                if (counterData3.Counter() == false)
                {
                    Console.WriteLine("品種時間帯集計　失敗");
                    return EdgeApp.Common.Constant.NG;
                }
                // 時間計測停止
                sw3.Stop();
                Console.WriteLine(string.Format("■■品種時間帯集計（年毎） 終了 (手動演算タスクor手入力/編集タスク) | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw3.ElapsedMilliseconds));
                sw3.Reset();

                #endregion
            }

            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 演算式演算
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int FormulaCalucurationProcess(Scheduler.TaskInfo taskInfo)
        {

            // Scheduler.Instanceのキャンセルがtrueのとき
            if (taskInfo.IsCanceled)
            {
                Console.WriteLine("演算式演算 キャンセル検出");
                return EdgeApp.Common.Constant.CANCEL;
            }


            // One Compute object serves every call. Start, end, span, points and task are set
            // again before each ArithmeticCompute, so nothing carries over from the previous call.
            Compute compute = new Compute();

            if (taskInfo.TaskName.Equals(EdgeScheduler.TASKNAME_AFTER_COLLECTION)
                || taskInfo.TaskName.Equals(EdgeScheduler.TASKNAME_MANUAL_AFTER_COLLECTION))
            {
                // 自動集計後

                #region 演算式演算

                List<CollectResult> collectResults = FilterCollectResult((List<CollectResult>)taskInfo.UserData);
                foreach (var row in collectResults)
                {
                    for (var idxFile = 0; idxFile < row.CreationStatus.Count(); idxFile++)
                    {
                        if (row.CreationStatus[idxFile])
                        {
                            // 時間計測開始
                            Stopwatch sw = new Stopwatch();
                            sw.Start();
                            // Per merged interval the spans run minute, day, month and year in
                            // that order; the minute span appears as 15/30/60 in the log.
                            Console.WriteLine(string.Format("■■演算式演算（15/30/60毎） 開始 期間：{0},{1} | （{2}）",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now));

                            //15分毎
                            compute.ComputeStartDateTime = row.CollectionStartDateTime[idxFile];
                            compute.ComputeEndDateTime = row.CollectionEndDateTime[idxFile];
                            compute.ComputeSpan = Compute.ComputeDataSpan.SPAN_MINUTE;
                            // PointData is null for collection-driven runs. The manual branch sets
                            // DetailData instead.
                            compute.PointData = null;

                            compute.TaskInfo = taskInfo;

                            // On failure a cancellation is reported as CANCEL and any other cause
                            // as NG; both stop the remaining spans and intervals.
                            if (!compute.ArithmeticCompute())
                            {
                                // Scheduler.Instanceのキャンセルがtrueのとき
                                if (taskInfo.IsCanceled)
                                {
                                    Console.WriteLine("演算式演算 キャンセル検出");
                                    return EdgeApp.Common.Constant.CANCEL;
                                }
                                else
                                {
                                    Console.WriteLine("演算式演算 失敗");
                                    return EdgeApp.Common.Constant.NG;
                                }
                            }
                            // 時間計測停止
                            sw.Stop();
                            Console.WriteLine(string.Format("■■演算式演算（15/30/60毎） 終了 期間：{0},{1} | （{2}） | 経過時間：{3}ミリ秒"
                                ,row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now,sw.ElapsedMilliseconds));
                            sw.Reset();

                            // 時間計測開始
                            Stopwatch sw1 = new Stopwatch();
                            sw1.Start();
                            Console.WriteLine(string.Format("■■演算式演算（日毎） 開始 期間：{0},{1} | （{2}）",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now));

                            //日毎
                            compute.ComputeStartDateTime = row.CollectionStartDateTime[idxFile];
                            compute.ComputeEndDateTime = row.CollectionEndDateTime[idxFile];
                            compute.ComputeSpan = Compute.ComputeDataSpan.SPAN_DAY;
                            compute.PointData = null;

                            compute.TaskInfo = taskInfo;

                            if (!compute.ArithmeticCompute())
                            {
                                // Scheduler.Instanceのキャンセルがtrueのとき
                                if (taskInfo.IsCanceled)
                                {
                                    Console.WriteLine("演算式演算 キャンセル検出");
                                    return EdgeApp.Common.Constant.CANCEL;
                                }
                                else
                                {
                                    Console.WriteLine("演算式演算 失敗");
                                    return EdgeApp.Common.Constant.NG;
                                }
                            }
                            // 時間計測停止
                            sw1.Stop();
                            Console.WriteLine(string.Format("■■演算式演算（日毎） 終了 期間：{0},{1} | （{2}） | 経過時間：{3}ミリ秒",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now,sw1.ElapsedMilliseconds));
                            sw1.Reset();

                            // 時間計測開始
                            Stopwatch sw2 = new Stopwatch();
                            sw2.Start();
                            Console.WriteLine(string.Format("■■演算式演算（月毎） 開始 期間：{0},{1} | （{2}）",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now));

                            //月毎
                            compute.ComputeStartDateTime = row.CollectionStartDateTime[idxFile];
                            compute.ComputeEndDateTime = row.CollectionEndDateTime[idxFile];
                            compute.ComputeSpan = Compute.ComputeDataSpan.SPAN_MONTH;
                            compute.PointData = null;

                            compute.TaskInfo = taskInfo;

                            if (!compute.ArithmeticCompute())
                            {
                                // Scheduler.Instanceのキャンセルがtrueのとき
                                if (taskInfo.IsCanceled)
                                {
                                    Console.WriteLine("演算式演算 キャンセル検出");
                                    return EdgeApp.Common.Constant.CANCEL;
                                }
                                else
                                {
                                    Console.WriteLine("演算式演算 失敗");
                                    return EdgeApp.Common.Constant.NG;
                                }
                            }
                            // 時間計測停止
                            sw2.Stop();
                            Console.WriteLine(string.Format("■■演算式演算（月毎） 終了 期間：{0},{1} | （{2}） | 経過時間：{3}ミリ秒",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now,sw2.ElapsedMilliseconds));
                            sw2.Reset();

                            // 時間計測開始
                            Stopwatch sw3 = new Stopwatch();
                            sw3.Start();
                            Console.WriteLine(string.Format("■■演算式演算（年毎） 開始 期間：{0},{1} | （{2}）",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now));

                            //年間
                            compute.ComputeStartDateTime = row.CollectionStartDateTime[idxFile];
                            compute.ComputeEndDateTime = row.CollectionEndDateTime[idxFile];
                            compute.ComputeSpan = Compute.ComputeDataSpan.SPAN_YEAR;
                            compute.PointData = null;

                            compute.TaskInfo = taskInfo;

                            if (!compute.ArithmeticCompute())
                            {
                                // Scheduler.Instanceのキャンセルがtrueのとき
                                if (taskInfo.IsCanceled)
                                {
                                    Console.WriteLine("演算式演算 キャンセル検出");
                                    return EdgeApp.Common.Constant.CANCEL;
                                }
                                else
                                {
                                    Console.WriteLine("演算式演算 失敗");
                                    return EdgeApp.Common.Constant.NG;
                                }
                            }
                            // 時間計測停止
                            sw3.Stop();
                            Console.WriteLine(string.Format("■■演算式演算（年毎） 終了 期間：{0},{1} | （{2}） | 経過時間：{3}ミリ秒",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now,sw3.ElapsedMilliseconds));
                            sw3.Reset();
                        }
                    }
                }
                #endregion

            }
            else
            {
                // 手入力/編集後および手動演算" on "後
                ManualComputeData manualData = (ManualComputeData)taskInfo.UserData;

                #region 演算式演算

                // 時間計測開始
                Stopwatch sw = new Stopwatch();
                sw.Start();
                Console.WriteLine(string.Format("■■演算式演算（15/30/60毎） 開始 （手動演算タスクor手入力/編集タスク） | （{0}）", DateTime.Now));
                //15分毎
                compute.ComputeSpan = Compute.ComputeDataSpan.SPAN_MINUTE;
                compute.PointData = manualData.DetailData;

                compute.TaskInfo = taskInfo;

                // In the manual branch each span walks the range in one-day windows clipped at
                // EndDateTime, the same windowing as the manual time-zone collection.
                DateTime timeZoneStart = manualData.StartDateTime;
                DateTime timeZoneEnd = timeZoneStart.AddDays(1);

                while (timeZoneStart <= manualData.EndDateTime)
                {
                    //演算の終了時間が編集データの終了時間を超えていたら合わせる、演算の終了時間が編集データの終了時間の時間帯と想像
                    if (timeZoneEnd > manualData.EndDateTime)
                    {
                        timeZoneEnd = manualData.EndDateTime;
                    }

                    compute.ComputeStartDateTime = timeZoneStart;
                    compute.ComputeEndDateTime = timeZoneEnd;

                    // A failure in any window ends the whole step, so later windows and spans are
                    // not computed.
                    if (!compute.ArithmeticCompute())
                    {
                        // Scheduler.Instanceのキャンセルがtrueのとき
                        if (taskInfo.IsCanceled)
                        {
                            Console.WriteLine("演算式演算 キャンセル検出");
                            return EdgeApp.Common.Constant.CANCEL;
                        }
                        else
                        {
                            Console.WriteLine("演算式演算 失敗");
                            return EdgeApp.Common.Constant.NG;
                        }
                    }

                    // The end comes from the new start, so a window clipped at EndDateTime does
                    // not shorten the following ones.
                    timeZoneStart = timeZoneStart.AddDays(1);
                    timeZoneEnd = timeZoneStart.AddDays(1);
                }
                // 時間計測停止
                sw.Stop();
                Console.WriteLine(string.Format("■■演算式演算（15/30/60毎） 終了 （手動演算タスクor手入力/編集タスク） | （{0}） | 経過時間：{1}ミリ秒",DateTime.Now, sw.ElapsedMilliseconds));
                sw.Reset();
                
                // 時間計測開始
                Stopwatch sw1 = new Stopwatch();
                sw1.Start();
                Console.WriteLine(string.Format("■■演算式演算（日毎） 開始 （手動演算タスクor手入力/編集タスク） | （{0}）", DateTime.Now));
                //日毎
                compute.ComputeSpan = Compute.ComputeDataSpan.SPAN_DAY;
                compute.PointData = manualData.DetailData;

                compute.TaskInfo = taskInfo;

                // The windows restart at StartDateTime for the day span, so each span covers the
                // full range again.
                timeZoneStart = manualData.StartDateTime;
                timeZoneEnd = timeZoneStart.AddDays(1);

                while (timeZoneStart <= manualData.EndDateTime)
                {
                    //演算の終了時間が編集データの終了時間を超えていたら合わせる、演算の終了時間が編集データの終了時間の時間帯と想像
                    if (timeZoneEnd > manualData.EndDateTime)
                    {
                        timeZoneEnd = manualData.EndDateTime;
                    }

                    compute.ComputeStartDateTime = timeZoneStart;
                    compute.ComputeEndDateTime = timeZoneEnd;

                    if (!compute.ArithmeticCompute())
                    {
                        // Scheduler.Instanceのキャンセルがtrueのとき
                        if (taskInfo.IsCanceled)
                        {
                            Console.WriteLine("演算式演算 キャンセル検出");
                            return EdgeApp.Common.Constant.CANCEL;
                        }
                        else
                        {
                            Console.WriteLine("演算式演算 失敗");
                            return EdgeApp.Common.Constant.NG;
                        }
                    }

                    timeZoneStart = timeZoneStart.AddDays(1);
                    timeZoneEnd = timeZoneStart.AddDays(1);
                }
                // 時間計測停止
                sw1.Stop();
                Console.WriteLine(string.Format("■■演算式演算（日毎） 終了 （手動演算タスクor手入力/編集タスク） | （{0}） | 経過時間：{1}ミリ秒",DateTime.Now, sw1.ElapsedMilliseconds));
                sw1.Reset();
                
                // 時間計測開始
                Stopwatch sw2 = new Stopwatch();
                sw2.Start();
                Console.WriteLine(string.Format("■■演算式演算（月毎） 開始 （手動演算タスクor手入力/編集タスク） | （{0}）", DateTime.Now));
                //月毎
                compute.ComputeSpan = Compute.ComputeDataSpan.SPAN_MONTH;
                compute.PointData = manualData.DetailData;

                compute.TaskInfo = taskInfo;

                timeZoneStart = manualData.StartDateTime;
                timeZoneEnd = timeZoneStart.AddDays(1);

                while (timeZoneStart <= manualData.EndDateTime)
                {
                    //演算の終了時間が編集データの終了時間を超えていたら合わせる、演算の終了時間が編集データの終了時間の時間帯と想像
                    if (timeZoneEnd > manualData.EndDateTime)
                    {
                        timeZoneEnd = manualData.EndDateTime;
                    }

                    compute.ComputeStartDateTime = timeZoneStart;
                    compute.ComputeEndDateTime = timeZoneEnd;

                    if (!compute.ArithmeticCompute())
                    {
                        // Scheduler.Instanceのキャンセルがtrueのとき
                        if (taskInfo.IsCanceled)
                        {
                            Console.WriteLine("演算式演算 キャンセル検出");
                            return EdgeApp.Common.Constant.CANCEL;
                        }
                        else
                        {
                            Console.WriteLine("演算式演算 失敗");
                            return EdgeApp.Common.Constant.NG;
                        }
                    }

                    timeZoneStart = timeZoneStart.AddDays(1);
                    timeZoneEnd = timeZoneStart.AddDays(1);

                }
                // 時間計測停止
                sw2.Stop();
                Console.WriteLine(string.Format("■■演算式演算（月毎） 終了 （手動演算タスクor手入力/編集タスク） | （{0}） | 経過時間：{1}ミリ秒",DateTime.Now, sw2.ElapsedMilliseconds));
                sw2.Reset();

                // 時間計測開始
                Stopwatch sw3 = new Stopwatch();
                sw3.Start();
                Console.WriteLine(string.Format("■■演算式演算（年毎） 開始 （手動演算タスクor手入力/編集タスク） | （{0}）", DateTime.Now));

                //年間
                compute.ComputeSpan = Compute.ComputeDataSpan.SPAN_YEAR;
                compute.PointData = manualData.DetailData;

                compute.TaskInfo = taskInfo;

                timeZoneStart = manualData.StartDateTime;
                timeZoneEnd = timeZoneStart.AddDays(1);

                while (timeZoneStart <= manualData.EndDateTime)
                {
                    //演算の終了時間が編集データの終了時間を超えていたら合わせる、演算の終了時間が編集データの終了時間の時間帯と想像
                    if (timeZoneEnd > manualData.EndDateTime)
                    {
                        timeZoneEnd = manualData.EndDateTime;
                    }

                    compute.ComputeStartDateTime = timeZoneStart;
                    compute.ComputeEndDateTime = timeZoneEnd;

                    if (!compute.ArithmeticCompute())
                    {
                        // Scheduler.Instanceのキャンセルがtrueのとき
                        if (taskInfo.IsCanceled)
                        {
                            Console.WriteLine("演算式演算 キャンセル検出");
                            return EdgeApp.Common.Constant.CANCEL;
                        }
                        else
                        {
                            Console.WriteLine("演算式演算 失敗");
                            return EdgeApp.Common.Constant.NG;
                        }
                    }

                    timeZoneStart = timeZoneStart.AddDays(1);
                    timeZoneEnd = timeZoneStart.AddDays(1);
                }
                // 時間計測停止
                sw3.Stop();
                Console.WriteLine(string.Format("■■演算式演算（年毎） 終了 （手動演算タスクor手入力/編集タスク） | （{0}） | 経過時間：{1}ミリ秒",DateTime.Now, sw3.ElapsedMilliseconds));
                sw3.Reset();

                #endregion

            }

            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 原単位演算
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int SpconsCalucurationProcess(Scheduler.TaskInfo taskInfo)
        {

            // Scheduler.Instanceのキャンセルがtrueのとき
            if (taskInfo.IsCanceled)
            {
                Console.WriteLine("原単位演算 キャンセル検出");
                return EdgeApp.Common.Constant.CANCEL;
            }


            if (taskInfo.TaskName.Equals(EdgeScheduler.TASKNAME_AFTER_COLLECTION)
                || taskInfo.TaskName.Equals(EdgeScheduler.TASKNAME_MANUAL_AFTER_COLLECTION))
            {
                // 自動集計後

                #region 原単位演算

                List<CollectResult> collectResults = FilterCollectResult((List<CollectResult>)taskInfo.UserData);
                // Unlike the formula step, a new SpCons is built for every span and interval.
                // Spans run minute, day, month and year per interval.
                foreach (var row in collectResults)
                {
                    for (var idxFile = 0; idxFile < row.CreationStatus.Count(); idxFile++)
                    {
                        if (row.CreationStatus[idxFile])
                        {
                            // 時間計測開始
                            Stopwatch sw = new Stopwatch();
                            sw.Start();
                            Console.WriteLine(string.Format("■■原単位演算（15/30/60毎） 開始 期間：{0},{1} | （{2}）",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now));

                            //15分毎
                            var spconsData = new SpCons()
                            {
                                CalculationStartDateTime = row.CollectionStartDateTime[idxFile],
                                CalculationEndDateTime = row.CollectionEndDateTime[idxFile],
                                CalculationSpan = SpCons.CalculationDataSpan.SPAN_MINUTE,
                                PointData = null,
                                TaskInfo = taskInfo
                            };

                            // Same failure handling as the formula step: CANCEL when the task was
                            // cancelled, otherwise NG.
                            if (!spconsData.CalculationSpCons())
                            {
                                // Scheduler.Instanceのキャンセルがtrueのとき
                                if (taskInfo.IsCanceled)
                                {
                                    Console.WriteLine("原単位演算 キャンセル検出");
                                    return EdgeApp.Common.Constant.CANCEL;
                                }
                                else
                                {
                                    Console.WriteLine("原単位演算 失敗");
                                    return EdgeApp.Common.Constant.NG;
                                }
                            }
                            // 時間計測停止
                            sw.Stop();
                            Console.WriteLine(string.Format("■■原単位演算（15/30/60毎） 終了 期間：{0},{1} | （{2}） | 経過時間：{3}ミリ秒" ,
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now,sw.ElapsedMilliseconds));
                            sw.Reset();

                            // 時間計測開始
                            Stopwatch sw1 = new Stopwatch();
                            sw1.Start();
                            Console.WriteLine(string.Format("■■原単位演算（日毎） 開始 期間：{0},{1} | （{2}）",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now));
                            //日毎
                            var spconsData2 = new SpCons()
                            {
                                CalculationStartDateTime = row.CollectionStartDateTime[idxFile],
                                CalculationEndDateTime = row.CollectionEndDateTime[idxFile],
                                CalculationSpan = SpCons.CalculationDataSpan.SPAN_DAY,
                                PointData = null,
                                TaskInfo = taskInfo
                            };

                            if (!spconsData2.CalculationSpCons())
                            {
                                // Scheduler.Instanceのキャンセルがtrueのとき
                                if (taskInfo.IsCanceled)
                                {
                                    Console.WriteLine("原単位演算 キャンセル検出");
                                    return EdgeApp.Common.Constant.CANCEL;
                                }
                                else
                                {
                                    Console.WriteLine("原単位演算 失敗");
                                    return EdgeApp.Common.Constant.NG;
                                }
                            }
                            // 時間計測停止
                            sw1.Stop();
                            Console.WriteLine(string.Format("■■原単位演算（日毎） 終了 期間：{0},{1} | （{2}） | 経過時間：{3}ミリ秒"
                                , row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now,sw1.ElapsedMilliseconds));
                            sw1.Reset();

                            // 時間計測開始
                            Stopwatch sw2 = new Stopwatch();
                            sw2.Start();
                            Console.WriteLine(string.Format("■■原単位演算（月毎） 開始 期間：{0},{1} | （{2}）",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now));
                            //月毎
                            var spconsData3 = new SpCons()
                            {
                                CalculationStartDateTime = row.CollectionStartDateTime[idxFile],
                                CalculationEndDateTime = row.CollectionEndDateTime[idxFile],
                                CalculationSpan = SpCons.CalculationDataSpan.SPAN_MONTH,
                                PointData = null,
                                TaskInfo = taskInfo
                            };

                            if (!spconsData3.CalculationSpCons())
                            {
                                // Scheduler.Instanceのキャンセルがtrueのとき
                                if (taskInfo.IsCanceled)
                                {
                                    Console.WriteLine("原単位演算 キャンセル検出");
                                    return EdgeApp.Common.Constant.CANCEL;
                                }
                                else
                                {
                                    Console.WriteLine("原単位演算 失敗");
                                    return EdgeApp.Common.Constant.NG;
                                }
                            }
                            // 時間計測停止
                            sw2.Stop();
                            Console.WriteLine(string.Format("■■原単位演算（月毎） 終了 期間：{0},{1} | （{2}） | 経過時間：{3}ミリ秒",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now,sw2.ElapsedMilliseconds));
                            sw2.Reset();

                            // 時間計測開始
                            Stopwatch sw3 = new Stopwatch();
                            sw3.Start();

                            Console.WriteLine(string.Format("■■原単位演算（年毎） 開始 期間：{0},{1} | （{2}）",
                                row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now));

                            //年毎
                            var spconsData4 = new SpCons()
                            {
                                CalculationStartDateTime = row.CollectionStartDateTime[idxFile],
                                CalculationEndDateTime = row.CollectionEndDateTime[idxFile],
                                CalculationSpan = SpCons.CalculationDataSpan.SPAN_YEAR,
                                PointData = null,
                                TaskInfo = taskInfo
                            };

                            if (!spconsData4.CalculationSpCons())
                            {
                                // Scheduler.Instanceのキャンセルがtrueのとき
                                if (taskInfo.IsCanceled)
                                {
                                    Console.WriteLine("原単位演算 キャンセル検出");
                                    return EdgeApp.Common.Constant.CANCEL;
                                }
                                else
                                {
                                    Console.WriteLine("原単位演算 失敗");
                                    return EdgeApp.Common.Constant.NG;
                                }
                            }
                            // 時間計測停止
                            sw3.Stop();
                            Console.WriteLine(string.Format("■■原単位演算（年毎） 終了 期間：{0},{1} | （{2}） | 経過時間：{3}ミリ秒"
                                , row.CollectionStartDateTime[idxFile], row.CollectionEndDateTime[idxFile], DateTime.Now,sw3.ElapsedMilliseconds));
                            sw3.Reset();
                        }
                    }
                }
                #endregion

            }
            else
            {
                // 手入力/編集後および手動演算" on "後
                ManualComputeData manualData = (ManualComputeData)taskInfo.UserData;

                #region 原単位演算

                // 時間計測開始
                Stopwatch sw = new Stopwatch();
                sw.Start();
                Console.WriteLine(string.Format("■■原単位演算（15/30/60毎） 開始 （手動演算タスクor手入力/編集タスク） | （{0}）", DateTime.Now));
                //15分毎
                SpCons spconsData = new SpCons()
                {
                    CalculationSpan = SpCons.CalculationDataSpan.SPAN_MINUTE,
                    PointData = manualData.DetailData,
                    TaskInfo = taskInfo
                };
                // In the manual branch one SpCons per span is reused for each one-day window
                // clipped at EndDateTime, restarting at StartDateTime for each span.
                DateTime timeZoneStart = manualData.StartDateTime;
                DateTime timeZoneEnd = timeZoneStart.AddDays(1);


                while (timeZoneStart <= manualData.EndDateTime)
                {
                    //15分集計の終了時間が編集データの終了時間を超えていたら合わせる、15分集計の終了時間が編集データの終了時間の時間帯と想像
                    if (timeZoneEnd > manualData.EndDateTime)
                    {
                        timeZoneEnd = manualData.EndDateTime;
                    }

                    spconsData.CalculationStartDateTime = timeZoneStart;
                    spconsData.CalculationEndDateTime = timeZoneEnd;

                    // A failure in any window stops every later window and span.
                    if (!spconsData.CalculationSpCons())
                    {
                        // Scheduler.Instanceのキャンセルがtrueのとき
                        if (taskInfo.IsCanceled)
                        {
                            Console.WriteLine("原単位演算 キャンセル検出");
                            return EdgeApp.Common.Constant.CANCEL;
                        }
                        else
                        {
                            Console.WriteLine("原単位演算 失敗");
                            return EdgeApp.Common.Constant.NG;
                        }
                    }

                    timeZoneStart = timeZoneStart.AddDays(1);
                    timeZoneEnd = timeZoneStart.AddDays(1);
                }
                // 時間計測停止
                sw.Stop();
                Console.WriteLine(string.Format("■■原単位演算（15/30/60毎） 終了 （手動演算タスクor手入力/編集タスク） | （{0}） | 経過時間：{1}ミリ秒",DateTime.Now,sw.ElapsedMilliseconds));
                sw.Reset();
                
                // 時間計測開始
                Stopwatch sw1 = new Stopwatch();
                sw1.Start();
                Console.WriteLine(string.Format("■■原単位演算（日毎） 開始 （手動演算タスクor手入力/編集タスク） | （{0}）", DateTime.Now));
                //日毎
                SpCons spconsData2 = new SpCons()
                {
                    CalculationSpan = SpCons.CalculationDataSpan.SPAN_DAY,
                    PointData = manualData.DetailData,
                    TaskInfo = taskInfo
                };
                timeZoneStart = manualData.StartDateTime;
                timeZoneEnd = timeZoneStart.AddDays(1);

                while (timeZoneStart <= manualData.EndDateTime)
                {
                    //日集計の終了時間が編集データの終了時間を超えていたら合わせる、15分集計の終了時間が編集データの終了時間の時間帯と想像
                    if (timeZoneEnd > manualData.EndDateTime)
                    {
                        timeZoneEnd = manualData.EndDateTime;
                    }

                    spconsData2.CalculationStartDateTime = timeZoneStart;
                    spconsData2.CalculationEndDateTime = timeZoneEnd;

                    if (!spconsData2.CalculationSpCons())
                    {
                        // Scheduler.Instanceのキャンセルがtrueのとき
                        if (taskInfo.IsCanceled)
                        {
                            Console.WriteLine("原単位演算 キャンセル検出");
                            return EdgeApp.Common.Constant.CANCEL;
                        }
                        else
                        {
                            Console.WriteLine("原単位演算 失敗");
                            return EdgeApp.Common.Constant.NG;
                        }
                    }

                    timeZoneStart = timeZoneStart.AddDays(1);
                    timeZoneEnd = timeZoneStart.AddDays(1);
                }
                // 時間計測停止
                sw1.Stop();
                Console.WriteLine(string.Format("■■原単位演算（日毎） 終了 （手動演算タスクor手入力/編集タスク） | （{0}） | 経過時間：{1}ミリ秒",DateTime.Now, sw1.ElapsedMilliseconds));
                sw1.Reset();
                
                // 時間計測開始
                Stopwatch sw2 = new Stopwatch();
                sw2.Start();
                Console.WriteLine(string.Format("■■原単位演算（月毎） 開始 （手動演算タスクor手入力/編集タスク） | （{0}）", DateTime.Now));
                //月毎
                SpCons spconsData3 = new SpCons()
                {
                    CalculationSpan = SpCons.CalculationDataSpan.SPAN_MONTH,
                    PointData = manualData.DetailData,
                    TaskInfo = taskInfo
                };

                timeZoneStart = manualData.StartDateTime;
                timeZoneEnd = timeZoneStart.AddDays(1);

                while (timeZoneStart <= manualData.EndDateTime)
                {
                    //月集計の終了時間が編集データの終了時間を超えていたら合わせる、15分集計の終了時間が編集データの終了時間の時間帯と想像
                    if (timeZoneEnd > manualData.EndDateTime)
                    {
                        timeZoneEnd = manualData.EndDateTime;
                    }

                    spconsData3.CalculationStartDateTime = timeZoneStart;
                    spconsData3.CalculationEndDateTime = timeZoneEnd;

                    if (!spconsData3.CalculationSpCons())
                    {
                        // Scheduler.Instanceのキャンセルがtrueのとき
                        if (taskInfo.IsCanceled)
                        {
                            Console.WriteLine("原単位演算 キャンセル検出");
                            return EdgeApp.Common.Constant.CANCEL;
                        }
                        else
                        {
                            Console.WriteLine("原単位演算 失敗");
                            return EdgeApp.Common.Constant.NG;
                        }
                    }

                    timeZoneStart = timeZoneStart.AddDays(1);
                    timeZoneEnd = timeZoneStart.AddDays(1);

                }
                // 時間計測停止
                sw2.Stop();
                Console.WriteLine(string.Format("■■原単位演算（月毎年毎） 終了 （手動演算タスクor手入力/編集タスク） | （{0}） | 経過時間：{1}ミリ秒" ,DateTime.Now, sw2.ElapsedMilliseconds));
                sw2.Reset();
                
                // 時間計測開始
                Stopwatch sw3 = new Stopwatch();
                sw3.Start();
                Console.WriteLine(string.Format("■■原単位演算（年毎） 開始 （手動演算タスクor手入力/編集タスク） | （{0}）", DateTime.Now));
                //年毎
                SpCons spconsData4 = new SpCons()
                {
                    CalculationSpan = SpCons.CalculationDataSpan.SPAN_YEAR,
                    PointData = manualData.DetailData,
                    TaskInfo = taskInfo
                };

                timeZoneStart = manualData.StartDateTime;
                timeZoneEnd = timeZoneStart.AddDays(1);

                while (timeZoneStart <= manualData.EndDateTime)
                {
                    //年集計の終了時間が編集データの終了時間を超えていたら合わせる、15分集計の終了時間が編集データの終了時間の時間帯と想像
                    if (timeZoneEnd > manualData.EndDateTime)
                    {
                        timeZoneEnd = manualData.EndDateTime;
                    }

                    spconsData4.CalculationStartDateTime = timeZoneStart;
                    spconsData4.CalculationEndDateTime = timeZoneEnd;

                    if (!spconsData4.CalculationSpCons())
                    {
                        // Scheduler.Instanceのキャンセルがtrueのとき
                        if (taskInfo.IsCanceled)
                        {
                            Console.WriteLine("原単位演算 キャンセル検出");
                            return EdgeApp.Common.Constant.CANCEL;
                        }
                        else
                        {
                            Console.WriteLine("原単位演算 失敗");
                            return EdgeApp.Common.Constant.NG;
                        }
                    }

                    timeZoneStart = timeZoneStart.AddDays(1);
                    timeZoneEnd = timeZoneStart.AddDays(1);
                }
                // 時間計測停止
                sw3.Stop();
                Console.WriteLine(string.Format("■■原単位演算（年毎） 終了 （手動演算タスクor手入力/編集タスク） | （{0}） | 経過時間：{1}ミリ秒",DateTime.Now,sw3.ElapsedMilliseconds));
                sw3.Reset();

                #endregion
            }

            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// ファイル収集情報更新
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int CollectInfoUpdateProcess(Scheduler.TaskInfo taskInfo)
        {

            // Scheduler.Instanceのキャンセルがtrueのとき
            if (taskInfo.IsCanceled)
            {
                Console.WriteLine("ファイル収集情報更新 キャンセル検出");
                return EdgeApp.Common.Constant.CANCEL;
            }

            #region ファイル収集管理テーブルに処理結果をInsertする

            //収集タイプを決める
            CollectionInfo.CollectionType collectionType = CollectionInfo.CollectionType.AUTO;
            // AUTO is the default, and only a chain started by manual collection records MANUAL.
            if (taskInfo.PrevTaskName.Equals(TASKNAME_MANUAL_COLLECTION))
            {
                collectionType = CollectionInfo.CollectionType.MANUAL;
            }

            // Walks the unmerged per-system results from UserData, one CollectionInfo per system.
            // Of the interval lists only CollectionStartDateTime is passed on.
            foreach (var row in (List<CollectResult>)taskInfo.UserData)
            {
                // Scheduler.Instanceのキャンセルがtrueのとき
                if (taskInfo.IsCanceled)
                {
                    Console.WriteLine("ファイル収集情報更新 キャンセル検出");
                    return EdgeApp.Common.Constant.CANCEL;
                }

                var collectionInfo = new CollectionInfo()
                {
                    CollectType = collectionType,
                    LowSystemID = row.LowSystemID,
                    LowSystemType = row.LowSystemType,
                    CollectFileName = row.CollectFileName,
                    CollectFilePath = row.CollectFilePath,
                    ExecuteTime = row.ExecuteTime,
                    CollectionStartDateTime = row.CollectionStartDateTime,
                };

                // 時間計測開始
                Stopwatch sw = new Stopwatch();
                sw.Start();

                Console.WriteLine(string.Format("■■ファイル収集情報更新 開始 下位システムID：「 {0} 」 | （{1}）", row.LowSystemID, DateTime.Now));

                // Only a FAULT result fails the step. A false return with any other UpdateResult
                // is accepted, and the loop goes on.
                if (collectionInfo.UpdateCollectionInfo() == false && collectionInfo.UpdateResult == CollectionInfo.UpdateResults.FAULT)
                {
                    Console.WriteLine("ファイル収集情報更新 失敗");
                    return EdgeApp.Common.Constant.NG;
                }

                // 時間計測停止
                sw.Stop();
                Console.WriteLine(string.Format("■■ファイル収集情報更新 終了 下位システムID：「 {0} 」 | （{1}） | 経過時間：{2}ミリ秒", row.LowSystemID, DateTime.Now, sw.ElapsedMilliseconds));
                sw.Reset();
            }

            #endregion
            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 画面表示更新
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <returns></returns>
        private static int DashboardUpdateProcess(Scheduler.TaskInfo taskInfo)
        {
            // 他システムのカスタムデータに影響を与えてはいけないので
            // 通知のみ行って画面部分で取扱いを行う

            Console.WriteLine(string.Format("{0} は画面に通知するのみです。あとは画面で処理します。", taskInfo.TaskName));
            // Always OK, so a dashboard update task never reports failure to the Scheduler.
            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// HTML出力
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <returns></returns>
        private static int DashboardHTMLOutputProcess(Scheduler.TaskInfo taskInfo)
        {
            // 他システムのカスタムデータに影響を与えてはいけないので
            // 通知のみ行って画面部分で取扱いを行う

            Console.WriteLine(string.Format("{0} は画面に通知するのみです。あとは画面で処理します。", taskInfo.TaskName));
            // Always OK; the HTML and message files are produced by the screen side, not here.
            return EdgeApp.Common.Constant.OK;
        }
        /// <summary>
        /// データ出力
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <returns></returns>
        private static int DataOutputProcess(Scheduler.TaskInfo taskInfo)
        {
            // 他システムのカスタムデータに影響を与えてはいけないので
            // 通知のみ行って画面部分で取扱いを行う

            Console.WriteLine(string.Format("{0} は画面に通知するのみです。あとは画面で処理します。", taskInfo.TaskName));
            // Always OK, and no CSV is written by this method.
            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 日報作成用時刻表示
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <returns></returns>
        private static int ReportDailyProcess(Scheduler.TaskInfo taskInfo)
        {
            // 他システムのカスタムデータに影響を与えてはいけないので
            // 通知のみ行って画面部分で取扱いを行う

            Console.WriteLine(string.Format("{0} は画面に通知するのみです。あとは画面で処理します。", taskInfo.TaskName));

            //次の日報作成時刻を設定する
            Scheduler.TaskInfo info = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_REPORT_DAILY,
                ExecuteTime = MakeDailyReportExecuteTime(DateTime.Now),
                isCyclic = false,
                Priority = PRIORITY_REPORT_DAILY,
                ExecuteProcess = ReportDailyProcess
            };
            // The next run is computed from DateTime.Now, not from this task's ExecuteTime.
            // Example: with 08:00 set and the task running at 08:00:00.5, today 08:00:00 is
            // already earlier, so the next run is tomorrow 08:00.
            Scheduler.Instance.AddTask(info);

            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 月報作成用時刻表示
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <returns></returns>
        private static int ReportMonthlyProcess(Scheduler.TaskInfo taskInfo)
        {
            // 他システムのカスタムデータに影響を与えてはいけないので
            // 通知のみ行って画面部分で取扱いを行う

            Console.WriteLine(string.Format("{0} は画面に通知するのみです。あとは画面で処理します。", taskInfo.TaskName));

            // The monthly run is also recomputed from the clock. Example: day 15 and running at
            // 2023-03-15 08:00:01 give 2023-03-15 08:00, which is earlier than now, so the next
            // run is 2023-04-15 08:00.
            Scheduler.TaskInfo info = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_REPORT_MONTHLY,
                ExecuteTime = MakeMonthlyReportExecuteTime(DateTime.Now),
                isCyclic = false,
                Priority = PRIORITY_REPORT_MONTHLY,
                ExecuteProcess = ReportMonthlyProcess
            };
            Scheduler.Instance.AddTask(info);

            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 年報作成用時刻表示
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <returns></returns>
        private static int ReportYearlyProcess(Scheduler.TaskInfo taskInfo)
        {
            // 他システムのカスタムデータに影響を与えてはいけないので
            // 通知のみ行って画面部分で取扱いを行う

            Console.WriteLine(string.Format("{0} は画面に通知するのみです。あとは画面で処理します。", taskInfo.TaskName));

            //年報用時間表示
            Scheduler.TaskInfo info = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_REPORT_YEARLY,
                ExecuteTime = MakeYearlyReportExecuteTime(DateTime.Now),
                isCyclic = false,
                Priority = PRIORITY_REPORT_YEARLY,
                ExecuteProcess = ReportYearlyProcess
            };
            // Running on the configured date moves the next yearly run one year on, with the same
            // short-month check.
            Scheduler.Instance.AddTask(info);

            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 【手動収集】データ保存期間管理 + ファイル収集 + 収集データ変換
        /// 【手動収集】下位システム収集状態更新 + エネルギーロス状態更新
        /// 【手動収集】以降
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int ManualCollectProcess(Scheduler.TaskInfo taskInfo)
        {
            // Unlike the automatic collectors this task writes no start or end log entry. If the
            // transaction cannot start, NG is returned with nothing to roll back.
            sw1.Start();
            Console.WriteLine(string.Format("■ファイル収集 手動収集 開始 | （{0}）", DateTime.Now));

            // データベーストランザクション開始
            if (!StartCollectTransactionIfNeed())
            {
                // sw1 was already started and keeps running here.
                return EdgeApp.Common.Constant.NG;
            }

            var result = EdgeApp.Common.Constant.NG;

            //以下、手動用の収集処理

            // 時間計測開始
            Stopwatch sw = new Stopwatch();
            sw.Start();

            Console.WriteLine(string.Format("■①データ保存期間管理 手動収集 開始 | （{0}）", DateTime.Now));
            // An OK_PARTIAL from retention is accepted and remembered, so the final result can
            // report a partial success.
            bool dataMgmtPartiat = false;
            result = PeriodManagementProcess(taskInfo);
            // In the outer switch, OK and OK_PARTIAL continue. Any other result, such as CANCEL or
            // NG, skips to the rollback after the switch.
            switch (result)
            {
                case EdgeApp.Common.Constant.OK:
                case EdgeApp.Common.Constant.OK_PARTIAL:
                    if (result == EdgeApp.Common.Constant.OK_PARTIAL)
                    {
                        dataMgmtPartiat = true;
                    }

                    // 時間計測停止
                    sw.Stop();
                    Console.WriteLine(string.Format("■①データ保存期間管理 手動収集 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw.ElapsedMilliseconds));
                    sw.Reset();

                    Stopwatch sw2 = new Stopwatch();
                    sw2.Start();

                    Console.WriteLine(string.Format("■② ファイル収集 & ③ データ変換 手動収集 開始 | （{0}）", DateTime.Now));
                    List<CollectResult> collectResults;
                    // Returns OK_PARTIAL when some items failed with a positive CollectErrorType.
                    // A result outside OK and OK_PARTIAL leaves the inner switch and reaches the
                    // rollback below it.
                    result = ManualCollectConvertProcess(taskInfo, out collectResults);
                    // Stored before result is reused by the later steps, which overwrite it.
                    bool collectPartial = result == EdgeApp.Common.Constant.OK_PARTIAL;
                    switch (result)
                    {
                        case EdgeApp.Common.Constant.OK:
                        case EdgeApp.Common.Constant.OK_PARTIAL:

                            // 収集結果が0件の場合はエラーとなる
                            if (collectResults.Count == 0)
                            {
                                // With nothing collected the retention changes are committed, but
                                // NG is returned, so the caller sees the manual collection as
                                // failed.
                                Console.WriteLine("収集に成功した下位システムがありませんでした。集計以降は行いません");
                                CommitTransaction();
                                return EdgeApp.Common.Constant.NG;
                            }
                            // 時間計測停止
                            sw2.Stop();
                            Console.WriteLine(string.Format("■② ファイル収集 & ③ データ変換 手動収集 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw2.ElapsedMilliseconds));
                            sw2.Reset();

                            // 時間計測開始
                            Stopwatch sw3 = new Stopwatch();
                            sw3.Start();

                            Console.WriteLine(string.Format("■下位システム収集状態更新 開始 | （{0}）", DateTime.Now));
                            List<UpdateStatusTarget> updStatusList;
                            // This step and the next must return OK, or the whole manual
                            // collection is rolled back.
                            result = UpdLowSystemStatusDataProcess(collectResults, out updStatusList);
                            if (result != EdgeApp.Common.Constant.OK)
                            {
                                RollbackTransaction();
                                return result;
                            }
                            // 時間計測停止
                            sw3.Stop();
                            Console.WriteLine(string.Format("■下位システム収集状態更新 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw3.ElapsedMilliseconds));
                            sw3.Reset();

                            // 時間計測開始
                            Stopwatch sw4 = new Stopwatch();
                            sw4.Start();

                            Console.WriteLine(string.Format("■エネルギーロス状態更新 開始 | （{0}）", DateTime.Now));
                            result = RegisterEnergyLossStatus(updStatusList);
                            if (result != EdgeApp.Common.Constant.OK)
                            {
                                RollbackTransaction();
                                return result;
                            }
                            // 時間計測停止
                            sw4.Stop();
                            Console.WriteLine(string.Format("■エネルギーロス状態更新 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw4.ElapsedMilliseconds));
                            sw4.Reset();
                            // The after-collection task is queued before the partial check, so
                            // what was collected is aggregated either way, and that task commits.
                            StartAfterCollect(taskInfo, collectResults);

                            // 一部の収集に失敗している場合
                            if (collectPartial
                                || dataMgmtPartiat)
                            {
                                Console.WriteLine("一部のファイルが収集に失敗しています");
                                // A partial success is returned as 3 after the aggregation has
                                // already been queued.
                                return 3;
                            }
                            return EdgeApp.Common.Constant.OK;
                    }
                    // Reached only when the conversion result was neither OK nor OK_PARTIAL.
                    RollbackTransaction();
                    return result;
            }
            // Reached only when retention returned neither OK nor OK_PARTIAL.
            RollbackTransaction();
            return result;
        }

        /// <summary>
        /// 【手動収集】ファイル収集 + 収集データ変換
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        /// <param name="collectResults">収集対象情報記憶変数(out)</param>
        private static int ManualCollectConvertProcess(Scheduler.TaskInfo taskInfo, out List<CollectResult> collectResults)
        {
            // 収集
            collectResults = new List<CollectResult>();

            // Scheduler.Instanceのキャンセルがtrueのとき
            if (taskInfo.IsCanceled)
            {
                Console.WriteLine("収集、収集データ変換 キャンセル検出");
                return EdgeApp.Common.Constant.CANCEL;
            }

            // This bool records whether any item was skipped for a positive CollectErrorType, and
            // it turns the final return into OK_PARTIAL.
            bool result = false;

            // Carries the last file name of each successful item to the next Collection, across
            // systems, in the sorted order of the list. It starts empty.
            string lastCollectedFile = "";
            foreach (var row in (List<ManualCollectData>)taskInfo.UserData)
            {
                // The callback receives the current item and the whole list before the
                // cancellation check, once per item.
                taskInfo.ProgressReport?.Invoke(row, taskInfo.UserData);

                // データ保存期間管理後に処理中止が選択されている場合は処理をやめる
                if (taskInfo.IsCanceled)
                {
                    Console.WriteLine(string.Format("{0} キャンセル検出", taskInfo.TaskName));
                    return EdgeApp.Common.Constant.CANCEL;
                }

                int lowSystemID = row.LowSystemID;

                // Each item is collected on its own in MANUAL mode, from its local path or its
                // download URL, all with the task's ExecuteTime.
                var collection = new Collection()
                {
                    CollectType = Collection.CollectionType.MANUAL,
                    LowSystemID = lowSystemID,
                    ExecuteTime = taskInfo.ExecuteTime,
                    CollectFilePath = row.CollectFilePath,
                    DownLoadURL = row.DownLoadURL,
                    LastCollectedFile = lastCollectedFile
                };

                // 時間計測開始
                Stopwatch sw = new Stopwatch();
                sw.Start();
                Console.WriteLine(string.Format("■■収集、収集データ変換プロセス（手動収集） 開始 下位システムID：「 {0} 」 | （{1}）", lowSystemID, DateTime.Now));

                if (collection.CollectData())
                {
                    // Results are kept one per low system. A later item for the same system has
                    // its lists appended to the stored entry's lists, which keeps the per-file
                    // indexes aligned, and its CollectFilePath replaces the stored one.
                    bool existFlag = false;

                    //同じ下位システムの収集結果が存在した場合は、後から処理した収集結果を末尾に結合する
                    foreach (var col in collectResults)
                    {
                        if (col.LowSystemID.Equals(lowSystemID))
                        {
                            // The start, end, name, status and detailed-data lists grow together,
                            // so index i in each list still refers to the same file.
                            col.CollectionStartDateTime.AddRange(collection.CollectionStartDateTime);
                            col.CollectionEndDateTime.AddRange(collection.CollectionEndDateTime);
                            col.CollectFileName.AddRange(collection.CollectFileName);
                            col.CollectFilePath = collection.CollectFilePath;
                            col.CreationStatus.AddRange(collection.CreationStatus);
                            col.CollectFilePathList.AddRange(collection.CollectFilePathList);
                            col.CreationStatusAI.AddRange(collection.CreationStatusAI);
                            col.AICollectionStartDateTime.AddRange(collection.AICollectionStartDateTime);
                            col.AICollectionEndDateTime.AddRange(collection.AICollectionEndDateTime);
                            col.HistoricalFirstTime.AddRange(collection.HistoricalFirstTime);
                            existFlag = true;
                            break;
                        }
                    }

                    //存在しない場合は新規作成する
                    if (!existFlag)
                    {
                        // A new entry takes the Collection's lists themselves, so later appends
                        // for the same system extend those same list objects.
                        collectResults.Add(new CollectResult
                        {
                            LowSystemID = lowSystemID,
                            LowSystemType = row.LowSystemType,
                            ExecuteTime = collection.ExecuteTime,
                            CollectionStartDateTime = collection.CollectionStartDateTime,
                            CollectionEndDateTime = collection.CollectionEndDateTime,
                            CollectFileName = collection.CollectFileName,
                            CollectFilePath = row.CollectFilePath,
                            CreationStatus = collection.CreationStatus,
                            CollectFilePathList = collection.CollectFilePathList,
                            CreationStatusAI = collection.CreationStatusAI,
                            AICollectionStartDateTime = collection.AICollectionStartDateTime,
                            AICollectionEndDateTime = collection.AICollectionEndDateTime,
                            HistoricalFirstTime = collection.HistoricalFirstTime
                        });
                    }
                    // Last() needs at least one collected file name after a successful
                    // CollectData, or it throws InvalidOperationException.
                    lastCollectedFile = collection.CollectFileName.Last();
                }
                else if (collection.CollectErrorType > 0)
                {
                    Console.WriteLine(string.Format("ID:{0}の収集処理に失敗しました", lowSystemID));
                    // The item is skipped, and the flag makes the method return OK_PARTIAL at the
                    // end.
                    result = true;
                }
                else
                {
                    Console.WriteLine(string.Format("ID:{0}の収集処理に失敗しました", lowSystemID));
                    // Any failure without a positive error type ends the whole step with NG, and
                    // the caller rolls back.
                    return EdgeApp.Common.Constant.NG;
                }

                // 時間計測停止
                sw.Stop();
                Console.WriteLine(string.Format("■■収集、収集データ変換プロセス（手動収集） 終了 下位システムID：「 {0} 」 | （{1}） | 経過時間：{2}ミリ秒", lowSystemID, DateTime.Now, sw.ElapsedMilliseconds));
                sw.Reset();
            }
            // Partial success is reported only when every failure had a positive error type.
            if (result)
            {
                return EdgeApp.Common.Constant.OK_PARTIAL;
            }
            else
            {
                return EdgeApp.Common.Constant.OK;
            }

        }

        /// <summary>
        /// 【手動入力/編集】手動入力/編集 + データベース保存期間管理 + 品種時間帯収集
        ///               + 下位システム計測点の時間集計 + 演算式演算 + 原単位演算
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int ManualDataInputEditProcess(Scheduler.TaskInfo taskInfo)
        {
            // 手入力/編集時のログ出力
            ManualDataInputEditStartLog(taskInfo);

            // The start log is written before this, because it reads UserData as the original
            // DataTable, which InputEditDataProcess replaces with a ManualComputeData.
            sw1.Start();
            Console.WriteLine(string.Format("■手入力/編集 開始 | （{0}）", DateTime.Now));

            // データベーストランザクション開始
            if (!StartCollectTransactionIfNeed())
            {
                // Each failure path writes the end entry, so every start entry written above is
                // paired with an end entry.
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_INPUT_DATA_SAVE_END, string.Empty, string.Empty);
                return EdgeApp.Common.Constant.NG;
            }

            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(1, 8);
            // 修正データ保存
            int result;

            #region 手入力/編集データ保存

            // 時間計測開始
            Stopwatch sw = new Stopwatch();
            sw.Start();

            Console.WriteLine(string.Format("■変更データの保存 開始 | （{0}）", DateTime.Now));
            // After this call UserData is a ManualComputeData covering the saved range, and every
            // later step here reads that.
            result = InputEditDataProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_INPUT_DATA_SAVE_END, string.Empty, string.Empty);
                return result;
            }
            // 時間計測停止
            sw.Stop();
            Console.WriteLine(string.Format("■変更データの保存 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw.ElapsedMilliseconds));
            sw.Reset();
            
            #endregion

            #region ① データ保存期間管理
            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(2, 8);

            // 時間計測開始
            Stopwatch swPeriod = new Stopwatch();
            swPeriod.Start();
            Console.WriteLine(string.Format("■①データ保存期間管理 開始 | （{0}）", DateTime.Now));
            // ①　データ保存期間管理
            result = PeriodManagementProcess(taskInfo);
            // Retention runs in AUTO mode here because the task name is not the manual collection
            // name. Any result other than OK, including OK_PARTIAL, rolls back.
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_INPUT_DATA_SAVE_END, string.Empty, string.Empty);
                return result;
            }
            // 時間計測停止
            swPeriod.Stop();
            Console.WriteLine(string.Format("■①データ保存期間管理 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, swPeriod.ElapsedMilliseconds));
            swPeriod.Reset();
            #endregion

            #region ② 下位システム計測点の時間集計
            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(3, 8);

            // 時間計測開始
            Stopwatch sw2 = new Stopwatch();
            sw2.Start();
            Console.WriteLine(string.Format("■② データを変更した計測点の時間集計 開始 | （{0}）", DateTime.Now));
            // ②　下位システムの計測点データを集計
            result = EditCountLowSystemProcess(taskInfo);
            // Only the edited systems and points are aggregated, over the whole saved range.
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_INPUT_DATA_SAVE_END, string.Empty, string.Empty);
                return result;
            }
            // 時間計測停止
            sw2.Stop();
            Console.WriteLine(string.Format("■② データを変更した計測点の時間集計 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw2.ElapsedMilliseconds));
            sw2.Reset();
            #endregion

            #region ③ 品種時間帯収集
            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(4, 8);

            // 時間計測開始
            Stopwatch sw3 = new Stopwatch();
            sw3.Start();
            Console.WriteLine(string.Format("■③ 品種時間帯収集 開始 | （{0}）", DateTime.Now));
            // ③　品種時間帯収集
            result = ProductTimeCollectProcess(taskInfo);
            // The time-zone and calculation steps take their manual branch, because this task name
            // is not an after-collection name.
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_INPUT_DATA_SAVE_END, string.Empty, string.Empty);
                return result;
            }
            // 時間計測停止
            sw3.Stop();
            Console.WriteLine(string.Format("■③ 品種時間帯収集 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw3.ElapsedMilliseconds));
            sw3.Reset();
            #endregion

            #region ④ 品種時間帯計測点の時間集計
            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(5, 8);

            // 時間計測開始
            Stopwatch sw4 = new Stopwatch();
            sw4.Start();
            Console.WriteLine(string.Format("■④ 品種時間帯計測点の時間集計 開始 | （{0}）", DateTime.Now));
            // ④　品種時間帯集計
            result = ProductTimeCountProcess(taskInfo);
            // Aggregation of the time-zone data for the edited points, over the saved range, one
            // call per span.
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_INPUT_DATA_SAVE_END, string.Empty, string.Empty);
                return result;
            }
            // 時間計測停止
            sw4.Stop();
            Console.WriteLine(string.Format("■④ 品種時間帯計測点の時間集計 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw4.ElapsedMilliseconds));
            sw4.Reset();
            #endregion

            #region ⑤ 演算式演算
            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(6, 8);

            // 時間計測開始
            Stopwatch sw5 = new Stopwatch();
            sw5.Start();
            Console.WriteLine(string.Format("■⑤ 演算式演算 開始 | （{0}）", DateTime.Now));
            // ⑤　演算式演算
            result = FormulaCalucurationProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_INPUT_DATA_SAVE_END, string.Empty, string.Empty);
                return result;
            }
            // 時間計測停止
            sw5.Stop();
            Console.WriteLine(string.Format("■⑤ 演算式演算 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw5.ElapsedMilliseconds));
            sw5.Reset();
            #endregion

            #region ⑥ 原単位演算
            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(7, 8);

            // 時間計測開始
            Stopwatch sw6 = new Stopwatch();
            sw6.Start();
            Console.WriteLine(string.Format("■⑥ 原単位演算 開始 | （{0}）", DateTime.Now));
            // ⑥　原単位演算
            result = SpconsCalucurationProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_INPUT_DATA_SAVE_END, string.Empty, string.Empty);
                return result;
            }
            // 時間計測停止
            sw6.Stop();
            Console.WriteLine(string.Format("■⑥ 原単位演算 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw6.ElapsedMilliseconds));
            sw6.Reset();
            #endregion

            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(8, 8);

            // データベーストランザクションコミット
            CommitTransaction();

            #region

            // This task commits by itself, and no after-collection task is queued. sw1 therefore
            // stops here and not in AfterCollectionProcess.
            sw1.Stop();
            Console.WriteLine(string.Format("■手入力/編集 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw1.ElapsedMilliseconds));
            sw1.Reset();
            // The end entry is written after the commit, pairing the entry from
            // ManualDataInputEditStartLog.
            ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_INPUT_DATA_SAVE_END, string.Empty, string.Empty);
            return EdgeApp.Common.Constant.OK;
            #endregion
        }

        /// <summary>
        /// 手入力/編集時のユーザー操作ログ出力
        /// </summary>
        /// <param name="taskInfo">処理の情報</param>
        private static void ManualDataInputEditStartLog(Scheduler.TaskInfo taskInfo)
        {
            // Called while UserData is still the edit table. Every column other than date_time
            // counts as a point and is listed, comma-separated, as the first log parameter.
            DataTable dt = (DataTable)taskInfo.UserData;
            var items = new StringBuilder();
            //処理対象点情報の作成
            foreach (DataColumn column in dt.Columns)
            {
                // date_time is the row key, not a point, so it is left out of the list.
                if (column.ColumnName.Equals("date_time"))
                {
                    continue;
                }
                if (items.Length > 0)
                {
                    items.Append(",");
                }
                items.Append(column.ColumnName);
            }
            var parameter1 = items.ToString();
            //処理対象日時情報の作成
            var startTime = (DateTime)dt.Compute(String.Format("Min({0})", "date_time"), String.Empty);//集計用データ先頭日時
            // Min and Max over date_time give the edited range. The casts need date_time typed
            // DateTime, and on an empty table Compute yields DBNull, which the cast rejects.
            var endTime = (DateTime)dt.Compute(String.Format("Max({0})", "date_time"), String.Empty);//集計用データ末尾日時
            // Example: a range from 2023-04-01 00:00 to 2023-04-02 23:30 is logged as the two
            // values in LOG_FORMAT_DATETIME, joined by a hyphen.
            var parameter2 = startTime.ToString(LOG_FORMAT_DATETIME) + "-" + endTime.ToString(LOG_FORMAT_DATETIME);
            ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_INPUT_DATA_SAVE_START, parameter1, parameter2);
        }

        /// <summary>
        /// 手入力/編集データ保存
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int InputEditDataProcess(Scheduler.TaskInfo taskInfo)
        {
            // Scheduler.Instanceのキャンセルがtrueのとき
            if (taskInfo.IsCanceled)
            {
                Console.WriteLine("変更データの保存 キャンセル検出");
                return EdgeApp.Common.Constant.CANCEL;
            }
            // On entry UserData still holds the edit table given to StartManualDataInputEdit.
            DataTable dt = (DataTable)taskInfo.UserData;

            //手作業/編集データの収集データを保存
            Console.WriteLine("変更データの保存 実行");


            // SaveData writes the edited values. AfterData then supplies the saved rows, whose
            // date_time values are strings, hence the String cast and DateTime.Parse below.
            var updateEdit = new UpdateCollectionData()
            {
                BeforeData = dt
            };

            // A failed save gives NG before UserData is replaced, and the caller rolls back.
            if (updateEdit.SaveData() == false)
            {
                Console.WriteLine("変更データの保存 失敗");
                return EdgeApp.Common.Constant.NG;
            }
            Console.WriteLine("変更データの保存 完了");



            DataTable entryDt = updateEdit.AfterData;
            ManualComputeData inputData = new ManualComputeData();
            // The earliest and latest saved timestamps become the range that every later manual
            // step covers.
            inputData.StartDateTime = DateTime.Parse((String)entryDt.Compute("Min(date_time)", String.Empty));    //処理フレームの開始時間取得
            inputData.EndDateTime = DateTime.Parse((String)entryDt.Compute("Max(date_time)", String.Empty));      //処理フレームの終了時間取得
            // ToTable(true, ...) keeps distinct low_system_id and point_id pairs, so each edited
            // point appears once.
            inputData.DetailData = entryDt.DefaultView.ToTable(true, new string[] { "low_system_id", "point_id" }); //処理範囲内に存在する計測点基本情報取得

            // Replacing UserData changes what every later step of this task reads: from here on
            // the shared steps see the same data type as for a manual compute task.
            taskInfo.UserData = inputData;
            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 下位システム計測点を集計する（手入力/編集）
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int EditCountLowSystemProcess(Scheduler.TaskInfo taskInfo)
        {

            // Scheduler.Instanceのキャンセルがtrueのとき
            if (taskInfo.IsCanceled)
            {
                Console.WriteLine("下位システム計測点集計 キャンセル検出");
                return EdgeApp.Common.Constant.CANCEL;
            }

            #region 収集下位システム取得
            var inputData = (ManualComputeData)taskInfo.UserData;
            // Distinct low system IDs among the edited points; each is aggregated per span with
            // only its own points.
            var lowSysrems = inputData.DetailData.DefaultView.ToTable(true, new string[] { "low_system_id" });
            #endregion



            #region 集計（日毎）計測点集計

            foreach (DataRow row in lowSysrems.Rows)
            {
                // Scheduler.Instanceのキャンセルがtrueのとき
                if (taskInfo.IsCanceled)
                {
                    Console.WriteLine("下位システム計測点集計(日毎) キャンセル検出");
                    return EdgeApp.Common.Constant.CANCEL;
                }
                // IDs are stored as Int64 in DetailData and narrowed to int for CounterData.
                var lowSystemID = Convert.ToInt32(row.Field<Int64>("low_system_id"));

                Console.WriteLine(string.Format("{0}の集計（日毎）処理を開始します", lowSystemID));

                // The ID is compared with the value of PRIORITY_ONESHOT, 1000. A system with that
                // ID is aggregated with the INPUT type and any other with EDIT, in all three
                // spans.
                var counterData = new CounterData()
                {
                    CounterSpan = CounterData.CounterDataSpan.SPAN_DAY,
                    LowSystemID = lowSystemID,
                    CounterDateStart = inputData.StartDateTime,
                    CounterDateEnd = inputData.EndDateTime
                };

                //給電用のダミーシステムIDだったらINPUTを指定する
                if (lowSystemID != EdgeScheduler.PRIORITY_ONESHOT)
                {
                    counterData.CounterType = CounterData.CounterDataType.EDIT;
                }
                else
                {
                    counterData.CounterType = CounterData.CounterDataType.INPUT;

                }

                // The point IDs come from this system's DetailData rows; both columns must be
                // Int64 for Field<Int64>.
                List<int> pointList = inputData.DetailData.AsEnumerable()
                    .Where(rowPoint => rowPoint.Field<Int64>("low_system_id") == lowSystemID)
                    .Select(rowPoint => Convert.ToInt32(rowPoint.Field<Int64>("point_id")))
                    .ToList();

                counterData.PointList = pointList;

                // A failed aggregation ends the step with NG, and the caller rolls back the saved
                // edits as well.
                if (counterData.Counter() == false)
                {
                    Console.WriteLine("下位システム計測点集計 失敗");
                    return EdgeApp.Common.Constant.NG;
                }
            }

            #endregion

            #region 集計（月毎）計測点集計

            // The month pass repeats the same selection with SPAN_MONTH after all systems have
            // finished the day pass.
            foreach (DataRow row in lowSysrems.Rows)
            {
                // Scheduler.Instanceのキャンセルがtrueのとき
                if (taskInfo.IsCanceled)
                {
                    Console.WriteLine("下位システム計測点集計(月毎) キャンセル検出");
                    return EdgeApp.Common.Constant.CANCEL;
                }

                var lowSystemID = Convert.ToInt32(row.Field<Int64>("low_system_id"));
                Console.WriteLine(string.Format("{0}の集計（月毎）処理を開始します", lowSystemID));

                var counterData = new CounterData()
                {
                    CounterSpan = CounterData.CounterDataSpan.SPAN_MONTH,
                    LowSystemID = lowSystemID,
                    CounterDateStart = inputData.StartDateTime,
                    CounterDateEnd = inputData.EndDateTime
                };

                //ダミーシステムIDだったら入力データの時間集計を行う
                if (lowSystemID != EdgeScheduler.PRIORITY_ONESHOT)
                {
                    counterData.CounterType = CounterData.CounterDataType.EDIT;
                }
                else
                {
                    counterData.CounterType = CounterData.CounterDataType.INPUT;

                }

                List<int> pointList = inputData.DetailData.AsEnumerable()
                    .Where(rowPoint => rowPoint.Field<Int64>("low_system_id") == lowSystemID)
                    .Select(rowPoint => Convert.ToInt32(rowPoint.Field<Int64>("point_id")))
                    .ToList();

                counterData.PointList = pointList;

                if (counterData.Counter() == false)
                {
                    Console.WriteLine("下位システム計測点集計 失敗");
                    return EdgeApp.Common.Constant.NG;
                }
            }

            #endregion

            #region 集計（年毎）計測点集計

            // The year pass runs last, with the same range, type rule and point lists.
            foreach (DataRow row in lowSysrems.Rows)
            {
                // Scheduler.Instanceのキャンセルがtrueのとき
                if (taskInfo.IsCanceled)
                {
                    Console.WriteLine("下位システム計測点集計(年毎) キャンセル検出");
                    return EdgeApp.Common.Constant.CANCEL;
                }

                var lowSystemID = Convert.ToInt32(row.Field<Int64>("low_system_id"));
                Console.WriteLine(string.Format("{0}の集計（年毎）処理を開始します", lowSystemID));

                var counterData = new CounterData()
                {
                    CounterSpan = CounterData.CounterDataSpan.SPAN_YEAR,
                    LowSystemID = lowSystemID,
                    CounterDateStart = inputData.StartDateTime,
                    CounterDateEnd = inputData.EndDateTime
                };
                
                //ダミーシステムIDだったら入力データの時間集計を行う
                if (lowSystemID != EdgeScheduler.PRIORITY_ONESHOT)
                {
                    counterData.CounterType = CounterData.CounterDataType.EDIT;
                }
                else
                {
                    counterData.CounterType = CounterData.CounterDataType.INPUT;

                }

                List<int> pointList = inputData.DetailData.AsEnumerable()
                    .Where(rowPoint => rowPoint.Field<Int64>("low_system_id") == lowSystemID)
                    .Select(rowPoint => Convert.ToInt32(rowPoint.Field<Int64>("point_id")))
                    .ToList();

                counterData.PointList = pointList;

                if (counterData.Counter() == false)
                {
                    Console.WriteLine("下位システム計測点集計 失敗");
                    return EdgeApp.Common.Constant.NG;
                }

            }

            #endregion

            return EdgeApp.Common.Constant.OK;

            #endregion
        }

        /// <summary>
        /// 【手動演算】手動演算 + データベース保存期間管理 + 品種時間帯収集
        ///           + 下位システム計測点の時間集計 + 演算式演算 + 原単位演算
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int ManualComputeProcess(Scheduler.TaskInfo taskInfo)
        {
            // 手動演算時のログ出力
            ManualComputeStartLog(taskInfo);

            // Same structure as the input/edit task but without saving, retention and low-system
            // aggregation. It starts at time-zone collection with UserData already a
            // ManualComputeData from StartManualCompute.
            sw1.Start();
            Console.WriteLine(string.Format("■手動演算 開始 | （{0}）", DateTime.Now));

            // データベーストランザクション開始
            if (!StartCollectTransactionIfNeed())
            {
                // Each failure path writes the end entry, pairing the start entry from
                // ManualComputeStartLog.
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_CALCULATION_END, string.Empty, string.Empty);
                return EdgeApp.Common.Constant.NG;
            }

            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(1, 5);

            // 時間計測開始
            Stopwatch sw = new Stopwatch();
            sw.Start();
            // 修正データ保存
            int result;
            #region ① 品種時間帯収集
            // Progress is reported as step and total 5: step 1 before the first step, then one
            // more after each step finishes, and 5 once all four have passed.
            Console.WriteLine(string.Format("■① 品種時間帯収集 開始 | （{0}）", DateTime.Now));
            result = ProductTimeCollectProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_CALCULATION_END, string.Empty, string.Empty);
                return result;
            }
            // 時間計測停止
            sw.Stop();
            Console.WriteLine(string.Format("■① 品種時間帯収集 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw.ElapsedMilliseconds));
            sw.Reset();
            #endregion

            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(2, 5);

            #region ② 品種時間帯計測点の時間集計
            // 時間計測開始
            Stopwatch sw2 = new Stopwatch();
            sw2.Start();
            Console.WriteLine(string.Format("■② 品種時間帯計測点の時間集計 開始 | （{0}）", DateTime.Now));
            // ④　品種時間帯集計
            result = ProductTimeCountProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_CALCULATION_END, string.Empty, string.Empty);
                return result;
            }
            // 時間計測停止
            sw2.Stop();
            Console.WriteLine(string.Format("■② 品種時間帯計測点の時間集計 終了 | （{0}） | 経過時間：{1}ミリ秒" , DateTime.Now, sw2.ElapsedMilliseconds));
            sw2.Reset();
            #endregion

            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(3, 5);

            #region ③ 演算式演算
            // 時間計測開始
            Stopwatch sw3 = new Stopwatch();
            sw3.Start();
            Console.WriteLine(string.Format("■③ 演算式演算 開始 | （{0}）", DateTime.Now));
            // ⑤　演算式演算
            result = FormulaCalucurationProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_CALCULATION_END, string.Empty, string.Empty);
                return result;
            }
            // 時間計測停止
            sw3.Stop();
            Console.WriteLine(string.Format("■③ 演算式演算 終了 | （{0}） | 経過時間：{1}ミリ秒" , DateTime.Now, sw3.ElapsedMilliseconds));
            sw3.Reset();
            #endregion

            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(4, 5);

            #region ④ 原単位演算
            // 時間計測開始
            Stopwatch sw4 = new Stopwatch();
            sw4.Start();
            Console.WriteLine(string.Format("■④ 原単位演算 開始 | （{0}）", DateTime.Now));
            // ⑥　原単位演算
            result = SpconsCalucurationProcess(taskInfo);
            if (result != EdgeApp.Common.Constant.OK)
            {
                RollbackTransaction();
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_CALCULATION_END, string.Empty, string.Empty);
                return result;
            }
            // 時間計測停止
            sw4.Stop();
            Console.WriteLine(string.Format("■④ 原単位演算 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw4.ElapsedMilliseconds));
            sw4.Reset();
            #endregion

            // 進捗通知用コールバック呼び出し
            taskInfo.ProgressReport?.Invoke(5, 5);

            // データベーストランザクションコミット
            CommitTransaction();

            #region

            sw1.Stop();
            Console.WriteLine(string.Format("■手動演算 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now, sw1.ElapsedMilliseconds));
            sw1.Reset();
            // The commit comes before the end entry, so the log closes only after the results are
            // stored.
            ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_CALCULATION_END, string.Empty, string.Empty);
            return EdgeApp.Common.Constant.OK;
            #endregion
        }

        /// <summary>
        /// 手動演算時のユーザー操作ログ出力メソッド
        /// </summary>
        /// <param name="taskInfo">処理の情報</param>
        private static void ManualComputeStartLog(Scheduler.TaskInfo taskInfo)
        {
            // Reads the same ManualComputeData that the steps later use; DetailData rows identify
            // the points.
            ManualComputeData manualComputeData = (ManualComputeData)taskInfo.UserData;
            var idStr = new StringBuilder();
            foreach (DataRow row in manualComputeData.DetailData.Rows)
            {
                if (idStr.Length > 0)
                {
                    idStr.Append(",");
                }
                // Each row becomes a point ID string through PointId, and the strings are joined
                // with commas.
                idStr.Append(new EdgeApp.Models.PointId(row).IdString);
            }
            var parameter1 = idStr.ToString();
            // The time range uses the same format and hyphen as the input/edit log.
            var parameter2 = manualComputeData.StartDateTime.ToString(LOG_FORMAT_DATETIME) + "-" + manualComputeData.EndDateTime.ToString(LOG_FORMAT_DATETIME);
            ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_MANUAL_CALCULATION_START, parameter1, parameter2);
        }

        /// <summary>
        /// 手動帳票作成用時刻表示
        /// </summary>
        private static int ManualReportProcess(Scheduler.TaskInfo taskInfo)
        {
            // 他システムのカスタムデータに影響を与えてはいけないので
            // 通知のみ行って画面部分で取扱いを行う

            Console.WriteLine(string.Format("{0} は画面に通知するのみです。あとは画面で処理します。", taskInfo.TaskName));
            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 要因分析
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int AutoDiagnosisProcess(Scheduler.TaskInfo taskInfo)
        {
            // 実行時間確認
            DateTime dt = DateTime.Now;
            // The clock checks below let the daily work run at most once per business day, tracked
            // in lastAutoDiagnosisExcuteDateTime. A business day starts at DayStart o'clock.
            bool autoDiagnosisFlag = false;

            // 日の開始時刻から2時間以上経過している場合
            if (dt.Hour > SystemSettings.Instance.DayStart && (dt.Hour - SystemSettings.Instance.DayStart) >= 2)
            {
                // dt.Date!=lastExcuteDateTime.Date は システム日付が変わったということ
                if (dt.Date != lastAutoDiagnosisExcuteDateTime.Date)
                {
                    // Example with DayStart 6: at 09:15 the difference is 3, so if the stored date
                    // is not today the work runs and now is stored. At 07:30 the difference is 1,
                    // so nothing runs; from 08:00 on it can. At hour 6 neither branch applies.
                    autoDiagnosisFlag = true;
                    lastAutoDiagnosisExcuteDateTime = dt;
                }
            }
            // 日の開始時刻より前（日付をまたいだ後）の場合
            if (dt.Hour < SystemSettings.Instance.DayStart && (dt.Hour + 24 - SystemSettings.Instance.DayStart) >= 2)
            {
                // dt.Date.AddDays(-1)!=lastExcuteDateTime.Date は システム日付が1日遡った場合にシステム日付が一致していないということ
                if (dt.Date.AddDays(-1) != lastAutoDiagnosisExcuteDateTime.Date)
                {
                    // Before DayStart the hour still belongs to the previous business day. Example
                    // with DayStart 6: at 02:00, 2 + 24 - 6 = 20. If the stored date is not
                    // yesterday the work runs and yesterday is stored, so a 09:00 run on the same
                    // calendar day still counts as a new business day. With DayStart 0 this branch
                    // never applies.
                    autoDiagnosisFlag = true;
                    lastAutoDiagnosisExcuteDateTime = dt.AddDays(-1);
                }
            }
            // When neither branch set the flag the method returns OK without work, which is the
            // usual case for most entries.
            if (autoDiagnosisFlag)
            {

                // sw1, the shared overall timer field, is replaced by a new instance here and
                // times the extraction.
                sw1 = new Stopwatch();
                sw1.Start();
                Console.WriteLine(string.Format("■自動エネルギーロス抽出 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                // ユーザー操作ログ追加
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.ConstantAI.LOG_AUTO_DIAG_START, string.Empty, string.Empty);


               
                // エネルギーロス抽出（期間指定）
                // 期間内で要因分析[期間指定]を行い、結果を保管
                DateTime endDate = DateTime.Now.AddHours(-26);
                // The extraction window ends 26 hours before now and covers DayDiagnosis days
                // including the end day. Example: DayDiagnosis 7 and now 2023-04-10 09:00 give an
                // end of 2023-04-09 07:00 and a start of 2023-04-03 07:00.
                var tupleAttr = new Tuple<object, object, object>(endDate.AddDays((-1) * (SystemSettingsDiagnosis.Instance.DayDiagnosis - 1)),
                    endDate, EdgeApp.EnergylossExtract.EnergylossExtract.EXTRACT_TYPE.AUTO);
                new Scheduler.TaskInfo();
                // The extraction is called directly with this task's TaskInfo, whose UserData is
                // overwritten with the tuple. It therefore finishes before diagnosis starts and
                // uses the AUTO extract type.
                taskInfo.UserData = tupleAttr;
                ManualEnergylossExtract(taskInfo);

                sw1.Stop();
                Console.WriteLine(string.Format("■自動エネルギーロス抽出 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"),sw1.ElapsedMilliseconds));
                sw1.Reset();

                // 時間計測開始
                Stopwatch sw2 = new Stopwatch();
                sw2.Start();
                Console.WriteLine(string.Format("■要因診断 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

                //要因診断対象の画面ヘッダー情報取得
                DataTable dashHeaderData = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"select
                                                          id                       
                                                          ,book_id                 
                                                          ,line_id                 
                                                          ,factor_evtype           
                                                          from dashboard_panel_data
                                                          where
                                                          type=12 and              
                                                          data_display_period=1");

                // 要因診断自動で画面ヘッダー情報から
                if (dashHeaderData != null && dashHeaderData.Rows.Count > 0)
                {
                    // One diagnosis runs per dashboard panel row selected by the query, using that
                    // row's line and factor event type. The period runs from DayDiagnosis days ago
                    // to yesterday as yyyy-MM-dd strings. Example: DayDiagnosis 7 on 2023-04-10
                    // gives 2023-04-03 to 2023-04-09.
                    foreach (DataRow dashHeaderRow in dashHeaderData.Rows)
                    {
                        // 要因診断条件取得
                        // |-------期間--------|
                        // |←  要因診断期間  →|
                        ManualDiagnosisData conDiagnosis = new ManualDiagnosisData()
                        {
                            LineId = dashHeaderRow["line_id"].ToString(),
                            StartDate = DateTime.Now.AddDays((-1) * SystemSettingsDiagnosis.Instance.DayDiagnosis).ToString("yyyy-MM-dd"),
                            EndDate = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"),
                            EvId = (EdgeApp.Cause.CauseDiagnosis.EvType)int.Parse(dashHeaderRow["factor_evtype"].ToString()),
                            IsAuto = EdgeApp.Cause.CauseDiagnosis.DivMethod.Auto,
                        };

                        // 要因分析
                        EdgeApp.Cause.CauseDiagnosis cd = new EdgeApp.Cause.CauseDiagnosis();
                        
                        // 要因診断処理実行
                        cd.DiagnosisAnalysis(conDiagnosis);


                    }
                }
                // The end entry is written after all panels are processed, whatever the diagnosis
                // calls returned.
                ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.ConstantAI.LOG_AUTO_DIAG_END, string.Empty, string.Empty);
                // 時間計測停止
                sw2.Stop();
                Console.WriteLine(string.Format("■要因診断 終了 | （{0}） | 経過時間：{1}ミリ秒", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"), sw2.ElapsedMilliseconds));
                sw2.Reset();

            }
            // OK is returned whether or not any work was done.
            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 手動診断
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int ManualDiagnosisProcess(Scheduler.TaskInfo taskInfo)
        {
            Console.WriteLine("手動診断:" + DateTime.Now);
            // UserData is the ManualDiagnosisData given to StartManualDiagnosis, passed to the
            // diagnosis unchanged.
            ManualDiagnosisData manualData = (ManualDiagnosisData)taskInfo.UserData;

            EdgeApp.Cause.CauseDiagnosis workCauseDiagnosis = new EdgeApp.Cause.CauseDiagnosis();


            //要因診断
            var dtChartInfo = workCauseDiagnosis.DiagnosisAnalysis(manualData);
            // A null or empty chart result from the diagnosis counts as failure.
            if (dtChartInfo == null || dtChartInfo.Count == 0)
            {
                return EdgeApp.Common.Constant.NG;
            }

            return EdgeApp.Common.Constant.OK;
        }


        #region データ収集後集計以降 処理

        /// <summary>
        /// 下位システム収集状態データ更新
        /// </summary>
        /// <param name="collectResults">下位システム状態情報</param>
        /// <param name="updStatusList">エネルギーロス状態情報</param>
        /// <returns></returns>
        private static int UpdLowSystemStatusDataProcess(List<CollectResult> collectResults, out List<UpdateStatusTarget> updStatusList)
        {
            // For each low system, this builds the business dates covered by its newly collected
            // detailed files and marks them as collected in lowsystem_status_data. It returns one
            // UpdateStatusTarget per system and date, and an empty input gives an empty list and
            // OK.
            updStatusList = new List<UpdateStatusTarget>();

            if (collectResults.Count > 0)
            {
                foreach (var row in collectResults)
                {
                    // Each row is one system: only its own dates are written to its column.
                    int lowsSystemId = row.LowSystemID;
                    // Belongs to the current system only and gathers dates over all its files.
                    List<DateTime> dateTimes = new List<DateTime>();
                    // CreationStatusAI drives the loop. CollectFileName, the detailed start and
                    // end lists and HistoricalFirstTime are read at the same index, so they need
                    // at least as many entries.
                    for (var idxFile = 0; idxFile < row.CreationStatusAI.Count(); idxFile++)
                    {
                        // A file name containing "dm" adds no dates to the status list.
                        if (row.CollectFileName[idxFile].Contains("dm"))      // メンテ用の場合
                        {
                        }
                        else if (row.CreationStatusAI[idxFile])
                        {
                            // Both bounds are shifted to business dates. Example with DayStart 6:
                            // a start of 2023-04-02 05:00 is not after 06:00 that day, so it
                            // becomes 2023-04-01; a start of exactly 06:00 also counts as the
                            // previous day.
                            DateTime collectStartDateTime = row.AICollectionStartDateTime[idxFile];
                            DateTime collectEndDateTime = row.AICollectionEndDateTime[idxFile];

                            //日の開始時刻以前のデータは前日分とする
                            DateTime startDatetime = new DateTime(collectStartDateTime.Year, collectStartDateTime.Month, collectStartDateTime.Day,
                                SystemSettings.Instance.DayStart, 0, 0);
                            if (collectStartDateTime <= startDatetime)
                            {
                                collectStartDateTime = collectStartDateTime.AddDays(-1);
                            }
                            DateTime endDatetime = new DateTime(collectEndDateTime.Year, collectEndDateTime.Month, collectEndDateTime.Day,
                                SystemSettings.Instance.DayStart, 0, 0);
                            // The end is tested one minute early, so an interval ending exactly at
                            // DayStart stays in the previous business day. Example: 2023-04-03
                            // 06:00 minus one minute is 05:59, which is not after 06:00, so the
                            // end date becomes 2023-04-02.
                            if (collectEndDateTime.AddMinutes(-1) <= endDatetime)
                            {
                                collectEndDateTime = collectEndDateTime.AddDays(-1);
                            }

                            // Edgecrossの場合は過去の実績の先頭時刻から更新する
                            if (row.LowSystemType.Equals("Edgecross"))
                            {
                                // For Edgecross the start is replaced by the file's first
                                // historical timestamp, shifted the same way, so dates back to the
                                // oldest data in the file are marked.
                                DateTime collectHistorical = row.HistoricalFirstTime[idxFile];
                                DateTime collectHistorical2 = new DateTime(collectHistorical.Year, collectHistorical.Month, collectHistorical.Day,
                                    SystemSettings.Instance.DayStart, 0, 0);
                                if (collectHistorical <= collectHistorical2)
                                {
                                    collectHistorical = collectHistorical.AddDays(-1);
                                }
                                collectStartDateTime = collectHistorical;
                            }

                            // Formatting with the date-only format and parsing back drops the time
                            // of day.
                            DateTime collectStartDateTimeFormat = DateTime.Parse(collectStartDateTime.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMMDD));
                            DateTime collectEndDateTimeFormat = DateTime.Parse(collectEndDateTime.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMMDD));
                            // If the start is not before the end, only the end date is used, so
                            // one file always marks at least one date.
                            if (collectStartDateTimeFormat >= collectEndDateTimeFormat)
                            {
                                collectStartDateTimeFormat = collectEndDateTimeFormat;
                            }

                            //収集開始日付から収集終了日付まで日付単位で作成
                            while (collectStartDateTimeFormat <= collectEndDateTimeFormat)
                            {
                                if (!dateTimes.Contains(collectStartDateTimeFormat))
                                {
                                    dateTimes.Add(collectStartDateTimeFormat);
                                }
                                // Each system and date pair appears only once in updStatusList,
                                // however many files cover it.
                                var check = updStatusList.FirstOrDefault(x => x.lowSystemId == lowsSystemId && x.updDate.Equals(collectStartDateTimeFormat));
                                if (check == null)
                                {
                                    check = new UpdateStatusTarget();
                                    check.lowSystemId = lowsSystemId;
                                    check.updDate = collectStartDateTimeFormat;
                                    check.collectStatus = COLLECT_STATUS_ALREADY;
                                    updStatusList.Add(check);
                                }
                                collectStartDateTimeFormat = collectStartDateTimeFormat.AddDays(1);
                            }
                            // The column name is built from the ID with three digits; ID 7 gives
                            // state_007.
                            var state = string.Format("state_{0:D3}", lowsSystemId);

                            var strSQLUpdStatus = string.Format(@"UPDATE lowsystem_status_data SET {0} = '1'
                                                             WHERE date_time = ?", state);
                            // dateTimes builds up across this system's files, so dates from its
                            // earlier files are updated again here, in the same column.
                            foreach (DateTime dt in dateTimes)
                            {
                                var tmpDateTm = dt.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMMDD);

                                //データ件数取得SQL
                                var selectCnt = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"select 
                                                            count(*) 
                                                            from lowsystem_status_data 
                                                            where date_time = ?", tmpDateTm);
                                // An existing row for the date is updated in this system's column
                                // only; otherwise a new row is inserted.
                                if (int.Parse(selectCnt.Rows[0][0].ToString()) > 0)
                                {
                                    if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(strSQLUpdStatus, tmpDateTm) < 0)
                                    {
                                        return EdgeApp.Common.Constant.NG;
                                    }
                                }
                                else
                                {
                                    //テーブル初期値作成
                                    var each = new object[21];
                                    // The insert fills date_time and state_001 to state_020 with
                                    // zeros, then puts COLLECT_STATUS_ALREADY at the position
                                    // equal to the system ID. This holds only for IDs 1 to 20, the
                                    // positions of those columns.
                                    for (var idx = 0; idx < each.Length; idx++)
                                    {
                                        each[idx] = 0;
                                    }
                                    //対象時間をセット
                                    each[0] = tmpDateTm;
                                    // Other systems' columns in a new row start at 0 and are set
                                    // when their own results are processed.
                                    each[lowsSystemId] = COLLECT_STATUS_ALREADY;

                                    //テーブルにデータを作成
                                    if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"INSERT INTO lowsystem_status_data( date_time
                                                                ,state_001
                                                                ,state_002
                                                                ,state_003
                                                                ,state_004
                                                                ,state_005
                                                                ,state_006
                                                                ,state_007
                                                                ,state_008
                                                                ,state_009
                                                                ,state_010
                                                                ,state_011
                                                                ,state_012
                                                                ,state_013
                                                                ,state_014
                                                                ,state_015
                                                                ,state_016
                                                                ,state_017
                                                                ,state_018
                                                                ,state_019
                                                                ,state_020)
                                                            VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", each) < 0)
                                    {
                                        return EdgeApp.Common.Constant.NG;
                                    }
                                }

                            }
                        }
                    }
                }
            }

            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// エネルギーロス状態データ集計ファイル更新
        /// </summary>
        /// <param name="updStatusList">更新対象一覧</param>
        private static int RegisterEnergyLossStatus(List<UpdateStatusTarget> updStatusList)
        {
            // For each system and date target, every line in line_info is checked for a link
            // between the system and its energy, production or utilization point. A linked line is
            // marked as collected for that date and, by shift_time, a neighbour day. A line that
            // only lists the system as a possible cause has state 3 lowered to 2.
            EdgeApp.Calculation.DiagnosisCompute calObj = new EdgeApp.Calculation.DiagnosisCompute();
            foreach (UpdateStatusTarget updStatus in updStatusList)
            {
                var lowSystemId = updStatus.lowSystemId;
                var dateTime = updStatus.updDate;
                var collectStatus = updStatus.collectStatus;

                // line情報取得
                DataTable lineData = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"select line_id,
                                                 ene_lowsystem_id,
                                                 ene_id,
                                                 p_lowsystem_id,
                                                 p_id,
                                                 util_lowsystem_id,
                                                 util_id,
                                                 shift_time
                                                 from line_info");
                // 収集開始日時の日付文字列取得
                string date = dateTime.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMMDD);
                // 収集開始日時の１日後の日付文字列取得
                var nextDate = dateTime.AddDays(1);
                // The previous and next dates are used for lines whose shift_time is not 0.
                string nextDtStr = nextDate.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMMDD);
                // 収集開始日時の１日前の日付文字列取得
                var preDate = dateTime.AddDays(-1);
                string preDtStr = preDate.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMMDD);
                // line_info is read again for every target, so lines added during the run are seen
                // by later targets.
                if (lineData != null && lineData.Rows.Count > 0)
                {
                    foreach (DataRow row in lineData.Rows)
                    {
                        // 動力情報群
                        DataTable workTable = null;
                        string pointId = row.Field<object>("ene_id").ToString();
                        // An ene_lowsystem_id of 3000 selects the operation-point path: the
                        // point's operation expression is read from d_operation_point_info, and
                        // the line counts as linked when any point from GetOperationPoints has
                        // this system as ParentId. Any other value is compared with the system ID
                        // directly.
                        int pLowsystemId = Convert.ToInt32(row.Field<object>("ene_lowsystem_id").ToString());
                        int changeSFlg = 0;
                        // 動力有効なライン
                        if (pLowsystemId == int.Parse("3000"))
                        {
                            // 動力価値を取得 
                            workTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"select operation 
                                                         from d_operation_point_info
                                                         where point_id = ?", pointId);
                            // With no operation row for the point, the energy flag stays 0.
                            if (workTable != null && workTable.Rows.Count > 0)
                            {
                                string operationEnergy = workTable.Rows[0][0].ToString();
                                int getOperationPointId;

                                // The loop stops at the first matching parent.
                                foreach (EdgeApp.Models.PointInfo work in calObj.GetOperationPoints(operationEnergy))
                                {
                                    getOperationPointId = work.ParentId;

                                    if (getOperationPointId == lowSystemId)
                                    {
                                        // collectStatus is COLLECT_STATUS_ALREADY for every target
                                        // built by UpdLowSystemStatusDataProcess, the only source
                                        // of this list in this file.
                                        if (collectStatus == COLLECT_STATUS_ALREADY)
                                        {
                                            changeSFlg = 1;
                                            break;
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Direct case: the line's energy system must equal the target system.
                            if (pLowsystemId == lowSystemId)
                            {
                                if (collectStatus == COLLECT_STATUS_ALREADY)
                                {
                                    changeSFlg = 1;
                                }
                            }
                        }
                        // 生産情報群
                        DataTable workTable2 = null;
                        int changeSFlg_P = 0;
                        // Production and utilization links are optional. A null ID column leaves
                        // their flag at 0, and the 3000 path also needs a non-null point ID.
                        if (row.Field<object>("p_lowsystem_id") != null)
                        {
                            int pLowsystemId_p = Convert.ToInt32(row.Field<object>("p_lowsystem_id").ToString());
                            if (pLowsystemId_p == int.Parse("3000"))
                            {
                                if (row.Field<object>("p_id") != null)
                                {
                                    string pointId_p = row.Field<object>("p_id").ToString();
                                    workTable2 = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"select operation 
                                                         from d_operation_point_info
                                                         where point_id = ?", pointId_p);
                                    if (workTable2 != null && workTable2.Rows.Count > 0)
                                    {
                                        string operationPrdctEnergy = workTable2.Rows[0][0].ToString();
                                        int getOperationPointIdPrdct;

                                        foreach (EdgeApp.Models.PointInfo workPrdct in calObj.GetOperationPoints(operationPrdctEnergy))
                                        {
                                            getOperationPointIdPrdct = workPrdct.ParentId;
                                            if (getOperationPointIdPrdct == lowSystemId)
                                            {
                                                if (collectStatus == COLLECT_STATUS_ALREADY)
                                                {
                                                    changeSFlg_P = 1;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (pLowsystemId_p == lowSystemId)
                                {
                                    if (collectStatus == COLLECT_STATUS_ALREADY)
                                    {
                                        changeSFlg_P = 1;
                                    }
                                }
                            }
                        }
                        // 稼働情報群
                        DataTable workTable3 = null;
                        int changeSFlg_U = 0;
                        // The utilization check repeats the production rule for util_lowsystem_id
                        // and util_id.
                        if (row.Field<object>("util_lowsystem_id") != null)
                        {
                            int utilLowsystemId = Convert.ToInt32(row.Field<object>("util_lowsystem_id").ToString());
                            // 稼働有効ライン
                            if (utilLowsystemId == int.Parse("3000"))
                            {
                                if (row.Field<object>("util_id") != null)
                                {
                                    string pointId_u = row.Field<object>("util_id").ToString();
                                    workTable3 = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"select operation 
                                                         from d_operation_point_info
                                                         where point_id = ?", pointId_u);
                                    if (workTable3 != null && workTable3.Rows.Count > 0)
                                    {
                                        string operationUtilEnergy = workTable3.Rows[0][0].ToString();
                                        int getOperationPointIdUtil;

                                        foreach (EdgeApp.Models.PointInfo workUtil in calObj.GetOperationPoints(operationUtilEnergy))
                                        {
                                            getOperationPointIdUtil = workUtil.ParentId;
                                            if (getOperationPointIdUtil == lowSystemId)
                                            {
                                                if (collectStatus == COLLECT_STATUS_ALREADY)
                                                {
                                                    changeSFlg_U = 1;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (utilLowsystemId == lowSystemId)
                                {
                                    if (collectStatus == COLLECT_STATUS_ALREADY)
                                    {
                                        changeSFlg_U = 1;
                                    }
                                }
                            }
                        }
                        // shift_time is read as an integer. Values of 1 or more select the
                        // previous day, -1 or less the next day, and 0 neither.
                        var changeShiftTime = int.Parse(row.Field<object>("shift_time").ToString());
                        var changeLineNo = row.Field<object>("line_id").ToString();
                        // Any one of the three links is enough to mark the line as collected for
                        // the date.
                        if ((changeSFlg == 1) || (changeSFlg_P == 1) || (changeSFlg_U == 1))
                        {
                            //自分自身
                            UpdEnergylossStatusData(changeLineNo, date, COLLECT_STATUS_ALREADY);

                            // Example: shift_time 1 on 2023-04-02 also marks 2023-04-01,
                            // shift_time -1 marks 2023-04-03, and 0 marks only the date itself.
                            if (changeShiftTime >= 1)
                            {
                                // シフト時刻が正なら１日前のデータを更新
                                if (UpdEnergylossStatusData(changeLineNo, preDtStr, COLLECT_STATUS_ALREADY) < 0)
                                {
                                    return EdgeApp.Common.Constant.NG;
                                }
                            }
                            else if (changeShiftTime <= -1)
                            {
                                // シフト時刻が負（-1）なら１日後のデータを更新
                                if (UpdEnergylossStatusData(changeLineNo, nextDtStr, COLLECT_STATUS_ALREADY) < 0)
                                {
                                    return EdgeApp.Common.Constant.NG;
                                }
                            }
                        }
                        else
                        {
                            // With no direct link, the line's possible causes are read, and the
                            // state changes only when this system is among them.
                            DataTable possibleData = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"select lowsystem_id 
                                                         from possible_cause_info
                                                         where line_id = ?", changeLineNo);
                            bool ngFlag = false;
                            if (possibleData != null && possibleData.Rows.Count > 0)
                            {
                                foreach (long lowSystemRow in possibleData.AsEnumerable().Select(x => x.Field<Int64>("lowsystem_id")).ToList())
                                {
                                    if (lowSystemRow == lowSystemId)
                                    {
                                        if (collectStatus == COLLECT_STATUS_ALREADY)
                                        {
                                            ngFlag = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (ngFlag)
                            {
                                var state = string.Format("state_{0:D3}", Convert.ToInt32(changeLineNo));
                                // 対象ラインの状態を取得する
                                var strSQLHantei = string.Format(@"select {0} 
                                                        from energyloss_status_data
                                                        where date_time = ?", state);
                                var stateData = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(strSQLHantei, date);
                                if (stateData != null && stateData.Rows.Count > 0)
                                {
                                    // Only a stored 3 is lowered to 2, and other values stay. The
                                    // neighbour day is handled the same way by the shift_time
                                    // rule, but only when the date's own row exists.
                                    if (int.Parse(stateData.Rows[0][0].ToString()) == 3)
                                    {
                                        if (UpdEnergylossStatusData(changeLineNo, date, 2) < 0)
                                        {
                                            return EdgeApp.Common.Constant.NG;
                                        }
                                    }
                                    if (changeShiftTime <= -1)
                                    {
                                        // stateDataPre reads the next day's row and stateDataNxt
                                        // the previous day's row, matching the marking rule above.
                                        DataTable stateDataPre = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(strSQLHantei, nextDtStr);
                                        if (stateDataPre != null && stateDataPre.Rows.Count > 0)
                                        {
                                            if (int.Parse(stateDataPre.Rows[0][0].ToString()) == 3)
                                            {
                                                if (UpdEnergylossStatusData(changeLineNo, nextDtStr, 2) < 0)
                                                {
                                                    return EdgeApp.Common.Constant.NG;
                                                }
                                            }
                                        }
                                    }

                                    else if (changeShiftTime >= 1)
                                    {
                                        DataTable stateDataNxt = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(strSQLHantei, preDtStr);
                                        if (stateDataNxt != null && stateDataNxt.Rows.Count > 0)
                                        {
                                            if (int.Parse(stateDataNxt.Rows[0][0].ToString()) == 3)
                                            {
                                                if (UpdEnergylossStatusData(changeLineNo, preDtStr, 2) < 0)
                                                {
                                                    return EdgeApp.Common.Constant.NG;
                                                }
                                            }
                                        }
                                    }


                                }
                            }
                        }
                    }

                }
            }

            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 要因診断状態データ更新処理
        /// </summary>
        /// <param name="lowSystemId">ID</param>
        /// <param name="dateTime">日時</param>
        /// <param name="status">状態</param>
        private static int UpdEnergylossStatusData(string lowSystemId, string dateTime, int status)
        {
            // The parameter named lowSystemId receives a line ID from every caller in this file
            // and selects column state_NNN. Example: "4" gives state_004.
            var state = string.Format("state_{0:D3}", Convert.ToInt32(lowSystemId));

            // status is an int, so only digits go into the SQL text; the date is bound as a
            // parameter.
            var strSQLUpdStatus = string.Format(@"UPDATE energyloss_status_data SET {0} = '{1}'
                                                             WHERE date_time = ?", state, status.ToString());

            //データ件数取得SQL
            var selectCnt = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"select 
                                                            count(*) 
                                                            from energyloss_status_data 
                                                            where date_time = ?", dateTime);
            // The row for the date is updated when it exists; otherwise a row is inserted with all
            // fifty states 0 except the target.
            if (int.Parse(selectCnt.Rows[0][0].ToString()) > 0)
            {
                if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(strSQLUpdStatus, dateTime) < 0)
                {
                    return EdgeApp.Common.Constant.NG;
                }
            }
            else
            {
                //テーブル初期値作成
                var each = new object[51];
                for (var idx = 0; idx < each.Length; idx++)
                {
                    each[idx] = 0;
                }

                each[0] = dateTime;
                // The array index equals the line number, matching state_001 to state_050 at
                // positions 1 to 50. Any other line number is outside the array.
                each[int.Parse(lowSystemId)] = status;

                var strSQLInsStatus = string.Format(@"INSERT INTO energyloss_status_data( date_time
                                                                ,state_001
                                                                ,state_002
                                                                ,state_003
                                                                ,state_004
                                                                ,state_005
                                                                ,state_006
                                                                ,state_007
                                                                ,state_008
                                                                ,state_009
                                                                ,state_010
                                                                ,state_011
                                                                ,state_012
                                                                ,state_013
                                                                ,state_014
                                                                ,state_015
                                                                ,state_016
                                                                ,state_017
                                                                ,state_018
                                                                ,state_019
                                                                ,state_020
                                                                ,state_021
                                                                ,state_022
                                                                ,state_023
                                                                ,state_024
                                                                ,state_025
                                                                ,state_026
                                                                ,state_027
                                                                ,state_028
                                                                ,state_029
                                                                ,state_030
                                                                ,state_031
                                                                ,state_032
                                                                ,state_033
                                                                ,state_034
                                                                ,state_035
                                                                ,state_036
                                                                ,state_037
                                                                ,state_038
                                                                ,state_039
                                                                ,state_040
                                                                ,state_041
                                                                ,state_042
                                                                ,state_043
                                                                ,state_044
                                                                ,state_045
                                                                ,state_046
                                                                ,state_047
                                                                ,state_048
                                                                ,state_049
                                                                ,state_050)
                                                            VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                   ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)");

                // Only a negative ExecuteNonQuery result counts as failure.
                if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(strSQLInsStatus, each) < 0)
                {
                    return EdgeApp.Common.Constant.NG;
                }
            }
            return EdgeApp.Common.Constant.OK;
        }
        /// <summary>
        /// 手動エネルギーロス抽出
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        private static int ManualEnergylossExtract(Scheduler.TaskInfo taskInfo)
        {
            Console.WriteLine("手動エネルギーロス抽出:" + DateTime.Now);
            EdgeApp.EnergylossExtract.EnergylossExtract el = new EdgeApp.EnergylossExtract.EnergylossExtract();

            // UserData must be a three-item tuple of start date, end date and extract type, as
            // built by StartmanualEnergylossExtract and AutoDiagnosisProcess. The same method
            // serves both types.
            var attr = (Tuple<object, object, object>)taskInfo.UserData;
            el.StartDate = (DateTime)attr.Item1;
            el.EndDate = (DateTime)attr.Item2;
            el.ExtractType = (EdgeApp.EnergylossExtract.EnergylossExtract.EXTRACT_TYPE)attr.Item3;

            //エネルギーロス抽出
            var processResult = el.Extract();
            // The extraction result is mapped to OK or NG only; no transaction of this file is
            // involved.
            if (processResult == false)
            {
                return EdgeApp.Common.Constant.NG;
            }

            return EdgeApp.Common.Constant.OK;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// 手動収集対象フォルダ/ファイルリストを下位システム内で日時の昇順に並び替える
        /// </summary>
        /// <param name="collectData">収集対象フォルダ/ファイルリスト（ref）</param>
        private static void SortManualCollectData(ref List<ManualCollectData> collectData)
        {
            // Groups the list by low system ID and orders each group by time. EcoServerⅢ items are
            // ordered by the date in the file name, Edgecross items by a key from the last 8 hex
            // digits of the file name.
            IComparer<ManualCollectData> compare = new ManualCollectDataCompare();
            //Edgecrossはファイル名末尾8桁の16進数をソートキーとする
            foreach (var lsID in collectData.Where(x => x.LowSystemType == "Edgecross").Select(x => x.LowSystemID).ToList())
            {

                // histCnt counts this system's files whose 8-digit suffix starts with "0", and
                // demandCnt those starting with "F". File names need at least 8 characters before
                // the extension.
                int histCnt = collectData.Where(x => x.LowSystemID == lsID
                    && Path.GetFileNameWithoutExtension(x.CollectFilePath).Substring(Path.GetFileNameWithoutExtension(x.CollectFilePath).Length - 8, 8).StartsWith("0")).Select(x => x.LowSystemID).Count();
                int demandCnt = collectData.Where(x => x.LowSystemID == lsID
                    && Path.GetFileNameWithoutExtension(x.CollectFilePath).Substring(Path.GetFileNameWithoutExtension(x.CollectFilePath).Length - 8, 8).StartsWith("F")).Select(x => x.LowSystemID).Count();
                // An ID repeated by several files is handled once per file, and each pass
                // recomputes the same keys from the names, so the outcome does not change.
                foreach (var col in collectData)
                {
                    if (col.LowSystemID == lsID)
                    {
                        string fileName = Path.GetFileNameWithoutExtension(col.CollectFilePath);
                        // The suffix is parsed as hexadecimal. Example: 0000002A gives 42.
                        col.EdgecrossSortKey = System.Convert.ToInt64(fileName.Substring(fileName.Length - 8, 8), 16);
                        if (histCnt > 0 && demandCnt > 0 && fileName.Substring(fileName.Length - 8, 8).StartsWith("F"))
                        {
                            // When both kinds of suffix exist, 0x100000000 (2^32) is subtracted
                            // from the F-prefixed keys, making them negative so they sort before
                            // the 0-prefixed files. Example: FFFFFFF0 gives 4294967280, and minus
                            // 4294967296 that is -16, which sorts before 42.
                            col.EdgecrossSortKey = col.EdgecrossSortKey - System.Convert.ToInt64("100000000", 16);

                        }
                    }
                }
            }

            // List.Sort is not stable, so items that compare equal may come out in any order.
            collectData.Sort(compare);
        }

        /// <summary>
        /// 診断設定削除処理起動
        /// </summary>
        /// <param name="deleteData">削除対象データ（先頭要素がラインID）</param>
        /// <param name="progresReport">進捗通知用コールバック関数</param>
        public static void StartDeleteLineInfo(List<object> deleteData, Action<object, object> progresReport = null)
        {
            // The first element of deleteData is the line ID, and all three delete steps read only
            // that element.
            if (deleteData == null)
            {
                throw new ArgumentNullException();
            }
            var now = DateTime.Now;

            var taskInfo = new Scheduler.TaskInfo()
            {
                TaskName = TASKNAME_DELETE_LINEINFO,
                ExecuteTime = now,
                isCyclic = false,
                Priority = PRIORITY_DELETE_LINEINFO,
                UserData = deleteData,
                ProgressReport = progresReport,
                ExecuteProcess = DeleteLineInfoProcess
            };
            Scheduler.Instance.AddTask(taskInfo);
        }

        /// <summary>
        /// 診断設定削除処理
        /// </summary>
        /// <param name="task">タスク情報</param>
        private static int DeleteLineInfoProcess(Scheduler.TaskInfo task)
        {
            // トランザクション開始
            if (!SQLiteDBAccess.DiagnosisInstance.TransactionStart())
            {
                // This process opens its own transactions on the diagnosis and diagnosis-setting
                // databases, separate from the collection transaction state.
                return EdgeApp.Common.Constant.NG;
            }
            if (!SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart())
            {
                // If the second start fails the first is rolled back, so neither database is left
                // in a transaction.
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                return EdgeApp.Common.Constant.NG;
            }

            var userDatas = (List<object>)task.UserData;
            // All three steps run whatever the earlier results; cancellation is only checked after
            // them.
            int resultSetting = DeleteDiagnosticSettingInfo(task, userDatas.ToArray());
            int resultData = DeleteDiagnosticInfo(task, userDatas.ToArray());
            int resultUpdate = UpdateDiagnosticInfo(task, userDatas.ToArray());

            // キャンセル時はロールバック
            if (task.IsCanceled)
            {
                // A cancellation rolls back both databases even if every step succeeded.
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                return EdgeApp.Common.Constant.CANCEL;
            }

            // Any NG rolls back both databases.
            if (resultSetting == EdgeApp.Common.Constant.NG || resultData == EdgeApp.Common.Constant.NG || resultUpdate == EdgeApp.Common.Constant.NG)
            {
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                return EdgeApp.Common.Constant.NG;
            }

            // コミット
            if (!SQLiteDBAccess.DiagnosisInstance.Commit() || !SQLiteDBAccess.DiagnosisSettingInstance.Commit())
            {
                // The || stops at the first failing commit, and either failure leads to a rollback
                // call on both databases.
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                return EdgeApp.Common.Constant.NG;
            }
            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 診断設定情報の削除
        /// </summary>
        /// <param name="task">タスク情報</param>
        /// <param name="userDatas">削除対象データ</param>
        private static int DeleteDiagnosticSettingInfo(Scheduler.TaskInfo task, object[] userDatas)
        {
            string lineId = userDatas[0].ToString();

            // Progress counts 0 to 24 over the three steps: this one reports 0 to 5,
            // DeleteDiagnosticInfo 6 to 22, and UpdateDiagnosticInfo 23 and 24.
            task.ProgressReport?.Invoke(0, 24);
            int resultLine = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("DELETE FROM line_info WHERE line_id = ?", lineId);
            task.ProgressReport?.Invoke(1, 24);
            int resultBreak = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("DELETE FROM break_time_info WHERE line_id = ?", lineId);
            task.ProgressReport?.Invoke(2, 24);
            int resultThsh = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("DELETE FROM deterioration_thsh_info WHERE line_id= ?", lineId);
            task.ProgressReport?.Invoke(3, 24);
            int resultPoint = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("DELETE FROM line_point_info WHERE line_id = ?", lineId);
            task.ProgressReport?.Invoke(4, 24);
            int resultCause = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("DELETE FROM possible_cause_info WHERE line_id = ?", lineId);
            task.ProgressReport?.Invoke(5, 24);

            // Only -1 is treated as failure, so a delete that removes no rows passes.
            if (resultLine == -1 || resultBreak == -1 || resultThsh == -1 || resultPoint == -1 || resultCause == -1)
            {
                return EdgeApp.Common.Constant.NG;
            }
            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 診断データの削除
        /// </summary>
        /// <param name="task">タスク情報</param>
        /// <param name="userDatas">削除対象データ</param>
        private static int DeleteDiagnosticInfo(Scheduler.TaskInfo task, object[] userDatas)
        {
            string lineId = userDatas[0].ToString();

            // Removes the line's rows from sixteen diagnosis tables. Every result is kept, so all
            // deletes run before the check.
            int resultStartup = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM el_startup_data WHERE line_id =  ?", lineId);
            task.ProgressReport?.Invoke(6, 24);
            int resultShutdown = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM el_shutdown_data WHERE line_id =  ?", lineId);
            task.ProgressReport?.Invoke(7, 24);
            int resultUtilStartup = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM el_util_startup_data WHERE line_id =  ?", lineId);
            task.ProgressReport?.Invoke(8, 24);
            int resultUtilShutdown = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM el_util_shutdown_data WHERE line_id =  ?", lineId);
            task.ProgressReport?.Invoke(9, 24);
            int resultDay = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM el_day_data WHERE line_id  =  ?", lineId);
            task.ProgressReport?.Invoke(10, 24);
            int resultDayCause = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM el_day_cause_data WHERE line_id=  ?", lineId);
            task.ProgressReport?.Invoke(11, 24);
            int resultEnergyloss = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM energyloss_data WHERE line_id =  ?", lineId);
            task.ProgressReport?.Invoke(12, 24);
            int resultEnergylossDay = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM energyloss_data_day WHERE line_id =  ?", lineId);
            task.ProgressReport?.Invoke(13, 24);
            int resultEnergylossMonth = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM energyloss_data_month WHERE line_id=  ?", lineId);
            task.ProgressReport?.Invoke(14, 24);
            int resultEnergylossYearly = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM energyloss_data_yearly WHERE line_id=  ?", lineId);
            task.ProgressReport?.Invoke(15, 24);
            int resultAttention = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM attention_line_data WHERE line_id =  ?", lineId);
            task.ProgressReport?.Invoke(16, 24);
            int resultDiagnosis = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM diagnosis_result_data WHERE line_id =  ?", lineId);
            task.ProgressReport?.Invoke(17, 24);
            int resultFbpA = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM user_fbpA_data WHERE line_id =  ?", lineId);
            task.ProgressReport?.Invoke(18, 24);
            int resultFbpB = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM user_fbpB_data WHERE line_id =  ?", lineId);
            task.ProgressReport?.Invoke(19, 24);
            int resultEnergy = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM energy_data WHERE line_id =  ?", lineId);
            task.ProgressReport?.Invoke(20, 24);
            int resultLastThsh = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("DELETE FROM last_thsh_data WHERE line_id = ?", lineId);
            task.ProgressReport?.Invoke(21, 24);
            // Two progress values are reported back to back here, which brings the count to 22
            // before the update step.
            task.ProgressReport?.Invoke(22, 24);

            if (resultStartup == -1 || resultShutdown == -1 || resultUtilStartup == -1 || resultUtilShutdown == -1
                || resultDay == -1 || resultDayCause == -1 || resultEnergyloss == -1 || resultEnergylossDay == -1
                || resultEnergylossMonth == -1 || resultEnergylossYearly == -1 || resultAttention == -1 || resultDiagnosis == -1
                || resultFbpA == -1 || resultFbpB == -1 || resultEnergy == -1 || resultLastThsh == -1)
            {
                return EdgeApp.Common.Constant.NG;
            }
            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 診断データの該当ライン列を初期化する
        /// </summary>
        /// <param name="task">タスク情報</param>
        /// <param name="userDatas">削除対象データ</param>
        private static int UpdateDiagnosticInfo(Scheduler.TaskInfo task, object[] userDatas)
        {
            // The ID is padded to two digits. Example: "3" becomes "03", giving columns ene_0003,
            // prdct_0003 and util_0003 and state_003.
            string lineId = userDatas[0].ToString().PadLeft(2, '0');

            // 列名に使用するため数字のみ許可する
            if (!lineId.All(char.IsDigit))
            {
                return EdgeApp.Common.Constant.NG;
            }

            // Neither statement has a WHERE clause, so the line's columns are cleared in every row
            // of line_data_latest and every date of energyloss_status_data.
            string strSQLLatest = string.Format("UPDATE line_data_latest SET {0} = NULL, {1} = NULL, {2} = NULL", "ene_00" + lineId, "prdct_00" + lineId, "util_00" + lineId);
            // For a two-digit ID such as "12" the column is state_012, the same name
            // UpdEnergylossStatusData builds with three-digit formatting.
            string strSQLStatus = string.Format("update energyloss_status_data set state_0{0} = '0'", lineId);

            int resultLatest = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(strSQLLatest);
            task.ProgressReport?.Invoke(23, 24);
            int resultStatus = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(strSQLStatus);
            task.ProgressReport?.Invoke(24, 24);

            // Only -1 is treated as failure, as in the delete steps.
            if (resultLatest == -1 || resultStatus == -1)
            {
                return EdgeApp.Common.Constant.NG;
            }
            task.ProgressReport?.Invoke(24, 24);
            return EdgeApp.Common.Constant.OK;
        }

        /// <summary>
        /// 手動収集対象データクラス
        /// </summary>
        public class ManualCollectData
        {
            /// <summary>下位システムID</summary>
            public int LowSystemID { get; set; }

            /// <summary>下位システムの種類</summary>
            public string LowSystemType { get; set; }

            /// <summary>収集対象ファイルパス</summary>
            public string CollectFilePath { get; set; }

            /// <summary>ダウンロードURL</summary>
            public string DownLoadURL { get; set; }

            /// <summary>Edgecrossのソートキー</summary>
            public long EdgecrossSortKey { get; set; }
        }

        /// <summary>
        /// 手動演算対象データクラス
        /// </summary>
        public class ManualComputeData
        {
            /// <summary>開始日時</summary>
            public DateTime StartDateTime { get; set; }

            /// <summary>終了日時</summary>
            public DateTime EndDateTime { get; set; }

            /// <summary>計測点情報</summary>
            public DataTable DetailData { get; set; }
        }

        /// <summary>
        /// 手動診断対象データクラス
        /// </summary>
        public class ManualDiagnosisData
        {
            /// <summary>ラインID</summary>
            public string LineId { get; set; }

            /// <summary>開始日</summary>
            public string StartDate { get; set; }

            /// <summary>終了日</summary>
            public string EndDate { get; set; }

            /// <summary>イベント種別</summary>
            public EdgeApp.Cause.CauseDiagnosis.EvType EvId { get; set; }

            /// <summary>自動/手動の区分</summary>
            public EdgeApp.Cause.CauseDiagnosis.DivMethod IsAuto { get; set; }

            /// <summary>DBへ登録するかどうか</summary>
            public bool IsInsertDB { get; set; }
        }

        /// <summary>
        /// ファイル収集対象ファイルの日時比較を行うクラス
        /// 下位システム毎にフォルダ/ファイルを昇順で比較を行う
        /// </summary>
        private class ManualCollectDataCompare : IComparer<ManualCollectData>
        {
            /// <summary>
            /// Orders first by LowSystemID. Within one system, EcoServerⅢ items are ordered by the
            /// time in their file name and all others by EdgecrossSortKey. The type of x selects
            /// the branch, so one system's items are expected to share a type.
            /// </summary>
            public int Compare(ManualCollectData x, ManualCollectData y)
            {
                // The difference of the IDs gives the order of the groups, so items of a lower ID
                // come first.
                int ret = x.LowSystemID - y.LowSystemID;
                if (ret != 0)
                {
                    return ret;
                }
                // For EcoServerⅢ, x's local path decides the source: if x has one, both items are
                // compared by path, otherwise both by download URL.
                if (x.LowSystemType.Equals("EcoServerⅢ"))
                {
                    DateTime xDateTime, yDateTime;
                    if (!string.IsNullOrEmpty(x.CollectFilePath))
                    {
                        // ローカル
                        xDateTime = GetFileDateTime(x.CollectFilePath);
                        yDateTime = GetFileDateTime(y.CollectFilePath);
                    }
                    else
                    {
                        // FTP
                        xDateTime = GetFileDateTime(x.DownLoadURL);
                        yDateTime = GetFileDateTime(y.DownLoadURL);
                    }

                    ret = xDateTime.CompareTo(yDateTime);
                }
                else
                {
                    // Edgecrossの場合はソートキーで比較を行う
                    if (x.EdgecrossSortKey < y.EdgecrossSortKey)
                    {
                        // The long keys are compared explicitly, giving -1, 0 or 1, since a
                        // difference of two longs would not fit the int return.
                        ret = -1;
                    }
                    else if (x.EdgecrossSortKey == y.EdgecrossSortKey)
                    {
                        ret = 0;
                    }
                    else
                    {
                        ret = 1;
                    }
                }
                return ret;
            }

            /// <summary>
            /// Converts a yyMMddHHmm file name to a time. Example: 2304011230 gives 2023-04-01
            /// 12:30.
            /// </summary>
            private DateTime GetFileDateTime(string filePath)
            {
                // yyMMddHHmm形式のファイル名を日時に直す
                string fileName = Path.GetFileNameWithoutExtension(filePath);
                // "dm" is removed from the name and the rest right-padded with zeros before
                // parsing. Example: dm230401 becomes 2304010000, which parses as 2023-04-01 00:00.
                // Other name forms throw FormatException.
                DateTime DateTimeToSrot = System.DateTime.ParseExact(fileName.Replace("dm", "").PadRight(10, '0'), "yyMMddHHmm", null);
                if (fileName.Contains("dm"))
                {
                    // A "dm" file is moved to the last minute of its day, so it sorts after that
                    // day's timed files. Example: 2023-04-01 00:00 becomes 2023-04-01 23:59.
                    DateTimeToSrot = DateTimeToSrot.AddDays(1).AddMinutes(-1);
                }
                return DateTimeToSrot;
            }
        }

        /// <summary>
        /// 収集結果クラス
        /// </summary>
        private class CollectResult
        {
            /// <summary>下位システムID</summary>
            public int LowSystemID { get; set; }

            /// <summary>下位システムの種類</summary>
            public string LowSystemType { get; set; }

            /// <summary>処理開始日時</summary>
            public DateTime ExecuteTime { get; set; }

            /// <summary>収集開始日時</summary>
            public List<DateTime> CollectionStartDateTime { get; set; }

            /// <summary>収集終了日時</summary>
            public List<DateTime> CollectionEndDateTime { get; set; }

            /// <summary>収集フォルダ直下のファイル名情報</summary>
            public List<string> CollectFileName { get; set; }

            /// <summary>収集対象フォルダ名情報</summary>
            public string CollectFilePath { get; set; }

            /// <summary>収集ファイルの作成状態（production）</summary>
            public List<bool> CreationStatus { get; set; }

            /// <summary>詳細計測用の収集フォルダ名格納データ</summary>
            public List<string> CollectFilePathList { get; set; }

            /// <summary>詳細計測用の収集フォルダ配下の収集ファイル作成状態データ</summary>
            public List<bool> CreationStatusAI { get; set; }

            /// <summary>詳細計測用の収集開始日時</summary>
            public List<DateTime> AICollectionStartDateTime { get; set; }

            /// <summary>詳細計測用の収集終了日時</summary>
            public List<DateTime> AICollectionEndDateTime { get; set; }

            /// <summary>詳細計測用の実績空けの場合があるので開始時刻を記録</summary>
            public List<DateTime> HistoricalFirstTime { get; set; }
        }

        /// <summary>
        /// 状態更新対象クラス
        /// </summary>
        private class UpdateStatusTarget
        {
            /// <summary>下位システムID</summary>
            public int lowSystemId { get; set; }

            /// <summary>更新日付</summary>
            public DateTime updDate { get; set; }

            /// <summary>収集状態</summary>
            public int collectStatus { get; set; }
        }

        #endregion

    }
}
