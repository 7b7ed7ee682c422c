// Stand-in for DevExpress.XtraEditors popup editors (ComboBoxEdit, ImageComboBoxEdit, CheckedComboBoxEdit, DateEdit) and spin/time/memo editors
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class PopupBaseEdit : ButtonEdit, DevExpress.Utils.Win.IPopupControl
    {
        ToolStripDropDown dropDown;
        Control popupContent;
        public Control PopupWindow => IsPopupOpen ? popupContent : null;
        public PopupBaseEdit()
        {
            textBox.Click += (s, e) => { if (!textBox.ReadOnly || Properties.ReadOnly) return; if (Properties.ShowDropDown == ShowDropDown.SingleClick && Properties.TextEditStyle == TextEditStyles.DisableTextEditor) TogglePopup(); };
            textBox.DoubleClick += (s, e) => { if (Properties.ShowDropDown == ShowDropDown.DoubleClick) TogglePopup(); };
            textBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) { TogglePopup(); e.Handled = true; } };
        }
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        protected override EditorButton[] DefaultButtons() => new[] { new EditorButton(ButtonPredefines.Combo) };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event CancelEventHandler QueryCloseUp;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        public bool IsPopupOpen => dropDown != null && dropDown.Visible;
        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Combo || e.Button.Kind == ButtonPredefines.DropDown) TogglePopup();
            base.OnButtonClick(e);
        }
        void TogglePopup() { if (IsPopupOpen) ClosePopup(); else ShowPopup(); }
        protected virtual Control CreatePopupControl() => null;
        public virtual void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            var qe = new CancelEventArgs();
            QueryPopUp?.Invoke(this, qe);
            Properties.RaiseQueryPopUp(this, qe);
            if (qe.Cancel) return;
            var content = CreatePopupControl();
            if (content == null) return;
            popupContent = content;
            dropDown?.Dispose();
            dropDown = new ToolStripDropDown { AutoSize = true, Padding = Padding.Empty };
            var host = new ToolStripControlHost(content) { AutoSize = false, Size = content.Size, Margin = Padding.Empty, Padding = Padding.Empty, ControlAlign = ContentAlignment.TopLeft };
            dropDown.Items.Add(host);
            content.SizeChanged += (s, e) => host.Size = content.Size; // a control that sizes to its font (the calendar) grows when it takes the drop-down's font on showing
            // In this stub Closed always reports PopupCloseMode.Normal, even after Escape or a
            // click outside; the library's CloseMode reports how the popup was actually closed.
            dropDown.Closed += (s, e) => { Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal)); Properties.RaiseClosed(this); };
            dropDown.Show(this, new Point(0, Height));
            Popup?.Invoke(this, EventArgs.Empty);
            Properties.RaisePopup(this);
        }
        /// <summary>
        /// Closing here raises neither QueryCloseUp nor CloseUp, so no handler can cancel this
        /// close or see a rejected value; the library raises them when its popup closes, with
        /// AcceptValue false when the value is not accepted.
        /// </summary>
        public override void ClosePopup() { if (!IsPopupOpen) return; dropDown.Close(); }
        protected void AcceptPopupValue(object value)
        {
            var qe = new CancelEventArgs();
            // Only the control's own QueryCloseUp is raised here, not the handlers attached to the
            // repository item, unlike QueryPopUp above; the library raises both.
            QueryCloseUp?.Invoke(this, qe);
            if (qe.Cancel) return;
            var ce = new CloseUpEventArgs(value, true);
            CloseUp?.Invoke(this, ce);
            Properties.RaiseCloseUp(this, ce);
            ClosePopup();
            if (ce.AcceptValue) { typing = true; try { SetEditValue(ce.Value); } finally { typing = false; } }
            textBox.Focus();
        }
        protected ListBox MakeList(IEnumerable<object> items, int selected)
        {
            var lb = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Font = Font };
            foreach (var i in items) lb.Items.Add(i);
            if (selected < lb.Items.Count) lb.SelectedIndex = selected;
            lb.Size = new Size(Math.Max(Width, 60), Math.Min(Math.Max(lb.Items.Count, 1), Properties.DropDownRows) * lb.ItemHeight + 4);
            return lb;
        }
    }

    public partial class ComboBoxEdit : PopupBaseEdit
    {
        int lastIndex = -1;
        public ComboBoxEdit()
        {
            Properties.Items.CollectionChanged += (s, e) => UpdateDisplay();
            textBox.KeyDown += (s, e) => { if (!e.Alt && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && !Properties.ReadOnly) { Step(e.KeyCode == Keys.Down ? 1 : -1); e.Handled = true; } };
            textBox.MouseWheel += (s, e) => { if (Properties.AllowMouseWheel && Focused && !Properties.ReadOnly && !IsPopupOpen) Step(e.Delta < 0 ? 1 : -1); };
            textBox.DoubleClick += (s, e) => { if (Properties.CycleOnDblClick && Properties.ShowDropDown != ShowDropDown.DoubleClick && !Properties.ReadOnly && Properties.Items.Count > 0) Step(1, true); };
        }
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        void Step(int d, bool cycle = false)
        {
            int n = Properties.Items.Count; if (n == 0) return;
            int i = SelectedIndex + d;
            if (cycle) i = (i + n) % n; else i = Math.Max(0, Math.Min(n - 1, i));
            typing = true; try { SetEditValue(Properties.Items[i]); } finally { typing = false; }
        }
        public virtual int SelectedIndex
        {
            get => Properties.IndexOfValue(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }
        public virtual object SelectedItem { get => SelectedIndex >= 0 ? Properties.Items[SelectedIndex] : null; set => EditValue = value; }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i != lastIndex) { lastIndex = i; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); Properties.RaiseSelectedIndexChanged(this); }
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override Control CreatePopupControl()
        {
            var lb = MakeList(Properties.Items.Cast<object>(), SelectedIndex);
            lb.MouseClick += (s, e) => { if (lb.SelectedIndex >= 0) AcceptPopupValue(Properties.Items[lb.SelectedIndex]); };
            lb.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && lb.SelectedIndex >= 0) AcceptPopupValue(Properties.Items[lb.SelectedIndex]); if (e.KeyCode == Keys.Escape) ClosePopup(); };
            return lb;
        }
    }

    public partial class ImageComboBoxEdit : ComboBoxEdit
    {
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();
        public ImageComboBoxEdit() { Properties.Items.CollectionChanged += (s, e) => UpdateDisplay(); }
        public override int SelectedIndex
        {
            get { var it = Properties.Items.GetItem(EditValue); return it == null ? -1 : Properties.Items.IndexOf(it); }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }
        public override object SelectedItem { get => SelectedIndex >= 0 ? Properties.Items[SelectedIndex] : null; set => EditValue = (value as ImageComboBoxItem)?.Value ?? value; }
        internal override bool TextEditable => false;
        protected override Control CreatePopupControl()
        {
            var lb = MakeList(Properties.Items.Cast<object>(), SelectedIndex);
            lb.MouseClick += (s, e) => { if (lb.SelectedIndex >= 0) AcceptPopupValue(Properties.Items[lb.SelectedIndex].Value); };
            lb.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && lb.SelectedIndex >= 0) AcceptPopupValue(Properties.Items[lb.SelectedIndex].Value); };
            return lb;
        }
    }

    public partial class CheckedComboBoxEdit : PopupBaseEdit
    {
        public CheckedComboBoxEdit() { Properties.Items.CollectionChanged += (s, e) => UpdateDisplay(); }
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        internal override bool TextEditable => false;
        protected override void OnEditValueChanged() { Properties.SyncChecks(EditValue); base.OnEditValueChanged(); }
        public void SetEditValue(object value) { EditValue = value; }
        public void RefreshEditValue() { EditValue = Properties.GetCheckedValuesString(); }
        public void CheckAll() { foreach (var i in Properties.Items) i.CheckState = CheckState.Checked; RefreshEditValue(); }
        public void UnCheckAll() { foreach (var i in Properties.Items) i.CheckState = CheckState.Unchecked; RefreshEditValue(); }
        protected override Control CreatePopupControl()
        {
            var form = new Popup.CheckedPopupContainerForm { Font = Font };
            var list = form.List;
            bool all = !string.IsNullOrEmpty(Properties.SelectAllItemCaption) && Properties.SelectAllItemVisible;
            if (all) list.Items.Add(Properties.SelectAllItemCaption, Properties.Items.Count > 0 && Properties.Items.All(i => i.CheckState == CheckState.Checked));
            foreach (var i in Properties.Items) list.Items.Add(i, i.CheckState == CheckState.Checked);
            list.ItemCheck += (s, e) =>
            {
                if (all && e.Index == 0) list.BeginInvoke(new Action(() => { for (int k = 1; k < list.Items.Count; k++) list.SetItemChecked(k, list.GetItemChecked(0)); }));
            };
            form.OkButton.Click += (s, e) =>
            {
                for (int k = all ? 1 : 0; k < list.Items.Count; k++) ((CheckedListBoxItem)list.Items[k]).CheckState = list.GetItemChecked(k) ? CheckState.Checked : CheckState.Unchecked;
                AcceptPopupValue(Properties.GetCheckedValuesString());
            };
            form.CloseButton.Click += (s, e) => ClosePopup();
            form.Size = new Size(Math.Max(Width, 150), Math.Min(Math.Max(list.Items.Count, 1), Properties.DropDownRows) * list.ItemHeight + 36);
            return form;
        }
    }

    public partial class DateEdit : PopupBaseEdit
    {
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public DateTime DateTime { get => EditValue is DateTime d ? d : EditValue is string s && DateTime.TryParse(s, out d) ? d : DateTime.MinValue; set => EditValue = value; }
        public event EventHandler DateTimeChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); DateTimeChanged?.Invoke(this, EventArgs.Empty); }
        protected internal override bool TryParse(string text, out object value)
        {
            if (string.IsNullOrWhiteSpace(text)) { value = null; return true; }
            if (base.TryParse(text, out value) && value is DateTime) return true;
            var fmt = Properties.Mask.EditMask;
            if (!string.IsNullOrEmpty(fmt) && DateTime.TryParseExact(text, fmt, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d) || DateTime.TryParse(text, out d)) { value = d; return true; }
            value = null; return false;
        }
        protected override Control CreatePopupControl()
        {
            // The popup in this stub is a Windows Forms MonthCalendar, which has none of the Today
            // and Clear buttons of the library's own calendar.
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d && d > cal.MinDate && d < cal.MaxDate) cal.SetDate(d);
            if (Properties.MinValue > cal.MinDate) cal.MinDate = Properties.MinValue;
            if (Properties.MaxValue > DateTime.MinValue && Properties.MaxValue < cal.MaxDate) cal.MaxDate = Properties.MaxValue;
            cal.DateSelected += (s, e) =>
            {
                var t = EditValue is DateTime old ? old.TimeOfDay : TimeSpan.Zero;
                AcceptPopupValue(e.Start.Date + t);
            };
            cal.Size = cal.PreferredSize;
            return cal;
        }
    }

    public partial class TimeEdit : BaseSpinEdit
    {
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();
        public DateTime Time { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        protected internal override bool TryParse(string text, out object value)
        {
            if (string.IsNullOrWhiteSpace(text)) { value = null; return true; }
            var fmt = Properties.Mask.EditMask;
            var baseDate = EditValue is DateTime o ? o.Date : DateTime.Today;
            if (!string.IsNullOrEmpty(fmt) && DateTime.TryParseExact(text, fmt, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d)) { value = baseDate + d.TimeOfDay; return true; }
            if (DateTime.TryParse(text, out d)) { value = text.Contains("/") || text.Contains("-") ? d : baseDate + d.TimeOfDay; return true; }
            value = null; return false;
        }
        protected override void Spin(int direction)
        {
            var t = EditValue is DateTime d ? d : DateTime.Today;
            int pos = textBox.SelectionStart, colon = textBox.Text.IndexOf(':'), colon2 = colon < 0 ? -1 : textBox.Text.IndexOf(':', colon + 1);
            t = colon >= 0 && pos > colon2 && colon2 > 0 ? t.AddSeconds(direction) : colon >= 0 && pos > colon ? t.AddMinutes(direction) : t.AddHours(direction);
            typing = true; try { SetEditValue(t); } finally { typing = false; }
            textBox.SelectionStart = Math.Min(pos, textBox.Text.Length);
        }
        protected override string EditText(object v) => v is DateTime d ? d.ToString(string.IsNullOrEmpty(Properties.Mask.EditMask) ? "HH:mm:ss" : Properties.Mask.EditMask) : base.EditText(v);
    }

    public partial class BaseSpinEdit : ButtonEdit
    {
        public BaseSpinEdit()
        {
            textBox.KeyDown += (s, e) => { if (!Properties.ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)) { Spin(e.KeyCode == Keys.Up ? 1 : -1); e.Handled = true; } };
        }
        readonly EditorButton[] spin = { new EditorButton(ButtonPredefines.SpinUp) { Width = 14 }, new EditorButton(ButtonPredefines.SpinDown) { Width = 14 } };
        protected override System.Collections.Generic.IEnumerable<EditorButton> DisplayButtons() => spin.Concat(Properties.Buttons.Skip(1));
        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            if (!Properties.ReadOnly && e.Button.Kind == ButtonPredefines.SpinUp) Spin(1);
            else if (!Properties.ReadOnly && e.Button.Kind == ButtonPredefines.SpinDown) Spin(-1);
            base.OnButtonClick(e);
        }
        protected virtual void Spin(int direction) { }
    }

    public partial class SpinEdit : BaseSpinEdit
    {
        public SpinEdit() { EditValue = 0m; }
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public decimal Value { get => IsEmpty(EditValue) ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture); set => EditValue = value; }
        public event EventHandler ValueChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }
        public override object EditValue { get => base.EditValue; set => base.EditValue = Properties.Constrain(value); }
        protected internal override bool TryParse(string text, out object value)
        {
            if (string.IsNullOrWhiteSpace(text)) { value = Properties.AllowNullInput == Utils.DefaultBoolean.True ? null : (object)0m; return true; }
            if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) { value = Properties.Constrain(Properties.IsFloatValue ? d : Math.Round(d)); return true; }
            value = null; return false;
        }
        protected override void Spin(int direction) { typing = true; try { SetEditValue(Properties.Constrain(Value + direction * Properties.Increment)); } finally { typing = false; } }
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            textBox.Multiline = true;
            textBox.AcceptsReturn = true;
            textBox.WordWrap = true;
            textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            Size = new Size(100, 96);
        }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public string[] Lines { get => textBox.Lines; set => EditValue = string.Join(Environment.NewLine, value ?? new string[0]); }
        internal override void UpdateInnerState()
        {
            base.UpdateInnerState();
            textBox.ScrollBars = Properties.ScrollBars;
            textBox.WordWrap = Properties.WordWrap;
            textBox.AcceptsTab = Properties.AcceptsTab;
        }
    }
}
