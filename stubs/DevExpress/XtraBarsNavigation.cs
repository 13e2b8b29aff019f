// Stand-in for DevExpress (not available here): navigation controls. The accordion is a panel listing its
// elements as clickable buttons (an item without text, such as the show/hide toggle, shows ≡); the navigation pane is a panel with a button per page and the selected page.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public enum ElementStyle { Group, Item }
    public enum ScrollBarMode { Default, Auto, Fluent, Touch, Hidden }
    public enum HeaderElementType { Image, Text, HeaderControl, ContextButtons }
    public enum HeaderElementAlignment { Left, Right }

    public class HeaderElementInfo
    {
        public HeaderElementInfo(HeaderElementType type) : this(type, HeaderElementAlignment.Left) { }
        public HeaderElementInfo(HeaderElementType type, HeaderElementAlignment alignment) { Type = type; Alignment = alignment; }
        public HeaderElementType Type { get; }
        public HeaderElementAlignment Alignment { get; }
    }

    public class AccordionElementAppearances
    {
        /// <summary>
        /// Only the Normal appearance is watched and drawn. Hovered and Pressed are never applied
        /// to the buttons, whereas DevExpress paints an element with them while the mouse is over
        /// it or pressing it.
        /// </summary>
        internal AccordionElementAppearances(Action changed) { Normal.Changed += (s, e) => changed(); }
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public class AccordionElementImageOptions
    {
        readonly AccordionControlElement owner; Image image;
        internal AccordionElementImageOptions(AccordionControlElement owner) { this.owner = owner; }
        public Image Image { get => image; set { image = value; owner.Refresh(); } }
    }

    public class AccordionControlElementCollection : Collection<AccordionControlElement>
    {
        readonly Action changed; readonly AccordionControlElement parent;
        internal AccordionControlElementCollection(AccordionControlElement parent, Action changed) { this.parent = parent; this.changed = changed; }
        public void AddRange(AccordionControlElement[] elements) { foreach (var e in elements) Add(e); }
        protected override void InsertItem(int index, AccordionControlElement item) { base.InsertItem(index, item); item.Parent = parent; item.Owner = Owner; changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
        protected override void ClearItems() { base.ClearItems(); changed(); }
        internal AccordionControl Owner { get; set; }
    }

    public class AccordionControlElement : Component
    {
        string text; bool expanded, visible = true, enabled = true; ElementStyle style;
        public AccordionControlElement() { Elements = new AccordionControlElementCollection(this, Refresh); ImageOptions = new AccordionElementImageOptions(this); Appearance = new AccordionElementAppearances(Refresh); }
        public AccordionControlElement(ElementStyle style) : this() { this.style = style; }
        internal AccordionControl owner;
        internal AccordionControl Owner { get => owner ?? Parent?.Owner; set { owner = value; } }
        public AccordionControlElement Parent { get; internal set; }
        public AccordionControlElementCollection Elements { get; }
        public AccordionElementAppearances Appearance { get; }
        public AccordionElementImageOptions ImageOptions { get; }
        /// <summary>
        /// The header template is stored but never read by the layout, which always shows the image
        /// before the text, unlike DevExpress, which arranges an element's header from it.
        /// </summary>
        public List<HeaderElementInfo> HeaderTemplate { get; } = new List<HeaderElementInfo>();
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Refresh(); } }
        public ElementStyle Style { get => style; set { style = value; Refresh(); } }
        public bool Expanded { get => expanded; set { expanded = value; Refresh(); } }
        public bool Visible { get => visible; set { visible = value; Refresh(); } }
        public bool Enabled { get => enabled; set { enabled = value; Refresh(); } }
        public event EventHandler Click;
        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
        internal void Refresh() => Owner?.Relayout();
    }

    /// <summary>Lists its elements top-down as flat buttons; a group's children show while it is expanded.</summary>
    public class AccordionControl : Panel, ISupportInitialize
    {
        readonly Dictionary<AccordionControlElement, Button> buttons = new Dictionary<AccordionControlElement, Button>();
        public AccordionControl()
        {
            Elements = new AccordionControlElementCollection(null, Relayout) { Owner = this };
            AutoScroll = true;
        }
        public AccordionControlElementCollection Elements { get; }
        /// <summary>
        /// ScrollBarMode and ShowGroupExpandButtons are only stored. The panel always uses standard
        /// auto-scroll and groups get no expand button, whereas DevExpress honours both.
        /// </summary>
        public ScrollBarMode ScrollBarMode { get; set; }
        public bool ShowGroupExpandButtons { get; set; } = true;
        bool init;
        public void BeginInit() { init = true; }
        public void EndInit() { init = false; Relayout(); }

        internal void Relayout()
        {
            if (init) return;
            SuspendLayout();
            foreach (var b in buttons.Values) b.Visible = false;
            int y = AutoScrollPosition.Y;
            void Add(AccordionControlElement el, int indent)
            {
                el.Owner = el.Owner ?? this;
                if (!el.Visible) return;
                if (!buttons.TryGetValue(el, out var b))
                {
                    buttons[el] = b = new Button
                    {
                        FlatStyle = FlatStyle.Flat, TextImageRelation = TextImageRelation.ImageBeforeText, ImageAlign = ContentAlignment.MiddleLeft,
                        TextAlign = ContentAlignment.MiddleLeft, Height = 40, Width = Math.Max(ClientSize.Width, 1),
                        Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right, Tag = el, TabStop = false
                    };
                    b.FlatAppearance.BorderSize = 0;
                    // A click only raises the element's Click event. Unlike DevExpress, clicking a
                    // group header here does not toggle Expanded, so a group opens only when code
                    // sets it.
                    b.Click += (s, e) => el.PerformClick();
                    Controls.Add(b);
                }
                b.Text = string.IsNullOrEmpty(el.Text) && el.Style == ElementStyle.Item ? "≡" : el.Text; b.Image = el.ImageOptions.Image; b.Enabled = el.Enabled;
                b.Padding = new Padding(8 + indent, 0, 0, 0); b.Location = new Point(0, y);
                b.ForeColor = el.Appearance.Normal.ForeColor; b.BackColor = el.Appearance.Normal.BackColor;
                b.Visible = true;
                y += b.Height;
                if (el.Style == ElementStyle.Group && el.Expanded) foreach (var c in el.Elements) Add(c, indent + 16);
            }
            foreach (var el in Elements) Add(el, 0);
            ResumeLayout();
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Relayout(); }
    }

    public delegate void StateChangingEventHandler(object sender, StateChangingEventArgs e);
    public class StateChangingEventArgs : CancelEventArgs { }
    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);
    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase page) { Page = page; }
        public NavigationPageBase Page { get; }
    }

    public class NavigationPageBase : Panel
    {
        string caption;
        public string Caption { get => caption; set { caption = value; (Parent as NavigationPane)?.Relayout(); } }
        public string PageText { get; set; }
    }
    public class NavigationPage : NavigationPageBase { }

    public class NavigationPageProperties
    {
        public bool ShowCollapseButton { get; set; }
        public bool ShowExpandButton { get; set; }
    }

    /// <summary>A column of page buttons on the left; the selected page fills the rest.</summary>
    public class NavigationPane : Panel, ISupportInitialize
    {
        readonly FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 127, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        NavigationPageBase selected;
        public NavigationPane() { Pages = new List<NavigationPageBase>(); Controls.Add(bar); }
        /// <summary>
        /// Pages is a plain list, so adding or removing a page shows nothing until EndInit, a new
        /// SelectedPage or a Caption change calls Relayout. DevExpress updates the pane as its
        /// pages change.
        /// </summary>
        public List<NavigationPageBase> Pages { get; }
        public NavigationPageProperties PageProperties { get; } = new NavigationPageProperties();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowHtmlDraw { get; set; }
        public bool AllowOverlayResize { get; set; }
        public Size RegularSize { get; set; }
        /// <summary>
        /// StateChanging is never raised in this stub, whereas DevExpress raises it before the pane
        /// is collapsed or expanded.
        /// </summary>
        public event StateChangingEventHandler StateChanging;
        public event SelectedPageChangedEventHandler SelectedPageChanged;
        public NavigationPageBase SelectedPage
        {
            get => selected;
            set
            {
                if (selected == value) return;
                selected = value;
                Relayout();
                SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(value));
            }
        }
        bool init;
        public void BeginInit() { init = true; }
        public void EndInit() { init = false; Relayout(); }
        readonly Dictionary<NavigationPageBase, Button> buttons = new Dictionary<NavigationPageBase, Button>();
        internal void Relayout()
        {
            if (init) return;
            foreach (var p in buttons.Keys.Except(Pages).ToList()) { bar.Controls.Remove(buttons[p]); buttons.Remove(p); }
            foreach (var p in Pages)
            {
                if (p.Parent != this) Controls.Add(p);
                if (!buttons.TryGetValue(p, out var b))
                {
                    buttons[p] = b = new Button { Width = bar.Width - 6, Height = 36, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };
                    var pp = p;
                    b.Click += (s, e) => SelectedPage = pp;
                    bar.Controls.Add(b);
                }
                b.Text = p.Caption;
                b.BackColor = p == selected ? SystemColors.ControlDark : SystemColors.Control;
                p.Dock = DockStyle.Fill;
                p.Visible = p == selected;
            }
            selected?.BringToFront();
        }
    }
}
