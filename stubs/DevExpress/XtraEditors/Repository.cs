// Stand-in for DevExpress.XtraEditors.Repository: repository items hold editor settings and create the matching editor
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        int updates;
        BaseEdit owner;
        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnChanged();
        }
        internal void SetOwner(BaseEdit edit) { owner = edit; }
        public BaseEdit OwnerEdit => owner;
        public RepositoryItem Properties => this;
        protected void OnPropertiesChanged() { OnChanged(); }
        protected virtual bool ActivationKeysContains(Keys key) => false;
        public virtual ViewInfo.BaseEditViewInfo CreateViewInfo() => Registrator.EditorRegistrationInfo.Default.CreateViewInfo(this);
        public virtual Drawing.BaseEditPainter CreatePainter() => Registrator.EditorRegistrationInfo.Default.Find(EditorTypeName)?.Painter ?? new Drawing.BaseEditPainter();
        /// <summary>
        /// Only notifies the owning editor; unlike DevExpress, where each property change raises
        /// PropertiesChanged, this stub raises that event only from EndInit.
        /// </summary>
        protected void OnChanged() { if (updates == 0) owner?.OnPropertiesChanged(); }
        public string Name { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public bool AutoHeight { get; set; } = true;
        bool readOnly;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public bool AllowFocused { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        BorderStyles borderStyle;
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnChanged(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        /// <summary>
        /// NullText and the other plain auto-properties here do not call OnChanged, so unlike
        /// DevExpress, setting them does not refresh the bound editor until some other change does.
        /// </summary>
        public string NullText { get; set; } = "";
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ContextMenu ContextMenu { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }
        public object Tag { get; set; }
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public int EditValueChangedDelay { get; set; }
        public bool UseParentBackground { get; set; }
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public bool IsLoading => updates > 0;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event CancelEventHandler Validating;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event EventHandler PropertiesChanged;
        internal void RaiseEditValueChanged(object s) { EditValueChanged?.Invoke(s, EventArgs.Empty); }
        internal void RaiseEditValueChanging(object s, ChangingEventArgs e) { EditValueChanging?.Invoke(s, e); }
        internal void RaiseClick(object s, EventArgs e) { Click?.Invoke(s, e); }
        internal void RaiseDoubleClick(object s, EventArgs e) { DoubleClick?.Invoke(s, e); }
        internal void RaiseKeyDown(object s, KeyEventArgs e) { KeyDown?.Invoke(s, e); }
        internal void RaiseKeyUp(object s, KeyEventArgs e) { KeyUp?.Invoke(s, e); }
        internal void RaiseKeyPress(object s, KeyPressEventArgs e) { KeyPress?.Invoke(s, e); }
        internal void RaiseEnter(object s, EventArgs e) { Enter?.Invoke(s, e); }
        internal void RaiseLeave(object s, EventArgs e) { Leave?.Invoke(s, e); }
        internal bool RaiseValidating(object s) { var e = new CancelEventArgs(); Validating?.Invoke(s, e); return !e.Cancel; }
        internal void RaiseParseEditValue(object s, ConvertEditValueEventArgs e) { ParseEditValue?.Invoke(s, e); }
        public void BeginInit() { updates++; }
        public void EndInit() { if (--updates <= 0) { updates = 0; OnChanged(); PropertiesChanged?.Invoke(this, EventArgs.Empty); } }
        public void BeginUpdate() { BeginInit(); }
        public void EndUpdate() { EndInit(); }
        public virtual BaseEdit CreateEditor()
        {
            var n = "DevExpress.XtraEditors." + EditorTypeName;
            var t = Registrator.EditorRegistrationInfo.Default.Find(EditorTypeName)?.EditorType ?? Type.GetType(n) ?? Type.GetType(n + "Edit") ?? Type.GetType(n + "Control") ?? typeof(TextEdit);
            var ed = (BaseEdit)Activator.CreateInstance(t);
            ed.Properties.Assign(this);
            ed.OnPropertiesChanged();
            return ed;
        }
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null || item == this) return;
            BeginUpdate();
            for (var t = item.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                if (!t.IsAssignableFrom(GetType())) continue;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (f.Name == nameof(owner) || f.Name == nameof(updates) || f.IsInitOnly && !typeof(Delegate).IsAssignableFrom(f.FieldType)) { CopyContent(f.GetValue(item), f.GetValue(this)); continue; }
                    f.SetValue(this, f.GetValue(item));
                }
            }
            updates = 0;
            OnChanged();
        }
        /// <summary>
        /// For a bar's in-place editor: the item's current settings, choices and handlers, but EditValueChanged, which the bar
        /// raises on the item itself for the user's edits (a value set on the bar item by code raises none).
        /// </summary>
        internal void AssignInplace(RepositoryItem item) { Assign(item); EditValueChanged = null; }
        static void CopyContent(object from, object to)
        {
            if (from is AppearanceObject a && to is AppearanceObject b) b.Assign(a);
            else if (from is FormatInfo fa && to is FormatInfo fb) fb.Assign(fa);
            else if (from is MaskProperties ma && to is MaskProperties mb) mb.Assign(ma);
            else if (from is EditorButtonCollection ba && to is EditorButtonCollection bb) bb.Assign(ba);
            else if (from is IList la && to is IList lb && !la.IsReadOnly && !lb.IsFixedSize) { lb.Clear(); foreach (var o in la) lb.Add(o); }
        }
        public virtual string GetDisplayText(object value) => GetDisplayText(DisplayFormat, value);
        public virtual string GetDisplayText(FormatInfo format, object value)
        {
            var t = FormatValue(format, value);
            if (CustomDisplayText != null) { var e = new CustomDisplayTextEventArgs(value, t); CustomDisplayText((object)owner ?? this, e); t = e.DisplayText; }
            return t;
        }
        protected internal virtual string FormatValue(FormatInfo format, object value)
        {
            if (BaseEdit.IsEmpty(value)) return NullText ?? "";
            if (FormatEditValue != null) { var e = new ConvertEditValueEventArgs(value); FormatEditValue(owner, e); if (e.Handled) value = e.Value; }
            if (format != null && !format.IsEmpty) return format.GetDisplayText(value);
            return FormatByMask(value) ?? DefaultText(value);
        }
        protected virtual string DefaultText(object value) => Convert.ToString(value, CultureInfo.CurrentCulture);
        protected internal virtual string FormatByMask(object value) => null;
        protected internal virtual bool ParseText(string text, object old, out object value) { value = text; return true; }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit() { Mask.Changed += (s, e) => OnChanged(); }
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings => new MaskSettings(Mask);
        public string EditMask { get => Mask.EditMask; set => Mask.EditMask = value; }
        int maxLength; char passwordChar; bool useSystemPasswordChar; CharacterCasing casing; TextEditStyles textEditStyle;
        public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnChanged(); } }
        public bool UseSystemPasswordChar { get => useSystemPasswordChar; set { useSystemPasswordChar = value; OnChanged(); } }
        public CharacterCasing CharacterCasing { get => casing; set { casing = value; OnChanged(); } }
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnChanged(); } }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public ShowNullValuePromptOptions ShowNullValuePrompt { get; set; }
        public bool ShowNullValuePromptWhenFocused { get; set; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public bool BeepOnError { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public bool HideSelection { get; set; } = true;
        public HorzAlignment GlyphAlignment { get; set; }
        /// <summary>
        /// Numeric and DateTime masks are applied as .NET format strings to every display text,
        /// whereas DevExpress applies a mask to display text only when Mask.UseMaskAsDisplayFormat
        /// is set. DevExpress also supports other mask kinds, which return null here and fall back
        /// to plain text.
        /// </summary>
        protected internal override string FormatByMask(object value)
        {
            var m = Mask.EditMask;
            if (string.IsNullOrEmpty(m)) return null;
            try
            {
                if (Mask.MaskType == MaskType.Numeric && value is IFormattable n && !(value is DateTime)) return n.ToString(m, CultureInfo.CurrentCulture);
                if (Mask.MaskType == MaskType.DateTime && value is DateTime d) return d.ToString(m, CultureInfo.CurrentCulture);
            }
            catch (FormatException) { }
            return null;
        }
        protected internal override bool ParseText(string text, object old, out object value)
        {
            if (Mask.MaskType == MaskType.Numeric)
            {
                if (string.IsNullOrWhiteSpace(text)) { value = null; return true; }
                if (!decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) { value = null; return false; }
                value = d;
                if (old != null && !(old is string) && !(old is decimal) && old is IConvertible) try { value = Convert.ChangeType(d, old.GetType(), CultureInfo.CurrentCulture); } catch (OverflowException) { }
                return true;
            }
            if (Mask.MaskType == MaskType.DateTime)
            {
                if (string.IsNullOrWhiteSpace(text)) { value = null; return true; }
                if (DateTime.TryParseExact(text, Mask.EditMask, CultureInfo.CurrentCulture, DateTimeStyles.None, out var dt) || DateTime.TryParse(text, out dt)) { value = dt; return true; }
                value = null; return false;
            }
            value = text; return true;
        }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.CollectionChanged += (s, e) => OnChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
        public object HtmlImages { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object s, ButtonPressedEventArgs e) { ButtonClick?.Invoke(s, e); }
        internal void RaiseButtonPressed(object s, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(s, e); }
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public ShowDropDown ShowDropDown { get; set; }
        public bool PopupSizeable { get; set; }
        public bool ShowPopupShadow { get; set; } = true;
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public DefaultBoolean ImmediatePopup { get; set; }
        public KeyShortcut CloseUpKey { get; set; } = KeyShortcut.Empty;
        public int DropDownRows { get; set; } = 7;
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        internal void RaisePopup(object s) { Popup?.Invoke(s, EventArgs.Empty); }
        internal void RaiseQueryPopUp(object s, CancelEventArgs e) { QueryPopUp?.Invoke(s, e); }
        internal void RaiseCloseUp(object s, CloseUpEventArgs e) { CloseUp?.Invoke(s, e); }
        /// <summary>
        /// Always reports PopupCloseMode.Normal, whereas DevExpress passes the mode the popup
        /// actually closed with, such as a cancel.
        /// </summary>
        internal void RaiseClosed(object s) { Closed?.Invoke(s, new ClosedEventArgs(PopupCloseMode.Normal)); }
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { ShowDropDown = ShowDropDown.SingleClick; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public new RepositoryItemComboBox Properties => this;
        public bool Sorted { get; set; }
        public bool CycleOnDblClick { get; set; } = true;
        public bool AllowMouseWheel { get; set; } = true;
        public bool AutoComplete { get; set; } = true;
        public bool CaseSensitiveSearch { get; set; }
        public int DropDownItemHeight { get; set; }
        public bool UseCtrlScroll { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object s) { SelectedIndexChanged?.Invoke(s, EventArgs.Empty); SelectedValueChanged?.Invoke(s, EventArgs.Empty); }
        internal virtual int IndexOfValue(object v)
        {
            if (BaseEdit.IsEmpty(v)) return -1;
            int i = Items.IndexOf(v);
            if (i >= 0) return i;
            for (int k = 0; k < Items.Count; k++) if (Items[k] != null && Items[k].ToString() == v.ToString()) return k;
            return -1;
        }
    }

    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() { Items.CollectionChanged += (s, e) => OnChanged(); }
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        internal override int IndexOfValue(object v) { var it = Items.GetItem(v); return it == null ? -1 : Items.IndexOf(it); }
        protected internal override string FormatValue(FormatInfo format, object value)
        {
            var it = Items.GetItem(value);
            return it != null ? it.Description ?? "" : base.FormatValue(format, value);
        }
    }

    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.CollectionChanged += (s, e) => OnChanged(); }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public string SelectAllItemCaption { get; set; } = "(Select All)";
        public bool SelectAllItemVisible { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public List<object> GetCheckedItems() => Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
        internal string GetCheckedValuesString() => string.Join(SeparatorChar + " ", Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));
        internal void SyncChecks(object editValue)
        {
            var parts = new HashSet<string>((Convert.ToString(editValue) ?? "").Split(SeparatorChar).Select(x => x.Trim()).Where(x => x.Length > 0));
            foreach (var i in Items) i.CheckState = parts.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
        }
        protected internal override string FormatValue(FormatInfo format, object value)
        {
            if (BaseEdit.IsEmpty(value)) return NullText ?? "";
            var parts = (Convert.ToString(value) ?? "").Split(SeparatorChar).Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
            return string.Join(SeparatorChar + " ", parts.Select(p => Items.FirstOrDefault(i => Convert.ToString(i.Value) == p)?.ToString() ?? p));
        }
    }

    public partial class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { Mask.EditMask = "d"; Mask.MaskType = MaskType.DateTime; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties => CalendarTimeProperties;
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public bool VistaEditTime { get; set; }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public bool ShowClear { get; set; } = true;
        public bool ShowToday { get; set; } = true;
        public DateEditCalendarViewType CalendarView { get; set; }
        protected override string DefaultText(object value) => value is DateTime d ? d.ToString(string.IsNullOrEmpty(Mask.EditMask) ? "d" : Mask.EditMask, CultureInfo.CurrentCulture) : base.DefaultText(value);
        protected internal override string FormatByMask(object value) => value is DateTime ? DefaultText(value) : null;
    }

    public partial class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit { }

    public partial class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public RepositoryItemTimeEdit() { Mask.EditMask = "HH:mm:ss"; Mask.MaskType = MaskType.DateTime; }
        public bool ShowToolTipForTrimmedText { get; set; }
        protected internal override string FormatByMask(object value) => value is DateTime d ? d.ToString(string.IsNullOrEmpty(Mask.EditMask) ? "HH:mm:ss" : Mask.EditMask, CultureInfo.CurrentCulture) : null;
    }

    public partial class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        public RepositoryItemSpinEdit() { Mask.MaskType = MaskType.Numeric; }
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;
        internal object Constrain(object v)
        {
            if (BaseEdit.IsEmpty(v)) return v;
            decimal d;
            try { d = Convert.ToDecimal(v, CultureInfo.CurrentCulture); } catch (Exception) { return v; }
            if (MinValue != 0m || MaxValue != 0m) d = Math.Max(MinValue, Math.Min(MaxValue, d));
            return d;
        }
        protected internal override string FormatByMask(object value) => base.FormatByMask(value) ?? (value is decimal d && !IsFloatValue ? d.ToString("0", CultureInfo.CurrentCulture) : null);
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public bool AcceptsReturn { get; set; } = true;
        public int LinesCount { get; set; }
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check";
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
        public CheckStyles CheckStyle { get; set; }
        public bool AllowGrayed { get; set; }
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public string DisplayValueGrayed { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public StyleIndeterminate NullStyle { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public VertAlignment GlyphVerticalAlignment { get; set; }
        public bool FullFocusRect { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        internal void RaiseCheckedChanged(object s) { CheckedChanged?.Invoke(s, EventArgs.Empty); CheckStateChanged?.Invoke(s, EventArgs.Empty); }
        internal CheckState ToState(object v)
        {
            if (Equals(v, ValueChecked)) return CheckState.Checked;
            if (Equals(v, ValueUnchecked)) return CheckState.Unchecked;
            if (BaseEdit.IsEmpty(v) || Equals(v, ValueGrayed)) return AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
            if (ValueChecked is bool) try { return Convert.ToBoolean(v, CultureInfo.InvariantCulture) ? CheckState.Checked : CheckState.Unchecked; } catch (FormatException) { }
            return CheckState.Unchecked;
        }
        internal object FromState(CheckState s) => s == CheckState.Checked ? ValueChecked : s == CheckState.Unchecked ? ValueUnchecked : ValueGrayed;
        protected internal override string FormatValue(FormatInfo format, object value)
        {
            var s = ToState(value);
            return (s == CheckState.Checked ? DisplayValueChecked : s == CheckState.Unchecked ? DisplayValueUnchecked : DisplayValueGrayed) ?? s.ToString();
        }
    }

    public partial class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public bool EnableFocusRect { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object s) { SelectedIndexChanged?.Invoke(s, EventArgs.Empty); }
        protected internal override string FormatValue(FormatInfo format, object value)
        {
            int i = Items.GetItemIndexByValue(value);
            return i >= 0 ? Items[i].Description : base.FormatValue(format, value);
        }
    }

    public partial class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public bool ShowMenu { get; set; } = true;
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
    }

    public partial class RepositoryItemBaseProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public int Step { get; set; } = 10;
    }

    public partial class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
    {
        int maximum = 100, minimum;
        public int Maximum { get => maximum; set { maximum = value; OnChanged(); } }
        public int Minimum { get => minimum; set { minimum = value; OnChanged(); } }
        protected internal override string FormatValue(FormatInfo format, object value)
        {
            decimal d; int v = BaseEdit.IsEmpty(value) || !decimal.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? 0 : (int)d;
            return PercentView ? (maximum == minimum ? 0 : (v - minimum) * 100 / (maximum - minimum)) + "%" : v.ToString(CultureInfo.CurrentCulture);
        }
    }

    public partial class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar
    {
        public int MarqueeAnimationSpeed { get; set; } = 100;
    }

    public partial class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public Color LinkColor { get; set; } = Color.Blue;
        public bool SingleClick { get; set; }
        public string Caption { get; set; }
    }

    public partial class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
        public RepositoryItem this[string name] => this.FirstOrDefault(i => i.Name == name);
    }
}
