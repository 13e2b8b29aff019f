// Stand-in for DevExpress (not available here): the grid control. GridControl hosts a DataGridView in virtual
// mode that shows the main view's visible columns and rows; the view (XtraGridViews.cs) reads and writes the
// bound data source's rows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    /// <summary>A conditional format of a grid view (kept, not drawn).</summary>
    public class GridFormatRule
    {
        public string Name { get; set; }
        public GridColumn Column { get; set; }
        public object Rule { get; set; }
    }

    public class GridFormatRuleCollection : List<GridFormatRule> { }

    public class ViewCollection : List<BaseView> { }

    /// <summary>
    /// Both flags are only stored: this stub never shows a navigator, while DevExpress shows its
    /// embedded navigator below the rows when the grid's UseEmbeddedNavigator is set.
    /// </summary>
    public class ControlNavigator
    {
        public bool AllowDrop { get; set; }
        public bool Visible { get; set; }
    }

    public partial class GridControl : UserControl, System.ComponentModel.ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;
        internal readonly GridDisplay Display;
        object dataSource;
        string dataMember = "";
        BaseView mainView;
        int updateCount;

        public GridControl()
        {
            Display = new GridDisplay(this) { Dock = DockStyle.Fill };
            Controls.Add(Display);
        }

        public event EventHandler DataSourceChanged;

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; if (mainView != null) mainView.DataSourceChanged(); DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; if (mainView != null) mainView.DataSourceChanged(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    if (value.GridControl != this) value.GridControl = this; else value.DataSourceChanged();
                }
            }
        }

        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public object MenuManager { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel => lookAndFeel ?? (lookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel(this));
        DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel;
        internal bool IsUpdateLocked => updateCount > 0;

        public void BeginUpdate() { updateCount++; }
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) RefreshDataSource(); }
        public void RefreshDataSource() { mainView?.RefreshData(); }
        public void ForceInitialize() { mainView?.RefreshData(); (mainView as ColumnView)?.RaisePendingFocus(); }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            mainView?.RefreshData();
            (mainView as ColumnView)?.RaisePendingFocus();
        }
    }

    /// <summary>What the grid control shows: the main view's visible columns and rows, edited in place.</summary>
    internal class GridDisplay : DataGridView
    {
        readonly GridControl owner;
        internal bool Syncing;
        internal readonly CellEditorHost Editors;
        bool pressHandled;

        internal GridDisplay(GridControl owner)
        {
            this.owner = owner;
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersWidth = 24;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            BackgroundColor = SystemColors.Window;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            Editors = new CellEditorHost(this);
        }

        GridView View => owner.MainView as GridView;
        GridColumn Col(int index) => index >= 0 && index < Columns.Count ? Columns[index].Tag as GridColumn : null;

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            var v = View; var c = Col(e.ColumnIndex);
            if (v == null || c == null || e.RowIndex >= v.RowCount) return;
            e.Value = Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? CellEditorHost.IsChecked(c.ColumnEdit, v.GetRowCellValue(e.RowIndex, c)) : (object)v.GetRowCellDisplayText(e.RowIndex, c);
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            var v = View; var c = Col(e.ColumnIndex);
            if (v != null && c != null) v.EditorPush(e.RowIndex, c, e.Value);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            var v = View; var c = Col(e.ColumnIndex);
            if (v != null && c != null && !v.EditorShowing(e.RowIndex, c)) e.Cancel = true;
        }

        Font underline;
        static readonly System.Text.RegularExpressions.Regex Tag = new System.Text.RegularExpressions.Regex("<[^>]+>");

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            var v = View; var c = Col(e.ColumnIndex);
            if (v == null || c == null || e.RowIndex < 0 || e.RowIndex >= v.RowCount) return;
            if (e.Value is string html && Markup(html, e.CellStyle) is string text) { e.Value = text; e.FormattingApplied = true; }
            CellStyles.Apply(v.CellAppearance(e.RowIndex, c), e.CellStyle, Font);
        }

        // HTML の表示文字列は文字だけを返し、色・右寄せ・下線をセルのスタイルに付ける（HTML でなければ null）
        internal string Markup(string html, DataGridViewCellStyle cellStyle)
        {
            // Only a red colour, right alignment and underline are read from the markup, and every
            // tag is then stripped, for any text that starts with a tag; DevExpress draws HTML
            // only where HTML formatting is enabled, and there it also renders other tags such as
            // bold, size and other colours.
            if (!html.StartsWith("<") || !Tag.IsMatch(html)) return null;
            var style = html.ToLowerInvariant().Replace(" ", "");
            if (style.Contains("color:red")) cellStyle.ForeColor = cellStyle.SelectionForeColor = Color.Red;
            if (style.Contains("text-align:right")) cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (style.Contains("underline")) cellStyle.Font = underline ?? (underline = new Font(cellStyle.Font ?? Font, FontStyle.Underline));
            return System.Net.WebUtility.HtmlDecode(Tag.Replace(html, ""));
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            var v = View; var c = Col(e.ColumnIndex);
            if (v != null && c != null && e.RowIndex >= 0 && e.RowIndex < v.RowCount && (v.CustomDrawCellHandled(e)
                || CellEditorHost.PaintInPlace(e, v.CellEdit(e.RowIndex, c), v.GetRowCellValue(e.RowIndex, c))))
                e.Handled = true;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (Editors.Editor != null) Editors.Close(true);
            if (!Syncing && View != null && CurrentCell != null) View.FocusRowFromDisplay(CurrentCell.RowIndex, Col(CurrentCell.ColumnIndex));
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!Syncing && View != null) View.SelectionFromDisplay();
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            var c = Col(e.ColumnIndex);
            if (e.Button == MouseButtons.Left && c != null && View != null) View.ToggleSort(c);
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (pressHandled) return;
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && View != null && e.ColumnIndex >= 0)
            {
                if (Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) View.ToggleCheck(e.RowIndex, Col(e.ColumnIndex));
                else if (View.OpenItemEditor(e.RowIndex, Col(e.ColumnIndex))) Editors.ClickAt(MousePosition);
            }
            if (e.RowIndex >= 0 && View != null) View.RowClicked(e, e.RowIndex);
        }

        protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDoubleClick(e);
            if (e.RowIndex >= 0 && View != null) View.RowDoubleClicked(e, e.RowIndex);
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

        // マウス・キー・ドラッグの入力はグリッドコントロールとビューのイベントとして上げる
        // ビューの MouseDown が Handled にした押下はグリッドが処理しない
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var dx = new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            View?.RaiseMouse(0, dx);
            owner.RaiseMouseDown(dx);
            pressHandled = dx.Handled;
            if (dx.Handled) return;
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Right && View != null)
            {
                var h = HitTest(e.X, e.Y);
                if (h.RowIndex >= 0 && h.RowIndex < RowCount && !View.IsRowSelected(h.RowIndex))
                    try { CurrentCell = Rows[h.RowIndex].Cells[Math.Max(0, h.ColumnIndex)]; } catch (InvalidOperationException) { }
                View.ShowPopupMenu(e.Location);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            var dx = new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            View?.RaiseMouse(3, dx);
            if (!dx.Handled) base.OnMouseWheel(e);
        }
        protected override void OnMouseUp(MouseEventArgs e) { var dx = DXMouseEventArgs.GetMouseArgs(e); View?.RaiseMouse(1, dx); owner.RaiseMouseUp(dx); if (!dx.Handled) base.OnMouseUp(e); }
        protected override void OnMouseMove(MouseEventArgs e) { var dx = DXMouseEventArgs.GetMouseArgs(e); View?.RaiseMouse(2, dx); owner.RaiseMouseMove(dx); if (!dx.Handled) base.OnMouseMove(e); }
        protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); owner.RaiseMouseClick(e); View?.RaiseClick(e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); owner.RaiseDoubleClick(e); View?.RaiseDoubleClick(e); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && CurrentCell != null && Columns[CurrentCell.ColumnIndex] is DataGridViewCheckBoxColumn && View != null) { View.ToggleCheck(CurrentCell.RowIndex, Col(CurrentCell.ColumnIndex)); e.Handled = true; }
            else if (e.KeyCode == Keys.F2 && CurrentCell != null && View != null && View.OpenItemEditor(CurrentCell.RowIndex, Col(CurrentCell.ColumnIndex))) e.Handled = true;
            base.OnKeyDown(e); if (!e.Handled) owner.RaiseKeyDown(e); if (!e.Handled) View?.RaiseKeyDown(e);
        }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); owner.RaiseKeyUp(e); View?.RaiseKeyUp(e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); owner.RaiseKeyPress(e); View?.RaiseKeyPress(e); }
        protected override void OnDragEnter(DragEventArgs e) { base.OnDragEnter(e); owner.RaiseDragEnter(e); }
        protected override void OnDragOver(DragEventArgs e) { base.OnDragOver(e); owner.RaiseDragOver(e); }
        protected override void OnDragDrop(DragEventArgs e) { base.OnDragDrop(e); owner.RaiseDragDrop(e); }
        protected override void OnDragLeave(EventArgs e) { base.OnDragLeave(e); owner.RaiseDragLeave(e); }
    }

    public partial class GridControl
    {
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

        public override bool AllowDrop { get { return base.AllowDrop; } set { base.AllowDrop = value; Display.AllowDrop = value; } }
    }
}
