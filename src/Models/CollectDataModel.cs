/*
 * Loads time-series values for a set of points from SQLite and returns them as one DataTable keyed
 * by date and time, with one column per point. LoadCollectDataAsync runs LoadCollectDataSync on a
 * OneShotTask and stores the outcome in DataSource. The sync path groups points by ParentId, runs
 * one query per group through QueryPointsData, and merges each group's table into the running
 * result by date_time. The PeriodType index picks the table and date format from the parallel
 * arrays below, and the ParentId range picks the table family. Pulse values at HOUR are summed
 * into on-the-hour rows by CountByHour, and cancellation is polled between steps and reported as
 * result code 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EdgeApp.Common;
using EdgeApp.Main;

namespace EdgeApp.Models
{
    public class CollectDataModel
    {
        /// <summary>
        /// Each of these arrays is indexed by (int)PeriodType, TIME through YEAR, so each must keep
        /// five entries in that order; TIME and HOUR read the same table and differ only in the
        /// date format of the bounds and in the HOUR aggregation.
        /// </summary>
        public static string[] CollectionTables { get; } = new string[]
        {
            "collection_data",             // TIME
            "collection_data",             // HOUR
            "collection_data_day",         // DAY
            "collection_data_month",       // MONTH
            "collection_data_year"         // YEAR
        };

        /// <summary>
        /// Tables for ParentId 1000; queries on them are filtered only by the date range, not by a
        /// system id.
        /// </summary>
        public static string[] ManualTables { get; } = new string[]
        {
            "manual_data",           // TIME
            "manual_data",           // HOUR
            "manual_data_day",       // DAY
            "manual_data_month",     // MONTH
            "manual_data_year"       // YEAR
        };

        /// <summary>
        /// Tables for ParentId 1002, queried by date range only.
        /// </summary>
        public static string[] OperatinTables { get; } = new string[]
        {
            "operation_data",        // TIME
            "operation_data",        // HOUR
            "operation_data_day",    // DAY
            "operation_data_month",  // MONTH
            "operation_data_year"    // YEAR
        };

        /// <summary>
        /// Tables for ParentId 1003, queried by date range only.
        /// </summary>
        public static string[] SpconsTables { get; } = new string[]
        {
            "spcons_data",         // TIME
            "spcons_data",         // HOUR
            "spcons_data_day",     // DAY
            "spcons_data_month",   // MONTH
            "spcons_data_year"     // YEAR
        };

        /// <summary>
        /// Tables for ParentId 1001, queried by date range only.
        /// </summary>
        public static string[] TimezoneTables { get; } = new string[]
        {
            "timezone_data",         // TIME
            "timezone_data",         // HOUR
            "timezone_data_day",     // DAY
            "timezone_data_month",   // MONTH
            "timezone_data_year"     // YEAR
        };

        /// <summary>
        /// Tables read from the diagnosis database for ParentId 2001 up to 2000 plus
        /// MaxLineDiagnosis, filtered by line_id as well as the date range.
        /// </summary>
        public static string[] EnergyTables { get; } = new string[]
        {
            "energyloss_data",           // TIME
            "energyloss_data",           // HOUR
            "energyloss_data_day",       // DAY
            "energyloss_data_month",     // MONTH
            "energyloss_data_yearly"     // YEAR
        };

        /// <summary>
        /// Used to render the start and end bounds passed to every query, so the bounds are
        /// compared with date_time as strings in the period's format.
        /// </summary>
        public static string[] TimeFormat { get; } = new string[]
        {
            Constant.TIME_FORMAT_YYYYMMDDHHMM,     // TIME
            Constant.TIME_FORMAT_YYYYMMDDHH00,     // HOUR
            Constant.TIME_FORMAT_YYYYMMDD,         // DAY
            Constant.TIME_FORMAT_YYYYMM,           // MONTH
            Constant.TIME_FORMAT_YYYY              // YEAR
        };

        /// <summary>
        /// TIME through YEAR index the arrays above; PERIODTYPE_MAX (5) is the first value
        /// QueryPointsData rejects.
        /// </summary>
        public enum PeriodType
        {
            TIME,
            HOUR,
            DAY,
            MONTH,
            YEAR,
            PERIODTYPE_MAX,

            // データ出力設定の出力周期(datafile_output_setting.data_period: 0時間/1日/2月/3年)
            Hour = 0,
            /// <summary>
            /// These reuse the numbers 0 to 3, so Hour has the same value as TIME, Date as HOUR,
            /// Month as DAY and Year as MONTH, and a cast from an int cannot tell the two groups
            /// apart.
            /// </summary>
            Date = 1,
            Month = 2,
            Year = 3
        }

        /// <summary>
        /// 1 and 4 correspond to the HOUR and YEAR indexes of the table arrays.
        /// </summary>
        public const int DATA_TABLENAME_START = 1;
        public const int DATA_TABLENAME_END = 4;

        /// <summary>
        /// Return codes shared by the load methods: 0 success, -1 error, 1 canceled.
        /// </summary>
        private const int RESULT_SUCCESS = 0;
        private const int RESULT_ERROR = -1;
        private const int RESULT_CANCELED = 1;

        /// <summary>
        /// ParentId ranges select the source in QueryPointsData: below 1000 the collection tables,
        /// 1000 to 1003 one table family each, and 2001 up to 2000 plus MaxLineDiagnosis an
        /// energy-loss line.
        /// </summary>
        private const int LOW_SYSTEM_ID_MANUAL = 1000;
        private const int LOW_SYSTEM_ID_TIMEZONE = 1001;
        private const int LOW_SYSTEM_ID_OPERATION = 1002;
        private const int LOW_SYSTEM_ID_SPCONS = 1003;
        private const int LOW_SYSTEM_ID_LINE_BASE = 2000;

        /// <summary>
        /// Point.Type values that IsPulse treats as pulse; a null Type is treated as pulse too.
        /// </summary>
        private const int POINT_TYPE_BLOCKPULSE = 0;
        private const int POINT_TYPE_ONTIME = 1;

        /// <summary>
        /// Task of the load in progress, kept so Cancel can reach it; each new LoadCollectDataAsync
        /// call replaces it, so only the latest load can be canceled.
        /// </summary>
        private OneShotTask _oneShotTask = null;

        /// <summary>
        /// Holds "date_time_str", the alias under which the raw date_time text is selected, so that
        /// a DateTime-typed date_time column can be added alongside and filled from it.
        /// </summary>
        static private readonly string _dateStrColName = string.Format("{0}_str", "date_time");

        /// <summary>
        /// Property
        /// </summary>
        public virtual DataTable DataSource { get; private set; }

        /// <summary>
        /// 収集データ取得(非同期)
        /// </summary>
        /// <param name="points">ポイント情報</param>
        /// <param name="startDate">開始日時</param>
        /// <param name="endDate">終了日時</param>
        /// <param name="periodType">期間種別</param>
        /// <returns>0:正常, -1:エラー, 1:キャンセル</returns>
        public virtual async Task<int> LoadCollectDataAsync(PointInfo[] points, DateTime startDate, DateTime endDate, PeriodType periodType)
        {
            // Same argument checks as LoadCollectDataSync, repeated here so bad input fails before
            // a task is started.
            if (points == null)
            {
                throw new ArgumentNullException();
            }

            // A DateTime with zero ticks, the default value, counts as missing.
            if (points.Length == 0 || startDate.Ticks == 0 || endDate.Ticks == 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            var sw = Stopwatch.StartNew();

            // The points, dates and period are boxed into userData in this order;
            // LoadCollectDataAction unpacks them by the same positions.
            _oneShotTask = new OneShotTask();
            int result = await _oneShotTask.Start(nameof(CollectDataModel), LoadCollectDataAction,
                                                  new object[] { points, startDate, endDate, periodType });

            sw.Stop();
            Console.WriteLine((string.Format("収集データDB取得時間:{0}", sw.ElapsedMilliseconds)));

            // Cleared once the task finishes, so a later Cancel does nothing.
            _oneShotTask = null;

            return result;
        }

        /// <summary>
        /// 収集データ取得
        /// </summary>
        /// <param name="task">OneShotTask</param>
        /// <param name="userData">points, startDate, endDate, periodType</param>
        /// <returns>0:正常, -1:エラー, 1:キャンセル</returns>
        private int LoadCollectDataAction(OneShotTask task, object[] userData)
        {
            // Runs on the task; positions 0 to 3 must match the array built in
            // LoadCollectDataAsync.
            var points = userData[0] as PointInfo[];
            var startDate = (DateTime)userData[1];
            var endDate = (DateTime)userData[2];
            var periodType = (PeriodType)userData[3];

            // DataSource is replaced on every run: the table on success, null on error or cancel,
            // so a failed or canceled load never leaves an older result in place.
            var resultCode = LoadCollectDataSync(points, startDate, endDate, periodType, out var dt, task.CancelTokenSource);
            if (resultCode == 0)
            {
                DataSource = dt;
            }
            else
            {
                DataSource = null;
            }
            return resultCode;
        }

        /// <summary>
        /// 収集データ取得(同期)
        /// </summary>
        /// <param name="points">収集データポイント情報</param>
        /// <param name="startDate">開始日時</param>
        /// <param name="endDate">終了日時</param>
        /// <param name="periodType">期間種別</param>
        /// <param name="resultTbl">検索結果</param>
        /// <param name="cancelTokenSource">キャンセルトークンソース</param>
        /// <returns>0:正常, -1:エラー, 1:キャンセル</returns>
        public virtual int LoadCollectDataSync(PointInfo[] points, DateTime startDate, DateTime endDate, PeriodType periodType, out DataTable resultTbl, CancellationTokenSource cancelTokenSource = null)
        {
            if (points == null)
            {
                throw new ArgumentNullException();
            }
            if (points.Length == 0 || startDate.Ticks == 0 || endDate.Ticks == 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            // resultTbl stays null until a group's query returns a table; the first such table
            // becomes the base that later groups merge into.
            resultTbl = null;
            int result = RESULT_ERROR;
            try
            {
                // 低位系IDでソート
                PointInfo[] pointIdSortedPoints = points.OrderBy(p => p.ParentId).ToArray();

                // Sorting by ParentId puts each low system's points next to each other, so the
                // loop collects one run per ParentId and flushes it when ParentId changes;
                // ParentIds 5, 1, 5, 1003 sort to 1, 5, 5, 1003 and give three queries. Starting
                // at -1 with an empty list means the first change flushes nothing.
                int sourceSystemId = -1;
                var lowSystemPoints = new List<PointInfo>();

                foreach (PointInfo point in pointIdSortedPoints)
                {
                    // Checked once per point, before the query for the previous group is sent.
                    if (IsCanceled(cancelTokenSource))
                    {
                        return RESULT_CANCELED;
                    }

                    if (sourceSystemId != point.ParentId)
                    {
                        // 低位系が変わったら低位系毎にクエリを作成
                        if (lowSystemPoints.Count > 0)
                        {
                            // A null return happens only while no earlier group has produced a
                            // table and this group's query gave none; the whole load then reports
                            // an error.
                            resultTbl = QueryPointDataAndMargeResult(resultTbl, lowSystemPoints, sourceSystemId, startDate, endDate, periodType, cancelTokenSource);
                            if (resultTbl == null)
                            {
                                return RESULT_ERROR;
                            }
                        }

                        // 次の低位系の値
                        sourceSystemId = point.ParentId;
                        // QueryPointsData works on its own Distinct copy, so clearing this list
                        // does not affect tables already built.
                        lowSystemPoints.Clear();
                    }

                    lowSystemPoints.Add(point);
                }

                if (IsCanceled(cancelTokenSource))
                {
                    return RESULT_CANCELED;
                }

                // 最後の低位系ポイントを処理(ポイント追加で低位系が変わらないと検索処理できてないので)
                resultTbl = QueryPointDataAndMargeResult(resultTbl, lowSystemPoints, sourceSystemId, startDate, endDate, periodType, cancelTokenSource);
                // The last run is never flushed inside the loop, so it is queried here; points is
                // non-empty, so the list holds at least one point.
                if (resultTbl == null)
                {
                    return RESULT_ERROR;
                }

                if (IsCanceled(cancelTokenSource))
                {
                    return RESULT_CANCELED;
                }

                result = RESULT_SUCCESS;
            }
            catch (TaskCanceledException e)
            {
                // The query helpers throw TaskCanceledException when the token is set mid-query;
                // it becomes the canceled code instead of propagating, and resultTbl may then hold
                // the table merged so far.
                Console.WriteLine(e.Message);
                result = RESULT_CANCELED;
            }

            return result;
        }

        /// <summary>
        /// キャンセル処理
        /// </summary>
        public virtual void Cancel()
        {
            // Reaches only a load started by LoadCollectDataAsync; direct LoadCollectDataSync
            // calls use the token source passed in by their caller.
            _oneShotTask?.Cancel();
        }

        /// <summary>
        /// キャンセル要求
        /// </summary>
        /// <param name="cancelTokenSource">CancellationTokenSource</param>
        /// <returns>CancellationTokenSource!=null &amp;&amp; CancellationTokenSource.IsCancellationRequested</returns>
        private static bool IsCanceled(CancellationTokenSource cancelTokenSource)
        {
            // A null source means the caller gave no way to cancel, so the answer is always false.
            return (cancelTokenSource != null && cancelTokenSource.IsCancellationRequested);
        }

        /// <summary>
        /// 低位系のポイント検索
        /// </summary>
        /// <param name="resultTbl">検索結果</param>
        /// <param name="lowSystemPoints">低位系のポイント情報</param>
        /// <param name="lowSystemId">低位系ID</param>
        /// <param name="startDate">開始日時</param>
        /// <param name="endDate">終了日時</param>
        /// <param name="periodType">期間種別</param>
        /// <param name="cancelTokenSource">キャンセルトークンソース</param>
        /// <returns>収集データテーブル</returns>
        private static DataTable QueryPointDataAndMargeResult(DataTable resultTbl, List<PointInfo> lowSystemPoints, int lowSystemId, DateTime startDate, DateTime endDate, 
                                                              PeriodType periodType, CancellationTokenSource cancelTokenSource)
        {
            // An empty list leaves the accumulated table unchanged.
            if (lowSystemPoints.Count > 0)
            {
                // 低位系の期間毎のデータを取得
                DataTable collectPointDataTable = QueryPointsData(lowSystemPoints, lowSystemId, startDate, endDate, periodType, cancelTokenSource);
                // Thrown rather than returned so LoadCollectDataSync's catch turns it into
                // RESULT_CANCELED without sending further queries.
                if (IsCanceled(cancelTokenSource))
                {
                    throw new TaskCanceledException("キャンセルされました");
                }

                if (resultTbl == null)
                {
                    resultTbl = collectPointDataTable;
                }
                else
                {
                    // A group that produced no table is skipped once a result exists; rows of
                    // different groups are aligned by date_time in MergeDataTableByDateTimeKey.
                    if (collectPointDataTable != null)
                    {
                        // 検索結果テーブルにデータ取得結果テーブルと結合
                        resultTbl = AppUtils.MergeDataTableByDateTimeKey(resultTbl, collectPointDataTable);
                    }
                }
            }

            return resultTbl;
        }

        /// <summary>
        /// 低位系のポイントのデータを検索
        /// </summary>
        /// <param name="lowSystemPoints">低位系のポイント情報</param>
        /// <param name="lowSystemId">低位系ID</param>
        /// <param name="startDate">開始日時</param>
        /// <param name="endDate">終了日時</param>
        /// <param name="periodType">期間種別</param>
        /// <param name="cancelTokenSource">キャンセルトークンソース</param>
        /// <returns>収集データテーブル</returns>
        private static DataTable QueryPointsData(List<PointInfo> lowSystemPoints, int lowSystemId, DateTime startDate, DateTime endDate, 
                                                 PeriodType periodType, CancellationTokenSource cancelTokenSource)
        {
            // Guards the indexing of the table and format arrays by (int)periodType below.
            if (periodType >= PeriodType.PERIODTYPE_MAX)
            {
                throw new ArgumentOutOfRangeException();
            }

            DataTable resultTbl = null;
            // Duplicates, as PointInfo's equality defines them, are dropped so no column is
            // selected or renamed twice.
            lowSystemPoints = lowSystemPoints.Distinct().ToList();

            // 機器パルスでHOUR集計の場合
            DateTime? orgStartDate = null;
            // For HOUR with any pulse point, one extra hour before the start is read so
            // CountByHour can fold that hour's minute rows into the first on-the-hour row;
            // orgStartDate keeps the requested start so that hour's own row is dropped later.
            if (periodType == PeriodType.HOUR)
            {
                if (lowSystemPoints.Find(p => IsPulse(p)) != null)                                                      // 種別が機器パルス
                {
                    orgStartDate = startDate;
                    startDate = startDate.AddHours(-1);                                                                 // １時間前から取得
                }
            }

            // date_timeをdate_time_strとしてSELECT                                           
            StringBuilder strBuilder = new StringBuilder(
                        string.Format("{0} AS {1}", "date_time", _dateStrColName));

            // Line systems select DBLineColumnName and all others DBColumnName; for line systems
            // at TIME only points with Id up to 4 are selected, and the rest still get an empty
            // column further down.
            foreach (PointInfo info in lowSystemPoints)
            {
                if (lowSystemId < LOW_SYSTEM_ID_LINE_BASE || lowSystemId > LOW_SYSTEM_ID_LINE_BASE + SystemSettingsDiagnosis.Instance.MaxLineDiagnosis)
                {
                    strBuilder.AppendFormat(",{0}", info.DBColumnName);
                }
                else
                {
                    if(!periodType.Equals(PeriodType.TIME) || info.Id <= 4)
                     {
                        strBuilder.AppendFormat(",{0}", info.DBLineColumnName);
                     }
                }
            }

            string select = strBuilder.ToString();
            // Both bounds are rendered with the period's format and passed as query parameters,
            // not spliced into the SQL text.
            string startTimeString = startDate.ToString(TimeFormat[(int)periodType]);
            string endTimeString = endDate.ToString(TimeFormat[(int)periodType]);

            // Below 1000 the collection tables hold several systems, so the query also filters by
            // low_system_id.
            if (lowSystemId < LOW_SYSTEM_ID_MANUAL)
            {
                string selectCollectionSql = string.Format(@"SELECT {0}
                                                                        FROM {1}
                                                                        WHERE low_system_id = ?
                                                                          AND date_time >= ?
                                                                          AND date_time <= ? 
                                                                        ORDER BY date_time",
                                                           select,
                                                           CollectionTables[(int)periodType]);
                resultTbl = SQLiteDBAccess.Instance.ExecuteQuery(selectCollectionSql, new object[] { lowSystemId, startTimeString, endTimeString });
            }
            else if(lowSystemId == LOW_SYSTEM_ID_MANUAL)
            {
                // The 1000 to 1003 branches differ only in the table array they index.
                string selectManualSql = string.Format(@"SELECT {0}
                                                                     FROM {1}
                                                                     WHERE date_time >= ?
                                                                       AND date_time <= ?
                                                                     ORDER BY date_time",
                                                    select,
                                                    ManualTables[(int)periodType]);

                resultTbl = SQLiteDBAccess.Instance.ExecuteQuery(selectManualSql, new object[] { startTimeString, endTimeString });
            }
            else if(lowSystemId == LOW_SYSTEM_ID_OPERATION)
            {
                string selectOperatinSql = string.Format(@"SELECT {0}
                                                                     FROM {1}
                                                                     WHERE date_time >= ?
                                                                       AND date_time <= ?
                                                                     ORDER BY date_time",
                                                    select,
                                                    OperatinTables[(int)periodType]);

                resultTbl = SQLiteDBAccess.Instance.ExecuteQuery(selectOperatinSql, new object[] { startTimeString, endTimeString });
            }
            else if (lowSystemId == LOW_SYSTEM_ID_TIMEZONE)
            {
                string selectTimezoneSql = string.Format(@"SELECT {0}
                                                                     FROM {1}
                                                                     WHERE date_time >= ?
                                                                       AND date_time <= ?
                                                                     ORDER BY date_time",
                                                    select,
                                                    TimezoneTables[(int)periodType]);
                resultTbl = SQLiteDBAccess.Instance.ExecuteQuery(selectTimezoneSql, new object[] { startTimeString, endTimeString });
            }
            else if (lowSystemId == LOW_SYSTEM_ID_SPCONS)
            {
                string selectSpconsSql = string.Format(@"SELECT {0}
                                                                     FROM {1}
                                                                     WHERE date_time >= ?
                                                                       AND date_time <= ?
                                                                     ORDER BY date_time",
                                                    select,
                                                    SpconsTables[(int)periodType]);
                resultTbl = SQLiteDBAccess.Instance.ExecuteQuery(selectSpconsSql, new object[] { startTimeString, endTimeString });
            }
            else if (lowSystemId > LOW_SYSTEM_ID_LINE_BASE && lowSystemId <= LOW_SYSTEM_ID_LINE_BASE + SystemSettingsDiagnosis.Instance.MaxLineDiagnosis)
            {
                int lineId = lowSystemPoints[0].ParentId - LOW_SYSTEM_ID_LINE_BASE;             
                string selectEnergySql = string.Format(@"SELECT {0}
                                                        FROM {1}
                                                        WHERE date_time >= ?
                                                        AND date_time <= ?
                                                        AND line_id = ?
                                                        ORDER BY date_time",
                                                  select,
                                                  EnergyTables[(int)periodType]);
                resultTbl = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(selectEnergySql, new object[] { startTimeString, endTimeString, lineId.ToString() });
            }

            // A ParentId no branch covers, such as 1004 to 2000, runs no query and yields null, as
            // does a null from ExecuteQuery.
            if (resultTbl == null)
            {
                return null;
            }

            // Checked after the query and before the per-row conversion.
            if (IsCanceled(cancelTokenSource))
            {
                throw new TaskCanceledException("キャンセルされました");
            }

            // date_time列を日付型に変換
            DataColumn dateColumn = new DataColumn("date_time");
            dateColumn.DataType = typeof(DateTime);
            resultTbl.Columns.Add(dateColumn);
            // Each row's text date is completed and parsed by DateTimeStrToDateTime; the new
            // column stays last until it is moved to the front below.
            foreach (DataRow row in resultTbl.Rows)
            {
                DateTime dt = DateTimeStrToDateTime(periodType, row.Field<string>(_dateStrColName));
                row["date_time"] = dt;
            }

            // 主キー設定
            if (lowSystemId < LOW_SYSTEM_ID_LINE_BASE || lowSystemId > LOW_SYSTEM_ID_LINE_BASE + SystemSettingsDiagnosis.Instance.MaxLineDiagnosis)
            {
                // date_time becomes the key so merging and CountByHour can find rows by time; a
                // repeated date_time makes this assignment throw.
                resultTbl.PrimaryKey = new DataColumn[] { resultTbl.Columns["date_time"] };
            }
            else
            {
                // Line systems key on line_id together with date_time.
                resultTbl.PrimaryKey = new DataColumn[] { resultTbl.Columns["line_id"] ,resultTbl.Columns["date_time"] };
            }

            // [date_time_str]列削除
            resultTbl.Columns.Remove(_dateStrColName);

            // HOURの機器パルスの場合
            if (periodType == PeriodType.HOUR)
            {
                // 取得したデータを時単位で加算
                resultTbl = CountByHour(lowSystemPoints, resultTbl, orgStartDate);
            }

            // [date_time]の次に問い合わせを実行した順に並べる
            int colOrd = 0;
            // Columns are moved to follow date_time in the order of lowSystemPoints and renamed to
            // each point's IdString, so the output names columns by point instead of by database
            // column.
            dateColumn.SetOrdinal(colOrd++);
            foreach (PointInfo info in lowSystemPoints)
            {
                DataColumn column = new DataColumn();
                if(lowSystemId < LOW_SYSTEM_ID_LINE_BASE || lowSystemId > LOW_SYSTEM_ID_LINE_BASE + SystemSettingsDiagnosis.Instance.MaxLineDiagnosis)
                {
                    column = resultTbl.Columns[info.DBColumnName];
                }
                else
                {
                    column = resultTbl.Columns[info.DBLineColumnName];
                }

                if (column != null)
                {
                    column.SetOrdinal(colOrd++);
                    column.ColumnName = info.IdString;
                }

                // A point whose column was not selected or not returned still gets an empty
                // IdString column, so every requested point has a column.
                if (!resultTbl.Columns.Contains(info.IdString))
                {
                    resultTbl.Columns.Add(info.IdString);
                }
            }

            return resultTbl;
        }

        /// <summary>
        /// 機器パルス判定
        /// </summary>
        /// <param name="point">PointInfo</param>
        /// <returns>trur:機器パルス, false:それ以外</returns>
        private static bool IsPulse(PointInfo point)
        {
            // A null Type falls through to true, so a point of unknown type is handled as a pulse.
            int? typeVal = point.Type;

            if (typeVal.HasValue && (typeVal != POINT_TYPE_BLOCKPULSE &&
                                     typeVal != POINT_TYPE_ONTIME))
            {
                return false;   // 機器パルス以外
            }

            return true;        // 機器パルス or 判定不能
        }

        /// <summary>
        /// 取得したデータを時単位で加算
        /// </summary>
        /// <param name="lowSystemPoints">PointInfo</param>
        /// <param name="collectTable">収集データテーブル</param>
        /// <param name="orgStartDateTime">開始日時</param>
        /// <returns>0時0分のデータが加算された収集データテーブル</returns>
        private static DataTable CountByHour(List<PointInfo> lowSystemPoints, DataTable collectTable, DateTime? orgStartDateTime)
        {
            // Only on-the-hour rows survive; with orgStartDateTime set, on-the-hour rows before
            // it, which come from the extra hour read, are left out as well.
            Func<DataRow, bool> ZeroMinSelectorFunc;
            if(orgStartDateTime != null)
            {
                DateTime startDate = (DateTime)orgStartDateTime;
                ZeroMinSelectorFunc = x => x.Field<DateTime>("date_time") >= startDate && x.Field<DateTime>("date_time").Minute == 0;
            }
            else
            {
                // 0分のデータ取得
                ZeroMinSelectorFunc = x => x.Field<DateTime>("date_time").Minute == 0;
            }
            
            Func<DataRow, DateTime> ZeroMinKeySelector = x => x.Field<DateTime>("date_time");
            Func<DataRow, DataRow> ZeroMinElementSelector = row => row; 
            // ToDictionary keys on date_time, and a repeated time would make it throw.
            var zeroMinRowsDic = collectTable.AsEnumerable().Where(ZeroMinSelectorFunc).ToDictionary(ZeroMinKeySelector, ZeroMinElementSelector);

            // 0分のデータが存在していたら処理
            if (zeroMinRowsDic.Count > 0)
            {
                // Only pulse points are summed; non-pulse values keep their on-the-hour value and
                // lose their other minutes.
                foreach (PointInfo info in lowSystemPoints)
                {
                    if (IsPulse(info))
                    {
                        // Iterates the table, not the dictionary; rows CollectHourRow creates are
                        // never added to the table, so they are not visited again.
                        for (int cnt = 0; cnt < collectTable.Rows.Count; cnt++)
                        {
                            DataRow row = collectTable.Rows[cnt];

                            // 0分のデータのポイント値に一時間分のポイント値を加算
                            CollectHourRow(collectTable, zeroMinRowsDic,
                                           (info.ParentId < LOW_SYSTEM_ID_LINE_BASE || info.ParentId > LOW_SYSTEM_ID_LINE_BASE + SystemSettingsDiagnosis.Instance.MaxLineDiagnosis) ? info.DBColumnName : info.DBLineColumnName,
                                           row);
                        }
                    }
                }

                // The result is rebuilt from the dictionary, including on-the-hour rows
                // CollectHourRow created, sorted by time and copied into a new table.
                collectTable = zeroMinRowsDic.Values.OrderBy(row => row.Field<DateTime>("date_time")).CopyToDataTable();
            }
            else
            {
                // 1時間データが無いとき
                collectTable.Clear();
            }

            // With no on-the-hour rows the same table comes back emptied.
            return collectTable;
        }

        /// <summary>
        /// 0分に一時間分のポイント値を加算
        /// </summary>
        /// <param name="collectTable">収集更データテーブル</param>
        /// <param name="zeroMinRowsDic">Dictionary</param>
        /// <param name="columnName">t_point_valueのカラム名</param>
        /// <param name="addRow">加算行</param>
        private static void CollectHourRow(DataTable collectTable, Dictionary<DateTime, DataRow> zeroMinRowsDic, string columnName, DataRow addRow)
        {
            // Null values add nothing; a row exactly on the hour is skipped below so its own value
            // is not counted twice.
            DateTime dateTime = addRow.Field<DateTime>("date_time");
            double? pointVal = addRow.Field<double?>(columnName);

            if (pointVal != null)
            {
                // その日時の0分の日時生成
                DateTime zeroMinute = AppUtils.RoundDown(dateTime.AddMinutes(59), new TimeSpan(0, 60, 0));
                // Adding 59 minutes before rounding down assigns minutes 1 to 59 to the following
                // hour: with RoundDown truncating to the 60-minute step, 10:10 goes to 11:00,
                // while 11:00 maps to itself and is skipped here.
                if (dateTime != zeroMinute)
                {
                    double temp;
                    if (zeroMinRowsDic.ContainsKey(zeroMinute))
                    {
                        // 既に0分データがある場合、ポイント値を加算
                        var v = zeroMinRowsDic[zeroMinute].Field<double?>(columnName);
                        // A null value in the target row counts as 0 before the sum.
                        temp = v != null ? (double)v : 0.0;
                        zeroMinRowsDic[zeroMinute][columnName] = temp + ((double)pointVal);
                    }
                    else
                    {
                        // 0分データがない場合, 0分データ作成
                        DataRow row = collectTable.NewRow();
                        // The new row has the table's schema but is only stored in the dictionary;
                        // CountByHour copies it into the result later.
                        row["date_time"] = zeroMinute;
                        row[columnName] = pointVal;
                        zeroMinRowsDic.Add(zeroMinute, row);
                    }
                }
            }
        }

        /// <summary>
        /// Time文字列をDateTimeに変更
        /// </summary>
        /// <param name="periodType">期間種別</param>
        /// <param name="dateTimeStr">DateTime文字列</param>
        /// <returns>DateTime</returns>
        private static DateTime DateTimeStrToDateTime(PeriodType periodType, string dateTimeStr)
        {
            // Day, month and year strings are padded with the missing parts so Convert.ToDateTime
            // can parse them; a MONTH value gets "-01 00:00" and becomes the first of that month
            // at midnight, and TIME and HOUR strings are parsed as stored.
            switch (periodType)
            {
                case PeriodType.DAY:
                    dateTimeStr += " 00:00";
                    break;

                case PeriodType.MONTH:
                    dateTimeStr += "-01 00:00";
                    break;

                case PeriodType.YEAR:
                    dateTimeStr += "-01-01 00:00";
                    break;

                case PeriodType.TIME:
                    break;

                case PeriodType.HOUR:
                    break;

                default:
                    break;
            }

            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it cannot read.
            return Convert.ToDateTime(dateTimeStr);
        }

    }
}
