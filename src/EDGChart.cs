/*
 * Builds and refreshes a DevExpress chart from a PanelData settings object. It covers time series
 * compared by point or by period, pie, box-and-whisker, scatter, ranking bar, histogram and Pareto
 * charts. The constructor and UpdatePanelData store the settings and rebuild every series with no
 * data. Assigning DataSource later rebuilds when no series exist, or otherwise keeps the series
 * and refreshes them, and then binds the DataTable to each series whose value column it contains;
 * box plots instead turn each row's statistics into small per-series tables, and scatter charts
 * add a least-squares line and a correlation title. Crosshair and axis-label handlers are attached
 * with -= then += so rebuilds never stack them, and they read PanelData, DataSource and series
 * names at draw time, so these must stay consistent with the series that were built.
 */
using DevExpress.Utils;
using DevExpress.XtraCharts;
using EdgeApp.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace EdgeApp
{
    public partial class EDGChart : ChartControl
    {
        /// <summary>
        /// Date formats picked by DisplayInterval for period series names, crosshair labels and
        /// X-axis labels. "g" and "d" are the culture-dependent .NET short date/time and short date
        /// patterns. Period series are named from these strings and later matched by exact text, so
        /// building and matching must use the same pattern for the same interval.
        /// </summary>
        private const string DATETIME_FORMAT_HOUR = "g";
        private const string DATETIME_FORMAT_DAY = "d";
        /// <summary>
        /// Pattern used for the MONTH interval in every place that formats a period date, so series
        /// names built at rebuild time and names compared in the crosshair agree.
        /// </summary>
        private string DATETIME_FORMAT_MONTH = Constant.DATETIME_FORMAT_YYYYMM;
        private const string DATETIME_FORMAT_YEAR = "yyyy";
        /// <summary>
        /// Filled by AddBoxWhiskerSeries, which sizes it to the table's row count, and read by
        /// BoxWhiskerCustomDrawAxisLabel at index X / BOX_WHISLER_ITEM_X_STEP. Slots past the last
        /// drawn box stay null, and the array is null until the first box plot is built.
        /// </summary>
        private string[] _boxWhiskerAxisXLabels;   // BOXグラフ X軸目盛り 値(10000,20000,・・・)に応対する文字(日付、ID)

        /// <summary>
        /// BOX GRAPH 項目間のX軸値
        /// </summary>
        private const long BOX_WHISLER_ITEM_X_STEP = 10000;
        /// <summary>
        /// Passed to the constructor and kept in _mode.
        /// </summary>
        public enum Mode
        {
            GRAPH,
            DASHBOARD
        }

        private Mode _mode;
        /// <summary>
        /// Holds the DataTable last assigned through DataSource; every reader casts it to
        /// DataTable. UpdatePanelData resets it to null, so builders then run without data until
        /// the property is assigned again.
        /// </summary>
        private object _dataSource;
        /// <summary>
        /// Replaced only through UpdatePanelData; every handler and builder reads the current
        /// instance, so changing it without a rebuild leaves the series and their labels out of
        /// step.
        /// </summary>
        public PanelData PanelData { get; private set; }
        /// <summary>
        /// Recreated on each UpdatePanelData and stored as Titles[0]; UpdatePanelTitle later edits
        /// Titles[0] directly.
        /// </summary>
        public ChartTitle Title { get; set; }
        /// <summary>
        /// One title object per chart, reused across rebuilds; scatter charts keep it as Titles[1]
        /// and rewrite its text whenever data is present.
        /// </summary>
        ChartTitle CorrelationCoefficientTitle = new ChartTitle();

        /// <summary>
        /// Assigning data drives the refresh. The per-type builders run first, then raw binding,
        /// then the scatter extras, in that order.
        /// </summary>
        public object DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                // Stored before UpdateChartProperty because the builders read _dataSource: the box
                // plot is built from it, and the period time series scans it for maxima and
                // threshold rows.
                _dataSource = value;
                //一度もグラフが作成されていない
                if (Series.Count == 0)
                {
                    //新規追加
                    UpdateChartProperty(true);
                }
                else
                {
                    //既存グラフの入替
                    UpdateChartProperty(false);
                }
                // Box plots are left out of raw binding because AddBoxWhiskerSeries bound each of
                // their series to its own generated table.
                if (PanelData.Graph != PanelData.GraphType.BOX)
                {
                    foreach (Series series in Series)
                    {
                        // Binding is by column presence: a series whose first value member, such
                        // as a point IdString, "Value", "1" or "Cumulation2", is not a column of
                        // the table keeps its previous data source. A null table binds nothing.
                        if (_dataSource != null && ((System.Data.DataTable)_dataSource).Columns.Contains(series.ValueDataMembers[0]))
                        {
                            series.DataSource = _dataSource;
                        }
                    }
                    // The PointList count check comes first so that indexing [0] and [1] cannot
                    // fail. The regression line needs both the X and Y points checked and some
                    // data present.
                    if (PanelData.Graph == PanelData.GraphType.SCATTER && _dataSource != null && PanelData.PointList.Count >= 2 && PanelData.PointList[0].Check && PanelData.PointList[1].Check)
                    {
                        // Rewrites the correlation title from the new data with isUpdatePanelData
                        // false, so no series or axes are rebuilt; then the approximated line is
                        // recomputed from the same table.
                        ScatterUpdateChartProperty(false);
                        DrawApproximatedSeries(this, PanelData.PointList);
                    }
                }
            }
        }
        /// <summary>
        /// Per-series-name tables for the box plot, created by ConstruireDataTableSerie and filled
        /// by AddSeries. They are cleared at the start of every box build, so they never carry rows
        /// from an earlier build.
        /// </summary>
        Dictionary<String, DataTable> _boxWiskerDataTables = new Dictionary<String, DataTable>();

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="panelData">グラフパネルデータ</param>
        public EDGChart(PanelData panelData, Mode mode)
        {
            // 引数 Null チェック
            if (panelData == null)
            {
                // Rejects null before any state is touched. UpdatePanelData itself would accept
                // null and substitute an empty PanelData, but the constructor does not allow that.
                throw new ArgumentNullException();
            }

            // Stored for callers; the chart-building code below branches on PanelData, not on the
            // mode.
            _mode = mode;

            //チャートが小さい時のメッセージを表示しない
            SmallChartText.Text = "";

            //ECO-Serverパレットの作成
            SetEcoServerPalette();

            // Builds the empty series layout at construction. Values appear only after DataSource
            // is assigned.
            UpdatePanelData(panelData);
        }

        /// <summary>
        /// Replaces the settings and rebuilds all series from scratch with no data. A caller must
        /// assign DataSource again afterwards to show values, because _dataSource is cleared here.
        /// </summary>
        public void UpdatePanelData(PanelData panelData)
        {
            if (panelData == null)
            {
                // A null argument becomes a default PanelData rather than an exception.
                panelData = new PanelData();
            }
            PanelData = panelData;

            // Counts checked points. When none are checked, or the list is empty, the chart is
            // emptied and the method returns before the name, titles or _dataSource are touched.
            int checkedCount = 0; //チェックされた項目の数
            foreach (PanelData.PointData point in PanelData.PointList)
            {
                if (point.Check)
                {
                    checkedCount++;
                }
            }
            if (PanelData.PointList == null || PanelData.PointList.Count == 0 || checkedCount == 0)
            {
                // Only the series are removed; the previous title and _dataSource stay as they
                // were.
                Series.Clear();
                return;
            }

            // GraphName becomes the control's Name.
            Name = PanelData.GraphName;

            // Titles is cleared and refilled with this new title only, which also drops any
            // correlation title; ScatterUpdateChartProperty adds it back as the second title.
            Title = new ChartTitle();
            Title.Text = PanelData.GraphTitle;
            Title.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
            Titles.Clear();
            Titles.Add(Title);
            Titles[0].Visibility = DefaultBoolean.True;

            Legend.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);

            // Cleared before the rebuild, so a box plot builds no series here and the period time
            // series skips its data scan until DataSource is assigned.
            _dataSource = null;
            UpdateChartProperty(true);
        }

        /// <summary>
        /// クリックして設定メニューを表示する時、設定内容を反映して、タイトルを更新する
        /// Check : 設定を反映する
        /// </summary>
        public void UpdatePanelTitle(PanelData panelData)
        {
            // Reads this.PanelData rather than the parameter. It runs only when some point is
            // checked and a title exists; no title exists when UpdatePanelData returned early on
            // the first call.
            if (PanelData.PointList.Any(point => point.Check) && Titles.Count != 0)
            {
                // Only the text of the first title changes; its font and visibility keep what
                // UpdatePanelData set.
                Titles[0].Text = PanelData.GraphTitle.Replace("<", "<<");
                //"<"は"<<"で表示させる
            }
        }

        /// <summary>
        /// グラフプロパティを更新する。
        /// </summary>
        private void UpdateChartProperty(bool isUpdatePanelData)
        {
            // 切替・新規追加
            if (isUpdatePanelData)
            {
                //2つの軸表示を一度削除しないと、２回目の時に軸表示に不具合が起こる

                //ChartControl.Diagramの初期化
                if (Diagram != null && Diagram is XYDiagram)
                {
                    ((XYDiagram)Diagram).SecondaryAxesX.Clear();
                    ((XYDiagram)Diagram).SecondaryAxesY.Clear();
                }
                // Only a rebuild removes series. A data replacement keeps them, and the builders
                // then only rename or restyle, so series names must stay stable between builds.
                Series.Clear();
            }

            // Each GraphType has its own builder. A Graph value not listed here leaves the chart
            // empty after a rebuild.
            switch (PanelData.Graph)
            {
                case PanelData.GraphType.TIME_SERIES:
                    TimeSeriesUpdateChartProperty(isUpdatePanelData);
                    break;
                case PanelData.GraphType.PIE:
                    PieUpdateChartProperty(isUpdatePanelData);
                    break;
                case PanelData.GraphType.BOX:
                    // The box plot is made entirely from the data, so with no data nothing is
                    // drawn. A later assignment with existing series reuses them by name through
                    // CreerSerie.
                    if (_dataSource != null)
                    {
                        AddBoxWhiskerSeries(this, (DataTable)_dataSource, 0.3, isUpdatePanelData);
                    }
                    break;
                case PanelData.GraphType.SCATTER:
                    // Scatter reads PointList[0] as X and PointList[1] as Y, so fewer than two
                    // points builds nothing.
                    if (PanelData.PointList.Count >= 2)
                    {
                        ScatterUpdateChartProperty(isUpdatePanelData);
                    }
                    break;
                case PanelData.GraphType.RANK:
                    RankUpdateChartProperty(isUpdatePanelData);
                    break;
                case PanelData.GraphType.HISTOGRAM:
                    HistogramUpdateChartProperty(isUpdatePanelData);
                    break;
                case PanelData.GraphType.PARETO:
                    ParetoUpdateChartProperty(isUpdatePanelData);
                    break;
            }

            // Applied after every build or refresh. The "ecoServer" palette registered in the
            // constructor is one of the names PanelData can select here.
            PaletteName = PanelData.ColorPaletteName;
        }

        /// <summary>
        /// 時系列で比較グラフを更新する。
        /// </summary>
        private void TimeSeriesUpdateChartProperty(bool isUpdatePanelData)
        {
            //時系列で比較(複数ポイント)の場合
            if (PanelData.AxisY.Equals(PanelData.Axis.COMP_POINT))
            {
                // Comparison of several points over one time range; each checked point becomes its
                // own series.
                TimeSeriesPointUpdateChartProperty(isUpdatePanelData);
            }
            //時系列で比較(複数期間)の場合
            else if (PanelData.AxisY.Equals(PanelData.Axis.COMP_DATE))
            {
                // Comparison of up to three date ranges for the first point; each shown range
                // becomes its own series. Any other AxisY value leaves the chart without series.
                TimeSeriesDateUpdateChartProperty(isUpdatePanelData);
            }
        }

        /// <summary>
        /// 円グラフを更新する。
        /// </summary>
        private void PieUpdateChartProperty(bool isUpdatePanelData)
        {
            // A pie has nothing to restyle on a data swap; the DataSource setter rebinds its
            // single series to the new table.
            if (!isUpdatePanelData)
            {
                return;
            }

            // 項目比較は「名称[単位]」、日付比較は日付文字列を項目にする
            Series series = new Series(Constant.GRAPH_DATATAB_VALUE_COLUMN_LABEL, ViewType.Pie);
            Series.Add(series);
            series.LegendTextPattern = "{A}";
            // The table must have a "Name" column when items are compared, or a "DateTimeString"
            // column otherwise, plus a "Value" column.
            series.ArgumentDataMember = PanelData.AxisX == PanelData.Axis.ITEM ? "Name" : "DateTimeString";
            series.ValueDataMembers.AddRange(new string[] { "Value" });
        }

        /// <summary>
        /// 時系列で比較（複数ポイント）グラフを更新する。
        /// </summary>
        private void TimeSeriesPointUpdateChartProperty(bool isUpdatePanelData)
        {
            // On a data swap the series are kept and only rebound by the DataSource setter.
            if (!isUpdatePanelData)
            {
                return;
            }

            // The diagram is taken to be an XYDiagram, as for every bar or line view built here.
            XYDiagram diagram = (XYDiagram)Diagram;
            diagram.SecondaryAxesY.Clear();
            // Drops every axis-label handler this mode may have attached, so a rebuild starts from
            // none; the ones needed are added back below.
            CustomDrawAxisLabel -= EdgeChartCustomDrawFirstAxisLabel;
            CustomDrawAxisLabel -= EdgeChartCustomDrawSecondAxisLabel;
            CustomDrawAxisLabel -= EdgeChartCustomDrawThirdAxisLabel;
            CustomDrawAxisLabel -= TimeSeriesCompPointCustomDrawAxisYLabel;
            // Returns the primary axis to automatic range, undoing a -100 to 100 range left by an
            // earlier Type 3 build.
            diagram.AxisY.WholeRange.Auto = true;

            // 第2軸・第3軸（名前 "2"、"3" でラベル処理を分ける）
            SecondaryAxisY[] secondaryAxes = new SecondaryAxisY[2];
            // Axis numbers 2 and 3 map to secondaryAxes[0] and [1]. Each is created only when some
            // checked point uses it, and its name "2" or "3" is what
            // EdgeChartCustomDrawSecondAxisLabel and EdgeChartCustomDrawThirdAxisLabel test.
            for (int axis = 2; axis <= 3; axis++)
            {
                if (PanelData.PointList.Any(point => point.Check && point.Axis == axis))
                {
                    secondaryAxes[axis - 2] = new SecondaryAxisY(axis.ToString());
                    secondaryAxes[axis - 2].Alignment = AxisAlignment.Far;
                    secondaryAxes[axis - 2].Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                    diagram.SecondaryAxesY.Add(secondaryAxes[axis - 2]);
                }
            }

            // One series per checked point, in PointList order, so the legend and palette colours
            // follow that order.
            foreach (PanelData.PointData point in PanelData.PointList.Where(point => point.Check))
            {
                ViewType viewType;
                switch (point.Graph)
                {
                    case PanelData.GraphType.LINE: viewType = ViewType.Line; break;
                    case PanelData.GraphType.STACK: viewType = ViewType.StackedBar; break;
                    case PanelData.GraphType.FULLSTACK: viewType = ViewType.FullStackedBar; break;
                    // Any Graph value other than LINE, STACK or FULLSTACK draws plain bars.
                    default: viewType = ViewType.Bar; break;
                }
                // The series name carries the unit in brackets, for example Name "Flow" with Unit
                // "m3" gives "Flow[m3]"; a null Unit leaves the bare name.
                string name = point.Name;
                if (point.Unit != null)
                {
                    name += string.Format("[{0}]", point.Unit);
                }
                Series series = new Series(name, viewType);
                // TimeSeriesCompPointCustomDrawCrosshair reads this Tag back to find the point's
                // name, unit, Type and columns.
                series.Tag = point;
                if (viewType == ViewType.Line)
                {
                    ((LineSeriesView)series.View).LineMarkerOptions.Size = 5;
                    ((LineSeriesView)series.View).LineMarkerOptions.Kind = MarkerKind.Square;
                    ((LineSeriesView)series.View).MarkerVisibility = DefaultBoolean.True;
                }
                Series.Add(series);
                // Arguments come from the DateTimeString column and values from the column named
                // by the point's IdString, once the DataSource setter binds the table.
                series.ArgumentDataMember = "DateTimeString";
                series.ValueDataMembers.AddRange(new string[] { point.IdString });

                // 軸の割り当て。積算電力（Type 3）は -100～100 の百分率表示
                AxisYBase axisY = point.Axis == 2 || point.Axis == 3 ? (AxisYBase)secondaryAxes[point.Axis - 2] : diagram.AxisY;
                ((XYDiagramSeriesViewBase)series.View).AxisY = axisY;
                // An axis of 2 or 3 always finds its secondary axis here, because the loop above
                // created it for any checked point on that axis; any other axis number uses the
                // primary axis. A Type 3 point fixes its axis to -100 to 100.
                if (point.Type == 3)
                {
                    axisY.WholeRange.SetMinMaxValues(-100, 100);
                    axisY.WholeRange.SideMarginsValue = 0.0;
                    // Detaching before attaching keeps exactly one subscription even when several
                    // Type 3 points share an axis. The handler turns a plotted 25 into the label
                    // "75" and -25 into "-75".
                    CustomDrawAxisLabel -= point.Axis == 2 ? EdgeChartCustomDrawSecondAxisLabel : point.Axis == 3 ? (CustomDrawAxisLabelEventHandler)EdgeChartCustomDrawThirdAxisLabel : EdgeChartCustomDrawFirstAxisLabel;
                    CustomDrawAxisLabel += point.Axis == 2 ? EdgeChartCustomDrawSecondAxisLabel : point.Axis == 3 ? (CustomDrawAxisLabelEventHandler)EdgeChartCustomDrawThirdAxisLabel : EdgeChartCustomDrawFirstAxisLabel;
                }
            }

            // 100％積上げは主軸を百分率で表示
            if (PanelData.PointList.Any(point => point.Check && point.Graph == PanelData.GraphType.FULLSTACK))
            {
                // Added with += only, but the -= at the start of this method keeps it to one
                // subscription per rebuild. It shows full-stack values of 0 to 1 as percentages.
                CustomDrawAxisLabel += TimeSeriesCompPointCustomDrawAxisYLabel;
            }

            //X軸メモリの設定
            ((AxisBase)diagram.AxisX).GridLines.Visible = true;
            // Minor ticks are hidden, and the diagram is unrotated in case a ranking chart left it
            // rotated.
            diagram.AxisX.Tickmarks.MinorVisible = false;
            diagram.Rotated = false;
            diagram.AxisX.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
            diagram.AxisY.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);

            // カーソル移動座標の表示を制御
            CustomDrawCrosshair -= TimeSeriesCompPointCustomDrawCrosshair;
            // Re-attached on every rebuild; the -= above prevents duplicates.
            CustomDrawCrosshair += TimeSeriesCompPointCustomDrawCrosshair;
        }

        /// <summary>
        /// 時系列で比較（複数期間）グラフを更新する。
        /// </summary>
        private void TimeSeriesDateUpdateChartProperty(bool isUpdatePanelData)
        {
            // Largest numeric value over all shown periods. double.MinValue means no number was
            // found; the threshold code below tests for it.
            double maxValue = double.MinValue;
            //日付有効性と日付の取得
            bool[] dateExist = { PanelData.ExistDate1, PanelData.ExistDate2, PanelData.ExistDate3 };
            // Always three entries, one per possible period; dateExist decides which of them are
            // drawn.
            List<DateTime> fromDate = new List<DateTime>();
            fromDate.Clear();
            List<DateTime> toDate = new List<DateTime>();
            toDate.Clear();

            fromDate.Add(PanelData.FromDate1);
            toDate.Add(PanelData.ToDate1);
            fromDate.Add(PanelData.FromDate2);
            toDate.Add(PanelData.ToDate2);
            fromDate.Add(PanelData.FromDate3);
            toDate.Add(PanelData.ToDate3);

            // Period index 0, 1 or 2 maps to value column "1", "2" or "3" and to the
            // FromDateN/ToDateN pair.
            for (int date = 0; date < fromDate.Count; date++)
            {
                //表示期間で日付データを作成
                if (dateExist[date])
                {
                    // Series are created only on a rebuild. On a data swap the existing series are
                    // renamed further below instead.
                    if (isUpdatePanelData)
                    {
                        Series series = null;
                        string fromDateStr, toDateStr;

                        // This format chain is repeated for the cumulative series, the renaming
                        // pass, the crosshair and the axis labels. All of them must stay
                        // identical, because the series name "from-to" is later matched as a
                        // string.
                        if (PanelData.DisplayInterval == PanelData.Interval.DAY)
                        {
                            fromDateStr = fromDate[date].ToString(DATETIME_FORMAT_DAY);
                            toDateStr = toDate[date].ToString(DATETIME_FORMAT_DAY);
                        }
                        else if (PanelData.DisplayInterval == PanelData.Interval.MONTH)
                        {
                            fromDateStr = fromDate[date].ToString(DATETIME_FORMAT_MONTH);
                            toDateStr = toDate[date].ToString(DATETIME_FORMAT_MONTH);
                        }
                        else if (PanelData.DisplayInterval == PanelData.Interval.YEAR)
                        {
                            fromDateStr = fromDate[date].ToString(DATETIME_FORMAT_YEAR);
                            toDateStr = toDate[date].ToString(DATETIME_FORMAT_YEAR);
                        }
                        else
                        {
                            //表示インターバルが日・月・年以外の場合は日時で表示する
                            fromDateStr = fromDate[date].ToString(DATETIME_FORMAT_HOUR);
                            toDateStr = toDate[date].ToString(DATETIME_FORMAT_HOUR);
                        }

                        //先頭項目のグラフ種別が折れ線の場合は折れ線グラフ、それ以外はバーグラフを表示する
                        if (PanelData.PointList[0].Graph == PanelData.GraphType.LINE)
                        {
                            series = new Series(string.Format("{0}-{1}", fromDateStr, toDateStr), ViewType.Line);
                            ((LineSeriesView)series.View).LineMarkerOptions.Size = 5;
                            ((LineSeriesView)series.View).LineMarkerOptions.Kind = MarkerKind.Square;
                            ((LineSeriesView)series.View).MarkerVisibility = DefaultBoolean.True;
                        }
                        else
                        {
                            series = new Series(string.Format("{0}-{1}", fromDateStr, toDateStr), ViewType.Bar);

                            // Only the HOUR interval sets an explicit bar width of 10; other
                            // intervals keep the default width.
                            if (PanelData.DisplayInterval == PanelData.Interval.HOUR)
                            {
                                ((BarSeriesView)series.View).BarWidth = 10;
                            }
                        }

                        Series.Add(series); //事前に指定した種類のチャートを追加
                        // The DateTime column holds the shared X position of each sample: a
                        // 1-based day, month or year index, or a minute offset for sub-day
                        // intervals, as the crosshair and axis-label handlers decode it.
                        series.ArgumentDataMember = "DateTime";
                        series.ValueDataMembers.AddRange(new string[] { (date + 1).ToString() });
                        int? type = PanelData.PointList[0].Type;
                        // Type 1 points or points with ParentId 1001 get the measured-value legend
                        // suffix; the same condition adds cumulative lines on the secondary axis
                        // further below.
                        if ((type != null && type == 1) || PanelData.PointList[0].ParentId == 1001)
                        {
                            series.LegendTextPattern = "{S} " + Constant.GRAPH_LABEL_MEASURED_VALUE;
                        }
                    }

                    // 軸最大値取得
                    if (_dataSource != null)
                    {
                        // Cells that are missing, DBNull or not parseable as numbers are skipped.
                        // For example, values 5, 12 and an empty cell give a period maximum of 12.
                        DataTable table = (DataTable)_dataSource;
                        double curDateMaxValue = double.MinValue;
                        foreach (DataRow row in table.Rows)
                        {
                            double dCurrentValue = 0;
                            if (table.Columns.Contains((date + 1).ToString()))
                            {
                                if (double.TryParse(row[(date + 1).ToString()].ToString(), out dCurrentValue))
                                {
                                    if (curDateMaxValue < dCurrentValue)     // 今回の日付の中で最大値か
                                    {
                                        curDateMaxValue = dCurrentValue;
                                    }
                                }
                            }
                        }
                        if (maxValue < curDateMaxValue)
                        {
                            maxValue = curDateMaxValue;
                        }
                    }
                }
            }

            // fromDate always holds three entries here, so this block always runs.
            if (fromDate.Count > 0)
            {
                if (_dataSource != null)
                {
                    for (int date = 0; date < fromDate.Count; date++)
                    {
                        //表示期間で日付データを作成
                        if (dateExist[date])
                        {
                            //デマンド閾値線の表示
                            if (PanelData.PointList[0].ParentId == 1003)
                            {
                                //制約しきい値のデータを含む場合
                                DataTable table = (DataTable)_dataSource;
                                // For ParentId 1003 the table must contain spcons1 to spcons3
                                // boolean columns; Select fails when the filtered column is
                                // absent. Rows flagged true are turned into a threshold line
                                // below.
                                if (table.Select(string.Format("spcons{0} = true", date + 1)).Count() != 0)
                                {
                                    // Side margins are switched off on the axis the first point
                                    // uses: axis 2 maps to SecondaryAxesY[0] and axis 3 to
                                    // SecondaryAxesY[1].
                                    if (PanelData.PointList[0].Axis == 1)
                                    {
                                        ((AxisBase)((XYDiagram)Diagram).AxisY).WholeRange.AutoSideMargins = false;
                                        ((AxisBase)((XYDiagram)Diagram).AxisY).WholeRange.SideMarginsValue = 0.0;
                                    }
                                    else if (PanelData.PointList[0].Axis == 2)
                                    {
                                        ((AxisBase)((XYDiagram)Diagram).SecondaryAxesY[0]).WholeRange.AutoSideMargins = false;
                                        ((AxisBase)((XYDiagram)Diagram).SecondaryAxesY[0]).WholeRange.SideMarginsValue = 0.0;
                                    }
                                    else if (PanelData.PointList[0].Axis == 3)
                                    {
                                        ((AxisBase)((XYDiagram)Diagram).SecondaryAxesY[1]).WholeRange.AutoSideMargins = false;
                                        ((AxisBase)((XYDiagram)Diagram).SecondaryAxesY[1]).WholeRange.SideMarginsValue = 0.0;
                                    }
                                    // Each flagged row has its value cell overwritten in the bound
                                    // table itself. Because maxValue spans every period, all
                                    // threshold rows of all periods share one height.
                                    foreach (DataRow row in table.Rows)
                                    {
                                        //制約しきい値表示の有効性を確認
                                        if ((row[string.Format("spcons{0}", date + 1)] != System.DBNull.Value) && (bool)row[string.Format("spcons{0}", date + 1)])
                                        {
                                            //しきい値線を引く為の情報を追加
                                            if (maxValue == double.MinValue)
                                            {
                                                // No numeric data at all, so the threshold is drawn
                                                // at 1.
                                                row[(date + 1).ToString()] = 1;
                                            }
                                            else if (maxValue < 0)
                                            {
                                                // When every value is negative the threshold sits at
                                                // 0.
                                                row[(date + 1).ToString()] = 0;
                                            }
                                            else
                                            {
                                                if (PanelData.PointList[0].DecimalPoint != null)
                                                {
                                                    // Ten percent above the maximum, rounded to the
                                                    // point's DecimalPoint digits with halves going away
                                                    // from zero. With a maximum of 123.4 and
                                                    // DecimalPoint 1, 135.74 becomes 135.7; with no
                                                    // DecimalPoint the next branch gives 136.
                                                    row[(date + 1).ToString()] = (double)Math.Round((decimal)(maxValue * 1.1), (int)PanelData.PointList[0].DecimalPoint, System.MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    row[(date + 1).ToString()] = (double)Math.Round((decimal)(maxValue * 1.1), 0, System.MidpointRounding.AwayFromZero);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    ((AxisBase)((XYDiagram)Diagram).AxisY).WholeRange.AutoSideMargins = true;
                                }
                            }
                            else if (PanelData.PointList[0].Type != 3)
                            {
                                ((AxisBase)((XYDiagram)Diagram).AxisY).WholeRange.AutoSideMargins = true;
                            }
                        }
                    }
                }

                // Axis layout and the extra cumulative series are set up only on a rebuild; a data
                // swap goes to the renaming branch instead.
                if (isUpdatePanelData)
                {
                    //X軸メモリの設定
                    ((AxisBase)((XYDiagram)Diagram).AxisX).GridLines.Visible = true;
                    ((XYDiagram)Diagram).AxisX.Tickmarks.MinorVisible = false;
                    ((XYDiagram)Diagram).Rotated = false;
                    ((XYDiagram)Diagram).AxisX.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                    ((AxisY)((XYDiagram)Diagram).AxisY).Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);

                    if (PanelData.DisplayInterval == PanelData.Interval.HOUR)
                    {
                        // For sub-day intervals the X grid spacing equals the system cycle of 15
                        // or 30; any other cycle uses 60.
                        if (SystemSettings.Instance.GetCycle == 15)
                        {
                            ((AxisBase)((XYDiagram)Diagram).AxisX).NumericScaleOptions.GridSpacing = 15;
                        }
                        else if (SystemSettings.Instance.GetCycle == 30)
                        {
                            ((AxisBase)((XYDiagram)Diagram).AxisX).NumericScaleOptions.GridSpacing = 30;
                        }
                        else
                        {
                            ((AxisBase)((XYDiagram)Diagram).AxisX).NumericScaleOptions.GridSpacing = 60;
                        }
                    }
                    else
                    {
                        ((AxisBase)((XYDiagram)Diagram).AxisX).NumericScaleOptions.AutoGrid = false;
                        ((AxisBase)((XYDiagram)Diagram).AxisX).NumericScaleOptions.GridSpacing = 1;
                    }

                    // Type 3 data is shown on a fixed -100 to 100 axis with labels remapped by
                    // EdgeChartCustomDrawFirstAxisLabel; otherwise the range is automatic and that
                    // handler is removed.
                    if ((PanelData.PointList[0].Type == 3))
                    {
                        ((AxisY)((XYDiagram)Diagram).AxisY).WholeRange.SetMinMaxValues(-100, 100);
                        ((AxisY)((XYDiagram)Diagram).AxisY).WholeRange.SideMarginsValue = 0.0;
                        CustomDrawAxisLabel -= EdgeChartCustomDrawFirstAxisLabel;
                        CustomDrawAxisLabel += EdgeChartCustomDrawFirstAxisLabel;
                    }
                    else
                    {
                        ((AxisY)((XYDiagram)Diagram).AxisY).WholeRange.Auto = true;
                        CustomDrawAxisLabel -= EdgeChartCustomDrawFirstAxisLabel;
                    }

                    ((XYDiagram)Diagram).SecondaryAxesY.Clear();
                    // A new secondary axis is made on every rebuild and stays hidden unless
                    // cumulative lines are added. TimeSeriesCompDateCustomDrawCrosshair recognises
                    // cumulative lines by their being on a SecondaryAxisY.
                    SecondaryAxisY secondaryYAxis = new SecondaryAxisY();
                    secondaryYAxis.Alignment = AxisAlignment.Far; //軸を右側に表示する
                    ((XYDiagram)Diagram).SecondaryAxesY.Add(secondaryYAxis);
                    secondaryYAxis.Visibility = DefaultBoolean.False;
                    secondaryYAxis.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);

                    // Cumulative lines use the same condition as the measured-value legend suffix
                    // above, with one line per shown period.
                    int? type = PanelData.PointList[0].Type;
                    if ((type != null && type == 1) || PanelData.PointList[0].ParentId == 1001)
                    {
                        for (int date = 0; date < fromDate.Count; date++)
                        {
                            //表示期間で日付データを作成
                            if (dateExist[date])
                            {
                                string fromDateStr, toDateStr;

                                if (PanelData.DisplayInterval == PanelData.Interval.DAY)
                                {
                                    fromDateStr = fromDate[date].ToString(DATETIME_FORMAT_DAY);
                                    toDateStr = toDate[date].ToString(DATETIME_FORMAT_DAY);
                                }
                                else if (PanelData.DisplayInterval == PanelData.Interval.MONTH)
                                {
                                    fromDateStr = fromDate[date].ToString(DATETIME_FORMAT_MONTH);
                                    toDateStr = toDate[date].ToString(DATETIME_FORMAT_MONTH);
                                }
                                else if (PanelData.DisplayInterval == PanelData.Interval.YEAR)
                                {
                                    fromDateStr = fromDate[date].ToString(DATETIME_FORMAT_YEAR);
                                    toDateStr = toDate[date].ToString(DATETIME_FORMAT_YEAR);
                                }
                                else
                                {
                                    //表示インターバルが日・月・年以外の場合は日時で表示する
                                    fromDateStr = fromDate[date].ToString(DATETIME_FORMAT_HOUR);
                                    toDateStr = toDate[date].ToString(DATETIME_FORMAT_HOUR);
                                }

                                // 累積線（折れ線）グラフ
                                Series lineSeries;

                                // Given the same "from-to" name as the period's measured series,
                                // so the crosshair resolves both series to the same period start.
                                lineSeries = new Series(string.Format("{0}-{1}", fromDateStr, toDateStr), ViewType.Line);
                                ((LineSeriesView)lineSeries.View).LineMarkerOptions.Size = 5;
                                ((LineSeriesView)lineSeries.View).LineMarkerOptions.Kind = MarkerKind.Square;
                                ((LineSeriesView)lineSeries.View).MarkerVisibility = DefaultBoolean.True;

                                Series.Add(lineSeries);
                                lineSeries.ArgumentDataMember = "DateTime";
                                // Reads the CumulationN column, where N is the period number, for
                                // example Cumulation2 for the second period.
                                lineSeries.ValueDataMembers.AddRange(new string[] { string.Format("Cumulation{0}", (date + 1)) });
                                lineSeries.LegendTextPattern = "{S} " + Constant.GRAPH_LABEL_CUMULATIVE_VALUE; ;
                                ((LineSeriesView)lineSeries.View).AxisY = secondaryYAxis;
                            }
                        }
                        // Shown only after at least the condition for cumulative lines held;
                        // otherwise the empty axis stays hidden.
                        secondaryYAxis.Visibility = DefaultBoolean.True;
                    }

                    CustomDrawCrosshair -= TimeSeriesCompDateCustomDrawCrosshair;
                    // Re-attached once per rebuild; the crosshair labels depend on the series
                    // names and the axis placement set above.
                    CustomDrawCrosshair += TimeSeriesCompDateCustomDrawCrosshair;

                    CustomDrawAxisLabel -= TimeSeriesCompDateCustomDrawAxisLabel;
                    // This handler rewrites the index or minute ticks into dates counted from
                    // FromDate1.
                    CustomDrawAxisLabel += TimeSeriesCompDateCustomDrawAxisLabel;
                }
                //既存グラフの入替
                else
                {
                    // On a data swap the dates may have changed, so each period series is renamed
                    // to match the current dates.
                    foreach (Series series in Series)
                    {
                        //系列名付け直し
                        string fromDateStr, toDateStr;
                        int dateCount = -1;
                        // The period is identified from the string form of the series' value
                        // members: "1" or "Cumulation1" is period 0, and so on. A series that
                        // matches none of them keeps its name.
                        if (series.ValueDataMembers.ToString() == "1" || series.ValueDataMembers.ToString() == "Cumulation1")
                        {
                            dateCount = 0;
                        }
                        else if (series.ValueDataMembers.ToString() == "2" || series.ValueDataMembers.ToString() == "Cumulation2")
                        {
                            dateCount = 1;
                        }
                        else if (series.ValueDataMembers.ToString() == "3" || series.ValueDataMembers.ToString() == "Cumulation3")
                        {
                            dateCount = 2;
                        }

                        if (dateCount != -1)
                        {
                            if (PanelData.DisplayInterval == PanelData.Interval.DAY)
                            {
                                fromDateStr = fromDate[dateCount].ToString(DATETIME_FORMAT_DAY);
                                toDateStr = toDate[dateCount].ToString(DATETIME_FORMAT_DAY);
                            }
                            else if (PanelData.DisplayInterval == PanelData.Interval.MONTH)
                            {
                                fromDateStr = fromDate[dateCount].ToString(DATETIME_FORMAT_MONTH);
                                toDateStr = toDate[dateCount].ToString(DATETIME_FORMAT_MONTH);
                            }
                            else if (PanelData.DisplayInterval == PanelData.Interval.YEAR)
                            {
                                fromDateStr = fromDate[dateCount].ToString(DATETIME_FORMAT_YEAR);
                                toDateStr = toDate[dateCount].ToString(DATETIME_FORMAT_YEAR);
                            }
                            else
                            {
                                //表示インターバルが日・月・年以外の場合は日時で表示する
                                fromDateStr = fromDate[dateCount].ToString(DATETIME_FORMAT_HOUR);
                                toDateStr = toDate[dateCount].ToString(DATETIME_FORMAT_HOUR);
                            }
                            // Keeping names in step with the dates matters because
                            // TimeSeriesCompDateCustomDrawCrosshair finds the period start by
                            // comparing the series name with freshly formatted dates.
                            series.Name = string.Format("{0}-{1}", fromDateStr, toDateStr);
                        }
                    }
                    // Re-attached here too, because the label handler depends on the current
                    // FromDate1 and interval.
                    CustomDrawAxisLabel -= TimeSeriesCompDateCustomDrawAxisLabel;
                    CustomDrawAxisLabel += TimeSeriesCompDateCustomDrawAxisLabel;
                }
            }
        }

        /// <summary>
        /// 散布図グラフを更新する。
        /// </summary>
        private void ScatterUpdateChartProperty(bool isUpdatePanelData)
        {
            // PointList[0] is always the X item and PointList[1] the Y item; UpdateChartProperty
            // ensures there are two.
            PanelData.PointData pointXAxis = PanelData.PointList[0];
            PanelData.PointData pointYAxis = PanelData.PointList[1];
            if (isUpdatePanelData && Titles.Count >= 2)
            {
                // The second title is the correlation title from a previous build. It is removed
                // here and re-added below, so there is at most one.
                Titles.Remove(Titles[1]);
            }

            // 散布図はX軸Y軸ともに選択した場合にグラフ表示
            if (pointXAxis.Check && pointYAxis.Check)
            {
                if (isUpdatePanelData)
                {
                    // A single point series whose X arguments come from the X item's column and
                    // whose values come from the Y item's column, both numeric.
                    Series series = new Series("Scattered", ViewType.Point);
                    Series.Add(series);
                    series.ArgumentDataMember = pointXAxis.IdString;
                    series.ArgumentScaleType = ScaleType.Numerical;
                    series.ValueDataMembers.AddRange(new string[] { pointYAxis.IdString });

                    //軸タイトルに単位を付ける
                    ((AxisBase)((XYDiagram)Diagram).AxisX).DateTimeScaleOptions.MeasureUnit = GetDateTimeMeasureUnit();
                    ((XYDiagram)Diagram).Rotated = false;
                    ((XYDiagram)Diagram).AxisX.Title.Text = string.Format("{0}", pointXAxis.Name).Replace("<", "<<");
                    if (pointXAxis.Unit != null)
                    {
                        ((XYDiagram)Diagram).AxisX.Title.Text += string.Format("[{0}]", pointXAxis.Unit).Replace("<", "<<");
                    }
                    ((XYDiagram)Diagram).AxisX.Title.Visibility = DefaultBoolean.True;
                    ((XYDiagram)Diagram).AxisY.Title.Text = string.Format("{0}", pointYAxis.Name).Replace("<", "<<");
                    if (pointYAxis.Unit != null)
                    {
                        ((XYDiagram)Diagram).AxisY.Title.Text += string.Format("[{0}]", pointYAxis.Unit).Replace("<", "<<");
                    }
                    ((XYDiagram)Diagram).AxisY.Title.Visibility = DefaultBoolean.True;
                    ((XYDiagram)Diagram).AxisX.GridLines.Visible = true;
                    ((XYDiagram)Diagram).AxisX.Title.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                    ((XYDiagram)Diagram).AxisY.Title.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                    ((XYDiagram)Diagram).AxisX.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                    ((XYDiagram)Diagram).AxisY.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                    // The legend is hidden; the correlation title docks where the legend would be.
                    Legend.Visibility = DefaultBoolean.False;
                    // The shared title object is added back when only the main title is present.
                    // Its visibility follows PanelData.LegendExist.
                    if (Titles.Count < 2)
                    {
                        CorrelationCoefficientTitle.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);

                        // LegendExist decides whether the correlation text is visible at all.
                        CorrelationCoefficientTitle.Visibility = PanelData.LegendExist;
                        Titles.Add(CorrelationCoefficientTitle);
                    }
                }

                if (_dataSource != null)
                {
                    // Produces text like " <label>r = 0.87... " with the full double value. It is
                    // recomputed on every data assignment, because the DataSource setter calls
                    // this method again with isUpdatePanelData false.
                    CorrelationCoefficientTitle.Text = string.Format(" {0}r = {1} ", Constant.GRAPH_LABEL_CORRELATION_COEFFICIENT, CorrelationCoefficient(PanelData.PointList));

                }

                if (isUpdatePanelData)
                {
                    // The correlation title docks on the same side chosen for the legend, and any
                    // other legend position docks it at the top.
                    if (this.PanelData.Legend == PanelData.LegendPosition.BOTTOM)
                    {
                        CorrelationCoefficientTitle.Dock = ChartTitleDockStyle.Bottom;
                    }
                    else if (this.PanelData.Legend == PanelData.LegendPosition.LEFT)
                    {
                        CorrelationCoefficientTitle.Dock = ChartTitleDockStyle.Left;
                    }
                    else if (this.PanelData.Legend == PanelData.LegendPosition.RIGHT)
                    {
                        CorrelationCoefficientTitle.Dock = ChartTitleDockStyle.Right;
                    }
                    else
                    {
                        CorrelationCoefficientTitle.Dock = ChartTitleDockStyle.Top;
                    }

                    // カーソル移動座標の表示を制御
                    CustomDrawCrosshair -= ScatterCustomDrawCrosshair;
                    // Re-attached only on a rebuild; data swaps keep the existing handler.
                    CustomDrawCrosshair += ScatterCustomDrawCrosshair;
                }
            }
        }

        /// <summary>
        /// 指定期間ランキンググラフを更新する。
        /// </summary>
        private void RankUpdateChartProperty(bool isUpdatePanelData)
        {
            // Ranking bars are built once per rebuild; a data swap only rebinds the series in the
            // DataSource setter.
            if (!isUpdatePanelData)
            {
                return;
            }

            //棒グラフ
            Series series = new Series(Constant.GRAPH_DATATAB_VALUE_COLUMN_LABEL, ViewType.Bar);
            ((BarSeriesView)series.View).ColorEach = false;

            Series.Add(series);
            series.LegendTextPattern = "{A}";
            // With item ranking the arguments are raw Ids, which RankCustomDrawAxisLabel and
            // RankCustomDrawCrosshair turn back into point names.
            if (PanelData.AxisX == PanelData.Axis.ITEM)
            {
                series.ArgumentDataMember = "Id";
                series.ValueDataMembers.AddRange(new string[] { Constant.GRAPH_DATATAB_VALUE_COLUMN_LABEL });
            }
            else
            {
                series.ArgumentDataMember = "DateTimeString";
                // With date ranking the value column is named after the first point's Name, so the
                // table must carry a column with exactly that text.
                series.ValueDataMembers.AddRange(new string[] { string.Format("{0}", PanelData.PointList[0].Name) });
            }

            ((AxisBase)((XYDiagram)Diagram).AxisX).DateTimeScaleOptions.MeasureUnit = GetDateTimeMeasureUnit();
            ((AxisBase)((XYDiagram)Diagram).AxisX).GridLines.Visible = true;
            ((XYDiagram)Diagram).AxisX.Tickmarks.MinorVisible = false;
            ((Axis)((XYDiagram)Diagram).AxisX).Reverse = true;
            ((XYDiagram)Diagram).Rotated = true; //軸回転
            ((XYDiagram)Diagram).AxisX.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
            ((XYDiagram)Diagram).AxisY.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);

            // カーソル移動座標の表示を制御
            CustomDrawCrosshair -= RankCustomDrawCrosshair;
            // The diagram above is rotated with X reversed, giving horizontal bars. The crosshair
            // and tick handlers are re-attached once per rebuild.
            CustomDrawCrosshair += RankCustomDrawCrosshair;

            // X軸の目盛り捜査
            CustomDrawAxisLabel -= RankCustomDrawAxisLabel;
            CustomDrawAxisLabel += RankCustomDrawAxisLabel;
        }

        /// <summary>
        /// ヒストグラムを更新する。
        /// </summary>
        private void HistogramUpdateChartProperty(bool isUpdatePanelData)
        {
            //表示グラフが初めて作成された場合のみ
            if (isUpdatePanelData)
            {
                // One bar series per checked point; all of them bind to the same table.
                foreach (var point in PanelData.PointList)
                {
                    if (point.Check)
                    {
                        //系列名に単位を付ける、Aを含む場合(%aなど)にはエラーが発生するので、Pattern Seriesは使わない
                        string name = string.Format("{0}", point.Name);
                        // The unit is appended in brackets, for example "Flow[m3]"; a null Unit
                        // leaves the bare name.
                        if (point.Unit != null)
                        {
                            name += string.Format("[{0}]", point.Unit);
                        }

                        //バーグラフ
                        Series series = new Series(name, ViewType.Bar);

                        Series.Add(series);
                        // Values come from a column named by the point's Name, so each checked
                        // point needs a matching column.
                        series.ArgumentDataMember = "DateTime"; //X軸=DateTime列
                        series.ValueDataMembers.AddRange(new string[] { string.Format("{0}", point.Name) });
                        series.ShowInLegend = false; //凡例非表示（ヒストグラムは凡例を表示しなくても問題ないため）
                        ((SideBySideBarSeriesView)series.View).BarWidth = 1;
                        ((SideBySideBarSeriesView)series.View).BarDistanceFixed = 0;
                        ((SideBySideBarSeriesView)series.View).ColorEach = false;
                        ((BarSeriesView)((SideBySideBarSeriesView)series.View)).Border.Visibility = DefaultBoolean.True;
                    }
                }
            }

            // Axis settings apply only when a diagram exists; with no series there may be none.
            if (Diagram != null)
            {
                if (isUpdatePanelData)
                {
                    ((AxisBase)((XYDiagram)Diagram).AxisX).DateTimeScaleOptions.MeasureUnit = GetDateTimeMeasureUnit();
                    ((AxisBase)((XYDiagram)Diagram).AxisX).GridLines.Visible = true;
                    ((AxisBase)((XYDiagram)Diagram).AxisX).MinorCount = 1;
                    ((XYDiagram)Diagram).AxisX.Tickmarks.MinorLength = 5;
                    ((XYDiagram)Diagram).AxisX.Tickmarks.Visible = false;
                    ((XYDiagram)Diagram).Rotated = false; //軸回転
                    ((XYDiagram)Diagram).AxisY.Title.Text = Constant.GRAPH_LABEL_AXISY_HISTOGRAM;
                    ((XYDiagram)Diagram).AxisY.Title.Visibility = DefaultBoolean.True;
                }

                // 指定期間ヒストグラムのグリッド線の幅
                if (DataSource != null && ((DataTable)DataSource).Rows.Count > 0)
                {
                    ((AxisBase)((XYDiagram)Diagram).AxisY).NumericScaleOptions.AutoGrid = false;

                    // The grid step follows the number of characters in the first point's largest
                    // count. For 347 that is 3 characters, giving 10^1 × (int)(347/100) = 30; for
                    // 80 it gives 10^0 × 8 = 8; a single-character maximum gives a step of 1. This
                    // block runs on every data assignment, not only on rebuilds.
                    double max = ((DataTable)DataSource).AsEnumerable().Max(r => r.Field<Double>(string.Format("{0}", PanelData.PointList[0].Name)));
                    int num = max.ToString().Length;
                    if (num <= 1)
                    {
                        ((AxisBase)((XYDiagram)Diagram).AxisY).NumericScaleOptions.GridSpacing = 1;
                    }
                    else
                    {
                        //最大値の桁数から刻み幅を決める
                        ((AxisBase)((XYDiagram)Diagram).AxisY).NumericScaleOptions.GridSpacing = Math.Pow(10, num - 2) * (int)(max / Math.Pow(10, num - 1));
                    }
                }

                // Font and tick settings are restyled only on a rebuild.
                if (isUpdatePanelData)
                {
                    ((XYDiagram)Diagram).AxisY.Tickmarks.MinorVisible = false;
                    ((XYDiagram)Diagram).AxisY.Title.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                    ((XYDiagram)Diagram).AxisX.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                    ((XYDiagram)Diagram).AxisY.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                }
            }

            // The crosshair handler is attached once per rebuild; -= first keeps a single
            // subscription.
            if (isUpdatePanelData)
            {
                //カーソル移動座標の表示を制御
                CustomDrawCrosshair -= HistogramCustomDrawCrosshair;
                CustomDrawCrosshair += HistogramCustomDrawCrosshair;
            }
        }

        /// <summary>
        /// パレート図を更新する。
        /// </summary>
        private void ParetoUpdateChartProperty(bool isUpdatePanelData)
        {
            // A Pareto chart is built once per rebuild; a data swap only rebinds the two series.
            if (!isUpdatePanelData)
            {
                return;
            }

            // Right-hand axis for the ratio line, labelled as percentages.
            SecondaryAxisY paretoLineAxisY = new SecondaryAxisY("LineAxisY");
            paretoLineAxisY.Label.TextPattern = "{V} %";
            paretoLineAxisY.WholeRange.SetMinMaxValues(0, 100);
            paretoLineAxisY.WholeRange.SideMarginsValue = 0.0;
            //パレート線の軸を0～100より大きくして、折れ線が上端にくっつくのを防ぐ
            double lower = Convert.ToDouble(paretoLineAxisY.WholeRange.MinValue);
            double higher = Convert.ToDouble(paretoLineAxisY.WholeRange.MaxValue);
            // Ten percent of the 0 to 100 span widens the range to 0 to 110.
            double tenpercentMargin = (higher - lower) * 0.1;
            paretoLineAxisY.WholeRange.SetMinMaxValues(lower, higher + tenpercentMargin);
            paretoLineAxisY.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);

            // "Amount" draws bars on the primary axis and "Ratio" draws the line on the secondary
            // axis. The table must hold both columns, because each series' value member equals its
            // name.
            foreach (string name in new string[] { "Amount", "Ratio" })
            {
                Series series = null;

                //比較用の数字の大きさを表すグラフか、占有率線の折れ線グラフか判断
                if (name == "Amount")
                {
                    series = new Series(name, ViewType.Bar); //棒グラフ
                    ((BarSeriesView)series.View).ColorEach = false;
                    ((BarSeriesView)series.View).BarWidth = 1d;
                    ((BarSeriesView)series.View).Border.Visibility = DefaultBoolean.True;
                    series.LegendTextPattern = string.Format("{0}", Constant.GRAPH_LABEL_VOLUME);
                    Series.Add(series);
                }
                else
                {
                    series = new Series(name, ViewType.Line); //折れ線グラフ
                    series.LegendTextPattern = string.Format("{0}[%]", Constant.GRAPH_LABEL_RATIO);
                    Series.Add(series);
                    ((XYDiagram)Diagram).SecondaryAxesY.Clear();
                    // This is the last value assigned before the axis is attached, so the line
                    // axis ends at 101 rather than the 110 computed above.
                    paretoLineAxisY.WholeRange.MaxValue = 101;
                    ((XYDiagram)Diagram).SecondaryAxesY.Add(paretoLineAxisY);
                    ((LineSeriesView)series.View).AxisY = paretoLineAxisY;
                    ((LineSeriesView)series.View).LineMarkerOptions.Size = 5;
                    ((LineSeriesView)series.View).LineMarkerOptions.Kind = MarkerKind.Square;
                    ((LineSeriesView)series.View).MarkerVisibility = DefaultBoolean.True;

                    //凡例表示内容の有効性
                    if (this.PanelData.PointList.TrueForAll(point => point.Name == null))
                    {
                        // With no point names to show, the ratio line is left out of the legend.
                        series.ShowInLegend = false;
                    }
                }

                // Each series reads the column of its own name.
                series.ValueDataMembers.AddRange(new string[] { name });

                // 算出用のフィルター項目をクリアと作成
                series.DataFilters.Clear();
                // Both series filter on the Amount column, so rows with a negative Amount drop out
                // of the bars and the ratio line alike.
                series.DataFilters.Add("Amount", "System.Double", DataFilterCondition.GreaterThanOrEqual, 0);

                // Item Paretos use Id arguments, renamed by ParetoCustomDrawAxisLabel; date
                // Paretos use DateTimeString.
                if (PanelData.AxisX == PanelData.Axis.ITEM)
                {
                    series.ArgumentDataMember = "Id";
                }
                else
                {
                    series.ArgumentDataMember = "DateTimeString";
                }
            }

            ((AxisBase)((XYDiagram)Diagram).AxisX).GridLines.Visible = true;
            ((XYDiagram)Diagram).AxisX.Tickmarks.MinorVisible = false;
            ((XYDiagram)Diagram).Rotated = false; //軸回転
            ((XYDiagram)Diagram).AxisX.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
            ((XYDiagram)Diagram).AxisY.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);

            // カーソル移動座標の表示を制御
            CustomDrawCrosshair -= ParetoCustomDrawCrosshair;
            // Re-attached on each rebuild; -= first prevents a second subscription.
            CustomDrawCrosshair += ParetoCustomDrawCrosshair;

            // X軸の目盛り捜査
            CustomDrawAxisLabel -= ParetoCustomDrawAxisLabel;
            CustomDrawAxisLabel += ParetoCustomDrawAxisLabel;
        }

        /// <summary>
        /// 比較時系列グラフ（プラス側にブラス数値を表示、マイナス側にマイナス数値を表示）
        /// 表示数値が１００％前提で軸の目盛りを設定する。
        /// 主軸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EdgeChartCustomDrawFirstAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            //時系列の比較
            // 主軸の目盛りを変更する
            if (e.Item.Axis is AxisY)
            {
                // Relabels ticks of an axis of type AxisY on a -100 to 100 range: a plotted 25
                // reads "75", 0 reads "100", and -25 reads "-75".
                double d = (double)e.Item.AxisValue;
                if (d >= 0)
                {
                    e.Item.Text = string.Format("{0}", 100 - d);
                }
                else
                {
                    e.Item.Text = string.Format("-{0}", d + 100);
                }
            }
        }

        /// <summary>
        /// 比較時系列グラフ（プラス側にブラス数値を表示、マイナス側にマイナス数値を表示）
        /// 表示数値が１００％前提で軸の目盛りを設定する。
        /// 単位が%１本目の副軸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EdgeChartCustomDrawSecondAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            AxisBase axis = e.Item.Axis;
            // Every axis passed here is cast to ChartElementNamed to read its name; only the
            // SecondaryAxisY named "2" is relabelled.
            string name = ((ChartElementNamed)e.Item.Axis).Name;

            if (axis is SecondaryAxisY && name == "2")
            {
                // Same mapping as the primary handler: a plotted 25 reads "75", and -25 reads
                // "-75".
                double d = (double)e.Item.AxisValue;
                if (d >= 0)
                {
                    e.Item.Text = string.Format("{0}", 100 - d);
                }
                else
                {
                    e.Item.Text = string.Format("-{0}", d + 100);
                }
            }
        }

        /// <summary>
        /// 比較時系列グラフ（プラス側にブラス数値を表示、マイナス側にマイナス数値を表示）
        /// 単位が%は２本目の副軸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EdgeChartCustomDrawThirdAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            AxisBase axis = e.Item.Axis;
            string name = ((ChartElementNamed)e.Item.Axis).Name;

            if (axis is SecondaryAxisY && name == "3")
            {
                // Same mapping, but only for the SecondaryAxisY named "3".
                double d = (double)e.Item.AxisValue;
                if (d >= 0)
                {
                    e.Item.Text = string.Format("{0}", 100 - d);
                }
                else
                {
                    e.Item.Text = string.Format("-{0}", d + 100);
                }
            }
        }

        /// <summary>
        /// グラフX軸の表示単位を取得する。
        /// </summary>
        /// <returns></returns>
        private DateTimeMeasureUnit GetDateTimeMeasureUnit()
        {
            // Day is returned for any interval not listed below.
            DateTimeMeasureUnit unit = DateTimeMeasureUnit.Day;
            switch (PanelData.DisplayInterval)
            {
                case PanelData.Interval.QUARTER:
                    unit = DateTimeMeasureUnit.Minute;
                    break;
                case PanelData.Interval.HALF:
                    unit = DateTimeMeasureUnit.Minute;
                    break;
                case PanelData.Interval.HOUR:
                    unit = DateTimeMeasureUnit.Minute;
                    break;
                case PanelData.Interval.DAY:
                    unit = DateTimeMeasureUnit.Day;
                    break;
                case PanelData.Interval.MONTH:
                    unit = DateTimeMeasureUnit.Month;
                    break;
                case PanelData.Interval.YEAR:
                    unit = DateTimeMeasureUnit.Year;
                    break;
            }
            return unit;
        }

        /// <summary>
        /// ECO-Serverパレットの作成
        /// </summary>
        private void SetEcoServerPalette()
        {
            //自作パレットの作成（枠線、塗り潰し色が未設定の場合は、パレットの値を使ってくれる）
            PaletteEntry[] paletteEntries = new[] {
                new PaletteEntry(Color.FromArgb(80, 137, 207),   Color.FromArgb(80, 137, 207)  ),
                new PaletteEntry(Color.FromArgb(249, 148, 61),   Color.FromArgb(249, 148, 61)  ),
                new PaletteEntry(Color.FromArgb(192, 80, 76),    Color.FromArgb(192, 80, 76)   ),
                new PaletteEntry(Color.FromArgb(155, 187, 88),   Color.FromArgb(155, 187, 88)  ),
                new PaletteEntry(Color.FromArgb(128, 100, 161),  Color.FromArgb(128, 100, 161) ),
                new PaletteEntry(Color.FromArgb(255, 193, 7),    Color.FromArgb(255, 193, 7)   ),
                new PaletteEntry(Color.FromArgb(35, 78, 129),    Color.FromArgb(35, 78, 129)   ),
                new PaletteEntry(Color.FromArgb(183, 109, 47),   Color.FromArgb(183, 109, 47)  ),
                new PaletteEntry(Color.FromArgb(158, 65, 61),    Color.FromArgb(158, 65, 61)   ),
                new PaletteEntry(Color.FromArgb(127, 154, 71),   Color.FromArgb(127, 154, 71)  ),
                new PaletteEntry(Color.FromArgb(105, 81, 132),   Color.FromArgb(105, 81, 132)  ),
                new PaletteEntry(Color.FromArgb(229, 167, 0),    Color.FromArgb(229, 167, 0)   )
            };
            //PaletteRepositoryにPaletteを登録
            PaletteRepository.Add("ecoServer", new Palette("ecoServer", PaletteScaleMode.Extrapolate, paletteEntries));
        }

        /// <summary>
        /// カスタム カーソル ラベル生成（時系列で比較（複数ポイント））
        /// </summary>
        private void TimeSeriesCompPointCustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            // Header and labels are rebuilt from the bound table on every crosshair draw. This
            // needs DataSource to be a DataTable with a DateTimeString column.
            foreach (CrosshairElementGroup elementGroup in e.CrosshairElementGroups)
            {
                // Groups whose first element is null are left untouched.
                if (elementGroup.CrosshairElements[0] != null)
                {
                    // ヘッダーのフォント
                    elementGroup.HeaderElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                    // The header ends up showing the argument of the group's last element; all
                    // elements in a group share one argument.
                    foreach (CrosshairElement element in elementGroup.CrosshairElements)
                    {
                        element.LabelElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                        // datatime（フォーマットした文字列）
                        elementGroup.HeaderElement.Text = element.SeriesPoint.Argument;
                        // 項目の単位
                        PanelData.PointData unitPoint = (PanelData.PointData)element.Series.Tag;
                        // Each row whose DateTimeString equals the point's argument supplies the
                        // label value for this element.
                        foreach (DataRow row in ((DataTable)DataSource).Rows)
                        {
                            if (element.SeriesPoint.Argument == (string)row["DateTimeString"])
                            {
                                string name = "";
                                if (unitPoint != null)
                                {
                                    name = unitPoint.Name;
                                }
                                // For Type 3 points the label shows the "Power <IdString>" column,
                                // the raw value behind the plotted percentage, rather than the
                                // plotted number.
                                int? type = unitPoint.Type;
                                if (type != null && type == 3)
                                {
                                    if (row[string.Format("Power {0}", unitPoint.IdString)] != System.DBNull.Value)
                                    {
                                        //軸がパーセント表記の場合に表示したいから
                                        element.LabelElement.Text = string.Format("{0}:{1} {2}", name, row[string.Format("Power {0}", unitPoint.IdString)], unitPoint.Unit).Replace("<", "<<");
                                    }
                                    else
                                    {
                                        // A DBNull cell hides just the label; the element itself
                                        // stays.
                                        element.LabelElement.Visible = false;
                                    }
                                }
                                else
                                {
                                    // Other types show the value column named by IdString,
                                    // followed by the unit.
                                    if (row[string.Format("{0}", unitPoint.IdString)] != System.DBNull.Value)
                                    {
                                        element.LabelElement.Text = string.Format("{0}:{1} {2}", name, row[string.Format("{0}", unitPoint.IdString)], unitPoint.Unit).Replace("<", "<<");
                                    }
                                    else
                                    {
                                        element.LabelElement.Visible = false;
                                    }
                                }

                                // 制約境界線ヘの反映
                                if (unitPoint.ParentId == 1003 && (bool)row[string.Format("spcons {0}", unitPoint.IdString)])
                                {
                                    // For ParentId 1003 a row whose "spcons <IdString>" flag is
                                    // true hides the whole element, so threshold rows show no
                                    // crosshair entry.
                                    element.Visible = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カスタム カーソル ラベル生成（時系列で比較（複数期間））
        /// </summary>
        private void TimeSeriesCompDateCustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            // Rebuilds every period crosshair label from the series name, the point argument and
            // the current PanelData.
            foreach (CrosshairElementGroup elementGroup in e.CrosshairElementGroups)
            {
                if (elementGroup.CrosshairElements[0] != null)
                {
                    foreach (CrosshairElement element in elementGroup.CrosshairElements)
                    {
                        element.LabelElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                        // The shared header is hidden; each label carries its own date instead.
                        elementGroup.HeaderElement.Visible = false;

                        //日付フォーマット
                        string dateFormat;
                        if (PanelData.DisplayInterval == PanelData.Interval.DAY)
                        {
                            dateFormat = DATETIME_FORMAT_DAY;
                        }
                        else if (PanelData.DisplayInterval == PanelData.Interval.MONTH)
                        {
                            dateFormat = DATETIME_FORMAT_MONTH;
                        }
                        else if (PanelData.DisplayInterval == PanelData.Interval.YEAR)
                        {
                            dateFormat = DATETIME_FORMAT_YEAR;
                        }
                        else
                        {
                            dateFormat = DATETIME_FORMAT_HOUR;
                        }

                        // Stays at DateTime's default value when the series name matches none of
                        // the three periods. When two periods format to the same name, the first
                        // match wins.
                        DateTime date = new DateTime();
                        // These are formatted with the same pattern used when the series were
                        // named, so the comparisons below succeed only while the dates are
                        // unchanged since the last rebuild or rename.
                        string fromDate1Str = PanelData.FromDate1.ToString(dateFormat);
                        string toDate1Str = PanelData.ToDate1.ToString(dateFormat);
                        string fromDate2Str = PanelData.FromDate2.ToString(dateFormat);
                        string toDate2Str = PanelData.ToDate2.ToString(dateFormat);
                        string fromDate3Str = PanelData.FromDate3.ToString(dateFormat);
                        string toDate3Str = PanelData.ToDate3.ToString(dateFormat);

                        //日付取得
                        if (element.Series.Name == string.Format("{0}-{1}", fromDate1Str, toDate1Str))
                        {
                            // Measured and cumulative series of a period share this name, so both
                            // resolve to the same start date.
                            date = PanelData.FromDate1;
                        }
                        else if (element.Series.Name == string.Format("{0}-{1}", fromDate2Str, toDate2Str))
                        {
                            date = PanelData.FromDate2;
                        }
                        else if (element.Series.Name == string.Format("{0}-{1}", fromDate3Str, toDate3Str))
                        {
                            date = PanelData.FromDate3;
                        }

                        //日時を取得する
                        if (PanelData.DisplayInterval == PanelData.Interval.DAY)
                        {
                            // The argument is a 1-based day index: argument "3" on a period
                            // starting on the 10th gives the 12th.
                            date = date.AddDays(double.Parse(element.SeriesPoint.Argument) - 1);
                        }
                        else if (PanelData.DisplayInterval == PanelData.Interval.MONTH)
                        {
                            // Month and year indexes work the same way; argument "1" is the
                            // period's first month or year.
                            date = date.AddMonths(int.Parse(element.SeriesPoint.Argument) - 1);
                        }
                        else if (PanelData.DisplayInterval == PanelData.Interval.YEAR)
                        {
                            date = date.AddYears(int.Parse(element.SeriesPoint.Argument) - 1);
                        }
                        else
                        {
                            //比較時系列の場合の表示（15分、30分、60分時）
                            int cycle = 0;
                            if (SystemSettings.Instance.GetCycle == 15)
                            {
                                cycle = 15;
                            }
                            else if (SystemSettings.Instance.GetCycle == 30)
                            {
                                cycle = 30;
                            }
                            else if (SystemSettings.Instance.GetCycle == 60)
                            {
                                cycle = 60;
                            }
                            // Here the argument is a minute offset whose first sample sits at one
                            // cycle. With a 30-minute cycle, argument "90" gives the period start
                            // plus 60 minutes; when GetCycle is not 15, 30 or 60, cycle stays 0
                            // and the full offset is added.
                            date = date.AddMinutes((double.Parse(element.SeriesPoint.Argument) - cycle));
                        }

                        //時間表示
                        element.LabelElement.Text = string.Format("{0}:{1} {2}", date.ToString(dateFormat), element.SeriesPoint.Values[0], PanelData.PointList[0].Unit).Replace("<", "<<");

                        // The bound table is read below for Type 3 power values and for threshold
                        // flags.
                        DataTable table = (DataTable)DataSource;
                        //全期間で積み上げのタイプでグラフ表示の切替「バーグラフ」「累積線（折れ線）」の切替
                        int? type = PanelData.PointList[0].Type;
                        // For these points the label gains a measured or cumulative prefix
                        // depending on which series the element belongs to.
                        if ((type != null && type == 1) || PanelData.PointList[0].ParentId == 1001)
                        {
                            // Only cumulative lines sit on a SecondaryAxisY in this chart mode, so
                            // that axis type marks them.
                            if (DevExpress.XtraCharts.Native.SeriesViewFactory.GetViewType(element.Series.View) == ViewType.Line)
                            {
                                //該当系列が累積線（折れ線）グラフかの判断
                                if (((XYDiagramSeriesViewBase)element.Series.View).AxisY.GetType() == typeof(SecondaryAxisY))
                                {
                                    //ツールチップ表示の切替「測定値」→「累積量」
                                    element.LabelElement.Text = string.Format("{0} {1}:{2} {3}",
                                                                    date.ToString(dateFormat),
                                                                    Constant.GRAPH_LABEL_CUMULATIVE_VALUE,
                                                                    element.SeriesPoint.Values[0],
                                                                    PanelData.PointList[0].Unit).Replace("<", "<<");
                                }
                                //折れ線グラフ
                                else
                                {
                                    // A line series on the primary axis shows measured values.
                                    element.LabelElement.Text = string.Format("{0} {1}:{2} {3}",
                                                                    date.ToString(dateFormat),
                                                                    Constant.GRAPH_LABEL_MEASURED_VALUE,
                                                                    element.SeriesPoint.Values[0],
                                                                    PanelData.PointList[0].Unit).Replace("<", "<<");
                                }
                            }
                            //バーグラフ
                            else
                            {
                                // Bars always show measured values.
                                element.LabelElement.Text = string.Format("{0} {1}:{2} {3}",
                                                                date.ToString(dateFormat),
                                                                Constant.GRAPH_LABEL_MEASURED_VALUE,
                                                                element.SeriesPoint.Values[0],
                                                                PanelData.PointList[0].Unit).Replace("<", "<<");
                            }
                        }
                        else if (type != null && type == 3)
                        {
                            // For Type 3 the label value is replaced by the Power1, Power2 or
                            // Power3 column of the matching row, chosen by which period name the
                            // series carries.
                            foreach (DataRow row in table.Rows)
                            {
                                if (element.SeriesPoint.Argument == row["DateTime"].ToString())
                                {
                                    if (element.Series.Name == string.Format("{0}-{1}", fromDate1Str, toDate1Str))
                                    {
                                        element.LabelElement.Text = string.Format("{0}:{1} {2}", date.ToString(dateFormat), row["Power1"], PanelData.PointList[0].Unit).Replace("<", "<<");
                                    }
                                    else if (element.Series.Name == string.Format("{0}-{1}", fromDate2Str, toDate2Str))
                                    {
                                        element.LabelElement.Text = string.Format("{0}:{1} {2}", date.ToString(dateFormat), row["Power2"], PanelData.PointList[0].Unit).Replace("<", "<<");
                                    }
                                    else if (element.Series.Name == string.Format("{0}-{1}", fromDate3Str, toDate3Str))
                                    {
                                        element.LabelElement.Text = string.Format("{0}:{1} {2}", date.ToString(dateFormat), row["Power3"], PanelData.PointList[0].Unit).Replace("<", "<<");
                                    }
                                }
                            }
                        }

                        // 制約境界線ヘの反映
                        if (this.PanelData.PointList[0].ParentId == 1003)
                        {
                            // Threshold rows, flagged by spcons1 to spcons3 and overwritten
                            // earlier with the threshold value, have their crosshair elements
                            // hidden.
                            foreach (DataRow row in table.Rows)
                            {
                                if (element.SeriesPoint.Argument == row["DateTime"].ToString())
                                {
                                    if (element.Series.Name == string.Format("{0}-{1}", fromDate1Str, toDate1Str))
                                    {
                                        if ((bool)row[string.Format("spcons1")])
                                        {
                                            element.Visible = false;
                                        }
                                    }
                                    else if (element.Series.Name == string.Format("{0}-{1}", fromDate2Str, toDate2Str))
                                    {
                                        if ((bool)row[string.Format("spcons2")])
                                        {
                                            element.Visible = false;
                                        }
                                    }
                                    else if (element.Series.Name == string.Format("{0}-{1}", fromDate3Str, toDate3Str))
                                    {
                                        if ((bool)row[string.Format("spcons3")])
                                        {
                                            element.Visible = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カスタム カーソル ラベル生成（箱ひげ図）
        /// </summary>
        private void BoxCustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            // A single group appears when the cursor meets the whisker line and the three
            // range-bar series together.
            if (e.CrosshairElementGroups.Count == 1)
            {
                // カーソルのグループが１つの場合
                CrosshairElementGroup elementGroup = e.CrosshairElementGroups[0];
                elementGroup.HeaderElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                foreach (CrosshairElement element in elementGroup.CrosshairElements)
                {
                    element.LabelElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                }

                // The first element's series is the whisker series, named by date or Id, so its
                // name identifies the box.
                string seriesName = elementGroup.CrosshairElements[0].Series.Name;
                elementGroup.HeaderElement.Text = seriesName;
                // With item axes the header shows the point's name instead of its Id; with date
                // axes no point matches, and the date text stays.
                PanelData.PointData point = PanelData.PointList.Find(item => item.IdString == seriesName);
                if (point != null)
                {
                    elementGroup.HeaderElement.Text = point.Name.Replace("<", "<<");
                }

                // カーソルが最大値グリッド線上、又は、最小値グリッド線上のときに要素は４個

                // 単位を取得する
                if (elementGroup.CrosshairElements.Count == 4)
                {
                    // The row is found by comparing its Id, or its Name reformatted as a short
                    // date, with the series name, so AddBoxWhiskerSeries and this code must
                    // produce the same text.
                    foreach (DataRow row in ((DataTable)((EDGChart)sender).DataSource).Rows)
                    {
                        string name = "";
                        if (PanelData.AxisX == PanelData.Axis.ITEM)
                        {
                            name = (string)row["id"];
                        }
                        else
                        {
                            // Parsed and reformatted with "d" to match the short-date series names
                            // made by AddBoxWhiskerSeries.
                            DateTime date = DateTime.Parse((string)row["Name"]);
                            name = date.ToString("d");
                        }

                        // max,med,minのときに単位を設定する
                        if (name == seriesName)
                        {
                            // Elements at indices 1, 3 and 2 are taken as the max, med and min
                            // entries, and each is relabelled with its series name, value and the
                            // row's Unit.
                            CrosshairElement _elementBoxMax = elementGroup.CrosshairElements[1];
                            _elementBoxMax.LabelElement.Text = string.Format("{0} : {1} {2}", _elementBoxMax.Series.Name, _elementBoxMax.SeriesPoint.Values[0], row["Unit"]).Replace("<", "<<");

                            CrosshairElement _elementBoxMed = elementGroup.CrosshairElements[3];
                            _elementBoxMed.LabelElement.Text = string.Format("{0} : {1} {2}", _elementBoxMed.Series.Name, _elementBoxMed.SeriesPoint.Values[0], row["Unit"]).Replace("<", "<<");

                            CrosshairElement _elementBoxMin = elementGroup.CrosshairElements[2];
                            _elementBoxMin.LabelElement.Text = string.Format("{0} : {1} {2}", _elementBoxMin.Series.Name, _elementBoxMin.SeriesPoint.Values[0], row["Unit"]).Replace("<", "<<");

                            // 要素の順番をmin,med,maxに並び替える
                            elementGroup.CrosshairElements[1] = _elementBoxMin;
                            // After this reordering the order behind element 0 is min, med, max.
                            elementGroup.CrosshairElements[2] = _elementBoxMed;
                            elementGroup.CrosshairElements[3] = _elementBoxMax;

                            // Element 0 is labelled as the maximum when its value is at or above
                            // the min entry's. On equality the row's "max" cell supplies the shown
                            // value.
                            if (elementGroup.CrosshairElements[0].SeriesPoint.Values[0] > _elementBoxMin.SeriesPoint.Values[0])
                            {
                                // maxで表示
                                elementGroup.CrosshairElements[0].LabelElement.Text = string.Format("{0} : {1} {2}", Constant.GRAPH_DATA_COLUMN_MAX, elementGroup.CrosshairElements[0].SeriesPoint.Values[0], row["Unit"]).Replace("<", "<<");
                            }
                            else if (elementGroup.CrosshairElements[0].SeriesPoint.Values[0] == _elementBoxMin.SeriesPoint.Values[0])
                            {
                                // maxの値で表示
                                elementGroup.CrosshairElements[0].LabelElement.Text = string.Format("{0} : {1} {2}", Constant.GRAPH_DATA_COLUMN_MAX, row["max"], row["Unit"]).Replace("<", "<<");
                            }
                            else if (elementGroup.CrosshairElements[0].SeriesPoint.Values[0] < _elementBoxMax.SeriesPoint.Values[0])
                            {
                                // minで表示
                                elementGroup.CrosshairElements[0].LabelElement.Text = string.Format("{0} : {1} {2}", Constant.GRAPH_DATA_COLUMN_MIN, elementGroup.CrosshairElements[0].SeriesPoint.Values[0], row["Unit"]).Replace("<", "<<");
                                // Elementsの先頭にminがきているので末尾に移動させる
                                elementGroup.CrosshairElements.Add(elementGroup.CrosshairElements[0]);
                                // Otherwise element 0 is labelled as the minimum and added at the
                                // end, then removed from the front, so the order becomes min, med,
                                // max, min-label.
                                elementGroup.CrosshairElements.Remove(elementGroup.CrosshairElements[0]);
                            }
                            else if (elementGroup.CrosshairElements[0].SeriesPoint.Values[0] == _elementBoxMax.SeriesPoint.Values[0])
                            {
                                // minの値で表示
                                elementGroup.CrosshairElements[0].LabelElement.Text = string.Format("{0} : {1} {2}", Constant.GRAPH_DATA_COLUMN_MIN, row["min"], row["Unit"]).Replace("<", "<<");
                                // Elementsの先頭にminがきているので末尾に移動させる
                                elementGroup.CrosshairElements.Add(elementGroup.CrosshairElements[0]);
                                elementGroup.CrosshairElements.Remove(elementGroup.CrosshairElements[0]);
                            }
                        }
                    }
                }
                // 要素数が４でない場合はカーソルを表示しない
                else
                {
                    foreach (CrosshairElement element in elementGroup.CrosshairElements)
                    {
                        element.Visible = false;
                    }
                }
            }
            // カーソルのグループが２つの場合
            else if (e.CrosshairElementGroups.Count == 2)
            {
                // With two groups the first carries one element and the second three. Only that
                // exact shape is labelled; any other shape is hidden.
                CrosshairElementGroup elementGroupMed = e.CrosshairElementGroups[0];
                CrosshairElementGroup elementGroupNoMed = e.CrosshairElementGroups[1];
                elementGroupMed.HeaderElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                elementGroupNoMed.HeaderElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                foreach (CrosshairElement element in elementGroupMed.CrosshairElements)
                {
                    element.LabelElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                }
                foreach (CrosshairElement element in elementGroupNoMed.CrosshairElements)
                {
                    element.LabelElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                }

                string seriesName = elementGroupMed.CrosshairElements[0].Series.Name;
                elementGroupMed.HeaderElement.Text = seriesName;
                if (PanelData.AxisX == PanelData.Axis.ITEM)
                {
                    PanelData.PointData point = PanelData.PointList.Find(item => item.IdString == seriesName);
                    if (point != null)
                    {
                        elementGroupMed.HeaderElement.Text = point.Name.Replace("<", "<<");
                    }
                }
                // The second header is hidden unless the minimum branch below swaps the header
                // roles.
                elementGroupNoMed.HeaderElement.Visible = false;

                // 単位を取得する
                if (elementGroupMed.CrosshairElements.Count == 1 && elementGroupNoMed.CrosshairElements.Count == 3)
                {
                    // Rows are matched to the box the same way as in the single-group branch.
                    foreach (DataRow row in ((DataTable)((EDGChart)sender).DataSource).Rows)
                    {
                        string name = "";
                        if (PanelData.AxisX == PanelData.Axis.ITEM)
                        {
                            name = (string)row["id"];
                        }
                        else
                        {
                            name = DateTime.Parse((string)row["Name"]).ToString("d");
                        }

                        // max,med,minのときに単位を設定する
                        if (name == seriesName)
                        {
                            // In the second group, elements 0, 2 and 1 are taken as max, min and
                            // med.
                            CrosshairElement _elementBoxMax = elementGroupNoMed.CrosshairElements[0];
                            _elementBoxMax.LabelElement.Text = string.Format("{0} : {1} {2}", _elementBoxMax.Series.Name, _elementBoxMax.SeriesPoint.Values[0], row["Unit"]).Replace("<", "<<");

                            CrosshairElement _elementBoxMin = elementGroupNoMed.CrosshairElements[2];
                            _elementBoxMin.LabelElement.Text = string.Format("{0} : {1} {2}", _elementBoxMin.Series.Name, _elementBoxMin.SeriesPoint.Values[0], row["Unit"]).Replace("<", "<<");

                            CrosshairElement _elementBoxMed = elementGroupNoMed.CrosshairElements[1];
                            _elementBoxMed.LabelElement.Text = string.Format("{0} : {1} {2}", _elementBoxMed.Series.Name, _elementBoxMed.SeriesPoint.Values[0], row["Unit"]).Replace("<", "<<");

                            // 要素の順番をmed,min,maxに並び替える
                            elementGroupNoMed.CrosshairElements[0] = _elementBoxMed;
                            // After reordering the order is med, min, max.
                            elementGroupNoMed.CrosshairElements[1] = _elementBoxMin;
                            elementGroupNoMed.CrosshairElements[2] = _elementBoxMax;

                            // At or above the med entry's value the lone element is labelled as
                            // the maximum, using the row's "max" cell on equality.
                            if (elementGroupMed.CrosshairElements[0].SeriesPoint.Values[0] > _elementBoxMed.SeriesPoint.Values[0])
                            {
                                // maxで表示
                                elementGroupMed.CrosshairElements[0].LabelElement.Text = string.Format("{0} : {1} {2}", Constant.GRAPH_DATA_COLUMN_MAX, elementGroupMed.CrosshairElements[0].SeriesPoint.Values[0], row["Unit"]).Replace("<", "<<");
                            }
                            else if (elementGroupMed.CrosshairElements[0].SeriesPoint.Values[0] == _elementBoxMed.SeriesPoint.Values[0])
                            {
                                // maxの値で表示
                                elementGroupMed.CrosshairElements[0].LabelElement.Text = string.Format("{0} : {1} {2}", Constant.GRAPH_DATA_COLUMN_MAX, row["max"], row["Unit"]).Replace("<", "<<");
                            }
                            else if (elementGroupMed.CrosshairElements[0].SeriesPoint.Values[0] < _elementBoxMax.SeriesPoint.Values[0])
                            {
                                // minで表示
                                elementGroupMed.CrosshairElements[0].LabelElement.Text = string.Format("{0} : {1} {2}", Constant.GRAPH_DATA_COLUMN_MIN, elementGroupMed.CrosshairElements[0].SeriesPoint.Values[0], row["Unit"]).Replace("<", "<<");
                                // 順番並び替え
                                e.CrosshairElementGroups.Remove(elementGroupMed);
                                // Otherwise the first group is moved after the second, and the
                                // header text and visibility are swapped, so the header stays on
                                // top.
                                e.CrosshairElementGroups.Add(elementGroupMed);
                                // ヘッダーの表示を入れ替える
                                elementGroupMed.HeaderElement.Visible = false;
                                elementGroupNoMed.HeaderElement.Visible = true;
                                elementGroupNoMed.HeaderElement.Text = elementGroupMed.HeaderElement.Text;
                            }
                            else if (elementGroupMed.CrosshairElements[0].SeriesPoint.Values[0] == _elementBoxMax.SeriesPoint.Values[0])
                            {
                                // minの値で表示
                                elementGroupMed.CrosshairElements[0].LabelElement.Text = string.Format("{0} : {1} {2}", Constant.GRAPH_DATA_COLUMN_MIN, row["min"], row["Unit"]).Replace("<", "<<");
                                // 順番並び替え
                                e.CrosshairElementGroups.Remove(elementGroupMed);
                                e.CrosshairElementGroups.Add(elementGroupMed);
                                // ヘッダーの表示を入れ替える
                                elementGroupMed.HeaderElement.Visible = false;
                                elementGroupNoMed.HeaderElement.Visible = true;
                                elementGroupNoMed.HeaderElement.Text = elementGroupMed.HeaderElement.Text;
                            }
                        }
                    }
                }
                else
                {
                    foreach (CrosshairElement element in elementGroupMed.CrosshairElements)
                    {
                        element.Visible = false;
                    }
                    foreach (CrosshairElement element in elementGroupNoMed.CrosshairElements)
                    {
                        element.Visible = false;
                    }
                }
            }
            // それ以外はカーソルの表示を無効化
            else
            {
                // Any group count other than one or two hides every element.
                foreach (CrosshairElementGroup elementGroup in e.CrosshairElementGroups)
                {
                    foreach (CrosshairElement element in elementGroup.CrosshairElements)
                    {
                        element.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// ツールチップ設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolTipController_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            // Builds a pie tooltip with a coloured icon. It assumes table row i belongs to the
            // series' point i.
            SeriesPoint point = (SeriesPoint)e.SelectedObject;

            EDGChart chart = (EDGChart)e.SelectedControl;
            DataTable dataTable = (DataTable)chart.DataSource;

            // グラフポイントの色
            PaletteEntry[] entries = chart.GetPaletteEntries(chart.Series[0].Points.Count);
            // The point's index selects both its palette colour and its table row.
            int ind = chart.Series[0].Points.IndexOf(point);
            Color color = entries[ind].Color;

            // メッセージの色の左にドット表示
            DataRow row = dataTable.Rows[ind];
            // The icon is a 16 × 16 bitmap.
            Bitmap image = new Bitmap(16, 16);

            using (Graphics s = Graphics.FromImage(image))
            {
                using (Brush brush = new SolidBrush(color))
                {
                    // The ellipse is centred on the bitmap's bottom-left corner with radius 16,
                    // and the sweep from 270° to 360° fills the quarter disc that lies inside the
                    // bitmap.
                    s.FillPie(brush, -image.Width, 0, image.Width * 2, image.Height * 2, 270, 90);
                }
            }

            //ツールチップ文字列の括弧内の数値を解析
            int num1 = e.ToolTip.LastIndexOf("(") + 1;
            // Takes the text between the last "(" and the character before the last "%". For a
            // tooltip ending "(25.5 %)" this yields "25.5"; the percentage shown comes from the
            // row's Ratio column instead.
            int num2 = e.ToolTip.LastIndexOf("%") - 1 - num1;
            double percent = double.Parse(e.ToolTip.Substring(num1, num2));
            string argument = point.Argument;
            string unit = this.PanelData.PointList[0].Unit;
            if (this.PanelData.AxisX == PanelData.Axis.ITEM)
            {
                // With item pies the row's Id maps back to the point, whose name replaces the
                // argument; a null unit becomes "".
                PanelData.PointData pointData = PanelData.PointList.Find(p => p.IdString == (string)row["Id"]);
                argument = pointData.Name;
                unit = pointData.Unit ?? ""; // Unitがnullの場合は空文字列に変換して使用
            }
            // The final text reads "argument : value unit (ratio%)".
            string dropTip = string.Format("{0} : {1} {2} ({3}%)", argument, point.Values[0], unit, row["Ratio"]);
            SuperToolTip tips = new SuperToolTip();
            ToolTipItem tipItem = new ToolTipItem();
            // With no hotkey prefix, an "&" in names is shown as written.
            tipItem.Appearance.TextOptions.HotkeyPrefix = HKeyPrefix.None;
            tipItem.ImageOptions.Image = image;
            tipItem.Text = dropTip;
            tips.Items.Add(tipItem);
            e.SuperTip = tips;
        }

        /// <summary>
        /// カスタム カーソル ラベル生成（散布図）
        /// </summary>
        private void ScatterCustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            // 散布図の場合表示指定できるのは２項目のみ
            if (PanelData.PointList.Count > 1)
            {
                // The table rows behind scatter points must carry a date_time column.
                foreach (CrosshairElementGroup elementGroup in e.CrosshairElementGroups)
                {
                    if (elementGroup.CrosshairElements[0] != null)
                    {
                        foreach (CrosshairElement element in elementGroup.CrosshairElements)
                        {
                            element.LabelElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);

                            // The bound point's Tag holds the DataRowView of its source row, from
                            // which the sample time is read.
                            DateTime date = (DateTime)((DataRowView)element.SeriesPoint.Tag).Row["date_time"];

                            //日付フォーマット変更
                            string dateFormat;
                            if (PanelData.DisplayInterval == PanelData.Interval.DAY)
                            {
                                dateFormat = DATETIME_FORMAT_DAY;
                            }
                            else if (PanelData.DisplayInterval == PanelData.Interval.MONTH)
                            {
                                dateFormat = DATETIME_FORMAT_MONTH;
                            }
                            else if (PanelData.DisplayInterval == PanelData.Interval.YEAR)
                            {
                                dateFormat = DATETIME_FORMAT_YEAR;
                            }
                            else
                            {
                                dateFormat = DATETIME_FORMAT_HOUR;
                            }

                            //項目の単位
                            string dropTipX = string.Format("{0}", element.SeriesPoint.Argument);
                            // Units are appended directly after the numbers, without brackets or
                            // spaces.
                            if (PanelData.PointList[0].Unit != null)
                            {
                                dropTipX += string.Format("{0}", PanelData.PointList[0].Unit);
                            }

                            string dropTipY = string.Format("{0}", element.SeriesPoint.Values[0]);
                            if (PanelData.PointList[1].Unit != null)
                            {
                                dropTipY += string.Format("{0}", PanelData.PointList[1].Unit);
                            }
                            // The label has two lines: the formatted date, then "X : Y".
                            element.LabelElement.Text = string.Format("{0}", date.ToString(dateFormat)) +
                                                            string.Format("\r\n{0} : {1}", dropTipX, dropTipY).Replace("<", "<<"); // カーソルは軸ではないので置換不要だが念のため実装

                        }
                    }
                }
            }
        }

        /// <summary>
        /// カスタム カーソル ラベル生成（指定期間ランキング）
        /// </summary>
        private void RankCustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            // Ranking crosshair labels read "argument : value unit".
            foreach (CrosshairElementGroup elementGroup in e.CrosshairElementGroups)
            {
                if (elementGroup.CrosshairElements[0] != null)
                {
                    foreach (CrosshairElement element in elementGroup.CrosshairElements)
                    {
                        element.LabelElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);

                        string argument = element.SeriesPoint.Argument;
                        string unit = "";
                        // Date ranking shows the first point's unit; item ranking looks up each
                        // bar's Id for its name and unit.
                        if (this.PanelData.AxisX == PanelData.Axis.DATE)
                        {
                            unit = this.PanelData.PointList[0].Unit;
                        }
                        else
                        {
                            // When no point has this Id, the raw Id and an empty unit are shown.
                            PanelData.PointData pointData = this.PanelData.PointList.Find(item => item.IdString == element.SeriesPoint.Argument);
                            if (pointData != null)
                            {
                                unit = pointData.Unit ?? "";
                                argument = pointData.Name;
                            }
                        }
                        element.LabelElement.Text = string.Format("{0} : {1} {2}", argument, element.SeriesPoint.Values[0], unit).Replace("<", "<<");
                    }
                }
            }
        }

        /// <summary>
        /// カスタム カーソル ラベル生成（ヒストグラム）
        /// </summary>
        private void HistogramCustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            // Histogram labels read "bin unit : count" followed by the count label constant.
            foreach (CrosshairElementGroup elementGroup in e.CrosshairElementGroups)
            {
                if (elementGroup.CrosshairElements[0] != null)
                {
                    foreach (CrosshairElement element in elementGroup.CrosshairElements)
                    {
                        element.LabelElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);

                        //項目の単位
                        string dropTipX = string.Format("{0}", element.SeriesPoint.Argument);
                        string dropTipY = this.PanelData.PointList[0].Unit;

                        // The unit is always the first point's, even when several points are
                        // drawn.
                        element.LabelElement.Text = string.Format("{0} {1} : {2} {3}", dropTipX, dropTipY, element.SeriesPoint.Values[0], Constant.GRAPH_LABEL_PIECE).Replace("<", "<<");
                    }
                }
            }
        }

        /// <summary>
        /// カスタム カーソル ラベル生成（パレート図）
        /// </summary>
        private void ParetoCustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            // Pareto bars show "name : value unit", and the ratio line shows a percentage.
            foreach (CrosshairElementGroup elementGroup in e.CrosshairElementGroups)
            {
                if (elementGroup.CrosshairElements[0] != null)
                {
                    foreach (CrosshairElement element in elementGroup.CrosshairElements)
                    {
                        elementGroup.HeaderElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                        element.LabelElement.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);

                        // "Amount" is the bar series created in ParetoUpdateChartProperty.
                        if (element.Series.Name == "Amount")
                        {
                            PanelData.PointData point;
                            if (this.PanelData.AxisX == PanelData.Axis.ITEM)
                            {
                                // With item Paretos the header is hidden and the bar's Id argument
                                // selects the point.
                                elementGroup.HeaderElement.Visible = false;
                                point = this.PanelData.PointList.Find(item => item.IdString == element.SeriesPoint.Argument);
                            }
                            else
                            {
                                // Date Paretos always use the first point for name and unit.
                                point = this.PanelData.PointList[0];
                            }
                            string argument = string.Format("{0}", point.Name);
                            string unit = point.Unit;

                            element.LabelElement.Text = string.Format("{0} : {1} {2}", argument, element.SeriesPoint.Values[0], unit).Replace("<", "<<");
                        }
                        else
                        {
                            // Rounded to one decimal with halves away from zero, so 66.666 shows
                            // as "66.7 %".
                            double ratio = (double)Math.Round((decimal)element.SeriesPoint.Values[0], 1, MidpointRounding.AwayFromZero);
                            element.LabelElement.Text = string.Format("{0} : {1} %", Constant.GRAPH_LABEL_RATIO, ratio).Replace("<", "<<");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 時系列で比較グラフ Y軸ラベルをパーセントで表示する
        /// </summary>
        private void TimeSeriesCompPointCustomDrawAxisYLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            // 主軸の目盛りを変更する
            if (e.Item.Axis is AxisY)
            {
                // Full-stack values run from 0 to 1, so a tick at 0.5 reads "50 %".
                e.Item.Text = string.Format("{0} %", (double)e.Item.AxisValue * 100);
            }
        }

        /// <summary>
        /// 時系列で比較（複数期間）グラフ
        /// X軸ラベル生成
        /// </summary>
        private void TimeSeriesCompDateCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            // X軸の目盛りを変更する
            if (e.Item.Axis is AxisX)
            {
                // All periods share one X axis, so ticks are labelled from FromDate1 only.
                if (PanelData.DisplayInterval == PanelData.Interval.DAY)
                {
                    // Tick 1 shows FromDate1 itself, and tick 3 shows two days later.
                    e.Item.Text = PanelData.FromDate1.AddDays((double)e.Item.AxisValue - 1).ToString(DATETIME_FORMAT_DAY);
                }
                else if (PanelData.DisplayInterval == PanelData.Interval.MONTH)
                {
                    // Month and year ticks are truncated to whole numbers before offsetting from
                    // FromDate1.
                    e.Item.Text = PanelData.FromDate1.AddMonths((int)((double)e.Item.AxisValue) - 1).ToString(DATETIME_FORMAT_MONTH);
                }
                else if (PanelData.DisplayInterval == PanelData.Interval.YEAR)
                {
                    e.Item.Text = PanelData.FromDate1.AddYears((int)((double)e.Item.AxisValue) - 1).ToString(DATETIME_FORMAT_YEAR);
                }
                else
                {
                    //表示インターバルが日・月・年以外の場合は日時で表示する
                    int cycle = 0;
                    if (SystemSettings.Instance.GetCycle == 15)
                    {
                        cycle = 15;
                    }
                    else if (SystemSettings.Instance.GetCycle == 30)
                    {
                        cycle = 30;
                    }
                    else if (SystemSettings.Instance.GetCycle == 60)
                    {
                        cycle = 60;
                    }
                    // With a 15-minute cycle, tick 15 shows FromDate1 and tick 75 shows one hour
                    // later.
                    e.Item.Text = PanelData.FromDate1.AddMinutes((double)e.Item.AxisValue - cycle).ToString(DATETIME_FORMAT_HOUR);
                }
            }
        }

        /// <summary>
        /// 指定期間ランキンググラフ
        /// </summary>
        private void RankCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            // X軸の目盛りを変更する
            if (e.Item.Axis is AxisX && this.PanelData.AxisX == PanelData.Axis.ITEM)
            {
                // Only ticks whose text equals some point's IdString are renamed.
                PanelData.PointData point = this.PanelData.PointList.Find(item => item.IdString == e.Item.Text);
                if (point != null)
                {
                    e.Item.Text = point.Name;
                }
            }
        }

        /// <summary>
        /// パレート図
        /// </summary>
        private void ParetoCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            // X軸の目盛りを変更する
            if (e.Item.Axis is AxisX)
            {
                // Renames any X tick whose text equals a point's IdString; other ticks, such as
                // date strings, keep their text.
                PanelData.PointData point = this.PanelData.PointList.Find(item => item.IdString == e.Item.Text);
                if (point != null)
                {
                    e.Item.Text = point.Name;
                }
            }
        }

        /// <summary>
        /// 箱ひげ図作成
        /// width＝帯幅
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="dataSource"></param>
        /// <param name="width"></param>
        private void AddBoxWhiskerSeries(ChartControl chart, DataTable dataSource, double width, bool isUpdatePanelData)
        {
            // Every build starts with empty per-series tables, so reused series get only the new
            // rows.
            _boxWiskerDataTables.Clear();

            // Collects every series name drawn in this pass; series not in this list are removed
            // at the end.
            List<String> useSerieNames = new List<String>(); //データのある系列名
            // Whiskers, median bars and average markers use the skin's window-text colour.
            Color serieColor = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel).Colors.GetColor(DevExpress.Skins.CommonColors.WindowText);

            //X軸ラベルの設定
            chart.CustomDrawAxisLabel -= BoxWhiskerCustomDrawAxisLabel;
            // The tick handler is attached to the chart passed in, with -= first so it is
            // subscribed only once.
            chart.CustomDrawAxisLabel += BoxWhiskerCustomDrawAxisLabel;

            //箱ひげ図の見栄えの調整、X軸単位は[BOX_WHISLER_ITEM_X_STEP]を１単位とする。
            long boxWidth = (long)(((width * 10000) / 2));

            //箱ひげ図用目盛情報（日付、デバイス名）領域の用意
            _boxWhiskerAxisXLabels = new string[dataSource.Rows.Count];

            //X軸単位
            long X = 0;

            //ー中ー箱ひげ図作成用（中央値）ー中ー
            List<SeriesPoint> meadianList = new List<SeriesPoint>();
            // Per-box points for the four overlay series: first-quartile bars, third-quartile
            // bars, median marks and averages.
            List<SeriesPoint> boxList = new List<SeriesPoint>();
            List<SeriesPoint> upBox = new List<SeriesPoint>();
            List<SeriesPoint> aveList = new List<SeriesPoint>();
            List<SeriesPoint> outierList = new List<SeriesPoint>();
            
            // Rows are taken in table order; each drawn box occupies the next multiple of
            // BOX_WHISLER_ITEM_X_STEP.
            foreach (DataRow row in dataSource.AsEnumerable())
            {
                // With item axes only rows whose Id belongs to a checked point are drawn; with
                // date axes every row is considered.
                if (this.PanelData.AxisX != PanelData.Axis.ITEM
                    || ((PanelData.PointList.Find(item => item.IdString == (string)row["Id"])).Check))
                {
                    // A row lacking any statistic does not advance X, so its label slot is
                    // overwritten by the next drawn row.
                    long labelIdx = X / BOX_WHISLER_ITEM_X_STEP;
                    // A non-string Name leaves the slot null.
                    _boxWhiskerAxisXLabels[labelIdx] = row["Name"] as string;
                    //計測データが入っている行に対して箱ひげ図の生成処理を行う
                    if (row["Name"] != System.DBNull.Value && row["median"] != System.DBNull.Value && row["Quartile1"] != System.DBNull.Value &&
                        row["Quartile3"] != System.DBNull.Value && row["min"] != System.DBNull.Value && row["max"] != System.DBNull.Value &&
                        row["ave"] != System.DBNull.Value && row["outlier"] != System.DBNull.Value)
                    {
                        // The statistic cells must hold doubles, and "outlier" must hold a
                        // List<double>.
                        double median = (double)row["median"];
                        double q1 = (double)row["Quartile1"];
                        double q3 = (double)row["Quartile3"];
                        double min = (double)row["min"];
                        double max = (double)row["max"];
                        double ave = (double)row["ave"];
                        // The outliers are copied into an array here for the loop below.
                        double[] outlier = ((List<double>)row["outlier"]).ToArray();

                        ArrayList data = new ArrayList();
                        // 箱ひげの線を描くのに必要な点のxy値を作成する
                        data.Add(new SeriesPoint(X, new double[] { min }));
                        // Ten points trace one whisker as a scatter line: a cap across min, up
                        // through q1 and q3 to max, and a cap across max. With X 10000 and
                        // boxWidth 1500, the caps span 8500 to 11500.
                        data.Add(new SeriesPoint(X - boxWidth, new double[] { min }));
                        data.Add(new SeriesPoint(X + boxWidth, new double[] { min }));
                        data.Add(new SeriesPoint(X, new double[] { min }));
                        data.Add(new SeriesPoint(X, new double[] { q1 }));
                        data.Add(new SeriesPoint(X, new double[] { q3 }));
                        data.Add(new SeriesPoint(X, new double[] { max }));
                        data.Add(new SeriesPoint(X - boxWidth, new double[] { max }));
                        data.Add(new SeriesPoint(X + boxWidth, new double[] { max }));
                        data.Add(new SeriesPoint(X, new double[] { max }));

                        string name;
                        // The series name is the date as a short date string, or the row Id.
                        // BoxCustomDrawCrosshair later matches rows against this same text.
                        if (this.PanelData.AxisX == PanelData.Axis.DATE)
                        {
                            name = DateTime.Parse((string)row["Name"]).ToShortDateString();
                        }
                        else
                        {
                            name = (string)row["Id"];
                        }
                        // Two rows with the same name feed the same cached table, so their points
                        // end up together.
                        useSerieNames.Add(name);

                        // 箱ひげを作成する。
                        Series series = AddSeries(chart, data.ToArray(typeof(SeriesPoint)) as SeriesPoint[], name, ViewType.ScatterLine, isUpdatePanelData);
                        // Whisker points are not highlighted under the crosshair.
                        series.CrosshairHighlightPoints = DefaultBoolean.False;
                        // X軸の目盛り間隔を数値で指定する
                        ((LineSeriesView)series.View).AxisX.NumericScaleOptions.GridSpacing = 10000;
                        ((LineSeriesView)series.View).Color = serieColor;
                        ((LineSeriesView)series.View).LineStyle.Thickness = 1;

                        // median, q1, q3のグリッド線を入力するListに格納する
                        if ((q3 - median >= 0) && (median - q1 >= 0))
                        {
                            // The box is drawn only when q1 ≤ median ≤ q3. It is split into a
                            // q1-to-median bar and a q3-to-median bar, with a zero-height bar at
                            // the median drawn as a line by its border.
                            meadianList.Add(new SeriesPoint(X, new double[] { q1, median }));
                            boxList.Add(new SeriesPoint(X, new double[] { q3, median }));
                            upBox.Add(new SeriesPoint(X, new double[] { median, median }));
                            aveList.Add(new SeriesPoint(X, new double[] { ave }));

                            // 外れ値があるときのみ格納する
                            if (row["outlier"] != System.DBNull.Value && outlier.Length != 0)
                            {
                                foreach (var outliervalue in outlier)
                                {
                                    outierList.Add(new SeriesPoint(X, new double[] { outliervalue }));
                                }
                            }
                        }
                        // Advances to the next slot only after a complete row, so the boxes have
                        // no gaps for empty rows.
                        X = X + BOX_WHISLER_ITEM_X_STEP;
                    }
                }
            }

            #region 中央箱ひげを作成する
            // The overlay series are added only when a diagram exists. Afterwards every series not
            // named in useSerieNames, including stale boxes from an earlier data set, is removed.
            if (Diagram != null)
            {
                // X軸のグリッド線を表示する
                ((AxisBase)((XYDiagram)Diagram).AxisX).GridLines.Visible = true;
                //補助目盛りを表示しない
                ((XYDiagram)Diagram).AxisX.Tickmarks.MinorVisible = false;
                ((XYDiagram)Diagram).AxisX.Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);
                ((AxisY)((XYDiagram)Diagram).AxisY).Label.Font = new Font(Constant.FONT_NAME, 9F, FontStyle.Regular);

                // The palette's first colour fills the quartile boxes and outliers.
                PaletteEntry[] entries = base.GetPaletteEntries(1);

                // 前四分位点
                if (meadianList.Count > 0)
                {
                    useSerieNames.Add(Constant.GRAPH_DATA_COLUMN_FIRST_QUARTILE);
                    // Each bar's width is boxWidth × 2, the same span as the whisker caps, so
                    // boxes line up with their whiskers.
                    Series q1 = AddSeries(chart, meadianList.ToArray(), Constant.GRAPH_DATA_COLUMN_FIRST_QUARTILE, ViewType.RangeBar, isUpdatePanelData);
                    q1.ShowInLegend = false;
                    ((BarSeriesView)q1.View).BarWidth = boxWidth * 2;
                    ((BarSeriesView)q1.View).Border.Color = entries[0].Color;
                    ((BarSeriesView)q1.View).Border.Thickness = 1;
                    ((BarSeriesView)q1.View).FillStyle.FillMode = FillMode.Solid;
                    ((BarSeriesView)q1.View).Color = entries[0].Color;
                }
                // 後四分位点
                if (boxList.Count > 0)
                {
                    useSerieNames.Add(Constant.GRAPH_DATA_COLUMN_THIRD_QUARTILE);
                    // The third-quartile bars share the same colour and width, so the two halves
                    // read as one box.
                    Series q3 = AddSeries(chart, boxList.ToArray(), Constant.GRAPH_DATA_COLUMN_THIRD_QUARTILE, ViewType.RangeBar, isUpdatePanelData);
                    q3.ShowInLegend = false;
                    ((BarSeriesView)q3.View).BarWidth = boxWidth * 2;
                    ((BarSeriesView)q3.View).Border.Color = entries[0].Color;
                    ((BarSeriesView)q3.View).Border.Thickness = 1;
                    ((BarSeriesView)q3.View).FillStyle.FillMode = FillMode.Solid;
                    ((BarSeriesView)q3.View).Color = entries[0].Color;
                }
                // 中央値
                if (upBox.Count > 0)
                {
                    useSerieNames.Add(Constant.GRAPH_DATA_COLUMN_MEDIAN);
                    // Zero-height bars from median to median, in the window-text colour.
                    Series upbox = AddSeries(chart, upBox.ToArray(), Constant.GRAPH_DATA_COLUMN_MEDIAN, ViewType.RangeBar, isUpdatePanelData);
                    upbox.ShowInLegend = false;
                    ((BarSeriesView)upbox.View).BarWidth = boxWidth * 2;
                    ((BarSeriesView)upbox.View).Border.Color = serieColor;
                    ((BarSeriesView)upbox.View).Border.Thickness = 1;
                    ((BarSeriesView)upbox.View).FillStyle.FillMode = FillMode.Solid;
                    ((BarSeriesView)upbox.View).Color = serieColor;
                }
                // 平均値
                if (aveList.Count > 0)
                {
                    useSerieNames.Add(Constant.GRAPH_DATA_COLUMN_AVERAGE);
                    // Averages are cross markers and are excluded from the crosshair.
                    Series ave = AddSeries(chart, aveList.ToArray(), Constant.GRAPH_DATA_COLUMN_AVERAGE, ViewType.Point, isUpdatePanelData);
                    ave.ShowInLegend = false;
                    ave.CrosshairEnabled = DefaultBoolean.False;
                    ((PointSeriesView)ave.View).Color = serieColor;
                    ((PointSeriesView)ave.View).PointMarkerOptions.Kind = MarkerKind.Cross;
                }
                // 外れ値
                if (outierList.Count > 0)
                {
                    useSerieNames.Add(Constant.GRAPH_DATA_COLUMN_OUTLIER);
                    // Outliers are points in the palette colour, also excluded from the crosshair.
                    Series outier = AddSeries(chart, outierList.ToArray(), Constant.GRAPH_DATA_COLUMN_OUTLIER, ViewType.Point, isUpdatePanelData);
                    outier.ShowInLegend = false;
                    outier.CrosshairEnabled = DefaultBoolean.False;
                    ((PointSeriesView)outier.View).Color = entries[0].Color;
                }

                // カーソル移動座標の表示を制御
                CustomDrawCrosshair -= BoxCustomDrawCrosshair;
                // Re-attached each build; -= first keeps a single subscription.
                CustomDrawCrosshair += BoxCustomDrawCrosshair;

            }
            #endregion

            //データが無い系列は画面から削除
            Series.Where(s => !useSerieNames.Contains(s.Name)).ToList().ForEach(s => Series.Remove((Series)s));
        }

        /// <summary>
        /// 箱ひげ図のX軸目盛り捜査
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BoxWhiskerCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            //X軸の目盛りを日付、IDに変換する
            if (e.Item.Axis is AxisX)
            {
                // Maps an X tick back to its row label. Tick 20000 gives slot 2; tick 15000 leaves
                // a remainder, and negative or out-of-range ticks also get empty text.
                long axisValue = (long)((double)e.Item.AxisValue);
                int labelIndex = 0;
                labelIndex = (int)(axisValue / BOX_WHISLER_ITEM_X_STEP);
                int labelLength = _boxWhiskerAxisXLabels.Count();
                if (labelIndex < labelLength && (double)(axisValue % BOX_WHISLER_ITEM_X_STEP) == 0 &&
                    axisValue >= 0)
                {
                    if (this.PanelData.AxisX == PanelData.Axis.DATE)
                    {
                        DateTime date;
                        // A date label that does not parse is shown as empty text.
                        if (DateTime.TryParse(_boxWhiskerAxisXLabels[labelIndex], out date))
                        {
                            e.Item.Text = date.ToShortDateString();
                        }
                        else
                        {
                            e.Item.Text = "";
                        }
                    }
                    else
                    {
                        // Item labels show the stored Name as is.
                        e.Item.Text = _boxWhiskerAxisXLabels[labelIndex];
                    }
                }
                else
                {
                    e.Item.Text = "";
                }
            }
        }

        /// <summary>
        /// 箱ひげ内系列追加処理
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="points"></param>
        /// <param name="seriesName"></param>
        /// <param name="typeGraphique"></param>
        private Series AddSeries(ChartControl chart, SeriesPoint[] points, string seriesName, ViewType typeGraphique, bool isUpdatePanelData)
        {
            // 引数のチェック
            if (chart == null)
            {
                // The arguments are checked before any table or series is touched.
                throw new ArgumentNullException();
            }
            if (points == null)
            {
                throw new ArgumentNullException();
            }
            if (seriesName == null)
            {
                throw new ArgumentNullException();
            }
            // Rows are appended to the cached table for this name, which is created empty on first
            // use in each build.
            System.Data.DataTable serieDataTable = ConstruireDataTableSerie(seriesName, false, true, true);
            object[] dataRow = null;
            // Null points are skipped. Each point becomes a row of element, X, first value and
            // second value, with 0 as the second value for single-value points.
            foreach (SeriesPoint point in points)
            {
                if (point != null)
                {
                    if (point.Values.Length > 1)
                    {
                        // Range bars carry two values, for example q1 and median.
                        dataRow = new object[] { seriesName, point.Argument, point.Values[0], point.Values[1] };
                    }
                    else
                    {
                        dataRow = new object[] { seriesName, point.Argument, point.Values[0], 0 };
                    }
                    // The string argument is converted to the Int64 column, so arguments must be
                    // whole numbers such as -1500 or 10000.
                    serieDataTable.Rows.Add(dataRow);
                }
            }

            // createseries
            Series serie = CreerSerie(chart, seriesName, typeGraphique, seriesName, false, "valeurX", new string[] { "valeurY", "valeurErreur" }, false, serieDataTable, isUpdatePanelData);

            // グループヘッダーを表示
            chart.CrosshairOptions.ShowGroupHeaders = true;
            // Group headers are turned on for the whole chart, which the box crosshair relies on
            // to show the box name.
            return serie;
        }

        /// <summary>
        /// Créer une série : 系列を作成（既存グラフの入替時は同名の系列のデータを入れ替える）
        /// </summary>
        /// <param name="filtreElement">"element" 列で絞り込む値（null は絞り込まない）</param>
        /// <param name="isAxeXDate">X 軸が日付か数値か</param>
        /// <param name="afficherEtiquettes">点のラベルを表示する</param>
        private Series CreerSerie(ChartControl chart, string nomSerie, ViewType typeGraphique, string filtreElement, bool isAxeXDate,
            string membreX, string[] membresY, bool afficherEtiquettes, System.Data.DataTable donnees, bool isUpdatePanelData)
        {
            // On a rebuild a new series is always created; on a data swap an existing series with
            // the same name is reused, and only its data source changes.
            Series serie = isUpdatePanelData ? null : chart.Series[nomSerie];
            if (serie == null)
            {
                // A new series is added to the chart immediately.
                serie = new Series(nomSerie, typeGraphique);
                chart.Series.Add(serie);
                // Box series use numeric arguments, because isAxeXDate is passed as false.
                serie.ArgumentScaleType = isAxeXDate ? ScaleType.DateTime : ScaleType.Numerical;
                serie.ArgumentDataMember = membreX;
                // 範囲棒は2値（下端・上端）、その他は1値
                serie.ValueDataMembers.AddRange(membresY.Take(serie.ValueDataMembers.Count).ToArray());
                // The filter limits the series to rows whose element column equals the series
                // name.
                if (filtreElement != null)
                {
                    serie.DataFilters.Add("element", "System.String", DataFilterCondition.Equal, filtreElement);
                }
                serie.LabelsVisibility = afficherEtiquettes ? DefaultBoolean.True : DefaultBoolean.False;
            }
            // The data source is set on both paths, so a reused series shows the freshly built
            // rows.
            serie.DataSource = donnees;
            return serie;
        }

        /// <summary>
        /// Construire DataTable contenu de la série
        /// </summary>
        /// <param name="seriesName">Nom de la série     :シリーズ名</param>
        /// <param name="isAxeXDate">Is the axis X is a date or numerical value :x 軸は値または日付だと数値表示</param>
        /// <param name="valeurErreur">Is valueError contains in data :valueerrorデータが入っている</param>
        /// <param name="presenceAxeX">Does the data have serie Xaxis present :データ X がシリーズ x 軸を持っている</param>
        private System.Data.DataTable ConstruireDataTableSerie(string seriesName, bool isAxeXDate, bool valeurErreur, bool presenceAxeX)
        {
            // Each series name gets one table per build; later calls return the same table with
            // its rows so far.
            if (!_boxWiskerDataTables.ContainsKey(seriesName))
            {
                _boxWiskerDataTables[seriesName] = new System.Data.DataTable("MyDataTable");
                _boxWiskerDataTables[seriesName].Columns.Add("element", typeof(string));
                if (presenceAxeX)
                {
                    if (!isAxeXDate)
                    {
                        // Numeric X values are stored as Int64.
                        _boxWiskerDataTables[seriesName].Columns.Add("valeurX", typeof(System.Int64)); //long型で「int」型じゃないと受け付けてくれない
                    }
                    else
                    {
                        _boxWiskerDataTables[seriesName].Columns.Add("valeurX", typeof(System.DateTime));
                    }
                }
                // valeurY holds the first value and valeurErreur the optional second value, the
                // upper end for range bars.
                _boxWiskerDataTables[seriesName].Columns.Add("valeurY", typeof(System.Double));
                // データに含まれる場合
                if (valeurErreur)
                {
                    _boxWiskerDataTables[seriesName].Columns.Add("valeurErreur", typeof(System.Double));
                }
            }

            return _boxWiskerDataTables[seriesName];
        }

        /// <summary>
        /// Draws the least-squares line across the X range of the scatter data as a two-point
        /// series named "Approximated", created once and then reused.
        /// </summary>
        private void DrawApproximatedSeries(ChartControl chart, List<PanelData.PointData> pointList)
        {
            // The X range is taken from the X item's column, over rows where X is not DBNull.
            double min = double.MaxValue;
            double max = double.MinValue;

            // 最大、最小の計測値
            foreach (DataRow row in ((DataTable)_dataSource).AsEnumerable())
            {
                if (row[string.Format("{0}", pointList[0].IdString)] != System.DBNull.Value)
                {
                    Double point = (Double)row[string.Format("{0}", pointList[0].IdString)];
                    if (point < min)
                    {
                        min = point;
                    }
                    if (point > max)
                    {
                        max = point;
                    }
                }
            }

            // The series is looked up by name and created only when missing, so repeated data
            // assignments reuse the same series.
            if (chart.Series["Approximated"] == null)
            {
                Series series = new Series("Approximated", ViewType.Line);
                series.ArgumentScaleType = ScaleType.Numerical;
                series.ValueScaleType = ScaleType.Numerical;
                series.LabelsVisibility = DefaultBoolean.False;
                series.CrosshairEnabled = DefaultBoolean.False;
                ((LineSeriesView)series.View).MarkerVisibility = DefaultBoolean.False;
                chart.Series.Add(series);
            }
            // Old endpoints are cleared, so the line always has exactly two points.
            chart.Series["Approximated"].Points.Clear();
            // Each endpoint's Y comes from ApproximateStraight, which refits the line on each
            // call.
            chart.Series["Approximated"].Points.Add(new SeriesPoint(min, new double[] { ApproximateStraight(chart, pointList, min) }));
            chart.Series["Approximated"].Points.Add(new SeriesPoint(max, new double[] { ApproximateStraight(chart, pointList, max) }));
        }

        /// <summary>
        /// 最小二乗法で近似直線の値を求める。
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="pointList"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        private double ApproximateStraight(ChartControl chart, List<PanelData.PointData> pointList, double x)
        {
            // Fits y = a·x + b by least squares over rows where both X and Y cells are non-null.
            // With no such row, count is 0 and the result is NaN.
            int count = 0;
            double xAve = 0;
            double yAve = 0;
            double xTemp = xAve;
            double xyTemp = xAve;
            double xySum = xAve;
            double xSum = xAve;
            double ySum = xAve;
            double a;
            double b;

            // 平均値を求める
            foreach (DataRow row in ((DataTable)_dataSource).AsEnumerable())
            {
                // First pass: sums for the means.
                if (row[pointList[0].IdString] != System.DBNull.Value && row[pointList[1].IdString] != System.DBNull.Value)
                {
                    double xValue = (double)row[pointList[0].IdString];
                    double yValue = (double)row[pointList[1].IdString];

                    xAve = xAve + xValue;
                    yAve = yAve + yValue;
                    count++;
                }
            }
            // Averages taken over the complete rows only.
            xAve = xAve / count;
            yAve = yAve / count;

            // Second pass: centred cross and square sums.
            foreach (DataRow row in ((DataTable)_dataSource).AsEnumerable())
            {
                if (row[pointList[0].IdString] != System.DBNull.Value && row[pointList[1].IdString] != System.DBNull.Value)
                {
                    double xValue = (double)row[pointList[0].IdString];
                    double yValue = (double)row[pointList[1].IdString];

                    xyTemp = xyTemp + ((xValue - xAve) * (yValue - yAve));
                    xSum = xSum + Math.Pow((xValue - xAve), 2);
                }
            }

            // 最小二乗法による分析
            a = xyTemp / xSum;
            // Slope is Sxy / Sxx and the intercept passes through the means. For (1,2), (2,4),
            // (3,6): means 2 and 4, Sxy 4, Sxx 2, so a = 2 and b = 0.
            b = yAve - a * xAve;

            // Returns the fitted Y at x.
            return a * x + b;
        }

        /// <summary>
        /// 相関係数を求める。
        /// </summary>
        /// <param name="pointList"></param>
        /// <returns></returns>
        private double CorrelationCoefficient(List<PanelData.PointData> pointList)
        {
            // Pearson correlation of the table's columns at positions 1 and 2, so the scatter
            // table must keep the X and Y values in those positions.
            int count = 0;
            double xAve = 0;
            double yAve = 0;
            double xTemp = xAve;
            double xyTemp = xAve;
            double xSum = xAve;
            double ySum = xAve;

            // グラフを表示するデータ
            foreach (DataRow row in ((DataTable)_dataSource).AsEnumerable())
            {
                // Rows where either cell is DBNull are skipped in both passes.
                if (row[1] != System.DBNull.Value && row[2] != System.DBNull.Value)
                {
                    double xItemValue = (double)row[1];
                    double yItemValue = (double)row[2];

                    xAve = xAve + xItemValue;
                    yAve = yAve + yItemValue;
                    count++;
                }
            }
            // With no complete rows, count is 0, the means are NaN, and so is the result.
            xAve = xAve / count;
            yAve = yAve / count;

            foreach (DataRow row in ((DataTable)_dataSource).AsEnumerable())
            {
                if (row[1] != System.DBNull.Value && row[2] != System.DBNull.Value)
                {
                    double xItemValue = (double)row[1];
                    double yItemValue = (double)row[2];

                    xyTemp = xyTemp + ((xItemValue - xAve) * (yItemValue - yAve));
                    xSum = xSum + Math.Pow((xItemValue - xAve), 2);
                    ySum = ySum + Math.Pow((yItemValue - yAve), 2);
                }
            }

            // Equivalent to Sxy / sqrt(Sxx·Syy). For (1,2), (2,4), (3,6): Sxy 4, Sxx 2, Syy 8, so
            // r = 4 / 4 = 1.
            return (xyTemp / count) / (Math.Sqrt(xSum / count) * Math.Sqrt(ySum / count));
        }

    }
}
