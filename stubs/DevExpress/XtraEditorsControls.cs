// Stand-in for DevExpress (not available here): the editors' helper types (buttons, items, styles, event
// arguments) and edit masks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, DropDown }
    public enum CheckStyles { Standard, Radio, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16, UserDefined }
    public enum CheckBoxStyle { Default, Custom, CheckBox, Radio, SvgCheckBox1, SvgToggle1, SvgStar1, SvgStar2, SvgHeart1, SvgHeart2, SvgFlag1, SvgFlag2, SvgThumb1, SvgLock1, SvgRadio1, SvgRadio2, SvgRadio01 = SvgRadio1 }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
    /// <summary>An editor's value is about to change; Cancel keeps the old value.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public ChangingEventArgs(object oldValue, object newValue, bool cancel) : this(oldValue, newValue) { Cancel = cancel; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; }
    }



    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }


    /// <summary>A button shown in a button editor.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, EditorButtonImageOptions imageOptions,
            SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip)
        {
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; ImageOptions = imageOptions ?? new EditorButtonImageOptions();
            if (appearance != null) Appearance.Assign(appearance); ToolTip = toolTip; Tag = tag; SuperTip = superTip;
        }
        /// <summary>
        /// In this stub, isLeft, shortcut, the hovered, pressed and disabled appearances and
        /// toolTipAnchor are all ignored. DevExpress keeps them on the button, and IsLeft there
        /// places the button on the editor's left side.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            object shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, object toolTipAnchor)
            : this(kind, caption, width, enabled, visible, imageOptions, appearance, toolTip, tag, superTip) { }
        ButtonPredefines kind; string caption = ""; bool enabled = true, visible = true;
        void Changed() { Collection?.OnButtonChanged(this); }
        public ButtonPredefines Kind { get { return kind; } set { kind = value; Changed(); } }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public int Width { get; set; } = -1;
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public SerializableAppearanceObject Appearance { get; } = new SerializableAppearanceObject();
        public EditorButtonCollection Collection { get; internal set; }
        public int Index { get { return Collection?.IndexOf(this) ?? -1; } }
        public override string ToString() { return string.IsNullOrEmpty(Caption) ? Kind.ToString() : Caption; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public event EventHandler CollectionChanged;
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void InsertItem(int index, EditorButton item) { item.Collection = this; base.InsertItem(index, item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, EditorButton item) { item.Collection = this; base.SetItem(index, item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        internal void OnButtonChanged(EditorButton button) { CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Items of a combo box editor; raises CollectionChanged so the editor shows them.</summary>
    public class ComboBoxItemCollection : IList
    {
        readonly List<object> items = new List<object>();
        int lockCount;
        public event CollectionChangeEventHandler CollectionChanged;
        void Changed() { if (lockCount == 0) CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null)); }
        public object this[int index] { get { return items[index]; } set { items[index] = value; Changed(); } }
        public int Count { get { return items.Count; } }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public object SyncRoot { get { return this; } }
        public bool IsSynchronized { get { return false; } }
        public int Add(object item) { items.Add(item); Changed(); return items.Count - 1; }
        public void AddRange(object[] values) { items.AddRange(values); Changed(); }
        public void AddRange(ICollection values) { foreach (var v in values) items.Add(v); Changed(); }
        public void Clear() { items.Clear(); Changed(); }
        public bool Contains(object item) { return IndexOf(item) >= 0; }
        public int IndexOf(object item) { for (int i = 0; i < items.Count; i++) if (Equals(items[i], item)) return i; return -1; }
        public void Insert(int index, object item) { items.Insert(index, item); Changed(); }
        public void Remove(object item) { if (items.Remove(item)) Changed(); }
        public void RemoveAt(int index) { items.RemoveAt(index); Changed(); }
        public void BeginUpdate() { lockCount++; }
        public void EndUpdate() { if (--lockCount <= 0) { lockCount = 0; Changed(); } }
        public void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public object[] ToArray() { return items.ToArray(); }
    }

    /// <summary>Base of list items that carry a value and a caption.</summary>
    public class ListBoxItem
    {
        public ListBoxItem() { }
        public ListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public override string ToString() { return Convert.ToString(Value); }
    }

    public class CheckedListBoxItem : ListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) : base(value) { }
        public CheckedListBoxItem(object value, bool isChecked) : base(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, CheckState checkState) : base(value) { CheckState = checkState; }
        public CheckedListBoxItem(object value, string description) : base(value) { Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { CheckState = checkState; }
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, description, checkState) { Enabled = enabled; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() { return Description ?? base.ToString(); }
    }

    public class ImageListBoxItemImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class ImageListBoxItem : ListBoxItem
    {
        public ImageListBoxItem() { }
        public ImageListBoxItem(object value) : base(value) { }
        public ImageListBoxItem(object value, int imageIndex) : base(value) { ImageOptions.ImageIndex = imageIndex; }
        public ImageListBoxItem(object value, string description) : base(value) { Description = description; }
        public ImageListBoxItem(object value, string description, int imageIndex) : this(value, description) { ImageOptions.ImageIndex = imageIndex; }
        public ImageListBoxItem(object value, string description, ImageListBoxItemImageOptions imageOptions, object tag) : this(value, description)
        { ImageOptions = imageOptions ?? new ImageListBoxItemImageOptions(); Tag = tag; }
        public string Description { get; set; }
        public ImageListBoxItemImageOptions ImageOptions { get; set; } = new ImageListBoxItemImageOptions();
        public int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
        public override string ToString() { return Description ?? base.ToString(); }
    }


    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public RadioGroupItem(object value, string description, bool enabled, object tag) : this(value, description, enabled) { Tag = tag; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() { return Description; }
    }
    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        public event EventHandler CollectionChanged;
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
        // a value read from a database (long, string) finds the item of the same value given as another type
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i;
            for (int i = 0; i < Count && value != null; i++) if (Convert.ToString(this[i].Value) == Convert.ToString(value)) return i;
            return -1;
        }
        /// <summary>
        /// BeginUpdate does nothing in this stub, so each insert, removal or clear between
        /// BeginUpdate and EndUpdate still raises CollectionChanged at once, and EndUpdate raises
        /// it once more. DevExpress holds change notifications back until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan, DateOnly, TimeOnly }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    /// <summary>Input mask of a text editor: a regular expression limits what can be typed (see TextEdit); other kinds only format.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public AutoCompleteType AutoComplete { get; set; }
        public void Assign(MaskProperties m) { MaskType = m.MaskType; EditMask = m.EditMask; UseMaskAsDisplayFormat = m.UseMaskAsDisplayFormat; ShowPlaceHolders = m.ShowPlaceHolders; IgnoreMaskBlank = m.IgnoreMaskBlank; SaveLiteral = m.SaveLiteral; AutoComplete = m.AutoComplete; }
    }
}

