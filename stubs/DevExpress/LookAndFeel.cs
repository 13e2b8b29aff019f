// Stand-in for DevExpress (not available here): look-and-feel settings as plain values. The skin name is stored and
// announced through StyleChanged (the skins' colours follow it, see Skins.cs).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>Skin and style of a control, or (Default) of the whole program.</summary>
    public class UserLookAndFeel
    {
        static UserLookAndFeel defaultLookAndFeel;
        string skinName = "";
        LookAndFeelStyle style = LookAndFeelStyle.Skin;
        bool useDefault = true;
        public UserLookAndFeel(object owner) { Owner = owner; }
        public static UserLookAndFeel Default { get { return defaultLookAndFeel ?? (defaultLookAndFeel = new UserLookAndFeel(null) { skinName = "Office 2016 Colorful", useDefault = false }); } }
        public object Owner { get; }
        public event EventHandler StyleChanged;
        public string SkinName { get { return skinName; } set { if (skinName == value) return; skinName = value ?? ""; OnStyleChanged(); } }
        public LookAndFeelStyle Style { get { return style; } set { if (style == value) return; style = value; OnStyleChanged(); } }
        public bool UseDefaultLookAndFeel { get { return useDefault; } set { if (useDefault == value) return; useDefault = value; OnStyleChanged(); } }
        public Color SkinMaskColor { get; set; }
        public string ActiveSkinName { get { return ActiveLookAndFeel.skinName; } }
        public UserLookAndFeel ActiveLookAndFeel { get { return useDefault && this != Default ? Default : this; } }
        protected virtual void OnStyleChanged() { StyleChanged?.Invoke(this, EventArgs.Empty); }
        public override string ToString() { return ActiveSkinName; }
    }
}
