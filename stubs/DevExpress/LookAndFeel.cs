// Stand-in for DevExpress (not available here): look-and-feel settings and skins as plain values. The skin name is
// stored and announced through StyleChanged; a skin's colours are a light or a dark set picked from that name.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>Names of the skins the program picks.</summary>
    public static class SkinStyle
    {
        public const string Office2016Colorful = "Office 2016 Colorful";
        public const string Office2016Dark = "Office 2016 Dark";
        public const string Office2016Black = "Office 2016 Black";
        public const string Office2019Colorful = "Office 2019 Colorful";
        public const string Basic = "Basic";
    }

    /// <summary>Skin and style of a control, or (Default) of the whole program.</summary>
    public class UserLookAndFeel : ISkinProvider
    {
        static UserLookAndFeel defaultLookAndFeel;
        string skinName = "";
        LookAndFeelStyle style = LookAndFeelStyle.Skin;
        bool useDefault = true;
        public UserLookAndFeel(object owner) { Owner = owner; }
        public static UserLookAndFeel Default { get { return defaultLookAndFeel ?? (defaultLookAndFeel = new UserLookAndFeel(null) { skinName = SkinStyle.Office2016Colorful, useDefault = false }); } }
        public object Owner { get; }
        public event EventHandler StyleChanged;
        public string SkinName { get { return skinName; } set { if (skinName == value) return; skinName = value ?? ""; OnStyleChanged(); } }
        public LookAndFeelStyle Style { get { return style; } set { if (style == value) return; style = value; OnStyleChanged(); } }
        public bool UseDefaultLookAndFeel { get { return useDefault; } set { if (useDefault == value) return; useDefault = value; OnStyleChanged(); } }
        public bool UseWindowsXPTheme { get; set; }
        public Color SkinMaskColor { get; set; }
        public Color SkinMaskColor2 { get; set; }
        public string ActiveSkinName { get { return ActiveLookAndFeel.skinName; } }
        public LookAndFeelStyle ActiveStyle { get { return ActiveLookAndFeel.style; } }
        public UserLookAndFeel ActiveLookAndFeel { get { return useDefault && this != Default ? Default : this; } }
        public string CompactUIModeForced { get; set; }
        public void SetSkinStyle(string skinName) { style = LookAndFeelStyle.Skin; useDefault = false; SkinName = skinName; }
        public void SetSkinStyle(string skinName, string paletteName) { SetSkinStyle(skinName); }
        public void SetFlatStyle() { useDefault = false; Style = LookAndFeelStyle.Flat; }
        public void SetUltraFlatStyle() { useDefault = false; Style = LookAndFeelStyle.UltraFlat; }
        public void SetStyle3D() { useDefault = false; Style = LookAndFeelStyle.Style3D; }
        public void SetWindowsXPStyle() { useDefault = false; Style = LookAndFeelStyle.WindowsXP; }
        public void SetDefaultStyle() { UseDefaultLookAndFeel = true; }
        public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel, string skinName = null)
        { this.style = style; UseWindowsXPTheme = useWindowsXPTheme; useDefault = useDefaultLookAndFeel; if (skinName != null) this.skinName = skinName; OnStyleChanged(); }
        public void Assign(UserLookAndFeel source) { if (source == null) return; style = source.style; skinName = source.skinName; useDefault = source.useDefault; OnStyleChanged(); }
        public void Reset() { style = LookAndFeelStyle.Skin; skinName = ""; useDefault = true; OnStyleChanged(); }
        public string GetSkinName() { return ActiveSkinName; }
        public bool IsDarkSkin { get { return Skins.Skin.IsDark(ActiveSkinName); } }
        protected virtual void OnStyleChanged() { StyleChanged?.Invoke(this, EventArgs.Empty); }
        public override string ToString() { return ActiveSkinName; }
    }

    public interface ISkinProvider { string SkinName { get; } }

    /// <summary>Component that sets the program's default look and feel.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
        public bool EnableBonusSkins { get; set; }
    }
}
