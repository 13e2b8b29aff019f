// Stand-in for DevExpress (not available here): the layout control. It hosts its controls where the designer
// placed them, scales them with its own size (a layout whose content is taller than it scrolls instead of shrinking),
// shows the items' and groups' captions as labels, and hides the control of an item (or group) whose Visibility is
// Never (a neighbour in the same column takes its height). With its automatic tab order on (the default), Tab follows
// the items across and then down.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Width => Left + Right;
        public int Height => Top + Bottom;
        public int All { get => Left; set { Left = Right = Top = Bottom = value; } }
        public static readonly Padding Empty = new Padding(0);
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, SupportVertAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }
    public enum TextAlignModeGroup { AlignLocal, AlignWithChildren, AutoSize, CustomSize, UseParentOptions }
    public class LayoutGroupItemTextOptions { public TextAlignModeGroup TextAlignMode { get; set; } public int TextToControlDistance { get; set; } }

    public class OptionsTableLayoutItem
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
    }
    public class OptionsPrintItem { public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject(); }

    public abstract class BaseLayoutItem : Component
    {
        LayoutVisibility visibility; string text;
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Owner?.Relayout(); } }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        public Utils.Padding Padding { get; set; } = new Utils.Padding(2);
        public Utils.Padding Spacing { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public int TextToControlDistance { get; set; }
        public bool AllowHotTrack { get; set; }
        public int BestFitWeight { get; set; } = 100;
        public bool ShowInCustomizationForm { get; set; } = true;
        public int X { get => Location.X; set => Location = new Point(value, Location.Y); }
        public int Y { get => Location.Y; set => Location = new Point(Location.X, value); }
        public virtual bool Enabled { get; set; } = true;
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
        public OptionsPrintItem OptionsPrint { get; } = new OptionsPrintItem();
        public LayoutControlGroup Parent { get; internal set; }
        internal LayoutControl owner;
        internal LayoutControl Owner => owner ?? Parent?.Owner;
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Owner?.Relayout(); } }
        internal bool InHiddenItems { get; set; }
        internal bool Shown => !InHiddenItems && visibility != LayoutVisibility.Never && visibility != LayoutVisibility.OnlyInCustomization && (Parent == null || (Parent.Shown && Parent.Expanded));
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem, ISupportInitialize
    {
        Control control;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) { this.control = control; owner = layoutControl; }
        public Control Control { get => control; set { control = value; Owner?.Relayout(); } }
        public override bool Enabled { get => control?.Enabled ?? base.Enabled; set { base.Enabled = value; if (control != null) control.Enabled = value; } }
        public ContentAlignment ControlAlignment { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public bool FillControlToClientArea { get; set; } = true;
    }

    public class EmptySpaceItem : BaseLayoutItem, ISupportInitialize { }
    public class SimpleSeparator : BaseLayoutItem, ISupportInitialize { }
    public class SimpleLabelItem : BaseLayoutItem, ISupportInitialize { }
    public class SplitterItem : BaseLayoutItem, ISupportInitialize { }

    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;
        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }
        public new void Add(BaseLayoutItem item) { base.Add(item); item.Parent = group; group.Owner?.Relayout(); }
        public new void AddRange(IEnumerable<BaseLayoutItem> items) { foreach (var i in items) Add(i); }
    }

    public class HiddenItemCollection : List<BaseLayoutItem>
    {
        readonly LayoutControl owner;
        internal HiddenItemCollection(LayoutControl owner) { this.owner = owner; }
        public new void Add(BaseLayoutItem item) { base.Add(item); item.InHiddenItems = true; item.owner = owner; owner.Relayout(); }
        public new void AddRange(IEnumerable<BaseLayoutItem> items) { foreach (var i in items) Add(i); }
    }

    public class LayoutControlGroup : BaseLayoutItem, ISupportInitialize
    {
        bool expanded = true, expandButton;
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public GroupStyle GroupStyle { get; set; }
        public bool ExpandButtonVisible { get => expandButton; set { expandButton = value; Owner?.Relayout(); } }
        public bool AllowCustomizeChildren { get; set; } = true;
        public bool Expanded { get => expanded; set { expanded = value; Owner?.Relayout(); } }
        public TextAlignModeGroup TextAlignMode { get; set; }
        public LayoutGroupItemTextOptions OptionsItemText { get; } = new LayoutGroupItemTextOptions();
        public LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Text = text, Control = control }; Items.Add(i); return i; }
        public BaseLayoutItem AddItem(BaseLayoutItem item) { Items.Add(item); return item; }
        public LayoutControlGroup AddGroup(string text) { var g = new LayoutControlGroup { Text = text }; Items.Add(g); return g; }
        internal IEnumerable<BaseLayoutItem> AllItems() => Items.SelectMany(i => i is LayoutControlGroup g ? new[] { i }.Concat(g.AllItems()) : new[] { i });
    }

    public class OptionsCustomizationForm
    {
        public Rectangle? DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
    public class OptionsFocus { public bool EnableAutoTabOrder { get; set; } = true; }
    public class OptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; }
    }

    /// <summary>Hosts its controls at the designer's places, scaled with its size (scrolled when lower than its content); hides the controls of hidden items.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        LayoutControlGroup root; bool init, scroll; Size design;
        // an arrow click scrolls by about one row of items, not by one pixel
        readonly VScrollBar bar = new VScrollBar { Dock = DockStyle.Right, Visible = false, SmallChange = 24 };
        readonly Dictionary<Control, Rectangle> bounds = new Dictionary<Control, Rectangle>(), applied = new Dictionary<Control, Rectangle>();
        readonly Dictionary<BaseLayoutItem, Label> captions = new Dictionary<BaseLayoutItem, Label>();
        public LayoutControl()
        {
            HiddenItems = new HiddenItemCollection(this);
            bar.ValueChanged += (s, e) => PerformLayout();
            // Mono restacks a child only when its index changes: the shown bar goes over the controls
            bar.VisibleChanged += (s, e) => { if (bar.Visible) { bar.SendToBack(); bar.BringToFront(); } };
        }
        public LayoutControlGroup Root { get => root; set { root = value; if (root != null) root.owner = this; Relayout(); } }
        public bool AllowCustomization { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();
        public OptionsView OptionsView { get; } = new OptionsView();
        internal IEnumerable<BaseLayoutItem> Items => (root?.AllItems() ?? Enumerable.Empty<BaseLayoutItem>()).Concat(HiddenItems.SelectMany(i => i is LayoutControlGroup g ? new[] { i }.Concat(g.AllItems()) : new[] { i }));
        /// <summary>Items kept out of the layout: their controls stay hidden.</summary>
        public HiddenItemCollection HiddenItems { get; }
        public void BeginInit() { init = true; }
        public void EndInit()
        {
            init = false; design = Size;
            // the layout places its controls itself: their anchors would stretch them when the control is resized
            foreach (Control c in Controls) if (c.Dock == DockStyle.None) c.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            foreach (Control c in Controls) if (c.Dock == DockStyle.None && !bounds.ContainsKey(c)) bounds[c] = c.Bounds;
            // a layout saved scrolled down (controls above its top) is taken back to its top; its design height is then its content's
            var above = bounds.Where(b => b.Value.Y < 0).OrderBy(b => b.Value.Y).Select(b => b.Key).FirstOrDefault();
            var first = above == null ? null : Items.OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == above && i.Parent == root);
            if (first != null)
            {
                int dy = first.Location.Y + first.Padding.Top - bounds[above].Y;
                foreach (var c in bounds.Keys.ToList()) bounds[c] = new Rectangle(bounds[c].X, bounds[c].Y + dy, bounds[c].Width, bounds[c].Height);
                design.Height = Math.Max(design.Height, bounds.Values.Max(r => r.Bottom) + first.Padding.Bottom);
            }
            // a root group taller than the control (items designed below its bottom) scrolls: its design height is then its content's
            if (root != null && root.Size.Height > Size.Height && bounds.Count > 0)
            {
                design.Height = Math.Max(design.Height, bounds.Values.Max(r => r.Bottom) + root.Padding.Bottom);
                scroll = true;
                Controls.Add(bar);
            }
            Relayout();
        }

        /// <summary>Shows or hides each item's control and caption after the items' Visibility.</summary>
        internal void Relayout()
        {
            if (init || root == null) return;
            var pos = new Dictionary<LayoutControlGroup, Point>();
            foreach (var item in Items)
            {
                var label = Caption(item, pos);
                if (item is LayoutControlItem li && li.Control != null)
                {
                    if (li.Control.Parent != this) Controls.Add(li.Control);
                    li.Control.Visible = li.Shown;
                    if (label != null) label.Visible = li.Shown;
                }
                else if (label != null) label.Visible = item.Shown;
            }
            if (OptionsFocus.EnableAutoTabOrder)
            {
                int index = 0;
                foreach (var c in TabOrder(root)) if (c.Parent == this) c.TabIndex = index++;
            }
            PerformLayout();
        }

        /// <summary>The automatic tab order: a group's items across and then down (by their places in the group), a group inside
        /// it as one block at its place. The items' controls had kept their own TabIndex (the designers' 0 for all on the source
        /// wizard's first page), so Tab went from the ID field to the type box and reached the name field last.</summary>
        static IEnumerable<Control> TabOrder(LayoutControlGroup g) =>
            g.Items.OrderBy(i => i.Location.Y).ThenBy(i => i.Location.X).SelectMany(i =>
                i is LayoutControlGroup sub ? TabOrder(sub) : i is LayoutControlItem li && li.Control != null ? new[] { li.Control } : Enumerable.Empty<Control>());

        // Where a group's inner area starts on this control, found from a hosted control inside it.
        Point? Origin(LayoutControlGroup g, Dictionary<LayoutControlGroup, Point> pos)
        {
            if (pos.TryGetValue(g, out var p)) return p;
            foreach (var i in g.Items)
            {
                if (i is LayoutControlItem li && li.Control != null)
                {
                    var r = Design(li.Control);
                    int textW = li.TextVisible && (li.TextLocation == Locations.Default || li.TextLocation == Locations.Left) ? li.TextSize.Width + 5 : 0;
                    int textH = li.TextVisible && li.TextLocation == Locations.Top ? li.TextSize.Height + 5 : 0;
                    return pos[g] = new Point(r.X - li.Location.X - li.Padding.Left - textW, r.Y - li.Location.Y - li.Padding.Top - textH);
                }
                if (i is LayoutControlGroup sub && Origin(sub, pos) is Point sp)
                    return pos[g] = new Point(sp.X - sub.Location.X - (sub.GroupBordersVisible ? 12 : 0), sp.Y - sub.Location.Y - (sub.GroupBordersVisible ? 33 : 0));
            }
            return null;
        }

        Rectangle Design(Control c) => bounds.TryGetValue(c, out var r) ? r : c.Bounds;

        Label Caption(BaseLayoutItem item, Dictionary<LayoutControlGroup, Point> pos)
        {
            string text = item.Text;
            bool wanted = item is SimpleLabelItem || (item is LayoutControlItem li0 && li0.Control != null && item.TextVisible)
                || (item is LayoutControlGroup g0 && g0 != root && g0.TextVisible && g0.GroupBordersVisible);
            if (!wanted || string.IsNullOrEmpty(text)) { if (captions.TryGetValue(item, out var old)) old.Visible = false; return null; }
            if (!captions.TryGetValue(item, out var label))
            {
                label = new Label { AutoSize = true, BackColor = Color.Transparent };
                Rectangle? at = null;
                if (item is LayoutControlItem li)
                {
                    var r = Design(li.Control);
                    at = li.TextLocation == Locations.Top ? new Rectangle(r.X, r.Y - li.TextSize.Height - 4, r.Width, li.TextSize.Height)
                        : new Rectangle(Math.Max(0, r.X - Math.Max(li.TextSize.Width, TextRenderer.MeasureText(text, Font).Width) - 5), r.Y + 3, li.TextSize.Width, r.Height);
                    // a caption left of its control is no wider than the room before the control (see OnLayout)
                    if (li.TextLocation != Locations.Top) { label.AutoSize = false; label.AutoEllipsis = true; label.Tag = li.Control; }
                }
                else if (item.Parent != null && Origin(item.Parent, pos) is Point o)
                {
                    at = item is LayoutControlGroup g
                        ? new Rectangle(o.X + g.Location.X + 4, o.Y + g.Location.Y + 4, g.Size.Width, 20)
                        : new Rectangle(o.X + item.Location.X + item.Padding.Left, o.Y + item.Location.Y + item.Padding.Top, item.Size.Width, item.Size.Height);
                    if (item is LayoutControlGroup lg)
                    {
                        label.Font = new Font(Font, FontStyle.Bold);
                        label.Click += (s, e) => { if (lg.ExpandButtonVisible) lg.Expanded = !lg.Expanded; };
                    }
                }
                if (at == null) return null;
                label.Location = at.Value.Location;
                Controls.Add(label);
                label.SendToBack();
                bounds[label] = at.Value;
                captions[item] = label;
            }
            label.Text = item is LayoutControlGroup eg && eg.ExpandButtonVisible ? (eg.Expanded ? "▼ " : "▶ ") + text : text;
            return label;
        }

        /// <summary>A shown tall item takes the height of a hidden item of the same column just above or below it in its group.</summary>
        Rectangle Stretched(Control c, Rectangle r)
        {
            var li = Items.OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == c);
            if (r.Height <= 60 || li?.Parent == null || !li.Shown) return r;
            foreach (var h in li.Parent.Items.OfType<LayoutControlItem>())
            {
                if (h == li || h.Shown || h.Control == null || h.X != li.X || h.Width != li.Width) continue;
                if (h.Y == li.Y + li.Height) r.Height += h.Height;
                else if (h.Y + h.Height == li.Y) { r.Y -= h.Height; r.Height += h.Height; }
            }
            return r;
        }

        /// <summary>The wheel scrolls a scrolling layout by three rows a notch.</summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (bar.Visible) bar.Value = Math.Max(0, Math.Min(design.Height - ClientSize.Height, bar.Value - Math.Sign(e.Delta) * 3 * bar.SmallChange));
            base.OnMouseWheel(e);
        }

        /// <summary>Scales the designer's places with the control's size (heights only for tall controls).</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (init || design.Width <= 0 || design.Height <= 0) return;
            // a scrolling layout lower than its content shows its bar instead of shrinking
            bar.Visible = scroll && ClientSize.Height < design.Height;
            if (bar.Visible) { bar.Maximum = design.Height; bar.LargeChange = ClientSize.Height; bar.Value = Math.Min(bar.Value, design.Height - ClientSize.Height); }
            int top = bar.Visible ? bar.Value : 0;
            float sx = (float)(ClientSize.Width - (bar.Visible ? bar.Width : 0)) / design.Width, sy = (float)Math.Max(ClientSize.Height, scroll ? design.Height : 0) / design.Height;
            Rectangle Unscaled(Control c) => new Rectangle((int)(c.Left / sx), (int)((c.Top + top) / sy), c is Label ? c.Width : (int)(c.Width / sx), c.Height > 60 ? (int)(c.Height / sy) : c.Height);
            foreach (Control c in Controls)
                if (!bounds.ContainsKey(c) && c.Dock == DockStyle.None) bounds[c] = Unscaled(c);
            foreach (var c in bounds.Keys.ToList())
            {
                if (c.Parent != this || c.Dock != DockStyle.None) continue;
                // a control the program moved or sized itself keeps that place (taken back to the design scale)
                if (applied.TryGetValue(c, out var last) && last != c.Bounds) bounds[c] = Unscaled(c);
                var r = Stretched(c, bounds[c]);
                int h = r.Height > 60 ? (int)(r.Height * sy) : r.Height;
                int w = !(c is Label) ? (int)(r.Width * sx) : c.Tag is Control ctl && bounds.TryGetValue(ctl, out var cr) ? Math.Max(0, Math.Min(((Label)c).PreferredWidth, (int)(cr.X * sx) - (int)(r.X * sx) - 2)) : r.Width;
                c.Bounds = new Rectangle((int)(r.X * sx), (int)(r.Y * sy) - top, w, h);
                applied[c] = c.Bounds;
            }
        }
    }
}

