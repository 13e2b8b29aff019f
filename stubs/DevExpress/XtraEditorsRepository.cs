// Stand-in for DevExpress (not available here): repository items, the settings ("Properties") of each editor,
// also used as in-place editors by grids, trees and bars. Each item can make its editor and the display text of a value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Holds the settings items of editors. Each RepositoryItem subclass keeps editor options and
    /// turns a value into display text, giving NullText for null or DBNull and otherwise calling a
    /// FormatValue hook that subclasses override. CreateEditor builds the control through
    /// CreateEditorCore and then hands it these settings with SetProperties. Most setters call
    /// OnPropertiesChanged, which reaches the owning editor unless the item is between BeginUpdate
    /// and EndUpdate. Assign copies settings and some event handlers from another item of a
    /// compatible type, and Clone relies on Assign.
    /// </summary>
    public enum EditValueTypeCollection { CSV, List }
    public enum CalendarSelectionMode { Single, Multiple }

    /// <summary>Settings of an in-place editor (grid cells, bar edit items, tree cells) and of a standalone editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal BaseEdit OwnerEdit;
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        bool readOnly;
        public bool Enabled { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public string NullText { get { return nullText; } set { nullText = value; OnPropertiesChanged(); } }
        string nullText = "";
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }
        BorderStyles borderStyle;
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public virtual string EditorTypeName { get { return "BaseEdit"; } }
        public bool IsLoading { get; private set; }

        public RepositoryItem() { Appearance.Changed += (s, e) => OnPropertiesChanged(); }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event DragEventHandler DragDrop;
        public event DragEventHandler DragEnter;
        public event DragEventHandler DragOver;

        internal void RaiseEditValueChanged(object sender, EventArgs e) { EditValueChanged?.Invoke(sender, e); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }
        internal void RaiseClick(object sender, EventArgs e) { Click?.Invoke(sender, e); }
        internal void RaiseDoubleClick(object sender, EventArgs e) { DoubleClick?.Invoke(sender, e); }
        internal void RaiseEnter(object sender, EventArgs e) { Enter?.Invoke(sender, e); }
        internal void RaiseLeave(object sender, EventArgs e) { Leave?.Invoke(sender, e); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal void RaiseKeyUp(object sender, KeyEventArgs e) { KeyUp?.Invoke(sender, e); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
        internal void RaiseMouseDown(object sender, MouseEventArgs e) { MouseDown?.Invoke(sender, e); }
        internal void RaiseMouseUp(object sender, MouseEventArgs e) { MouseUp?.Invoke(sender, e); }
        internal void RaiseMouseMove(object sender, MouseEventArgs e) { MouseMove?.Invoke(sender, e); }
        internal void RaiseDragDrop(object sender, DragEventArgs e) { DragDrop?.Invoke(sender, e); }
        internal void RaiseDragEnter(object sender, DragEventArgs e) { DragEnter?.Invoke(sender, e); }
        internal void RaiseDragOver(object sender, DragEventArgs e) { DragOver?.Invoke(sender, e); }

        protected internal void OnPropertiesChanged() { if (IsLoading) return; OwnerEdit?.OnPropertiesChanged(); }
        public void BeginUpdate() { IsLoading = true; }
        public void EndUpdate() { IsLoading = false; OnPropertiesChanged(); }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so IsLoading stays false during designer
        /// initialization and each setter notifies the owning editor at once, whereas DevExpress
        /// suspends change notification between these two calls.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Text shown for a value, after the display format.</summary>
        public virtual string GetDisplayText(object editValue) { return GetDisplayText(DisplayFormat, editValue); }
        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            string text = (editValue == null || editValue is DBNull) ? NullText ?? "" : FormatValue(format, editValue);
                        return text;
        }
        protected virtual string FormatValue(FormatInfo format, object editValue) { return format.GetDisplayText(editValue); }

        /// <summary>A new editor with these settings.</summary>
        public virtual BaseEdit CreateEditor()
        {
            var edit = CreateEditorCore();
            edit.SetProperties(this);
            return edit;
        }
        protected virtual BaseEdit CreateEditorCore() { return new TextEdit(); }

        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            Name = item.Name; Tag = item.Tag; readOnly = item.readOnly; Enabled = item.Enabled; AutoHeight = item.AutoHeight; AllowFocused = item.AllowFocused;
            nullText = item.nullText; borderStyle = item.borderStyle; Appearance.Assign(item.Appearance);
            DisplayFormat.Assign(item.DisplayFormat); EditFormat.Assign(item.EditFormat);
            EditValueChanged = item.EditValueChanged; EditValueChanging = item.EditValueChanging;
            KeyDown = item.KeyDown; Click = item.Click; DragDrop = item.DragDrop; DragEnter = item.DragEnter;
        }
        public virtual RepositoryItem Clone() { var r = (RepositoryItem)Activator.CreateInstance(GetType()); r.Assign(this); return r; }
    }

    /// <summary>Repository items held by a grid, tree or bar manager.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public RepositoryItemCollection() { }
        public RepositoryItemCollection(object owner) { Owner = owner; }
        public object Owner { get; }
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) if (!Contains(i)) Add(i); }
        public RepositoryItem this[string name] { get { foreach (var i in this) if (i.Name == name) return i; return null; } }
        public T Add<T>() where T : RepositoryItem, new() { var t = new T(); Add(t); return t; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; }
        // a new mask reaches the editor already shown (the graph ribbon's period editors change it with the tile's interval)
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; OnPropertiesChanged(); } }
        public override string EditorTypeName { get { return "TextEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new TextEdit(); }
        protected override string FormatValue(FormatInfo format, object editValue)
        {
            if (format.IsEmpty && Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask) && Mask.MaskType != MaskType.RegEx && editValue is IFormattable f)
            { try { return f.ToString(Mask.EditMask, null); } catch (FormatException) { } }
            return base.FormatValue(format, editValue);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit t) { Mask.Assign(t.Mask); maxLength = t.maxLength; AllowNullInput = t.AllowNullInput; }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public bool AcceptsReturn { get; set; } = true;
        public override string EditorTypeName { get { return "MemoEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new MemoEdit(); }
    }

    public class RepositoryItemRichTextEdit : RepositoryItemMemoEdit
    {
        /// <summary>
        /// This stub inherits CreateEditorCore from the memo settings, so CreateEditor gives a
        /// MemoEdit, where DevExpress creates a RichTextEdit.
        /// </summary>
        public override string EditorTypeName { get { return "RichTextEdit"; } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        EditorButton defaultButton;
        public RepositoryItemButtonEdit()
        {
            var kind = DefaultButtonKind;
            if (kind.HasValue) { defaultButton = new EditorButton(kind.Value); Buttons.Add(defaultButton); }
            Buttons.CollectionChanged += (s, e) =>
            {
                // Buttons the code or the designer adds take the place of the default one.
                if (defaultButton != null && Buttons.Count > 1 && Buttons.Contains(defaultButton)) { var d = defaultButton; defaultButton = null; Buttons.Remove(d); }
                OnPropertiesChanged();
            };
        }
        protected virtual ButtonPredefines? DefaultButtonKind { get { return ButtonPredefines.Ellipsis; } }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
        public BorderStyles ButtonsStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
        public override string EditorTypeName { get { return "ButtonEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new ButtonEdit(); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemButtonEdit b)
            {
                textEditStyle = b.textEditStyle; ButtonClick = b.ButtonClick;
                Buttons.Clear(); foreach (var x in b.Buttons) Buttons.Add(new EditorButton(x.Kind) { Caption = x.Caption, Width = x.Width, Enabled = x.Enabled, Visible = x.Visible, Tag = x.Tag, ImageOptions = x.ImageOptions, ToolTip = x.ToolTip });
            }
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool PopupSizeable { get; set; } = true;
        public event ClosedEventHandler Closed;
        public event EventHandler Popup;
        internal void RaiseClosed(object sender, ClosedEventArgs e) { Closed?.Invoke(sender, e); }
        internal void RaisePopup(object sender) { Popup?.Invoke(sender, EventArgs.Empty); }
        protected override ButtonPredefines? DefaultButtonKind { get { return ButtonPredefines.Combo; } }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemPopupBase p) { Closed = p.Closed; Popup = p.Popup; PopupSizeable = p.PopupSizeable; }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public bool AutoComplete { get; set; } = true;
        public bool Sorted { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { SelectedIndexChanged?.Invoke(sender, e); }
        internal void RaiseSelectedValueChanged(object sender, EventArgs e) { SelectedValueChanged?.Invoke(sender, e); }
        public override string EditorTypeName { get { return "ComboBoxEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new ComboBoxEdit(); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemComboBox c) { Items.BeginUpdate(); Items.Clear(); Items.AddRange(c.Items.ToArray()); Items.EndUpdate(); DropDownRows = c.DropDownRows; SelectedIndexChanged = c.SelectedIndexChanged; }
        }
    }


    /// <summary>Settings of an editor that shows an image picked by value from an image list.</summary>
    public class RepositoryItemImageEdit : RepositoryItemPopupBase
    {
        public object Images { get; set; }
        public PictureSizeMode SizeMode { get; set; }
        public bool ShowMenu { get; set; } = true;
        public override string EditorTypeName { get { return "ImageEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new ImageEdit(); }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public EditValueTypeCollection EditValueType { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public int DropDownRows { get; set; } = 7;
        public override string EditorTypeName { get { return "CheckedComboBoxEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new CheckedComboBoxEdit(); }
        public string GetCheckedItemsText()
        {
            var parts = new List<string>();
            foreach (var i in Items) if (i.CheckState == CheckState.Checked) parts.Add(i.ToString());
            return string.Join(SeparatorChar + " ", parts);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemCheckedComboBoxEdit c) { Items.Clear(); foreach (var i in c.Items) Items.Add(i); SeparatorChar = c.SeparatorChar; EditValueType = c.EditValueType; }
        }
    }

    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        public event EventHandler CollectionChanged;
        void Changed() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) base.Add(i); Changed(); }
        public void Add(object value) { Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
        public void Add(object value, bool isChecked) { Add(new CheckedListBoxItem(value, isChecked)); }
        public void Add(object value, string description) { Add(new CheckedListBoxItem(value, description)); }
        public void Add(object value, string description, CheckState state, bool enabled) { Add(new CheckedListBoxItem(value, description, state, enabled)); }
        public CheckedListBoxItem this[object value] { get { foreach (var i in this) if (Equals(i.Value, value)) return i; return null; } }
        /// <summary>
        /// BeginUpdate does nothing in this stub, so every insert, removal or clear before
        /// EndUpdate still raises CollectionChanged, and EndUpdate raises it once more; DevExpress
        /// holds these notifications until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { Changed(); }
        public List<object> GetCheckedValues() { var l = new List<object>(); foreach (var i in this) if (i.CheckState == CheckState.Checked) l.Add(i.Value); return l; }
        protected override void InsertItem(int index, CheckedListBoxItem item) { base.InsertItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        DateTime minValue = DateTime.MinValue, maxValue = DateTime.MinValue;
        public DateTime MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public DateTime MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public bool CalendarDateEditing { get; set; } = true;
        public RepositoryItemTimeEdit CalendarTimeProperties { get { return calendarTime ?? (calendarTime = new RepositoryItemTimeEdit()); } }
        RepositoryItemTimeEdit calendarTime;
        public VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }
        public VistaCalendarInitialViewStyle VistaCalendarInitialViewStyle { get; set; }
        public DefaultBoolean ShowOk { get; set; }
        public DefaultBoolean HighlightTodayCell { get; set; }
        public CalendarSelectionMode SelectionMode { get; set; }
        public override string EditorTypeName { get { return "DateEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new DateEdit(); }
        /// <summary>The .NET date format the editor shows: the edit mask, else the display format, else a plain date.</summary>
        internal string GetDateFormat()
        {
            if (!string.IsNullOrEmpty(Mask.EditMask) && (Mask.MaskType == MaskType.DateTime || Mask.MaskType == MaskType.DateTimeAdvancingCaret || Mask.MaskType == MaskType.None)) return ExpandFormat(Mask.EditMask);
            if (!string.IsNullOrEmpty(DisplayFormat.FormatString)) return ExpandFormat(DisplayFormat.FormatString);
            return DefaultFormat;
        }
        protected virtual string DefaultFormat { get { return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; } }
        static string ExpandFormat(string f)
        {
            if (f.StartsWith("{0:") && f.EndsWith("}")) f = f.Substring(3, f.Length - 4);
            if (f.Length == 1) { try { return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(f[0])[0]; } catch (FormatException) { } }
            return f;
        }
        protected override string FormatValue(FormatInfo format, object editValue)
        {
            if (editValue is DateTime d && string.IsNullOrEmpty(format.FormatString)) return d.ToString(GetDateFormat());
            return base.FormatValue(format, editValue);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemDateEdit d) { minValue = d.minValue; maxValue = d.maxValue; CalendarTimeEditing = d.CalendarTimeEditing; VistaCalendarViewStyle = d.VistaCalendarViewStyle; VistaCalendarInitialViewStyle = d.VistaCalendarInitialViewStyle; }
        }
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines? DefaultButtonKind { get { return null; } }
    }

    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public RepositoryItemTimeEdit() { }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public override string EditorTypeName { get { return "TimeEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new TimeEdit(); }
        internal string GetTimeFormat()
        {
            if (!string.IsNullOrEmpty(Mask.EditMask) && Mask.MaskType != MaskType.RegEx) return Mask.EditMask;
            if (!string.IsNullOrEmpty(DisplayFormat.FormatString)) return DisplayFormat.FormatString;
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
        }
    }


    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = ""; CheckStyles checkStyle; int radioGroupIndex = -1;
        public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get { return checkStyle; } set { checkStyle = value; OnPropertiesChanged(); } }
        public int RadioGroupIndex { get { return radioGroupIndex; } set { radioGroupIndex = value; OnPropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public HorzAlignment GlyphAlignment { get; set; }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public object Images { get; set; }
        public event EventHandler CheckedChanged;
        internal void RaiseCheckedChanged(object sender, EventArgs e) { CheckedChanged?.Invoke(sender, e); }
        public override string EditorTypeName { get { return "CheckEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new CheckEdit(); }
        /// <summary>
        /// This stub has no ValueGrayed, so no value maps to CheckState.Indeterminate and any value
        /// other than ValueChecked or true reads as Unchecked; in DevExpress a value equal to
        /// ValueGrayed gives Indeterminate.
        /// </summary>
        public CheckState GetStateByValue(object value)
        {
            if (Equals(value, ValueChecked) || (value is bool b && b && ValueChecked is bool)) return CheckState.Checked;
            if (Equals(value, ValueUnchecked) || value == null || value is DBNull || (value is bool b2 && !b2 && ValueUnchecked is bool)) return CheckState.Unchecked;
            return CheckState.Unchecked;
        }
        public object GetValueByState(CheckState state) { return state == CheckState.Checked ? ValueChecked : ValueUnchecked; }
        protected override string FormatValue(FormatInfo format, object editValue) { return GetStateByValue(editValue) == CheckState.Checked ? "Checked" : "Unchecked"; }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemCheckEdit c) { caption = c.caption; checkStyle = c.checkStyle; radioGroupIndex = c.radioGroupIndex; ValueChecked = c.ValueChecked; ValueUnchecked = c.ValueUnchecked; CheckedChanged = c.CheckedChanged; }
        }
    }
    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        string onText = "On", offText = "Off";
        public string OnText { get { return onText; } set { onText = value; OnPropertiesChanged(); } }
        public string OffText { get { return offText; } set { offText = value; OnPropertiesChanged(); } }
        public override string EditorTypeName { get { return "ToggleSwitch"; } }
        protected override BaseEdit CreateEditorCore() { return new ToggleSwitch(); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemToggleSwitch t) { onText = t.onText; offText = t.offText; }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get { return columns; } set { columns = value; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { SelectedIndexChanged?.Invoke(sender, e); }
        public override string EditorTypeName { get { return "RadioGroup"; } }
        protected override BaseEdit CreateEditorCore() { return new RadioGroup(); }
        protected override string FormatValue(FormatInfo format, object editValue) { int i = Items.GetItemIndexByValue(editValue); return i >= 0 ? Items[i].Description : base.FormatValue(format, editValue); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemRadioGroup r) { Items.Clear(); foreach (var i in r.Items) Items.Add(i); columns = r.columns; SelectedIndexChanged = r.SelectedIndexChanged; }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName { get { return "LookUpEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new LookUpEdit(); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public override string EditorTypeName { get { return "PictureEdit"; } }
        /// <summary>
        /// This stub creates a TextEdit here, where DevExpress creates a PictureEdit.
        /// </summary>
        protected override BaseEdit CreateEditorCore() { return new TextEdit(); }
        protected override string FormatValue(FormatInfo format, object editValue) { return editValue is Image || editValue is byte[] ? "" : base.FormatValue(format, editValue); }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 10;
        /// <summary>
        /// This stub does not override CreateEditorCore, so CreateEditor gives a TextEdit, where
        /// DevExpress creates a ProgressBarControl.
        /// </summary>
        public override string EditorTypeName { get { return "ProgressBarControl"; } }
    }



    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        object dataSource;
        public string DisplayMember { get { return displayMember; } set { displayMember = value; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; OnPropertiesChanged(); } }
        string displayMember = "", valueMember = "";
        public int DropDownRows { get; set; } = 7;
        public bool ShowFooter { get; set; } = true;
        /// <summary>Rows of the data source (a list, a DataTable or a DataView).</summary>
        internal IList GetRows()
        {
            object ds = dataSource;
            if (ds is IListSource ls) ds = ls.GetList();
            if (ds is IList l) return l;
            if (ds is IEnumerable e) { var list = new ArrayList(); foreach (var x in e) list.Add(x); return list; }
            return new object[0];
        }
        internal static object GetMember(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var p = TypeDescriptor.GetProperties(row)[member];
            return p != null ? p.GetValue(row) : null;
        }
        public object GetDisplayValueByKeyValue(object keyValue)
        {
            foreach (var r in GetRows()) if (Equals(GetMember(r, ValueMember), keyValue)) return GetMember(r, DisplayMember);
            return null;
        }
        protected override string FormatValue(FormatInfo format, object editValue) { var d = GetDisplayValueByKeyValue(editValue); return d != null ? Convert.ToString(d) : base.FormatValue(format, editValue); }
    }




}
