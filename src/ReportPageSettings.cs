/*
 * Edits one report page's column items. The page's item list is padded to one row per column 1–16
 * and bound to the grid. The left tree lists either all measurement points or point groups,
 * depending on the combo box. Dragging a tree node packs its points into a PointInfo array, and
 * dropping it on a grid row writes those points into consecutive rows through SetPoints. The
 * delete button blanks the selected rows but keeps their column numbers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using EdgeApp.Common;
using EdgeApp.Models;

namespace EdgeApp
{
    /// <summary>
    /// 報表設定->頁設定（1頁分の項目）
    /// 計測点ツリーから項目グリッドへドラッグ＆ドロップして参照点を設定する
    /// </summary>
    public class ReportPageSettings : XtraUserControl
    {
        /// <summary>1頁の列数（B列～Q列）</summary>
        private const int CELLS_COUNT = 16;

        /// <summary>
        /// Bound page. Its SetItemList is the grid's data source, so edits made here and edits made
        /// in the grid act on the same list.
        /// </summary>
        private ReportSetting.ReportPage _page;
        private readonly PointTreeModel _pointTreeModel = new PointTreeModel();
        private readonly GroupTreeModel _groupTreeModel = new GroupTreeModel();
        /// <summary>
        /// _dragReady is set by a left press and cleared once a drag starts, so one press starts at
        /// most one drag. _dragStart is the press point in tree coordinates.
        /// </summary>
        private bool _dragReady;
        private Point _dragStart;

        private LabelControl labelControlTitle;
        private LabelControl labelControlDragDrop;
        private ComboBoxEdit comboBoxEditPointList;
        private TreeList treeListPoint;
        private TreeListColumn treeListColumnPoint;
        private TreeListColumn treeListColumnUnit;
        private GridControl gridControlItem;
        private GridView gridViewItem;
        private CheckEdit checkEditCellMerge;
        private SimpleButton deleteButton;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReportPageSettings(ReportSetting.ReportPage page)
        {
            InitializeComponent();
            Page = page;
            // Moving from no selection to index 0 raises SelectedIndexChanged, which loads the
            // all-points tree.
            comboBoxEditPointList.SelectedIndex = 0;
        }

        /// <summary>設定する頁（項目リストは列1～16の行に揃える）</summary>
        public ReportSetting.ReportPage Page
        {
            get { return _page; }
            set
            {
                // Pads missing column numbers, then re-adds the sorted items with change events
                // off, so the grid sees one reset rather than many edits. For example, items for
                // columns 3 and 1 gain columns 2 and 4–16 and end up in order 1–16. Existing
                // duplicates or numbers outside 1–16 are kept and sorted with the rest.
                _page = value ?? throw new ArgumentNullException();
                var items = _page.SetItemList;
                for (int cellsNo = 1; cellsNo <= CELLS_COUNT; cellsNo++)
                {
                    if (!items.Any(item => item.CellsNumber == cellsNo))
                    {
                        items.Add(new ReportSetting.ReportPage.ReportItem() { CellsNumber = cellsNo });
                    }
                }
                var sorted = items.OrderBy(item => item.CellsNumber).ToList();
                items.RaiseListChangedEvents = false;
                items.Clear();
                sorted.ForEach(items.Add);
                items.RaiseListChangedEvents = true;
                items.ResetBindings();
                gridControlItem.DataSource = items;
                labelControlTitle.Text = Constant.REPORT_ITEMVIEW_TAITLELABEL + " " + _page.Title;
                // The merge check box starts checked if any item already merges with its left
                // neighbour.
                checkEditCellMerge.Checked = items.Any(item => item.MergeCellsLeft);
            }
        }

        /// <summary>同じグループ名の隣り合う列を結合するか</summary>
        public bool CellMergeChecked
        {
            get { return checkEditCellMerge.Checked; }
            set { checkEditCellMerge.Checked = value; }
        }

        /// <summary>
        /// 全計測点／グループの切り替え
        /// </summary>
        private async void comboBoxEditPointList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tree is emptied before the await so it never shows the previous list while the
            // other one loads. Index 1 is the group entry, because the combo items are added
            // all-points first.
            treeListPoint.DataSource = null;
            if (comboBoxEditPointList.SelectedIndex == 1)
            {
                await _groupTreeModel.LoadGroupList();
                treeListPoint.DataSource = _groupTreeModel.DataSource;
            }
            else
            {
                await _pointTreeModel.LoadPointList();
                treeListPoint.DataSource = _pointTreeModel.DataSource;
            }
        }

        /// <summary>
        /// ノードが表す計測点（グループは配下の全計測点）
        /// </summary>
        private PointInfo[] NodePoints(TreeListNode node)
        {
            // An empty array means there is nothing to drag. In group mode a point node yields one
            // point, a group node yields all points below it, and any other node yields none. In
            // all-points mode, nodes without a point_id yield none.
            if (node == null)
            {
                return new PointInfo[0];
            }
            if (comboBoxEditPointList.SelectedIndex == 1)
            {
                if (GroupTreeModel.IsPointNode(node))
                {
                    var point = GroupTreeModel.CreatePointInfoWithNode(node);
                    return point == null ? new PointInfo[0] : new[] { point };
                }
                return GroupTreeModel.IsGroupNode(node) ? GroupTreeModel.CreatePointInfoWithInNode(node) ?? new PointInfo[0] : new PointInfo[0];
            }
            if (string.IsNullOrEmpty(Convert.ToString(node.GetValue("point_id"))))
            {
                return new PointInfo[0];
            }
            return new[] { PointTreeModel.CreatePointInfoWithNode(node) };
        }

        /// <summary>
        /// 指定行から順に計測点を設定する
        /// </summary>
        /// <param name="rowIndex">最初の行</param>
        /// <param name="points">設定する計測点</param>
        public void SetPoints(int rowIndex, IEnumerable<PointInfo> points)
        {
            // Fills consecutive rows from rowIndex and stops silently at the end of the list.
            // Dropping three points on index 14 of 16 rows fills 14 and 15 and discards the third.
            // A title or unit already typed is kept, while the reference point and decimal places
            // are always overwritten, with a missing decimal count becoming 0.
            var items = _page.SetItemList;
            foreach (var point in points)
            {
                if (rowIndex < 0 || rowIndex >= items.Count)
                {
                    break;
                }
                var item = items[rowIndex++];
                item.Point = point.ParentId;
                item.PanelDataId = point.Id;
                item.PointIdName = new PointId(point.ParentId, point.Id).IdString;
                if (string.IsNullOrEmpty(item.Title))
                {
                    item.Title = point.Name;
                }
                if (string.IsNullOrEmpty(item.Unit))
                {
                    item.Unit = point.Unit;
                }
                item.DecimalPoint = point.DecimalPoint ?? 0;
            }
            // Element properties change without list events, so the grid is told to reread
            // everything.
            items.ResetBindings();
        }

        private void treeListPoint_MouseDown(object sender, MouseEventArgs e)
        {
            _dragReady = e.Button == MouseButtons.Left;
            _dragStart = e.Location;
        }

        private void treeListPoint_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_dragReady || e.Button != MouseButtons.Left)
            {
                return;
            }
            // The drag starts only once the pointer leaves a system drag-size box centred on the
            // press point, so a plain click or a small jitter only selects the node.
            var dragRect = new Rectangle(_dragStart.X - SystemInformation.DragSize.Width / 2, _dragStart.Y - SystemInformation.DragSize.Height / 2, SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);
            if (!dragRect.Contains(e.Location))
            {
                // 押した行はマウスダウン後にフォーカスされている
                var points = NodePoints(treeListPoint.FocusedNode);
                _dragReady = false;
                if (points.Length > 0)
                {
                    treeListPoint.DoDragDrop(points, DragDropEffects.Copy);
                }
            }
        }

        private void gridControlItem_DragOver(object sender, DragEventArgs e)
        {
            // Copy is allowed only for a PointInfo array payload over a data row, the same test
            // the drop handler repeats.
            e.Effect = e.Data.GetDataPresent(typeof(PointInfo[])) && DropRow(e) >= 0 ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void gridControlItem_DragDrop(object sender, DragEventArgs e)
        {
            int row = DropRow(e);
            if (row >= 0 && e.Data.GetData(typeof(PointInfo[])) is PointInfo[] points)
            {
                SetPoints(row, points);
                // Focus moves to the row where the dropped points start.
                gridViewItem.FocusedRowHandle = gridViewItem.GetRowHandle(row);
            }
        }

        private int DropRow(DragEventArgs e)
        {
            // DragEventArgs carries screen coordinates, so they are converted to grid client
            // coordinates before the hit test. The row handle is then mapped to an index in
            // SetItemList, or -1 when off a data row.
            var hitInfo = gridViewItem.CalcHitInfo(gridControlItem.PointToClient(new Point(e.X, e.Y)));
            return hitInfo.InRow ? gridViewItem.GetDataSourceRowIndex(hitInfo.RowHandle) : -1;
        }

        /// <summary>
        /// 選択行の設定を消去する（列番号は残す）
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            foreach (int rowHandle in gridViewItem.GetSelectedRows())
            {
                int index = gridViewItem.GetDataSourceRowIndex(rowHandle);
                if (index < 0)
                {
                    continue;
                }
                // The item is replaced rather than cleared field by field, keeping only its column
                // number so the page still has a row for that column. Negative indices (non-data
                // rows) are skipped.
                _page.SetItemList[index] = new ReportSetting.ReportPage.ReportItem() { CellsNumber = _page.SetItemList[index].CellsNumber };
            }
            // Refreshes once after all replacements so the grid shows the new blank items.
            gridViewItem.RefreshData();
        }

        private GridColumn AddColumn(string fieldName, string caption, bool editable, int width)
        {
            // VisibleIndex equals the current column count, so columns appear in the order
            // AddColumn is called.
            var column = new GridColumn() { FieldName = fieldName, Caption = caption, Name = "gridColumn" + fieldName, Visible = true, VisibleIndex = gridViewItem.Columns.Count, Width = width };
            column.OptionsColumn.AllowEdit = editable;
            gridViewItem.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Builds the tree (keyed by ID and PARENTID) and the grid, enables dropping on the grid,
        /// and hooks up the mouse and drag handlers.
        /// </summary>
        private void InitializeComponent()
        {
            labelControlTitle = new LabelControl();
            labelControlDragDrop = new LabelControl();
            comboBoxEditPointList = new ComboBoxEdit();
            treeListPoint = new TreeList();
            treeListColumnPoint = new TreeListColumn();
            treeListColumnUnit = new TreeListColumn();
            gridControlItem = new GridControl();
            gridViewItem = new GridView();
            checkEditCellMerge = new CheckEdit();
            deleteButton = new SimpleButton();
            SuspendLayout();

            labelControlTitle.Location = new Point(8, 8);
            labelControlTitle.Name = "labelControlTitle";
            labelControlTitle.Size = new Size(600, 16);

            comboBoxEditPointList.Location = new Point(8, 32);
            comboBoxEditPointList.Name = "comboBoxEditPointList";
            comboBoxEditPointList.Size = new Size(280, 22);
            comboBoxEditPointList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditPointList.Properties.Items.AddRange(new object[] { Constant.REPORT_ITEMVIEW_COMBOEDIT_ALLPOINT, Constant.REPORT_ITEMVIEW_COMBOEDIT_POINTGROUP });
            comboBoxEditPointList.SelectedIndexChanged += comboBoxEditPointList_SelectedIndexChanged;

            treeListColumnPoint.Caption = Constant.REPORT_ITEMVIEW_TREELIST_COLPOINT;
            treeListColumnPoint.FieldName = "DISPNAME";
            treeListColumnPoint.Name = "treeListColumnPoint";
            treeListColumnPoint.Visible = true;
            treeListColumnPoint.VisibleIndex = 0;
            treeListColumnPoint.Width = 200;
            treeListColumnUnit.Caption = Constant.REPORT_ITEMVIEW_TREELIST_COLUNIT;
            treeListColumnUnit.FieldName = "point_unit";
            treeListColumnUnit.Name = "treeListColumnUnit";
            treeListColumnUnit.Visible = true;
            treeListColumnUnit.VisibleIndex = 1;
            treeListColumnUnit.Width = 60;
            treeListPoint.Columns.AddRange(new TreeListColumn[] { treeListColumnPoint, treeListColumnUnit });
            treeListPoint.KeyFieldName = "ID";
            treeListPoint.ParentFieldName = "PARENTID";
            treeListPoint.Location = new Point(8, 60);
            treeListPoint.Name = "treeListPoint";
            treeListPoint.OptionsBehavior.Editable = false;
            treeListPoint.Size = new Size(280, 500);
            treeListPoint.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            treeListPoint.MouseDown += treeListPoint_MouseDown;
            treeListPoint.MouseMove += treeListPoint_MouseMove;

            labelControlDragDrop.Location = new Point(300, 36);
            labelControlDragDrop.Name = "labelControlDragDrop";
            labelControlDragDrop.Size = new Size(400, 16);
            labelControlDragDrop.Text = Constant.REPORT_ITEMVIEW_MESSAGE_DRAGDROPLABEL;

            gridControlItem.Location = new Point(300, 60);
            gridControlItem.MainView = gridViewItem;
            gridControlItem.Name = "gridControlItem";
            gridControlItem.Size = new Size(780, 470);
            gridControlItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControlItem.AllowDrop = true;
            gridControlItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewItem });
            gridControlItem.DragOver += gridControlItem_DragOver;
            gridControlItem.DragDrop += gridControlItem_DragDrop;
            gridViewItem.GridControl = gridControlItem;
            gridViewItem.Name = "gridViewItem";
            gridViewItem.OptionsSelection.MultiSelect = true;
            gridViewItem.OptionsView.ShowGroupPanel = false;
            AddColumn("CellsNumber", Constant.REPORT_ITEMVIEW_COL_COLUMN, false, 50);
            AddColumn("Title", Constant.REPORT_ITEMVIEW_COL_TITLE, true, 140);
            AddColumn("GroupName", Constant.REPORT_ITEMVIEW_COL_GROUPNAME, true, 120);
            AddColumn("Unit", Constant.REPORT_ITEMVIEW_COL_UNIT, true, 60);
            AddColumn("PointIdName", Constant.REPORT_ITEMVIEW_COL_REFERENCEPOINT, false, 120);
            AddColumn("DecimalPoint", Constant.REPORT_ITEMVIEW_COL_DECIMALPOINT, true, 70);
            AddColumn("MergeCellsLeft", Constant.REPORT_ITEMVIEW_COL_CELLMERGE, false, 70);

            checkEditCellMerge.Location = new Point(300, 538);
            checkEditCellMerge.Name = "checkEditCellMerge";
            checkEditCellMerge.Properties.Caption = Constant.REPORT_ITEMVIEW_COL_CELLMERGE;
            checkEditCellMerge.Size = new Size(300, 20);
            checkEditCellMerge.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            deleteButton.Location = new Point(960, 536);
            deleteButton.Name = "deleteButton";
            deleteButton.Size = new Size(120, 24);
            deleteButton.Text = Constant.REPORT_ITEMVIEW_BUTTONDELETE;
            deleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            deleteButton.Click += deleteButton_Click;

            Controls.AddRange(new Control[] { labelControlTitle, comboBoxEditPointList, treeListPoint, labelControlDragDrop, gridControlItem, checkEditCellMerge, deleteButton });
            Name = "ReportPageSettings";
            Size = new Size(1090, 570);
            ResumeLayout(false);
        }
    }
}
