// Stand-in for DevExpress (not available here): DevExpress.Data, the data-layer enum and event shared by grids and tree lists.
using System;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public class SelectionChangedEventArgs : EventArgs { }
}
