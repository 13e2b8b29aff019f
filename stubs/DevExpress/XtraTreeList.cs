// Stand-in for DevExpress (not available here): the tree list. It holds a tree of nodes, either appended by the
// program or built from a bound table by key and parent fields (roots have parent 0), and shows them in a
// DataGridView: one row per expanded node, the first column indented with expand button and check box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum TreeListViewStyle { Default, TreeList, TreeView }
    public enum TreeListEditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused, DoubleClick }
    public enum DragNodesMode { None, Single, Multiple }
    public enum DropNodesMode { Default, Standard, Advanced }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum TreeListBestFitMode { Default, Fast, Full, Smart }
    public enum FilterMode { Default, Standard, Extended, Smart, ParentBranch, EntireBranch, Matches }
    public enum DefaultNodeCheckBoxStyle { Default, Check, Radio }
    public enum NodeCheckBoxStyle { Default, None, Check, Radio }
    public enum DragInsertPosition { None, AsChild, Before, After }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);
    public class NodeChangedEventArgs : NodeEventArgs
    {
        public NodeChangedEventArgs(TreeListNode node) : base(node) { }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, TreeListNode node) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { Node = node; }
        public TreeListNode Node { get; }
        public bool Handled { get; set; }
    }

    public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);
    public class CalcNodeDragImageIndexEventArgs : NodeEventArgs
    {
        public CalcNodeDragImageIndexEventArgs(TreeListNode node, int imageIndex, DragEventArgs dragArgs) : base(node) { ImageIndex = imageIndex; DragArgs = dragArgs; }
        public int ImageIndex { get; set; }
        DragEventArgs DragArgs { get; }
        public DragDropEffects Effect { get { return DragArgs?.Effect ?? DragDropEffects.None; } set { if (DragArgs != null) DragArgs.Effect = value; } }
    }

    /// <summary>A drag over or onto a tree list: the dragged node and where it would go.</summary>
    public static class DXDragEventArgsExtension
    {
        public static DXDragEventArgs GetDXDragEventArgs(TreeList treeList, DragEventArgs e) => treeList.GetDXDragEventArgs(e);
    }

    public class DXDragEventArgs
    {
        readonly DragEventArgs args;
        internal DXDragEventArgs(DragEventArgs args, TreeListNode node, DragInsertPosition position) { this.args = args; Node = node; DragInsertPosition = position; }
        public TreeListNode Node { get; }
        public TreeListNode TargetNode { get; internal set; }
        public DragInsertPosition DragInsertPosition { get; }
        public DragDropEffects Effect { get { return args?.Effect ?? DragDropEffects.None; } set { if (args != null) args.Effect = value; } }
        public bool Handled { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        /// <summary>
        /// Read nowhere. Repository editors open on a cell click, and text cells on a keystroke or
        /// F2, whatever this says, whereas DevExpress opens editors in the chosen mode.
        /// </summary>
        public TreeListEditorShowMode EditorShowMode { get; set; }
    }
    public class TreeListOptionsView
    {
        public DefaultNodeCheckBoxStyle CheckBoxStyle { get; set; }
        public NodeCheckBoxStyle RootCheckBoxStyle { get; set; }
        public bool AutoWidth { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        /// <summary>
        /// These line, focus-frame, filter-panel and best-fit settings are stored only. The grid
        /// draws its own cell borders and no tree or indent lines, whereas DevExpress shows or
        /// hides each of these by them.
        /// </summary>
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public DefaultBoolean ShowTreeLines { get; set; }
        public bool ShowFirstLines { get; set; } = true;
        public bool ShowIndentAsRowStyle { get; set; }
        public DefaultBoolean ShowHierarchyIndentationLines { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public TreeListBestFitMode BestFitMode { get; set; }
    }
    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool SelectNodesOnRightClick { get; set; }
    }
    public class TreeListOptionsDragAndDrop
    {
        /// <summary>
        /// Only DragNodesMode is read, and None there stops a drag from starting. The drop mode,
        /// outer nodes, cloning, expand-on-drag and order flags change nothing here, unlike
        /// DevExpress, where they govern where and how dropped nodes are placed.
        /// </summary>
        public DragNodesMode DragNodesMode { get; set; }
        public DropNodesMode DropNodesMode { get; set; }
        public bool AcceptOuterNodes { get; set; }
        public bool CanCloneNodesOnDrop { get; set; }
        public bool ExpandNodeOnDrag { get; set; } = true;
        public bool InsertNodesInSelectionOrder { get; set; }
    }
    /// <summary>
    /// Read nowhere: every column is made not sortable and the grid's user column ordering is left
    /// off, so the user can't move, sort or filter columns whatever these say, whereas DevExpress
    /// allows each one when its flag is on.
    /// </summary>
    public class TreeListOptionsCustomization { public bool AllowColumnMoving { get; set; } = true; public bool AllowBandMoving { get; set; } = true; public bool AllowBandResizing { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowSort { get; set; } = true; }
    /// <summary>
    /// These filter, find and menu options are stored only. This stub has no filter editor, find
    /// panel, or column and footer menus, which DevExpress offers when they are allowed.
    /// </summary>
    public class TreeListOptionsFilter { public bool AllowFilterEditor { get; set; } = true; public FilterMode FilterMode { get; set; } }
    public class TreeListOptionsFind { public bool AllowFindPanel { get; set; } = true; }
    public class TreeListOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; public bool ShowAutoFilterRowItem { get; set; } = true; }
    /// <summary>
    /// Stored only: this stub neither prints nor exports, whereas in DevExpress these options shape
    /// the printed tree.
    /// </summary>
    public class TreeListOptionsPrint { public bool AutoWidth { get; set; } = true; public bool PrintImages { get; set; } = true; public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject(); }
    public class TreeListOptionsFocus { public bool EnableAutoTabOrder { get; set; } = true; }
    public class TreeListOptionsCustomizationForm { public bool DesignTimeCustomizationFormPositionAndSize { get; set; } }

    /// <summary>The nodes the user has selected (the focused node when multi-select is off).</summary>
    public class TreeListMultiSelection : List<TreeListNode> { }

    public partial class TreeList : UserControl, ISupportInitialize
    {
        internal readonly TreeListDisplay Display;
        object dataSource;
        IList list;
        int updateCount, nextId;
        bool structureDirty;
        TreeListNode focused;
        TreeListViewInfo viewInfo;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            Display = new TreeListDisplay(this) { Dock = DockStyle.Fill };
            Controls.Add(Display);
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListMultiSelection Selection { get; } = new TreeListMultiSelection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
        public TreeListOptionsFocus OptionsFocus { get; } = new TreeListOptionsFocus();
        public TreeListOptionsCustomizationForm OptionsCustomizationForm { get; } = new TreeListOptionsCustomizationForm();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        // 表から作るノードはキー "ID"、親 "ParentID"（大文字小文字は問わない）、親 0 が最上位
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        DevExpress.XtraEditors.Controls.BorderStyles borderStyle;
        internal static readonly object RootValue = 0;
        /// <summary>
        /// Stored only: no state or select images are drawn beside nodes, whereas DevExpress draws
        /// node images from these lists.
        /// </summary>
        public object StateImageList { get; set; }
        public object SelectImageList { get; set; }
        /// <summary>
        /// Stored only: the view style, editor-button display and horizontal scroll-bar setting
        /// leave the grid as it is, whereas DevExpress changes its look and scrolling by them.
        /// </summary>
        public TreeListViewStyle ViewStyle { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public DevExpress.XtraGrid.Views.Base.ScrollVisibility HorzScrollVisibility { get; set; } = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
        public Rectangle CustomizationFormBounds { get; set; }
        public int TreeLevelWidth { get; set; } = 18;
        public int MinWidth { get; set; }

        public event NodeEventHandler AfterCheckNode;
        public event NodeChangedEventHandler NodeChanged;
        public event RowClickEventHandler RowClick;
        public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;
        public event EventHandler DataSourceChanged;
        public event EventHandler SelectionChanged;

        #region view info
        protected virtual TreeListViewInfo CreateViewInfo() => new TreeListViewInfo(this);
        public TreeListViewInfo ViewInfo => viewInfo ?? (viewInfo = CreateViewInfo());

        /// <summary>Whether a node shows a check box: the tree's check box options, then the view info's say.</summary>
        internal bool IsRadio(TreeListNode node) => node.ParentNode == null && OptionsView.RootCheckBoxStyle != NodeCheckBoxStyle.Default
            ? OptionsView.RootCheckBoxStyle == NodeCheckBoxStyle.Radio : OptionsView.CheckBoxStyle == DefaultNodeCheckBoxStyle.Radio;

        internal bool HasCheckBox(TreeListNode node)
        {
            bool on = OptionsView.CheckBoxStyle == DefaultNodeCheckBoxStyle.Check || OptionsView.CheckBoxStyle == DefaultNodeCheckBoxStyle.Radio;
            if (node.ParentNode == null && OptionsView.RootCheckBoxStyle != NodeCheckBoxStyle.Default) on = OptionsView.RootCheckBoxStyle != NodeCheckBoxStyle.None;
            if (!on) return false;
            var r = new RowInfo(node);
            ViewInfo.CalcCheckBox(r, new Rectangle(0, 0, TreeLevelWidth * (node.Level + 1), 16));
            return !r.CheckBounds.IsEmpty;
        }
        #endregion

        #region data source
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (list is IBindingList old) old.ListChanged -= OnListChanged;
                dataSource = value;
                list = DevExpress.XtraGrid.Views.Base.ColumnView.ResolveList(value, null);
                if (list is IBindingList bl) bl.ListChanged += OnListChanged;
                if (Columns.Count == 0 && list != null) PopulateColumns();
                BuildNodes();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal PropertyDescriptorCollection ItemProperties => list == null ? null : ListBindingHelper.GetListItemProperties(list);
        internal object ListItem(int id) => list != null && id >= 0 && id < list.Count ? list[id] : null;

        public void PopulateColumns()
        {
            Columns.Clear();
            var props = ItemProperties;
            if (props == null) return;
            int i = 0;
            foreach (PropertyDescriptor p in props)
                if (!string.Equals(p.Name, KeyFieldName, StringComparison.OrdinalIgnoreCase) && !string.Equals(p.Name, ParentFieldName, StringComparison.OrdinalIgnoreCase))
                    Columns.Add(new TreeListColumn { FieldName = p.Name, Caption = p.DisplayName, VisibleIndex = i++ });
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) { Display.Invalidate(); return; }
            if (structureDirty) return;
            structureDirty = true;
            if (!Display.IsHandleCreated) { RebuildKeepingState(); return; }
            try { Display.BeginInvoke((Action)(() => { if (structureDirty) RebuildKeepingState(); })); } catch (InvalidOperationException) { structureDirty = false; }
        }

        /// <summary>Rows were added or removed: the nodes are built again, keeping each key's check and expand state.</summary>
        void RebuildKeepingState()
        {
            var state = GetNodeList().Where(n => n.Key != null).GroupBy(n => n.Key).ToDictionary(g => g.Key, g => g.First());
            BuildNodes();
            foreach (var n in GetNodeList())
                if (n.Key != null && state.TryGetValue(n.Key, out var old)) { n.SetCheckSilently(old.CheckState); n.expanded = old.Expanded; }
            LayoutChanged();
        }

        /// <summary>Builds the nodes from the bound list: key field names a row, parent field its parent (RootValue or an unknown key: a root).</summary>
        void BuildNodes()
        {
            structureDirty = false;
            var oldFocusKey = focused?.Key;
            Nodes.ClearSilently();
            Selection.Clear();
            focused = null;
            if (list != null)
            {
                var byKey = new Dictionary<string, TreeListNode>();
                var all = new List<TreeListNode>();
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] is DataRowView drv && (drv.Row.RowState == DataRowState.Deleted || drv.Row.RowState == DataRowState.Detached)) continue;
                    var n = new TreeListNode(i, this);
                    all.Add(n);
                    var k = n.Key;
                    if (k != null && !byKey.ContainsKey(k)) byKey[k] = n;
                }
                string root = KeyText(RootValue);
                foreach (var n in all)
                {
                    string p = KeyText(n.GetValue(ParentFieldName));
                    TreeListNode parent;
                    if (p != null && p != root && byKey.TryGetValue(p, out parent) && parent != n && !IsAncestor(n, parent)) parent.Nodes.AddSilently(n);
                    else Nodes.AddSilently(n);
                }
            }
            if (oldFocusKey != null) focused = FindNode(n => n.Key == oldFocusKey);
            if (focused == null && Nodes.Count > 0) focused = Nodes[0];
            if (focused != null && !OptionsSelection.MultiSelect) Selection.Add(focused);
            LayoutChanged();
        }

        static bool IsAncestor(TreeListNode node, TreeListNode of) { for (var p = of; p != null; p = p.ParentNode) if (p == node) return true; return false; }
        internal static string KeyText(object v) => v == null || v == DBNull.Value ? null : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);

        public DataRow GetDataRow(int nodeId) => (ListItem(nodeId) as DataRowView)?.Row;
        #endregion

        #region unbound nodes
        public void BeginUnboundLoad() { updateCount++; }
        public void EndUnboundLoad() { EndUpdate(); }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId), null);
        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag) => AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId), tag);

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var n = new TreeListNode(nextId++, this, nodeData as object[] ?? (nodeData == null ? new object[0] : new[] { nodeData })) { Tag = tag };
            (parentNode?.Nodes ?? Nodes).Add(n);
            return n;
        }

        #endregion

        #region finding
        internal TreeListNode FindNode(Func<TreeListNode, bool> match) => GetNodeList().FirstOrDefault(match);
        internal TreeListNode FindNodeByID(int nodeId) => FindNode(n => n.Id == nodeId);

        internal List<TreeListNode> GetNodeList()
        {
            var r = new List<TreeListNode>();
            void Walk(TreeListNodes ns) { foreach (TreeListNode n in ns) { r.Add(n); Walk(n.Nodes); } }
            Walk(Nodes);
            return r;
        }
        #endregion

        #region focus, selection, expand, check
        public TreeListNode FocusedNode
        {
            get { return focused; }
            set
            {
                if (focused == value) return;
                var old = focused;
                focused = value;
                if (value != null) { for (var p = value.ParentNode; p != null; p = p.ParentNode) p.expanded = true; }
                if (!OptionsSelection.MultiSelect || value != null && !Selection.Contains(value)) { Selection.Clear(); if (value != null) Selection.Add(value); }
                LayoutChanged();
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Selects the rows shown from index start to end.</summary>
        public void SelectNodes(int start, int end)
        {
            var shown = Display.ShownNodes;
            Selection.Clear();
            for (int i = Math.Max(0, start); i <= end && i < shown.Count; i++) Selection.Add(shown[i]);
            Display.SyncSelection();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ClearSelection() { Selection.Clear(); Display.SyncSelection(); SelectionChanged?.Invoke(this, EventArgs.Empty); }

        internal void SetSelectionFromDisplay(IEnumerable<TreeListNode> nodes)
        {
            Selection.Clear();
            Selection.AddRange(nodes);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void SetFocusedFromDisplay(TreeListNode node)
        {
            if (node == focused) return;
            focused = node;
        }

        public void CollapseAll() { foreach (var n in GetNodeList()) n.expanded = false; LayoutChanged(); }

        internal void OnExpandedChanged(TreeListNode node)
        {
            LayoutChanged();
            RaiseNodeChanged(node);
        }

        /// <summary>The user toggles a node's check box; AfterCheckNode follows.</summary>
        internal void UserCheck(TreeListNode node)
        {
            node.CheckState = node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        internal void RaiseNodeChanged(TreeListNode node) => NodeChanged?.Invoke(this, new NodeChangedEventArgs(node));
        internal void RaiseRowClick(RowClickEventArgs e) => RowClick?.Invoke(this, e);

        internal int RaiseCalcNodeDragImageIndex(TreeListNode node, DragEventArgs e)
        {
            var a = new CalcNodeDragImageIndexEventArgs(node, 0, e);
            CalcNodeDragImageIndex?.Invoke(this, a);
            return a.ImageIndex;
        }

        #endregion

        #region drag and drop
        /// <summary>The dragged node (from the drag data) and the node under the pointer in this tree.</summary>
        public DXDragEventArgs GetDXDragEventArgs(DragEventArgs e)
        {
            var node = e?.Data?.GetData(typeof(TreeListNode)) as TreeListNode;
            TreeListNode target = null;
            if (e != null && Display.IsHandleCreated)
            {
                var pt = Display.PointToClient(new Point(e.X, e.Y));
                target = Display.NodeAt(pt);
            }
            // Over a node, the position given is always AsChild, and elsewhere it is None.
            // DevExpress also reports Before and After from where the pointer lies on the target
            // row; this stub never does.
            return new DXDragEventArgs(e, node, target == null ? DragInsertPosition.None : DragInsertPosition.AsChild) { TargetNode = target };
        }

        #endregion

        #region update and layout
        public int LeftCoord { get { return Display.HorizontalScrollingOffset; } set { Display.HorizontalScrollingOffset = Math.Max(0, value); } }
        internal bool IsUpdateLocked => updateCount > 0;
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) LayoutChanged(); }
        public void BeginInit() { updateCount++; }
        public void EndInit() { EndUpdate(); }
        internal void LayoutChanged() { if (!IsUpdateLocked) Display.Rebuild(); }
        public void RefreshDataSource() { BuildNodes(); }
        internal void RefreshNode(TreeListNode node) { Display.Invalidate(); }
        public void ForceInitialize() { LayoutChanged(); }
        public void BestFitColumns() { if (!IsUpdateLocked) Display.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells); }
        public void ClearSorting() { foreach (var c in Columns) c.sortOrder = DevExpress.Data.ColumnSortOrder.None; LayoutChanged(); }
        /// <summary>
        /// This stub has no column filtering, so only a new layout follows, whereas in DevExpress
        /// this removes the columns' filter conditions.
        /// </summary>
        public void ClearColumnsFilter() { LayoutChanged(); }
        internal List<TreeListColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => c.AbsoluteIndex).ToList();

        public override bool AllowDrop { get { return base.AllowDrop; } set { base.AllowDrop = value; Display.AllowDrop = value; } }

        internal void RaiseMouseDown(MouseEventArgs e) => OnMouseDown(e);
        internal void RaiseMouseUp(MouseEventArgs e) => OnMouseUp(e);
        internal void RaiseMouseMove(MouseEventArgs e) => OnMouseMove(e);
        internal void RaiseMouseClick(MouseEventArgs e) { OnClick(e); OnMouseClick(e); }
        internal void RaiseDoubleClick(EventArgs e) => OnDoubleClick(e);
        internal void RaiseKeyDown(KeyEventArgs e) => OnKeyDown(e);
        internal void RaiseKeyUp(KeyEventArgs e) => OnKeyUp(e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => OnKeyPress(e);
        internal void RaiseDragEnter(DragEventArgs e) => OnDragEnter(e);
        internal void RaiseDragOver(DragEventArgs e) => OnDragOver(e);
        internal void RaiseDragDrop(DragEventArgs e) => OnDragDrop(e);
        internal void RaiseDragLeave(EventArgs e) => OnDragLeave(e);
        #endregion
    }

    /// <summary>What a tree list shows: its expanded nodes as rows; the first column holds indent, button and check box.</summary>
    internal class TreeListDisplay : DataGridView
    {
        readonly TreeList tree;
        List<TreeListNode> rows = new List<TreeListNode>();
        internal bool Syncing;
        internal readonly CellEditorHost Editors;
        Point dragStart;
        bool glyphPress;
        TreeListNode dragNode;

        internal TreeListDisplay(TreeList tree)
        {
            this.tree = tree;
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            RowHeadersWidth = 20;
            BackgroundColor = SystemColors.Window;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            Editors = new CellEditorHost(this);
            // the bar's arrows and page clicks scroll by rows, as the control does: the bar takes the row's offset,
            // and the grid follows the bar when the scroll ends
            VerticalScrollBar.Scroll += (s, e) =>
            {
                if (e.Type > ScrollEventType.LargeIncrement || RowCount == 0) return;
                int page = Math.Max(1, DisplayedRowCount(false));
                e.NewValue = RowOffset(e.Type == ScrollEventType.SmallIncrement ? 1 : e.Type == ScrollEventType.SmallDecrement ? -1 : e.Type == ScrollEventType.LargeIncrement ? page : -page);
            };
        }

        TreeListColumn Col(int i) => i >= 0 && i < Columns.Count ? Columns[i].Tag as TreeListColumn : null;
        TreeListNode Row(int i) => i >= 0 && i < rows.Count ? rows[i] : null;
        internal List<TreeListNode> ShownNodes => rows;
        internal TreeListNode NodeAt(Point pt) { var h = HitTest(pt.X, pt.Y); return h.RowIndex >= 0 ? Row(h.RowIndex) : null; }

        // Mono's grid scrolls by pixels: the bar's offset names the row at the top, and its arrows and wheel step the
        // offset by a row but by no more than the bar's page, which in a list lower than its header and two rows (the
        // graph screen's period list) is a few pixels: a click did nothing and a notch did nothing or skipped a row.
        /// <summary>The bar's offset that puts at the top the row step rows below (above, when negative) the top row,
        /// going no further than the first of the last rows that fit.</summary>
        int RowOffset(int step)
        {
            int fit = ClientSize.Height - (ColumnHeadersVisible ? ColumnHeadersHeight : 0) - (HorizontalScrollBar.Visible ? HorizontalScrollBar.Height : 0);
            int last = RowCount - 1, rest = Rows.SharedRow(last).Height;
            while (last > 0 && rest + Rows.SharedRow(last - 1).Height <= fit) rest += Rows.SharedRow(--last).Height;
            int row = 0, top = 0, offset = VerticalScrollBar.Value;
            while (row < last && top + Rows.SharedRow(row).Height <= offset) top += Rows.SharedRow(row++).Height;
            for (int to = Math.Max(0, Math.Min(last, row + step)); row != to; ) top += row < to ? Rows.SharedRow(row++).Height : -Rows.SharedRow(--row).Height;
            return Math.Min(VerticalScrollBar.Maximum, top);
        }

        // a wheel notch scrolls the system's wheel lines of rows, a page at most (as Windows lists do): the bar takes
        // the offset, and the grid, which moves the bar by its small change a line, gets no step (the grid sets the
        // small change again when it next draws) and shows the row the offset names
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (RowCount > 0 && VerticalScrollBar.Visible)
            {
                int rows = Math.Min(SystemInformation.MouseWheelScrollLines, Math.Max(1, DisplayedRowCount(false)));
                VerticalScrollBar.Value = RowOffset(e.Delta < 0 ? rows : -rows);
                VerticalScrollBar.SmallChange = 0;
            }
            base.OnMouseWheel(e);
        }

        internal void Rebuild()
        {
            Syncing = true;
            try
            {
                CancelEdit();
                var r = new List<TreeListNode>();
                void Walk(TreeListNodes ns) { foreach (TreeListNode n in ns) { r.Add(n); if (n.Expanded) Walk(n.Nodes); } }
                Walk(tree.Nodes);
                rows = r;
                var cols = tree.VisibleColumns;
                if (cols.Count == 0 && tree.Columns.Count == 0 && rows.Count > 0) cols = null;
                bool same = cols != null && Columns.Count == cols.Count && cols.Select((c, i) => Columns[i].Tag == c).All(b => b);
                if (!same)
                {
                    Editors.Close(false);
                    RowCount = 0;
                    Columns.Clear();
                    if (cols == null) Columns.Add(new DataGridViewTextBoxColumn { Tag = null, SortMode = DataGridViewColumnSortMode.NotSortable });
                    else foreach (var c in cols) Columns.Add(new DataGridViewTextBoxColumn { Tag = c, SortMode = DataGridViewColumnSortMode.NotSortable });
                }
                for (int i = 0; i < Columns.Count; i++)
                {
                    var c = Col(i); var dc = Columns[i];
                    dc.HeaderText = c?.GetCaption() ?? "";
                    dc.AutoSizeMode = tree.OptionsView.AutoWidth ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet;
                    if (c != null && c.Width > 0 && !tree.OptionsView.AutoWidth) dc.Width = c.Width;
                    if (c != null && c.MinWidth > 0) dc.MinimumWidth = c.MinWidth;
                    if (c != null) { CellStyles.Apply(c.AppearanceCell, dc.DefaultCellStyle, Font); dc.HeaderCell.Style.Alignment = CellStyles.Alignment(c.AppearanceHeader.TextOptions.HAlignment); }
                    dc.ReadOnly = i == 0 || c == null || c.ColumnEdit != null || !tree.OptionsBehavior.Editable || tree.OptionsBehavior.ReadOnly || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                }
                RowHeadersVisible = tree.OptionsView.ShowIndicator;
                MultiSelect = tree.OptionsSelection.MultiSelect;
                if (RowCount != rows.Count) RowCount = rows.Count;
                Invalidate();
            }
            finally { Syncing = false; }
            SyncSelection();
        }

        internal void SyncSelection()
        {
            if (RowCount != rows.Count) return;
            Syncing = true;
            try
            {
                int f = rows.IndexOf(tree.FocusedNode);
                if (f >= 0 && Columns.Count > 0 && (CurrentCell == null || CurrentCell.RowIndex != f)) CurrentCell = Rows[f].Cells[0];
                if (f < 0 && CurrentCell != null) CurrentCell = null;
                for (int i = 0; i < rows.Count; i++)
                {
                    bool s = tree.Selection.Contains(rows[i]);
                    if (Rows[i].Selected != s) Rows[i].Selected = s;
                }
            }
            catch (InvalidOperationException) { }
            finally { Syncing = false; }
        }

        int Indent(TreeListNode n) => (tree.OptionsView.ShowRoot ? n.Level + 1 : n.Level) * tree.TreeLevelWidth;
        Rectangle ButtonRect(Rectangle cell, TreeListNode n) => new Rectangle(cell.X + Indent(n) - tree.TreeLevelWidth + 4, cell.Y + (cell.Height - 9) / 2, 9, 9);
        Rectangle CheckRect(Rectangle cell, TreeListNode n) => new Rectangle(cell.X + Indent(n) + 2, cell.Y + (cell.Height - 13) / 2, 13, 13);

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            var n = Row(e.RowIndex); var c = Col(e.ColumnIndex);
            if (n != null) e.Value = c == null ? n.ToString() : n.GetDisplayText(c);
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            var n = Row(e.RowIndex); var c = Col(e.ColumnIndex);
            if (n != null && c != null) n.SetValue(c, e.Value);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            var n = Row(e.RowIndex);
            if (n == null || e.ColumnIndex < 0) return;
            if (e.ColumnIndex != 0) return;
            bool sel = (e.State & DataGridViewElementStates.Selected) != 0;
            using (var bg = new SolidBrush(sel ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor)) e.Graphics.FillRectangle(bg, e.CellBounds);
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
            var cell = e.CellBounds;
            if (n.HasChildren)
            {
                var b = ButtonRect(cell, n);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, b);
                e.Graphics.DrawLine(SystemPens.ControlText, b.X + 2, b.Y + 4, b.Right - 2, b.Y + 4);
                if (!n.Expanded) e.Graphics.DrawLine(SystemPens.ControlText, b.X + 4, b.Y + 2, b.X + 4, b.Bottom - 2);
            }
            int x = cell.X + Indent(n) + 2;
            if (tree.HasCheckBox(n))
            {
                var r = CheckRect(cell, n);
                var state = ButtonState.Flat | (n.CheckState == CheckState.Checked ? ButtonState.Checked : n.CheckState == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal);
                if (tree.IsRadio(n)) ControlPaint.DrawRadioButton(e.Graphics, r, state); else ControlPaint.DrawCheckBox(e.Graphics, r, state);
                x = r.Right + 3;
            }
            var text = Convert.ToString(e.FormattedValue);
            var tr = new Rectangle(x, cell.Y, Math.Max(0, cell.Right - x), cell.Height);
            TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, tr, sel ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            e.Handled = true;
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            var n = Row(e.RowIndex);
            glyphPress = false;
            if (n != null && e.ColumnIndex == 0 && e.Button == MouseButtons.Left)
            {
                var cell = GetCellDisplayRectangle(0, e.RowIndex, false);
                var pt = new Point(cell.X + e.X, cell.Y + e.Y);
                if (n.HasChildren && Rectangle.Inflate(ButtonRect(cell, n), 3, 3).Contains(pt)) { glyphPress = true; n.Expanded = !n.Expanded; return; }
                if (tree.HasCheckBox(n) && Rectangle.Inflate(CheckRect(cell, n), 2, 2).Contains(pt)) { glyphPress = true; base.OnCellMouseDown(e); tree.UserCheck(n); return; }
            }
            if (n != null && e.Button == MouseButtons.Right && !tree.Selection.Contains(n)) CurrentCell = Rows[e.RowIndex].Cells[Math.Max(0, e.ColumnIndex)];
            base.OnCellMouseDown(e);
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            var n = Row(e.RowIndex);
            if (n == null) return;
            var c = Col(e.ColumnIndex);
            if (e.Button == MouseButtons.Left && !glyphPress && c?.ColumnEdit != null && !CellEditorHost.IsCheck(c.ColumnEdit) && tree.OptionsBehavior.Editable && c.OptionsColumn.AllowEdit)
                Editors.Show(c.ColumnEdit, e.RowIndex, e.ColumnIndex, n.GetValue(c), v => { if (!tree.OptionsBehavior.ReadOnly && !c.OptionsColumn.ReadOnly) n.SetValue(c, v); },
                    e.ColumnIndex == 0 ? Indent(n) + (tree.HasCheckBox(n) ? 18 : 0) : 0);
            var pt = PointToClient(Control.MousePosition);
            tree.RaiseRowClick(new RowClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, 0), n));
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            var n = Row(e.RowIndex);
            if (n != null && n.HasChildren && e.ColumnIndex == 0) n.Expanded = !n.Expanded;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!Syncing && CurrentCell != null) tree.SetFocusedFromDisplay(Row(CurrentCell.RowIndex));
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!Syncing) tree.SetSelectionFromDisplay(SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => Row(r.Index)).Where(n => n != null));
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; }

        // Enter ends the cell edit (and keeps the row), Escape drops it
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Editors.Editor != null && (keyData == Keys.Enter || keyData == Keys.Escape)) { Editors.Close(keyData == Keys.Enter); return true; }
            if (IsCurrentCellInEditMode && keyData == Keys.Enter) { EndEdit(); return true; }
            if (IsCurrentCellInEditMode && keyData == Keys.Escape) { CancelEdit(); EndEdit(); return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            var n = CurrentCell == null ? null : Row(CurrentCell.RowIndex);
            if (n != null && !IsCurrentCellInEditMode)
            {
                if (e.KeyCode == Keys.Space && tree.HasCheckBox(n)) { tree.UserCheck(n); e.Handled = true; }
                else if ((e.KeyCode == Keys.Add || e.KeyCode == Keys.Right) && n.HasChildren && !n.Expanded) { n.Expanded = true; e.Handled = true; }
                else if ((e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Left) && n.Expanded) { n.Expanded = false; e.Handled = true; }
            }
            tree.RaiseKeyDown(e);
            if (!e.Handled) base.OnKeyDown(e);
        }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); tree.RaiseKeyUp(e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); tree.RaiseKeyPress(e); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var dx = new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            tree.RaiseMouseDown(dx);
            if (dx.Handled) return;
            base.OnMouseDown(e);
            dragNode = e.Button == MouseButtons.Left ? NodeAt(e.Location) : null;
            dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            tree.RaiseMouseMove(e);
            if (dragNode == null || e.Button != MouseButtons.Left || tree.OptionsDragAndDrop.DragNodesMode == DragNodesMode.None) return;
            var sz = SystemInformation.DragSize;
            if (Math.Abs(e.X - dragStart.X) < sz.Width && Math.Abs(e.Y - dragStart.Y) < sz.Height) return;
            var node = dragNode;
            dragNode = null;
            DoDragDrop(new DataObject(node), DragDropEffects.Copy | DragDropEffects.Move);
        }

        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragNode = null; tree.RaiseMouseUp(e); }
        protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); tree.RaiseMouseClick(e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); tree.RaiseDoubleClick(e); }
        protected override void OnDragEnter(DragEventArgs e) { base.OnDragEnter(e); tree.RaiseDragEnter(e); }
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            var node = e.Data?.GetData(typeof(TreeListNode)) as TreeListNode;
            // The image index the handlers set is thrown away, so no drop-position glyph is shown,
            // unlike DevExpress, which draws the drag indicator chosen by that index.
            if (node != null) tree.RaiseCalcNodeDragImageIndex(node, e);
            tree.RaiseDragOver(e);
        }
        /// <summary>
        /// Dropping moves no node here. It only reaches the tree's DragDrop handlers, whereas
        /// DevExpress, with node dragging on, moves the dragged node to the target itself unless a
        /// handler stops it.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e) { base.OnDragDrop(e); tree.RaiseDragDrop(e); }
        protected override void OnDragLeave(EventArgs e) { base.OnDragLeave(e); tree.RaiseDragLeave(e); }
    }
}
