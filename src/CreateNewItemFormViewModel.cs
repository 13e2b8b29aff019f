/*
 * Holds the editable state of a graph-creation form: a PanelData object describing the graph being
 * built, plus the labels, item arrays, visibility flags and enable flags the form binds to.
 * ChangeGraphType resets the axis options, the legend and each point's chart type for the chosen
 * analysis method, and it sets all three periods to the current hour. ChangeAxisX, ChangeAxisY,
 * ChangeInterval and ChangeDivisionNumber then refine that state, and they may trim PointList to
 * the number of points the chosen layout accepts. ChangePointList rebuilds PointList from
 * tree-node tags, SetTreeList fills tree lists from PointList, and ChangePointGraphType keeps the
 * chart types of the points consistent with one another. Several methods branch on
 * GraphData.Graph, GraphData.AxisY or GraphData.DisplayInterval, so the order of calls changes the
 * result.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using EdgeApp.Common;
using System;
using System.Linq;

namespace EdgeApp
{
    /// <summary>
    /// The DevExpress POCO attribute means that an instance created through ViewModelSource raises
    /// property-change notifications for public virtual auto-properties. This is why every bindable
    /// member below is declared virtual.
    /// </summary>
    [POCOViewModel]
    public class CreateNewItemFormViewModel
    {
        /// <summary>
        /// The graph definition being built. Every Change method writes into it. PointList is
        /// changed in place (Clear, RemoveAll, RemoveRange), so any holder of the same list sees
        /// those edits.
        /// </summary>
        public virtual PanelData GraphData { get; set; }

        /// <summary>
        /// 分析方法
        /// </summary>
        /// <remarks>「グラフ種類」と同値</remarks>
        public virtual string AnalysisMethodLabel { get; set; }

        /// <summary>
        /// X軸带
        /// </summary>
        public virtual string AxisXLabel { get; set; }

        /// <summary>
        /// Y軸带
        /// </summary>
        public virtual string AxisYLabel { get; set; }

        /// <summary>
        /// X軸选项
        /// </summary>
        public virtual string[] AxisXItem { get; set; }

        /// <summary>
        /// Y軸选项
        /// </summary>
        public virtual string[] AxisYItem { get; set; }

        /// <summary>
        /// X軸选项选中
        /// </summary>
        public virtual string AxisXSelectedItem { get; set; }

        /// <summary>
        /// Y軸选项选中
        /// </summary>
        public virtual string AxisYSelectedItem { get; set; }

        /// <summary>
        /// X軸库显示标志
        /// </summary>
        public virtual bool AxisXBoxVisible { get; set; }

        /// <summary>
        /// Y軸库显示标志
        /// </summary>
        public virtual bool AxisYBoxVisible { get; set; }

        /// <summary>
        /// 階級数库显示标志
        /// </summary>
        public virtual bool DivisionNumberComboBoxVisible { get; set; }

        /// <summary>
        /// X軸文字
        /// </summary>
        public virtual string AxisXLabelEx { get; set; }

        /// <summary>
        /// Y軸文字
        /// </summary>
        public virtual string AxisYLabelEx { get; set; }

        /// <summary>
        /// Y軸带显示标志
        /// </summary>
        public virtual bool AxisYLabelVisible { get; set; }

        /// <summary>
        /// 間隔库使用设定
        /// </summary>
        public virtual bool IntervalComboBoxEnabled { get; set; }

        /// <summary>
        /// 間隔库Index
        /// </summary>
        public virtual int IntervalComboBoxSelectedIndex { get; set; }

        /// <summary>
        /// 「時」格式显示标志(「日」)
        /// </summary>
        public virtual bool SettingPeriodHourFirstVisible { get; set; }

        /// <summary>
        /// 「時」格式显示标志(「期間その２」「期間その３」)
        /// </summary>
        public virtual bool SettingPeriodHourVisible { get; set; }

        /// <summary>
        /// 「日」「月」「年」格式显示标志(「期間その２」「期間その３」)
        /// </summary>
        public virtual bool SettingPeriodDateVisible { get; set; }

        /// <summary>
        /// Calendar view for the period pickers, set by ChangeInterval: MonthView for the hour and
        /// day intervals, YearView for month, and CenturyView for year.
        /// </summary>
        public virtual VistaCalendarViewStyle ViewStyle { get; set; }

        /// <summary>
        /// Date format constant set together with ViewStyle in ChangeInterval. The hour and day
        /// intervals share the YYYYMMDD format.
        /// </summary>
        public virtual string FormatString { get; set; }

        /// <summary>
        /// Point-count limit written by ChangeAxisX and ChangeAxisY, as either 1 or 12.
        /// ChangeGraphType does not reset it, so it keeps the last axis choice until an axis method
        /// runs again.
        /// </summary>
        public virtual int TargetPointLimit { get; set; }

        /// <summary>
        /// 选中的機器Index
        /// </summary>
        public virtual int MeasurePointComboBoxSelectedIndex { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateNewItemFormViewModel()
        {
            // Created here so every Change method can dereference GraphData without a null check.
            this.GraphData = new PanelData();
            this.MeasurePointComboBoxSelectedIndex = 0;
        }

        /// <summary>
        ///  グラフ種類を変更箇所
        /// </summary>
        /// <param name="graphType"></param>
        public void ChangeGraphType(PanelData.GraphType graphType)
        {
            // Stored before branching because the per-point loops below copy GraphData.Graph into
            // each point, and ChangeAxisX, ChangeAxisY and SetTreeList later branch on this value.
            this.GraphData.Graph = graphType;
            // Each branch below rewrites the full set of form fields for one analysis method. A
            // GraphType matched by none of them, such as LINE or BAR, updates only GraphData.Graph
            // and the period dates at the end, and leaves the previous labels and flags in place.
            if (graphType == PanelData.GraphType.TIME_SERIES)
            {
                this.AnalysisMethodLabel = Common.Constant.GRAPH_CREATE_TYPE_TIME_SERIES;
                this.AxisXLabel = Common.Constant.GRAPH_CREATE_LABEL_ITEM_AXIS_X;
                this.AxisYLabel = Common.Constant.GRAPH_CREATE_LABEL_COMPARISON_METHOD;
                this.AxisXItem = new string[1] { Common.Constant.GRAPH_CREATE_ITEM_TIME };
                // For a time series the X item is fixed to time, while Y offers comparison by
                // point or by date. The first entry of each array is preselected.
                this.AxisYItem = new string[2] { Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_POINT, Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_DATE };
                this.AxisXSelectedItem = this.AxisXItem[0];
                this.AxisYSelectedItem = this.AxisYItem[0];
                this.AxisXBoxVisible = true;
                this.DivisionNumberComboBoxVisible = false;
                this.AxisYBoxVisible = true;
                this.AxisYLabelVisible = true;
                // Only the combo index is set here; ChangeInterval is not called, so
                // GraphData.DisplayInterval, ViewStyle and FormatString keep their earlier values
                // until the form calls ChangeInterval. In ChangeInterval, index 1 maps to DAY.
                this.IntervalComboBoxSelectedIndex = 1;
                this.IntervalComboBoxEnabled = true;
                this.GraphData.LegendExist = DevExpress.Utils.DefaultBoolean.True;
                // Default series type per point: a point whose ParentId is 1001, or whose Type is
                // MEAS_DATA, becomes BAR, and any other point becomes LINE. For example, ParentId
                // 5 with Type MEAS_DATA gives BAR, while ParentId 5 with another Type gives LINE.
                foreach (PanelData.PointData data in this.GraphData.PointList)
                {
                    if (data.ParentId != 1001
                        && data.Type != (int)PanelData.PointType.MEAS_DATA)
                    {
                        data.Graph = PanelData.GraphType.LINE;
                    }
                    else
                    {
                        data.Graph = PanelData.GraphType.BAR;
                    }
                }
            }
            else if (graphType == PanelData.GraphType.BOX)
            {
                // Box layout: comparison method on X, with the Y combo and label hidden. The
                // interval combo is reset to index 0 and disabled, and, unlike pie, rank and
                // pareto, no points are removed.
                this.AnalysisMethodLabel = Common.Constant.GRAPH_CREATE_TYPE_BOX;
                this.AxisXLabel = Common.Constant.GRAPH_CREATE_LABEL_COMPARISON_METHOD;
                this.AxisYLabel = "";
                this.AxisXItem = new string[2] { Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_POINT, Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_DATE };
                // Y gets a single empty string instead of an empty array, so code that reads
                // AxisYItem[0], as the rank branch does, still finds an element.
                this.AxisYItem = new string[1] { "" };
                this.AxisXSelectedItem = this.AxisXItem[0];
                this.AxisYSelectedItem = "";
                this.AxisXBoxVisible = true;
                this.DivisionNumberComboBoxVisible = false;
                this.AxisYBoxVisible = false;
                this.AxisYLabelVisible = false;
                this.IntervalComboBoxSelectedIndex = 0;
                this.IntervalComboBoxEnabled = false;
                this.GraphData.LegendExist = DevExpress.Utils.DefaultBoolean.True;
                foreach (PanelData.PointData data in this.GraphData.PointList)
                {
                    data.Graph = this.GraphData.Graph;
                }
            }
            else if (graphType == PanelData.GraphType.PIE)
            {
                // Pie layout matches box except that the interval combo stays enabled at index 1,
                // and calculated points are dropped.
                this.AnalysisMethodLabel = Common.Constant.GRAPH_CREATE_TYPE_PIE;
                this.AxisXLabel = Common.Constant.GRAPH_CREATE_LABEL_COMPARISON_METHOD;
                this.AxisYLabel = "";
                this.AxisXItem = new string[2] { Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_POINT, Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_DATE };
                this.AxisYItem = new string[1] { "" };
                this.AxisXSelectedItem = this.AxisXItem[0];
                this.AxisYSelectedItem = "";
                this.AxisXBoxVisible = true;
                this.DivisionNumberComboBoxVisible = false;
                this.AxisYBoxVisible = false;
                this.AxisYLabelVisible = false;
                this.IntervalComboBoxSelectedIndex = 1;
                this.IntervalComboBoxEnabled = true;
                this.GraphData.LegendExist = DevExpress.Utils.DefaultBoolean.True;
                // CALC_DATA points are removed before the loop assigns types, so the list then
                // holds only other types. Switching back to another graph type does not restore
                // the removed points.
                this.GraphData.PointList.RemoveAll(point => point.Type == (int)PanelData.PointType.CALC_DATA);
                foreach (PanelData.PointData data in this.GraphData.PointList)
                {
                    data.Graph = this.GraphData.Graph;
                }
            }
            else if (graphType == PanelData.GraphType.RANK)
            {
                // Rank layout matches pie: comparison method on X, Y hidden, interval index 1, and
                // CALC_DATA points removed.
                this.AnalysisMethodLabel = Common.Constant.GRAPH_CREATE_TYPE_RANK;
                this.AxisXLabel = Common.Constant.GRAPH_CREATE_LABEL_COMPARISON_METHOD;
                this.AxisYLabel = "";
                this.AxisXItem = new string[2] { Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_POINT, Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_DATE };
                this.AxisYItem = new string[1] { "" };
                this.AxisXSelectedItem = this.AxisXItem[0];
                this.AxisYSelectedItem = this.AxisYItem[0];
                this.AxisXBoxVisible = true;
                this.DivisionNumberComboBoxVisible = false;
                this.AxisYBoxVisible = false;
                this.AxisYLabelVisible = false;
                this.IntervalComboBoxSelectedIndex = 1;
                this.IntervalComboBoxEnabled = true;
                this.GraphData.LegendExist = DevExpress.Utils.DefaultBoolean.True;
                this.GraphData.PointList.RemoveAll(point => point.Type == (int)PanelData.PointType.CALC_DATA);
                foreach (PanelData.PointData data in this.GraphData.PointList)
                {
                    data.Graph = this.GraphData.Graph;
                }
            }
            else if (graphType == PanelData.GraphType.SCATTER)
            {
                // Scatter uses the point item on both axes, so both combos stay visible.
                this.AnalysisMethodLabel = Common.Constant.GRAPH_CREATE_TYPE_SCATTER;
                this.AxisXLabel = Common.Constant.GRAPH_CREATE_LABEL_AXIS_X;
                this.AxisYLabel = Common.Constant.GRAPH_CREATE_LABEL_AXIS_Y;
                this.AxisXItem = new string[1] { Common.Constant.GRAPH_CREATE_ITEM_POINT };
                this.AxisYItem = new string[1] { Common.Constant.GRAPH_CREATE_ITEM_POINT };
                this.AxisXSelectedItem = this.AxisXItem[0];
                this.AxisYSelectedItem = this.AxisXItem[0];
                this.AxisXBoxVisible = true;
                this.DivisionNumberComboBoxVisible = false;
                this.AxisYBoxVisible = true;
                this.AxisYLabelVisible = true;
                this.IntervalComboBoxSelectedIndex = 1;
                this.IntervalComboBoxEnabled = true;
                // The only branch that turns the legend off; every other branch sets it to True.
                this.GraphData.LegendExist = DevExpress.Utils.DefaultBoolean.False;
                foreach (PanelData.PointData data in this.GraphData.PointList)
                {
                    data.Graph = this.GraphData.Graph;
                }
            }
            else if (graphType == PanelData.GraphType.HISTOGRAM)
            {
                // Histogram hides the X item combo and shows the class-count combo in its place,
                // with the X label set to the division caption.
                this.AnalysisMethodLabel = Common.Constant.GRAPH_CREATE_TYPE_HISTOGRAM;
                this.AxisXLabel = Common.Constant.GRAPH_CREATE_LABEL_DIVISION;
                this.AxisYLabel = "";
                this.AxisXItem = new string[1] { "" };
                this.AxisYItem = new string[1] { "" };
                this.AxisXSelectedItem = "";
                this.AxisYSelectedItem = "";
                this.AxisXBoxVisible = false;
                this.DivisionNumberComboBoxVisible = true;
                this.AxisYBoxVisible = false;
                this.AxisYLabelVisible = false;
                this.IntervalComboBoxSelectedIndex = 0;
                this.IntervalComboBoxEnabled = true;
                
                // A class count of ZERO is replaced with TEN, so a histogram always starts with a
                // nonzero count. A count that is already nonzero is kept.
                if (this.GraphData.DivisionNumber == PanelData.Division.ZERO)
                {
                    this.GraphData.DivisionNumber = PanelData.Division.TEN;
                }
                this.GraphData.LegendExist = DevExpress.Utils.DefaultBoolean.True;
                foreach (PanelData.PointData data in this.GraphData.PointList)
                {
                    data.Graph = this.GraphData.Graph;
                }
            }
            else if (graphType == PanelData.GraphType.PARETO)
            {
                // Pareto layout matches pie and rank, including the removal of CALC_DATA points.
                this.AnalysisMethodLabel = Common.Constant.GRAPH_CREATE_TYPE_PARETO;
                this.AxisXLabel = Common.Constant.GRAPH_CREATE_LABEL_COMPARISON_METHOD;
                this.AxisYLabel = "";
                this.AxisXItem = new string[2] { Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_POINT, Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_DATE };
                this.AxisYItem = new string[1] { "" };
                this.AxisXSelectedItem = this.AxisXItem[0];
                this.AxisYSelectedItem = "";
                this.AxisXBoxVisible = true;
                this.DivisionNumberComboBoxVisible = false;
                this.AxisYBoxVisible = false;
                this.AxisYLabelVisible = false;
                this.IntervalComboBoxSelectedIndex = 1;
                this.IntervalComboBoxEnabled = true;
                this.GraphData.LegendExist = DevExpress.Utils.DefaultBoolean.True;
                this.GraphData.PointList.RemoveAll(point => point.Type == (int)PanelData.PointType.CALC_DATA);
                foreach (PanelData.PointData data in this.GraphData.PointList)
                {
                    data.Graph = this.GraphData.Graph;
                }
            }

            // All six period bounds are set to the current local time cut down to the hour, so
            // from and to start out equal. For example, 14:37:52 on a given day becomes 14:00:00
            // on that day for each field.
            this.GraphData.FromDate1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
            this.GraphData.FromDate2 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
            this.GraphData.FromDate3 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
            this.GraphData.ToDate1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
            this.GraphData.ToDate2 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
            this.GraphData.ToDate3 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
        }

        /// <summary>
        /// X軸を変更箇所
        /// </summary>
        /// <param name="axis"></param>
        public void ChangeAxisX(PanelData.Axis axis)
        {
            // The axis is stored in every case. The time-series and scatter branches ignore its
            // value when choosing labels.
            this.GraphData.AxisX = axis;
            if (this.GraphData.Graph == PanelData.GraphType.TIME_SERIES)
            {
                this.AxisXSelectedItem = Common.Constant.GRAPH_CREATE_ITEM_TIME;
                this.AxisXLabelEx = Common.Constant.GRAPH_CREATE_ITEM_TIME;
            }
            else if (this.GraphData.Graph == PanelData.GraphType.SCATTER)
            {
                this.AxisXSelectedItem = Common.Constant.GRAPH_CREATE_ITEM_POINT;
                this.AxisXLabelEx = Common.Constant.GRAPH_CREATE_ITEM_POINT;
                this.TargetPointLimit = 1;
                // Scatter keeps only the first two points. ChangePointList(nodesX, nodesY) adds X
                // points before Y points, which is the order these two are expected to follow. For
                // example, 5 points gives RemoveRange(2, 3), leaving indexes 0 and 1.
                if (this.GraphData.PointList.Count > 2)
                {
                    this.GraphData.PointList.RemoveRange(2, this.GraphData.PointList.Count - 2);
                }
            }
            else
            {
                // An axis whose underlying enum value is 0 is treated as comparison by date, which
                // allows a single point. Any other value is treated as comparison by point.
                if (axis == 0)
                {
                    this.AxisXSelectedItem = Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_DATE;
                    this.AxisXLabelEx = Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_DATE;
                    this.TargetPointLimit = 1;
                    // Trims to one point. For example, 4 points gives RemoveRange(1, 3), and a
                    // list of 0 or 1 points is left alone.
                    if (this.GraphData.PointList.Count > 1)
                    {
                        this.GraphData.PointList.RemoveRange(1, this.GraphData.PointList.Count - 1);
                    }
                }
                else
                {
                    this.AxisXSelectedItem = Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_POINT;
                    this.AxisXLabelEx = Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_POINT;
                    // A histogram allows one point even when comparing by point, and the extra
                    // points are removed at once. Other graph types get a limit of 12, but the
                    // list is not trimmed here.
                    if (this.GraphData.Graph == PanelData.GraphType.HISTOGRAM)
                    {
                        this.TargetPointLimit = 1;
                        if (this.GraphData.PointList.Count > 1)
                        {
                            this.GraphData.PointList.RemoveRange(1, this.GraphData.PointList.Count - 1);
                        }
                    }
                    else
                    {
                        this.TargetPointLimit = 12;
                    }
                }
            }
        }

        /// <summary>
        /// Y軸を変更箇所
        /// </summary>
        /// <param name="axis"></param>
        public void ChangeAxisY(PanelData.Axis axis)
        {
            // The axis is stored before branching. ChangeInterval later reads GraphData.AxisY to
            // decide whether to show the hour fields.
            this.GraphData.AxisY = axis;
            if (this.GraphData.Graph == PanelData.GraphType.TIME_SERIES)
            {
                // Comparison by date on a time series allows only one point, enables the first
                // period and shows the date fields for the extra periods.
                if (axis == PanelData.Axis.COMP_DATE)
                {
                    this.AxisYSelectedItem = Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_DATE;
                    this.AxisYLabelEx = Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_DATE;
                    this.SettingPeriodDateVisible = true;
                    this.TargetPointLimit = 1;
                    this.GraphData.ExistDate1 = true;
                    if (this.GraphData.PointList.Count > 1)
                    {
                        this.GraphData.PointList.RemoveRange(1, this.GraphData.PointList.Count - 1);
                    }
                    // After trimming, a single STACK or FULLSTACK point is turned back into LINE
                    // or BAR using the same ParentId/Type rule as ChangeGraphType. An empty list
                    // skips this step.
                    if (this.GraphData.PointList.Count == 1)
                    {
                        if (this.GraphData.PointList[0].Graph == PanelData.GraphType.STACK
                            || this.GraphData.PointList[0].Graph == PanelData.GraphType.FULLSTACK
                            )
                        {
                            if (this.GraphData.PointList[0].ParentId != 1001
                            && this.GraphData.PointList[0].Type != (int)PanelData.PointType.MEAS_DATA)
                            {
                                this.GraphData.PointList[0].Graph = PanelData.GraphType.LINE;
                            }
                            else
                            {
                                this.GraphData.PointList[0].Graph = PanelData.GraphType.BAR;
                            }
                        }
                    }
                    // The hour fields appear only for the HOUR, HALF and QUARTER intervals. This
                    // reads the interval stored so far, so an interval chosen after this call is
                    // handled by ChangeInterval instead.
                    if (this.GraphData.DisplayInterval == PanelData.Interval.HOUR
                        || this.GraphData.DisplayInterval == PanelData.Interval.HALF
                        || this.GraphData.DisplayInterval == PanelData.Interval.QUARTER)
                    {
                        this.SettingPeriodHourVisible = true;
                    }
                    else
                    {
                        this.SettingPeriodHourVisible = false;
                    }
                }
                else
                {
                    // Comparison by point allows up to 12 points. It hides the extra-period date
                    // and hour fields, keeps only the first period active and turns periods 2 and
                    // 3 off. The point list is not trimmed.
                    this.AxisYSelectedItem = Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_POINT;
                    this.AxisYLabelEx = Common.Constant.GRAPH_CREATE_ITEM_COMPARISON_POINT;
                    this.TargetPointLimit = 12;
                    this.SettingPeriodDateVisible = false;
                    this.SettingPeriodHourVisible = false;
                    this.GraphData.ExistDate1 = true;
                    this.GraphData.ExistDate2 = false;
                    this.GraphData.ExistDate3 = false;
                }
            }
            else
            {
                // For a graph type other than time series, the point item and the single-period
                // state are used whatever axis value was passed; the value is only stored.
                this.AxisYSelectedItem = Common.Constant.GRAPH_CREATE_ITEM_POINT;
                this.AxisYLabelEx = Common.Constant.GRAPH_CREATE_ITEM_POINT;
                this.SettingPeriodDateVisible = false;
                this.SettingPeriodHourVisible = false;
                this.GraphData.ExistDate1 = true;
                this.GraphData.ExistDate2 = false;
                this.GraphData.ExistDate3 = false;
            }
        }

        /// <summary>
        /// 階級数を変更箇所
        /// </summary>
        /// <param name="number"></param>
        public void ChangeDivisionNumber(object number)
        {
            // The argument arrives as an object from the combo box. Null is rejected before
            // Convert.ToInt32, which throws its own exception for values that cannot be converted.
            if (number == null)
            {
                throw new ArgumentNullException();
            }
            // A value of 0 falls back to TEN, as in ChangeGraphType. Any other integer is cast to
            // Division without a range check, so an argument of 20 is stored as (Division)20
            // whether or not it names a member.
            if (Convert.ToInt32(number) == 0)
            {
                this.GraphData.DivisionNumber = PanelData.Division.TEN;
            }
            else
            {
                GraphData.DivisionNumber = (PanelData.Division)Convert.ToInt32(number);
            }
            // The X label text is updated only for a histogram, because only that layout shows the
            // class count as its X value.
            if (this.GraphData.Graph == PanelData.GraphType.HISTOGRAM)
            {
                this.AxisXLabelEx = number.ToString();
            }
        }

        /// <summary>
        /// 間隔を変更箇所
        /// </summary>
        /// <param name="index"></param>
        public void ChangeInterval(int index)
        {
            // Index mapping: 1 is DAY, 2 is MONTH and 3 is YEAR. Every other index, including 0
            // and out-of-range values, falls through to HOUR.
            this.IntervalComboBoxSelectedIndex = index;
            if (index == 1)
            {
                //日単位
                this.GraphData.DisplayInterval = PanelData.Interval.DAY;
                this.ViewStyle = VistaCalendarViewStyle.MonthView;
                this.FormatString = Common.Constant.TIME_FORMAT_YYYYMMDD;
                this.SettingPeriodHourFirstVisible = false;
                this.SettingPeriodHourVisible = false;
            }
            else if (index == 2)
            {
                //月単位
                this.GraphData.DisplayInterval = PanelData.Interval.MONTH;
                this.ViewStyle = VistaCalendarViewStyle.YearView;
                this.FormatString = Common.Constant.TIME_FORMAT_YYYYMM;
                this.SettingPeriodHourFirstVisible = false;
                this.SettingPeriodHourVisible = false;
            }
            else if (index == 3)
            {
                //年単位
                this.GraphData.DisplayInterval = PanelData.Interval.YEAR;
                this.ViewStyle = VistaCalendarViewStyle.CenturyView;
                this.FormatString = Common.Constant.TIME_FORMAT_YYYY;
                this.SettingPeriodHourFirstVisible = false;
                this.SettingPeriodHourVisible = false;
            }
            else
            {
                //1時間単位
                this.GraphData.DisplayInterval = PanelData.Interval.HOUR;
                this.ViewStyle = VistaCalendarViewStyle.MonthView;
                this.FormatString = Common.Constant.TIME_FORMAT_YYYYMMDD;
                this.SettingPeriodHourFirstVisible = true;
                // In the hour case the hour fields for the extra periods are turned on only when
                // comparing by date. Otherwise the flag keeps its previous value, whereas the day,
                // month and year branches always clear it.
                if (this.GraphData.AxisY == PanelData.Axis.COMP_DATE)
                {
                    this.SettingPeriodHourVisible = true;
                }
            }
        }

        /// <summary>
        /// Both bounds of the first period are cut down to the hour, so minutes, seconds and
        /// fractions are dropped. For example, 09:45 becomes 09:00. The rebuilt values carry
        /// DateTimeKind.Unspecified.
        /// </summary>
        public void ChangeDateFirst(DateTime fromDate, DateTime toDate)
        {
            this.GraphData.ToDate1 = new DateTime(toDate.Year, toDate.Month, toDate.Day, toDate.Hour, 0, 0);
            this.GraphData.FromDate1 = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, fromDate.Hour, 0, 0);
        }

        /// <summary>
        /// Same truncation to the hour, applied to the second period.
        /// </summary>
        public void ChangeDateSecond(DateTime fromDate, DateTime toDate)
        {
            this.GraphData.ToDate2 = new DateTime(toDate.Year, toDate.Month, toDate.Day, toDate.Hour, 0, 0);
            this.GraphData.FromDate2 = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, fromDate.Hour, 0, 0);
        }

        /// <summary>
        /// Same truncation to the hour, applied to the third period.
        /// </summary>
        public void ChangeDateThird(DateTime fromDate, DateTime toDate)
        {
            this.GraphData.ToDate3 = new DateTime(toDate.Year, toDate.Month, toDate.Day, toDate.Hour, 0, 0);
            this.GraphData.FromDate3 = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, fromDate.Hour, 0, 0);
        }

        /// <summary>
        /// Records whether the second period is used. ChangeAxisY clears this flag in its
        /// point-comparison and non-time-series paths.
        /// </summary>
        public void ChangeExistPeriodSecond(bool checkState)
        {
            this.GraphData.ExistDate2 = checkState;
        }

        /// <summary>
        /// Records whether the third period is used. ChangeAxisY clears this flag in the same paths
        /// as the second period.
        /// </summary>
        public void ChangeExistPeriodThird(bool checkState)
        {
            this.GraphData.ExistDate3 = checkState;
        }

        /// <summary>
        /// 指標を変更
        /// </summary>
        /// <param name="nodes"></param>
        public void ChangePointList(TreeListNodes nodes)
        {
            // Replaces PointList with the Tag of each node in the collection, in order; child
            // nodes are not visited. A Tag that is not a PointData makes the cast throw, which
            // happens after the list has already been cleared.
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }
            this.GraphData.PointList.Clear();
            foreach (TreeListNode node in nodes)
            {
                this.GraphData.PointList.Add((PanelData.PointData)node.Tag);
            }
        }

        /// <summary>
        /// 指標を変更
        /// </summary>
        /// <param name="nodesX"></param>
        /// <param name="nodesY"></param>
        public void ChangePointList(TreeListNodes nodesX, TreeListNodes nodesY)
        {
            // Both collections are checked before the list is cleared, so a null argument leaves
            // PointList untouched.
            if (nodesX == null)
            {
                throw new ArgumentNullException();
            }
            if (nodesY == null)
            {
                throw new ArgumentNullException();
            }
            this.GraphData.PointList.Clear();
            // X nodes are added before Y nodes. ChangeAxisX's scatter trim, which keeps the first
            // two entries, relies on this order.
            foreach (TreeListNode node in nodesX)
            {
                this.GraphData.PointList.Add((PanelData.PointData)node.Tag);
            }
            foreach (TreeListNode node in nodesY)
            {
                this.GraphData.PointList.Add((PanelData.PointData)node.Tag);
            }
        }

        /// <summary>
        /// Builds root nodes in the trees from PointList, with each node's Tag set to its PointData
        /// so ChangePointList can read the points back. Nodes are appended to whatever the trees
        /// already hold.
        /// </summary>
        public void SetTreeList(TreeList treeListX, TreeList treeListY)
        {
            if (treeListX == null)
            {
                throw new ArgumentNullException();
            }
            if (treeListY == null)
            {
                throw new ArgumentNullException();
            }
            foreach (PanelData.PointData data in this.GraphData.PointList)
            {
                // For scatter, IsAxisY routes each point to the Y tree or the X tree, and each
                // tree takes at most one node. Later points for a tree that already has a node are
                // skipped.
                if (this.GraphData.Graph == PanelData.GraphType.SCATTER)
                {
                    if (data.IsAxisY == false)
                    {
                        if (treeListX.Nodes.Count < 1)
                        {
                            // The null parent makes this a root node. The enum value of the graph
                            // type, cast to int, is used as the image index, so the tree's image
                            // list is indexed in GraphType order.
                            TreeListNode dataNode = treeListX.AppendNode(new object[] { data.ToString() }, null, data);
                            dataNode.ImageIndex = (int)this.GraphData.Graph;
                            dataNode.SelectImageIndex = (int)this.GraphData.Graph;
                        }
                    }
                    else
                    {
                        if (treeListY.Nodes.Count < 1)
                        {
                            TreeListNode dataNode = treeListY.AppendNode(new object[] { data.ToString() }, null, data);
                            dataNode.ImageIndex = (int)this.GraphData.Graph;
                            dataNode.SelectImageIndex = (int)this.GraphData.Graph;
                        }
                    }
                }
                else
                {
                    TreeListNode dataNode = treeListX.AppendNode(new object[] { data.ToString() }, null, data);
                    // In a time series each node shows its own point's series type, such as LINE
                    // or BAR. Other layouts show the graph-wide type for every node.
                    if (this.GraphData.Graph == PanelData.GraphType.TIME_SERIES)
                    {
                        dataNode.ImageIndex = (int)data.Graph;
                        dataNode.SelectImageIndex = (int)data.Graph;
                    }
                    else
                    {
                        dataNode.ImageIndex = (int)this.GraphData.Graph;
                        dataNode.SelectImageIndex = (int)this.GraphData.Graph;
                    }
                }
            }
        }

        public void ChangePointGraphType(PanelData.PointData data, PanelData.GraphType type)
        {
            if (data == null)
            {
                throw new ArgumentNullException();
            }
            // STACK sets the chosen point to STACK and pulls every BAR or FULLSTACK point into
            // STACK, while LINE points stay as they are. For example, [BAR, LINE, BAR] with the
            // LINE point chosen becomes [STACK, STACK, STACK].
            if (type == PanelData.GraphType.STACK)
            {
                data.Graph = PanelData.GraphType.STACK;
                foreach (PanelData.PointData item in this.GraphData.PointList)
                {
                    if (item.Graph == PanelData.GraphType.BAR || item.Graph == PanelData.GraphType.FULLSTACK)
                    {
                        item.Graph = PanelData.GraphType.STACK;
                    }
                }
            }
            else if (type == PanelData.GraphType.FULLSTACK)
            {
                // FULLSTACK converts every point in the list, LINE points included. The data
                // argument itself changes only through the list, so a point that is not in
                // PointList keeps its type.
                foreach (PanelData.PointData item in this.GraphData.PointList)
                {
                    item.Graph = PanelData.GraphType.FULLSTACK;
                }
            }
            else if (type == PanelData.GraphType.BAR)
            {
                // BAR sets the chosen point to BAR and turns any STACK or FULLSTACK point back
                // into BAR, leaving LINE points alone.
                data.Graph = PanelData.GraphType.BAR;
                foreach (PanelData.PointData item in this.GraphData.PointList)
                {
                    if (item.Graph == PanelData.GraphType.STACK || item.Graph == PanelData.GraphType.FULLSTACK)
                    {
                        item.Graph = PanelData.GraphType.BAR;
                    }
                }
            }
            else
            {
                // Every other type value makes the chosen point a LINE. Only FULLSTACK points are
                // reset, so [STACK, STACK, STACK] with the first point chosen becomes [LINE,
                // STACK, STACK].
                data.Graph = PanelData.GraphType.LINE;
                foreach (PanelData.PointData item in this.GraphData.PointList)
                {
                    if (item.Graph == PanelData.GraphType.FULLSTACK)
                    {
                        item.Graph = PanelData.GraphType.LINE;
                    }
                }
            }
        }

        /// <summary>
        ///  指標タイプを変更
        /// </summary>
        /// <param name="selectedIndex"></param>
        public void ChangeTreeList(int selectedIndex)
        {
            // Only records the selected combo index; GraphData and PointList are not touched.
            this.MeasurePointComboBoxSelectedIndex = selectedIndex;
        }
    }
}
