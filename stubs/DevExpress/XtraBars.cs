// Stand-in for DevExpress (not available here): bar items (buttons, check items, edit items, sub menus),
// the bar manager that holds them and pop-up menus shown as plain context menus.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarCheckStyles { Standard, Radio }
    public enum CheckBoxVisibility { None, BeforeText, AfterText }
    public enum PopupMenuAlignment { Default, Left, Right }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public class ItemClickEventArgs : EventArgs
    {
        /// <summary>
        /// The link argument is dropped in this stub, whereas DevExpress keeps it in the Link
        /// property.
        /// </summary>
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);
    public class ItemCancelEventArgs : CancelEventArgs
    {
        public ItemCancelEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    /// <summary>A command. Every tool strip item shown for it is kept in step with its state.</summary>
    public class BarItem : Component, INotifyPropertyChanged
    {
        string caption; bool enabled = true; BarItemVisibility visibility;
        internal readonly List<ToolStripItem> shown = new List<ToolStripItem>();
        public event ItemClickEventHandler ItemClick;
        public event PropertyChangedEventHandler PropertyChanged;
        public string Caption { get => caption; set { caption = value; Changed(nameof(Caption)); } }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarManager Manager { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public bool Enabled { get => enabled; set { enabled = value; Changed(nameof(Enabled)); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Changed(nameof(Visibility)); } }
        internal List<BarItemLink> Links { get; } = new List<BarItemLink>();
        protected internal virtual void OnClick(BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        protected void Changed(string name)
        {
            shown.RemoveAll(t => t.IsDisposed);
            foreach (var t in shown) Sync(t);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        internal virtual void Sync(ToolStripItem t)
        {
            t.Text = Caption; t.Enabled = Enabled; t.Visible = Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime;
        }
        /// <summary>Makes a tool strip item for this command (a menu item in menus, a button on tool strips).</summary>
        internal virtual ToolStripItem CreateStripItem(bool menu, BarItemLink link)
        {
            ToolStripItem t = menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            // SvgImage is never consulted, so an item that has only a vector image shows no image
            // here, while DevExpress draws it.
            t.Image = ImageOptions.Image ?? ImageOptions.LargeImage;
            t.Click += (s, e) => OnClick(link);
            return Track(t);
        }
        internal ToolStripItem Track(ToolStripItem t) { Sync(t); shown.Add(t); return t; }
    }

    public class BarButtonItem : BarItem
    {
        bool down;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public event ItemClickEventHandler DownChanged;
        public BarButtonStyle ButtonStyle { get; set; }
        public int GroupIndex { get; set; }
        public bool ActAsDropDown { get; set; }
        public Component DropDownControl { get; set; }
        public bool Down
        {
            get => down;
            set
            {
                if (down == value) return;
                down = value;
                if (down && GroupIndex != 0) foreach (var o in Siblings()) o.Down = false;
                Changed(nameof(Down));
                DownChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }
        IEnumerable<BarButtonItem> Siblings() =>
            (Manager?.Items ?? (IEnumerable<BarItem>)Links.Select(l => l.Owner).Where(o => o != null).SelectMany(o => o.Select(l => l.Item)))
            .OfType<BarButtonItem>().Where(b => b != this && b.GroupIndex == GroupIndex).Distinct().ToList();
        protected internal override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown)
            {
                if (!Down) Down = true;
                else if (GroupIndex == 0) Down = false;
            }
            if (ActAsDropDown && DropDownControl is PopupMenu menu) { menu.ShowPopup(Control.MousePosition); return; }
            if (ActAsDropDown && DropDownControl is PopupControlContainer box) { box.ShowPopup(Control.MousePosition); return; }
            base.OnClick(link);
        }
        internal override void Sync(ToolStripItem t)
        {
            base.Sync(t);
            if (t is ToolStripButton b) b.Checked = Down; else if (t is ToolStripMenuItem m) m.Checked = Down;
        }
    }

    public class BarCheckItem : BarItem
    {
        bool check;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool check) { Manager = manager; this.check = check; manager?.Items.Add(this); }
        public event ItemClickEventHandler CheckedChanged;
        public int GroupIndex { get; set; }
        public BarCheckStyles CheckStyle { get; set; }
        public CheckBoxVisibility CheckBoxVisibility { get; set; }
        public bool? BindableChecked { get => Checked; set => Checked = value ?? false; }
        public bool Checked
        {
            get => check;
            set
            {
                if (check == value) return;
                check = value;
                if (check && GroupIndex != 0)
                    foreach (var o in (Manager?.Items ?? (IEnumerable<BarItem>)Links.Where(l => l.Owner != null).SelectMany(l => l.Owner.Select(x => x.Item)))
                        .OfType<BarCheckItem>().Where(b => b != this && b.GroupIndex == GroupIndex).Distinct().ToList())
                        o.Checked = false;
                Changed(nameof(Checked));
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }
        protected internal override void OnClick(BarItemLink link)
        {
            if (!Checked) Checked = true; else if (GroupIndex == 0) Checked = false;
            base.OnClick(link);
        }
        internal override void Sync(ToolStripItem t)
        {
            base.Sync(t);
            if (t is ToolStripButton b) b.Checked = Checked; else if (t is ToolStripMenuItem m) m.Checked = Checked;
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateStripItem(bool menu, BarItemLink link) => menu ? base.CreateStripItem(menu, link) : Track(new ToolStripLabel());
    }

    /// <summary>An editor on a bar. Shown as its caption and a text box showing the value; a yes/no value shows as a check button.</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        public event EventHandler EditValueChanged;
        public event ItemClickEventHandler ShownEditor;
        public event ItemCancelEventHandler ShowingEditor;
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public HorzAlignment CaptionAlignment { get; set; }
        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                Changed(nameof(EditValue));
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        bool syncing;
        // The caption and the editor its repository item makes, side by side; a text box when there is no editor.
        internal override ToolStripItem CreateStripItem(bool menu, BarItemLink link)
        {
            DevExpress.XtraEditors.BaseEdit editor = null;
            try { editor = Edit?.CreateEditor(); } catch (Exception) { editor = null; }
            if (editor == null) return Track(new ToolStripTextBox { Width = EditWidth, ReadOnly = true });
            var panel = new Panel { Height = Math.Max(editor.Height, 22) };
            var label = new Label { AutoSize = true, Location = new Point(2, 5) };
            panel.Controls.Add(label);
            panel.Controls.Add(editor);
            var host = new ToolStripControlHost(panel) { AutoSize = false };
            // the caption grows when the panel takes the strip's font: the editor moves beside it again
            label.SizeChanged += (s, e) => Sync(host);
            // Mono の ToolStripControlHost は帯に載っても中のコントロールを帯の子にしないことがある
            host.OwnerChanged += (s, e) => { if (host.Owner != null && panel.Parent != host.Owner) host.Owner.Controls.Add(panel); };
            Track(host);
            editor.EditValueChanged += (s, e) => { if (!syncing) EditValue = editor.EditValue; };
            return host;
        }
        internal override void Sync(ToolStripItem t)
        {
            base.Sync(t);
            if (t is ToolStripTextBox box) { box.Text = EditValue is DateTime d ? d.ToString("yyyy/MM/dd HH:mm") : EditValue?.ToString(); box.ToolTipText = Caption; }
            else if (t is ToolStripControlHost h && h.Control.Controls.Count == 2)
            {
                var label = h.Control.Controls[0];
                var editor = (DevExpress.XtraEditors.BaseEdit)h.Control.Controls[1];
                label.Text = Caption ?? "";
                editor.Location = new Point(label.Text.Length > 0 ? label.Right + 4 : 0, 0);
                editor.Width = EditWidth;
                h.Control.Width = editor.Right + 2;
                h.Size = h.Control.Size;
                syncing = true;
                try { if (!Equals(editor.EditValue, EditValue)) editor.EditValue = EditValue; } finally { syncing = false; }
            }
        }
    }

    /// <summary>A sub menu: a drop-down that lists its own links.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(this); }
        public BarSubItem(BarManager manager, string caption) : this() { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo => ItemLinks.PersistInfo;
        public event EventHandler Popup;
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void ClearLinks() => ItemLinks.Clear();
        internal override ToolStripItem CreateStripItem(bool menu, BarItemLink link)
        {
            ToolStripDropDownItem t = menu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            t.Image = ImageOptions.Image ?? ImageOptions.LargeImage;
            t.DropDownItems.Add(new ToolStripSeparator());
            t.DropDownOpening += (s, e) => { Popup?.Invoke(this, EventArgs.Empty); ItemLinks.Fill(t.DropDownItems); };
            return Track(t);
        }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, BarItemLinkCollection owner) { Item = item; Owner = owner; }
        public BarItem Item { get; }
        internal BarItemLinkCollection Owner { get; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    /// <summary>The designer's way of filling a link list.</summary>
    public class LinksInfo
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void Add(LinkPersistInfo info) => links.Add(info.Item, info.BeginGroup);
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
        public void Clear() => links.Clear();
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly List<BarItemLink> list = new List<BarItemLink>();
        internal BarItemLinkCollection(object owner) { Owner = owner; PersistInfo = new LinksInfo(this); }
        internal object Owner { get; }
        internal LinksInfo PersistInfo { get; }
        internal event EventHandler CollectionChanged;
        public int Count => list.Count;
        public BarItemLink this[int index] => list[index];
        public BarItemLink Add(BarItem item) => Add(item, false);
        /// <summary>
        /// keyTip, dropDownKeyTip and visible are ignored in this stub. A link added with visible
        /// set to false still has Visible true and is still shown, unlike in DevExpress, which
        /// applies the argument.
        /// </summary>
        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip, string dropDownKeyTip, bool visible) => Add(item, beginGroup);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var l = new BarItemLink(item, this) { BeginGroup = beginGroup };
            list.Add(l); item.Links.Add(l);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
            return l;
        }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarItemLink Insert(int index, BarItem item)
        {
            var l = new BarItemLink(item, this);
            list.Insert(index, l); item.Links.Add(l);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
            return l;
        }
        public void Remove(BarItem item) { foreach (var l in list.Where(l => l.Item == item).ToList()) Remove(l); }
        public void Remove(BarItemLink link) { list.Remove(link); link.Item.Links.Remove(link); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public void Clear() { foreach (var l in list) l.Item.Links.Remove(l); list.Clear(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public IEnumerator<BarItemLink> GetEnumerator() => list.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();

        /// <summary>Puts a tool strip item per visible link into the given list, with separators for groups.</summary>
        internal void Fill(ToolStripItemCollection items, bool menu = true)
        {
            foreach (var old in items.Cast<ToolStripItem>().ToList()) old.Dispose();
            items.Clear();
            foreach (var l in list.Where(l => l.Visible))
            {
                if (l.BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                items.Add(l.Item.CreateStripItem(menu, l));
            }
        }
    }

    public class BarItems : List<BarItem>
    {
        public BarItem this[string name] => this.FirstOrDefault(i => i.Name == name);
    }

    /// <summary>Holds the bar items of a form or user control.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public BarItems Items { get; } = new BarItems();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public bool MergedBarsMode { get; set; }
        public bool UseAltKeyForMenu { get; set; }
        public bool UseF10KeyForMenu { get; set; }
        public BarManager Manager => this;
        public void BeginInit() { }
        public void EndInit() { foreach (var i in Items) if (i.Manager == null) i.Manager = this; }
    }

    public class BarDockControl : Control
    {
        public BarDockControl() { Size = Size.Empty; }
        public BarManager Manager { get; set; }
    }

    /// <summary>A pop-up menu: shown as a context menu built from its links.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { ItemLinks = new BarItemLinkCollection(this); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo => ItemLinks.PersistInfo;
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public string Name { get; set; }
        public DefaultBoolean DrawMenuSideStrip { get; set; }
        public event EventHandler Popup;
        ContextMenuStrip menu;
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void ClearLinks() => ItemLinks.Clear();
        public void ShowPopup(Point point)
        {
            HidePopup();
            menu = new ContextMenuStrip();
            ItemLinks.Fill(menu.Items);
            var m = menu;
            m.Closed += (s, e) => { m.BeginInvoke((Action)m.Dispose); if (menu == m) menu = null; };
            Popup?.Invoke(this, EventArgs.Empty);
            m.Show(point);
        }
        public void HidePopup() { menu?.Close(); menu = null; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel shown as a drop-down at a screen point.</summary>
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        ToolStripDropDown drop;
        public PopupControlContainer() { }
        public PopupControlContainer(IContainer container) { container?.Add(this); }
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public event EventHandler Popup;
        public void ShowPopup(Point p)
        {
            HidePopup();
            Parent?.Controls.Remove(this);
            Visible = true;
            Location = Point.Empty;   // 画面上の設計位置のままだとドロップダウンの外に描かれる
            var d = drop = new ToolStripDropDown { Padding = System.Windows.Forms.Padding.Empty };
            d.Items.Add(new ToolStripControlHost(this) { AutoSize = false, Size = Size, Margin = System.Windows.Forms.Padding.Empty });
            d.Closed += (s, e) => { if (drop == d) drop = null; };
            Popup?.Invoke(this, EventArgs.Empty);
            d.Show(p);
        }
        public void HidePopup() { drop?.Close(); drop = null; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SkinPaletteRibbonGalleryBarItem : BarItem { }
}
