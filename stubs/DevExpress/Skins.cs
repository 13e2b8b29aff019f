// Stand-in for DevExpress (not available here): skins as plain values; a skin's colours are a light or a dark set
// picked from its name (names with Dark or Black in them are dark).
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
        public const string DisabledText = "DisabledText";
    }

    /// <summary>The colours of a skin.</summary>
    public class SkinColors
    {
        readonly bool dark;
        internal SkinColors(bool dark) { this.dark = dark; }
        public Color GetColor(string name)
        {
            switch (name)
            {
                case CommonColors.Window: return dark ? Color.FromArgb(37, 37, 37) : Color.White;
                case CommonColors.WindowText: return dark ? Color.FromArgb(240, 240, 240) : Color.FromArgb(38, 38, 38);
                case CommonColors.Control: return dark ? Color.FromArgb(54, 54, 54) : Color.FromArgb(243, 243, 243);
                case CommonColors.DisabledText: return dark ? Color.FromArgb(128, 128, 128) : Color.FromArgb(160, 160, 160);
                default: return Color.Empty;
            }
        }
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

    /// <summary>One part of a skin (its image).</summary>
    public class SkinElement
    {
        public SkinElement(string name) { ElementName = name; Image = new SkinImage { ImageCount = name == EditorsSkins.SkinCheckBox ? 12 : 1 }; }
        public string ElementName { get; }
        public SkinImage Image { get; }
    }

    /// <summary>A skin: a named set of colours and elements.</summary>
    public class Skin
    {
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
        public Skin(string name) { Name = name ?? ""; Colors = new SkinColors(IsDark(Name)); }
        public string Name { get; }
        public SkinColors Colors { get; }
        public SkinElement this[string elementName] { get { if (!elements.TryGetValue(elementName ?? "", out var e)) elements[elementName ?? ""] = e = new SkinElement(elementName); return e; } }
        internal static bool IsDark(string name) { return name != null && (name.IndexOf("Dark", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("Black", StringComparison.OrdinalIgnoreCase) >= 0); }
        internal static Skin Get(UserLookAndFeel lookAndFeel) { return new Skin((lookAndFeel ?? UserLookAndFeel.Default).ActiveSkinName); }
    }

    public static class CommonSkins
    {
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) { return Skin.Get(lookAndFeel); }
    }
    public static class EditorsSkins
    {
        public const string SkinCheckBox = "CheckBox";
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) { return Skin.Get(lookAndFeel); }
    }
}
