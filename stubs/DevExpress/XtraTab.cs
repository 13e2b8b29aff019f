// Stand-in for DevExpress (not available here): a tab control made of a header strip (a button per page and
// the custom header buttons) and its pages, the selected one filling the rest.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public class TabPageChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The previous page is dropped here: DevExpress's arguments also carry it as PrevPage, but
        /// this stub keeps only Page, so handlers cannot learn which page was left.
        /// </summary>
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
    public class TabPageChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// As with the changed event, prevPage is ignored: DevExpress exposes it as PrevPage, while
        /// this stub offers only the page about to be selected and Cancel.
        /// </summary>
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }

    public class XtraTabPage : Panel
    {
        public XtraTabPage() { Dock = DockStyle.Fill; }
        public XtraTabPage(string text) : this() { Text = text; }
        internal XtraTabControl TabControl { get; set; }
        public override string Text { get => base.Text; set { base.Text = value; TabControl?.RefreshHeader(); } }
        // the page header's place on the tab control (read by reflection)
        internal BaseTabPageViewInfo PageViewInfo => new BaseTabPageViewInfo(this) { Bounds = TabControl?.HeaderBounds(this) ?? Rectangle.Empty };
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly List<XtraTabPage> list = new List<XtraTabPage>();
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count => list.Count;
        public XtraTabPage this[int index] => list[index];
        public XtraTabPage Add() => Add("");
        public XtraTabPage Add(string text) { var p = new XtraTabPage(text); Add(p); return p; }
        public void Add(XtraTabPage page) => Insert(list.Count, page);
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public void Insert(int index, XtraTabPage page)
        {
            list.Insert(index, page);
            page.TabControl = owner;
            owner.Attach(page);
        }
        public void Remove(XtraTabPage page) { int i = list.IndexOf(page); if (i >= 0) RemoveAt(i); }
        public void RemoveAt(int index)
        {
            var p = list[index];
            list.RemoveAt(index);
            owner.Detach(p, index);
        }
        public void Clear() { while (list.Count > 0) RemoveAt(list.Count - 1); }
        public int IndexOf(XtraTabPage page) => list.IndexOf(page);
        public bool Contains(XtraTabPage page) => list.Contains(page);
        /// <summary>Moves the page to the given position.</summary>
        public void Move(int newPosition, XtraTabPage page)
        {
            if (!list.Remove(page)) return;
            list.Insert(Math.Max(0, Math.Min(newPosition, list.Count)), page);
            owner.RefreshHeader();
        }
        public IEnumerator<XtraTabPage> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>A header strip with a button per visible page; the selected page fills the rest.</summary>
    public partial class XtraTabControl : Panel, ISupportInitialize
    {
        readonly ToolStrip header = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = true };
        readonly Dictionary<XtraTabPage, ToolStripButton> buttons = new Dictionary<XtraTabPage, ToolStripButton>();
        XtraTabPage selected; DefaultBoolean showHeader = DefaultBoolean.Default; TabHeaderLocation location;
        DateTime lastDown;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Controls.Add(header);
            // the strip reports every press as one click, so a second press within the double-click time counts as two
            header.MouseDown += (s, e) =>
            {
                int clicks = e.Button == MouseButtons.Left && e.Clicks == 1 && (DateTime.Now - lastDown).TotalMilliseconds <= SystemInformation.DoubleClickTime ? 2 : e.Clicks;
                lastDown = clicks == 1 && e.Button == MouseButtons.Left ? DateTime.Now : DateTime.MinValue;
                OnMouseDown(new MouseEventArgs(e.Button, clicks, ToMe(e).X, ToMe(e).Y, e.Delta));
            };
            header.MouseMove += (s, e) => OnMouseMove(ToMe(e));
            header.MouseUp += (s, e) => OnMouseUp(ToMe(e));
            header.AllowDrop = true;
            header.DragOver += (s, e) => OnDragOver(e);
            InitButtons();
        }
        partial void InitButtons();
        // a control the caller puts on the tab control (an editor over a header) lies above the header strip
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (!(e.Control is XtraTabPage) && e.Control != header) e.Control.BringToFront(); }
        MouseEventArgs ToMe(MouseEventArgs e) { var p = PointToClient(header.PointToScreen(e.Location)); return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta); }

        public XtraTabPageCollection TabPages { get; }
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageChangedEventHandler SelectedPageChanged;
        /// <summary>
        /// Stored only: DevExpress gives the page headers a fixed width from this value, but
        /// nothing here reads it, so each header stays as wide as its text and image.
        /// </summary>
        public int TabPageWidth { get; set; }
        public DefaultBoolean ShowTabHeader { get => showHeader; set { showHeader = value; RefreshHeader(); } }
        public TabHeaderLocation HeaderLocation
        {
            get => location;
            set
            {
                location = value;
                header.Dock = value == TabHeaderLocation.Bottom ? DockStyle.Bottom : value == TabHeaderLocation.Left ? DockStyle.Left : value == TabHeaderLocation.Right ? DockStyle.Right : DockStyle.Top;
                header.LayoutStyle = value == TabHeaderLocation.Left || value == TabHeaderLocation.Right ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        public XtraTabPage SelectedTabPage
        {
            get => selected;
            set
            {
                if (value == selected || (value != null && !TabPages.Contains(value))) return;
                var changing = new TabPageChangingEventArgs(selected, value);
                SelectedPageChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                var prev = selected;
                selected = value;
                ShowSelected();
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, value));
            }
        }
        public int SelectedTabPageIndex
        {
            get => selected == null ? -1 : TabPages.IndexOf(selected);
            // an index past the last page leaves the selection as it is
            set { if (value < TabPages.Count) SelectedTabPage = value >= 0 ? TabPages[value] : null; }
        }

        public void BeginInit() { }
        public void EndInit() { if (selected == null && TabPages.Count > 0) SelectedTabPage = TabPages[0]; RefreshHeader(); }

        internal void Attach(XtraTabPage page)
        {
            if (page.Parent != this) Controls.Add(page);
            page.Dock = DockStyle.Fill;
            if (selected == null) SelectedTabPage = page; else { page.Visible = false; RefreshHeader(); }
        }
        internal void Detach(XtraTabPage page, int index)
        {
            bool focused = page.ContainsFocus;
            Controls.Remove(page);
            page.TabControl = null;
            if (buttons.TryGetValue(page, out var b)) { header.Items.Remove(b); buttons.Remove(page); }
            if (page == selected)
            {
                // the page that takes the removed one's place is selected, or the last one
                selected = null;
                var next = TabPages.Count == 0 ? null : TabPages[Math.Min(index, TabPages.Count - 1)];
                if (next != null) SelectedTabPage = next;
                else { ShowSelected(); SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(page, null)); }
            }
            else RefreshHeader();
            if (focused && page.ContainsFocus) TakeFocus();
        }

        void ShowSelected()
        {
            bool focused = TabPages.Any(p => p != selected && p.ContainsFocus);
            foreach (var p in TabPages) p.Visible = p == selected;
            selected?.BringToFront();
            RefreshHeader();
            if (focused) TakeFocus();
        }
        // A page that is hidden or removed with the focus in it leaves the focus to the tab control, as in the suite, whose
        // page headers take the focus: Mono left it on the hidden page (keys typed into an unseen editor) or on the removed
        // page's destroyed window (keys reached no control).
        void TakeFocus() { DevExpress.XtraEditors.XtraForm.FocusActiveControl(this); }

        internal void RefreshHeader()
        {
            header.SuspendLayout();
            int at = 0;
            foreach (var p in TabPages)
            {
                if (!buttons.TryGetValue(p, out var b))
                {
                    buttons[p] = b = new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
                    var page = p;
                    b.Click += (s, e) => SelectedTabPage = page;
                }
                b.Text = p.Text; b.Checked = p == selected;
                if (header.Items.IndexOf(b) != at) { header.Items.Remove(b); header.Items.Insert(at, b); }
                at++;
            }
            RefreshButtons();
            if (header.LayoutStyle == ToolStripLayoutStyle.VerticalStackWithOverflow)
            {
                // a strip on the side is as wide as its widest header
                header.AutoSize = false;
                header.Width = header.Items.Cast<ToolStripItem>().Select(i => i.GetPreferredSize(Size.Empty).Width).DefaultIfEmpty(20).Max() + 8;
            }
            header.Visible = ShowTabHeader != DefaultBoolean.False;
            header.ResumeLayout();
        }
        partial void RefreshButtons();

        internal Rectangle HeaderBounds(XtraTabPage page)
        {
            if (!buttons.TryGetValue(page, out var b) || !header.Visible) return Rectangle.Empty;
            var r = b.Bounds; r.Offset(header.Location); return r;
        }

        /// <summary>Which page header (if any) lies at the point, in this control's coordinates.</summary>
        public XtraTabHitInfo CalcHitInfo(Point point)
        {
            var info = new XtraTabHitInfo { HitPoint = point };
            if (!header.Visible) return info;
            var hp = header.PointToClient(PointToScreen(point));
            foreach (var kv in buttons)
                if (kv.Value.Visible && kv.Value.Owner == header && kv.Value.Bounds.Contains(hp)) { info.Page = kv.Key; info.HitTest = XtraTabHitTest.PageHeader; return info; }
            if (header.ClientRectangle.Contains(hp)) info.HitTest = XtraTabHitTest.PageHeaderButtons;
            return info;
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); RefreshHeader(); }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public enum XtraTabHitTest { None, PageHeader, PageClient, PageHeaderButtons }
    public class BaseTabPageViewInfo
    {
        public BaseTabPageViewInfo(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
        public Rectangle Bounds { get; set; }
    }
    public class XtraTabHitInfo
    {
        public XtraTabHitTest HitTest { get; set; }
        public XtraTabPage Page { get; set; }
        public Point HitPoint { get; set; }
    }
}
