// Stand-in for DevExpress (not available here): the value editors. Each is a Control that hosts the nearest
// WinForms control (TextBox, ComboBox, DateTimePicker, CheckBox, radio buttons, PictureBox, ProgressBar) and keeps
// an EditValue: EditValueChanging (cancellable) and EditValueChanged are raised for changes made by the user and in
// code alike.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Base of the value editors: an EditValue shown by a hosted WinForms control.</summary>
    public class BaseEdit : Control, ISupportInitialize
    {
        RepositoryItem properties;
        object editValue;
        protected Control InnerControl;
        protected int updating;
        int initCount;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            editValue = DefaultEditValue;
            InnerControl = CreateInnerControl();
            if (InnerControl != null) { InnerControl.Dock = DockStyle.Fill; Controls.Add(InnerControl); HookInner(InnerControl); SetStyle(ControlStyles.Selectable, false); }
            LookAndFeel = new UserLookAndFeel(this);
            UpdateDisplay();
        }
        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }
        protected virtual Control CreateInnerControl() { return null; }
        protected virtual object DefaultEditValue { get { return null; } }
        protected override Size DefaultSize { get { return new Size(100, 20); } }

        public RepositoryItem Properties { get { return properties; } }
        internal void SetProperties(RepositoryItem item) { if (item == null) return; properties = item; item.OwnerEdit = this; OnPropertiesChanged(); }
        /// <summary>
        /// StyleController and MenuManager are only stored in this stub and have no effect. In
        /// DevExpress, a style controller supplies the editor's appearance and look, and the menu
        /// manager supplies its menus.
        /// </summary>
        public object StyleController { get; set; }
        public object MenuManager { get; set; }
        public BorderStyles BorderStyle { get { return Properties.BorderStyle; } set { Properties.BorderStyle = value; } }
        public UserLookAndFeel LookAndFeel { get; }
        public bool ReadOnly { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }
        public bool IsModified { get; set; }
        public bool InplaceType { get; set; }
        public object OldEditValue { get; private set; }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        /// <summary>The editor's value; setting it raises EditValueChanging (Cancel keeps the old value) and EditValueChanged.</summary>
        [Bindable(true)]
        public virtual object EditValue { get { return editValue; } set { SetEditValue(value); } }

        protected virtual bool ValuesEqual(object a, object b)
        {
            if (a is DBNull) a = null; if (b is DBNull) b = null;
            if (a is IList la && b is IList lb && !(a is string))
            {
                if (la.Count != lb.Count) return false;
                for (int i = 0; i < la.Count; i++) if (!Equals(la[i], lb[i])) return false;
                return a.GetType() == b.GetType();
            }
            return Equals(a, b);
        }
        /// <summary>Sets the value as the user or the code does; false when a handler cancelled it.</summary>
        protected bool SetEditValue(object value)
        {
            if (ValuesEqual(value, editValue) && (value == null) == (editValue == null)) { UpdateDisplay(); return true; }
            var e = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(e);
            if (e.Cancel) { UpdateDisplay(); return false; }
            OldEditValue = editValue;
            editValue = e.NewValue;
            IsModified = true;
            UpdateDisplay();
            OnEditValueChanged();
            return true;
        }
        /// <summary>Loads a value without raising the change events (in-place editors of grids and trees).</summary>
        internal void LoadEditValue(object value) { editValue = ParseEditValue(value); OldEditValue = editValue; UpdateDisplay(); }
        /// <summary>The value as the editor holds it: a date or time editor turns text into its time.</summary>
        protected virtual object ParseEditValue(object value) { return value; }
        protected virtual void OnEditValueChanging(ChangingEventArgs e) { EditValueChanging?.Invoke(this, e); Properties.RaiseEditValueChanging(this, e); }
        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this, EventArgs.Empty);
            base.OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Shows the value in the hosted control.</summary>
        protected void UpdateDisplay()
        {
            if (InnerControl == null) return;
            updating++;
            try { UpdateInner(); } finally { updating--; }
        }
        protected virtual void UpdateInner() { }

        /// <summary>Text shown for the value.</summary>
        public virtual string GetDisplayText(object value)
        {
            var text = Properties.GetDisplayText(value);
            return text;
        }
        public virtual string DisplayText { get { return GetDisplayText(EditValue); } }
        public override string Text { get { return DisplayText; } set { EditValue = value; } }

        protected internal virtual void OnPropertiesChanged()
        {
            if (InnerControl != null)
            {
                AppearanceHelper.Apply(Properties.Appearance, InnerControl);
                ApplyProperties();
            }
            UpdateDisplay();
        }
        protected virtual void ApplyProperties() { }

        /// <summary>Puts another hosted control in place of the current one.</summary>
        protected void ReplaceInner(Control c)
        {
            var old = InnerControl;
            InnerControl = c; c.Dock = DockStyle.Fill; c.TabStop = TabStop; c.AllowDrop = AllowDrop;
            Controls.Add(c); HookInner(c);
            if (old != null) { Controls.Remove(old); old.Dispose(); }
        }
        void HookInner(Control c)
        {
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
            c.MouseDown += (s, e) => OnMouseDown(DXMouseEventArgs.GetMouseArgs(e));
            c.MouseUp += (s, e) => OnMouseUp(DXMouseEventArgs.GetMouseArgs(e));
            c.MouseMove += (s, e) => OnMouseMove(DXMouseEventArgs.GetMouseArgs(e));
            c.MouseClick += (s, e) => OnMouseClick(DXMouseEventArgs.GetMouseArgs(e));
            c.MouseDoubleClick += (s, e) => OnMouseDoubleClick(DXMouseEventArgs.GetMouseArgs(e));
            c.MouseEnter += (s, e) => OnMouseEnter(e);
            c.MouseLeave += (s, e) => OnMouseLeave(e);
            c.MouseWheel += (s, e) => OnMouseWheel(DXMouseEventArgs.GetMouseArgs(e));
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.DragDrop += (s, e) => OnDragDrop(e);
            c.DragEnter += (s, e) => OnDragEnter(e);
            c.DragOver += (s, e) => OnDragOver(e);
            c.DragLeave += (s, e) => OnDragLeave(e);
        }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); Properties.RaiseKeyDown(this, e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); Properties.RaiseKeyUp(this, e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); Properties.RaiseKeyPress(this, e); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Properties.RaiseMouseDown(this, e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); Properties.RaiseMouseUp(this, e); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); Properties.RaiseMouseMove(this, e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); Properties.RaiseClick(this, e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); Properties.RaiseDoubleClick(this, e); }
        protected override void OnDragDrop(DragEventArgs e) { base.OnDragDrop(e); Properties.RaiseDragDrop(this, e); }
        protected override void OnDragEnter(DragEventArgs e) { base.OnDragEnter(e); Properties.RaiseDragEnter(this, e); }
        protected override void OnDragOver(DragEventArgs e) { base.OnDragOver(e); Properties.RaiseDragOver(this, e); }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); Properties.RaiseEnter(this, e); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); Properties.RaiseLeave(this, e); }
        protected override void Select(bool directed, bool forward) { if (InnerControl != null && InnerControl.CanSelect) InnerControl.Select(); else base.Select(directed, forward); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (InnerControl != null && InnerControl.CanFocus) InnerControl.Focus(); }
        public override bool AllowDrop { get { return base.AllowDrop; } set { base.AllowDrop = value; if (InnerControl != null) InnerControl.AllowDrop = value; } }
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; if (InnerControl != null && !value.IsEmpty && value.A == 255) InnerControl.BackColor = value; } }
        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; if (InnerControl != null) InnerControl.ForeColor = value; } }
        // a text box cannot be see-through: with a transparent appearance it takes the colour of what lies under it (seen through
        // see-through panels: a dashboard panel's title, drawn in the skin's text colour, lies on a transparent strip of the panel)
        protected override void OnParentBackColorChanged(EventArgs e) { base.OnParentBackColorChanged(e); ShowParentColor(); }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); ShowParentColor(); }
        void ShowParentColor() { var a = Properties.Appearance.BackColor; var under = AppearanceHelper.Surface(Parent); if (InnerControl != null && under != null && !a.IsEmpty && a.A == 0) BackColor = under.BackColor; }
        protected override void OnTabStopChanged(EventArgs e) { base.OnTabStopChanged(e); if (InnerControl != null) InnerControl.TabStop = TabStop; }
        public override ContextMenu ContextMenu { get { return base.ContextMenu; } set { base.ContextMenu = value; if (InnerControl != null) InnerControl.ContextMenu = value; } }
        public override ContextMenuStrip ContextMenuStrip { get { return base.ContextMenuStrip; } set { base.ContextMenuStrip = value; if (InnerControl != null) InnerControl.ContextMenuStrip = value; } }

        public virtual void SelectAll() { (InnerControl as TextBoxBase)?.SelectAll(); }
        public virtual void Reset() { EditValue = DefaultEditValue; }
        public virtual void ClosePopup() { }
        public virtual void ShowPopup() { }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; OnPropertiesChanged(); } }
        protected override void OnCreateControl() { base.OnCreateControl(); OnPropertiesChanged(); }
    }

    /// <summary>A single-line text editor (a TextBox). A regular-expression mask limits what can be typed.</summary>
    public class TextEdit : BaseEdit
    {
        string lastValidText = "";
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        protected override Control CreateInnerControl()
        {
            var t = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            t.TextChanged += (s, e) => OnInnerTextChanged();
            return t;
        }
        protected TextBox TextBox { get { return InnerControl as TextBox; } }
        protected virtual void OnInnerTextChanged()
        {
            if (updating > 0 || TextBox == null) return;
            var text = TextBox.Text;
            if (!IsAllowedText(text))
            {
                updating++;
                try { int pos = Math.Max(0, TextBox.SelectionStart - (text.Length - lastValidText.Length)); TextBox.Text = lastValidText; TextBox.SelectionStart = Math.Min(pos, lastValidText.Length); } finally { updating--; }
                return;
            }
            lastValidText = text;
            object value = text;
            if (text.Length == 0 && EditValue == null) return;
            SetEditValueFromText(value);
        }
        protected virtual void SetEditValueFromText(object value)
        {
            int sel = TextBox.SelectionStart;
            SetEditValue(value);
            if (TextBox.Focused && sel <= TextBox.TextLength) TextBox.SelectionStart = sel;
        }
        /// <summary>Whether the text can still become a match of a regular-expression mask: each character the mask matches (a
        /// literal, an escape, a class) may instead be the text's end, so the pattern matches the texts that begin a match.</summary>
        bool IsAllowedText(string text)
        {
            var m = Properties.Mask;
            // Only RegEx masks limit typing here: Numeric, DateTime, Simple and the other kinds
            // let any text through. DevExpress restricts typing for those mask kinds as well.
            if (m.MaskType != Mask.MaskType.RegEx || string.IsNullOrEmpty(m.EditMask) || string.IsNullOrEmpty(text)) return true;
            // DevExpress reads the \R escapes by the current culture, for example \R. as its
            // decimal separator and \R: as its time separator. This stub puts in a fixed character
            // for each, whatever the culture.
            string mask = m.EditMask.Replace(@"\R.", @"\.").Replace(@"\R:", ":").Replace(@"\R/", "/").Replace(@"\R,", ",");
            var pattern = new System.Text.StringBuilder("^(?:");
            for (int i = 0; i < mask.Length; i++)
            {
                char c = mask[i]; int end = i;
                if (c == '\\') end = i + 1;
                else if (c == '[') { end = i + (i + 2 < mask.Length && mask[i + 1] == '^' ? 2 : 1); while (end + 1 < mask.Length && mask[end + 1] != ']') end += mask[end + 1] == '\\' ? 2 : 1; end++; }
                else if (c == '{' || c == '(' && i + 1 < mask.Length && mask[i + 1] == '?') { end = mask.IndexOfAny(c == '{' ? new[] { '}' } : new[] { ':', '>' }, i); if (end < 0) end = mask.Length - 1; pattern.Append(mask, i, end - i + 1); i = end; continue; }
                else if ("()|?*+^$".IndexOf(c) >= 0) { pattern.Append(c); continue; }
                end = Math.Min(end, mask.Length - 1);
                pattern.Append("(?:").Append(mask, i, end - i + 1).Append(@"|\z)");
                i = end;
            }
            try { return System.Text.RegularExpressions.Regex.IsMatch(text, pattern.Append(")$").ToString()); }
            catch (ArgumentException) { return true; }
        }
        protected override void UpdateInner()
        {
            var t = TextBox; if (t == null) return;
            var text = Focused || ContainsFocus ? EditText : DisplayText;
            if (t.Text != text) { int sel = t.SelectionStart; t.Text = text; if (t.Focused) t.SelectionStart = Math.Min(sel, text.Length); }
            lastValidText = t.Text;
        }
        /// <summary>Text of the value as edited (edit format).</summary>
        protected virtual string EditText
        {
            get
            {
                var v = EditValue;
                if (v == null || v is DBNull) return "";
                if (v is string s) return s;
                return Properties.EditFormat.IsEmpty ? DisplayTextOf(v) : Properties.EditFormat.GetDisplayText(v);
            }
        }
        string DisplayTextOf(object v) { return Properties.GetDisplayText(v); }
        public override string GetDisplayText(object value) { return value is string s ? s : base.GetDisplayText(value); }
        protected override void ApplyProperties()
        {
            var t = TextBox; if (t == null) return;
            t.ReadOnly = Properties.ReadOnly || (Properties as RepositoryItemButtonEdit)?.TextEditStyle == TextEditStyles.DisableTextEditor;
            t.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            t.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            if (Properties.Appearance.Options.UseTextOptions || Properties.Appearance.TextOptions.HAlignment != HorzAlignment.Default) t.TextAlign = AppearanceHelper.HAlign(Properties.Appearance.TextOptions.HAlignment);
        }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); UpdateDisplay(); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); UpdateDisplay(); }
        public int SelectionStart { get { return TextBox?.SelectionStart ?? 0; } set { if (TextBox != null) TextBox.SelectionStart = value; } }
        public string SelectedText
        {
            get { return (InnerControl as TextBox)?.SelectedText ?? (InnerControl as ComboBox)?.SelectedText ?? ""; }
            set
            {
                if (InnerControl is TextBox t) t.SelectedText = value;
                else if (InnerControl is ComboBox c) { c.SelectedText = value; if (!Equals(EditValue, c.Text)) EditValue = c.Text; }
            }
        }
        /// <summary>Copies the selected text to the clipboard.</summary>
        public void Copy() { if (SelectedText.Length > 0) Clipboard.SetText(SelectedText); }
        public override string Text { get { return TextBox != null && updating == 0 && EditValue is string ? TextBox.Text : DisplayText; } set { EditValue = value; } }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        protected override Control CreateInnerControl()
        {
            var t = (TextBox)base.CreateInnerControl();
            t.Multiline = true; t.ScrollBars = ScrollBars.Vertical; t.AcceptsReturn = true; t.WordWrap = true;
            return t;
        }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TextBox.ScrollBars = Properties.ScrollBars; TextBox.WordWrap = Properties.WordWrap; TextBox.AcceptsTab = Properties.AcceptsTab; TextBox.AcceptsReturn = Properties.AcceptsReturn;
        }
        public string[] Lines { get { return TextBox.Lines; } set { EditValue = string.Join(Environment.NewLine, value ?? new string[0]); } }
    }

    /// <summary>A text editor with buttons beside it (ButtonClick tells which was pressed).</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
        public ButtonEdit() { Controls.Add(buttonPanel); buttonPanel.SendToBack(); InnerControl?.BringToFront(); BuildButtons(); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        public event ButtonPressedEventHandler ButtonClick;
        /// <summary>Whether the hosted control draws this kind of button itself (a combo box's arrow).</summary>
        protected virtual bool IsOwnButton(EditorButton b) { return false; }
        protected override void ApplyProperties() { base.ApplyProperties(); BuildButtons(); }
        readonly List<EditorButton> shownButtons = new List<EditorButton>();
        /// <summary>Shows Properties.Buttons: existing buttons are updated in place, so a click handler may hide its own button.</summary>
        void BuildButtons()
        {
            if (buttonPanel == null) return;
            // a combo box shows its choice and draws its own arrow: only a text box gives way to the buttons
            bool hideText = Properties.TextEditStyle == TextEditStyles.HideTextEditor && !(InnerControl is ComboBox);
            bool same = shownButtons.Count == Properties.Buttons.Count;
            for (int i = 0; same && i < shownButtons.Count; i++) same = ReferenceEquals(shownButtons[i], Properties.Buttons[i]);
            buttonPanel.SuspendLayout();
            if (!same)
            {
                foreach (Control c in buttonPanel.Controls) c.Dispose();
                buttonPanel.Controls.Clear(); shownButtons.Clear();
                foreach (var b in Properties.Buttons)
                {
                    var eb = b;
                    var btn = new GlyphButton { Margin = Padding.Empty, Padding = Padding.Empty, TabStop = false };
                    btn.Click += (s, e) => PerformClick(eb);
                    buttonPanel.Controls.Add(btn); shownButtons.Add(b);
                }
            }
            for (int i = 0; i < shownButtons.Count; i++)
            {
                var b = shownButtons[i]; var btn = (GlyphButton)buttonPanel.Controls[i];
                btn.Glyph = GlyphText(b); btn.Image = b.ImageOptions?.Image; btn.Enabled = b.Enabled; btn.Visible = b.Visible && !IsOwnButton(b);
                btn.Size = new Size(b.Width > 0 ? b.Width : hideText ? Math.Max(Width, 20) : 20, Math.Max(Height, 18));
                btn.Invalidate();
            }
            // with no button to show, a hidden text editor still shows its text
            hideText &= shownButtons.Exists(b => b.Visible);
            buttonPanel.Dock = hideText ? DockStyle.Fill : DockStyle.Right;
            if (InnerControl != null) InnerControl.Visible = !hideText;
            buttonPanel.ResumeLayout();
        }
        /// <summary>A small button that draws its glyph text itself (narrow buttons clip their own text).</summary>
        sealed class GlyphButton : Button
        {
            public string Glyph;
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (!string.IsNullOrEmpty(Glyph)) TextRenderer.DrawText(e.Graphics, Glyph, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            }
        }
        static string GlyphText(EditorButton b)
        {
            if (b.ImageOptions?.Image != null) return "";
            switch (b.Kind)
            {
                case ButtonPredefines.Glyph: return b.Caption ?? "";
                case ButtonPredefines.Combo: case ButtonPredefines.Down: case ButtonPredefines.DropDown: case ButtonPredefines.SpinDown: return "v";
                case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "^";
                case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "<";
                case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return ">";
                case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "x";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.OK: return "OK";
                case ButtonPredefines.Ellipsis: return "...";
                default: return string.IsNullOrEmpty(b.Caption) ? "..." : b.Caption;
            }
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); foreach (Control c in buttonPanel.Controls) c.Height = Math.Max(Height, 18); }
        /// <summary>Presses a button as the user does.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !Enabled) return;
            var e = new ButtonPressedEventArgs(button);
                        // Only ButtonClick is raised in this stub. DevExpress's ButtonEdit also
                        // has a ButtonPressed event, which nothing here ever raises.
                        ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
            OnButtonPressed(button);
        }
        protected virtual void OnButtonPressed(EditorButton button) { }
    }

    /// <summary>Base of editors with a drop-down.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }
        public event ClosedEventHandler Closed;
        public event EventHandler Popup;
        /// <summary>
        /// Always true in this stub, because there is no QueryPopUp event. DevExpress raises
        /// QueryPopUp before opening the drop-down, and a handler there can cancel it.
        /// </summary>
        protected bool RaiseQueryPopUp() { return true; }
        protected void RaisePopup() { Popup?.Invoke(this, EventArgs.Empty); Properties.RaisePopup(this); }
        protected void RaiseClosed(PopupCloseMode mode)
        {
            var e = new ClosedEventArgs(mode);
            Closed?.Invoke(this, e); Properties.RaiseClosed(this, e);
        }
        protected override bool IsOwnButton(EditorButton b) { return b.Kind == ButtonPredefines.Combo && !(InnerControl is TextBox); }
        /// <summary>Mono draws a list row only where its text's line fits, and Japanese and Chinese text comes from a taller
        /// fallback font: the rows are made as high as their items' lines (they were drawn blank).</summary>
        protected static void FitItemHeight(ComboBox c) { foreach (var it in c.Items) c.ItemHeight = Math.Max(c.ItemHeight, TextRenderer.MeasureText(c.GetItemText(it), c.Font).Height); }
    }

    /// <summary>A combo box editor (WinForms ComboBox): Properties.Items, SelectedIndex, SelectedItem.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        int lastIndex = -1;
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        protected ComboBox ComboBox { get { return InnerControl as ComboBox; } }
        public void RefreshEditValue() { UpdateDisplay(); }
        protected override Control CreateInnerControl()
        {
            var c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, IntegralHeight = false };
            c.FontChanged += (s, e) => FitItemHeight(c);
            c.SelectedIndexChanged += (s, e) => { if (updating == 0 && c.SelectedIndex >= 0) SelectedIndex = c.SelectedIndex; };
            c.TextChanged += (s, e) => { if (updating == 0 && !TextLocked && c.SelectedIndex < 0) SetEditValue(c.Text); };
            c.KeyPress += (s, e) => { if (TextLocked) e.Handled = true; };
            c.KeyDown += (s, e) => { if (TextLocked && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)) e.SuppressKeyPress = true; };
            c.MouseDown += (s, e) => { if (TextLocked && !Properties.ReadOnly && !c.DroppedDown) ShowPopup(); };
            c.DropDown += (s, e) => RaisePopup();
            c.DropDownClosed += (s, e) => RaiseClosed(PopupCloseMode.Normal);
            return c;
        }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { if (value < -1 || value >= Properties.Items.Count) return; SetEditValue(value < 0 ? null : Properties.Items[value]); }
        }
        public object SelectedItem { get { return SelectedIndex >= 0 ? EditValue : null; } set { EditValue = value; } }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int idx = SelectedIndex;
            if (idx != lastIndex) { lastIndex = idx; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty); }
            SelectedValueChanged?.Invoke(this, EventArgs.Empty); Properties.RaiseSelectedValueChanged(this, EventArgs.Empty);
        }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var c = ComboBox; if (c == null) return;
            c.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            c.FlatStyle = Properties.BorderStyle == BorderStyles.NoBorder ? FlatStyle.Flat : FlatStyle.Standard;
            bool same = c.Items.Count == Properties.Items.Count;
            for (int i = 0; same && i < c.Items.Count; i++) same = ReferenceEquals(c.Items[i], Properties.Items[i]) || Equals(c.Items[i], Properties.Items[i]);
            if (!same)
            {
                c.BeginUpdate(); c.Items.Clear();
                foreach (var it in Properties.Items) c.Items.Add(it ?? "");
                c.EndUpdate(); FitItemHeight(c);
            }
        }
        /// <summary>Whether typing is blocked (the list alone sets the value). The box stays a drop-down so that a value
        /// outside the list still shows.</summary>
        bool TextLocked { get { return Properties.TextEditStyle != TextEditStyles.Standard || Properties.ReadOnly; } }
        protected override void UpdateInner()
        {
            var c = ComboBox; if (c == null) return;
            int idx = SelectedIndex;
            if (idx >= c.Items.Count) { ApplyProperties(); idx = SelectedIndex; }
            if (c.SelectedIndex != idx) c.SelectedIndex = idx;
            if (idx < 0 && c.Text != DisplayText) c.Text = DisplayText;
        }
        public override string GetDisplayText(object value) { return value == null ? Properties.NullText ?? "" : value is string s ? s : Properties.GetDisplayText(value); }
        public override void ShowPopup() { if (ComboBox != null && RaiseQueryPopUp()) ComboBox.DroppedDown = true; }
        public override void ClosePopup() { if (ComboBox != null) ComboBox.DroppedDown = false; }
        public override void SelectAll() { ComboBox?.SelectAll(); }
        public override string Text { get { return DisplayText; } set { EditValue = value; } }
    }


    /// <summary>An editor that shows an image picked from an image list by its value.</summary>
    public class ImageEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageEdit(); }
        public new RepositoryItemImageEdit Properties { get { return (RepositoryItemImageEdit)base.Properties; } }
        /// <summary>
        /// The image is never drawn in this stub: the editor shows only the text box inherited from
        /// TextEdit. DevExpress's ImageEdit shows its image in a drop-down window.
        /// </summary>
        public Image Image { get { return EditValue as Image; } set { EditValue = value; } }
    }

    /// <summary>A combo box whose rows come from a data source: shows the display member, keeps the value member.</summary>
    public class LookUpEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
        protected ComboBox ComboBox { get { return InnerControl as ComboBox; } }
        IList rows = new object[0];
        protected override Control CreateInnerControl()
        {
            var c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            c.FontChanged += (s, e) => FitItemHeight(c);
            c.SelectedIndexChanged += (s, e) => { if (updating == 0 && c.SelectedIndex >= 0 && c.SelectedIndex < rows.Count) EditValue = RepositoryItemLookUpEditBase.GetMember(rows[c.SelectedIndex], Properties.ValueMember); };
            c.DropDown += (s, e) => RaisePopup();
            c.DropDownClosed += (s, e) => RaiseClosed(PopupCloseMode.Normal);
            return c;
        }
        protected override void ApplyProperties()
        {
            var c = ComboBox; if (c == null) return;
            rows = Properties.GetRows();
            c.BeginUpdate(); c.Items.Clear();
            foreach (var r in rows) c.Items.Add(Convert.ToString(RepositoryItemLookUpEditBase.GetMember(r, Properties.DisplayMember)) ?? "");
            c.EndUpdate(); FitItemHeight(c);
            c.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
        }
        int IndexOfValue(object v) { for (int i = 0; i < rows.Count; i++) if (Equals(RepositoryItemLookUpEditBase.GetMember(rows[i], Properties.ValueMember), v)) return i; return -1; }
        protected override void UpdateInner() { var c = ComboBox; if (c == null) return; int i = IndexOfValue(EditValue); if (i < c.Items.Count && c.SelectedIndex != i) c.SelectedIndex = i; }
        public override string Text { get { return DisplayText; } set { } }
    }

    /// <summary>A drop-down of check boxes; the value lists the checked items' values.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        ToolStripDropDown dropDown;
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckedComboBoxEdit(); }
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }
        protected override Control CreateInnerControl() { var t = (TextBox)base.CreateInnerControl(); t.ReadOnly = true; t.Click += (s, e) => ShowPopup(); return t; }
        protected override void OnInnerTextChanged() { }
        protected override void ApplyProperties() { base.ApplyProperties(); if (TextBox != null) TextBox.ReadOnly = true; }
        protected override void OnButtonPressed(EditorButton button) { if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup(); }
        protected override void OnEditValueChanged() { SyncChecksFromValue(); base.OnEditValueChanged(); }
        void SyncChecksFromValue()
        {
            var v = EditValue;
            var set = new List<string>();
            if (v is string s) foreach (var p in s.Split(Properties.SeparatorChar)) { if (p.Trim().Length > 0) set.Add(p.Trim()); }
            else if (v is IEnumerable e) foreach (var o in e) set.Add(Convert.ToString(o));
            else if (v != null) set.Add(Convert.ToString(v));
            foreach (var i in Properties.Items) i.CheckState = set.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
        }
        object ValueFromChecks()
        {
            var vals = Properties.Items.GetCheckedValues();
            if (Properties.EditValueType == EditValueTypeCollection.List) return vals;
            var parts = new List<string>(); foreach (var o in vals) parts.Add(Convert.ToString(o));
            return string.Join(Properties.SeparatorChar + " ", parts);
        }
        public override string GetDisplayText(object value) { return Properties.GetCheckedItemsText(); }
        public override void ShowPopup()
        {
            if (!RaiseQueryPopUp()) return;
            var list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None, IntegralHeight = false };
            foreach (var i in Properties.Items) list.Items.Add(i, i.CheckState == CheckState.Checked);
            list.Size = new Size(Math.Max(Width, 120), Math.Min(Properties.Items.Count, Math.Max(Properties.DropDownRows, 1)) * list.ItemHeight + 4);
            list.ItemCheck += (s, e) =>
            {
                var it = (CheckedListBoxItem)list.Items[e.Index];
                it.CheckState = e.NewValue;
            };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(list) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = list.Size });
            dropDown.Closed += (s, e) => { if (!SetEditValue(ValueFromChecks())) SyncChecksFromValue(); UpdateDisplay(); RaiseClosed(PopupCloseMode.Normal); };
            RaisePopup();
            dropDown.Show(this, new Point(0, Height));
        }
        public override void ClosePopup() { dropDown?.Close(); }
        public void CheckAll() { foreach (var i in Properties.Items) i.CheckState = CheckState.Checked; EditValue = ValueFromChecks(); }
        public void RefreshEditValue() { EditValue = ValueFromChecks(); }
        protected override void UpdateInner() { var t = TextBox; if (t != null) t.Text = DisplayText; }
    }


    /// <summary>A date editor (WinForms DateTimePicker, custom format from the mask or display format). A null value shows blank.</summary>
    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        protected DateTimePicker Picker { get { return InnerControl as DateTimePicker; } }
        protected override Control CreateInnerControl()
        {
            var p = new FieldPicker { Format = DateTimePickerFormat.Custom };
            p.ValueChanged += (s, e) => { if (updating == 0) SetEditValue(p.Value); };
            p.DropDown += (s, e) => RaisePopup();
            p.CloseUp += (s, e) => RaiseClosed(PopupCloseMode.Normal);
            return p;
        }
        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); }
        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = ParseEditValue(value); }
        }
        protected override object ParseEditValue(object value) { DateTime d; return value is string s ? (DateTime.TryParse(s, out d) ? (object)d : null) : value; }
        protected override void ApplyProperties()
        {
            var p = Picker; if (p == null) return;
            updating++;
            try
            {
                p.MinDate = Properties.MinValue > DateTimePicker.MinimumDateTime ? Properties.MinValue : DateTimePicker.MinimumDateTime;
                p.MaxDate = Properties.MaxValue > DateTimePicker.MinimumDateTime && Properties.MaxValue < DateTimePicker.MaximumDateTime ? Properties.MaxValue : DateTimePicker.MaximumDateTime;
                p.Enabled = !Properties.ReadOnly;
            }
            catch (ArgumentException) { }
            finally { updating--; }
        }
        protected override void UpdateInner()
        {
            var p = Picker; if (p == null) return;
            if (EditValue is DateTime d)
            {
                // Mono's picker does not repaint for a new format alone: the old text stayed until another change
                if (p.CustomFormat != Properties.GetDateFormat()) { p.CustomFormat = Properties.GetDateFormat(); p.Invalidate(); }
                if (d < p.MinDate) d = p.MinDate; if (d > p.MaxDate) d = p.MaxDate;
                if (p.Value != d) p.Value = d;
            }
            else p.CustomFormat = " ";
        }
        public override string GetDisplayText(object value) { return Properties.GetDisplayText(value); }
        public override string Text { get { return DisplayText; } set { EditValue = value; } }
        protected override void OnInnerTextChanged() { }
    }

    /// <summary>The date and time editors' picker. Mono's picker takes typed digits and Up/Down only into a field the user
    /// clicked: focused by Tab or by a click beside its fields, the keyboard changed nothing. The first field is then chosen,
    /// as the Windows picker does. Its drop-down calendar draws a day number only where the number's line fits a cell one
    /// font height high (libgdiplus lays most sizes a pixel taller): the calendar takes the nearest smaller size that fits.</summary>
    sealed class FieldPicker : DateTimePicker
    {
        static readonly System.Reflection.MethodInfo selectedField = typeof(DateTimePicker).GetMethod("GetSelectedPartIndex", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            nextField = typeof(DateTimePicker).GetMethod("SelectNextPart", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        public FieldPicker() { OnFontChanged(EventArgs.Empty); }
        void ChooseField() { if (selectedField != null && nextField != null && (int)selectedField.Invoke(this, null) < 0) nextField.Invoke(this, null); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); ChooseField(); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (Focused) ChooseField(); }
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            var f = Font;
            using (var b = new Bitmap(1, 1)) using (var g = Graphics.FromImage(b))
                while (f.SizeInPoints > 6 && g.MeasureString("30", f).Height > f.Height) f = new Font(f.FontFamily, f.SizeInPoints - 0.25f, f.Style, GraphicsUnit.Point);
            CalendarFont = f;
        }
    }

    public class BaseSpinEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemBaseSpinEdit(); }
        protected override bool IsOwnButton(EditorButton b) { return true; }
    }

    /// <summary>A time editor (WinForms DateTimePicker with up/down buttons).</summary>
    public class TimeEdit : BaseSpinEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
        protected DateTimePicker Picker { get { return InnerControl as DateTimePicker; } }
        protected override object DefaultEditValue { get { return DateTime.Today; } }
        protected override Control CreateInnerControl()
        {
            var p = new FieldPicker { Format = DateTimePickerFormat.Custom, ShowUpDown = true };
            p.ValueChanged += (s, e) => { if (updating == 0) SetEditValue(p.Value); };
            return p;
        }
        public DateTime Time { get { return EditValue is DateTime d ? d : DateTime.MinValue; } set { EditValue = value; } }
        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = ParseEditValue(value); }
        }
        protected override object ParseEditValue(object value) { DateTime d; return value is TimeSpan ts ? DateTime.Today + ts : value is string s ? (DateTime.TryParse(s, out d) ? (object)d : null) : value; }
        protected override void ApplyProperties() { }
        protected override void UpdateInner()
        {
            var p = Picker; if (p == null) return;
            if (EditValue is DateTime d && d >= DateTimePicker.MinimumDateTime && d <= DateTimePicker.MaximumDateTime) { p.CustomFormat = Properties.GetTimeFormat(); if (p.Value != d) p.Value = d; }
            else p.CustomFormat = " ";
        }
        public override string GetDisplayText(object value) { return value is DateTime d ? d.ToString(Properties.GetTimeFormat()) : Properties.GetDisplayText(value); }
        public override string Text { get { return DisplayText; } set { EditValue = value; } }
        protected override void OnInnerTextChanged() { }
    }



    /// <summary>A check box editor: Checked/CheckState mirror EditValue (ValueChecked/ValueUnchecked). Editors sharing a
    /// RadioGroupIndex in one parent act as radio buttons.</summary>
    public class CheckEdit : BaseEdit
    {
        bool lastChecked;
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        protected override object DefaultEditValue { get { return false; } }
        protected override Size DefaultSize { get { return new Size(75, 19); } }
        protected override Control CreateInnerControl() { return Box(new CheckBox()); }
        ButtonBase Box(ButtonBase b)
        {
            if (b is CheckBox c) c.AutoCheck = false; else ((RadioButton)b).AutoCheck = false;
            b.UseMnemonic = false;
            b.Click += (s, e) => Toggle();
            return b;
        }
        bool RadioLook { get { var s = Properties.CheckBoxOptions.Style; return Properties.CheckStyle == CheckStyles.Radio || s == CheckBoxStyle.Radio || s == CheckBoxStyle.SvgRadio1 || s == CheckBoxStyle.SvgRadio2; } }
        void Toggle()
        {
            if (Properties.ReadOnly || !Enabled) return;
            if (Properties.RadioGroupIndex >= 0) { if (!Checked) Checked = true; return; }
            Checked = !Checked;
        }
        public event EventHandler CheckedChanged;
        public bool Checked { get { return CheckState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
        public CheckState CheckState
        {
            get { return Properties.GetStateByValue(EditValue); }
            set { EditValue = Properties.GetValueByState(value); }
        }
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value is bool b && !(Properties.ValueChecked is bool)) value = b ? Properties.ValueChecked : Properties.ValueUnchecked;
                base.EditValue = value;
            }
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            bool c = Checked;
            if (c && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control sib in Parent.Controls)
                    if (sib != this && sib is CheckEdit ce && ce.Properties.RadioGroupIndex == Properties.RadioGroupIndex && ce.Checked) ce.Checked = false;
            if (c != lastChecked) { lastChecked = c; OnCheckedChanged(); }
        }
        protected virtual void OnCheckedChanged() { CheckedChanged?.Invoke(this, EventArgs.Empty); Properties.RaiseCheckedChanged(this, EventArgs.Empty); }
        protected override void ApplyProperties()
        {
            if (RadioLook != InnerControl is RadioButton) { ReplaceInner(Box(RadioLook ? (ButtonBase)new RadioButton() : new CheckBox())); UpdateDisplay(); }
            var align = Properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : Properties.GlyphAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            if (InnerControl is CheckBox c) c.CheckAlign = align; else if (InnerControl is RadioButton r) r.CheckAlign = align;
            InnerControl.Text = CaptionText;
        }
        protected virtual string CaptionText { get { return Properties.Caption; } }
        protected override void UpdateInner()
        {
            InnerControl.Text = CaptionText;
            if (InnerControl is CheckBox c) { if (c.CheckState != CheckState) c.CheckState = CheckState; }
            else if (InnerControl is RadioButton r) r.Checked = Checked;
        }
        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }
    }

    /// <summary>An on/off switch (a check box showing the on or off text); IsOn mirrors EditValue.</summary>
    public class ToggleSwitch : CheckEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemToggleSwitch(); }
        public new RepositoryItemToggleSwitch Properties { get { return (RepositoryItemToggleSwitch)base.Properties; } }
        public bool IsOn { get { return Checked; } set { Checked = value; } }
                protected override string CaptionText { get { return Checked ? Properties.OnText : Properties.OffText; } }
    }

    /// <summary>A group of radio buttons built from Properties.Items; EditValue is the selected item's value.</summary>
    public class RadioGroup : BaseEdit
    {
        int selectedIndex = -1;
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }
        protected TableLayoutPanel Table { get { return InnerControl as TableLayoutPanel; } }
        protected override Control CreateInnerControl() { return new TableLayoutPanel { Margin = Padding.Empty, Padding = Padding.Empty }; }
        public event EventHandler SelectedIndexChanged;
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count || value == selectedIndex) return;
                int old = selectedIndex; selectedIndex = value;
                if (!SetEditValue(value < 0 ? null : Properties.Items[value].Value)) { selectedIndex = old; UpdateDisplay(); return; }
                UpdateDisplay();
                RaiseSelectedIndexChanged();
            }
        }
        void RaiseSelectedIndexChanged() { SelectedIndexChanged?.Invoke(this, EventArgs.Empty); Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty); }
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                int idx = Properties.Items.GetItemIndexByValue(value);
                if (selectedIndex >= 0 && selectedIndex < Properties.Items.Count && Equals(Properties.Items[selectedIndex].Value, value)) idx = selectedIndex;
                int old = selectedIndex; selectedIndex = idx;
                if (!SetEditValue(value)) { selectedIndex = old; UpdateDisplay(); return; }
                UpdateDisplay();
                if (old != idx) RaiseSelectedIndexChanged();
            }
        }
        protected override void ApplyProperties()
        {
            var t = Table; if (t == null) return;
            t.SuspendLayout();
            foreach (Control c in t.Controls) c.Dispose();
            t.Controls.Clear(); t.ColumnStyles.Clear(); t.RowStyles.Clear();
            int n = Properties.Items.Count;
            // with no item chosen (or its item gone), the item of the value is chosen: a null value chooses an item whose value is null
            if (selectedIndex < 0 || selectedIndex >= n) selectedIndex = Properties.Items.GetItemIndexByValue(EditValue);
            int cols = Properties.Columns > 0 ? Properties.Columns : Math.Max(n, 1);
            int rows = Math.Max(1, (n + cols - 1) / cols);
            t.ColumnCount = cols; t.RowCount = rows;
            for (int i = 0; i < cols; i++) t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / cols));
            for (int i = 0; i < rows; i++) t.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
            for (int i = 0; i < n; i++)
            {
                var item = Properties.Items[i]; int index = i;
                var rb = new RadioButton { Text = item.Description, AutoCheck = false, Enabled = item.Enabled, Visible = item.Visible, Dock = DockStyle.Fill, Margin = Padding.Empty, UseMnemonic = false };
                rb.Click += (s, e) => { if (!Properties.ReadOnly) SelectedIndex = index; };
                // the group's Click comes first, with the point in the group
                rb.MouseDown += (s, e) => OnClick(new MouseEventArgs(e.Button, e.Clicks, rb.Left + t.Left + e.X, rb.Top + t.Top + e.Y, 0));
                t.Controls.Add(rb, i % cols, i / cols);
            }
            t.ResumeLayout();
        }
        protected override void UpdateInner()
        {
            var t = Table; if (t == null) return;
            if (t.Controls.Count != Properties.Items.Count) ApplyProperties();
            for (int i = 0; i < t.Controls.Count; i++) ((RadioButton)t.Controls[i]).Checked = i == selectedIndex;
        }
        public override string GetDisplayText(object value) { return selectedIndex >= 0 && selectedIndex < Properties.Items.Count ? Properties.Items[selectedIndex].Description : ""; }
        public override string Text { get { return DisplayText; } set { } }
        /// <summary>A click at a point of the group (the one that opened it in a grid cell): Click, then the item there is selected.</summary>
        internal void ClickAt(Point p)
        {
            var t = Table; if (t == null) return;
            t.PerformLayout();
            if (!(t.GetChildAtPoint(new Point(p.X - t.Left, p.Y - t.Top)) is RadioButton rb) || !rb.Enabled) return;
            OnClick(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            if (!Properties.ReadOnly) SelectedIndex = t.Controls.IndexOf(rb);
        }
    }

    /// <summary>An image viewer (WinForms PictureBox); EditValue is the image (or its bytes).</summary>
    public class PictureEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
        protected PictureBox PictureBox { get { return InnerControl as PictureBox; } }
        protected override Control CreateInnerControl() { return new PictureBox { SizeMode = PictureBoxSizeMode.Normal }; }
        public Image Image
        {
            get { return EditValue as Image ?? (EditValue is byte[] ? PictureBox?.Image : null); }
            set { EditValue = value; }
        }
        public void LoadImage(string path) { if (System.IO.File.Exists(path)) Image = System.Drawing.Image.FromFile(path); }
        protected override void ApplyProperties()
        {
            var p = PictureBox; if (p == null) return;
            switch (Properties.SizeMode)
            {
                // StretchHorizontal and StretchVertical stretch the image both ways here. In
                // DevExpress, each stretches along its one named direction only.
                case PictureSizeMode.Stretch: case PictureSizeMode.StretchHorizontal: case PictureSizeMode.StretchVertical: p.SizeMode = PictureBoxSizeMode.StretchImage; break;
                // Squeeze is zoomed here, so a small image is enlarged too. DevExpress shrinks a
                // squeezed image only when it is larger than the editor and otherwise shows it at
                // its own size.
                case PictureSizeMode.Zoom: case PictureSizeMode.Squeeze: p.SizeMode = PictureBoxSizeMode.Zoom; break;
                default: p.SizeMode = PictureBoxSizeMode.CenterImage; break;
            }
            p.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }
        protected override void UpdateInner()
        {
            var p = PictureBox; if (p == null) return;
            var v = EditValue;
            if (v is Image img) p.Image = img;
            else if (v is byte[] bytes) { try { p.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(bytes)); } catch (ArgumentException) { p.Image = null; } }
            else p.Image = null;
        }
        public override string Text { get { return ""; } set { } }
    }

    /// <summary>A progress bar (WinForms ProgressBar); Position is the value.</summary>
    public class ProgressBarControl : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }
        protected ProgressBar Bar { get { return InnerControl as ProgressBar; } }
        protected override Control CreateInnerControl() { return new ProgressBar(); }
        protected override object DefaultEditValue { get { return 0; } }
        public int Position
        {
            get { try { return Convert.ToInt32(EditValue ?? 0); } catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { return 0; } }
            set { EditValue = Math.Min(Math.Max(value, Properties.Minimum), Math.Max(Properties.Minimum, Properties.Maximum)); }
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); }
        protected override void ApplyProperties()
        {
            var b = Bar; if (b == null) return;
            b.Minimum = Math.Min(Properties.Minimum, Properties.Maximum); b.Maximum = Math.Max(Properties.Minimum, Properties.Maximum); b.Step = Properties.Step;
        }
        protected override void UpdateInner() { var b = Bar; if (b == null) return; ApplyProperties(); b.Value = Math.Min(Math.Max(Position, b.Minimum), b.Maximum); }
        public override string Text { get { return ""; } set { } }
    }



}
