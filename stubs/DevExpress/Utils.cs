// Stand-in for DevExpress (not available here): DevExpress.Utils basics shared by the other stand-in controls:
// appearances (colours, font, text options), format info, image collections, tool tips and mouse arguments.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum HKeyPrefix { Default, None, Show, Hide }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum GroupStyle { Default, Light, Title, Card, Inherited }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused, DoubleClick }

    /// <summary>Which parts of an appearance are set.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Text layout of an appearance.</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        public HKeyPrefix HotkeyPrefix { get; set; }
        public void Assign(TextOptions o) { HAlignment = o.HAlignment; VAlignment = o.VAlignment; WordWrap = o.WordWrap; Trimming = o.Trimming; HotkeyPrefix = o.HotkeyPrefix; }
    }

    /// <summary>Colours, font and text options of a part of a control. Setting a value marks it used.</summary>
    public class AppearanceObject
    {
        Font font; Color foreColor, backColor;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get { return font ?? XtraEditors.WindowsFormsSettings.DefaultFont; } set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public FontStyle FontStyleDelta { get { return fontStyleDelta; } set { fontStyleDelta = value; OnChanged(); } }
        FontStyle fontStyleDelta;
        public virtual void Assign(AppearanceObject o)
        {
            if (o == null) return;
            font = o.font; foreColor = o.foreColor; backColor = o.backColor; fontStyleDelta = o.fontStyleDelta; TextOptions.Assign(o.TextOptions);
            Options.UseFont = o.Options.UseFont; Options.UseForeColor = o.Options.UseForeColor; Options.UseBackColor = o.Options.UseBackColor;
            Options.UseTextOptions = o.Options.UseTextOptions; OnChanged();
        }
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public override string ToString() { return ""; }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>Display or edit format of a value.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }
        public bool IsEmpty { get { return FormatType == FormatType.None && string.IsNullOrEmpty(FormatString); } }
        public virtual string GetDisplayText(object val)
        {
            if (val == null || val is DBNull) return "";
            // a custom formatter given as the provider turns the value into text itself
            if (Format?.GetFormat(typeof(ICustomFormatter)) is ICustomFormatter custom) return custom.Format(FormatString ?? "", val, Format);
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(val);
            var fs = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            try { return string.Format(Format, fs, val); } catch (FormatException) { return Convert.ToString(val); }
        }
        public void Assign(FormatInfo o) { FormatType = o.FormatType; FormatString = o.FormatString; Format = o.Format; }
        public void Reset() { FormatType = FormatType.None; FormatString = ""; Format = null; }
    }

    /// <summary>Serialized images of an image collection (designer resource).</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    /// <summary>Images of an image collection, with key names.</summary>
    public class ImageCollectionImages : List<Image>
    {
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        /// <summary>Names an image; where the designer's image stream brought none, a blank image stands in its place.</summary>
        public void SetKeyName(int index, string name) { while (Count <= index) Add(new Bitmap(16, 16)); keys[index] = name; }
        public string[] Keys { get { var k = new string[Count]; for (int i = 0; i < Count; i++) k[i] = keys.TryGetValue(i, out var s) ? s : ""; return k; } }
        public Image this[string key] { get { foreach (var p in keys) if (p.Value == key && p.Key < Count) return this[p.Key]; return null; } }
        public new Image this[int index] { get { return index >= 0 && index < Count ? base[index] : null; } set { base[index] = value; } }
        public void Add(Image image, string key) { Add(image); keys[Count - 1] = key; }
    }

    /// <summary>A list of images shared by controls (image lists of trees, grids and editors).</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public ImageCollectionStreamer ImageStream
        {
            get { var s = new ImageCollectionStreamer(); s.Images.AddRange(Images); return s; }
            set { if (value != null) { Images.Clear(); Images.AddRange(value.Images); } }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }


    /// <summary>Image options of a control (image shown beside the text).</summary>
    public class ImageOptions
    {
        Image image;
        public event EventHandler Changed;
        public Image Image { get { return image ?? SvgImage?.Image; } set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public object Images { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Svg.SvgImage SvgImage { get { return svgImage; } set { svgImage = value; Changed?.Invoke(this, EventArgs.Empty); } }
        Svg.SvgImage svgImage;
    }

    /// <summary>Mouse arguments that a handler can mark handled.</summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public bool Handled { get; set; }
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }

    #region Tool tips
    public class ToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowHtmlText { get; set; }
    }

    /// <summary>A rich tool tip: a list of title/text/image items.</summary>
    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
        public int MaxWidth { get; set; }
        public Padding Padding { get; set; }
        public bool AllowHtmlText { get; set; }
        public string GetText()
        {
            var parts = new List<string>();
            foreach (var i in Items) if (i is ToolTipItem t && !string.IsNullOrEmpty(t.Text)) parts.Add(t.Text);
            return string.Join(Environment.NewLine, parts);
        }
        public bool IsEmpty { get { return Items.Count == 0; } }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs() { }
        public ToolTipControllerShowEventArgs(Control control, object obj, string text) { SelectedControl = control; SelectedObject = obj; ToolTip = text; }
        public Control SelectedControl { get; set; }
        public object SelectedObject { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool Show { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    /// <summary>Shows tool tips for controls: plain text through a WinForms ToolTip.</summary>
    public class ToolTipController : Component
    {
        static ToolTipController defaultController;
        readonly ToolTip tip = new ToolTip();
        public ToolTipController()
        {
            tip.OwnerDraw = true;
            tip.Popup += (s, e) => { var st = GetSuperTip(e.AssociatedControl); if (st != null) e.ToolTipSize = MeasureSuperTip(st); };
            tip.Draw += (s, e) =>
            {
                var st = GetSuperTip(e.AssociatedControl);
                e.DrawBackground(); e.DrawBorder();
                if (st == null) { e.DrawText(); return; }
                int y = 4;
                foreach (var i in st.Items)
                {
                    var ti = i;
                    var img = ti.ImageOptions.Image ?? ti.Image;
                    if (img != null) { e.Graphics.DrawImage(img, 4, y, img.Width, img.Height); y += img.Height + 2; }
                    if (!string.IsNullOrEmpty(ti.Text)) { var sz = TextRenderer.MeasureText(ti.Text, e.Font); TextRenderer.DrawText(e.Graphics, ti.Text, e.Font, new Point(4, y), SystemColors.InfoText); y += sz.Height + 2; }
                }
            };
        }
        /// <summary>Size of a rich tool tip: its images and texts one under the other.</summary>
        static Size MeasureSuperTip(SuperToolTip st)
        {
            int w = 0, h = 4;
            foreach (var i in st.Items)
            {
                var ti = i;
                var img = ti.ImageOptions.Image ?? ti.Image;
                if (img != null) { w = Math.Max(w, img.Width); h += img.Height + 2; }
                if (!string.IsNullOrEmpty(ti.Text)) { var sz = TextRenderer.MeasureText(ti.Text, Control.DefaultFont); w = Math.Max(w, sz.Width); h += sz.Height + 2; }
            }
            return new Size(w + 8, h + 4);
        }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public static ToolTipController DefaultController { get { return defaultController ?? (defaultController = new ToolTipController()); } }
        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
        /// <summary>
        /// The flag is stored only: tips are always drawn as plain text in this stub, while
        /// DevExpress renders HTML tags in tool tips when it is set.
        /// </summary>
        public bool AllowHtmlText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event ToolTipControllerBeforeShowEventHandler BeforeShow;
        readonly Dictionary<Control, SuperToolTip> superTips = new Dictionary<Control, SuperToolTip>();
        public void SetToolTip(Control control, string text) { ShowFor(control, text, null); }
        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            if (control == null) return;
            if (superTip == null) superTips.Remove(control); else superTips[control] = superTip;
            ShowFor(control, superTip?.GetText(), superTip);
        }
        public SuperToolTip GetSuperTip(Control control) { return control != null && superTips.TryGetValue(control, out var s) ? s : null; }
        internal void ShowFor(Control control, string text, SuperToolTip superTip)
        {
            if (control == null) return;
            var e = new ToolTipControllerShowEventArgs(control, control, text) { SuperTip = superTip };
            BeforeShow?.Invoke(this, e);
            var shown = e.SuperTip != null ? e.SuperTip.GetText() : e.ToolTip;
            if (e.SuperTip != null && !e.SuperTip.IsEmpty && string.IsNullOrEmpty(shown)) shown = " ";
            tip.SetToolTip(control, shown);
        }
        public void ShowHint(string text) { ShowHint(text, Cursor.Position); }
        /// <summary>
        /// Nothing is shown when no form of the application is active, because the WinForms ToolTip
        /// needs a window to show against, while DevExpress shows the hint at the screen point
        /// anyway. A zero AutoPopDelay falls back to 5000 ms.
        /// </summary>
        public void ShowHint(string text, Point location) { var f = Form.ActiveForm; if (f != null) tip.Show(text, f, f.PointToClient(location), AutoPopDelay > 0 ? AutoPopDelay : 5000); }
        /// <summary>
        /// The title is ignored in this stub and only the text is shown; DevExpress shows it as the
        /// hint's title.
        /// </summary>
        public void ShowHint(string text, string title) { ShowHint(text); }
        /// <summary>Shows a tool tip at the cursor after the BeforeShow handlers have had their say (a rich tip draws its images).</summary>
        public void ShowHint(ToolTipControllerShowEventArgs e)
        {
            if (e == null) return;
            BeforeShow?.Invoke(this, e);
            if (!e.Show) return;
            var f = e.SelectedControl?.FindForm() ?? Form.ActiveForm; if (f == null) return;
            if (e.SuperTip != null) superTips[f] = e.SuperTip; else superTips.Remove(f);
            var text = e.SuperTip != null ? e.SuperTip.GetText() : e.ToolTip;
            tip.Show(string.IsNullOrEmpty(text) ? " " : text, f, f.PointToClient(Cursor.Position + new Size(12, 16)), AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    #endregion

}

namespace DevExpress.Utils.Svg
{
    /// <summary>A vector image; the stand-in keeps a raster picture of it.</summary>
    public class SvgImage
    {
        public SvgImage() { }
        /// <summary>
        /// A picture that System.Drawing cannot read, such as an actual SVG document, makes
        /// Image.FromStream throw ArgumentException, which is swallowed here. Image then stays null
        /// and Width and Height report 16, whereas DevExpress parses the vector data into a
        /// drawable image.
        /// </summary>
        public SvgImage(System.IO.Stream stream) { try { Image = System.Drawing.Image.FromStream(stream); } catch (ArgumentException) { } }
        public Image Image { get; set; }
        public double Width { get { return Image?.Width ?? 16; } }
        public double Height { get { return Image?.Height ?? 16; } }
        public static SvgImage FromFile(string path) { using (var s = System.IO.File.OpenRead(path)) return new SvgImage(s); }
        public static SvgImage FromStream(System.IO.Stream stream) { return new SvgImage(stream); }
        public static implicit operator SvgImage(Image image) { return image == null ? null : new SvgImage { Image = image }; }
    }
}


namespace DevExpress.Utils.Behaviors
{
    /// <summary>Attaches behaviours (such as drag and drop) to controls; the stand-in keeps the list only.</summary>
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager() { }
        public BehaviorManager(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.DragDrop
{


    /// <summary>Drag-and-drop events of a behaviour (raised by nothing in the stand-in; WinForms drag events are used).</summary>
    public class DragDropEvents : Component
    {
        public DragDropEvents() { }
        public DragDropEvents(IContainer container) { container?.Add(this); }
    }
}
