/*
 * Builds the DataTable a graph panel charts from stored measurement data. LoadDataSync, or
 * LoadDataAsync which runs it on a worker task, reads up to three date ranges from a PanelData and
 * fetches each range through CollectDataModel for the points marked valid in the database. For day
 * and sub-day intervals it then keeps only rows falling on the selected weekdays. CreateGraphDate
 * passes the per-range tables to one builder per graph type; each builder fills time gaps with
 * ComplementTimeRows, thins rows to the configured collection cycle and reshapes the data into the
 * columns that chart expects. The result is stored in DataSource and an ErrorCode value is
 * returned. One CancellationTokenSource held in a field is polled through IsCanceled, so a cancel
 * surfaces as a TaskCanceledException that LoadDataSync turns into CANCEL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EdgeApp.Common;
using DevExpress.XtraCharts;
using System.Windows.Forms;
using EdgeApp.ServerSetting;

namespace EdgeApp.Models
{
    /// <summary>
    /// Keeps per-load state: the cancellation source and the last built chart table. Loads that
    /// overlap on one instance share the same `_cancelTokenSource` field, so a later call replaces
    /// the source an earlier call is still polling.
    /// </summary>
    public class ChartDataModel
    {
        /// <summary>
        /// Month label format taken from the shared Constant class. The hour, day and year formats
        /// below are standard .NET DateTime format strings: "g" is the culture's short date plus
        /// short time, "d" is the short date, and "yyyy" is the four-digit year. The labels
        /// therefore follow the current culture.
        /// </summary>
        string DATETIME_FORMAT_MONTH = Constant.DATETIME_FORMAT_YYYYMM;
        private const string DATETIME_FORMAT_HOUR = "g";
        private const string DATETIME_FORMAT_DAY = "d";
        private const string DATETIME_FORMAT_YEAR = "yyyy";

        /// <summary>
        /// Maps a display interval to the granularity CollectDataModel is asked for. HOUR, HALF and
        /// QUARTER all map to HOUR, and callers use that shared value as a test for "sub-daily",
        /// switching to minute-level TIME data. An interval missing from this map makes the indexer
        /// throw KeyNotFoundException; in LoadDataSync that is caught by the general handler and
        /// reported as FAILURE.
        /// </summary>
        public static Dictionary<PanelData.Interval, CollectDataModel.PeriodType> GraphIntervalToPeriodType { get; } = new Dictionary<PanelData.Interval, CollectDataModel.PeriodType>
        {
            { PanelData.Interval.DAY ,  CollectDataModel.PeriodType.DAY},
            { PanelData.Interval.MONTH ,  CollectDataModel.PeriodType.MONTH},
            { PanelData.Interval.YEAR ,  CollectDataModel.PeriodType.YEAR},
            { PanelData.Interval.HOUR ,  CollectDataModel.PeriodType.HOUR},
            { PanelData.Interval.HALF ,  CollectDataModel.PeriodType.HOUR},
            { PanelData.Interval.QUARTER ,  CollectDataModel.PeriodType.HOUR},
        };

        /// <summary>
        /// Backing field read by IsCanceled in every builder. It is set by LoadDataAsync and
        /// LoadDataSync and cleared after an async load completes, so it is non-null only while a
        /// load may be running.
        /// </summary>
        CancellationTokenSource _cancelTokenSource;
        public CancellationTokenSource CancelTokenSource { get { return _cancelTokenSource; } }

        /// <summary>
        /// Holds the table from the last successful build. It is set to null at the start of each
        /// LoadDataSync and on cancel, so a failed or cancelled load never leaves a stale result
        /// here.
        /// </summary>
        public virtual object DataSource { get; private set; }

        /// <summary>
        /// Requests cancellation of the load in progress. With no load running the field is null
        /// and the call does nothing. The running code notices the request at its next IsCanceled
        /// or IsCancellationRequested check, not at once.
        /// </summary>
        public virtual void CancelLoad()
        {
            CancelTokenSource?.Cancel();
        }

        /// <summary>
        /// Runs LoadDataSync on a thread-pool task and returns its ErrorCode value. A fresh token
        /// source is created per call, so a cancel from an earlier load cannot carry over.
        /// </summary>
        public virtual async Task<int> LoadDataAsync(PanelData graphData)
        {
            int iResult = -1;
            _cancelTokenSource = new CancellationTokenSource();

            // The same token is passed to Task.Run. If it is cancelled before the delegate starts,
            // awaiting the task throws TaskCanceledException to the caller instead of returning a
            // code, and the field reset below is skipped.
            await Task.Run(() =>
            {
                Console.WriteLine($"ThreadID:{Thread.CurrentThread.ManagedThreadId} {nameof(LoadDataAsync)}");
                iResult = LoadDataSync(graphData, CancelTokenSource);
            }, CancelTokenSource.Token);

            // Clears the source after completion so that CancelLoad and IsCanceled no longer refer
            // to a finished load.
            _cancelTokenSource = null;
            return iResult;
        }

        /// <summary>
        /// Synchronous load: fetches data for the three periods, filters it and builds the chart
        /// table. Returns an ErrorCode value: SUCCESS when a table was built, FAILURE for wrong
        /// panel type, no valid points, a builder returning null or any exception, and CANCEL on
        /// cancellation. The fetch result code is returned unchanged when CollectDataModel reports
        /// an error.
        /// </summary>
        public int LoadDataSync(PanelData graphData, CancellationTokenSource cancelTokenSource = null)
        {
            // Overwrites the shared field with the argument, which may be null. A direct call
            // without a source therefore turns off every IsCanceled check in the builders.
            _cancelTokenSource = cancelTokenSource;
            int iResult = -1;
            // Reset before any work so that every early return or exception leaves DataSource null
            // rather than holding the previous chart.
            DataSource = null;

            // Only graph panels are handled here. Any other panel type returns FAILURE before any
            // data is read.
            if (graphData.PanelType != PanelData.PanelTypeEnum.GRAPH)
            {
                Console.WriteLine("グラフパネルではありません。カードパネルなら CardDataModelを使ってください");
                return (int)ErrorCode.FAILURE;
            }

            // The three ranges are always added in order 1, 2, 3. The builders rely on the table
            // at index i-1 belonging to FromDate{i}/ToDate{i}.
            List<Period> periods = new List<Period>();

            periods.Add(new Period { Start = graphData.FromDate1, End = graphData.ToDate1 });
            periods.Add(new Period { Start = graphData.FromDate2, End = graphData.ToDate2 });
            periods.Add(new Period { Start = graphData.FromDate3, End = graphData.ToDate3 });

            Stopwatch stopwatch = Stopwatch.StartNew(); // 開始

            try
            {
                object data = null;
                DataTable collectTbl;
                List<DataTable> collectTbls = new List<DataTable>();

                // The set of valid points does not depend on the period, so this loop adds either
                // one table per period (three) or none at all.
                foreach (Period period in periods)
                {
                    // Checked once per range. A cancel raised during a fetch is left to
                    // LoadCollectDataSync, which receives the same source.
                    if (cancelTokenSource != null && cancelTokenSource.IsCancellationRequested)
                    {
                        throw new TaskCanceledException("キャンセルされました");
                    }

                    // Choice of fetch granularity: box plots and all sub-daily intervals request
                    // minute-level TIME rows, because they are later regrouped or thinned locally.
                    // DAY, MONTH and YEAR request rows already aggregated to that period. Example:
                    // QUARTER maps to HOUR in the table and so fetches TIME.
                    CollectDataModel.PeriodType periodType = CollectDataModel.PeriodType.TIME;

                    if (graphData.Graph == PanelData.GraphType.BOX)
                    {   //箱ひげ図の場合は分単位で取得する
                        periodType = CollectDataModel.PeriodType.TIME;
                    }
                    else if (GraphIntervalToPeriodType[graphData.DisplayInterval] == CollectDataModel.PeriodType.HOUR)
                    {
                        //1時間,30分,15分単位の場合は分単位で取得
                        periodType = CollectDataModel.PeriodType.TIME;
                    }
                    else
                    {
                        periodType = GraphIntervalToPeriodType[graphData.DisplayInterval];
                    }

                    CollectDataModel collectDataModel = new CollectDataModel();

                    // Only points flagged as present in the database are sent to the fetch. If
                    // none are flagged, nothing is fetched for any period and the load ends as
                    // FAILURE.
                    List<PanelData.PointData> validInDBData = new List<PanelData.PointData>();
                    foreach (var point in graphData.PointList)
                    {
                        if (point.isValidInDB)
                        {
                            validInDBData.Add(point);
                        }
                    }

                    if (validInDBData.Count > 0)
                    {
                        // Fills collectTbl with one row per timestamp between the period's start
                        // and end. Its date_time column is used by the weekday filter and by
                        // ComplementTimeRows.
                        iResult = collectDataModel.LoadCollectDataSync(validInDBData.ToArray(),
                            period.Start, period.End, periodType, out collectTbl, cancelTokenSource);
                        // A failed fetch aborts the whole load with its own code. Tables already
                        // gathered for earlier periods are discarded, and DataSource stays null.
                        if (iResult != (int)ErrorCode.SUCCESS)
                        {
                            return iResult;
                        }

                        // The weekday filter applies only to DAY, HOUR, HALF and QUARTER intervals. Month and
                        // year rows span many weekdays, so they are passed through unfiltered.
                        if (graphData.DisplayInterval == PanelData.Interval.DAY
                            || graphData.DisplayInterval == PanelData.Interval.HOUR
                            || graphData.DisplayInterval == PanelData.Interval.HALF
                            || graphData.DisplayInterval == PanelData.Interval.QUARTER)
                        {
                            DataTable dtTemp = collectTbl;
                            // Keeps rows whose date_time weekday is in the panel's extraction
                            // list. The query is deferred, so Count() and CopyToDataTable each
                            // re-run it.
                            var isOrders = dtTemp.AsEnumerable().Where((r) => ExtractionDayOfWeek(graphData, r));

                            // CopyToDataTable throws InvalidOperationException on an empty
                            // sequence. When no row matches, the else branch is used instead.
                            if (isOrders.Count() > 0)
                            {
                                DataTable dtResult = isOrders.CopyToDataTable();
                                collectTbls.Add(dtResult);
                            }
                            else
                            {
                                // Clearing the fetched table instead of adding a new one keeps its
                                // column schema. The builders later index point columns by
                                // IdString, and that works on an empty table.
                                dtTemp.Clear();
                                collectTbls.Add(dtTemp);
                            }
                        }
                        else
                        {
                            // MONTH and YEAR tables go through unfiltered and keep every fetched
                            // row.
                            collectTbls.Add(collectTbl);
                        }
                    }
                }

                // Zero tables means no point was valid in the database, which is reported as
                // FAILURE.
                if (collectTbls.Count > 0)
                {
                    // A null from the builder means either a graph type with no case or a failed
                    // spcons lookup inside the time-series builder. Both become FAILURE.
                    data = CreateGraphDate(graphData, collectTbls);
                    if (data != null)
                    {
                        iResult = (int)ErrorCode.SUCCESS;
                    }
                    else { iResult = (int)ErrorCode.FAILURE; }
                }
                else
                {
                    iResult = (int)ErrorCode.FAILURE;
                }

                // Set only after a complete build. Any exception above skips this line and leaves
                // the null set at the start of the method.
                DataSource = data;

            }
            catch (TaskCanceledException te)
            {
                // TaskCanceledException is caught before the general Exception because it derives
                // from it. Otherwise a cancel would be reported as FAILURE instead of CANCEL.
                Console.WriteLine(te.Message);
                iResult = (int)ErrorCode.CANCEL;
                DataSource = null;
            }
            catch (Exception e)
            {
                // Any other exception becomes FAILURE, with only its message written to the
                // console.
                Console.WriteLine(e.Message);
                iResult = (int)ErrorCode.FAILURE;
            }

            stopwatch.Stop(); // 終了
            // Elapsed build time in milliseconds, covering fetch, filtering and table building.
            Console.WriteLine($"グラフデータ生成時間:{stopwatch.ElapsedMilliseconds}");

            return iResult;
        }
        /// <summary>
        /// Returns true when the row's date_time falls on a weekday in ExtractionDayOfWeekList. An
        /// empty list makes it false for every row, so all rows of that period are filtered out.
        /// Field&lt;DateTime&gt; requires date_time to be a non-null DateTime.
        /// </summary>
        private bool ExtractionDayOfWeek(PanelData graphData, DataRow row)
        {
            foreach (System.DayOfWeek dayOfWeek in graphData.ExtractionDayOfWeekList)
            {
                if (row.Field<DateTime>("date_time").DayOfWeek == dayOfWeek)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns one row for each step from startDate to endDate inclusive, reusing the table's
        /// row when its date_time equals the step and otherwise adding a detached row with only
        /// date_time set. Matching walks forward through the rows, so it needs rows sorted
        /// ascending and lying on the step grid. Example: selectedIndex 0, 10:00 to 11:00, with
        /// stored rows at 10:00 and 10:30 gives five rows; 10:15, 10:45 and 11:00 are blanks.
        /// </summary>
        List<DataRow> ComplementTimeRows(DataTable dataTable, int selectedIndex, DateTime startDate, DateTime endDate)
        {
            // Step functions indexed by selectedIndex: 0 is 15 minutes, 1 one day, 2 one month, 3
            // one year. An index outside 0 to 3 throws IndexOutOfRangeException.
            Func<DateTime, DateTime>[] addInterval = new Func<DateTime, DateTime>[]
            {
                (DateTime d) => d.AddMinutes(15),
                (DateTime d) => d.AddDays(1),
                (DateTime d) => d.AddMonths(1),
                (DateTime d) => d.AddYears(1),
            };

            DateTime holderDate = startDate;

            List<DataRow> rows = new List<DataRow>();
            int currentRowIdx = 0;
            int rowCount = dataTable.Rows.Count;
            // Inclusive end: a range whose end lies exactly on a step also gets a row for the end
            // time.
            while (holderDate <= endDate)
            {
                DataRow rowExist = null;
                // Both paths leave the inner loop after one pass, so it is a single lookahead at
                // the next unconsumed row rather than a search.
                while (currentRowIdx < rowCount)
                {
                    DataRow tempRow = dataTable.Rows[currentRowIdx];
                    if (tempRow.Field<DateTime>("date_time") != holderDate)
                    {
                        break;
                    }

                    rowExist = tempRow;
                    ++currentRowIdx;
                    break;
                }

                // Gap row: it belongs to the source table's schema, so every point column holds
                // DBNull and later DBNull checks skip it.
                if (rowExist == null)
                {
                    rowExist = dataTable.NewRow();
                    rowExist["date_time"] = holderDate;
                }

                rows.Add(rowExist);

                // Adds months and years from the current value, so a start of Jan 31 stepped
                // monthly becomes Feb 28 or 29, and then the 28th or 29th of each later month.
                holderDate = addInterval[selectedIndex](holderDate);
            }

            return rows;
        }

        /// <summary>
        /// Dispatches to the builder for the panel's graph type. A type not listed leaves table
        /// null, which LoadDataSync turns into FAILURE.
        /// </summary>
        private object CreateGraphDate(PanelData graphData, List<DataTable> collectTbls)
        {
            if (IsCanceled())
            {
                throw new TaskCanceledException("キャンセルされました");
            }
            object table = null;

            switch (graphData.Graph)
            {
                case PanelData.GraphType.TIME_SERIES:
                    table = CreateDataForTimeSeries(graphData, collectTbls); break;
                case PanelData.GraphType.BOX:
                    table = CreateDataForBox(graphData, collectTbls); break;
                case PanelData.GraphType.PIE:
                    table = CreateDataForPie(graphData, collectTbls); break;
                case PanelData.GraphType.RANK:
                    table = CreateDataForRank(graphData, collectTbls); break;
                case PanelData.GraphType.SCATTER:
                    table = CreateDataForScatter(graphData, collectTbls); break;
                case PanelData.GraphType.HISTOGRAM:
                    table = CreateDataForHistogram(graphData, collectTbls); break;
                case PanelData.GraphType.PARETO:
                    table = CreateDataForPareto(graphData, collectTbls); break;
            }

            return table;
        }

        /// <summary>
        /// Builds the time-series table in one of two layouts chosen by AxisY. In COMP_POINT the
        /// table is period 1's data with display columns added. In COMP_DATE it has one row per
        /// step index and a column group per period, so up to three ranges line up side by side.
        /// Returns null if a spcons lookup fails.
        /// </summary>
        private DataTable CreateDataForTimeSeries(PanelData graphData, List<DataTable> collectTbls)
        {
            Stopwatch stopwatch = Stopwatch.StartNew(); // 開始

            if (IsCanceled())
            {
                throw new TaskCanceledException("キャンセルされました");
            }


            int RowCount = 0;
            DataTable TimeSeriesTbl = new DataTable("TableTime");
            // Integer x-axis label used only in the COMP_DATE layout, where rows from different
            // dates share one position, such as 1, 2, 3.
            TimeSeriesTbl.Columns.Add("DateTime", typeof(int));

            // Per-period flags from the panel. Only periods flagged here count toward RowCount, so
            // an unflagged period cannot lengthen the date-comparison table.
            bool[] existDates = new bool[]
            {
                graphData.ExistDate1,
                graphData.ExistDate2,
                graphData.ExistDate3
            };

            // Adds one column group per period, named with the period number: DateTime{i}, {i} for
            // the value, Cumulation{i}, Power{i} and spcons{i}. The COMP_DATE code below writes
            // into exactly these names.
            for (int i = 1; i <= collectTbls.Count; i++)
            {
                // Application.DoEvents processes queued window messages so the form can repaint
                // and respond while this loop runs.
                System.Windows.Forms.Application.DoEvents();

                if (IsCanceled())
                {
                    throw new TaskCanceledException("キャンセルされました");
                }

                TimeSeriesTbl.Columns.Add(string.Format("DateTime{0}", i), typeof(DateTime));
                TimeSeriesTbl.Columns.Add((i).ToString(), typeof(System.Double));
                TimeSeriesTbl.Columns.Add(string.Format("Cumulation{0}", (i).ToString()), typeof(Double));
                TimeSeriesTbl.Columns.Add(string.Format("Power{0}", i), typeof(Double));
                TimeSeriesTbl.Columns.Add(string.Format("spcons{0}", i), typeof(Boolean));

                //補間処理
                int selectedIndex = 0;
                // Step for gap filling: DAY, MONTH and YEAR step by their own unit, while HOUR,
                // HALF and QUARTER keep index 0 and step by 15 minutes.
                if (graphData.DisplayInterval == PanelData.Interval.DAY)
                {
                    selectedIndex = 1;
                }
                else if (graphData.DisplayInterval == PanelData.Interval.MONTH)
                {
                    selectedIndex = 2;
                }
                else if (graphData.DisplayInterval == PanelData.Interval.YEAR)
                {
                    selectedIndex = 3;
                }

                // Picks the range matching period i. Any i other than 1 or 2 falls to the third
                // range.
                DateTime startDate;
                DateTime endDate;
                if (i == 1)
                {
                    startDate = graphData.FromDate1;
                    endDate = graphData.ToDate1;
                }
                else if (i == 2)
                {
                    startDate = graphData.FromDate2;
                    endDate = graphData.ToDate2;
                }
                else
                {
                    startDate = graphData.FromDate3;
                    endDate = graphData.ToDate3;
                }
                // Fills missing timestamps with blank rows so that each period's rows line up step
                // by step in the COMP_DATE layout.
                List<DataRow> datas = ComplementTimeRows(collectTbls[i - 1], selectedIndex, startDate, endDate);

                // CopyToDataTable cannot copy an empty list. When the range yields no steps (start
                // after end), the fetched table is kept as is.
                if (datas.Count != 0)
                    collectTbls[i - 1] = datas.CopyToDataTable();

                // With a 30-minute collection cycle only :00 and :30 rows are kept; with 60 only
                // :00. Example: 10:00, 10:15, 10:30 and 10:45 become 10:00 and 10:30 under cycle
                // 30. Rows of DAY, MONTH and YEAR data are at minute 0 and pass through.
                if (SystemSettings.Instance.GetCycle == 30)
                {
                    var orders = from order in collectTbls[i - 1].AsEnumerable()
                                 where (((DateTime)order["date_time"]).Minute == 0 ||
                                 ((DateTime)order["date_time"]).Minute == 30)
                                 select order;
                    collectTbls[i - 1] = orders.CopyToDataTable();
                }
                if (SystemSettings.Instance.GetCycle == 60)
                {
                    var orders = from order in collectTbls[i - 1].AsEnumerable()
                                 where (((DateTime)order["date_time"]).Minute == 0)
                                 select order;
                    collectTbls[i - 1] = orders.CopyToDataTable();
                }

                // RowCount becomes the longest row count among flagged periods. Example: flagged
                // periods with 24 and 48 rows and an unflagged one with 96 give RowCount 48.
                if (existDates[i - 1])
                {
                    if (RowCount < collectTbls[i - 1].Rows.Count)
                        RowCount = collectTbls[i - 1].Rows.Count;
                }
            }

            //時系列グラフの場合
            int Interval = 0;
            // Minutes per step used for the HOUR labels in the COMP_DATE layout. A cycle other
            // than 15, 30 or 60 leaves 0, and every label becomes 0.
            if (SystemSettings.Instance.GetCycle == 15)
            {
                Interval = 15;
            }
            else if (SystemSettings.Instance.GetCycle == 30)
            {
                Interval = 30;
            }
            else if (SystemSettings.Instance.GetCycle == 60)
            {
                Interval = 60;
            }

            //計測点で比較の時系列グラフの場合
            if (graphData.AxisY == PanelData.Axis.COMP_POINT)
            {
                //1時間、30分単位.15分駅位の取得は分を6必要
                //30分,60分に丸める
                if (SystemSettings.Instance.GetCycle == 30)
                {
                    // In point comparison only period 1's table is charted. The per-period columns
                    // built above are discarded when the table is replaced by a copy of that data.
                    var orders = from order in collectTbls[0].AsEnumerable()
                                 where (((DateTime)order["date_time"]).Minute == 0 ||
                                 ((DateTime)order["date_time"]).Minute == 30)
                                 select order;
                    collectTbls[0] = orders.CopyToDataTable();
                }
                else if (SystemSettings.Instance.GetCycle == 60)
                {
                    var orders = from order in collectTbls[0].AsEnumerable()
                                 where (((DateTime)order["date_time"]).Minute == 0)
                                 select order;
                    collectTbls[0] = orders.CopyToDataTable();
                }

                //グラフデータのテーブルにカラム追加
                TimeSeriesTbl = collectTbls[0].Copy();
                // Holds each row's date_time formatted for the axis label, in the format chosen
                // below.
                TimeSeriesTbl.Columns.Add("DateTimeString", typeof(System.String));
                string DateTimeFormat;

                // HALF and QUARTER have no format of their own and fall to the else branch, which
                // uses the hour format "g".
                if (graphData.DisplayInterval == PanelData.Interval.HOUR)
                {
                    DateTimeFormat = DATETIME_FORMAT_HOUR;
                }
                else if (graphData.DisplayInterval == PanelData.Interval.DAY)
                {
                    DateTimeFormat = DATETIME_FORMAT_DAY;
                }
                else if (graphData.DisplayInterval == PanelData.Interval.MONTH)
                {
                    DateTimeFormat = DATETIME_FORMAT_MONTH;
                }
                else if (graphData.DisplayInterval == PanelData.Interval.YEAR)
                {
                    DateTimeFormat = DATETIME_FORMAT_YEAR;
                }
                else
                {
                    DateTimeFormat = DATETIME_FORMAT_HOUR;
                }

                // Adds columns and converts values for each point. Point columns in the copied
                // data are keyed by IdString.
                foreach (PanelData.PointData point in graphData.PointList)
                {
                    System.Windows.Forms.Application.DoEvents();

                    if (IsCanceled())
                    {
                        throw new TaskCanceledException("キャンセルされました");
                    }

                    // Type 3 points get an extra "Power {id}" column (with a space) that keeps the
                    // raw value, because the value column itself is overwritten below.
                    if (point.Type == 3)
                    {
                        //グラフデータのテーブルにカラム追加
                        TimeSeriesTbl.Columns.Add(string.Format("Power {0}", point.IdString), typeof(Double));
                    }

                    //原因系統電力
                    if (point.ParentId == 1003)
                    {
                        //グラフデータのテーブルにカラム追加
                        TimeSeriesTbl.Columns.Add(string.Format("spcons {0}", point.IdString), typeof(Boolean));
                        // Fills the spcons column for this point over period 1. A failure returns
                        // null, which LoadDataSync reports as FAILURE.
                        if (needChangeSeriesPoint(TimeSeriesTbl, point, graphData.FromDate1, graphData.ToDate1, graphData) != (int)ErrorCode.SUCCESS)
                        {
                            return null;
                        }
                    }

                    foreach (DataRow rtbl in TimeSeriesTbl.Rows)
                    {
                        // Rewritten on each point pass with the same text, so the label is correct
                        // even when the point list has a single entry.
                        rtbl["DateTimeString"] = ((DateTime)rtbl["date_time"]).ToString(DateTimeFormat);
                        if (point.Type == 3)
                        {
                            double Value = 0;
                            if (!(rtbl[point.IdString] is DBNull))
                            {
                                // Type 3 value mapping: a non-negative v becomes 100 - v and a
                                // negative v becomes -v - 100. Example: 30 becomes 70, 0 becomes
                                // 100, -20 becomes -80. DBNull cells are left untouched.
                                if ((double)rtbl[point.IdString] >= 0)
                                {
                                    Value = (double)rtbl[point.IdString] * -1 + 100;
                                }
                                else
                                {
                                    Value = (double)rtbl[point.IdString] * -1 - 100;
                                }

                                // Raw value is copied to the Power column before the value column
                                // is overwritten. Reversing these two lines would store the
                                // converted value in both columns.
                                rtbl[string.Format("Power {0}", point.IdString)] = rtbl[point.IdString];
                                rtbl[point.IdString] = Value;
                            }
                        }
                    }
                }

                stopwatch.Stop(); // 終了
                Console.WriteLine($"時系列グラフ(計測点比較)生成時間:{stopwatch.ElapsedMilliseconds}");
                // Point comparison ends here. The COMP_DATE block below runs only for the
                // date-comparison axis.
                return TimeSeriesTbl;
            }

            // Date comparison: row j holds the j-th step of each period, so period 1's third
            // reading and period 2's third reading sit on the same row. An AxisY that is neither
            // COMP_POINT nor COMP_DATE returns the column layout with no rows.
            if (graphData.AxisY == PanelData.Axis.COMP_DATE)
            {//日付で比較の時系列グラフの場合
                DataRow Row;
                //数値型用のカラムを無効
                if (graphData.PointList[0].ParentId != 1001 &&
                   graphData.PointList[0].Type != 1)
                {
                    // Cumulation columns are kept only when the first point has ParentId 1001 or
                    // Type 1, the same test that decides below whether running totals are written.
                    for (int i = 1; i <= collectTbls.Count; i++)
                    {
                        TimeSeriesTbl.Columns.Remove(string.Format("Cumulation{0}", (i).ToString()));
                    }
                }

                //カラムに時間を顕示
                for (int j = 0; j < RowCount; j++)
                {
                    System.Windows.Forms.Application.DoEvents();

                    if (IsCanceled())
                    {
                        throw new TaskCanceledException("キャンセルされました");
                    }

                    // Creates the RowCount shared rows before any values are written, because the
                    // value loop addresses rows by index.
                    Row = TimeSeriesTbl.NewRow();
                    if (graphData.DisplayInterval == PanelData.Interval.HOUR)
                    {
                        // HOUR labels are elapsed minutes. Example: cycle 30 with four rows gives
                        // 30, 60, 90, 120. Other intervals use 1, 2, 3 and so on.
                        Row["DateTime"] = Interval * (j + 1);
                    }
                    else
                    {
                        Row["DateTime"] = j + 1;
                    }
                    TimeSeriesTbl.Rows.Add(Row);
                }
                //カラムに値を格納
                for (int i = 1; i <= collectTbls.Count; i++)
                {
                    System.Windows.Forms.Application.DoEvents();

                    if (IsCanceled())
                    {
                        throw new TaskCanceledException("キャンセルされました");
                    }

                    // Rowid is the shared row index for this period, and Cumulation restarts at 0
                    // for each period.
                    int Rowid = 0;
                    Double Cumulation = 0;
                    DateTime Start;
                    DateTime End;
                    if (i == 1)
                    {
                        Start = graphData.FromDate1;
                        End = graphData.ToDate1;
                    }
                    else if (i == 2)
                    {
                        Start = graphData.FromDate2;
                        End = graphData.ToDate2;
                    }
                    else
                    {
                        Start = graphData.FromDate3;
                        End = graphData.ToDate3;
                    }

                    // Walks the period's rows in time order, placing the k-th row on shared row k.
                    foreach (DataRow rtbl in collectTbls[i - 1].Rows)
                    {
                        System.Windows.Forms.Application.DoEvents();

                        if (IsCanceled())
                        {
                            throw new TaskCanceledException("キャンセルされました");
                        }

                        // Keeps the real timestamp for this period on the shared row.
                        // needChangeSeriesPoint matches rows through this column.
                        TimeSeriesTbl.Rows[Rowid][string.Format("DateTime{0}", i)] = rtbl["date_time"];

                        // Same Type 3 mapping as in point comparison, with the raw value kept in
                        // Power{i}. Only the first point in the list is charted in this layout.
                        if (graphData.PointList[0].Type == 3) //ATC
                        {
                            if (!(rtbl[graphData.PointList[0].IdString] is DBNull))
                            {

                                double Value = 0;
                                if ((double)rtbl[graphData.PointList[0].IdString] >= 0)
                                {
                                    Value = (double)rtbl[graphData.PointList[0].IdString] * -1 + 100;
                                }
                                else
                                {
                                    Value = (double)rtbl[graphData.PointList[0].IdString] * -1 - 100;
                                }
                                TimeSeriesTbl.Rows[Rowid][string.Format("Power{0}", i)] = rtbl[graphData.PointList[0].IdString];
                                TimeSeriesTbl.Rows[Rowid][(i).ToString()] = Value;
                            }
                        }
                        else
                        {
                            if (!(rtbl[graphData.PointList[0].IdString] is DBNull))
                            {
                                // Other point types copy the value as stored. DBNull cells stay
                                // empty.
                                TimeSeriesTbl.Rows[Rowid][(i).ToString()] = rtbl[graphData.PointList[0].IdString];
                            }
                        }
                        // Running total of the converted values; a DBNull step adds nothing but
                        // still records the current total. Example: 2, DBNull, 3 gives 2, 2, 5.
                        if (graphData.PointList[0].ParentId == 1001 ||
                            graphData.PointList[0].Type == 1)
                        {
                            if (!(TimeSeriesTbl.Rows[Rowid][(i).ToString()] is DBNull))
                            {
                                Cumulation += (double)TimeSeriesTbl.Rows[Rowid][(i).ToString()];
                            }
                            TimeSeriesTbl.Rows[Rowid][string.Format("Cumulation{0}", (i).ToString())] = Cumulation;
                        }
                        // Rows beyond RowCount are dropped. A period with more rows than the
                        // longest flagged period is cut at that length, and a shorter period
                        // leaves its later shared rows blank.
                        Rowid++;
                        if (Rowid >= RowCount)
                        {
                            break;
                        }
                    }

                    //原因系統電力
                    if (graphData.PointList[0].ParentId == 1003)
                    {
                        // Fills spcons{i} for this period's dates. A failure returns null, which
                        // LoadDataSync reports as FAILURE.
                        if (needChangeSeriesPoint(TimeSeriesTbl, graphData.PointList[0], Start, End, graphData, i) !=
                            (int)ErrorCode.SUCCESS)
                        {
                            return null;
                        }
                    }
                }
            }

            stopwatch.Stop(); // 終了
            Console.WriteLine($"時系列グラフ(日付比較)生成時間:{stopwatch.ElapsedMilliseconds}");

            // Reached after the COMP_DATE block, or with an empty table when AxisY matched neither
            // layout.
            return TimeSeriesTbl;
        }

        /// <summary>
        /// Builds the pie table from period 1 only. The ITEM axis gives one slice per checked
        /// point; the TIME axis gives one slice per timestamp of the first point. Ratio holds each
        /// slice's percentage, rounded to one decimal.
        /// </summary>
        private DataTable CreateDataForPie(PanelData graphData, List<DataTable> collectTbls)
        {
            if (IsCanceled())
            {
                throw new TaskCanceledException("キャンセルされました");
            }
            //補間処理
            //グラフの種類ごとに日、月、年の選択時の開始日、終了日が異なる
            int selectedIndex = 0;
            // HOUR, HALF and QUARTER keep index 0, so sub-daily data is gap-filled every 15
            // minutes before cycle thinning.
            if (graphData.DisplayInterval == PanelData.Interval.DAY)
            {
                selectedIndex = 1;
            }
            else if (graphData.DisplayInterval == PanelData.Interval.MONTH)
            {
                selectedIndex = 2;
            }
            else if (graphData.DisplayInterval == PanelData.Interval.YEAR)
            {
                selectedIndex = 3;
            }
            // Gap filling here affects only the TIME axis, where blank rows become slices with no
            // value. In the ITEM axis, sums and lookups skip DBNull.
            List<DataRow> datas = ComplementTimeRows(collectTbls[0], selectedIndex, graphData.FromDate1, graphData.ToDate1);

            if (datas.Count != 0)
            {
                collectTbls[0] = datas.CopyToDataTable();
            }


            //1時間、30分単位.15分駅位の取得は分を6必要
            //30分,60分に丸める
            if (SystemSettings.Instance.GetCycle == 30)
            {
                // Same cycle thinning as in the time-series builder: under cycle 30 rows at :00
                // and :30 survive, under cycle 60 only :00.
                var orders = from order in collectTbls[0].AsEnumerable()
                             where (((DateTime)order["date_time"]).Minute == 0 ||
                             ((DateTime)order["date_time"]).Minute == 30)
                             select order;
                collectTbls[0] = orders.CopyToDataTable();
            }
            else if (SystemSettings.Instance.GetCycle == 60)
            {
                var orders = from order in collectTbls[0].AsEnumerable()
                             where (((DateTime)order["date_time"]).Minute == 0)
                             select order;
                collectTbls[0] = orders.CopyToDataTable();
            }

            DataTable PieTbl = new DataTable("TablePie");
            // ITEM axis: Name carries the point name with [unit], and Id carries the point's
            // IdString for the chart to match.
            if (graphData.AxisX == PanelData.Axis.ITEM)
            {//項目で比較の円グラフの場合
                PieTbl.Columns.Add("Name", typeof(System.String));
                PieTbl.Columns.Add("Value", typeof(Double));
                PieTbl.Columns.Add("Ratio", typeof(Double));
                PieTbl.Columns.Add("Id", typeof(System.String));
                double? total_amount = null;
                DataRow Row;

                foreach (PanelData.PointData point in graphData.PointList)
                {
                    System.Windows.Forms.Application.DoEvents();

                    if (IsCanceled())
                    {
                        throw new TaskCanceledException("キャンセルされました");
                    }

                    // Unchecked points get no slice at all, rather than a slice with no value.
                    if (point.Check)
                    {
                        total_amount = default(double?);
                        foreach (DataRow rtbl in collectTbls[0].AsEnumerable())
                        {
                            if (IsCanceled())
                            {
                                throw new TaskCanceledException("キャンセルされました");
                            }

                            if (!(rtbl[point.IdString] is DBNull))
                            {
                                // Type 1 points are summed over all non-null rows. Any other type
                                // takes only the value at the row whose date_time equals
                                // FromDate1; if that row is DBNull or missing, the slice has no
                                // value.
                                if (point.Type == 1)
                                {   //SUM
                                    if (!total_amount.HasValue)
                                    {
                                        total_amount = (double?)rtbl[point.IdString];
                                    }
                                    else
                                    {
                                        total_amount = (double?)rtbl[point.IdString] + total_amount;
                                    }
                                }
                                else
                                {   //データを取得 + ATC
                                    if ((DateTime)rtbl["date_time"] == graphData.FromDate1)
                                    {
                                        total_amount = (double?)rtbl[point.IdString];
                                    }
                                }
                            }
                        }

                        // Value stays DBNull when nothing was found. Such slices still get a row,
                        // and later a null Ratio.
                        Row = PieTbl.NewRow();
                        Row["Id"] = point.IdString;
                        Row["Name"] = $"{point.Name}";
                        if (point.Unit != null)
                        {
                            Row["Name"] += $"[{point.Unit}]";
                        }
                        if (total_amount.HasValue)
                        {
                            Row["Value"] = total_amount;
                        }
                        PieTbl.Rows.Add(Row);
                    }
                }
            }
            else if (graphData.AxisX == PanelData.Axis.TIME)
            {//時間で比較の円グラフの場合
                PieTbl.Columns.Add("Name", typeof(System.DateTime));
                PieTbl.Columns.Add("Value", typeof(Double));
                PieTbl.Columns.Add("Ratio", typeof(Double));
                PieTbl.Columns.Add("DateTimeString", typeof(System.String));
                // TIME axis: one slice per row of period 1, named by its timestamp. DateTimeString
                // holds the display text in the interval's format.
                foreach (DataRow rtbl in collectTbls[0].Rows)
                {
                    System.Windows.Forms.Application.DoEvents();

                    if (IsCanceled())
                    {
                        throw new TaskCanceledException("キャンセルされました");
                    }

                    DataRow Row = PieTbl.NewRow();
                    DateTime dt = ((DateTime)rtbl["date_time"]);
                    Row["Name"] = dt;
                    string DateTimeFormat;
                    if (graphData.DisplayInterval == PanelData.Interval.DAY)
                    {
                        DateTimeFormat = DATETIME_FORMAT_DAY;
                    }
                    else if (graphData.DisplayInterval == PanelData.Interval.MONTH)
                    {
                        DateTimeFormat = DATETIME_FORMAT_MONTH;
                    }
                    else if (graphData.DisplayInterval == PanelData.Interval.YEAR)
                    {
                        DateTimeFormat = DATETIME_FORMAT_YEAR;
                    }
                    else
                    {
                        DateTimeFormat = DATETIME_FORMAT_HOUR;
                    }

                    Row["DateTimeString"] = dt.ToString(DateTimeFormat);

                    if (!(rtbl[graphData.PointList[0].IdString] is DBNull))
                    {
                        // The value is written as a string into a Double column; the DataTable
                        // converts it back to a number on assignment.
                        Row["Value"] = rtbl[graphData.PointList[0].IdString].ToString();
                    }
                    PieTbl.Rows.Add(Row);
                }
            }

            //円の割合を求める計算
            DataRow[] rowdata = PieTbl.AsEnumerable().Select(value => value).ToArray();
            // Sum over nullable values skips nulls, so empty slices do not affect the total.
            var Denominator = rowdata.Sum(value => value.Field<double?>("Value"));
            double? todouble = (double?)0;

            foreach (DataRow rowData in rowdata)
            {
                System.Windows.Forms.Application.DoEvents();

                if (IsCanceled())
                {
                    throw new TaskCanceledException("キャンセルされました");
                }

                var Numerator = rowData.Field<double?>("Value");
                // Percentage of the total, rounded to one decimal away from zero through decimal.
                // Example: values 30 and 10 give a total of 40 and ratios 75.0 and 25.0. A null
                // value gives a null ratio.
                todouble = Numerator / Denominator * 100;
                if (todouble.HasValue)
                {
                    todouble = (double)Math.Round((decimal)todouble.Value, 1, MidpointRounding.AwayFromZero);
                }
                // Column index 2 is Ratio in both the ITEM and TIME layouts, so the same index
                // serves both.
                rowData.SetField(2, todouble);
            }

            PieTbl = rowdata.CopyToDataTable();
            return PieTbl;
        }

        /// <summary>
        /// Builds the ranking table from period 1. ITEM ranks checked points by total or starting
        /// value, largest first. TIME lists the first point's timestamps sorted by value, with
        /// empty rows last.
        /// </summary>
        private DataTable CreateDataForRank(PanelData graphData, List<DataTable> collectTbls)
        {
            if (IsCanceled())
            {
                throw new TaskCanceledException("キャンセルされました");
            }
            //補間処理
            //グラフの種類ごとに日、月、年の選択時の開始日、終了日が異なる
            int selectedIndex = 0;
            if (graphData.DisplayInterval == PanelData.Interval.DAY)
            {
                selectedIndex = 1;
            }
            else if (graphData.DisplayInterval == PanelData.Interval.MONTH)
            {
                selectedIndex = 2;
            }
            else if (graphData.DisplayInterval == PanelData.Interval.YEAR)
            {
                selectedIndex = 3;
            }
            // As in the pie builder, sub-daily intervals are gap-filled in 15-minute steps before
            // the cycle thinning below.
            List<DataRow> datas = ComplementTimeRows(collectTbls[0], selectedIndex, graphData.FromDate1, graphData.ToDate1);

            if (datas.Count != 0)
            {
                collectTbls[0] = datas.CopyToDataTable();
            }

            //1時間、30分単位.15分駅位の取得は分を6必要
            //30分,60分に丸める
            if (SystemSettings.Instance.GetCycle == 30)
            {
                var orders = from order in collectTbls[0].AsEnumerable()
                             where (((DateTime)order["date_time"]).Minute == 0 ||
                             ((DateTime)order["date_time"]).Minute == 30)
                             select order;
                collectTbls[0] = orders.CopyToDataTable();
            }
            else if (SystemSettings.Instance.GetCycle == 60)
            {
                var orders = from order in collectTbls[0].AsEnumerable()
                             where (((DateTime)order["date_time"]).Minute == 0)
                             select order;
                collectTbls[0] = orders.CopyToDataTable();
            }

            DataTable RankTbl = new DataTable("TableRank");
            // ITEM axis: the string "DateTime" column holds the point label, and the value column
            // uses the shared label constant.
            if (graphData.AxisX == PanelData.Axis.ITEM)
            {//項目で比較のランキンググラフの場合
                RankTbl.Columns.Add("DateTime", typeof(System.String));
                RankTbl.Columns.Add(Constant.GRAPH_DATATAB_VALUE_COLUMN_LABEL, typeof(System.Double));
                RankTbl.Columns.Add("Id", typeof(System.String));
                double? Amount = default(double?);
                DataRow Row;
                foreach (PanelData.PointData point in graphData.PointList)
                {
                    System.Windows.Forms.Application.DoEvents();

                    if (IsCanceled())
                    {
                        throw new TaskCanceledException("キャンセルされました");
                    }

                    // Amount is rebuilt per point with the same rules as the pie: Type 1 sums
                    // non-null rows, any other type takes the value at FromDate1.
                    if (point.Check)
                    {
                        Amount = default(double?);
                        foreach (DataRow rtbl in collectTbls[0].AsEnumerable())
                        {
                            System.Windows.Forms.Application.DoEvents();

                            if (IsCanceled())
                            {
                                throw new TaskCanceledException("キャンセルされました");
                            }

                            if (!(rtbl[point.IdString] is DBNull))
                            {
                                if (point.Type == 1)
                                {
                                    if (!Amount.HasValue)
                                    {
                                        Amount = (double?)rtbl[point.IdString];
                                    }
                                    else
                                    {
                                        Amount = (double?)rtbl[point.IdString] + Amount;
                                    }
                                }
                                else
                                {
                                    if ((DateTime)rtbl["date_time"] == graphData.FromDate1)
                                    {
                                        Amount = (double?)rtbl[point.IdString];
                                    }
                                }
                            }
                        }

                        Row = RankTbl.NewRow();
                        Row["Id"] = point.IdString;
                        // Point name with an optional [unit] suffix, used as the category label.
                        Row["DateTime"] = point.Name;
                        if (point.Unit != null)
                        {
                            Row["DateTime"] += $"[{point.Unit}]";
                        }

                        if (Amount.HasValue)
                        {
                            Row[Constant.GRAPH_DATATAB_VALUE_COLUMN_LABEL] = Amount;
                        }
                        
                        RankTbl.Rows.Add(Row);

                        // The table is re-sorted after each added row, so it stays in descending
                        // order. A row with no value compares lowest under the nullable comparer
                        // and sorts to the end.
                        RankTbl = (from rankdata in RankTbl.AsEnumerable()
                                   orderby rankdata.Field<double?>(Constant.GRAPH_DATATAB_VALUE_COLUMN_LABEL) descending
                                   select rankdata).CopyToDataTable();
                    }
                }
            }
            else if (graphData.AxisX == PanelData.Axis.TIME)
            {//時間で比較のランキンググラフの場合
                RankTbl.Columns.Add("DateTime", typeof(System.DateTime));
                RankTbl.Columns.Add($"{graphData.PointList[0].Name}", typeof(System.Double));
                RankTbl.Columns.Add("DateTimeString", typeof(System.String));
                // Sorts rows with an empty second column last, then by that column descending.
                // Example: values 5, DBNull, 9 come out as 9, 5, DBNull.
                foreach (DataRow rtbl in (from rankdata in collectTbls[0].AsEnumerable() orderby string.IsNullOrEmpty(rankdata[1].ToString()), rankdata[1] descending select rankdata).ToList())
                {
                    System.Windows.Forms.Application.DoEvents();

                    if (IsCanceled())
                    {
                        throw new TaskCanceledException("キャンセルされました");
                    }

                    DataRow Row = RankTbl.NewRow();
                    DateTime dt = ((DateTime)rtbl["date_time"]);
                    Row["DateTime"] = dt;
                    string DateTimeFormat;
                    if (graphData.DisplayInterval == PanelData.Interval.DAY)
                    {
                        DateTimeFormat = DATETIME_FORMAT_DAY;
                    }
                    else if (graphData.DisplayInterval == PanelData.Interval.MONTH)
                    {
                        DateTimeFormat = DATETIME_FORMAT_MONTH;
                    }
                    else if (graphData.DisplayInterval == PanelData.Interval.YEAR)
                    {
                        DateTimeFormat = DATETIME_FORMAT_YEAR;
                    }
                    else
                    {
                        DateTimeFormat = DATETIME_FORMAT_HOUR;
                    }
                    Row["DateTimeString"] = dt.ToString(DateTimeFormat);

                    if (!(rtbl[graphData.PointList[0].IdString] is DBNull))
                    {
                        // The value column is named after the first point's Name. The string is
                        // converted back to double when assigned.
                        Row[$"{graphData.PointList[0].Name}"] = rtbl[graphData.PointList[0].IdString].ToString();
                    }
                    RankTbl.Rows.Add(Row);
                }
            }

            return RankTbl;
        }

        /// <summary>
        /// Builds the scatter table from period 1: one row per timestamp holding the values of the
        /// first two points, in columns named by their IdStrings.
        /// </summary>
        private DataTable CreateDataForScatter(PanelData graphData, List<DataTable> collectTbls)
        {
            if (IsCanceled())
            {
                throw new TaskCanceledException("キャンセルされました");
            }
            //補間処理
            //グラフの種類ごとに日、月、年の選択時の開始日、終了日が異なる
            int selectedIndex = 0;
            if (graphData.DisplayInterval == PanelData.Interval.DAY)
            {
                selectedIndex = 1;
            }
            else if (graphData.DisplayInterval == PanelData.Interval.MONTH)
            {
                selectedIndex = 2;
            }
            else if (graphData.DisplayInterval == PanelData.Interval.YEAR)
            {
                selectedIndex = 3;
            }
            List<DataRow> datas = ComplementTimeRows(collectTbls[0], selectedIndex, graphData.FromDate1, graphData.ToDate1);

            if (datas.Count != 0)
            {
                collectTbls[0] = datas.CopyToDataTable();
            }

            //1時間、30分単位.15分駅位の取得は分を6必要
            //30分,60分に丸める
            if (SystemSettings.Instance.GetCycle == 30)
            {
                var orders = from order in collectTbls[0].AsEnumerable()
                             where (((DateTime)order["date_time"]).Minute == 0 ||
                             ((DateTime)order["date_time"]).Minute == 30)
                             select order;
                collectTbls[0] = orders.CopyToDataTable();
            }
            else if (SystemSettings.Instance.GetCycle == 60)
            {
                var orders = from order in collectTbls[0].AsEnumerable()
                             where (((DateTime)order["date_time"]).Minute == 0)
                             select order;
                collectTbls[0] = orders.CopyToDataTable();
            }

            DataTable ScatterTbl = new DataTable("TableScatter");
            // date_time is kept so the chart can relate each point to its timestamp. Gap rows
            // carry DBNull in both value columns.
            ScatterTbl.Columns.Add("date_time", typeof(System.DateTime));
            //入力チェックでpointListが0件となることはないが念のため実装
            if (graphData.PointList.Count >= 2)
            {
                ScatterTbl.Columns.Add($"{graphData.PointList[0].IdString}", typeof(System.Double));
                ScatterTbl.Columns.Add($"{graphData.PointList[1].IdString}", typeof(System.Double));
            }

            DataRow Row;
            foreach (DataRow rtbl in collectTbls[0].AsEnumerable())
            {
                System.Windows.Forms.Application.DoEvents();

                if (IsCanceled())
                {
                    throw new TaskCanceledException("キャンセルされました");
                }

                Row = ScatterTbl.NewRow();
                Row["date_time"] = rtbl["date_time"];
                if (graphData.PointList.Count >= 2)
                {
                    // Values are copied as stored, DBNull included. The third and later points in
                    // the list are ignored.
                    Row[$"{graphData.PointList[0].IdString}"] = rtbl[graphData.PointList[0].IdString];
                    Row[$"{graphData.PointList[1].IdString}"] = rtbl[graphData.PointList[1].IdString];
                }

                ScatterTbl.Rows.Add(Row);
            }

            return ScatterTbl;
        }

        /// <summary>
        /// Builds a histogram of the first point's values in period 1. The range from minimum to
        /// maximum is cut into DivisionNumber bins of equal width, and each bin counts the values
        /// that fall inside it. Bin edges are truncated to at most five decimals, taken from the
        /// digits of the maximum value.
        /// </summary>
        private DataTable CreateDataForHistogram(PanelData graphData, List<DataTable> collectTbls)
        {
            double lowerLimit;
            double upperLimit;

            if (IsCanceled())
            {
                throw new TaskCanceledException("キャンセルされました");
            }

            //補間処理
            //グラフの種類ごとに日、月、年の選択時の開始日、終了日が異なる
            int selectedIndex = 0;
            if (graphData.DisplayInterval == PanelData.Interval.DAY)
            {
                selectedIndex = 1;
            }
            else if (graphData.DisplayInterval == PanelData.Interval.MONTH)
            {
                selectedIndex = 2;
            }
            else if (graphData.DisplayInterval == PanelData.Interval.YEAR)
            {
                selectedIndex = 3;
            }
            List<DataRow> datas = ComplementTimeRows(collectTbls[0], selectedIndex, graphData.FromDate1, graphData.ToDate1);

            if (datas.Count != 0)
            {
                collectTbls[0] = datas.CopyToDataTable();
            }

            //1時間、30分単位.15分駅位の取得は分を6必要
            //30分,60分に丸める
            if (SystemSettings.Instance.GetCycle == 30)
            {
                var orders = from order in collectTbls[0].AsEnumerable()
                             where (((DateTime)order["date_time"]).Minute == 0 ||
                             ((DateTime)order["date_time"]).Minute == 30)
                             select order;
                collectTbls[0] = orders.CopyToDataTable();
            }
            else if (SystemSettings.Instance.GetCycle == 60)
            {
                var orders = from order in collectTbls[0].AsEnumerable()
                             where (((DateTime)order["date_time"]).Minute == 0)
                             select order;
                collectTbls[0] = orders.CopyToDataTable();
            }

            DataTable HistogramTbl = new DataTable("TableHistogram");
            HistogramTbl.Columns.Add("DateTime", typeof(System.String));
            foreach (PanelData.PointData point in graphData.PointList)
            {
                System.Windows.Forms.Application.DoEvents();

                if (IsCanceled())
                {
                    throw new TaskCanceledException("キャンセルされました");
                }

                HistogramTbl.Columns.Add($"{point.Name}", typeof(System.Double));
            }

            // Non-null values of the first point, in ascending order. The query is deferred, so
            // each later Count and Min re-runs it.
            var orderdata = (from order in collectTbls[0].AsEnumerable()
                             where !(order[graphData.PointList[0].IdString] is DBNull)
                             orderby (order[graphData.PointList[0].IdString])
                             select order);
            DataRow[] rankdatas = orderdata.ToArray();

            // No data returns a table named "ZeroData" with no columns, which sets it apart from
            // the normal layout.
            if (orderdata.Count()==0)
            {
                return new DataTable("ZeroData");
            }


            double Min = rankdatas.Min(order => order.Field<double>($"{graphData.PointList[0].IdString}"));
            double Max = rankdatas.Max(order => order.Field<double>($"{graphData.PointList[0].IdString}"));

            double OrderMin = orderdata.Min(order => order.Field<double>($"{graphData.PointList[0].IdString}"));
            double OrderMax = orderdata.Max(order => order.Field<double>($"{graphData.PointList[0].IdString}"));

            //全データ内の最大の小数点以下桁数を取得
            int MaxPoint = 0;
            // MaxPoint is the number of decimal digits in the maximum's string form. Example: Max
            // 12.345 gives 3, and Max 7 gives 0. The cap below limits it to 5.
            if (Max.ToString().IndexOf(".") >= 0)
            {
                MaxPoint = Max.ToString().Substring(Max.ToString().IndexOf(".") + 1).Length;
            }

            //最大の小数点以下桁数は5とする
            if (MaxPoint > 5)
            {
                MaxPoint = 5;
            }

            //小数点以下の桁数を考慮した分割量だけ最下部及び最上部を減点加算する
            Min = Math.Truncate(Min * Math.Pow(10, MaxPoint)) / Math.Pow(10, MaxPoint);
            // Both ends are truncated toward zero to MaxPoint decimals. Example: MaxPoint 0 turns
            // Min 1.25 into 1.
            Max = Math.Truncate(Max * Math.Pow(10, MaxPoint)) / Math.Pow(10, MaxPoint);

            //分割数：分割固定
            int division = (int)(PanelData.Division)Enum.Parse(typeof(PanelData.Division), graphData.DivisionNumber.ToString());

            //分割を求める関数
            double value = (Max - Min) / division;

            //誤差を一定の桁に丸める
            value = Math.Truncate(value * Math.Pow(10, MaxPoint)) / Math.Pow(10, MaxPoint);

            // If the minimum has more decimals than MaxPoint, truncation may have left it above
            // the true minimum, so Min is lowered one unit. The width computed above is not
            // recomputed. Example: values 1.25, 3.5, 7, three bins: Min 1, Max 7, width 2; Min
            // then becomes 0, giving bins 0~2, 2~4 and 4~7.
            if (OrderMin.ToString().IndexOf(".") != -1)
            {
                if (OrderMin.ToString().Substring(OrderMin.ToString().IndexOf(".") + 1).Length > MaxPoint)
                {
                    Min -= Math.Pow(0.1, MaxPoint);
                    Min = Math.Truncate(Min * Math.Pow(10, MaxPoint)) / Math.Pow(10, MaxPoint);
                }
            }
            if (OrderMax.ToString().IndexOf(".") != -1)
            {
                if (OrderMax.ToString().Substring(OrderMax.ToString().IndexOf(".") + 1).Length > MaxPoint)
                {
                    Max += Math.Pow(0.1, MaxPoint);
                    Max = (double)Math.Round((decimal)Max, MaxPoint, MidpointRounding.AwayFromZero);
                }
            }

            //誤差が0説
            if (value == 0)
            {
                // A zero width happens when all values share the same truncated value. The table
                // is returned with its columns but no bins.
                return HistogramTbl;
            }

            DataRow Row;
            for (int i = 0; i < division; i++)
            {
                System.Windows.Forms.Application.DoEvents();

                if (IsCanceled())
                {
                    throw new TaskCanceledException("キャンセルされました");
                }

                // Bin i starts at Min + i x width and ends one width later. In the example above
                // bin 1 covers [2, 4).
                lowerLimit = Min + (i * value);
                upperLimit = lowerLimit + value;

                int Count;

                // The last bin ends at Max and includes it, so the largest value is counted even
                // when division leaves the range short. Example: 7 falls in 4~7 although 4 + 2 =
                // 6.
                if (i == ((int)division - 1))
                {
                    //数取り最後の範囲
                    Count = (from rankdata in orderdata
                             where double.Parse(rankdata[graphData.PointList[0].IdString].ToString()) >= lowerLimit &&
                             double.Parse(rankdata[graphData.PointList[0].IdString].ToString()) <= Max
                             select rankdata).Count();
                    Row = HistogramTbl.NewRow();
                    // Labels show up to five decimals with trailing zeros dropped, joined by the
                    // tilde constant. The last label uses Max as stored.
                    Row["DateTime"] = $"{lowerLimit.ToString("0.#####")}{Constant.GRAPH_LABEL_HISTOGRAM_TILDE}{Max}";
                }
                else
                {
                    Count = (from rankdata in orderdata
                             where double.Parse(rankdata[graphData.PointList[0].IdString].ToString()) >= lowerLimit &&
                             double.Parse(rankdata[graphData.PointList[0].IdString].ToString()) < upperLimit
                             select rankdata).Count();
                    Row = HistogramTbl.NewRow();
                    Row["DateTime"] = $"{lowerLimit.ToString("0.#####")}{Constant.GRAPH_LABEL_HISTOGRAM_TILDE}{upperLimit.ToString("0.#####")}";

                }
                // Only the first point's column receives counts. Columns added for other points
                // stay DBNull.
                Row[$"{graphData.PointList[0].Name}"] = Count;

                HistogramTbl.Rows.Add(Row);
            }

            return HistogramTbl;
        }

        /// <summary>
        /// Builds the Pareto table from period 1. ITEM sorts checked points by amount, largest
        /// first; TIME sorts the first point's timestamps by value. In both, Ratio is the
        /// cumulative percentage of the non-negative total.
        /// </summary>
        private DataTable CreateDataForPareto(PanelData graphData, List<DataTable> collectTbls)
        {
            //補間処理
            //グラフの種類ごとに日、月、年の選択時の開始日、終了日が異なる
            int selectedIndex = 0;
            if (graphData.DisplayInterval == PanelData.Interval.DAY)
            {
                selectedIndex = 1;
            }
            else if (graphData.DisplayInterval == PanelData.Interval.MONTH)
            {
                selectedIndex = 2;
            }
            else if (graphData.DisplayInterval == PanelData.Interval.YEAR)
            {
                selectedIndex = 3;
            }
            List<DataRow> datas = ComplementTimeRows(collectTbls[0], selectedIndex, graphData.FromDate1, graphData.ToDate1);

            if (datas.Count != 0)
            {
                collectTbls[0] = datas.CopyToDataTable();
            }

            //1時間、30分単位.15分駅位の取得は分を6必要
            //30分,60分に丸める
            if (SystemSettings.Instance.GetCycle == 30)
            {
                var orders = from order in collectTbls[0].AsEnumerable()
                             where (((DateTime)order["date_time"]).Minute == 0 ||
                             ((DateTime)order["date_time"]).Minute == 30)
                             select order;
                collectTbls[0] = orders.CopyToDataTable();
            }
            else if (SystemSettings.Instance.GetCycle == 60)
            {
                var orders = from order in collectTbls[0].AsEnumerable()
                             where (((DateTime)order["date_time"]).Minute == 0)
                             select order;
                collectTbls[0] = orders.CopyToDataTable();
            }

            DataTable ParetoTbl = new DataTable("TableRank");
            if (graphData.AxisX == PanelData.Axis.ITEM)
            {//項目で比較のパレート図の場合
                ParetoTbl.Columns.Add("Name", typeof(System.String));
                ParetoTbl.Columns.Add("Amount", typeof(System.Double));
                ParetoTbl.Columns.Add("Ratio", typeof(Double));
                ParetoTbl.Columns.Add("Id", typeof(System.String));
                double? Amount = default(double?);
                DataRow Row;

                foreach (PanelData.PointData point in graphData.PointList)
                {
                    System.Windows.Forms.Application.DoEvents();

                    if (IsCanceled())
                    {
                        throw new TaskCanceledException("キャンセルされました");
                    }

                    if (point.Check)
                    {
                        Amount = default(double?);
                        foreach (DataRow rtbl in collectTbls[0].AsEnumerable())
                        {
                            System.Windows.Forms.Application.DoEvents();

                            if (IsCanceled())
                            {
                                throw new TaskCanceledException("キャンセルされました");
                            }

                            // Unlike the pie and rank builders, a point whose column is missing
                            // from the fetched table gets a null Amount instead of an exception.
                            if (collectTbls[0].Columns.Contains(point.IdString))
                            {
                                if (!(rtbl[point.IdString] is DBNull))
                                {
                                    if (point.Type == 1)
                                    {   //SUM
                                        if (!Amount.HasValue)
                                        {
                                            Amount = (double?)rtbl[point.IdString];
                                        }
                                        else
                                        {
                                            Amount = (double?)rtbl[point.IdString] + Amount;
                                        }
                                    }
                                    else
                                    {   //データを取得 + ATC
                                        if ((DateTime)rtbl["date_time"] == graphData.FromDate1)
                                        {
                                            Amount = (double?)rtbl[point.IdString];
                                        }
                                    }

                                }
                            }
                        }


                        Row = ParetoTbl.NewRow();
                        Row["Id"] = point.IdString;
                        Row["Name"] = $"{point.Name}";
                        if (point.Unit != null)
                        {
                            Row["Name"] += $"[{point.Unit}]";
                        }

                        if (Amount.HasValue)
                        {
                            Row["Amount"] = Amount;
                        }

                        ParetoTbl.Rows.Add(Row);
                    }
                }


                // Descending order places null amounts last, so the cumulative sweep below meets
                // them after every real value.
                DataRow[] rankdatas = (from order in ParetoTbl.AsEnumerable() orderby order.Field<double?>("Amount") descending select order).ToArray();

                // Total of non-negative amounts only; negative and null amounts are left out of
                // the denominator.
                var SumValue = (from order in rankdatas
                                where (order.Field<double?>("Amount") >= 0) &&
                                      (order.Field<double?>("Amount") != null)
                                select order.Field<double?>("Amount")).Sum();

                double? Height = 0;
                foreach (DataRow rankdata in rankdatas)
                {
                    System.Windows.Forms.Application.DoEvents();

                    if (IsCanceled())
                    {
                        throw new TaskCanceledException("キャンセルされました");
                    }

                    // A null or negative amount sets the cumulative value to 100. Example: amounts
                    // 60, 30, 10 give ratios 60, 90, 100; a following null row gets 100.
                    if (rankdata.Field<double?>("Amount") == null || rankdata.Field<double?>("Amount") < 0)
                    {
                        Height = 100;
                    }
                    else
                    {
                        Height = ((double?)rankdata.Field<double?>("Amount") / SumValue) * 100 + Height;
                    }
                    // Column index 2 is Ratio in the ITEM layout.
                    rankdata.SetField(2, Height);
                }

                ParetoTbl = rankdatas.CopyToDataTable();
            }
            else if (graphData.AxisX == PanelData.Axis.TIME)
            {//時間で比較のパレート図の場合
                ParetoTbl.Columns.Add("Name", typeof(System.DateTime));
                ParetoTbl.Columns.Add("Amount", typeof(System.Double));
                ParetoTbl.Columns.Add("Ratio", typeof(Double));
                ParetoTbl.Columns.Add("DateTimeString", typeof(System.String));
                // Rows with a non-negative value of the first point. A DBNull value compares as
                // null and is excluded.
                DataRow[] Render = collectTbls[0].AsEnumerable().Select(value => value).
                    Where(rankdata => rankdata.Field<double?>(graphData.PointList[0].IdString) >= 0).ToArray();

                var SumValue = (from sumdata in Render
                                where (sumdata.Field<double?>(graphData.PointList[0].IdString) >= 0) &&
                                      (sumdata.Field<double?>(graphData.PointList[0].IdString) != null)
                                select sumdata.Field<double?>(graphData.PointList[0].IdString)).Sum();

                // Same ordering as the rank TIME axis: rows with an empty second column last, then
                // that column descending.
                DataRow[] rankdatas = (from rankdata in collectTbls[0].AsEnumerable()
                                       orderby string.IsNullOrEmpty(rankdata[1].ToString()),
                                       rankdata[1] descending
                                       select rankdata).ToArray();

                double? Height = 0;
                foreach (DataRow rankdata in rankdatas)
                {
                    System.Windows.Forms.Application.DoEvents();

                    if (IsCanceled())
                    {
                        throw new TaskCanceledException("キャンセルされました");
                    }

                    DataRow Row = ParetoTbl.NewRow();
                    DateTime dt = ((DateTime)rankdata["date_time"]);
                    Row["Name"] = dt;

                    if (graphData.DisplayInterval == PanelData.Interval.DAY)
                    {
                        Row["DateTimeString"] = dt.ToString(DATETIME_FORMAT_DAY);
                    }
                    else if (graphData.DisplayInterval == PanelData.Interval.MONTH)
                    {
                        Row["DateTimeString"] = dt.ToString(DATETIME_FORMAT_MONTH);
                    }
                    else if (graphData.DisplayInterval == PanelData.Interval.YEAR)
                    {
                        Row["DateTimeString"] = dt.ToString(DATETIME_FORMAT_YEAR);
                    }
                    else
                    {
                        Row["DateTimeString"] = dt.ToString(DATETIME_FORMAT_HOUR);
                    }

                    if (!(rankdata[graphData.PointList[0].IdString] is DBNull))
                    {
                        Row["Amount"] = rankdata[graphData.PointList[0].IdString].ToString();
                        // Height accumulates raw values in sorted order, so the ratio of the k-th
                        // row is the share held by the k largest values. Example: 50, 30, 20 give
                        // 50, 80, 100.
                        Height += (double)rankdata[graphData.PointList[0].IdString];
                        if ((double)rankdata[graphData.PointList[0].IdString] > 0)
                        {
                            // A positive value gets Height / SumValue x 100. A zero, negative or
                            // missing value is set straight to 100.
                            Row["Ratio"] = SumValue == null || SumValue < 0 ?
                                null : ((double?)Height / SumValue) * 100;
                        }
                        else
                        {
                            Row["Ratio"] = 100;
                        }


                    }
                    else
                    {
                        Row["Ratio"] = 100;
                    }
                    ParetoTbl.Rows.Add(Row);
                }
            }

            return ParetoTbl;
        }

        /// <summary>
        /// Builds box-plot statistics from period 1: per checked point on the ITEM axis, or per day
        /// of the first point on the TIME axis. For each group it records the mean, median,
        /// quartiles, whisker ends and outliers, with whiskers at 1.5 times the interquartile range
        /// beyond the quartiles.
        /// </summary>
        private DataTable CreateDataForBox(PanelData graphData, List<DataTable> collectTbls)
        {
            if (IsCanceled())
            {
                throw new TaskCanceledException("キャンセルされました");
            }
            //補間処理
            //箱ひげ図の日、月、年の選択時の開始日、終了日は同じ
            List<DataRow> datas = ComplementTimeRows(collectTbls[0], 0, graphData.FromDate1, graphData.ToDate1);

            // Index 0 fills gaps every 15 minutes whatever the display interval, matching the
            // minute-level TIME data LoadDataSync fetches for box plots.
            if (datas.Count != 0)
            {
                collectTbls[0] = datas.CopyToDataTable();
            }

            //1時間、30分単位.15分駅位の取得は分を6必要
            //30分,60分に丸める
            if (SystemSettings.Instance.GetCycle == 30)
            {
                var orders = from order in collectTbls[0].AsEnumerable()
                             where (((DateTime)order["date_time"]).Minute == 0 || ((DateTime)order["date_time"]).Minute == 30)
                             select order;
                collectTbls[0] = orders.CopyToDataTable();
            }
            else if (SystemSettings.Instance.GetCycle == 60)
            {
                var orders = from order in collectTbls[0].AsEnumerable()
                             where (((DateTime)order["date_time"]).Minute == 0)
                             select order;
                collectTbls[0] = orders.CopyToDataTable();
            }

            DataTable BoxTbl = new DataTable("TableBox");
            DataRow Row;
            if (graphData.AxisX == PanelData.Axis.ITEM)
            {
                // The outlier column is typed object because it holds a List<double> per row.
                BoxTbl.Columns.Add("Id", typeof(System.String));
                BoxTbl.Columns.Add("Name", typeof(System.String));
                BoxTbl.Columns.Add("Unit", typeof(System.String));
                BoxTbl.Columns.Add("min", typeof(System.Double));
                BoxTbl.Columns.Add("Quartile1", typeof(System.Double));
                BoxTbl.Columns.Add("median", typeof(System.Double));
                BoxTbl.Columns.Add("Quartile3", typeof(System.Double));
                BoxTbl.Columns.Add("max", typeof(System.Double));
                BoxTbl.Columns.Add("ave", typeof(System.Double));
                BoxTbl.Columns.Add("outlier", typeof(System.Object));

                foreach (PanelData.PointData point in graphData.PointList)
                {
                    System.Windows.Forms.Application.DoEvents();

                    if (IsCanceled())
                    {
                        throw new TaskCanceledException("キャンセルされました");
                    }
                    if (point.Check)
                    {
                        // Sorted non-null values of the point. Quartiles are read from this order
                        // by position, so the sort is required.
                        var out_orderData = (from order in collectTbls[0].AsEnumerable()
                                             where !(order[point.IdString] is DBNull)
                                             orderby (order[point.IdString])
                                             select order);
                        DataRow[] rankdatas = out_orderData.ToArray();
                        int rankdata_count = out_orderData.Count();

                        int Decimal;

                        // Decimals used to round the average and the whisker limits, defaulting to
                        // 0.
                        if (point.DecimalPoint != null)
                        {
                            Decimal = (int)point.DecimalPoint;
                        }
                        else
                        {
                            Decimal = 0;
                        }

                        Row = BoxTbl.NewRow();
                        Row["Id"] = point.IdString;
                        Row["Name"] = point.Name;
                        Row["Unit"] = point.Unit;

                        if (rankdata_count > 0)
                        {
                            DataTable table = rankdatas.CopyToDataTable();

                            // Average of the non-null values, rounded to DecimalPoint only when
                            // one is set.
                            double? ave = rankdatas.Average(order => (double?)order.Field<double?>($"{point.IdString}"));

                            {
                                var a = (double)ave;
                                //平均値セット
                                if (point.DecimalPoint != null)
                                {
                                    Row["ave"] = (double)Math.Round((decimal)a, (int)point.DecimalPoint, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    Row["ave"] = a;
                                }

                                //中央値計算
                                if (table.Rows.Count % 2 == 0)
                                {
                                    // Even count: the median is the mean of the two middle values.
                                    // Two values use the first and second as Q1 and Q3 directly.
                                    // Example with values 1..8: median (4 + 5) / 2 = 4.5.
                                    if (rankdata_count == 2)
                                    {
                                        //カウントが2
                                        Row["median"] = ((double)table.Rows[0][point.IdString] + (double)table.Rows[1][point.IdString]) / 2;
                                        Row["Quartile1"] = (double)table.Rows[0][point.IdString];
                                        Row["Quartile3"] = (double)table.Rows[1][point.IdString];
                                    }
                                    else
                                    {
                                        //中央値計算
                                        Row["median"] = ((double)table.Rows[table.Rows.Count / 2][point.IdString] +
                                                                (double)table.Rows[table.Rows.Count / 2 - 1][point.IdString]) / 2;


                                        // When half the count is even, each quartile averages two
                                        // neighbours: for 1..8, Q1 = (2 + 3) / 2 = 2.5 and Q3 = (6
                                        // + 7) / 2 = 6.5. When it is odd, a single value is used:
                                        // for 1..6, Q1 = 2 and Q3 = 5.
                                        if ((table.Rows.Count / 2) % 2 == 0)
                                        {
                                            Row["Quartile1"] = ((double)table.Rows[((table.Rows.Count / 4))][point.IdString] +
                                                                    (double)table.Rows[((table.Rows.Count / 4) - 1)][point.IdString]) / 2;

                                            Row["Quartile3"] = ((double)table.Rows[(table.Rows.Count - 1) - (table.Rows.Count / 4)][point.IdString] +
                                                                    (double)table.Rows[(table.Rows.Count - 1) - (table.Rows.Count / 4) + 1][point.IdString]) / 2;
                                        }
                                        else
                                        {
                                            Row["Quartile1"] = (double)table.Rows[((table.Rows.Count / 4))][point.IdString];
                                            Row["Quartile3"] = (double)table.Rows[(table.Rows.Count - 1) - (table.Rows.Count / 4)][point.IdString];
                                        }
                                    }
                                }
                                else
                                {
                                    // Three values: median is the middle one, Q1 averages the
                                    // first two and Q3 the last two. Example: 1, 2, 3 gives Q1 1.5
                                    // and Q3 2.5.
                                    if (rankdata_count == 3)
                                    {
                                        //中央値計算
                                        Row["median"] = table.Rows[(1)][point.IdString];

                                        Row["Quartile1"] = ((double)table.Rows[(0)][point.IdString] +
                                                                (double)table.Rows[(1)][point.IdString]) / 2;

                                        Row["Quartile3"] = ((double)table.Rows[(1)][point.IdString] +
                                                                (double)table.Rows[(2)][point.IdString]) / 2;

                                    }
                                    else
                                    {
                                        //中央値計算
                                        Row["median"] = table.Rows[(table.Rows.Count / 2)][point.IdString];

                                        // Odd count of five or more. For 1..9 (half 4): Q1 = (2 +
                                        // 3) / 2 = 2.5 and Q3 = (7 + 8) / 2 = 7.5. For 1..7 (half
                                        // 3): Q1 = 2 and Q3 = 6. A single value uses it for median
                                        // and both quartiles.
                                        if ((table.Rows.Count / 2) % 2 == 0 && table.Rows.Count > 1)
                                        {
                                            Row["Quartile1"] = ((double)table.Rows[(table.Rows.Count / 4)][point.IdString] +
                                                                    (double)table.Rows[((table.Rows.Count / 4) - 1)][point.IdString]) / 2;


                                            Row["Quartile3"] = ((double)table.Rows[(table.Rows.Count * 3) / 4][point.IdString] +
                                                                    (double)table.Rows[(table.Rows.Count * 3) / 4 + 1][point.IdString]) / 2;
                                        }
                                        else
                                        {
                                            Row["Quartile1"] = table.Rows[(table.Rows.Count / 4)][point.IdString];
                                            Row["Quartile3"] = table.Rows[(table.Rows.Count * 3) / 4][point.IdString];
                                        }
                                    }
                                }

                                //正常範囲算出
                                var limit = (double.Parse(Row["Quartile3"].ToString()) - double.Parse(Row["Quartile1"].ToString())) * 1.5;
                                // The limits are rounded one decimal past the point's precision.
                                // Example: 1..8 gives an IQR of 4, a limit of 6 and a normal range
                                // from -3.5 to 12.5.
                                limit = Math.Round(limit, Decimal + 1, MidpointRounding.AwayFromZero);
                                //正常範囲
                                var limitMax = double.Parse(Row["Quartile3"].ToString()) + limit;
                                limitMax = Math.Round(limitMax, Decimal + 1, MidpointRounding.AwayFromZero);
                                var limitMin = double.Parse(Row["Quartile1"].ToString()) - limit;
                                limitMin = Math.Round(limitMin, Decimal + 1, MidpointRounding.AwayFromZero);

                                // Values inside the normal range. Their smallest and largest
                                // become the whisker ends.
                                DataRow[] RangeRows = (from order in out_orderData
                                                       where double.Parse(order[point.IdString].ToString()) <= limitMax &&
                                                       double.Parse(order[point.IdString].ToString()) >= limitMin
                                                       orderby order[point.IdString]
                                                       select order).ToArray();

                                // min and max are the whisker ends, not the data extremes. Values
                                // beyond them appear only in outlier.
                                Row["min"] = RangeRows.Min(order => order.Field<double?>($"{point.IdString}"));
                                Row["max"] = RangeRows.Max(order => order.Field<double?>($"{point.IdString}"));

                                DataRow[] outData = (from order in out_orderData
                                                     where double.Parse(order[point.IdString].ToString()) > limitMax ||
                                                           double.Parse(order[point.IdString].ToString()) < limitMin
                                                     orderby order[point.IdString]
                                                     select order).ToArray();

                                List<double> outdatas = new List<double>();
                                foreach (DataRow rankdata in outData)
                                {
                                    System.Windows.Forms.Application.DoEvents();

                                    if (IsCanceled())
                                    {
                                        throw new TaskCanceledException("キャンセルされました");
                                    }

                                    outdatas.Add(double.Parse(rankdata[point.IdString].ToString()));
                                }
                                // The outliers in ascending order, kept as a List<double> in the
                                // object column.
                                Row["outlier"] = outdatas;
                            }
                        }
                        // A checked point without data still gets a row with Id, Name and Unit and
                        // empty statistics.
                        BoxTbl.Rows.Add(Row);
                    }
                }
            }
            else if (graphData.AxisX == PanelData.Axis.TIME)
            {
                BoxTbl.Columns.Add("DateTime", typeof(System.DateTime));
                BoxTbl.Columns.Add("Name", typeof(System.String));
                BoxTbl.Columns.Add("Unit", typeof(System.String));
                BoxTbl.Columns.Add("min", typeof(System.Double));
                BoxTbl.Columns.Add("Quartile1", typeof(System.Double));
                BoxTbl.Columns.Add("median", typeof(System.Double));
                BoxTbl.Columns.Add("Quartile3", typeof(System.Double));
                BoxTbl.Columns.Add("max", typeof(System.Double));
                BoxTbl.Columns.Add("ave", typeof(System.Double));
                BoxTbl.Columns.Add("outlier", typeof(System.Object));

                { //選択された日付の間の処理
                    // One box per calendar day from FromDate1 to ToDate1, with both ends included.
                    for (DateTime Date = graphData.FromDate1; Date <= graphData.ToDate1; Date = Date.AddDays(1))
                    {
                        System.Windows.Forms.Application.DoEvents();

                        if (IsCanceled())
                        {
                            throw new TaskCanceledException("キャンセルされました");
                        }

                        // Picks the day's rows by comparing yyyyMMdd strings, so the time part of
                        // the timestamps plays no role. Rows with DBNull are excluded and the rest
                        // are sorted.
                        DataRow[] rankdatas = (from selectday in collectTbls[0].AsEnumerable()
                                               where (DateTime.Parse(selectday["date_time"].ToString()).ToString("yyyyMMdd") == Date.ToString("yyyyMMdd") &&
                                               !(selectday[graphData.PointList[0].IdString] is DBNull))
                                               orderby (selectday[graphData.PointList[0].IdString])
                                               select selectday).ToArray();
                        int rankdata_count = rankdatas.Count();
                        int Decimal2;

                        if (graphData.PointList[0].DecimalPoint != null)
                        {
                            Decimal2 = (int)graphData.PointList[0].DecimalPoint;
                        }
                        else
                        {
                            Decimal2 = 0;
                        }

                        Row = BoxTbl.NewRow();
                        Row["DateTime"] = Date;
                        Row["Name"] = Date.ToString();
                        Row["Unit"] = graphData.PointList[0].Unit;
                        // Statistics are computed only for days with at least five values. Other
                        // days get a row with date, name and unit only.
                        if (rankdata_count > 4)
                        {
                            double? ave = rankdatas.Average(selectday => (double)selectday[graphData.PointList[0].IdString]);

                            {
                                //平均値セット
                                if (graphData.PointList[0].DecimalPoint != null)
                                {
                                    Row["ave"] = (double)Math.Round((decimal)ave, (int)graphData.PointList[0].DecimalPoint, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    Row["ave"] = ave;
                                }

                                //中央値計算
                                if (rankdata_count % 2 == 0)
                                {
                                    if (rankdata_count == 2)
                                    {
                                        //中央値計算
                                        Row["median"] = ((double)rankdatas[(0)][graphData.PointList[0].IdString] + (double)rankdatas[(1)][graphData.PointList[0].IdString]) / 2;

                                        Row["Quartile1"] = (double)rankdatas[(0)][graphData.PointList[0].IdString];
                                        Row["Quartile3"] = (double)rankdatas[(1)][graphData.PointList[0].IdString];

                                    }
                                    else
                                    {
                                        //中央値計算
                                        Row["median"] = ((double)rankdatas[rankdata_count / 2][graphData.PointList[0].IdString] +
                                                                (double)rankdatas[(rankdata_count / 2 - 1)][graphData.PointList[0].IdString]) / 2;


                                        // Same quartile rules as the ITEM axis. Example with eight
                                        // values 1..8: Q1 2.5 and Q3 6.5.
                                        if ((rankdata_count / 2) % 2 == 0)
                                        {
                                            Row["Quartile1"] = ((double)rankdatas[((rankdata_count / 4))][graphData.PointList[0].IdString] +
                                                                    (double)rankdatas[((rankdata_count / 4) - 1)][graphData.PointList[0].IdString]) / 2;

                                            Row["Quartile3"] = ((double)rankdatas[(rankdata_count - 1) - (rankdata_count / 4)][graphData.PointList[0].IdString] +
                                                                    (double)rankdatas[(rankdata_count - 1) - (rankdata_count / 4) + 1][graphData.PointList[0].IdString]) / 2;
                                        }
                                        else
                                        {
                                            Row["Quartile1"] = (double)rankdatas[(rankdata_count / 4)][graphData.PointList[0].IdString];
                                            Row["Quartile3"] = (double)rankdatas[(rankdata_count - 1) - (rankdata_count / 4)][graphData.PointList[0].IdString];
                                        }
                                    }

                                }
                                else
                                {
                                    if (rankdata_count == 3)
                                    {
                                        //中央値計算
                                        Row["median"] = (double)rankdatas[(1)][graphData.PointList[0].IdString];

                                        Row["Quartile1"] = ((double)rankdatas[(0)][graphData.PointList[0].IdString] +
                                                                (double)rankdatas[(1)][graphData.PointList[0].IdString]) / 2;

                                        Row["Quartile3"] = ((double)rankdatas[(1)][graphData.PointList[0].IdString] +
                                                                (double)rankdatas[(2)][graphData.PointList[0].IdString]) / 2;

                                    }
                                    else
                                    {
                                        //中央値計算
                                        Row["median"] = (double)rankdatas[(rankdata_count / 2)][graphData.PointList[0].IdString];

                                        if ((rankdata_count / 2) % 2 == 0)
                                        {
                                            Row["Quartile1"] = ((double)rankdatas[(rankdata_count / 4)][graphData.PointList[0].IdString] +
                                                                    (double)rankdatas[((rankdata_count / 4) - 1)][graphData.PointList[0].IdString]) / 2;


                                            Row["Quartile3"] = ((double)rankdatas[(rankdata_count * 3) / 4][graphData.PointList[0].IdString] +
                                                                    (double)rankdatas[(rankdata_count * 3) / 4 + 1][graphData.PointList[0].IdString]) / 2;
                                        }
                                        else
                                        {
                                            Row["Quartile1"] = (double)rankdatas[(rankdata_count / 4)][graphData.PointList[0].IdString];
                                            Row["Quartile3"] = (double)rankdatas[(rankdata_count * 3) / 4][graphData.PointList[0].IdString];
                                        }
                                    }
                                }

                                //正常範囲算出
                                var limit = (double.Parse(Row["Quartile3"].ToString()) - double.Parse(Row["Quartile1"].ToString())) * 1.5;
                                limit = Math.Round(limit, Decimal2 + 1, MidpointRounding.AwayFromZero);
                                //正常範囲
                                var limitMax = double.Parse(Row["Quartile3"].ToString()) + limit;
                                limitMax = Math.Round(limitMax, Decimal2 + 1, MidpointRounding.AwayFromZero);
                                var limitMin = double.Parse(Row["Quartile1"].ToString()) - limit;
                                limitMin = Math.Round(limitMin, Decimal2 + 1, MidpointRounding.AwayFromZero);

                                var RangeList = new List<DataRow>();
                                foreach (DataRow order in rankdatas)
                                {
                                    if (double.Parse(order[graphData.PointList[0].IdString].ToString()) <= limitMax &&
                                        double.Parse(order[graphData.PointList[0].IdString].ToString()) >= limitMin)
                                    {
                                        RangeList.Add(order);
                                    }
                                }

                                // Whisker ends come from the values inside the normal range, as in
                                // the ITEM axis.
                                Row["min"] = RangeList.Min(order => order.Field<double?>($"{graphData.PointList[0].IdString}"));
                                Row["max"] = RangeList.Max(order => order.Field<double?>($"{graphData.PointList[0].IdString}"));

                                var outData = new List<DataRow>();
                                foreach (DataRow order in rankdatas)
                                {
                                    if (double.Parse(order[graphData.PointList[0].IdString].ToString()) > limitMax ||
                                        double.Parse(order[graphData.PointList[0].IdString].ToString()) < limitMin)
                                    {
                                        outData.Add(order);
                                    }
                                }

                                var outdatasString = new List<double>();
                                foreach (DataRow rankdata in outData)
                                {
                                    System.Windows.Forms.Application.DoEvents();

                                    if (IsCanceled())
                                    {
                                        throw new TaskCanceledException("キャンセルされました");
                                    }

                                    outdatasString.Add(double.Parse(rankdata[graphData.PointList[0].IdString].ToString()));
                                }
                                // The day's outliers in ascending order, as a List<double>.
                                Row["outlier"] = outdatasString;
                            }
                        }

                        BoxTbl.Rows.Add(Row);

                    }
                }
            }

            return BoxTbl;
        }

        /// <summary>
        /// True only while a load has a source set and cancellation was requested. Builders then
        /// throw TaskCanceledException, which LoadDataSync reports as CANCEL.
        /// </summary>
        private bool IsCanceled()
        {
            return (CancelTokenSource != null && CancelTokenSource.IsCancellationRequested);
        }


        /// <summary>
        /// Fills a boolean spcons column on dtTime for one point. It fetches the point's linked
        /// energy and production readings, merges them by timestamp and flags each row where energy
        /// is non-zero while production is zero. With COMP_POINT it writes "spcons {id}"; otherwise
        /// it writes "spcons{index}", matching rows through DateTime{index}. Returns FAILURE when
        /// the point settings or either fetch fail.
        /// </summary>
        private int needChangeSeriesPoint(DataTable dtTime, PanelData.PointData point, DateTime fromDate, DateTime toDate, PanelData graphData, int index = 0)
        {
            CollectDataModel collectDataModel = new CollectDataModel();
            SettingSpconsPointModel pointModel =
                SettingSpconsPointModel.GetInstanceLoadedPointInfo(point.Id);
            // No spcons settings for this point id means FAILURE, and the calling builder then
            // returns null.
            if (pointModel == null)
            {
                return (int)ErrorCode.FAILURE;
            }

            CollectDataModel.PeriodType periodType =
                CollectDataModel.PeriodType.TIME;
            // Same granularity rule as LoadDataSync except that box plots are not handled:
            // sub-daily intervals fetch TIME rows, and others fetch their own period.
            if (GraphIntervalToPeriodType[graphData.DisplayInterval] == CollectDataModel.PeriodType.HOUR)
            {
                //1時間,30分,15分単位の場合は分単位で取得
                periodType = CollectDataModel.PeriodType.TIME;
            }
            else
            {
                periodType = GraphIntervalToPeriodType[graphData.DisplayInterval];
            }

            // A single-entry array for the linked energy point, identified by its system ID and
            // point ID from the settings.
            PointInfo[] energyPoints = new PointInfo[] {
                new PointInfo(pointModel.EnergyPointLowSystemID, pointModel.EnergyPointID)
            };
            DataTable dtEnergyCollect;

            //リスト登録最大値は1番目だけ
            if (collectDataModel.LoadCollectDataSync(energyPoints, fromDate,
                toDate, periodType, out dtEnergyCollect) !=
                (int)ErrorCode.SUCCESS)
            {
                return (int)ErrorCode.FAILURE;
            }

            PointInfo[] productionPoints = new PointInfo[] {
                new PointInfo(pointModel.ProductionPointLowSystemID, pointModel.ProductionPointID)
            };

            DataTable dtProductionCollect;
            //リスト登録最大値は1番目だけ
            if (collectDataModel.LoadCollectDataSync(productionPoints, fromDate,
                toDate, periodType, out dtProductionCollect) !=
                (int)ErrorCode.SUCCESS)
            {
                return (int)ErrorCode.FAILURE;
            }

            // Rows from the two fetches are joined on their timestamps. The comparison below reads
            // the first match's columns 1 and 2 as energy and production.
            DataTable mergedCollect =
                AppUtils.MergeDataTableByDateTimeKey(dtEnergyCollect, dtProductionCollect);

            foreach (DataRow row in dtTime.Rows)
            {
                //名称、値
                bool isOverChange = false;

                DataRow[] tmp;

                // Point comparison matches on the row's own date_time. Date comparison uses the
                // period's DateTime{index}, where blank rows past that period's data hold DBNull
                // and never match.
                if (graphData.AxisY == PanelData.Axis.COMP_POINT)
                {
                    tmp = (from r in mergedCollect.AsEnumerable()
                           where r["date_time"].Equals(
                               row["date_time"]) //節点行の日付が一致
                           select r).ToArray();
                }
                else
                {
                    //時刻,DateTime1,DateTime2,DateTime3,値
                    tmp = (from r in mergedCollect.AsEnumerable()
                           where r["date_time"].Equals(
                               row[$"DateTime{index}"]) //日付行の日付が一致
                           select r).ToArray();
                }

                // A row with no match, or with values that do not parse as numbers, keeps false.
                if (tmp.Length != 0)
                {
                    double energyValue;
                    double productionValue;
                    if (double.TryParse(tmp[0][1].ToString(),
                        out energyValue) &&
                        double.TryParse(tmp[0][2].ToString(),
                        out productionValue))
                    {
                        // Example: energy 5.2 with production 0 gives true; energy 0, or any
                        // non-zero production, gives false.
                        if (energyValue != 0 && productionValue == 0)
                        {
                            isOverChange = true;
                        }
                    }
                }

                if (graphData.AxisY == PanelData.Axis.COMP_POINT)
                {
                    //計測点で比較の時系列グラフの場合はSPPCONS行ごとに必要
                    row[$"spcons {point.IdString}"] =
                        isOverChange;
                }
                else
                {
                    //日付で比較の時系列グラフの場合
                    row[$"spcons{index}"] =
                        isOverChange;
                }
            }
            return (int)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// Start/end pair for one of the three ranges, filled in order from FromDate1/ToDate1 to
        /// FromDate3/ToDate3.
        /// </summary>
        private class Period
        {
            public DateTime Start { get; set; }
            public DateTime End { get; set; }
        }
    }
}
