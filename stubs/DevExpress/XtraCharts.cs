// Stand-in for DevExpress (not available here): the chart model (series, points, views, diagram and axes,
// titles, legend, palettes) that the program fills. Bound series read their points from a DataTable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, StackedBar, FullStackedBar, Line, Point, Pie, RangeBar, ScatterLine }
    public enum ScaleType { Auto, Qualitative, Numerical, DateTime }
    public enum DateTimeMeasureUnit { Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }
    public enum LegendAlignmentHorizontal { LeftOutside, Left, Center, Right, RightOutside }
    public enum LegendAlignmentVertical { TopOutside, Top, Center, Bottom, BottomOutside }
    public enum LegendDirection { TopToBottom, BottomToTop, LeftToRight, RightToLeft }
    public enum ChartTitleDockStyle { Top, Bottom, Left, Right }
    public enum MarkerKind { Square, Diamond, Triangle, InvertedTriangle, Circle, Plus, Cross, Star, Pentagon, Hexagon }
    public enum FillMode { Empty, Solid, Gradient, Hatch }
    public enum PaletteScaleMode { Repeat, Extrapolate }
    public enum DataFilterCondition { Equal, NotEqual, GreaterThan, GreaterThanOrEqual, LessThan, LessThanOrEqual }

    /// <summary>Collection that tells its owner when it changes.</summary>
    public class ChartCollection<T> : Collection<T>
    {
        internal Action Changed;
        public void AddRange(IEnumerable<T> items) { foreach (T i in items) Add(i); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class SeriesPoint
    {
        public SeriesPoint() { Values = new double[0]; }
        public SeriesPoint(object argument, params double[] values)
        {
            Values = values ?? new double[0];
            if (argument is DateTime d) { DateTimeArgument = d; ArgumentScaleType = ScaleType.DateTime; }
            else if (argument != null && !(argument is string) && double.TryParse(Convert.ToString(argument), out double n)) { NumericalArgument = n; ArgumentScaleType = ScaleType.Numerical; }
            else ArgumentScaleType = ScaleType.Qualitative;
            Argument = Convert.ToString(argument);
        }
        public string Argument { get; set; }
        public double[] Values { get; set; }
        public double NumericalArgument { get; set; }
        public DateTime DateTimeArgument { get; set; }
        public ScaleType ArgumentScaleType { get; internal set; }
        public object Tag { get; set; }
        public Color Color { get; set; }
        public bool IsEmpty { get; set; }
        internal double X => ArgumentScaleType == ScaleType.DateTime ? DateTimeArgument.ToOADate() : NumericalArgument;
    }

    public class SeriesPointCollection : ChartCollection<SeriesPoint> { }

    public class DataFilter
    {
        public DataFilter(string columnName, string dataType, DataFilterCondition condition, object value) { ColumnName = columnName; DataType = dataType; Condition = condition; Value = value; }
        public string ColumnName { get; set; }
        public string DataType { get; set; }
        public DataFilterCondition Condition { get; set; }
        public object Value { get; set; }
        internal bool Accepts(object v)
        {
            if (v == null || v == DBNull.Value) return false;
            int c = v is IComparable a && Value != null ? Comparer.Default.Compare(Convert.ChangeType(v, Value.GetType()), Value) : 0;
            switch (Condition)
            {
                case DataFilterCondition.Equal: return c == 0;
                case DataFilterCondition.NotEqual: return c != 0;
                case DataFilterCondition.GreaterThan: return c > 0;
                case DataFilterCondition.GreaterThanOrEqual: return c >= 0;
                case DataFilterCondition.LessThan: return c < 0;
                default: return c <= 0;
            }
        }
    }

    public class DataFilterCollection : ChartCollection<DataFilter>
    {
        public void Add(string columnName, string dataType, DataFilterCondition condition, object value) => Add(new DataFilter(columnName, dataType, condition, value));
    }

    /// <summary>Value columns of a series: one slot per value the view needs (two for range bars).</summary>
    public class ValueDataMemberCollection : IEnumerable<string>
    {
        private string[] _items;
        internal Action Changed;
        internal ValueDataMemberCollection(int dimension) { _items = new string[dimension]; }
        public int Count => _items.Length;
        public string this[int index] { get => _items[index]; set { _items[index] = value; Changed?.Invoke(); } }
        public void AddRange(params string[] members)
        {
            if (members.Length > _items.Length) Array.Resize(ref _items, members.Length);
            Array.Copy(members, _items, members.Length);
            Changed?.Invoke();
        }
        public void Clear() { _items = new string[_items.Length]; Changed?.Invoke(); }
        internal bool IsSet => _items.Length > 0 && _items.All(m => !string.IsNullOrEmpty(m));
        public IEnumerator<string> GetEnumerator() => ((IEnumerable<string>)_items).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Series
    {
        private object _dataSource;
        private string _argumentDataMember;
        private bool _bound;
        public Series() : this("", ViewType.Bar) { }
        public Series(string name, ViewType viewType)
        {
            Name = name;
            ChangeView(viewType);
            Points = new SeriesPointCollection { Changed = Invalidate };
            ValueDataMembers = new ValueDataMemberCollection(viewType == ViewType.RangeBar ? 2 : 1) { Changed = Rebind };
            DataFilters = new DataFilterCollection { Changed = Rebind };
        }
        internal ChartControl Owner;
        public string Name { get; set; }
        public object Tag { get; set; }
        public SeriesViewBase View { get => _view; set { _view = value; if (value != null) value.Series = this; } }
        private SeriesViewBase _view;
        public SeriesPointCollection Points { get { Bind(); return _points; } private set { _points = value; } }
        private SeriesPointCollection _points;
        public ValueDataMemberCollection ValueDataMembers { get; }
        public DataFilterCollection DataFilters { get; }
        public string ArgumentDataMember { get => _argumentDataMember; set { _argumentDataMember = value; Rebind(); } }
        public object DataSource { get => _dataSource; set { _dataSource = value; Rebind(); } }
        public ScaleType ArgumentScaleType { get => _argumentScaleType; set { _argumentScaleType = value; Rebind(); } }
        private ScaleType _argumentScaleType;
        public ScaleType ValueScaleType { get; set; }
        public string LegendTextPattern { get; set; }
        public bool ShowInLegend { get; set; } = true;
        public bool Visible { get; set; } = true;
        public DefaultBoolean CrosshairHighlightPoints { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean CrosshairEnabled { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean LabelsVisibility { get; set; } = DefaultBoolean.Default;
        public SeriesLabelBase Label { get => _label ?? (_label = View is BarSeriesView ? new SideBySideBarSeriesLabel() : new SeriesLabelBase()); set => _label = value; }
        private SeriesLabelBase _label;

        /// <summary>
        /// A new view leaves ValueDataMembers at the size the constructor gave it, with two slots
        /// only for a series created as RangeBar; AddRange can still grow it. DevExpress sizes the
        /// value members to the current view.
        /// </summary>
        public void ChangeView(ViewType viewType) { View = SeriesViewBase.Create(viewType); _label = null; }
        internal void Invalidate() => Owner?.Invalidate();
        internal void Rebind() { _bound = false; Invalidate(); }

        private DataTable _watched;
        private void OnTableChanged(object sender, EventArgs e) => Rebind();
        /// <summary>Refills the points when the bound table's rows change.</summary>
        private void Watch(DataTable table)
        {
            if (_watched == table) return;
            if (_watched != null) { _watched.RowChanged -= OnTableChanged; _watched.RowDeleted -= OnTableChanged; _watched.TableCleared -= OnTableChanged; }
            _watched = table;
            if (table != null) { table.RowChanged += OnTableChanged; table.RowDeleted += OnTableChanged; table.TableCleared += OnTableChanged; }
        }

        internal object EffectiveDataSource => _dataSource ?? Owner?.BoundDataSource;

        /// <summary>Fills the points from the bound table when the series is bound and not yet filled.</summary>
        internal void Bind()
        {
            if (_bound) return;
            _bound = true;
            DataTable table = EffectiveDataSource as DataTable ?? (EffectiveDataSource as DataView)?.ToTable();
            Watch(EffectiveDataSource as DataTable);
            if (table == null || string.IsNullOrEmpty(ArgumentDataMember) || !ValueDataMembers.IsSet) return;
            if (!table.Columns.Contains(ArgumentDataMember) || ValueDataMembers.Any(m => !table.Columns.Contains(m))) { _points.Clear(); return; }
            var points = new List<SeriesPoint>();
            foreach (DataRowView view in table.DefaultView)
            {
                DataRow row = view.Row;
                if (row.RowState == DataRowState.Deleted || DataFilters.Any(f => table.Columns.Contains(f.ColumnName) && !f.Accepts(row[f.ColumnName]))) continue;
                object arg = row[ArgumentDataMember];
                if (arg == DBNull.Value) continue;
                if (ArgumentScaleType == ScaleType.Qualitative) arg = Convert.ToString(arg);
                else if (ArgumentScaleType == ScaleType.Numerical) arg = Convert.ToDouble(arg);
                else if (ArgumentScaleType == ScaleType.DateTime) arg = Convert.ToDateTime(arg);
                var values = ValueDataMembers.Select(m => row[m] == DBNull.Value ? double.NaN : Convert.ToDouble(row[m])).ToArray();
                points.Add(new SeriesPoint(arg, values) { Tag = view, IsEmpty = values.Any(double.IsNaN) });
            }
            _points.Changed = null;
            _points.Clear();
            _points.AddRange(points);
            _points.Changed = Invalidate;
        }
    }

    public class SeriesCollection : ChartCollection<Series>
    {
        public Series this[string name] => this.FirstOrDefault(s => s.Name == name);
    }

    public class SeriesLabelBase
    {
        public string TextPattern { get; set; }
        public Font Font { get; set; }
       
    }
    public enum BarSeriesLabelPosition { Auto, Top, Center, TopInside, BottomInside }
    public class SideBySideBarSeriesLabel : SeriesLabelBase
    {
        public BarSeriesLabelPosition Position { get; set; }
        public BorderOptions Border { get; } = new BorderOptions();
        public DefaultBoolean LineVisibility { get; set; } = DefaultBoolean.Default;
        public bool ShowForZeroValues { get; set; }
    }

    public class ChartTitle
    {
        public string Text { get; set; }
        public Font Font { get; set; }
       
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public ChartTitleDockStyle Dock { get; set; }
        internal bool Shown => Visibility != DefaultBoolean.False && !string.IsNullOrEmpty(Text);
    }
    public class ChartTitleCollection : ChartCollection<ChartTitle> { }

    public class Legend
    {
        public Font Font { get; set; }
        DefaultBoolean visibility = DefaultBoolean.Default;
        internal Action Changed;
        // the chart is drawn again when its legend is shown or hidden
        public DefaultBoolean Visibility { get => visibility; set { visibility = value; Changed?.Invoke(); } }
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
        public LegendAlignmentVertical AlignmentVertical { get; set; } = LegendAlignmentVertical.Top;
        public LegendDirection Direction { get; set; }
    }

    public class PaletteEntry
    {
        public PaletteEntry(Color color) : this(color, color) { }
        /// <summary>
        /// The second color is dropped, whereas DevExpress keeps it as Color2 for gradient fills.
        /// </summary>
        public PaletteEntry(Color color, Color color2) { Color = color; }
        public Color Color { get; set; }
    }

    public class Palette : ChartCollection<PaletteEntry>
    {
        public Palette(string name) { Name = name; }
        /// <summary>
        /// The scale mode is ignored. DevExpress uses it to decide whether colors past the end of
        /// the palette repeat or are extrapolated.
        /// </summary>
        public Palette(string name, PaletteScaleMode scaleMode, params PaletteEntry[] entries) : this(name) { AddRange(entries); }
        public string Name { get; }
    }

    public class PaletteRepository : Dictionary<string, Palette>
    {
        internal static readonly Palette Default = new Palette("Office", PaletteScaleMode.Repeat,
            new[] { "4F81BD", "C0504D", "9BBB59", "8064A2", "4BACC6", "F79646" }.Select(h => new PaletteEntry(ColorTranslator.FromHtml("#" + h))).ToArray());
    }
}
