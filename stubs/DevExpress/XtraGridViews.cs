// Stand-in for DevExpress (not available here): grid views. A view reads and writes the rows of its grid
// control's data source (DataTable, DataView, BindingList, List<T> …); row handles number the rows that pass
// the view's filter, in the view's sort order. GridView raises the events the program handles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum ScrollVisibility { Never, Always, Auto }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public class CustomRowCellEventArgs : EventArgs
    {
        public CustomRowCellEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public class RowCellCustomDrawEventArgs : CustomRowCellEventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics g, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
            : base(rowHandle, column) { Graphics = g; Bounds = bounds; Appearance = appearance; CellValue = cellValue; DisplayText = displayText; Cell = new Grid.ViewInfo.GridCellInfo(rowHandle, column, bounds); }
        public Grid.ViewInfo.GridCellInfo Cell { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex) { Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
    }

    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow) { ListSourceRow = listSourceRow; Visible = true; }
        public int ListSourceRow { get; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; Valid = true; }
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; }
    }

    public class OptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }

    public class ViewColumnFilterInfo
    {
        public ViewColumnFilterInfo(GridColumn column, ColumnFilterInfo filter) { Column = column; Filter = filter; }
        public GridColumn Column { get; }
        public ColumnFilterInfo Filter { get; }
    }

    /// <summary>Filters set on a view; a row is shown when it meets all of them.</summary>
    public class ViewFilter : List<ViewColumnFilterInfo>
    {
        internal ColumnView View;
        public new void Add(ViewColumnFilterInfo info) { RemoveAll(f => f.Column == info.Column); base.Add(info); View?.RefreshData(); }
        public new void Clear() { base.Clear(); View?.RefreshData(); }
    }

    /// <summary>Base of the grid's views.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        int updateCount;
        public string Name { get; set; }
        public object Tag { get; set; }
        public int DetailHeight { get; set; }
        internal bool IsUpdateLocked => updateCount > 0;

        public GridControl GridControl
        {
            get { return grid; }
            set { grid = value; if (value != null && value.MainView == null) value.MainView = this; DataSourceChanged(); }
        }

        internal virtual void DataSourceChanged() { }
        public virtual void RefreshData() { }
        internal virtual void LayoutChanged() { }
        public void BeginUpdate() { updateCount++; }
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) RefreshData(); }
        public void Invalidate() { grid?.Display.Invalidate(); }
        public virtual void PopulateColumns() { }
        public virtual void CopyToClipboard() { }
        public void Focus() { grid?.Display.Focus(); }
    }

    /// <summary>A view with columns over the bound list: row handles, cell values, filter, sort, selection.</summary>
    public class ColumnView : BaseView
    {
        IList list;
        PropertyDescriptorCollection props;
        List<int> rows = new List<int>();
        bool dirty = true;
        int focused = GridControl.InvalidRowHandle;
        internal readonly HashSet<object> selected = new HashSet<object>();

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            ActiveFilter = new ViewFilter { View = this };
        }

        public GridColumnCollection Columns { get; }
        public ViewFilter ActiveFilter { get; }
        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();
        public object Images { get; set; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event RowFilterEventHandler CustomRowFilter;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event SelectionChangedEventHandler SelectionChanged;

        internal void MoveColumn(GridColumn c, int index)
        {
            var order = VisibleColumns.Where(x => x != c).ToList();
            if (index >= 0) order.Insert(Math.Min(index, order.Count), c); else c.SetVisibleIndex(-1);
            for (int i = 0; i < order.Count; i++) order[i].SetVisibleIndex(i);
            LayoutChanged();
        }

        internal List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c)).ToList();

        public void ClearSorting() { foreach (var c in Columns) { c.sortOrder = ColumnSortOrder.None; c.SortIndex = -1; } RefreshData(); }

        #region data source
        internal IList List { get { EnsureRows(); return list; } }
        object ListItem(int listIndex) => list != null && listIndex >= 0 && listIndex < list.Count ? list[listIndex] : null;

        internal override void DataSourceChanged()
        {
            if (list is IBindingList old) old.ListChanged -= OnListChanged;
            list = ResolveList(GridControl?.DataSource, GridControl?.DataMember);
            props = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            if (list is IBindingList bl) bl.ListChanged += OnListChanged;
            if (Columns.Count == 0 && props != null && props.Count > 0) PopulateColumns();
            selected.Clear();
            int prev = focused;
            focused = GridControl.InvalidRowHandle;
            dirty = true;
            RefreshData();
            // 新しいデータの行にフォーカスが移ったことを知らせる
            if (!IsUpdateLocked && !(GridControl?.IsUpdateLocked ?? false) && prev != GridControl.InvalidRowHandle && focused == GridControl.InvalidRowHandle)
                OnFocusedRowChanged(prev, focused);
            // 複数選択では新しいデータの先頭のフォーカス行が選択される
            if (OptionsSelection.MultiSelect && focused >= 0 && GetRow(focused) is object first) { selected.Add(first); SelectionDone(); }
        }

        internal static IList ResolveList(object ds, string member)
        {
            if (ds is DataSet set) ds = string.IsNullOrEmpty(member) ? (set.Tables.Count > 0 ? set.Tables[0] : null) : set.Tables[member];
            if (ds is DataTable t) return t.DefaultView;
            if (ds is IList l) return l;
            if (ds is IListSource s) return s.GetList();
            if (ds is IEnumerable e) return e.Cast<object>().ToList();
            return null;
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                props = ListBindingHelper.GetListItemProperties(list);
            dirty = true;
            var d = GridControl?.Display;
            if (d == null || !d.IsHandleCreated || pendingSync) return;
            pendingSync = true;
            try { d.BeginInvoke((Action)(() => { pendingSync = false; RefreshData(); })); } catch { pendingSync = false; }
        }
        bool pendingSync;

        void EnsureRows()
        {
            if (!dirty) return;
            dirty = false;
            var focusedItem = focused >= 0 && focused < rows.Count ? ListItem(rows[focused]) : null;
            var r = new List<int>();
            if (list != null)
            {
                var filters = new List<Func<int, bool>>();
                foreach (var f in ActiveFilter) if (!string.IsNullOrWhiteSpace(f.Filter?.FilterString)) filters.Add(MakeFilter(f.Filter.FilterString));
                rows = Enumerable.Range(0, list.Count).ToList(); // 絞り込み中の行ハンドルはリストの並びのまま
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] is DataRowView drv && drv.Row.RowState == DataRowState.Deleted) continue;
                    if (!filters.All(f => f(i))) continue;
                    if (CustomRowFilter != null)
                    {
                        var fe = new RowFilterEventArgs(i);
                        CustomRowFilter(this, fe);
                        if (fe.Handled && !fe.Visible) continue;
                    }
                    r.Add(i);
                }
                var sorted = Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex < 0 ? int.MaxValue : c.SortIndex).ToList();
                if (sorted.Count > 0)
                {
                    var cmp = Comparer<object>.Create(CompareValues);
                    IOrderedEnumerable<int> q = null;
                    foreach (var c in sorted)
                    {
                        Func<int, object> key = i => GetListSourceRowCellValue(i, c);
                        q = q == null ? (c.SortOrder == ColumnSortOrder.Descending ? r.OrderByDescending(key, cmp) : r.OrderBy(key, cmp))
                                      : (c.SortOrder == ColumnSortOrder.Descending ? q.ThenByDescending(key, cmp) : q.ThenBy(key, cmp));
                    }
                    r = q.ToList();
                }
            }
            rows = r;
            // フォーカス行は並べ替え・追加の後も同じデータ行に付いて行く
            if (focusedItem != null) { int h = rows.FindIndex(i => SameItem(ListItem(i), focusedItem)); if (h >= 0) focused = h; }
        }

        static bool SameItem(object a, object b) => a is DataRowView x && b is DataRowView y ? x.Row == y.Row : Equals(a, b);

        static int CompareValues(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            try { return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b)); } catch { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
        }

        static readonly Regex FilterTerm = new Regex(@"^\s*\[(?<f>[^\]]+)\]\s*(?<op>=|<>|!=)\s*(?:'(?<v>(?:[^']|'')*)'|(?<v>[^\s)]+))\s*$");

        /// <summary>Filter text: terms "[field] = 'value'" (or &lt;&gt;) joined by And/Or.</summary>
        Func<int, bool> MakeFilter(string text)
        {
            var ors = Regex.Split(text, @"\s+or\s+", RegexOptions.IgnoreCase).Select(part =>
                Regex.Split(part.Trim().Trim('(', ')'), @"\s+and\s+", RegexOptions.IgnoreCase).Select(term =>
                {
                    var m = FilterTerm.Match(term.Trim().Trim('(', ')'));
                    if (!m.Success) return (Func<int, bool>)(i => true);
                    string f = m.Groups["f"].Value, v = m.Groups["v"].Value.Replace("''", "'");
                    bool eq = m.Groups["op"].Value == "=";
                    return i =>
                    {
                        var val = GetListSourceRowCellValue(i, f);
                        string s = val == null || val == DBNull.Value ? "" : Convert.ToString(val);
                        return string.Equals(s, v, StringComparison.OrdinalIgnoreCase) == eq;
                    };
                }).ToList()).ToList();
            return i => ors.Any(ands => ands.All(t => t(i)));
        }

        public override void RefreshData()
        {
            int prev = focused;
            var prevItem = !dirty && focused >= 0 && focused < rows.Count ? ListItem(rows[focused]) : null;
            dirty = true;
            if (IsUpdateLocked || (GridControl?.IsUpdateLocked ?? false)) return;
            EnsureRows();
            if (rows.Count == 0) focused = GridControl.InvalidRowHandle;
            else if (focused < 0 || focused >= rows.Count) focused = Math.Max(0, Math.Min(rows.Count - 1, focused));
            SyncDisplay();
            // 絞り込みなどでフォーカス行のデータが替わったときも知らせる
            // まだ作られていないグリッドに来たデータの先頭行は、グリッドが作られたときに知らせる
            if (prev == GridControl.InvalidRowHandle && focused >= 0 && GridControl != null && !GridControl.IsHandleCreated) focusNoticePending = true;
            else if (prev != focused || prevItem != null && !SameItem(prevItem, focused >= 0 ? ListItem(rows[focused]) : null)) OnFocusedRowChanged(prev, focused);
        }
        bool focusNoticePending;
        internal void RaisePendingFocus() { if (focusNoticePending && FocusedRowHandle >= 0) OnFocusedRowChanged(GridControl.InvalidRowHandle, focused); focusNoticePending = false; }

        internal virtual void SyncDisplay() { }

        public override void PopulateColumns()
        {
            Columns.Clear();
            if (props == null) return;
            int i = 0;
            foreach (PropertyDescriptor p in props)
                Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, VisibleIndex = i++ });
        }

        internal Type ColumnType(GridColumn c) => props?.Find(c.FieldName, true)?.PropertyType;
        #endregion

        #region rows and cells
        public int RowCount { get { EnsureRows(); return rows.Count; } }
        public int DataRowCount => RowCount;
        internal bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

        public int GetDataSourceRowIndex(int rowHandle) { EnsureRows(); return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : -1; }
        public int GetRowHandle(int dataSourceIndex) { EnsureRows(); return rows.IndexOf(dataSourceIndex) is int h && h >= 0 ? h : GridControl.InvalidRowHandle; }
        public int GetVisibleRowHandle(int rowVisibleIndex) => IsValidRowHandle(rowVisibleIndex) ? rowVisibleIndex : GridControl.InvalidRowHandle;
        public int GetFocusedDataSourceRowIndex() => GetDataSourceRowIndex(FocusedRowHandle);

        public object GetRow(int rowHandle) => ListItem(GetDataSourceRowIndex(rowHandle));
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName)
        {
            var c = Columns[fieldName];
            return c != null ? GetListSourceRowCellValue(listSourceRowIndex, c) : ItemValue(ListItem(listSourceRowIndex), fieldName);
        }

        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column)
        {
            var item = ListItem(listSourceRowIndex);
            return item == null || column == null ? null : ItemValue(item, column.FieldName);
        }

        object ItemValue(object item, string field)
        {
            if (item == null || string.IsNullOrEmpty(field)) return null;
            if (item is DataRowView drv) return drv.Row.Table.Columns.Contains(field) && drv.Row.RowState != DataRowState.Deleted && drv.Row.RowState != DataRowState.Detached ? drv[field] : null;
            var p = props?.Find(field, true) ?? TypeDescriptor.GetProperties(item).Find(field, true);
            return p?.GetValue(item);
        }

        public object GetRowCellValue(int rowHandle, string fieldName) => GetListSourceRowCellValue(GetDataSourceRowIndex(rowHandle), fieldName);
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetListSourceRowCellValue(GetDataSourceRowIndex(rowHandle), column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);

        internal string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return "";
            int src = GetDataSourceRowIndex(rowHandle);
            var v = GetListSourceRowCellValue(src, column);
            var item = column.ColumnEdit;
            string text = item == null || !column.DisplayFormat.IsEmpty ? column.DisplayFormat.GetDisplayText(v) : item.GetDisplayText(v);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, v, text, src);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? "";
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var c = Columns[fieldName];
            if (c != null) SetRowCellValue(rowHandle, c, value);
            else { SetItemValue(GetRow(rowHandle), fieldName, value); RefreshRow(rowHandle); }
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            int src = GetDataSourceRowIndex(rowHandle);
            var item = ListItem(src);
            if (item == null || column == null) return;
            SetItemValue(item, column.FieldName, value);
            RefreshRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            // Raised after every single cell write, and Valid is never read; DevExpress raises
            // ValidateRow when a modified row is committed or loses focus, and a false Valid keeps
            // the focus in that row.
            ValidateRow?.Invoke(this, new ValidateRowEventArgs(rowHandle, GetRow(rowHandle)));
        }

        /// <summary>Raised when an edited row's new value has been written to the data source.</summary>
        public event ValidateRowEventHandler ValidateRow;

        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);

        void SetItemValue(object item, string field, object value)
        {
            if (item is DataRowView drv)
            {
                var col = drv.Row.Table.Columns[field];
                if (col == null) return;
                drv.Row[col] = ConvertTo(value, col.DataType) ?? DBNull.Value;
                return;
            }
            var p = props?.Find(field, true) ?? TypeDescriptor.GetProperties(item).Find(field, true);
            if (p != null && !p.IsReadOnly) p.SetValue(item, ConvertTo(value, p.PropertyType));
        }

        internal static object ConvertTo(object value, Type type)
        {
            if (value == null || value == DBNull.Value || type == null) return value == DBNull.Value ? null : value;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            if (value is string s && s.Length == 0 && t != typeof(string)) return null;
            return t.IsEnum ? Enum.Parse(t, value.ToString()) : Convert.ChangeType(value, t);
        }

        internal virtual void RefreshRow(int rowHandle) { Invalidate(); }

        /// <summary>
        /// Raised once, just before the value is written; DevExpress raises CellValueChanging while
        /// the user is still changing the value in an open editor, before it is posted.
        /// </summary>
        internal void RaiseCellValueChanging(int rowHandle, GridColumn column, object value) => CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        #endregion

        #region focus and selection
        public OptionsSelection OptionsSelection { get; } = new OptionsSelection();
        public GridColumn FocusedColumn { get; set; }

        public int FocusedRowHandle
        {
            get { EnsureRows(); return focused; }
            set
            {
                int v = IsValidRowHandle(value) ? value : (RowCount > 0 && value >= RowCount ? RowCount - 1 : GridControl.InvalidRowHandle);
                if (v == focused) return;
                int prev = focused;
                focused = v;
                SyncFocus();
                OnFocusedRowChanged(prev, v);
            }
        }

        internal void OnFocusedRowChanged(int prev, int now) { focusNoticePending = false; FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now)); }
        internal virtual void SyncFocus() { }
        internal void SetFocusedSilently(int h) { focused = h; }

        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect) return FocusedRowHandle >= 0 ? new[] { FocusedRowHandle } : new int[0];
            EnsureRows();
            var r = new List<int>();
            for (int h = 0; h < rows.Count; h++) if (selected.Contains(list[rows[h]])) r.Add(h);
            return r.ToArray();
        }

        public int SelectedRowsCount => GetSelectedRows().Length;
        public bool IsRowSelected(int rowHandle) => OptionsSelection.MultiSelect ? GetRow(rowHandle) is object o && selected.Contains(o) : rowHandle == FocusedRowHandle && rowHandle >= 0;

        public void SelectRow(int rowHandle) { var o = GetRow(rowHandle); if (o != null && selected.Add(o)) SelectionDone(); }
        public void SelectRows(int startRowHandle, int endRowHandle) { for (int i = Math.Min(startRowHandle, endRowHandle); i <= Math.Max(startRowHandle, endRowHandle); i++) SelectRow(i); }
        public object DataSource => GridControl?.DataSource is System.Data.DataTable table ? table.DefaultView : GridControl?.DataSource;
        public GridColumn AutoFillColumn { get; set; }
        public void ClearSelection() { selected.Clear(); SelectionDone(); }

        internal void SelectionDone()
        {
            SyncSelection();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }
        internal virtual void SyncSelection() { }
        #endregion
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum EditFormBindingMode { Default, Direct, Cached }
    public enum GridBestFitMode { Default, Fast, Full }

    /// <summary>Arguments of the program's cell editor handlers (no view raises them).</summary>
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    public class CustomRowCellEditEventArgs : CustomRowCellEventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) : base(rowHandle, column) { RepositoryItem = item; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Point point) { Point = point; Allow = true; }
        public Point Point { get; }
        public bool Allow { get; set; }
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class OptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }
    public class OptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }
    /// <summary>
    /// Of these settings only ShowColumnHeaders, ShowIndicator and ColumnAutoWidth reach the
    /// display; no group panel, filter panel, auto row height or horizontal-line setting is drawn,
    /// though DevExpress shows the group panel by default.
    /// </summary>
    public class OptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public GridBestFitMode BestFitMode { get; set; }
    }
    public class OptionsFilter { public bool AllowFilterEditor { get; set; } = true; public bool FilterEditorUseMenuForOperandsAndOperators { get; set; } }
    public class OptionsFind { public bool AllowFindPanel { get; set; } = true; }
    public class OptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; public bool EnableGroupPanelMenu { get; set; } = true; public bool ShowAutoFilterRowItem { get; set; } = true; }
    public class OptionsPrint { public bool AutoWidth { get; set; } = true; }
    public class OptionsHint { public bool ShowColumnHeaderHints { get; set; } = true; }
    public class OptionsEditForm { public EditFormBindingMode BindingMode { get; set; } }

    /// <summary>The grid's table view: shows its rows in the grid control and raises the user's actions as events.</summary>
    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }

        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsFilter OptionsFilter { get; } = new OptionsFilter();
        public OptionsFind OptionsFind { get; } = new OptionsFind();
        public OptionsMenu OptionsMenu { get; } = new OptionsMenu();
        public OptionsPrint OptionsPrint { get; } = new OptionsPrint();
        public OptionsHint OptionsHint { get; } = new OptionsHint();
        public OptionsEditForm OptionsEditForm { get; } = new OptionsEditForm();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string GroupFormat { get; set; }
        public int HorzScrollStep { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;

        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowClickEventHandler RowClick;
        public event CancelEventHandler ShowingEditor;
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event EventHandler Click, DoubleClick;
        public event MouseEventHandler MouseDown, MouseUp, MouseMove, MouseWheel;
        public event KeyEventHandler KeyDown, KeyUp;
        public event KeyPressEventHandler KeyPress;

        internal GridDisplay Display => GridControl?.MainView == this ? GridControl.Display : null;

        public int TopRowIndex
        {
            get { var d = Display; return d != null && d.RowCount > 0 ? d.FirstDisplayedScrollingRowIndex : 0; }
            set { var d = Display; if (d != null && value >= 0 && value < d.RowCount) d.FirstDisplayedScrollingRowIndex = value; }
        }

        public int ColumnPanelRowHeight { get { return Display?.ColumnHeadersHeight ?? 0; } set { var d = Display; if (d != null && value > 0) { d.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; d.ColumnHeadersHeight = value; } } }

        /// <summary>The rows now on screen, top to bottom.</summary>
        public GridViewInfo GetViewInfo()
        {
            var vi = new GridViewInfo { View = this };
            var d = Display;
            if (d != null && d.RowCount > 0)
                for (int i = Math.Max(0, d.FirstDisplayedScrollingRowIndex), n = d.DisplayedRowCount(true); i < d.RowCount && vi.RowsInfo.Count < n; i++)
                    vi.RowsInfo.Add(new GridRowInfo { RowHandle = i });
            return vi;
        }

        /// <summary>
        /// Always scrolls the row to the top; DevExpress scrolls only when the row is not already
        /// in view.
        /// </summary>
        public void MakeRowVisible(int rowHandle) { TopRowIndex = rowHandle; }
        bool bestFitPending;
        // 更新中に呼ばれたときは、行が表示に入ってから幅を合わせる
        public void BestFitColumns() { if (IsUpdateLocked || (GridControl?.IsUpdateLocked ?? false)) bestFitPending = true; else Display?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells); }
        internal override void LayoutChanged() { if (!IsUpdateLocked && !(GridControl?.IsUpdateLocked ?? false)) SyncDisplay(); }
        internal override void RefreshRow(int rowHandle) { var d = Display; if (d != null && rowHandle >= 0 && rowHandle < d.RowCount) d.InvalidateRow(rowHandle); }

        /// <summary>Copies the selected rows' visible cells to the clipboard, tab-separated.</summary>
        public override void CopyToClipboard()
        {
            var cols = VisibleColumns;
            var lines = GetSelectedRows().Select(h => string.Join("\t", cols.Select(c => GetRowCellDisplayText(h, c))));
            var text = string.Join(Environment.NewLine, lines);
            if (text.Length > 0) try { Clipboard.SetText(text); } catch (Exception) { }
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var hi = new GridHitInfo { HitPoint = pt, View = this };
            var d = Display;
            if (d == null) return hi;
            var h = d.HitTest(pt.X, pt.Y);
            hi.Column = h.ColumnIndex >= 0 && h.ColumnIndex < d.Columns.Count ? d.Columns[h.ColumnIndex].Tag as GridColumn : null;
            if (h.Type == DataGridViewHitTestType.Cell || h.Type == DataGridViewHitTestType.RowHeader)
            {
                hi.RowHandle = h.RowIndex;
                hi.HitTest = h.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell : GridHitTest.RowIndicator;
            }
            else if (h.Type == DataGridViewHitTestType.ColumnHeader) hi.HitTest = GridHitTest.Column;
            else if (h.Type == DataGridViewHitTestType.TopLeftHeader) hi.HitTest = GridHitTest.ColumnPanel;
            else hi.HitTest = GridHitTest.EmptyRow;
            return hi;
        }
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));


        #region display
        internal override void SyncDisplay()
        {
            var d = Display;
            if (d == null) return;
            d.Syncing = true;
            try
            {
                d.CancelEdit();
                var cols = VisibleColumns;
                Func<GridColumn, bool> isCheck = IsCheckColumn;
                bool same = d.Columns.Count == cols.Count && cols.Select((c, i) => d.Columns[i].Tag == c && (d.Columns[i] is DataGridViewCheckBoxColumn) == isCheck(c)).All(b => b);
                if (!same)
                {
                    d.Editors.Close(false);
                    d.RowCount = 0;
                    d.Columns.Clear();
                    foreach (var c in cols)
                    {
                        DataGridViewColumn dc = isCheck(c) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                        dc.Tag = c;
                        dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                        d.Columns.Add(dc);
                    }
                }
                for (int i = 0; i < cols.Count; i++)
                {
                    var c = cols[i]; var dc = d.Columns[i];
                    dc.HeaderText = c.GetCaption();
                    if (c.Width > 0 && !OptionsView.ColumnAutoWidth) dc.Width = c.Width;
                    dc.AutoSizeMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet;
                    dc.ReadOnly = !CanEdit(c) || dc is DataGridViewCheckBoxColumn || c.ColumnEdit != null;
                    CellStyles.Apply(c.AppearanceCell, dc.DefaultCellStyle, d.Font);
                    dc.HeaderCell.Style.Alignment = CellStyles.Alignment(c.AppearanceHeader.TextOptions.HAlignment);
                    dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
                d.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
                d.RowHeadersVisible = OptionsView.ShowIndicator;
                d.MultiSelect = OptionsSelection.MultiSelect;
                d.ScrollBars = (HorzScrollVisibility == ScrollVisibility.Never ? ScrollBars.None : ScrollBars.Horizontal) | (VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.None : ScrollBars.Vertical);
                // 行のフォーカス色を使わないビューは選択行も地の色のまま
                bool plain = !OptionsSelection.EnableAppearanceFocusedRow && !OptionsSelection.MultiSelect;
                d.DefaultCellStyle.SelectionBackColor = plain ? d.DefaultCellStyle.BackColor : SystemColors.Highlight;
                d.DefaultCellStyle.SelectionForeColor = plain ? d.DefaultCellStyle.ForeColor : SystemColors.HighlightText;
                d.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
                // Column dragging stays off whatever OptionsCustomization.AllowColumnMoving says;
                // DevExpress lets users drag column headers when it is true, which is its default.
                d.AllowUserToOrderColumns = false;
                if (d.RowCount != RowCount && d.ColumnCount > 0) d.RowCount = RowCount;
                d.Invalidate();
            }
            finally { d.Syncing = false; }
            if (bestFitPending) { bestFitPending = false; d.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells); }
            SyncFocus();
            SyncSelection();
        }

        internal override void SyncFocus()
        {
            var d = Display;
            if (d == null || d.RowCount != RowCount || d.Columns.Count == 0) return;
            int h = FocusedRowHandle;
            d.Syncing = true;
            try
            {
                if (h >= 0 && h < d.RowCount)
                {
                    int ci = d.CurrentCell != null ? d.CurrentCell.ColumnIndex : 0;
                    if (d.CurrentCell == null || d.CurrentCell.RowIndex != h) d.CurrentCell = d.Rows[h].Cells[Math.Max(0, Math.Min(ci, d.Columns.Count - 1))];
                }
                else d.CurrentCell = null;
            }
            catch (InvalidOperationException) { }
            finally { d.Syncing = false; }
        }

        internal override void SyncSelection()
        {
            var d = Display;
            if (d == null || d.RowCount != RowCount) return;
            d.Syncing = true;
            try
            {
                if (!OptionsSelection.MultiSelect) return;
                for (int h = 0; h < d.RowCount; h++)
                {
                    bool s = IsRowSelected(h);
                    if (d.Rows[h].Selected != s) d.Rows[h].Selected = s;
                }
            }
            finally { d.Syncing = false; }
        }

        internal void FocusRowFromDisplay(int rowHandle, GridColumn column)
        {
            FocusedColumn = column;
            if (rowHandle == FocusedRowHandle) return;
            int prev = FocusedRowHandle;
            SetFocusedSilently(rowHandle);
            OnFocusedRowChanged(prev, rowHandle);
            if (!OptionsSelection.MultiSelect) SelectionDone();
            // a handler that moved the focus on (back to the old row after a "No") is shown once the click's own move is done: the grid refuses a nested move
            var d = Display;
            if (FocusedRowHandle != rowHandle && d != null && d.IsHandleCreated)
                d.BeginInvoke((Action)(() => { d.Syncing = true; try { d.ClearSelection(); d.CurrentCell = null; } finally { d.Syncing = false; } SyncFocus(); SyncSelection(); }));
        }

        internal void SelectionFromDisplay()
        {
            if (!OptionsSelection.MultiSelect) return;
            var d = Display;
            selected.Clear();
            foreach (DataGridViewRow r in d.SelectedRows) { var o = GetRow(r.Index); if (o != null) selected.Add(o); }
            SelectionDone();
        }

        internal void ToggleSort(GridColumn c)
        {
            // Each header click sorts by this column alone, flipping between Ascending and
            // Descending; DevExpress adds the column to the existing sort when Shift is held and
            // clears its sort when Ctrl is held.
            if (!OptionsCustomization.AllowSort || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            var next = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            foreach (var o in Columns) if (o != c) { o.sortOrder = ColumnSortOrder.None; o.SortIndex = -1; }
            c.SortIndex = 0;
            c.SortOrder = next;
        }

        internal bool CanOpenEditor(GridColumn c) => OptionsBehavior.Editable && c.OptionsColumn.AllowEdit;
        internal bool CanEdit(GridColumn c) => CanOpenEditor(c) && !OptionsBehavior.ReadOnly && !c.OptionsColumn.ReadOnly;
        internal bool IsCheckColumn(GridColumn c) => c.ColumnEdit != null ? CellEditorHost.IsCheck(c.ColumnEdit) : ColumnType(c) == typeof(bool) || ColumnType(c) == typeof(bool?);

        /// <summary>A click (or space) on a check cell: the cell's editor opens and flips the value.</summary>
        internal void ToggleCheck(int rowHandle, GridColumn c)
        {
            if (!CanEdit(c) || !EditorShowing(rowHandle, c)) return;
            if (CellEditorHost.TryToggle(CellEdit(rowHandle, c), GetRowCellValue(rowHandle, c), out var nv)) EditorPush(rowHandle, c, nv);
        }

        /// <summary>A click on a cell whose column has a repository item: that item's editor opens over the cell.</summary>
        internal bool OpenItemEditor(int rowHandle, GridColumn c)
        {
            var d = Display;
            var item = CellEdit(rowHandle, c);
            if (d == null || item == null || CellEditorHost.IsCheck(item) || !CanOpenEditor(c) || !EditorShowing(rowHandle, c)) return false;
            int col = d.Columns.Cast<DataGridViewColumn>().ToList().FindIndex(x => x.Tag == c);
            if (col < 0) return false;
            var row = GetRow(rowHandle);
            d.Editors.Show(item, rowHandle, col, GetRowCellValue(rowHandle, c), v =>
            {
                if (!CanEdit(c)) return;
                int h = GetRowHandle(List.IndexOf(row));
                if (h >= 0) EditorPush(h, c, v);
            });
            return true;
        }

        internal bool EditorShowing(int rowHandle, GridColumn c)
        {
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void EditorPush(int rowHandle, GridColumn c, object value)
        {
            FocusedColumn = c;
            if (ValidatingEditor != null)
            {
                var ve = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(value);
                ValidatingEditor(this, ve);
                if (!ve.Valid) { if (!string.IsNullOrEmpty(ve.ErrorText)) MessageBox.Show(ve.ErrorText); return; }
                value = ve.Value;
            }
            // 文字列の列には編集部品の値をその編集書式の文字列で返す（時刻なら "15:00"）
            if (ColumnType(c) == typeof(string) && value != null && !(value is string) && CellEdit(rowHandle, c) is RepositoryItem item && !item.EditFormat.IsEmpty) value = item.EditFormat.GetDisplayText(value);
            try { value = ConvertTo(value, ColumnType(c)); } catch (Exception) { return; }
            RaiseCellValueChanging(rowHandle, c, value);
            SetRowCellValue(rowHandle, c, value);
        }

        internal AppearanceObject CellAppearance(int rowHandle, GridColumn c)
        {
            if (RowStyle == null) return null;
            var app = new AppearanceObject();
            RowStyle(this, new RowStyleEventArgs(rowHandle, app));
            return app;
        }

        internal bool CustomDrawCellHandled(DataGridViewCellPaintingEventArgs pe)
        {
            if (CustomDrawCell == null) return false;
            Graphics g = pe.Graphics; Rectangle bounds = pe.CellBounds; DataGridViewCellStyle style = pe.CellStyle;
            int rowHandle = pe.RowIndex; var c = (GridColumn)Display.Columns[pe.ColumnIndex].Tag;
            var app = new AppearanceObject { BackColor = style.BackColor, ForeColor = style.ForeColor, Font = style.Font };
            string shown = GetRowCellDisplayText(rowHandle, c);
            var e = new RowCellCustomDrawEventArgs(g, bounds, app, rowHandle, c, GetRowCellValue(rowHandle, c), shown);
            CustomDrawCell(this, e);
            if (e.Handled) return true;
            // 表示文字列を置き換えたセルはその文字列を（HTML なら色・寄せ・下線を付けて）描く
            if (e.DisplayText != shown)
            {
                var s = new DataGridViewCellStyle(style);
                string text = Display.Markup(e.DisplayText ?? "", s) ?? e.DisplayText;
                bool sel = (pe.State & DataGridViewElementStates.Selected) != 0;
                pe.Paint(bounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                string al = s.Alignment.ToString();
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding
                    | (al.EndsWith("Right") ? TextFormatFlags.Right : al.EndsWith("Center") ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                Rectangle r = Rectangle.Inflate(bounds, -2, 0);
                Color color = sel ? s.SelectionForeColor : s.ForeColor;
                TextRenderer.DrawText(g, text, s.Font, r, color, flags);
                // 下線のフォントでも Mono は線を引かないので、文字の下に引く
                if (s.Font.Underline)
                {
                    var size = TextRenderer.MeasureText(g, text, s.Font, r.Size, flags);
                    int x = al.EndsWith("Right") ? r.Right - size.Width : al.EndsWith("Center") ? r.X + (r.Width - size.Width) / 2 : r.X, y = r.Y + (r.Height + size.Height) / 2 - 2;
                    using (var pen = new Pen(color)) g.DrawLine(pen, x, y, x + size.Width, y);
                }
                return true;
            }
            // 編集部品の表示情報に置かれた画像はセルの左に描く
            if (e.Cell.ViewInfo?.GetType().GetProperty("ContextImage")?.GetValue(e.Cell.ViewInfo) is Image img)
            {
                using (var b = new SolidBrush(style.BackColor)) g.FillRectangle(b, bounds);
                g.DrawImage(img, bounds.X + 2, bounds.Y + Math.Max(0, (bounds.Height - img.Height) / 2), Math.Min(img.Width, bounds.Height), Math.Min(img.Height, bounds.Height));
                TextRenderer.DrawText(g, e.DisplayText, style.Font, new Rectangle(bounds.X + img.Width + 4, bounds.Y, Math.Max(0, bounds.Width - img.Width - 4), bounds.Height), style.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                g.DrawRectangle(SystemPens.ControlLight, bounds.X - 1, bounds.Y - 1, bounds.Width, bounds.Height);
                return true;
            }
            return false;
        }

        internal RepositoryItem CellEdit(int rowHandle, GridColumn c)
        {
            if (CustomRowCellEdit == null) return c.ColumnEdit;
            var e = new CustomRowCellEditEventArgs(rowHandle, c, c.ColumnEdit);
            CustomRowCellEdit(this, e);
            return e.RepositoryItem;
        }

        /// <summary>Lets the program pick the editor of one cell.</summary>
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        internal void RowClicked(MouseEventArgs m, int rowHandle)
        {
            var d = Display;
            var pt = d.PointToClient(Control.MousePosition);
            RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(m.Button, m.Clicks, pt.X, pt.Y, 0), rowHandle));
        }

        internal void RowDoubleClicked(MouseEventArgs m, int rowHandle)
        {
            var d = Display;
            var pt = d.PointToClient(Control.MousePosition);
            RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(m.Button, 2, pt.X, pt.Y, 0), rowHandle));
        }

        /// <summary>
        /// Allow is never read and no menu is shown afterwards; DevExpress shows its built-in
        /// column or row menu unless a handler sets Allow to false.
        /// </summary>
        internal void ShowPopupMenu(Point pt)
        {
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(pt));
        }

        internal void RaiseMouse(int kind, MouseEventArgs e) { (kind == 0 ? MouseDown : kind == 1 ? MouseUp : kind == 2 ? MouseMove : MouseWheel)?.Invoke(this, e); }
        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        #endregion
    }

}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    using System.Collections.Generic;
    public enum GridHitTest { None, Column, ColumnPanel, RowCell, RowIndicator, EmptyRow, Row }

    /// <summary>A cell being drawn; ViewInfo is the cell editor's display information (text editors' kind, where the editors provide it).</summary>
    public class GridCellInfo
    {
        static readonly Type editInfoType = typeof(GridCellInfo).Assembly.GetType("DevExpress.XtraEditors.ViewInfo.TextEditViewInfo");
        internal GridCellInfo(int rowHandle, Columns.GridColumn column, Rectangle bounds)
        {
            RowHandle = rowHandle; Column = column; Bounds = bounds;
            var ctor = editInfoType?.GetConstructor(Type.EmptyTypes);
            if (ctor != null) ViewInfo = ctor.Invoke(null);
            else if (editInfoType?.GetConstructor(new[] { typeof(XtraEditors.Repository.RepositoryItem) }) is System.Reflection.ConstructorInfo c2) ViewInfo = c2.Invoke(new object[] { column?.RealColumnEdit });
        }
        public int RowHandle { get; }
        public Columns.GridColumn Column { get; }
        public Rectangle Bounds { get; }
        public object ViewInfo { get; }
    }

    public class GridRowInfo { public int RowHandle { get; set; } }
    /// <summary>Appearances of a view's parts; the view itself reads the plain colours and font.</summary>
    public class GridViewAppearances : AppearanceObject
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridViewInfo
    {
        internal GridView View;
        public List<GridRowInfo> RowsInfo { get; } = new List<GridRowInfo>();
        /// <summary>Height the view needs to show all its rows (headers included), at most the given bounds.</summary>
        public int CalcRealViewHeight(Rectangle bounds, bool calcAllRows)
        {
            var grid = View?.Display;
            if (grid == null) return bounds.Height;
            int h = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
            foreach (DataGridViewRow r in grid.Rows) h += r.Height;
            return Math.Min(bounds.Height, h + 2);
        }
    }

    /// <summary>What lies under a point of a grid view.</summary>
    public class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public Base.BaseView View { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public Columns.GridColumn Column { get; set; }
        public GridHitTest HitTest { get; set; }
        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
    }
}
