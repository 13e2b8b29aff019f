// Stand-in for DevExpress (not available here): the tab control's custom header buttons, shown at the end
// of its header strip, and the event raised when one is clicked.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab.Buttons
{
    public class CustomHeaderButton : EditorButton
    {
        bool enabled = true, visible = true;
        public CustomHeaderButton() { }
        public CustomHeaderButton(ButtonPredefines kind) : base(kind) { }
        public CustomHeaderButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, EditorButtonImageOptions imageOptions,
            SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip)
            : base(kind, caption, width, enabled, visible, imageOptions, appearance, toolTip, tag, superTip) { this.enabled = enabled; this.visible = visible; }
        internal XtraTabControl Owner { get; set; }
        public new bool Enabled { get => enabled; set { enabled = value; base.Enabled = value; Owner?.RefreshHeader(); } }
        public new bool Visible { get => visible; set { visible = value; base.Visible = value; Owner?.RefreshHeader(); } }
    }

    public class CustomHeaderButtonCollection : Collection<CustomHeaderButton>
    {
        readonly XtraTabControl owner;
        internal CustomHeaderButtonCollection(XtraTabControl owner) { this.owner = owner; }
        public void AddRange(CustomHeaderButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void InsertItem(int index, CustomHeaderButton item) { base.InsertItem(index, item); item.Owner = owner; owner.RefreshHeader(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.RefreshHeader(); }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);
    public class CustomHeaderButtonEventArgs : EventArgs
    {
        public CustomHeaderButtonEventArgs(CustomHeaderButton button) { Button = button; }
        public CustomHeaderButton Button { get; }
    }
}

namespace DevExpress.XtraTab
{
    partial class XtraTabControl
    {
        readonly System.Collections.Generic.Dictionary<CustomHeaderButton, ToolStripButton> headerButtons = new System.Collections.Generic.Dictionary<CustomHeaderButton, ToolStripButton>();
        public CustomHeaderButtonCollection CustomHeaderButtons { get; private set; }
        public event CustomHeaderButtonEventHandler CustomHeaderButtonClick;
        /// <summary>
        /// Stored only. It also hides Panel.BorderStyle, so setting it draws no border here,
        /// whereas DevExpress draws the control's border by it. BorderStylePage below likewise
        /// leaves the pages unchanged.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        partial void InitButtons() { CustomHeaderButtons = new CustomHeaderButtonCollection(this); }

        // One tool strip button per custom header button, at the far end of the header.
        partial void RefreshButtons()
        {
            if (CustomHeaderButtons == null) return;
            foreach (var kv in headerButtons.Where(kv => !CustomHeaderButtons.Contains(kv.Key)).ToList()) { header.Items.Remove(kv.Value); headerButtons.Remove(kv.Key); }
            foreach (var cb in CustomHeaderButtons)
            {
                if (!headerButtons.TryGetValue(cb, out var b))
                {
                    headerButtons[cb] = b = new ToolStripButton { Alignment = ToolStripItemAlignment.Right };
                    var button = cb;
                    b.Click += (s, e) => CustomHeaderButtonClick?.Invoke(this, new CustomHeaderButtonEventArgs(button));
                    header.Items.Add(b);
                }
                b.Text = !string.IsNullOrEmpty(cb.Caption) ? cb.Caption : cb.Kind == ButtonPredefines.Close ? "×" : cb.Kind == ButtonPredefines.Plus ? "+" : cb.Kind.ToString();
                // on a side strip the buttons follow the pages (right-aligned items there are drawn on top of each other)
                b.Alignment = header.LayoutStyle == ToolStripLayoutStyle.VerticalStackWithOverflow ? ToolStripItemAlignment.Left : ToolStripItemAlignment.Right;
                b.Image = cb.ImageOptions?.Image; b.Enabled = cb.Enabled; b.Visible = cb.Visible; b.ToolTipText = cb.ToolTip;
            }
        }
    }
}
