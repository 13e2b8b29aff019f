// Stand-in for DevExpress (not available here): the chart helpers the program calls from the Native namespace.
namespace DevExpress.XtraCharts.Native
{
    public static class SeriesViewFactory
    {
        public static ViewType GetViewType(SeriesViewBase view) => view.Kind;
    }
}
