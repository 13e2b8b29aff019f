// Stand-in for DevExpress (not available here): base forms, user controls, labels, buttons, panels, group boxes,
// split containers, list boxes, the message box and the global settings, each on the nearest WinForms control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    [Flags] public enum VistaCalendarViewStyle { Default = 0, MonthView = 1, YearView = 2, YearsGroupView = 4, CenturyView = 8, QuarterView = 16, All = 31 }
    public enum VistaCalendarInitialViewStyle { Default, MonthView, YearView, YearsGroupView, CenturyView, QuarterView }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitCollapsePanel { None, Panel1, Panel2 }
    public enum FormatConditionValueType { Automatic, Number, Percent }
    public enum FormatConditionComparisonType { Greater, GreaterOrEqual }

    public class EditorButtonImageOptions : ImageOptions { }
    public class SimpleButtonImageOptions : ImageOptions { }
    public class LabelControlImageOptions : ImageOptions { public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter; }



    #region Format conditions (icon sets used by grid format rules)
    public class FormatConditionIconSetIcon
    {
        public Image Icon { get; set; }
        public decimal Value { get; set; }
        public FormatConditionComparisonType ValueComparison { get; set; }
    }
    public class FormatConditionIconSet
    {
        public string Name { get; set; }
        public string CategoryName { get; set; }
        public string Title { get; set; }
        public FormatConditionValueType ValueType { get; set; }
        public List<FormatConditionIconSetIcon> Icons { get; } = new List<FormatConditionIconSetIcon>();
        /// <summary>The icon for a value: the last one (in order) whose comparison the value passes, as icons are listed from the lowest threshold up.</summary>
        public FormatConditionIconSetIcon GetIcon(decimal value)
        {
            FormatConditionIconSetIcon best = null;
            foreach (var i in Icons)
            {
                bool fits = i.ValueComparison == FormatConditionComparisonType.Greater ? value > i.Value : value >= i.Value;
                if (fits && (best == null || i.Value >= best.Value)) best = i;
            }
            return best;
        }
    }
    public class FormatConditionRuleIconSet
    {
        public FormatConditionIconSet IconSet { get; set; }
        public Image GetIcon(object value)
        {
            if (IconSet == null || value == null || value is DBNull) return null;
            try { return IconSet.GetIcon(Convert.ToDecimal(value))?.Icon; } catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { return null; }
        }
    }
    #endregion

    /// <summary>Base form.</summary>
    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; }
        public XtraForm() { LookAndFeel = new UserLookAndFeel(this); if (WindowsFormsSettings.IsDefaultFontSet) Font = WindowsFormsSettings.DefaultFont; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        // A closed modal dialog gives the focus back to the form it was shown over, as activating the owner does on Windows: with no
        // window manager Mono activates no window and left the focus on the closed dialog's destroyed window, where keys reached no form.
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (Modal) FocusActiveControl(Owner ?? TopForm(this));
        }
        // A click in a form that has lost the focus first gives it back, as the window's activation by a click does on Windows: the
        // platform's own file and folder dialogs left it on their closed window, and Mono moves the focus to a clicked control only
        // while its form holds it, so after such a dialog no key reached the program (typing into a field did nothing).
        static XtraForm() { Application.AddMessageFilter(new ClickActivation()); }
        sealed class ClickActivation : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                var form = m.Msg == 0x201 || m.Msg == 0x204 ? Control.FromHandle(m.HWnd)?.FindForm() as XtraForm : null;   // left or right button down
                if (form != null && !form.ContainsFocus && !Application.OpenForms.Cast<Form>().Any(f => f.Modal && f != form && f.Visible)) FocusActiveControl(form);
                return false;
            }
        }
        // Mono asks a modal dialog's closing question (FormClosing) as soon as the dialog is given a result, so code that gives the result
        // and then calls Close (or a button with a result whose handler calls Close) asked it twice; on Windows the dialog is closed, and
        // asked, once that code is done. A close refused here holds for the rest of that code: asked again before the program is idle, it
        // is refused without asking.
        bool closeRefused;
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (closeRefused) { e.Cancel = true; return; }
            base.OnFormClosing(e);
            if (!e.Cancel || !Modal) return;
            closeRefused = true;
            EventHandler idle = null;
            idle = (s, a) => { Application.Idle -= idle; closeRefused = false; };
            Application.Idle += idle;
        }
        // Enter clicks the accept button where the focus is (a button clicks itself), and leaves the focus there, as on Windows: Mono
        // moved it to the accept button first, so after the button's message (a name dialog's "enter a name") typing reached no field.
        protected override bool ProcessDialogKey(Keys keyData)
        {
            Control focus = ActiveControl;
            while (focus is ContainerControl c && c.ActiveControl != null) focus = c.ActiveControl;
            if (keyData != Keys.Enter || AcceptButton == null || focus is Button) return base.ProcessDialogKey(keyData);
            AcceptButton.PerformClick();
            return true;
        }
        /// <summary>The topmost open form that can take the focus, other than the given one.</summary>
        internal static Form TopForm(Form except) { return Application.OpenForms.Cast<Form>().LastOrDefault(f => f != except && f.Visible && f.Enabled); }
        /// <summary>Gives the focus back to the control (its form where it can't take the focus) or, in a container, to its innermost active
        /// control, as the form's activation does. A container whose active control can't take the focus (disabled, hidden, or no longer in
        /// it: a removed panel's button) gives it to the first control in it that can, or else to the form. Focused, a container has Mono's
        /// focus message select its active control, which throws for one no longer in it (Mono forgets a removed panel only after the
        /// panel has heard of its removal); so a target whose chain of active controls holds such a control is not focused now, but tried
        /// again once the code at work is done (a wait panel's owner enables its controls after removing it) if the form's focus is then
        /// nowhere or parked on a container (where no key reached a control): a container with no active control gives it to its first.</summary>
        internal static void FocusActiveControl(Control from) { FocusActiveControl(from, true); }
        static void FocusActiveControl(Control from, bool later)
        {
            Control focus = from != null && !from.CanFocus ? from.FindForm() : from;
            while (focus is ContainerControl c && c.ActiveControl != null)
            {
                focus = Holds(c) ? c.ActiveControl : FirstFocusable(c);
                if (focus == null) { focus = c.FindForm(); break; }
            }
            for (Control active = focus; active is ContainerControl c && c.ActiveControl != null; active = c.ActiveControl)
                if (!Holds(c))
                {
                    Form form = focus.FindForm();
                    if (later && form != null && form.IsHandleCreated)
                        form.BeginInvoke((Action)(() => { if (!form.IsDisposed && (!form.ContainsFocus || Focused(form) is ContainerControl)) FocusActiveControl(from, false); }));
                    return;
                }
            if (!later && focus is ContainerControl empty && empty.ActiveControl == null) focus = FirstFocusable(empty) ?? focus;
            focus?.Focus();
        }
        /// <summary>The container's active control can take the focus and is still in it.</summary>
        static bool Holds(ContainerControl c) { return c.ActiveControl.CanFocus && c.Contains(c.ActiveControl); }
        static Control Focused(Control c) { return c.Focused ? c : c.Controls.Cast<Control>().Select(Focused).FirstOrDefault(f => f != null); }
        static Control FirstFocusable(Control c)
        {
            for (Control next = c.GetNextControl(null, true); next != null; next = c.GetNextControl(next, true))
                if (next.CanSelect && next.CanFocus) return next;
            return null;
        }
    }

    /// <summary>Base user control.</summary>
    public class XtraUserControl : UserControl
    {
        public UserLookAndFeel LookAndFeel { get; }
        public XtraUserControl() { LookAndFeel = new UserLookAndFeel(this); if (WindowsFormsSettings.IsDefaultFontSet) Font = WindowsFormsSettings.DefaultFont; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A panel that scrolls its contents.</summary>
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        protected override Point ScrollToControl(Control activeControl) { return AlwaysScrollActiveControlIntoView ? base.ScrollToControl(activeControl) : DisplayRectangle.Location; }
    }

    /// <summary>Applies an appearance to a WinForms control (font, colours).</summary>
    internal static class AppearanceHelper
    {
        public static void Apply(AppearanceObject a, Control c)
        {
            if (a == null || c == null) return;
            if (a.Options.UseFont || a.FontStyleDelta != FontStyle.Regular)
            {
                var f = a.Options.UseFont ? a.Font : c.Font;
                if (a.FontStyleDelta != FontStyle.Regular) f = new Font(f, f.Style | a.FontStyleDelta);
                if (!Equals(c.Font, f)) c.Font = f;
            }
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty && c.ForeColor != a.ForeColor) c.ForeColor = a.ForeColor;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty && c.BackColor != a.BackColor) { try { c.BackColor = a.BackColor; } catch (ArgumentException) { } }
        }
        public static ContentAlignment Align(TextOptions t, ContentAlignment def)
        {
            int col = t.HAlignment == HorzAlignment.Center ? 1 : t.HAlignment == HorzAlignment.Far ? 2 : t.HAlignment == HorzAlignment.Near ? 0 : ColOf(def);
            int row = t.VAlignment == VertAlignment.Top ? 0 : t.VAlignment == VertAlignment.Bottom ? 2 : t.VAlignment == VertAlignment.Center ? 1 : RowOf(def);
            return (ContentAlignment)(1 << (row * 4 + col));
        }
        static int ColOf(ContentAlignment a) { int v = (int)a; while (v >= 16) v >>= 4; return v == 1 ? 0 : v == 2 ? 1 : 2; }
        static int RowOf(ContentAlignment a) { int v = (int)a; return v < 16 ? 0 : v < 256 ? 1 : 2; }
        /// <summary>The control itself or the first one under it whose colour is not see-through: the surface it is seen on.</summary>
        public static Control Surface(Control c) { while (c != null && c.BackColor.A < 255) c = c.Parent; return c; }
        public static HorizontalAlignment HAlign(HorzAlignment h) { return h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left; }
    }

    /// <summary>A text label (WinForms Label) whose appearance sets font, colours and alignment.</summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        BorderStyles borderStyle = BorderStyles.Default;
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
            ImageOptions.Changed += (s, e) => { Image = ImageOptions.Image; };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>The label's font is its appearance's font: a font set here stays when the appearance's font is marked used.</summary>
        public override Font Font { get { return base.Font; } set { base.Font = value; Appearance.Font = value; } }
        /// <summary>A text colour the program leaves unset is the skin's text colour where the label lies on a dark surface (a graph tile the
        /// program tints from a dark skin's Window colour); elsewhere the stand-in's surfaces stay light, and so the plain text colour stays.</summary>
        public override Color ForeColor
        {
            get { Control under = AppearanceHelper.Surface(this); return foreColorSet || under == null || under.BackColor.GetBrightness() >= 0.5f ? base.ForeColor : DevExpress.Skins.CommonSkins.GetSkin(null).Colors.GetColor(DevExpress.Skins.CommonColors.WindowText); }
            set { foreColorSet = !value.IsEmpty; base.ForeColor = value; }
        }
        bool foreColorSet;
        public LabelControlImageOptions ImageOptions { get; } = new LabelControlImageOptions();
        public object StyleController { get; set; }
        public bool AllowHtmlString { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; ToolTipController.SetToolTip(this, value); } }
        string toolTip;
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; ToolTipController.SetSuperTip(this, value); } }
        SuperToolTip superTip;
        public ToolTipController ToolTipController
        {
            get { return toolTipController ?? ToolTipController.DefaultController; }
            set
            {
                if (superTip != null) ToolTipController.SetSuperTip(this, null);
                toolTipController = value;
                if (superTip != null) ToolTipController.SetSuperTip(this, superTip);
            }
        }
        ToolTipController toolTipController;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.Simple || value == BorderStyles.Flat || value == BorderStyles.HotFlat || value == BorderStyles.UltraFlat ? System.Windows.Forms.BorderStyle.FixedSingle : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.None; }
        }
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; if (value == LabelAutoSizeMode.Vertical) FitHeight(); }
        }
        void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            var h = TextRenderer.MeasureText(Text ?? "", Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
            if (h > 0 && h != Height) Height = h;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitHeight(); }
        void ApplyAppearance()
        {
            AppearanceHelper.Apply(Appearance, this);
            var a = AppearanceHelper.Align(Appearance.TextOptions, ContentAlignment.TopLeft);
            if (TextAlign != a) TextAlign = a;
            UseMnemonic = Appearance.TextOptions.HotkeyPrefix != HKeyPrefix.None && UseMnemonic;
            AutoEllipsis = Appearance.TextOptions.Trimming == Trimming.EllipsisCharacter || Appearance.TextOptions.Trimming == Trimming.EllipsisWord;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            ApplyAppearance();
            base.OnPaint(e);
            // Mono draws no text whose line is taller than the label (a fixed-size header label lower than its font); it is drawn here on one line, clipped.
            if (!AutoSize && !string.IsNullOrEmpty(Text) && TextRenderer.MeasureText(Text, Font).Height > ClientSize.Height)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter
                    | (((int)TextAlign & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : ((int)TextAlign & 0x444) != 0 ? TextFormatFlags.Right : TextFormatFlags.Left));
        }
        protected override void OnCreateControl() { base.OnCreateControl(); ApplyAppearance(); }
        public new Region Region { get { return base.Region; } set { base.Region = Shape.Usable(value); } }
    }

    /// <summary>libgdiplus gives no area to a region made from a figure that is not closed (GDI+ closes it), so the control
    /// would not show at all; such a region is taken as its bounds.</summary>
    static class Shape
    {
        static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));
        internal static Region Usable(Region r)
        {
            if (r == null || r.GetRegionScans(new System.Drawing.Drawing2D.Matrix()).Length > 0) return r;
            var b = r.GetBounds(measure);
            return b.IsEmpty ? r : new Region(b);
        }
    }

    /// <summary>A push button (WinForms Button) with an appearance and image options.</summary>
    public class SimpleButton : Button, IButtonControl
    {
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => AppearanceHelper.Apply(Appearance, this);
            ImageOptions.Changed += (s, e) => ApplyImage();
            UseVisualStyleBackColor = true;
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public object StyleController { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        public bool AllowFocus { get { return allowFocus; } set { allowFocus = value; SetStyle(ControlStyles.Selectable, value); } }
        bool allowFocus = true;
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public bool AllowHtmlDraw { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public string ToolTip { get { return toolTip; } set { toolTip = value; ToolTipController.DefaultController.SetToolTip(this, value); } }
        string toolTip;
        public SuperToolTip SuperTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public new Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public new Region Region { get { return base.Region; } set { base.Region = Shape.Usable(value); } }
        void ApplyImage()
        {
            base.Image = ImageOptions.Image;
            if (ImageOptions.Image != null) { ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = string.IsNullOrEmpty(Text) ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText; if (string.IsNullOrEmpty(Text)) ImageAlign = ContentAlignment.MiddleCenter; }
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty && BackColor != Appearance.BackColor) { UseVisualStyleBackColor = false; BackColor = Appearance.BackColor; }
            painting = true;
            try { base.OnPaint(pevent); } finally { painting = false; }
            // Mono hides a caption that doesn't fit its text area (a button up to 23 px high, a text that must wrap) and draws some
            // Japanese captions blank, while labels draw them: Mono's button paints no caption, and it is drawn here, once, unwrapped (too long, it ends in an ellipsis).
            if (string.IsNullOrEmpty(Text)) return;
            int left = Image == null ? 4 : Image.Width + 8;
            TextRenderer.DrawText(pevent.Graphics, Text, Font, new Rectangle(left, 0, Width - left - 4, Height), Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
        bool painting;
        public override string Text { get { return painting ? "" : base.Text; } set { base.Text = value; } }
    }



    /// <summary>A panel (WinForms Panel) with a border style and an appearance.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle = BorderStyles.Default;
        public PanelControl()
        {
            Appearance.Changed += (s, e) => AppearanceHelper.Apply(Appearance, this);
            LookAndFeel = new UserLookAndFeel(this);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; }
        // The panel draws its border inside its bounds, as the suite's panel does: changing a WinForms border under Mono
        // recreates the panel's handle and those of all its controls, so the screens in it ran their Load again.
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; PerformLayout(); Invalidate(); }
        }
        // Undocked, the panel goes back to the bounds it had before docking: Mono restores the bounds but leaves the window
        // where docking put it, so the window is moved there.
        public override DockStyle Dock
        {
            get { return base.Dock; }
            set { Rectangle docked = Bounds; base.Dock = value; Rectangle undocked = Bounds; if (value == DockStyle.None && undocked != docked) { UpdateBounds(docked.X, docked.Y, docked.Width, docked.Height); Bounds = undocked; } }
        }
        int BorderWidth { get { return borderStyle == BorderStyles.NoBorder ? 0 : borderStyle == BorderStyles.Style3D ? 2 : 1; } }
        public override Rectangle DisplayRectangle { get { Rectangle r = base.DisplayRectangle; r.Inflate(-BorderWidth, -BorderWidth); return r; } }
        // a see-through panel passes a change of the colour it shows through on to its controls (an editor on it takes that colour)
        protected override void OnParentBackColorChanged(EventArgs e) { base.OnParentBackColorChanged(e); if (BackColor.A < 255) OnBackColorChanged(e); }
        protected override void OnPaint(PaintEventArgs e)
        {
            AppearanceHelper.Apply(Appearance, this); base.OnPaint(e);
            if (borderStyle == BorderStyles.Style3D) ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
            else if (borderStyle != BorderStyles.NoBorder) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
        }
        public new Region Region { get { return base.Region; } set { base.Region = Shape.Usable(value); } }
        // A panel taken off its parent with the focus in it leaves the focus to that parent, whose container then moves it on as on
        // Windows: Mono moves it only while the container still holds it, so it stayed on the panel (its window then destroyed).
        Control parentBefore;
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent == null && parentBefore != null && ContainsFocus) XtraForm.FocusActiveControl(parentBefore);
            parentBefore = Parent;
            base.OnParentChanged(e);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A group box with a caption (WinForms GroupBox).</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            Appearance.Changed += (s, e) => AppearanceHelper.Apply(Appearance, this);
            LookAndFeel = new UserLookAndFeel(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; }
        public GroupStyle GroupStyle { get; set; }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; base.Text = value ? caption : ""; } }
        bool showCaption = true;
        string caption = "";
        public BorderStyles BorderStyle { get; set; }
        // The caption is kept here; the group box shows it only while ShowCaption is on.
        public override string Text { get { return caption; } set { caption = value ?? ""; base.Text = showCaption ? caption : ""; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>One side of a split container: a panel with a caption and a minimum size.</summary>
    public class SplitGroupPanel : Panel
    {
        readonly SplitContainerControl owner; readonly bool first;
        internal SplitGroupPanel(SplitContainerControl owner, bool first) { this.owner = owner; this.first = first; Dock = DockStyle.Fill; }
        public int MinSize
        {
            get { return first ? owner.Panel1MinSize : owner.Panel2MinSize; }
            set { try { if (first) owner.Panel1MinSize = value; else owner.Panel2MinSize = value; } catch (Exception ex) when (ex is ArgumentException || ex is InvalidOperationException) { } }
        }
        public bool ShowCaption { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public GroupStyle GroupStyle { get; set; }
        public BorderStyles BorderStyle { get; set; }
    }

    /// <summary>Two panels with a movable splitter (WinForms SplitContainer, each side holding a SplitGroupPanel).</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        SplitPanelVisibility panelVisibility; SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1; int splitterPosition = -1; bool horizontal = true;
        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel(this, true); Panel2 = new SplitGroupPanel(this, false);
            base.Panel1.Controls.Add(Panel1); base.Panel2.Controls.Add(Panel2);
            base.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        }
        public new SplitGroupPanel Panel1 { get; }
        public new SplitGroupPanel Panel2 { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public bool Horizontal
        {
            get { return horizontal; }
            set { horizontal = value; try { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; } catch (Exception ex) when (ex is ArgumentException || ex is InvalidOperationException) { } ApplyPosition(); }
        }
        public SplitCollapsePanel CollapsePanel { get; set; }
        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set { fixedPanel = value; base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; }
        }
        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set { panelVisibility = value; Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        /// <summary>Size of the fixed panel (the second one when it is fixed).</summary>
        public int SplitterPosition
        {
            get
            {
                if (splitterPosition < 0 || IsHandleCreated) return fixedPanel == SplitFixedPanel.Panel2 ? (Orientation == Orientation.Vertical ? Width : Height) - SplitterDistance - SplitterWidth : SplitterDistance;
                return splitterPosition;
            }
            set { splitterPosition = value; ApplyPosition(); }
        }
        void ApplyPosition()
        {
            if (splitterPosition < 0) return;
            int total = Orientation == Orientation.Vertical ? Width : Height;
            int d = fixedPanel == SplitFixedPanel.Panel2 ? total - splitterPosition - SplitterWidth : splitterPosition;
            if (d < Panel1MinSize || d > total - Panel2MinSize - SplitterWidth) return;
            try { SplitterDistance = d; } catch (Exception ex) when (ex is ArgumentException || ex is InvalidOperationException) { }
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (!IsHandleCreated) ApplyPosition(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyPosition(); }
        public void SwapPanels()
        {
            var a = new List<Control>(); foreach (Control c in Panel1.Controls) a.Add(c);
            var b = new List<Control>(); foreach (Control c in Panel2.Controls) b.Add(c);
            Panel1.Controls.Clear(); Panel2.Controls.Clear();
            Panel1.Controls.AddRange(Refit(b, Panel2, Panel1)); Panel2.Controls.AddRange(Refit(a, Panel1, Panel2));
            var t = Panel1.Text; Panel1.Text = Panel2.Text; Panel2.Text = t;
        }
        /// <summary>Undocked children keep their margins in the panel they move to: a side they are anchored to stays as far
        /// from that panel's edge as it was from the old panel's (anchored to both sides they stretch, to neither they stay centred).</summary>
        static Control[] Refit(List<Control> children, Control from, Control to)
        {
            int dw = to.ClientSize.Width - from.ClientSize.Width, dh = to.ClientSize.Height - from.ClientSize.Height;
            foreach (var c in children)
            {
                if (c.Dock != DockStyle.None) continue;
                bool l = (c.Anchor & AnchorStyles.Left) != 0, r = (c.Anchor & AnchorStyles.Right) != 0, tp = (c.Anchor & AnchorStyles.Top) != 0, bt = (c.Anchor & AnchorStyles.Bottom) != 0;
                c.SetBounds(c.Left + (l ? 0 : r ? dw : dw / 2), c.Top + (tp ? 0 : bt ? dh : dh / 2), c.Width + (l && r ? dw : 0), c.Height + (tp && bt ? dh : 0));
            }
            return children.ToArray();
        }
        // 初期化中は内側パネルの配置を止め、アンカー付きの子の余白を最終サイズで測らせる
        void ISupportInitialize.BeginInit() { Panel1.SuspendLayout(); Panel2.SuspendLayout(); }
        void ISupportInitialize.EndInit() { Panel1.ResumeLayout(false); Panel2.ResumeLayout(false); }
    }




    /// <summary>A list box (WinForms ListBox); items show their description.</summary>
    public class BaseListBoxControl : ListBox, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public object StyleController { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A list box whose items carry an image beside their description.</summary>
    public class ImageListBoxControl : BaseListBoxControl
    {
        public ImageListBoxControl() { DrawMode = DrawMode.OwnerDrawFixed; ItemHeight = 20; Items = new ImageListBoxItemCollection(base.Items); }
        public object ImageList { get; set; }
        public new ImageListBoxItemCollection Items { get; }

        /// <summary>The list box's items seen as image items.</summary>
        public class ImageListBoxItemCollection
        {
            readonly ObjectCollection items;
            internal ImageListBoxItemCollection(ObjectCollection items) { this.items = items; }
            public ImageListBoxItem this[int index] => (ImageListBoxItem)items[index];
            public int Count => items.Count;
            public void AddRange(ImageListBoxItem[] range) => items.AddRange(range);
            public void Remove(ImageListBoxItem item) => items.Remove(item);
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                var item = Items[e.Index];
                var img = (item as ImageListBoxItem)?.ImageOptions?.Image;
                if (img == null && item is ImageListBoxItem li && li.ImageIndex >= 0 && ImageList is ImageCollection ic) img = ic.Images[li.ImageIndex];
                int x = e.Bounds.X + 2;
                if (img != null) { e.Graphics.DrawImage(img, new Rectangle(x, e.Bounds.Y + (e.Bounds.Height - 16) / 2, 16, 16)); x += 20; }
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }



    /// <summary>Message box with the suite's look: the WinForms MessageBox underneath.</summary>
    public static class XtraMessageBox
    {
        // once the box has closed, the form beneath gets the focus back, as after any modal dialog (see XtraForm)
        static DialogResult Back(DialogResult result) { XtraForm.FocusActiveControl(XtraForm.TopForm(null)); return result; }
        public static DialogResult Show(string text) { return Back(MessageBox.Show(text)); }
        public static DialogResult Show(string text, string caption) { return Back(MessageBox.Show(text, caption)); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return Back(MessageBox.Show(text, caption, buttons)); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Back(MessageBox.Show(text, caption, buttons, icon)); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return Back(MessageBox.Show(text, caption, buttons, icon, defaultButton)); }
        public static DialogResult Show(IWin32Window owner, string text) { return Back(MessageBox.Show(owner, text)); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return Back(MessageBox.Show(owner, text, caption)); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return Back(MessageBox.Show(owner, text, caption, buttons)); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Back(MessageBox.Show(owner, text, caption, buttons, icon)); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return Back(MessageBox.Show(owner, text, caption, buttons, icon, defaultButton)); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Back(MessageBox.Show(text, caption, buttons, icon)); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Back(MessageBox.Show(owner, text, caption, buttons, icon)); }
    }

    /// <summary>Global settings of the suite: default fonts and look, kept as plain values.</summary>
    public static class WindowsFormsSettings
    {
        static Font defaultFont = Control.DefaultFont;
        /// <summary>Font of the program's forms and user controls (and of appearances that set none).</summary>
        public static Font DefaultFont { get { return defaultFont; } set { defaultFont = value ?? Control.DefaultFont; IsDefaultFontSet = value != null; } }
        internal static bool IsDefaultFontSet { get; private set; }
        public static Font DefaultMenuFont { get; set; } = Control.DefaultFont;
        public static Font DefaultPrintFont { get; set; } = Control.DefaultFont;
        public static void LoadApplicationSettings() { }
    }

}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>What an in-place editor shows in a cell (text, colours, a context image).</summary>
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo() { }
        public BaseEditViewInfo(Repository.RepositoryItem item) { Item = item; }
        public Repository.RepositoryItem Item { get; set; }
        public object EditValue { get; set; }
        public string DisplayText { get; set; }
        public Rectangle Bounds { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class TextEditViewInfo : BaseEditViewInfo
    {
        public TextEditViewInfo() { }
        public TextEditViewInfo(Repository.RepositoryItem item) : base(item) { }
        public Image ContextImage { get; set; }
        public virtual void CalcViewInfo() { }
        public virtual void CalcViewInfo(Graphics g) { }
    }
}
