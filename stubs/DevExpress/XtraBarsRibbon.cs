// Stand-in for DevExpress (not available here): the ribbon, shown as a plain tool strip docked at the top
// with the selected page's items as buttons (a row of page buttons above it when there are several pages).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, TabletOffice, OfficeUniversal, Office2019 }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum RibbonPageGroupItemsLayout { Default, OneRow, TwoRows, ThreeRows }

    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);
    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public bool ShowCustomizationMenu { get; set; } = true;
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonPageGroupImageOptions { public Image Image { get; set; } }

    public class RibbonPageGroup : Component
    {
        bool visible = true;
        public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(this); ItemLinks.CollectionChanged += (s, e) => Page?.Ribbon?.Rebuild(); }
        public RibbonPageGroup(string text) : this() { Text = text; }
        internal RibbonPage Page { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        /// <summary>
        /// The group's Text is kept but never shown, and ImageOptions and ItemsLayout go unused.
        /// Consecutive groups are only divided by a separator, unlike DevExpress, which draws each
        /// group with its caption.
        /// </summary>
        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get => visible; set { visible = value; Page?.Ribbon?.Rebuild(); } }
        public bool ShowCaptionButton { get; set; }
        public bool AllowTextClipping { get; set; }
        public RibbonPageGroupItemsLayout ItemsLayout { get; set; }
        public RibbonPageGroupImageOptions ImageOptions { get; } = new RibbonPageGroupImageOptions();
    }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public new void Add(RibbonPageGroup g) { base.Add(g); g.Page = page; page.Ribbon?.Rebuild(); }
        public new void AddRange(IEnumerable<RibbonPageGroup> gs) { foreach (var g in gs) Add(g); }
        public new void Remove(RibbonPageGroup g) { base.Remove(g); page.Ribbon?.Rebuild(); }
    }

    public class RibbonPage : Component
    {
        bool visible = true;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { Text = text; }
        internal RibbonControl Ribbon { get; set; }
        public RibbonPageGroupCollection Groups { get; }
        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get => visible; set { visible = value; Ribbon?.Rebuild(); } }
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        readonly RibbonControl ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public new void Add(RibbonPage p) { base.Add(p); p.Ribbon = ribbon; ribbon.Rebuild(); }
        public new void AddRange(IEnumerable<RibbonPage> ps) { foreach (var p in ps) Add(p); }
        public new void Remove(RibbonPage p) { base.Remove(p); ribbon.Rebuild(); }
    }

    public class RibbonControl : Panel, ISupportInitialize
    {
        // Clicks on the item strips count as clicks on the ribbon itself, whose items are not controls of their own.
        class RibbonStrip : ToolStrip { protected override void OnMouseClick(MouseEventArgs e) { (Parent as RibbonControl)?.OnMouseClick(e); } }
        readonly ToolStrip headers = new RibbonStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        readonly ToolStrip strip = new RibbonStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow };
        readonly Dictionary<BarItemLink, ToolStripItem> made = new Dictionary<BarItemLink, ToolStripItem>();
        RibbonPage selected; bool minimized; int initCount;

        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            CaptionBarItemLinks = new BarItemLinkCollection(this);
            CaptionBarItemLinks.CollectionChanged += (s, e) => Rebuild();
            Dock = DockStyle.Top;
            Controls.Add(strip);
            Controls.Add(headers);
            Manager.Form = this;
        }
        public BarItems Items => Manager.Items;
        public BarManager Manager { get; } = new BarManager();
        public RibbonPageCollection Pages { get; }
        public BarItemLinkCollection CaptionBarItemLinks { get; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems => Manager.RepositoryItems;
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public int MaxItemId { get; set; }
        public bool AllowMinimizeRibbon { get; set; }
        public bool AllowKeyTips { get; set; }
        public bool AutoSizeItems { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        /// <summary>
        /// RibbonStyle, AllowKeyTips and AllowMinimizeRibbon are only stored here. DevExpress
        /// changes the ribbon's look, key tips and minimizing with them.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public PopupMenuAlignment PopupMenuAlignment { get; set; }
        public bool Minimized { get => minimized; set { minimized = value; Rebuild(); } }
        /// <summary>
        /// ShowCustomizationMenu is never raised in this stub, whereas DevExpress raises it before
        /// showing the ribbon's right-click customization menu.
        /// </summary>
        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;
        public RibbonPage SelectedPage
        {
            get => selected ?? Pages.FirstOrDefault(p => p.Visible);
            set { selected = value; Rebuild(); }
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; Rebuild(); } }

        /// <summary>Fills the tool strip with the selected page's items, one group after another.</summary>
        internal void Rebuild()
        {
            if (initCount > 0) return;
            foreach (var i in Items) if (i.Manager == null) i.Manager = Manager;
            var pages = Pages.Where(p => p.Visible).ToList();
            var page = SelectedPage;
            headers.Items.Clear();
            foreach (var p in pages)
            {
                var b = new ToolStripButton(p.Text) { Checked = p == page };
                var pp = p;
                b.Click += (s, e) => SelectedPage = pp;
                headers.Items.Add(b);
            }
            // Only Hide is honoured. With one visible page the headers stay hidden even under
            // Show, while DevExpress shows the page header for a single page in that mode.
            headers.Visible = ShowPageHeadersMode != ShowPageHeadersMode.Hide && pages.Count > 1;
            strip.Items.Clear();
            var links = new List<BarItemLink>();
            if (page != null)
                foreach (var g in page.Groups.Where(g => g.Visible))
                {
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    foreach (var l in g.ItemLinks.Where(l => l.Visible))
                    {
                        if (l.BeginGroup) strip.Items.Add(new ToolStripSeparator());
                        strip.Items.Add(Make(l));
                    }
                }
            // Caption-bar links are put at the right end of the item strip, while DevExpress shows
            // them in the form's caption bar.
            foreach (var l in CaptionBarItemLinks) { var t = Make(l); t.Alignment = ToolStripItemAlignment.Right; strip.Items.Add(t); }
            strip.Visible = !minimized;
            FitHeight();
        }

        // as tall as the page buttons and the (wrapped) item rows
        void FitHeight()
        {
            int h = 0;
            strip.PerformLayout();
            if (strip.Visible) foreach (ToolStripItem i in strip.Items) if (i.Available) h = Math.Max(h, i.Bounds.Bottom + i.Margin.Bottom);
            if (strip.Visible && h == 0) h = strip.PreferredSize.Height;
            strip.Height = h + strip.Padding.Vertical;
            Height = (headers.Visible ? headers.PreferredSize.Height : 0) + (strip.Visible ? strip.Height : 0);
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (initCount == 0 && strip.Items.Count > 0 && IsHandleCreated) BeginInvoke((Action)FitHeight); }

        ToolStripItem Make(BarItemLink l)
        {
            // a hosted editor is made anew: a host taken out of the strip and put back loses its control under Mono
            if (made.TryGetValue(l, out var old) && old is ToolStripControlHost && !old.IsDisposed) old.Dispose();
            if (!made.TryGetValue(l, out var t) || t.IsDisposed)
                made[l] = t = l.Item.CreateStripItem(false, l);
            return t;
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
    }
}
