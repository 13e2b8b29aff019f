// Stand-in for DevExpress (not available here): tree list nodes, columns, the view info that decides which
// nodes show a check box, and node operations. A bound node reads and writes its row of the data source; an
// appended node keeps its own cell values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly object[] values;
        TreeListNodes nodes;
        CheckState checkState;
        internal bool expanded;

        internal TreeListNode(int id, TreeList tree) { Id = id; TreeList = tree; IsBound = true; }
        internal TreeListNode(int id, TreeList tree, object[] values) { Id = id; TreeList = tree; this.values = values ?? new object[0]; }

        public int Id { get; internal set; }
        public TreeList TreeList { get; internal set; }
        public TreeListNode ParentNode { get; internal set; }
        internal TreeListNodes Owner { get; set; }
        internal bool IsBound { get; }
        public TreeListNodes Nodes => nodes ?? (nodes = new TreeListNodes(TreeList, this));
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public bool Visible { get; set; } = true;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        internal bool HasChildren => nodes != null && nodes.Count > 0;
        public bool Selected => TreeList != null && TreeList.Selection.Contains(this);
        internal string Key => IsBound ? TreeList.KeyText(GetValue(TreeList.KeyFieldName)) : null;

        public bool Expanded
        {
            get { return expanded; }
            set { if (expanded == value) return; expanded = value; TreeList?.OnExpandedChanged(this); }
        }

        public CheckState CheckState
        {
            get { return checkState; }
            set { if (checkState == value) return; checkState = value; TreeList?.RefreshNode(this); TreeList?.RaiseNodeChanged(this); }
        }

        internal void SetCheckSilently(CheckState state) { checkState = state; }
        public bool Checked { get { return checkState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }

        public void UncheckAll() { Checked = false; foreach (TreeListNode n in Nodes) n.UncheckAll(); }
        public void Remove() { Owner?.Remove(this); }

        object DataItem => IsBound ? TreeList?.ListItem(Id) : null;

        public object GetValue(object column)
        {
            if (column is TreeListColumn c) return GetValue(c);
            if (column is int i) return GetValue(TreeList?.Columns[i]);
            var field = column as string;
            if (field == null) return null;
            if (IsBound) return ItemValue(field);
            var col = TreeList?.Columns[field];
            return col != null ? GetValue(col) : null;
        }

        object GetValue(TreeListColumn c)
        {
            if (c == null) return null;
            if (IsBound) return ItemValue(c.FieldName);
            int i = c.AbsoluteIndex;
            return i >= 0 && i < values.Length ? values[i] : null;
        }

        object ItemValue(string field)
        {
            var item = DataItem;
            if (item is DataRowView drv) return drv.Row.RowState != DataRowState.Deleted && drv.Row.Table.Columns.Contains(field) ? drv.Row[field] : null;
            if (item == null || string.IsNullOrEmpty(field)) return null;
            return (TreeList.ItemProperties?.Find(field, true) ?? TypeDescriptor.GetProperties(item).Find(field, true))?.GetValue(item);
        }

        internal void SetValue(object column, object value)
        {
            var c = column as TreeListColumn ?? (column is int i ? TreeList?.Columns[i] : TreeList?.Columns[column as string]);
            string field = c?.FieldName ?? column as string;
            if (IsBound)
            {
                var item = DataItem;
                if (item is DataRowView drv && field != null && drv.Row.Table.Columns.Contains(field))
                {
                    var dc = drv.Row.Table.Columns[field];
                    drv.Row[dc] = XtraGrid.Views.Base.ColumnView.ConvertTo(value, dc.DataType) ?? DBNull.Value;
                }
                else if (item != null && field != null)
                {
                    var p = TreeList.ItemProperties?.Find(field, true);
                    if (p != null && !p.IsReadOnly) p.SetValue(item, XtraGrid.Views.Base.ColumnView.ConvertTo(value, p.PropertyType));
                }
            }
            else if (c != null)
            {
                int ix = c.AbsoluteIndex;
                if (ix >= 0 && ix < values.Length) values[ix] = value;
            }
            TreeList?.RefreshNode(this);
        }

        internal string GetDisplayText(object column)
        {
            var c = column as TreeListColumn ?? (column is int i ? TreeList?.Columns[i] : TreeList?.Columns[column as string]);
            var v = c != null ? GetValue(c) : GetValue(column);
            if (c?.ColumnEdit != null && c.Format.IsEmpty) return c.ColumnEdit.GetDisplayText(v);
            return c != null ? c.Format.GetDisplayText(v) : (v == null || v == DBNull.Value ? "" : Convert.ToString(v));
        }


        public object this[object column] { get { return GetValue(column); } set { SetValue(column, value); } }

        public override string ToString()
        {
            var c = TreeList?.VisibleColumns.FirstOrDefault();
            return c != null ? GetDisplayText(c) : values != null && values.Length > 0 ? Convert.ToString(values[0]) : base.ToString();
        }
    }

    /// <summary>The child nodes of a node (or the tree's roots).</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> items = new List<TreeListNode>();
        readonly TreeList tree;

        internal TreeListNodes(TreeList tree, TreeListNode parent) { this.tree = tree; ParentNode = parent; }

        public TreeListNode ParentNode { get; }
        public int Count => items.Count;
        public TreeListNode this[int index] => items[index];
        public int IndexOf(TreeListNode node) => items.IndexOf(node);
        public IEnumerator<TreeListNode> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();

        internal void AddSilently(TreeListNode n) { n.Owner = this; n.ParentNode = ParentNode; n.TreeList = tree; items.Add(n); }
        internal void ClearSilently() { items.Clear(); }


        internal void Add(TreeListNode n)
        {
            AddSilently(n);
            tree?.LayoutChanged();
            tree?.RaiseNodeChanged(n);
        }

        public void Remove(TreeListNode n)
        {
            int at = items.IndexOf(n);
            if (at < 0) return;
            items.RemoveAt(at);
            n.Owner = null;
            if (tree != null)
            {
                foreach (var d in new[] { n }.Concat(Descendants(n))) tree.Selection.Remove(d);
                // 消したノードにフォーカスがあれば、次（なければ前・親）のノードへ移す
                if (tree.FocusedNode != null && (tree.FocusedNode == n || Descendants(n).Contains(tree.FocusedNode)))
                    tree.FocusedNode = at < items.Count ? items[at] : at > 0 ? items[at - 1] : ParentNode;
                tree.LayoutChanged();
                tree.RaiseNodeChanged(n);
            }
        }

        static IEnumerable<TreeListNode> Descendants(TreeListNode n) { foreach (var c in n.Nodes) { yield return c; foreach (var d in Descendants(c)) yield return d; } }

        public void Clear()
        {
            if (items.Count == 0) return;
            items.Clear();
            if (tree == null) return;
            if (ParentNode == null) { tree.Selection.Clear(); tree.FocusedNode = null; }
            tree.LayoutChanged();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>An operation done on each node visited.</summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class TreeListOptionsColumnFilter { public bool AllowFilter { get; set; } = true; public bool AllowAutoFilter { get; set; } = true; }

    public class TreeListColumn
    {
        string caption, fieldName = "";
        int visibleIndex = -1, width = 75;
        internal ColumnSortOrder sortOrder;

        public TreeList TreeList { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo Format { get; } = new FormatInfo();
        public XtraGrid.ColumnFilterMode FilterMode { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        internal int AbsoluteIndex => TreeList?.Columns.IndexOf(this) ?? -1;
        /// <summary>
        /// Setting SortOrder in this stub only stores the value and nothing is re-sorted, whereas
        /// DevExpress reorders the nodes by the sorted column.
        /// </summary>
        public ColumnSortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; } }

        public string Caption { get { return caption; } set { caption = value; TreeList?.LayoutChanged(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; TreeList?.LayoutChanged(); } }
        public int Width { get { return width; } set { width = value; TreeList?.LayoutChanged(); } }
        internal string GetCaption() => string.IsNullOrEmpty(caption) ? fieldName : caption;

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set { if (value == Visible) return; if (TreeList == null) visibleIndex = value ? 0 : -1; else Move(value ? int.MaxValue : -1); }
        }

        /// <summary>Place among the shown columns (-1: hidden); setting it moves the column there and shifts the others.</summary>
        public int VisibleIndex { get { return visibleIndex; } set { if (TreeList == null) visibleIndex = Math.Max(-1, value); else Move(value); } }

        void Move(int index)
        {
            var order = TreeList.VisibleColumns.Where(x => x != this).ToList();
            if (index >= 0) order.Insert(Math.Min(index, order.Count), this); else visibleIndex = -1;
            for (int i = 0; i < order.Count; i++) order[i].visibleIndex = i;
            TreeList.LayoutChanged();
        }
        /// <summary>
        /// BestFit has an empty body in this stub, so the column keeps its width; in DevExpress it
        /// resizes the column to fit its contents.
        /// </summary>
        public void BestFit() { }

        public override string ToString() => GetCaption();
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        readonly TreeList tree;
        internal TreeListColumnCollection(TreeList tree) { this.tree = tree; }

        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        public TreeListColumn ColumnByFieldName(string fieldName) => this[fieldName];
        public new TreeListColumn Add(TreeListColumn c) { c.TreeList = tree; base.Add(c); tree.LayoutChanged(); return c; }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) { c.TreeList = tree; base.Add(c); } tree.LayoutChanged(); }
        public new void Remove(TreeListColumn c) { if (base.Remove(c)) { c.TreeList = null; tree.LayoutChanged(); } }
        public new void Clear() { foreach (var c in this) c.TreeList = null; base.Clear(); tree.LayoutChanged(); }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>One node's row as the view info lays it out.</summary>
    public class RowInfo
    {
        public RowInfo(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public Rectangle CheckBounds { get; set; }
    }

    /// <summary>Lays out a tree list's rows; CalcCheckBoxBounds places (or, overridden, hides) a node's check box.</summary>
    public class TreeListViewInfo
    {
        public TreeListViewInfo(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }

        protected virtual void CalcCheckBoxBounds(RowInfo rInfo, Rectangle indentBounds)
        {
            rInfo.CheckBounds = new Rectangle(indentBounds.Right - 16, indentBounds.Y, 13, 13);
        }

        internal void CalcCheckBox(RowInfo rInfo, Rectangle indentBounds) => CalcCheckBoxBounds(rInfo, indentBounds);
    }
}
