// Stand-in for DevExpress (not available here): series views, the XY diagram and its axes. They hold the
// properties the program sets; ChartControl reads the few that change the plain drawing (kind, axis, colour).
using System;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum AxisAlignment { Near, Far, Zero }

    public abstract class SeriesViewBase
    {
        public Color Color { get; set; } = Color.Empty;
        public bool ColorEach { get; set; }
        internal ViewType Kind;
        internal Series Series;
        internal static SeriesViewBase Create(ViewType t)
        {
            SeriesViewBase v;
            switch (t)
            {
                case ViewType.Line: v = new LineSeriesView(); break;
                case ViewType.ScatterLine: v = new ScatterLineSeriesView(); break;
                case ViewType.Point: v = new PointSeriesView(); break;
                case ViewType.StackedBar: v = new StackedBarSeriesView(); break;
                case ViewType.FullStackedBar: v = new FullStackedBarSeriesView(); break;
                case ViewType.RangeBar: v = new RangeBarSeriesView(); break;
                case ViewType.Pie: v = new PieSeriesView(); break;
                // Any kind not listed above gets a side-by-side bar view in this stub, though its
                // Kind still records the kind that was asked for; DevExpress instead gives each
                // view kind its own view class.
                default: v = new SideBySideBarSeriesView(); break;
            }
            v.Kind = t;
            return v;
        }
    }

    /// <summary>An XY view plots on the diagram's primary axes unless it is given secondary ones.</summary>
    public class XYDiagramSeriesViewBase : SeriesViewBase
    {
        private AxisXBase _x, _detachedX;
        private AxisYBase _y, _detachedY;
        private XYDiagram Diagram => Series?.Owner?.Diagram as XYDiagram;
        public AxisXBase AxisX { get => _x ?? Diagram?.AxisX ?? (_detachedX ?? (_detachedX = new AxisX())); set => _x = value; }
        public AxisYBase AxisY { get => _y ?? Diagram?.AxisY ?? (_detachedY ?? (_detachedY = new AxisY())); set => _y = value; }
    }
    public class XYDiagram2DSeriesViewBase : XYDiagramSeriesViewBase { }

    public class BorderOptions { public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default; public Color Color { get; set; } public int Thickness { get; set; } = 1; }
    public class FillStyle2D { public FillMode FillMode { get; set; } }
    public class LineStyle { public int Thickness { get; set; } = 2; }
    public class MarkerOptions { public int Size { get; set; } = 8; public MarkerKind Kind { get; set; } = MarkerKind.Circle; }

    public class BarSeriesView : XYDiagram2DSeriesViewBase
    {
        public double BarWidth { get; set; } = 0.6;
        public BorderOptions Border { get; } = new BorderOptions();
        public FillStyle2D FillStyle { get; } = new FillStyle2D();
    }
    public class SideBySideBarSeriesView : BarSeriesView
    {
        public int BarDistanceFixed { get; set; }
    }
    public class StackedBarSeriesView : BarSeriesView { }
    public class FullStackedBarSeriesView : BarSeriesView { }
    public class RangeBarSeriesView : BarSeriesView { }
    public class PieSeriesView : SeriesViewBase { }

    public class PointSeriesView : XYDiagram2DSeriesViewBase
    {
        public MarkerOptions PointMarkerOptions { get; } = new MarkerOptions();
    }
    public class LineSeriesView : XYDiagram2DSeriesViewBase
    {
        public MarkerOptions LineMarkerOptions { get; } = new MarkerOptions();
        public DefaultBoolean MarkerVisibility { get; set; } = DefaultBoolean.Default;
        public LineStyle LineStyle { get; } = new LineStyle();
    }
    public class ScatterLineSeriesView : LineSeriesView { }

    public class AxisTitle
    {
        public string Text { get; set; }
        public Font Font { get; set; }
       
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }
    public class AxisLabel
    {
        public string TextPattern { get; set; }
        public Font Font { get; set; }
       
        public bool Visible { get; set; } = true;
    }
    public class Tickmarks { public bool Visible { get; set; } = true; public bool MinorVisible { get; set; } = true; public int MinorLength { get; set; } = 2; }
    public class GridLines { public bool Visible { get; set; } public bool MinorVisible { get; set; } }
    public class NumericScaleOptions { public double GridSpacing { get; set; } = 1; public bool AutoGrid { get; set; } = true; }
    public class DateTimeScaleOptions
    {
        public DateTimeMeasureUnit MeasureUnit { get; set; } = DateTimeMeasureUnit.Day;
        public double GridSpacing { get; set; } = 1;
        public bool AutoGrid { get; set; } = true;
    }

    /// <summary>Range of an axis: automatic (from the data) until limits are set.</summary>
    public class Range
    {
        private object _min, _max;
        public bool Auto { get; set; } = true;
        public bool AutoSideMargins { get; set; } = true;
        public double SideMarginsValue { get; set; }
        public object MinValue { get => _min; set { _min = value; Auto = false; } }
        public object MaxValue { get => _max; set { _max = value; Auto = false; } }
        public void SetMinMaxValues(object min, object max) { MinValue = min; MaxValue = max; }
    }
    public class WholeAxisRange : Range { }

    public abstract class ChartElementNamed { public string Name { get; set; } }
    public abstract class AxisBase : ChartElementNamed
    {
        public AxisTitle Title { get; } = new AxisTitle();
        public AxisLabel Label { get; } = new AxisLabel();
        public Tickmarks Tickmarks { get; } = new Tickmarks();
        public GridLines GridLines { get; } = new GridLines();
        public NumericScaleOptions NumericScaleOptions { get; } = new NumericScaleOptions();
        public DateTimeScaleOptions DateTimeScaleOptions { get; } = new DateTimeScaleOptions();
        public WholeAxisRange WholeRange { get; } = new WholeAxisRange();
        public int MinorCount { get; set; } = 2;
        public bool Reverse { get; set; }
    }
    public abstract class Axis : AxisBase
    {
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public AxisAlignment Alignment { get; set; }
        public Color Color { get; set; }
    }
    public abstract class Axis2D : Axis { }
    public abstract class AxisXBase : Axis2D { }
    public abstract class AxisYBase : Axis2D { }
    public class AxisX : AxisXBase { }
    public class AxisY : AxisYBase { }
    public class SecondaryAxisX : AxisXBase { public SecondaryAxisX() { } public SecondaryAxisX(string name) { Name = name; } }
    public class SecondaryAxisY : AxisYBase { public SecondaryAxisY() { } public SecondaryAxisY(string name) { Name = name; } }
    public class SecondaryAxisXCollection : ChartCollection<SecondaryAxisX> { }
    public class SecondaryAxisYCollection : ChartCollection<SecondaryAxisY> { }

    public abstract class Diagram { }
    public class XYDiagram2D : Diagram { }
    public class XYDiagram : XYDiagram2D
    {
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; } = new AxisY();
        public SecondaryAxisXCollection SecondaryAxesX { get; } = new SecondaryAxisXCollection();
        public SecondaryAxisYCollection SecondaryAxesY { get; } = new SecondaryAxisYCollection();
        public bool Rotated { get; set; }
    }
}
