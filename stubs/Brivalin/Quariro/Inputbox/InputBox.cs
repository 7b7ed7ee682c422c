// Stand-in for the platform's input boxes: a numeric text box (keys filtered by ValueType, value formatted to Precision on leaving) and a date box (yyyy/MM/dd, calendar drop-down, tenors)
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    public enum InputType
    {
        Decimal, 价格输入框 = Decimal,
        Double, eDouble = Double, 数值 = Double,
        Integer, InPutNum = Integer,
        Digital,
        Positive,
        Amount, Money = Amount,
        Currency, CurrencyFull = Currency,
    }

    public partial class InputBox : TextEdit
    {
        public InputBox()
        {
            MaskBox.KeyPress += (s, e) => { if (!char.IsControl(e.KeyChar) && Allowed().IndexOf(e.KeyChar) < 0) e.Handled = true; };
            MaskBox.Leave += (s, e) => FormatValue();
        }

        /// <summary>Decimal places the value is shown with.</summary>
        public uint Precision { get; set; } = 2;
        public InputType ValueType { get; set; } = InputType.Decimal;

        bool IsAmount { get { return ValueType == InputType.Amount || ValueType == InputType.Currency; } }

        string Allowed()
        {
            switch (ValueType)
            {
                case InputType.Digital: return Precision > 0 ? "0123456789." : "0123456789";
                case InputType.Integer: return "0123456789-";
                case InputType.Positive: return "0123456789.";
                case InputType.Amount: case InputType.Currency: return "0123456789.,-";
                default: return "0123456789.-";
            }
        }

        /// <summary>Shows the typed number with Precision decimals (amounts with thousands separators).</summary>
        void FormatValue()
        {
            string t = (MaskBox.Text ?? "").Trim();
            if (t.Length == 0 || !decimal.TryParse(t, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal v)) return;
            if (ValueType == InputType.Digital) return;
            string f = ValueType == InputType.Integer ? "0" : (IsAmount ? "N" : "F") + Precision;
            string s = v.ToString(f, CultureInfo.CurrentCulture);
            if (s == MaskBox.Text) return;
            // The same number only shown formatted is no change of value: no change events.
            sameValue = decimal.TryParse(Convert.ToString(EditValue, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out decimal old) && old == v;
            try { Text = s; } finally { sameValue = false; }
        }

        bool sameValue;
        protected override void OnEditValueChanged() { if (!sameValue) base.OnEditValueChanged(); }
    }

    /// <summary>A date box: text yyyy/MM/dd (EditValue the same text), a calendar on its button; with IsTenor a tenor (ON, TN, SN, 1D, 2W, 3M, 1Y) counts from BaseTime's date.</summary>
    public partial class MdtInputDateEx : ButtonEdit, System.ComponentModel.ISupportInitialize
    {
        public const string DateFormat = "yyyy/MM/dd";

        public MdtInputDateEx()
        {
            MaskBox.Leave += (s, e) => { if (IsTenor) ApplyTenor(); };
        }

        /// <summary>The currency whose calendar the date belongs to.</summary>
        public string Currency { get; set; }
        /// <summary>The date box tenors count from (this box's own date when not set).</summary>
        public MdtInputDateEx BaseTime { get; set; }
        public bool IsTenor { get; set; }

        public DateTime CurrentDate
        {
            get { return DateTime.TryParse(Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d : DateTime.Today; }
            set { EditValue = value.ToString(DateFormat, CultureInfo.InvariantCulture); }
        }

        protected override EditorButton[] DefaultButtons() { return new[] { new EditorButton(ButtonPredefines.Combo) }; }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            base.OnButtonClick(e);
            if (!Enabled || Properties.ReadOnly) return;
            var cal = new MonthCalendar { MaxSelectionCount = 1, SelectionStart = CurrentDate };
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(cal) { Padding = Padding.Empty, Margin = Padding.Empty });
            cal.DateSelected += (s, a) => { CurrentDate = a.Start; drop.Close(); };
            drop.Show(this, 0, Height);
        }

        void ApplyTenor()
        {
            var m = Regex.Match((Text ?? "").Trim().ToUpperInvariant(), @"^(ON|TN|SN|(\d+)([DWMY]))$");
            if (!m.Success) return;
            DateTime b = (BaseTime ?? this) == this ? DateTime.Today : BaseTime.CurrentDate;
            DateTime d;
            switch (m.Groups[1].Value)
            {
                case "ON": d = b.AddDays(1); break;
                case "TN": d = b.AddDays(2); break;
                case "SN": d = b.AddDays(3); break;
                default:
                    int n = int.Parse(m.Groups[2].Value);
                    string u = m.Groups[3].Value;
                    d = u == "D" ? b.AddDays(n) : u == "W" ? b.AddDays(7 * n) : u == "M" ? b.AddMonths(n) : b.AddYears(n);
                    break;
            }
            CurrentDate = d;
        }

        /// <summary>The forward panels' designers bracket the date box with BeginInit/EndInit.</summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
