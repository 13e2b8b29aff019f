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
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    /// <summary>Which parts of an appearance are set.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public void Reset() { UseFont = UseForeColor = UseBackColor = UseBorderColor = UseTextOptions = UseImage = false; }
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
        public StringFormat GetStringFormat()
        {
            var f = new StringFormat();
            f.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap == WordWrap.NoWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            return f;
        }
    }

    /// <summary>Colours, font and text options of a part of a control. Setting a value marks it used.</summary>
    public class AppearanceObject
    {
        Font font; Color foreColor, backColor, backColor2, borderColor;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get { return font ?? XtraEditors.WindowsFormsSettings.DefaultFont; } set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; OnChanged(); } }
        public FontStyle FontStyleDelta { get; set; }
        public int FontSizeDelta { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public HorzAlignment HAlignment { get { return TextOptions.HAlignment; } }
        public virtual void Assign(AppearanceObject o)
        {
            if (o == null) return;
            font = o.font; foreColor = o.foreColor; backColor = o.backColor; backColor2 = o.backColor2; borderColor = o.borderColor;
            FontStyleDelta = o.FontStyleDelta; FontSizeDelta = o.FontSizeDelta; TextOptions.Assign(o.TextOptions);
            Options.UseFont = o.Options.UseFont; Options.UseForeColor = o.Options.UseForeColor; Options.UseBackColor = o.Options.UseBackColor;
            Options.UseBorderColor = o.Options.UseBorderColor; Options.UseTextOptions = o.Options.UseTextOptions; OnChanged();
        }
        public virtual void Reset() { font = null; foreColor = backColor = backColor2 = borderColor = Color.Empty; Options.Reset(); OnChanged(); }
        public Brush GetForeBrush(object cache = null) { return new SolidBrush(foreColor.IsEmpty ? SystemColors.ControlText : foreColor); }
        public Brush GetBackBrush(object cache = null) { return new SolidBrush(backColor.IsEmpty ? SystemColors.Control : backColor); }
        public Font GetFont() { return Font; }
        public StringFormat GetStringFormat() { return TextOptions.GetStringFormat(); }
        public SizeF CalcTextSize(Graphics g, string text, int width) { return g.MeasureString(text ?? "", Font, width > 0 ? width : int.MaxValue); }
        public void DrawString(object cache, string text, Rectangle bounds)
        {
            var g = cache as Graphics ?? (cache as Drawing.GraphicsCache)?.Graphics;
            if (g == null) return;
            using (var b = GetForeBrush()) g.DrawString(text ?? "", Font, b, bounds, GetStringFormat());
        }
        public void FillRectangle(object cache, Rectangle bounds)
        {
            var g = cache as Graphics ?? (cache as Drawing.GraphicsCache)?.Graphics;
            if (g == null) return;
            using (var b = GetBackBrush()) g.FillRectangle(b, bounds);
        }
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public override string ToString() { return ""; }
    }

    public class AppearanceObjectEx : AppearanceObject { }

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
        public void SetKeyName(int index, string name) { keys[index] = name; }
        public string[] Keys { get { var k = new string[Count]; for (int i = 0; i < Count; i++) k[i] = keys.TryGetValue(i, out var s) ? s : ""; return k; } }
        public Image this[string key] { get { foreach (var p in keys) if (p.Value == key && p.Key < Count) return this[p.Key]; return null; } }
        public new Image this[int index] { get { return index >= 0 && index < Count ? base[index] : null; } set { base[index] = value; } }
        public int IndexOfKey(string key) { foreach (var p in keys) if (p.Value == key) return p.Key; return -1; }
        public void Add(Image image, string key) { Add(image); keys[Count - 1] = key; }
    }

    /// <summary>A list of images shared by controls (image lists of trees, grids and editors).</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream
        {
            get { var s = new ImageCollectionStreamer(); s.Images.AddRange(Images); return s; }
            set { if (value != null) { Images.Clear(); Images.AddRange(value.Images); } }
        }
        public void AddImage(Image image) { Images.Add(image); }
        public void AddImage(Image image, string key) { Images.Add(image, key); }
        public void BeginInit() { }
        public void EndInit() { }
        public static implicit operator ImageList(ImageCollection c)
        {
            if (c == null) return null;
            var l = new ImageList { ImageSize = c.ImageSize };
            foreach (var i in c.Images) if (i != null) l.Images.Add(i);
            return l;
        }
    }

    public class SvgImageCollection : ImageCollection
    {
        public SvgImageCollection() { }
        public SvgImageCollection(IContainer container) : base(container) { }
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
        public Size SvgImageSize { get; set; }
        public XtraEditors.ImageAlignToText ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
        public Locations Location { get; set; }
        public ImageAlignment ImageAlignment { get; set; }
    }
    public enum ImageAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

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
    public class BaseToolTipItem { }
    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowHtmlText { get; set; }
        public int LeftIndent { get; set; }
        public Image Icon { get; set; }
    }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    /// <summary>A rich tool tip: a list of title/text/image items.</summary>
    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
        public int MaxWidth { get; set; }
        public bool AllowHtmlText { get; set; }
        public bool FixedTooltipWidth { get; set; }
        public ToolTipTitleItem Title { get; set; }
        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text)) Items.Add(args.Title);
            Items.Add(args.Contents);
            if (!string.IsNullOrEmpty(args.Footer.Text)) Items.Add(args.Footer);
        }
        public string GetText()
        {
            var parts = new List<string>();
            foreach (var i in Items) if (i is ToolTipItem t && !string.IsNullOrEmpty(t.Text)) parts.Add(t.Text);
            return string.Join(Environment.NewLine, parts);
        }
        public bool IsEmpty { get { return Items.Count == 0; } }
    }
    public class SuperToolTipSetupArgs
    {
        public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
        public ToolTipTitleItem Footer { get; } = new ToolTipTitleItem();
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public bool Interval { get; set; }
        public bool ImmediateToolTip { get; set; }
        public Point ToolTipPosition { get; set; }
    }
    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, ToolTipControlInfo info, Point controlMousePosition)
        { SelectedControl = control; SelectedObject = selectedObject; Info = info; ControlMousePosition = controlMousePosition; }
        public Control SelectedControl { get; }
        public object SelectedObject { get; set; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);
    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs() { }
        public ToolTipControllerShowEventArgs(Control control, object obj, string text) { SelectedControl = control; SelectedObject = obj; ToolTip = text; }
        public Control SelectedControl { get; set; }
        public object SelectedObject { get; set; }
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipIconType IconType { get; set; }
        public bool ShowBeak { get; set; }
        public bool AutoHide { get; set; } = true;
        public bool Show { get; set; } = true;
        public object Rounded { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
        public int ToolTipImage { get; set; }
    }
    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    /// <summary>Shows tool tips for controls: plain text through a WinForms ToolTip.</summary>
    public class ToolTipController : Component
    {
        static ToolTipController defaultController;
        readonly ToolTip tip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public static ToolTipController DefaultController { get { return defaultController ?? (defaultController = new ToolTipController()); } }
        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
        public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
        public int ReshowDelay { get { return tip.ReshowDelay; } set { tip.ReshowDelay = value; } }
        public bool Active { get { return tip.Active; } set { tip.Active = value; } }
        public bool AllowHtmlText { get; set; }
        public bool ShowBeak { get; set; }
        public bool Rounded { get; set; }
        public bool KeepWhileHovered { get; set; }
        public bool CloseOnClick { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipIconType IconType { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event ToolTipControllerBeforeShowEventHandler BeforeShow;
        public event EventHandler CustomDraw;
        readonly Dictionary<Control, SuperToolTip> superTips = new Dictionary<Control, SuperToolTip>();
        public void SetToolTip(Control control, string text) { ShowFor(control, text, null); }
        public void SetSuperTip(Control control, SuperToolTip superTip) { if (control == null) return; superTips[control] = superTip; ShowFor(control, superTip?.GetText(), superTip); }
        public SuperToolTip GetSuperTip(Control control) { return control != null && superTips.TryGetValue(control, out var s) ? s : null; }
        public void SetTitle(Control control, string title) { }
        public void SetToolTipIconType(Control control, ToolTipIconType type) { }
        internal void ShowFor(Control control, string text, SuperToolTip superTip)
        {
            if (control == null) return;
            var e = new ToolTipControllerShowEventArgs(control, control, text) { SuperTip = superTip };
            BeforeShow?.Invoke(this, e);
            tip.SetToolTip(control, e.SuperTip?.GetText() ?? e.ToolTip);
        }
        public void ShowHint(string text) { ShowHint(text, Cursor.Position); }
        public void ShowHint(string text, Point location) { var f = Form.ActiveForm; if (f != null) tip.Show(text, f, f.PointToClient(location), AutoPopDelay > 0 ? AutoPopDelay : 5000); }
        public void ShowHint(string text, string title) { ShowHint(text); }
        public void ShowHint(ToolTipControlInfo info) { if (info != null) ShowHint(info.SuperTip?.GetText() ?? info.Text); }
        public void ShowHint(ToolTipControllerShowEventArgs e) { if (e != null) ShowHint(e.SuperTip?.GetText() ?? e.ToolTip); }
        public void HideHint() { var f = Form.ActiveForm; if (f != null) tip.Hide(f); }
        public ToolTipControllerShowEventArgs CreateShowArgs() { return new ToolTipControllerShowEventArgs(); }
        internal ToolTipControlInfo GetInfo(Control control, Point p)
        {
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, p);
            GetActiveObjectInfo?.Invoke(this, e);
            return e.Info;
        }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController() { }
        public DefaultToolTipController(IContainer container) { container?.Add(this); }
        public ToolTipController DefaultController { get { return ToolTipController.DefaultController; } }
        public void SetToolTip(Control control, string text) { DefaultController.SetToolTip(control, text); }
        public void SetSuperTip(Control control, SuperToolTip superTip) { DefaultController.SetSuperTip(control, superTip); }
    }
    #endregion

    /// <summary>Point/size helpers.</summary>
    public class PointFloat
    {
        public PointFloat() { }
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>A vector image; the stand-in keeps a raster picture of it.</summary>
    public class SvgImage
    {
        public SvgImage() { }
        public SvgImage(System.IO.Stream stream) { try { Image = System.Drawing.Image.FromStream(stream); } catch (ArgumentException) { } }
        public Image Image { get; set; }
        public double Width { get { return Image?.Width ?? 16; } }
        public double Height { get { return Image?.Height ?? 16; } }
        public static SvgImage FromFile(string path) { using (var s = System.IO.File.OpenRead(path)) return new SvgImage(s); }
        public static SvgImage FromStream(System.IO.Stream stream) { return new SvgImage(stream); }
        public static implicit operator SvgImage(Image image) { return image == null ? null : new SvgImage { Image = image }; }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    /// <summary>Drawing surface handed to custom-draw handlers.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; }
        public Brush GetSolidBrush(Color color) { return new SolidBrush(color); }
        public Pen GetPen(Color color) { return new Pen(color); }
        public Pen GetPen(Color color, int width) { return new Pen(color, width); }
        public void FillRectangle(Brush brush, Rectangle r) { Graphics.FillRectangle(brush, r); }
        public void FillRectangle(Color color, Rectangle r) { using (var b = new SolidBrush(color)) Graphics.FillRectangle(b, r); }
        public void DrawRectangle(Pen pen, Rectangle r) { Graphics.DrawRectangle(pen, r); }
        public void DrawString(string text, Font font, Brush brush, Rectangle r, StringFormat format) { Graphics.DrawString(text, font, brush, r, format); }
        public void DrawString(string text, Font font, Brush brush, RectangleF r, StringFormat format) { Graphics.DrawString(text, font, brush, r, format); }
        public void DrawString(string text, Font font, Color color, Rectangle r) { using (var b = new SolidBrush(color)) Graphics.DrawString(text, font, b, r); }
        public void DrawImage(Image image, Rectangle r) { if (image != null) Graphics.DrawImage(image, r); }
        public void DrawImage(Image image, Point p) { if (image != null) Graphics.DrawImage(image, p); }
        public void DrawLine(Pen pen, Point a, Point b) { Graphics.DrawLine(pen, a, b); }
        public SizeF CalcTextSize(string text, Font font, StringFormat format, int width) { return Graphics.MeasureString(text ?? "", font, width, format); }
        public void Dispose() { }
    }
}
