// Stand-in for DevExpress (not available here): skins as plain values; a skin's colours are a light or a dark set
// picked from its name (names ending in Dark or Black are dark).
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.Skins
{
    using DevExpress.LookAndFeel;

    /// <summary>Names of skin colours.</summary>
    public static class CommonColors
    {
        public const string Window = "Window";
        public const string WindowText = "WindowText";
        public const string Control = "Control";
        public const string ControlText = "ControlText";
        public const string DisabledText = "DisabledText";
        public const string DisabledControl = "DisabledControl";
        public const string Highlight = "Highlight";
        public const string HighlightText = "HighlightText";
        public const string HideSelection = "HideSelection";
        public const string HotTrackedColor = "HotTrackedColor";
        public const string HotTrackedForeColor = "HotTrackedForeColor";
        public const string InfoText = "InfoText";
        public const string Info = "Info";
        public const string Critical = "Critical";
        public const string Warning = "Warning";
        public const string Question = "Question";
        public const string Information = "Information";
        public const string Success = "Success";
        public const string Primary = "Primary";
    }

    /// <summary>The colours of a skin.</summary>
    public class SkinColors
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        internal SkinColors(bool dark)
        {
            colors[CommonColors.Window] = dark ? Color.FromArgb(37, 37, 37) : Color.White;
            colors[CommonColors.WindowText] = dark ? Color.FromArgb(240, 240, 240) : Color.FromArgb(38, 38, 38);
            colors[CommonColors.Control] = dark ? Color.FromArgb(54, 54, 54) : Color.FromArgb(243, 243, 243);
            colors[CommonColors.ControlText] = colors[CommonColors.WindowText];
            colors[CommonColors.DisabledText] = dark ? Color.FromArgb(128, 128, 128) : Color.FromArgb(160, 160, 160);
            colors[CommonColors.DisabledControl] = dark ? Color.FromArgb(70, 70, 70) : Color.FromArgb(225, 225, 225);
            colors[CommonColors.Highlight] = Color.FromArgb(43, 87, 154);
            colors[CommonColors.HighlightText] = Color.White;
            colors[CommonColors.HideSelection] = dark ? Color.FromArgb(80, 80, 80) : Color.FromArgb(200, 200, 200);
            colors[CommonColors.HotTrackedColor] = Color.FromArgb(197, 197, 197);
            colors[CommonColors.HotTrackedForeColor] = colors[CommonColors.WindowText];
            colors[CommonColors.Info] = dark ? Color.FromArgb(60, 60, 60) : Color.FromArgb(255, 255, 225);
            colors[CommonColors.InfoText] = colors[CommonColors.WindowText];
            colors[CommonColors.Critical] = Color.FromArgb(232, 17, 35);
            colors[CommonColors.Warning] = Color.FromArgb(255, 185, 0);
            colors[CommonColors.Question] = Color.FromArgb(0, 120, 215);
            colors[CommonColors.Information] = Color.FromArgb(0, 120, 215);
            colors[CommonColors.Success] = Color.FromArgb(16, 124, 16);
            colors[CommonColors.Primary] = Color.FromArgb(43, 87, 154);
        }
        public Color GetColor(string name) { return colors.TryGetValue(name ?? "", out var c) ? c : Color.Empty; }
        public Color GetColor(string name, Color defaultColor) { var c = GetColor(name); return c.IsEmpty ? defaultColor : c; }
        public Color this[string name] { get { return GetColor(name); } set { colors[name] = value; } }
    }

    public class SkinColor
    {
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
    }

    public class SkinImage
    {
        public Image Image { get; set; }
        public int ImageCount { get; set; } = 1;
        /// <summary>The frames of the element's image (blank check-box frames in the stand-in).</summary>
        public ImageCollection GetImages()
        {
            var c = new ImageCollection();
            if (Image != null) { c.Images.Add(Image); return c; }
            for (int i = 0; i < Math.Max(ImageCount, 1); i++) c.Images.Add(new Bitmap(16, 16));
            return c;
        }
    }

    /// <summary>One part of a skin (its colours and image).</summary>
    public class SkinElement
    {
        public SkinElement(string name, bool dark) { ElementName = name; Color = new SkinColor { ForeColor = dark ? System.Drawing.Color.White : System.Drawing.Color.Black, BackColor = dark ? System.Drawing.Color.FromArgb(54, 54, 54) : System.Drawing.Color.White }; Image = new SkinImage { ImageCount = name == EditorsSkins.SkinCheckBox ? 12 : 1 }; }
        public string ElementName { get; }
        public SkinColor Color { get; }
        public SkinImage Image { get; }
        public SkinImage Glyph { get { return Image; } }
        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();
        public System.Windows.Forms.Padding ContentMargins { get; set; }
    }

    /// <summary>A skin: a named set of colours and elements.</summary>
    public class Skin
    {
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
        public Skin(string name) { Name = name ?? ""; Colors = new SkinColors(IsDark(Name)); }
        public string Name { get; }
        public SkinColors Colors { get; }
        public SkinColors SvgPalettes { get { return Colors; } }
        public SkinElement this[string elementName] { get { if (!elements.TryGetValue(elementName ?? "", out var e)) elements[elementName ?? ""] = e = new SkinElement(elementName, IsDark(Name)); return e; } }
        public Color GetSystemColor(Color color) { return color; }
        internal static bool IsDark(string name) { return name != null && (name.IndexOf("Dark", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("Black", StringComparison.OrdinalIgnoreCase) >= 0); }
        internal static Skin Get(ISkinProvider provider)
        {
            var name = (provider as UserLookAndFeel)?.ActiveSkinName ?? provider?.SkinName ?? UserLookAndFeel.Default.ActiveSkinName;
            return new Skin(name);
        }
    }

    public static class CommonSkins
    {
        public const string SkinForm = "Form";
        public const string SkinLabel = "Label";
        public const string SkinGroupPanel = "GroupPanel";
        public const string SkinButton = "Button";
        public static Skin GetSkin(ISkinProvider provider) { return Skin.Get(provider); }
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) { return Skin.Get(lookAndFeel); }
    }
    public static class EditorsSkins
    {
        public const string SkinCheckBox = "CheckBox";
        public const string SkinRadioButton = "RadioButton";
        public const string SkinProgressBorder = "ProgressBorder";
        public static Skin GetSkin(ISkinProvider provider) { return Skin.Get(provider); }
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) { return Skin.Get(lookAndFeel); }
    }
    public static class GridSkins
    {
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) { return Skin.Get(lookAndFeel); }
    }
    public static class RibbonSkins
    {
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) { return Skin.Get(lookAndFeel); }
    }

    /// <summary>Registry of skins: names only.</summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        public List<string> Skins { get; } = new List<string> { LookAndFeel.SkinStyle.Office2016Colorful, LookAndFeel.SkinStyle.Office2016Dark, LookAndFeel.SkinStyle.Office2016Black };
        public static void EnableFormSkins() { }
        public static void EnableMdiFormSkins() { }
        public static void DisableFormSkins() { }
        public static bool AllowFormSkins { get { return false; } }
        public void RegisterAssembly(System.Reflection.Assembly assembly) { }
        public Skin GetSkin(string productName, string skinName) { return new Skin(skinName); }
        public Skin GetSkin(string productName, ISkinProvider provider) { return Skin.Get(provider); }
    }
}
