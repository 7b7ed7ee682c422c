/*
 * A deal input panel that keeps a tenor and value date, a second date chosen as V-1 or V-2, two
 * linked amounts and two pick lists in step, and reports each change to its host through the
 * changedStr event as a ControlAction plus a string. The host pushes pair, side, price, quotation
 * and read-only state in through valueChange. On Load the control pulls currencies and builds
 * tenor-to-date and V-1/V-2 tables from the calendar and holiday services. Because each editor's
 * change handler writes into its partner editor, paired bool flags are raised around those writes
 * so the partner's handler skips instead of echoing back. pair, IYGCurrency and ICalender must be
 * set before Load, since loading splits pair on '/' and queries both services.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.Common.Calender;
using Ats.Pingo.Common;
using Brivalin.Common.YG.BaseData;
using DevExpress.LookAndFeel;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Common.Core;
using Ats.Model.YG;
using Brivalin.Quariro.Utils.UI.Dialog;
using System.Linq;
using System.Globalization;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Public.Objects;
using Ats.Foundation.Utils;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    /// <summary>
    /// 远期
    /// </summary>
    public partial class Ndfs : XtraUserControl, UImp
    {

        /// <summary>
        /// Replaced in Ndfs_Load by the object resolved from SpringHelper, so a value assigned
        /// before Load does not survive; setFixingSource reads this field directly.
        /// </summary>
        private IFXCDealBLLService iFXCDealBLLService;

        public IFXCDealBLLService IFXCDealBLLService
        {
            get { return iFXCDealBLLService; }
            set { iFXCDealBLLService = value; }
        }

        /// <summary>
        /// Must be set before Load: loadData calls GetCurrencys on it to fill ycList, which
        /// SetPrecision searches for decimal places.
        /// </summary>
        public IYGCurrency IYGCurrency { get; set; }

        /// <summary>
        /// Must be set before Load: ValueDate asks it for every tenor's value date.
        /// </summary>
        public ICalender ICalender { get; set; }


        /// <summary>
        /// Terms from which setValueDateDic builds the tenor list; Shortname values must be
        /// distinct, because each one is added to ValueDateDic with Add, which throws on a
        /// duplicate key.
        /// </summary>
        public List<YgTerm> yt = new List<YgTerm>();

        /// <summary>
        /// Maps tenor short names to value dates as yyyy/MM/dd strings; the same format is parsed
        /// back with ParseExact and compared as text in InputDate1_EditValueChanged.
        /// </summary>
        public Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// Holds the keys V-1 and V-2 once setFixingDate succeeds; InitDate, comboBoxEdit3 and its
        /// handlers read from it.
        /// </summary>
        private Dictionary<string, string> ValueFixingDateDic = new Dictionary<string, string>();

        public string pair;
        public int Quotation;
        public int side;
        /// <summary>
        /// "1" when the first currency's amount was entered last, "2" for the second; it picks
        /// which amount setAmount derives from and which editor inputAmountColor highlights.
        /// </summary>
        public string DealCCY = "1";

        /// <summary>
        /// Only InitAmount reads these; the shown edit handlers do not write them back.
        /// </summary>
        public decimal amount1;
        public decimal amount2;

        /// <summary>
        /// Current tenor text, or "Broken" when the value date matches no tenor; a preset value
        /// decides in setValueDateDic and InitDate whether the 1M default is applied.
        /// </summary>
        public string tenor;
        /// <summary>
        /// Null means no rate: amount edits then put 0 in the other editor, and setAmount does
        /// nothing.
        /// </summary>
        private decimal? price;
        /// <summary>
        /// isTenor is true while a tenor choice writes InputDate1, so InputDate1_EditValueChanged
        /// skips; isDate is true while a date edit writes comboBoxDT1, so
        /// comboBoxDT1_SelectedIndexChanged skips.
        /// </summary>
        private bool isTenor = false;
        private bool isDate = false;
        /// <summary>
        /// The same pairing for comboBoxEdit3 and mdtInputDateEx1: isInputDate2 silences the
        /// combo's handler, isTenor2 silences the date editor's handler.
        /// </summary>
        private bool isInputDate2 = false;
        private bool isTenor2 = false;
        private List<YgCurrency> ycList = new List<YgCurrency>();

        /// <summary>
        /// 0 selects Chinese label text and 1 English, chosen once in the constructor.
        /// </summary>
        private int m_language;
        /// <summary>
        /// True only while SetPrecision changes editor precision, so both amount handlers return at
        /// once during that change.
        /// </summary>
        private bool isPrecisionChange = false;


        public Ndfs()
        {
            InitializeComponent();
            this.Load += new EventHandler(Ndfs_Load);
            LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            // Applies the skin colours right away, since StyleChanged only fires on later skin
            // changes.
            this.LookAndFeel_StyleChanged(null, null);
            // InputDate1 gets a fixed height of 22 instead of automatic height.
            InputDate1.Properties.AutoHeight = false;
            InputDate1.Height = 22;
            inputAmount1.ContextMenu = new ContextMenu();
            inputAmount2.ContextMenu = new ContextMenu();
            InputDate1.ContextMenu = new ContextMenu();
            mdtInputDateEx1.ContextMenu = new ContextMenu();
            m_language = EnvDef.CurrentLanguageType == LanguageType.CHS ? 0 : 1;
        }

        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            inputAmountColor();
        }

        private void Ndfs_Load(object sender, EventArgs e)
        {
            // The service is resolved first because setFixingSource below queries it for pair
            // keys.
            this.IFXCDealBLLService = SpringHelper.GetObject<IFXCDealBLLService>("FXCDealBLLService");
            // Order matters: loadData fills ycList before setLable sets precision from it.
            loadData();
            setLable();
            inputAmountColor();
            setFixingSource(pair);
            InitAmount();
        }

        private void InitAmount()
        {
            // Runs only when a price was pushed before Load; it writes the preset amount of the
            // dealt side into its editor, whose edit handler then derives the other amount.
            if (price.HasValue)
            {
                if (DealCCY == "1")
                {
                    inputAmount1.Text = amount1.ToString();
                }
                else
                {
                    inputAmount2.Text = amount2.ToString();
                }
            }
        }


        private void loadData()
        {
            // Like the other methods that test InvokeRequired, it re-runs itself on the UI thread
            // through Invoke with a Simple delegate, because every step touches controls.
            if (this.InvokeRequired)
            {
                Simple sm = new Simple(loadData);
                this.Invoke(sm);
            }
            else
            {
                ycList = IYGCurrency.GetCurrencys();
                // setValueDateDic must build ValueDateDic before InitDate reads its 1M entry;
                // comboBoxEdit3's items are taken from ValueFixingDateDic only after the value
                // date is set, so they are whatever setFixingDate left there.
                setValueDateDic();
                InitDate();
                setSettlementCCY();

                this.comboBoxEdit3.Properties.Items.Clear();
                this.comboBoxEdit3.Properties.Items.AddRange(ValueFixingDateDic.Keys.ToArray());
            }

        }

        private void setValueDateDic()
        {
            if (this.InvokeRequired)
            {
                Simple sm = new Simple(setValueDateDic);
                this.Invoke(sm);
            }
            else
            {
                ValueDateDic.Clear();
                bool isSpot = true;
                string period = "";
                // SPOT is inserted even when yt lacks it: right after TOM if present, otherwise
                // after TOD, otherwise first. Example: yt = TOD, TOM, 1W, 1M gives keys TOD, TOM,
                // SPOT, 1W, 1M; yt = 1W, 1M gives SPOT, 1W, 1M.
                if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
                {
                    isSpot = false;
                }
                if (yt.Select(po => po.Shortname).ToArray().Contains("TOM"))
                {
                    period = "TOM";
                }
                else if (yt.Select(po => po.Shortname).ToArray().Contains("TOD"))
                {
                    period = "TOD";
                }
                else
                {
                    if (!isSpot)
                    {
                        string value = ValueDate(pair, "SPOT");
                        ValueDateDic.Add("SPOT", value);
                    }
                }

                foreach (YgTerm po in yt)
                {
                    // TN, ON and SN never become tenor entries.
                    if (po.Shortname == "TN" || po.Shortname == "ON" || po.Shortname == "SN")
                    {
                        continue;
                    }
                    // Each date comes from ValueDate, so every entry is counted from today's
                    // server date.
                    string value = ValueDate(pair, po.Shortname);
                    ValueDateDic.Add(po.Shortname, value);
                    if (po.Shortname == period)
                    {
                        if (!isSpot)
                        {
                            string value1 = ValueDate(pair, "SPOT");
                            ValueDateDic.Add("SPOT", value1);
                        }
                    }
                }
                this.comboBoxDT1.Properties.Items.Clear();
                comboBoxDT1.Properties.Items.AddRange(ValueDateDic.Keys.ToArray());

                // A preset tenor other than Broken is shown with both guard flags raised, so
                // neither the combo nor the date handler runs; the follow-up steps are then called
                // directly, and only when the date actually differs. tenor must be a key here, or
                // the indexer throws.
                if (!String.IsNullOrEmpty(tenor) && tenor != "Broken")
                {
                    isDate = true;
                    isTenor = true;
                    comboBoxDT1.Text = tenor;
                    if (ValueDateDic[tenor] != InputDate1.Text)
                    {
                        InputDate1.Text = ValueDateDic[tenor];
                        setFixingDate();
                        setFixingDateValue();
                        changeDate();
                    }
                    isDate = false;
                    isTenor = false;
                }
            }
        }

        private void changeDate()
        {
            //yyyy/MM/dd
            if (changedStr != null)
            {
                // Sends the tenor text and the value date joined by '@', the date as yyyy/MM/dd,
                // e.g. "3M@" followed by the date; InputDate1.EditValue must hold a parseable
                // date.
                changedStr(ControlAction.date, (comboBoxDT1.Text + "@" + DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo)));
            }
        }

        private void changeAmount()
        {
            if (changedStr != null)
            {
                // Sends "amount1@amount2|DealCCY", e.g. "1000@6500|1"; both editors must hold
                // decimal values, since EditValue is parsed directly.
                changedStr(ControlAction.amount, (decimal.Parse(inputAmount1.EditValue.ToString()).ToString() + "@" + decimal.Parse(inputAmount2.EditValue.ToString()).ToString() + "|" + DealCCY));
            }
        }

        private void changeFixSource()
        {
            if (changedStr != null)
            {
                // Sends comboBoxEdit1's text as shown.
                changedStr(ControlAction.fixSoucre, comboBoxEdit1.Text);
            }
        }
        private void changeFixCCY()
        {
            if (changedStr != null)
            {
                changedStr(ControlAction.fixCCY, comboBoxCCY.Text);
            }
        }

        private void changeFixDate()
        {
            //yyyy/MM/dd
            if (changedStr != null)
            {
                // Same '@' layout as changeDate: V-1, V-2 or Other, then the date from
                // mdtInputDateEx1.
                changedStr(ControlAction.fixDate, comboBoxEdit3.Text + "@" + DateTime.Parse(mdtInputDateEx1.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo));
            }
        }

        private void setFixingDate()
        {
            if (this.InvokeRequired)
            {
                Simple sm = new Simple(setFixingDate);
                this.Invoke(sm);
            }
            else
            {
                try
                {
                    DateTime newDate = DateTime.Now;
                    // A value that does not parse leaves ValueFixingDateDic unchanged.
                    if (DateTime.TryParse(InputDate1.EditValue.ToString(), out newDate))
                    {
                        ValueFixingDateDic.Clear();
                        string v1 = "";
                        string v2 = "";
                        // V-1 is the last non-holiday day before the value date and V-2 the last
                        // non-holiday day before V-1; if the day before the value date is a
                        // holiday and the day before that is not, V-1 lands two days back and V-2
                        // at least three.
                        newDate = newDate.AddDays(-1);
                        v1 = checkIsHoliday(newDate.ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo));

                        newDate = DateTime.Parse(v1);
                        newDate = newDate.AddDays(-1);
                        v2 = checkIsHoliday(newDate.ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo));

                        ValueFixingDateDic.Clear();
                        ValueFixingDateDic.Add("V-1", v1);
                        ValueFixingDateDic.Add("V-2", v2);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in this rebuild, for example from the holiday service, shows
                    // an info message box instead of propagating.
                    MsgBox.InfoMsgBox("加载错误，请重新打开交易单");
                }
            }
        }

        private string checkIsHoliday(string date)
        {
            string returnDate = date;
            // Steps back one day per recursion while CommonServer.IsHoliday reports a holiday for
            // pair, so the depth equals the run of consecutive holidays; the date goes to the
            // service as an int with the slashes removed.
            if (CommonServer.IsHoliday(pair, int.Parse(date.Replace("/", ""))))
            {
                DateTime newDate = DateTime.Parse(date);
                newDate = newDate.AddDays(-1);
                returnDate = checkIsHoliday(newDate.ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo));
            }
            return returnDate;
        }

        string ValueDate(string pair, string period)
        {
            string returnDate = "";

            string TradeDate = "";
            // The trade date is today's server time rather than the local clock, passed on as an
            // int yyyyMMdd.
            TradeDate = DateTimeEx.ServerTime.ToString("yyyyMMdd");

            // Formatted with the invariant culture so the slash separators stay fixed and the
            // ParseExact calls elsewhere can read it back.
            returnDate = ICalender.AdvanceDateSimple(pair, int.Parse(TradeDate), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);

            return returnDate;
        }

        private void InitDate()
        {
            if (this.InvokeRequired)
            {
                Simple sm = new Simple(InitDate);
                this.Invoke(sm);
            }
            else
            {
                // Applies the 1M default when no tenor was preset or it is SPOT or Broken, so a
                // preset SPOT already shown by setValueDateDic is replaced here; ValueDateDic must
                // hold 1M.
                if (String.IsNullOrEmpty(tenor) || tenor == "SPOT" || tenor == "Broken")
                {
                    comboBoxDT1.Text = "1M";
                    InputDate1.Text = ValueDateDic["1M"];
                }
                // V-2 is selected every time; the indexer needs ValueFixingDateDic to hold V-2
                // already, and only setFixingDate adds it.
                comboBoxEdit3.Text = "V-2";
                mdtInputDateEx1.Text = ValueFixingDateDic["V-2"];
            }
        }

        /// <summary>
        /// Entry point for the host. side, quotation and setStatus need a boxed int or bool, or the
        /// cast throws; a price that is not a decimal becomes null, which setAmount ignores.
        /// </summary>
        public void valueChange(ControlAction action, object str)
        {
            switch (action)
            {
                case ControlAction.pair:
                    // A new pair refreshes labels and precision, the settlement list, the tenor
                    // dates and the source list, in that order.
                    pair = str as string;
                    setLable();
                    setSettlementCCY();
                    setValueDateDic();
                    setFixingSource(pair);
                    break;
                case ControlAction.side:
                    side = (int)str;
                    setLable();
                    break;
                case ControlAction.price:
                    price = str as decimal?;
                    setAmount();
                    break;
                case ControlAction.setStatus:
                    setStatus((bool)str);
                    break;
                case ControlAction.quotation:
                    // Stored only; it takes effect at the next amount computation.
                    Quotation = (int)str;
                    break;
            }

        }

        private void setStatus(bool str)
        {
            // All eight editors are toggled together; the labels are untouched.
            comboBoxDT1.Properties.ReadOnly = !str;
            InputDate1.Properties.ReadOnly = !str;
            inputAmount1.Properties.ReadOnly = !str;
            inputAmount2.Properties.ReadOnly = !str;
            comboBoxEdit3.Properties.ReadOnly = !str;
            mdtInputDateEx1.Properties.ReadOnly = !str;
            comboBoxEdit1.Properties.ReadOnly = !str;
            comboBoxCCY.Properties.ReadOnly = !str;
        }

        private void setLable()
        {
            if (this.InvokeRequired)
            {
                Simple sm = new Simple(setLable);
                this.Invoke(sm);
            }
            else
            {
                // side 1 labels the first currency as client buy and the second as client sell,
                // side 2 the reverse, and any other side shows sell on both; pair must contain
                // '/', or index 1 throws.
                if (m_language == 0)
                {
                    this.labelControl12.Text = (side == 1 ? "客户买 " : "客户卖 ") + pair.Split('/')[0] + ":";
                    this.labelControl11.Text = (side == 2 ? "客户买 " : "客户卖 ") + pair.Split('/')[1] + ":";
                }
                else
                {
                    this.labelControl12.Text = "Client" + (side == 1 ? " Buy " : " Sell ") + pair.Split('/')[0] + ":";
                    this.labelControl11.Text = "Client" + (side == 2 ? " Buy " : " Sell ") + pair.Split('/')[1] + ":";
                }
                // 设置精度
                SetPrecision(pair.Split('/')[0], pair.Split('/')[1]);
            }
        }


        // 设置精度
        private void SetPrecision(string ccy1, string ccy2)
        {
            // Both editors drop back to 2 decimals first; a currency missing from ycList or with a
            // null Nodecimal keeps 2.
            isPrecisionChange = true;
            this.inputAmount1.Precision = 2;
            this.inputAmount2.Precision = 2;
            if (!string.IsNullOrEmpty(ccy1) && !string.IsNullOrEmpty(ccy2))
            {
                foreach (YgCurrency yqc in ycList)
                {
                    if (ccy1 == yqc.Shortname) this.inputAmount1.Precision = yqc.Nodecimal == null ? 2u : Convert.ToUInt32(yqc.Nodecimal);
                    if (ccy2 == yqc.Shortname) this.inputAmount2.Precision = yqc.Nodecimal == null ? 2u : Convert.ToUInt32(yqc.Nodecimal);
                }
            }
            isPrecisionChange = false;
        }

        private void setAmount()
        {
            if (this.InvokeRequired)
            {
                Simple sm = new Simple(setAmount);
                this.Invoke(sm);
            }
            else
            {
                // Both flags are raised so neither amount handler reacts to the text written here.
                isEditAmount1 = true;
                isEditAmount2 = true;
                if (DealCCY == "1")
                {
                    // First currency dealt: amount2 = amount1 × price ÷ Quotation, e.g. 1000 × 6.5
                    // ÷ 1 = 6500; Quotation must not be zero.
                    if (price.HasValue && inputAmount1.EditValue != null)
                    {
                        inputAmount2.Text = ((decimal)decimal.Parse(inputAmount1.EditValue.ToString()) * price / (decimal)Quotation).ToString();
                    }
                }
                else
                {
                    // Second currency dealt: amount1 = amount2 ÷ price × Quotation, e.g. 6500 ÷
                    // 6.5 × 1 = 1000; a zero price skips the division.
                    if (price.HasValue && price.Value != 0 && inputAmount2.EditValue != null)
                    {
                        inputAmount1.Text = ((decimal)decimal.Parse(inputAmount2.EditValue.ToString()) / price * (decimal)Quotation).ToString();
                    }
                }
                // Reported only when both editors show text.
                if (string.IsNullOrEmpty(inputAmount1.Text) == false && string.IsNullOrEmpty(inputAmount2.Text) == false) changeAmount();
                isEditAmount1 = false;
                isEditAmount2 = false;
            }
        }



        private void setSettlementCCY()
        {
            if (this.InvokeRequired)
            {
                Simple sm = new Simple(setSettlementCCY);
                this.Invoke(sm);
            }
            else
            {
                // Lists the pair's two currencies and selects the first by default.
                comboBoxCCY.Properties.Items.Clear();
                this.comboBoxCCY.Properties.Items.AddRange(pair.Split('/'));
                comboBoxCCY.SelectedIndex = 0;
            }
        }

        private void setFixingSource(string pair)
        {
            comboBoxEdit1.Properties.Items.Clear();
            // With no pair keys the list stays empty with no selection; a null Quoteinstrument
            // becomes an empty entry.
            List<YgPairkeys> pairkeys = iFXCDealBLLService.SelectYgPairkeysByPair(pair);
            if (pairkeys.Count > 0)
            {
                comboBoxEdit1.Properties.Items.AddRange(pairkeys.Select(obj => obj.Quoteinstrument == null ? "" : obj.Quoteinstrument).ToArray());
                comboBoxEdit1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Each change method checks for null first, because the event is null while nothing has
        /// subscribed.
        /// </summary>
        public event Brivalin.DalreTor.Plugin.Trading.Order.ChangedStrDels changedStr;

        private void comboBoxDT1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips while InputDate1's handler writes the tenor text; isTenor stops the date write
            // below from being mapped back. A text that is not a key, such as Broken, keeps the
            // date but still rebuilds V-1/V-2 and reports.
            if (!isDate)
            {
                isTenor = true;
                tenor = comboBoxDT1.Text;
                if (ValueDateDic.ContainsKey(comboBoxDT1.Text))
                {
                    InputDate1.EditValue = DateTime.ParseExact(ValueDateDic[comboBoxDT1.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                }
                else
                {
                }
                // Order matters: the V-1/V-2 table is rebuilt from the new value date before the
                // chosen entry is copied into mdtInputDateEx1, and then the date is reported.
                setFixingDate();
                setFixingDateValue();
                changeDate();
                isTenor = false;
            }
        }

        private void InputDate1_EditValueChanged(object sender, EventArgs e)
        {
            // Maps a typed date back to its tenor name; isDate stops the combo write from
            // re-running comboBoxDT1's handler.
            if (!isTenor)
            {
                isDate = true;
                if (!string.IsNullOrEmpty(InputDate1.Text))
                {
                    try
                    {
                        string value = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                        if (ValueDateDic.ContainsValue(value))
                        {
                            // When several tenors share the date, the loop keeps overwriting, so
                            // the last key enumerated wins, e.g. TOM and SPOT on the same day.
                            foreach (string key in ValueDateDic.Keys)
                            {
                                if (ValueDateDic[key].Equals(value))
                                {
                                    comboBoxDT1.Text = key;
                                }
                            }
                        }
                        else
                        {
                            // A date that matches no tenor is marked Broken, which in turn becomes
                            // tenor.
                            comboBoxDT1.Text = "Broken";
                        }
                        tenor = comboBoxDT1.Text;
                        setFixingDate();
                        setFixingDateValue();
                        changeDate();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                isDate = false;
            }
        }


        private void setFixingDateValue()
        {
            // Re-applies the current V-1/V-2 choice after the table changes; Other is not a key,
            // so a typed date is kept. isInputDate2 stops comboBoxEdit3's handler if
            // mdtInputDateEx1's handler renames the choice during this write.
            if (ValueFixingDateDic.ContainsKey(comboBoxEdit3.Text))
            {
                isInputDate2 = true;
                mdtInputDateEx1.EditValue = DateTime.ParseExact(ValueFixingDateDic[comboBoxEdit3.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);

                isInputDate2 = false;
            }
        }

        private void mdtInputDateEx1_EditValueChanged(object sender, EventArgs e)
        {
            // Skipped while comboBoxEdit3's handler writes the date; otherwise names the date V-1
            // or V-2 if it matches one, else Other, and reports it, with isInputDate2 stopping the
            // name write from bouncing back.
            if (!isTenor2)
            {
                isInputDate2 = true;
                if (!string.IsNullOrEmpty(mdtInputDateEx1.Text))
                {
                    try
                    {
                        string value = DateTime.Parse(mdtInputDateEx1.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                        if (ValueFixingDateDic.ContainsValue(value))
                        {
                            foreach (string key in ValueFixingDateDic.Keys)
                            {
                                if (ValueFixingDateDic[key].Equals(value))
                                {
                                    comboBoxEdit3.Text = key;
                                }
                            }
                        }
                        else
                        {
                            comboBoxEdit3.Text = "Other";
                        }
                        changeFixDate();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                isInputDate2 = false;
            }
        }

        private void comboBoxEdit3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while the date handler renames the choice; isTenor2 stops the date write
            // here from being remapped.
            if (!isInputDate2)
            {
                isTenor2 = true;
                if (ValueFixingDateDic.ContainsKey(comboBoxEdit3.Text))
                {
                    mdtInputDateEx1.EditValue = DateTime.ParseExact(ValueFixingDateDic[comboBoxEdit3.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                }
                else
                {
                }
                changeFixDate();
                isTenor2 = false;
            }
        }
        /// <summary>
        /// True while inputAmount1's handler writes inputAmount2, so inputAmount2's handler skips;
        /// isEditAmount2 works the other way.
        /// </summary>
        bool isEditAmount1 = false;
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            if (isPrecisionChange) return;
            if (!isEditAmount2)
            {
                isEditAmount1 = true;
                // The first currency becomes the dealt side as soon as its editor changes.
                DealCCY = "1";
                if (!string.IsNullOrEmpty(inputAmount1.Text))
                {
                    // Without a price the counter amount shows 0; clearing the editor resets both
                    // amounts to 0.
                    if (price.HasValue)
                    {
                        inputAmount2.Text = ((decimal)decimal.Parse(inputAmount1.EditValue.ToString()) * price / (decimal)Quotation).ToString();
                    }
                    else
                    {
                        inputAmount2.Text = "0";
                    }
                }
                else
                {
                    inputAmount1.Text = "0";
                    inputAmount2.Text = "0";
                }
                // Reported and recoloured after every edit, since DealCCY may have flipped.
                changeAmount();
                inputAmountColor();
                isEditAmount1 = false;
            }
        }

        bool isEditAmount2 = false;

        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            if (isPrecisionChange) return;
            if (!isEditAmount1)
            {
                isEditAmount2 = true;
                // Mirror of inputAmount1's handler: the second currency becomes dealt, and a
                // missing or zero price gives 0 instead of dividing.
                DealCCY = "2";
                if (!string.IsNullOrEmpty(inputAmount2.Text))
                {
                    if (price.HasValue && price.Value != 0)
                    {
                        inputAmount1.Text = ((decimal)decimal.Parse(inputAmount2.EditValue.ToString()) / price * (decimal)Quotation).ToString();
                    }
                    else
                    {
                        inputAmount1.Text = "0";
                    }
                }
                else
                {
                    inputAmount1.Text = "0";
                    inputAmount2.Text = "0";
                }
                changeAmount();
                inputAmountColor();
                isEditAmount2 = false;
            }
        }

        private void inputAmountColor()
        {
            if (this.InvokeRequired)
            {
                Simple sm = new Simple(inputAmountColor);
                this.Invoke(sm);
            }
            else
            {
                // Skins whose name ends in Dark get black backgrounds, white text and a fixed
                // highlight text colour on the dealt amount; other skins mark the dealt amount
                // with a pale yellow background and use black text on both.
                if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                {
                    inputAmount1.Properties.Appearance.BackColor = Color.Black;
                    inputAmount2.Properties.Appearance.BackColor = Color.Black;
                    if (DealCCY == "1")
                    {
                        inputAmount2.Properties.Appearance.ForeColor = Color.White;
                        inputAmount1.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                    }
                    else
                    {
                        inputAmount1.Properties.Appearance.ForeColor = Color.White;
                        inputAmount2.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                    }
                }
                else
                {
                    if (DealCCY == "1")
                    {
                        inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                        inputAmount2.Properties.Appearance.BackColor = Color.White;
                        inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                        inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                    }
                    else
                    {
                        inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                        inputAmount1.Properties.Appearance.BackColor = Color.White;
                        inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                        inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                    }
                }
            }
        }

        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reports the chosen source, including the default selection made by setFixingSource.
            changeFixSource();
        }

        private void comboBoxCCY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reports the chosen settlement currency, including the default selection made by
            // setSettlementCCY.
            changeFixCCY();
        }
    }
}
