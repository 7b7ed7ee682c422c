// Stand-in for DevExpress.XtraEditors check, radio, picture, progress and list box editors and DXErrorProvider, on WinForms controls
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates DevExpress check, radio, picture, progress and list box editors and DXErrorProvider
    /// by placing ordinary WinForms controls (CheckBox or RadioButton, PictureBox, ProgressBar,
    /// ListBox, ErrorProvider) inside BaseEdit-derived editors or wrapping them directly. Each
    /// editor keeps its value in EditValue, and UpdateDisplay copies that value into the inner
    /// control. Clicks on the inner control set a typing flag and then go back through EditValue,
    /// so value-changed events fire from one place.
    /// </summary>
    public enum HotTrackSelectMode { SelectItemOnHotTrack, SelectItemOnHotTrackEx, SelectItemOnClick }

    public partial class CheckEdit : BaseEdit
    {
        ButtonBase box;
        bool radio;
        CheckState lastState;
        public CheckEdit()
        {
            MakeBox(false);
            base.EditValue = false;
            Size = new Size(75, 19);
        }
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        protected override Control FocusTarget => box;
        void MakeBox(bool asRadio)
        {
            if (box != null) { Controls.Remove(box); box.Dispose(); }
            radio = asRadio;
            box = asRadio ? (ButtonBase)new RadioButton { AutoCheck = false } : new CheckBox { AutoCheck = false, ThreeState = true };
            box.Dock = DockStyle.Fill;
            box.Text = Properties.Caption;
            box.Click += (s, e) => { if (!Properties.ReadOnly) Toggle(); };
            Forward(box);
            Controls.Add(box);
            UpdateDisplay();
        }
        void Toggle()
        {
            typing = true;
            try
            {
                var s = CheckState;
                if (radio || Properties.RadioGroupIndex >= 0) CheckState = CheckState.Checked;
                else CheckState = s == CheckState.Checked ? (Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked) : s == CheckState.Indeterminate ? CheckState.Unchecked : CheckState.Checked;
            }
            finally { typing = false; }
        }
        public CheckState CheckState { get => Properties.ToState(EditValue); set => EditValue = Properties.FromState(value); }
        public bool Checked { get => CheckState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        protected override void OnEditValueChanged()
        {
            var s = CheckState;
            if (s == CheckState.Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls) if (c is CheckEdit ce && ce != this && ce.Properties.RadioGroupIndex == Properties.RadioGroupIndex) ce.Checked = false;
            properties_EditValueChanged();
            if (s != lastState)
            {
                lastState = s;
                Properties.RaiseCheckedChanged(this);
                CheckedChanged?.Invoke(this, EventArgs.Empty);
                CheckStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        void properties_EditValueChanged() { base.OnEditValueChanged(); }
        protected internal override void UpdateDisplay()
        {
            if (box == null) return;
            var s = CheckState;
            if (box is CheckBox cb) cb.CheckState = s; else ((RadioButton)box).Checked = s == CheckState.Checked;
            base.UpdateDisplay();
        }
        protected internal override void OnPropertiesChanged()
        {
            bool wantRadio = Properties.CheckStyle == CheckStyles.Radio || Properties.CheckStyle == CheckStyles.UncheckedShowRadio || Properties.CheckStyle.ToString().StartsWith("Radio0");
            if (box == null) return;
            if (wantRadio != radio) MakeBox(wantRadio);
            box.Text = Properties.Caption;
            Properties.Appearance.ApplyTo(box);
            base.OnPropertiesChanged();
        }
        public override Color BackColor { get => base.BackColor; set { base.BackColor = value; if (box != null) box.BackColor = value; } }
    }

    public partial class RadioGroup : BaseEdit
    {
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int selectedIndex = -1;
        public RadioGroup()
        {
            Properties.Items.CollectionChanged += (s, e) => Rebuild();
            Size = new Size(100, 96);
        }
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        public event EventHandler SelectedIndexChanged;
        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1;
                bool changed = value != selectedIndex;
                selectedIndex = value;
                SetEditValue(value >= 0 ? Properties.Items[value].Value : null);
                if (changed) RaiseIndexChanged();
            }
        }
        void RaiseIndexChanged() { UpdateDisplay(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); Properties.RaiseSelectedIndexChanged(this); }
        protected override void OnEditValueChanged()
        {
            if (selectedIndex < 0 || !Equals(Properties.Items[selectedIndex].Value, EditValue))
            {
                int i = Properties.Items.GetItemIndexByValue(EditValue);
                if (i != selectedIndex) { selectedIndex = i; base.OnEditValueChanged(); RaiseIndexChanged(); return; }
            }
            base.OnEditValueChanged();
        }
        void Rebuild()
        {
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int k = i;
                var it = Properties.Items[i];
                var b = new RadioButton { Text = it.Description, AutoCheck = false, Enabled = it.Enabled, BackColor = Color.Transparent };
                b.Click += (s, e) => { if (!Properties.ReadOnly) { typing = true; try { SelectedIndex = k; } finally { typing = false; } } };
                Forward(b);
                buttons.Add(b);
                Controls.Add(b);
            }
            if (selectedIndex < 0 && Properties.Items.Count > 0) selectedIndex = Properties.Items.GetItemIndexByValue(EditValue);
            if (selectedIndex >= Properties.Items.Count) selectedIndex = -1;
            LayoutButtons();
            UpdateDisplay();
        }
        void LayoutButtons()
        {
            int n = buttons.Count; if (n == 0) return;
            int cols = Properties.Columns > 0 ? Properties.Columns : n, rows = (n + cols - 1) / cols;
            int w = Math.Max(1, (ClientSize.Width - 4) / cols), h = Math.Max(1, (ClientSize.Height - 4) / rows);
            for (int i = 0; i < n; i++) buttons[i].SetBounds(2 + i % cols * w, 2 + i / cols * h, w, h);
        }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); LayoutButtons(); }
        protected internal override void UpdateDisplay()
        {
            for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == selectedIndex;
            base.UpdateDisplay();
        }
        protected internal override void OnPropertiesChanged()
        {
            foreach (var b in buttons) { Properties.Appearance.ApplyTo(b); b.Enabled = Enabled && !Properties.ReadOnly; }
            base.OnPropertiesChanged();
        }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); if (Properties.BorderStyle != BorderStyles.NoBorder) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid); }
    }

    public partial class PictureEdit : BaseEdit
    {
        readonly PictureBox box = new PictureBox { Dock = DockStyle.Fill };
        public PictureEdit() { Controls.Add(box); Forward(box); }
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        public Image Image { get => box.Image; set => EditValue = value; }
        protected internal override void UpdateDisplay()
        {
            var v = EditValue;
            box.Image = v as Image ?? (v is byte[] bytes && bytes.Length > 0 ? Image.FromStream(new System.IO.MemoryStream(bytes)) : null);
            var m = Properties.SizeMode;
            box.SizeMode = m == PictureSizeMode.Zoom || m == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom : m == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.StretchImage;
            base.UpdateDisplay();
        }
        protected internal override void OnPropertiesChanged() { UpdateDisplay(); }
    }

    public partial class BaseProgressBarControl : BaseEdit
    {
        protected readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };
        public BaseProgressBarControl() { Controls.Add(bar); Forward(bar); base.EditValue = 0; Size = new Size(100, 18); }
    }

    public partial class ProgressBarControl : BaseProgressBarControl
    {
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        public int Position { get => IsEmpty(EditValue) ? 0 : Convert.ToInt32(EditValue); set => EditValue = value; }
        public event EventHandler PositionChanged;
        public void PerformStep() { Position = Math.Min(Properties.Maximum, Position + Properties.Step); }
        public void Increment(int value) { Position = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, Position + value)); }
        public void Reset() { Position = Properties.Minimum; }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); PositionChanged?.Invoke(this, EventArgs.Empty); }
        protected internal override void UpdateDisplay()
        {
            bar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
            bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Position));
            bar.Style = Properties.ProgressViewStyle == ProgressViewStyle.Solid ? ProgressBarStyle.Continuous : ProgressBarStyle.Blocks;
            base.UpdateDisplay();
        }
    }

    public partial class MarqueeProgressBarControl : BaseProgressBarControl
    {
        public MarqueeProgressBarControl() { bar.Style = ProgressBarStyle.Marquee; }
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
        protected internal override void OnPropertiesChanged() { bar.MarqueeAnimationSpeed = Properties.MarqueeAnimationSpeed; base.OnPropertiesChanged(); }
    }

    public partial class BaseListBoxControl : ListBox, ISupportInitialize
    {
        public BaseListBoxControl() { IntegralHeight = false; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// The LookAndFeel object here is never read, so the checked list draws its glyphs with the
        /// system check box renderer. In DevExpress, LookAndFeel selects the skin used to paint the
        /// control.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle { get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; set => base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        public int ItemCount => base.Items.Count;
        /// <summary>
        /// LeftCoord, HotTrackSelectMode, HotTrackItems and AllowHtmlDraw are only stored in this
        /// stub and change nothing on screen. In DevExpress, HotTrackItems highlights the item
        /// under the mouse and AllowHtmlDraw renders HTML tags in item text.
        /// </summary>
        public int LeftCoord { get; set; }
        public HotTrackSelectMode HotTrackSelectMode { get; set; }
        public bool HotTrackItems { get; set; }
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public SortOrder SortOrder { get => Sorted ? SortOrder.Ascending : SortOrder.None; set => Sorted = value != SortOrder.None; }
        public string GetItemText(int index) => index >= 0 && index < base.Items.Count ? GetItemText(base.Items[index]) : "";
        public object GetItemValue(int index)
        {
            if (index < 0 || index >= base.Items.Count) return null;
            var o = base.Items[index];
            if (o is ListBoxItem li) return li.Value;
            if (!string.IsNullOrEmpty(ValueMember)) return FilterItemOnProperty(o, ValueMember);
            return o;
        }
        public void BeginInit() { }
        public void EndInit() { }

        bool rebinding;

        /// <summary>
        /// Shows the bound list's items as they now are (a list without change notices, such as an ArrayList, is
        /// re-read when its items differ from those shown), then repaints.
        /// </summary>
        public override void Refresh()
        {
            IList list = DataSource as IList;
            if (list != null && DataManager != null && !rebinding && !Shows(list))
            {
                rebinding = true;
                try { DataManager.Refresh(); }
                finally { rebinding = false; }
            }
            base.Refresh();
        }

        bool Shows(IList list)
        {
            if (list.Count != base.Items.Count) return false;
            for (int i = 0; i < list.Count; i++) if (!ReferenceEquals(list[i], base.Items[i])) return false;
            return true;
        }

        /// <summary>The selected item's value (the item itself when no ValueMember is set); setting it selects the item with that value.</summary>
        public new object SelectedValue
        {
            get { return DataManager == null ? SelectedItem : base.SelectedValue; }
            set
            {
                if (string.IsNullOrEmpty(ValueMember)) SelectedItem = value;
                else base.SelectedValue = value;
            }
        }
    }

    public partial class ListBoxControl : BaseListBoxControl { }

    public partial class CheckedListBoxControl : BaseListBoxControl
    {
        readonly List<CheckState> boundStates = new List<CheckState>();
        public CheckedListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            Items.CollectionChanged += (s, e) => { if (Bound) return; base.Items.Clear(); foreach (var i in Items) base.Items.Add(i); };
        }
        public new CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public bool CheckOnClick { get; set; }
        public event ItemCheckingEventHandler ItemChecking;
        public new event Controls.ItemCheckEventHandler ItemCheck;
        bool Bound => DataSource != null;
        public CheckState GetItemCheckState(int index)
        {
            if (index < 0 || index >= base.Items.Count) return CheckState.Unchecked;
            if (base.Items[index] is CheckedListBoxItem it) return it.CheckState;
            while (boundStates.Count <= index) boundStates.Add(CheckState.Unchecked);
            return boundStates[index];
        }
        public void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index >= base.Items.Count) return;
            var old = GetItemCheckState(index);
            if (old == state) return;
            var ce = new ItemCheckingEventArgs(index, state, old);
            ItemChecking?.Invoke(this, ce);
            if (ce.Cancel) return;
            if (base.Items[index] is CheckedListBoxItem it) it.CheckState = ce.NewValue; else boundStates[index] = ce.NewValue;
            Invalidate(GetItemRectangle(index));
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(index, ce.NewValue));
        }
        public bool GetItemChecked(int index) => GetItemCheckState(index) == CheckState.Checked;
        public void SetItemChecked(int index, bool value) { SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked); }
        public void CheckAll() { for (int i = 0; i < base.Items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < base.Items.Count; i++) SetItemChecked(i, false); }
        public List<object> CheckedItems { get { var l = new List<object>(); for (int i = 0; i < base.Items.Count; i++) if (GetItemChecked(i)) l.Add(base.Items[i]); return l; } }
        public List<int> CheckedIndices { get { var l = new List<int>(); for (int i = 0; i < base.Items.Count; i++) if (GetItemChecked(i)) l.Add(i); return l; } }
        protected override void OnDataSourceChanged(EventArgs e) { boundStates.Clear(); base.OnDataSourceChanged(e); }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= base.Items.Count) return;
            var s = GetItemCheckState(e.Index);
            var glyph = new Point(e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - 13) / 2);
            CheckBoxRenderer.DrawCheckBox(e.Graphics, glyph, s == CheckState.Checked ? CheckBoxState.CheckedNormal : s == CheckState.Indeterminate ? CheckBoxState.MixedNormal : CheckBoxState.UncheckedNormal);
            var r = new Rectangle(e.Bounds.X + 18, e.Bounds.Y, e.Bounds.Width - 18, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, GetItemText(base.Items[e.Index]), e.Font, r, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int i = IndexFromPoint(e.Location);
            if (i < 0 || (!CheckOnClick && e.X > GetItemRectangle(i).X + 18)) return;
            if (base.Items[i] is CheckedListBoxItem it && !it.Enabled) return;
            SetItemChecked(i, !GetItemChecked(i));
        }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); if (e.KeyChar == ' ' && SelectedIndex >= 0) SetItemChecked(SelectedIndex, !GetItemChecked(SelectedIndex)); }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    public partial class DXErrorProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        readonly HashSet<Control> withErrors = new HashSet<Control>();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get => provider.ContainerControl; set => provider.ContainerControl = value; }
        public object DataSource { get => provider.DataSource; set => provider.DataSource = value; }
        public bool HasErrors => withErrors.Count > 0;
        public void SetError(Control control, string text) { SetError(control, text, ErrorType.Default); }
        /// <summary>
        /// The type argument is ignored here, so every error shows the single standard WinForms
        /// error icon. In DevExpress, ErrorType chooses the icon shown, such as the information,
        /// warning or critical one.
        /// </summary>
        public void SetError(Control control, string text, ErrorType type)
        {
            if (control == null) return;
            provider.SetError(control, text ?? "");
            if (string.IsNullOrEmpty(text)) withErrors.Remove(control); else withErrors.Add(control);
        }
        public string GetError(Control control) => provider.GetError(control);
        public void SetIconAlignment(Control control, ErrorIconAlignment alignment) { provider.SetIconAlignment(control, alignment); }
        public void ClearErrors() { foreach (var c in withErrors.ToList()) provider.SetError(c, ""); withErrors.Clear(); }
        public Control[] GetControlsWithError() => withErrors.ToArray();
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) provider.Dispose(); base.Dispose(disposing); }
    }
}
