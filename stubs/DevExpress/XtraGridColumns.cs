// Stand-in for DevExpress (not available here): grid columns. A column names a field of the bound rows, how it
// is shown (caption, place, width, format) and whether it may be edited; changes reach the view's display.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
    }

    public class OptionsColumnFilter { public bool AllowFilter { get; set; } = true; public bool AllowAutoFilter { get; set; } = true; }

    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { }
        public ColumnFilterInfo(string filterString, string displayText) { FilterString = filterString; }
        internal string FilterString { get; }
    }

    public class GridColumn
    {
        string caption, fieldName = "";
        int visibleIndex = -1, width = 75;
        internal ColumnSortOrder sortOrder;

        public ColumnView View { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public Type ColumnType => View?.ColumnType(this) ?? typeof(object);
        public RepositoryItem RealColumnEdit => ColumnEdit ?? (defaultEdit ?? (defaultEdit = new RepositoryItemTextEdit()));
        RepositoryItem defaultEdit;
        public ColumnFilterMode FilterMode { get; set; }
        public ColumnSortMode SortMode { get; set; }
        internal int SortIndex { get; set; } = -1;
        /// <summary>
        /// MinWidth and MaxWidth are stored but never applied to the display column's width, unlike
        /// DevExpress, which keeps a column's width within them.
        /// </summary>
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public string ColumnEditName => ColumnEdit?.GetType().GetProperty("Name")?.GetValue(ColumnEdit) as string ?? "";

        public string Caption { get { return caption; } set { caption = value; View?.LayoutChanged(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; View?.LayoutChanged(); } }
        public int Width { get { return width; } set { width = value; View?.LayoutChanged(); } }
        internal string GetCaption() => string.IsNullOrEmpty(caption) ? fieldName : caption;

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set { if (value == Visible) return; if (View == null) visibleIndex = value ? 0 : -1; else View.MoveColumn(this, value ? int.MaxValue : -1); }
        }

        /// <summary>Place among the shown columns (-1: hidden); setting it moves the column there and shifts the others.</summary>
        public int VisibleIndex { get { return visibleIndex; } set { if (View == null) visibleIndex = Math.Max(-1, value); else View.MoveColumn(this, value); } }
        internal void SetVisibleIndex(int value) { visibleIndex = value; }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; if (value != ColumnSortOrder.None && SortIndex < 0) SortIndex = View?.Columns.Count(c => c.SortOrder != ColumnSortOrder.None && c != this) ?? 0; if (value == ColumnSortOrder.None) SortIndex = -1; View?.RefreshData(); }
        }

        /// <summary>
        /// Empty in this stub, so the width is left unchanged; DevExpress resizes the column to fit
        /// its header and cell contents.
        /// </summary>
        public void BestFit() { }
        public void ClearFilter() { if (View != null && View.ActiveFilter.RemoveAll(f => f.Column == this) > 0) View.RefreshData(); }

        public override string ToString() => GetCaption();
    }

    public class GridColumnCollection : List<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        public GridColumn ColumnByFieldName(string fieldName) => this[fieldName];

        public new GridColumn Add(GridColumn c) { c.View = view; base.Add(c); view.LayoutChanged(); return c; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) { c.View = view; base.Add(c); } view.LayoutChanged(); }
        public new void Remove(GridColumn c) { if (base.Remove(c)) { c.View = null; view.LayoutChanged(); } }
        public new void Clear() { foreach (var c in this) c.View = null; base.Clear(); view.LayoutChanged(); }
    }
}
