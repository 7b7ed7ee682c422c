/*
 * Runs a forward-deal input panel: a tenor combo with a value-date editor, and two linked amount
 * boxes for the two currencies of a pair. The host pushes state in through valueChange (pair,
 * side, price, editable status, quotation) and gets changes back through the changedStr event, as
 * date strings "TENOR@yyyy/MM/dd" and amount strings "amount1@amount2|DealCCY". On Load the
 * currency list and the tenor-to-value-date map are built before labels, precisions and initial
 * amounts, because those steps read them. The flag pairs isTenor/isDate and
 * isEditAmount1/isEditAmount2, plus isPrecisionChange, stop each control's handler from reacting
 * to values that the other control or the code itself has just written. DealCCY ("1" or "2")
 * records which amount box was last typed into; conversions run from that box to the other one,
 * and the colours highlight it.
 */
using Brivalin.DalreTor.Plugin.Trading.Order;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class Fwds : DevExpress.XtraEditors.XtraUserControl, UImp
    {
        #region 属性

        /// <summary>
        /// Gets or sets the ICalender.
        /// </summary>
        /// <value>The ICalender.</value>
        public Brivalin.Common.Calender.ICalender ICalender { get; set; }

        /// <summary>
        /// Gets or sets the IYGCurrency.
        /// </summary>
        /// <value>The IYGCurrency.</value>
        public Brivalin.Common.YG.BaseData.IYGCurrency IYGCurrency { get; set; }

        #endregion

        #region 字段
        /// <summary>
        /// The pair
        /// </summary>
        public string pair;
        /// <summary>
        /// The side
        /// </summary>
        public int side;
        /// <summary>
        /// The amount1
        /// </summary>
        public decimal amount1;
        /// <summary>
        /// The amount2
        /// </summary>
        public decimal amount2;
        /// <summary>
        /// The price
        /// </summary>
        private decimal? price;
        /// <summary>
        /// 期限List
        /// </summary>
        public List<Ats.Model.YG.YgTerm> yt = new List<Ats.Model.YG.YgTerm>();
        /// <summary>
        /// The value date dic
        /// </summary>
        public Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// The quotation
        /// </summary>
        public int Quotation = 0;
        /// <summary>
        /// The deal CCY
        /// </summary>
        public string DealCCY = "1";
        /// <summary>
        /// The tenor
        /// </summary>
        public string tenor;
        /// <summary>
        /// The is tenor
        /// </summary>
        bool isTenor = false;
        /// <summary>
        /// The is date
        /// </summary>
        bool isDate = false;
        /// <summary>
        /// The yc list
        /// </summary>
        List<Ats.Model.YG.YgCurrency> ycList = new List<Ats.Model.YG.YgCurrency>();
        /// <summary>
        /// The m_language
        /// </summary>
        int m_language = Brivalin.Quariro.Utils.Public.EnvDef.CurrentLanguageType == Brivalin.Quariro.Utils.Public.Objects.LanguageType.中文简体 ? 0 : 1;

        /// <summary>
        /// While true, both amount EditValueChanged handlers return at once. This means any value
        /// change raised while precisions are reset neither flips DealCCY nor raises changedStr.
        /// </summary>
        bool isPrecisionChange = false;

        /// <summary>
        /// Set while inputAmount1 is the source of a write to inputAmount2 (or while setAmount
        /// writes both), so inputAmount2_EditValueChanged skips its own conversion and does not
        /// flip DealCCY to "2".
        /// </summary>
        bool isEditAmount1 = false;

        /// <summary>
        /// Mirror of isEditAmount1: set while inputAmount2 drives inputAmount1, so
        /// inputAmount1_EditValueChanged skips and leaves DealCCY alone.
        /// </summary>
        bool isEditAmount2 = false;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Fwds" /> class.
        /// </summary>
        public Fwds()
        {
            // Must run first; every following line touches controls that InitializeComponent
            // creates.
            this.InitializeComponent();
            //加载事件
            this.Load += new System.EventHandler(this.Fwds_Load);
            //加载换肤处理事件
            this.LookAndFeel.StyleChanged += new System.EventHandler(this.LookAndFeel_StyleChanged);
            // Called once by hand so the amount boxes get their colours for the current skin
            // before any StyleChanged event ever fires.
            this.LookAndFeel_StyleChanged(null, null);

            //通过代码设置高度，避免屏幕缩放比例发生变化时使用AutoHeight=false的方式设置之后失效
            InputDate1.Properties.AutoHeight = false;
            InputDate1.Height = 22;
            //设置独立右键菜单，不然会受其他输入框右键复制菜单的影响
            InputDate1.ContextMenu = new ContextMenu();
            inputAmount1.ContextMenu = new ContextMenu();
            inputAmount2.ContextMenu = new ContextMenu();
        }
        /// <summary>
        /// Looks the and feel_ style changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            inputAmountColor();
        }
        /// <summary>
        /// Handles the Load event of the Fwds control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void Fwds_Load(object sender, EventArgs e)
        {
            // Order matters: loadData fills ycList, which SetPrecision (inside setLable) reads,
            // and it builds ValueDateDic, which InitDate indexes with "SPOT".
            loadData();
            // Splits pair on '/', so by Load the host must already have set pair to a value such
            // as "USD/CNY"; a null pair or one without '/' throws here.
            setLable();
            InitAmount();
            inputAmountColor();
        }
        /// <summary>
        /// Initializes the amount.
        /// </summary>
        private void InitAmount()
        {
            // Amounts are restored only when a price is already known. Only the box for the deal
            // currency is written, and its EditValueChanged handler then works out the other side.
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
        /// <summary>
        /// Loads the data.
        /// </summary>
        private void loadData()
        {
            // Off the UI thread, the method wraps itself in the Simple delegate and runs again
            // synchronously on the UI thread through Control.Invoke; the else branch does the
            // actual work. The same pattern is used by the other marshalled methods below.
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple aa = new Ats.Foundation.Utils.Simple(this.loadData);
                base.Invoke(aa);
            }
            else
            {
                ycList = IYGCurrency.GetCurrencys();
                // setValueDateDic must run before InitDate, which reads ValueDateDic["SPOT"].
                setValueDateDic();
                InitDate();
            }
        }
        /// <summary>
        /// Setvalues the date dic.
        /// </summary>
        private void setValueDateDic()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple aa = new Ats.Foundation.Utils.Simple(this.setValueDateDic);
                base.Invoke(aa);
            }
            else
            {
                // Rebuilt from scratch on each call, so a pair change replaces every tenor date. A
                // duplicate Shortname in yt would make Add throw ArgumentException.
                ValueDateDic.Clear();
                bool isHavSpot = true;
                string isDefault = "";
                if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
                {
                    isHavSpot = false;
                }
                // TOM is preferred over TOD as the entry that a synthesized SPOT follows;
                // isDefault stays "" when neither is offered.
                if (yt.Select(po => po.Shortname).ToArray().Contains("TOM"))
                {
                    isDefault = "TOM";
                }
                else if (yt.Select(po => po.Shortname).ToArray().Contains("TOD"))
                {
                    isDefault = "TOD";
                }
                else
                {
                    // No TOM/TOD and no SPOT in yt: SPOT is added first, ahead of every listed
                    // tenor. Together with the branch in the loop, this guarantees the dictionary
                    // always has a "SPOT" key.
                    if (!isHavSpot)
                    {
                        var valdate = ValueDate(pair, "SPOT");
                        ValueDateDic.Add("SPOT", valdate);
                    }
                }
                foreach (var po in yt)
                {
                    // These tenors are never offered in the combo and get no value date.
                    if (po.Shortname == "TN" || po.Shortname == "ON" || po.Shortname == "SN")
                    {
                        continue;
                    }

                    var valuedate = ValueDate(pair, po.Shortname);
                    ValueDateDic.Add(po.Shortname, valuedate);
                    if (po.Shortname == isDefault)
                    {
                        // A SPOT absent from yt is inserted right after the TOM/TOD entry.
                        // Example: yt = [TOD, TOM, 1W] gives keys added in the order TOD, TOM,
                        // SPOT, 1W.
                        if (!isHavSpot)
                        {
                            var valSpotdate = ValueDate(pair, "SPOT");
                            ValueDateDic.Add("SPOT", valSpotdate);
                        }
                    }
                }
                comboBoxDT1.Properties.Items.Clear();
                comboBoxDT1.Properties.Items.AddRange(ValueDateDic.Keys.ToArray());
                // Reapplies a stored named tenor to the new dictionary. Setting both isDate and
                // isTenor mutes both the combo and the date handlers, so changeDate is called
                // explicitly, and only when the date really moves. tenor must be a key of the
                // rebuilt dictionary; otherwise the indexer throws KeyNotFoundException.
                if (!string.IsNullOrEmpty(tenor) && tenor != "Broken")
                {
                    isDate = true;
                    isTenor = true;
                    comboBoxDT1.Text = tenor;
                    if (ValueDateDic[tenor] != this.InputDate1.Text)
                    {
                        this.InputDate1.Text = ValueDateDic[tenor];
                        changeDate();
                    }
                    isDate = false;
                    isTenor = false;
                }
            }
        }
        /// <summary>
        /// Changes the date.
        /// </summary>
        private void changeDate()
        {
            if (changedStr != null)
            {
                // Sends "TENOR@yyyy/MM/dd", for example "1W@2014/01/23". The editor value is
                // parsed with the current culture and written in invariant form.
                changedStr(ControlAction.date, comboBoxDT1.Text + "@" + DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo));
            }
        }
        /// <summary>
        /// Changes the amount.
        /// </summary>
        private void changeAmount()
        {
            if (changedStr != null)
            {
                // Sends "amount1@amount2|DealCCY", for example "1000@6100|1". Both EditValues must
                // be non-null and parse as decimals, or decimal.Parse throws.
                changedStr(ControlAction.amount, decimal.Parse(inputAmount1.EditValue.ToString()).ToString() + "@" +
                    decimal.Parse(inputAmount2.EditValue.ToString()).ToString() + "|" + DealCCY);
            }
        }
        /// <summary>
        /// Values the date.
        /// </summary>
        /// <param name="pair">The pair.</param>
        /// <param name="period">The period.</param>
        /// <returns>System.String.</returns>
        private string ValueDate(string pair, string period)
        {
            string dealdate = "";
            string valuedate = "";
            // Today's server date as a yyyyMMdd integer, for example 20140116, is the start date
            // from which the calendar advances by the period for this pair.
            valuedate = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");
            // The resulting date is formatted as yyyy/MM/dd with invariant separators, the same
            // format the date handlers compare against.
            dealdate = ICalender.AdvanceDateSimple(pair, int.Parse(valuedate), period, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            return dealdate;
            }


        /// <summary>
        /// Initializes the date.
        /// </summary>
        private void InitDate()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple aa = new Ats.Foundation.Utils.Simple(this.InitDate);
                base.Invoke(aa);
            }
            else
            {
                // With no named tenor (empty or "Broken"), the panel falls back to SPOT, which
                // setValueDateDic always provides.
                if (string.IsNullOrEmpty(tenor) || tenor == "Broken")
                {
                    comboBoxDT1.Text = "SPOT";
                    tenor = "SPOT";
                    this.InputDate1.Text = ValueDateDic["SPOT"];
                }
            }
        }
        /// <summary>
        /// Values the change.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="str">The string.</param>
        public void valueChange(ControlAction action, object str)
        {
            // Host entry point. Casts are strict: side, setStatus and quotation throw
            // InvalidCastException unless str holds the boxed type; a non-decimal price becomes
            // null through the as cast.
            switch (action)
            {
                case ControlAction.pair:
                    pair = str as string;
                    setLable();
                    // A pair change rebuilds both the labels/precisions and the tenor dates,
                    // because value dates depend on the pair's calendar.
                    setValueDateDic();
                    break;
                case ControlAction.side:
                    side = (int)str;
                    setLable();
                    break;
                case ControlAction.price:
                    // A new price immediately reconverts the non-deal amount from the deal amount.
                    price = str as decimal?;
                    setAmount();
                    break;
                case ControlAction.setStatus:
                    setStatus((bool)str);
                    break;
                case ControlAction.quotation:
                    // Only stored; the amounts are not recomputed until the next price or amount
                    // edit.
                    Quotation = (int)str;
                    break;
            }
        }

        /// <summary>
        /// Occurs when a value of the control changes.
        /// </summary>
        public event Brivalin.DalreTor.Plugin.Trading.Order.ChangedStrDels changedStr;

        /// <summary>
        /// Sets the lable.
        /// </summary>
        private void setLable()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple aa = new Ats.Foundation.Utils.Simple(this.setLable);
                base.Invoke(aa);
            }
            else
            {
                // m_language is 0 only for Simplified Chinese; every other language gets the
                // English labels.
                if (m_language == 0)
                {
                    // labelControl10 sits before inputAmount1 and labelControl13 before
                    // inputAmount2. side 1 means the client buys currency 1 and sells currency 2,
                    // and side 2 the reverse. Any other side labels both as sell. Example:
                    // "USD/CNY" with side 1 gives "Client Buy USD:" and "Client Sell CNY:".
                    labelControl10.Text = (side == 1 ? "客户买 " : "客户卖 ") + pair.Split('/')[0] + ":";
                    labelControl13.Text = (side == 2 ? "客户买 " : "客户卖 ") + pair.Split('/')[1] + ":";
                }
                else
                {
                    labelControl10.Text = "Client" + (side == 1 ? " Buy " : " Sell ") + pair.Split('/')[0] + ":";
                    labelControl13.Text = "Client" + (side == 2 ? " Buy " : " Sell ") + pair.Split('/')[1] + ":";
                }
                SetPrecision(pair.Split('/')[0], pair.Split('/')[1]);
            }
        }

        private void SetPrecision(string ccy1, string ccy2)
        {
            // Both precisions are reset to 2 first, so a currency missing from ycList, or one with
            // null Nodecimal, keeps 2 decimals. Before loadData has run, ycList is empty and both
            // stay at 2.
            isPrecisionChange = true;
            inputAmount1.Precision = 2;
            inputAmount2.Precision = 2;
            if (!string.IsNullOrEmpty(ccy1) && !string.IsNullOrEmpty(ccy2))
            {
                foreach (Ats.Model.YG.YgCurrency po in ycList)
                {
                    if (ccy1 == po.Shortname)
                        inputAmount1.Precision = po.Nodecimal != null ? (uint)po.Nodecimal : 2;
                    // Both checks run for each currency, so a pair with the same code on both
                    // sides sets both boxes from the one entry.
                    if (ccy2 == po.Shortname)
                        inputAmount2.Precision = po.Nodecimal != null ? (uint)po.Nodecimal : 2;
                }
            }
            isPrecisionChange = false;
        }

        /// <summary>
        /// Sets the status.
        /// </summary>
        /// <param name="str">if set to <c>true</c> [string].</param>
        private void setStatus(bool str)
        {
            // true makes all four editors editable; false makes them read-only.
            this.comboBoxDT1.Properties.ReadOnly = !str;
            this.InputDate1.Properties.ReadOnly = !str;
            this.inputAmount1.Properties.ReadOnly = !str;
            this.inputAmount2.Properties.ReadOnly = !str;
        }
        /// <summary>
        /// Sets the amount.
        /// </summary>
        private void setAmount()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple aa = new Ats.Foundation.Utils.Simple(this.setAmount);
                base.Invoke(aa);
            }
            else
            {
                // Both flags are raised so neither amount handler reacts or changes DealCCY while
                // this method writes the other box.
                isEditAmount1 = true;
                isEditAmount2 = true;
                if (DealCCY == "1")
                {
                    if (price.HasValue && inputAmount1.EditValue != null)
                    {
                        // Deal in currency 1: amount2 = amount1 × price / Quotation. Example: 1000
                        // × 6.1 / 1 gives 6100. Quotation must be non-zero here; with its initial
                        // 0 the decimal division throws DivideByZeroException.
                        decimal? amountRMB = decimal.Parse(this.inputAmount1.EditValue.ToString()) * price;
                        decimal quotationValue = Quotation;
                        this.inputAmount2.Text = (amountRMB / quotationValue).ToString();
                    }
                }
                else
                {
                    // Deal in currency 2: amount1 = amount2 / price × Quotation, so a zero price
                    // is skipped. Example: 6100 / 6.1 × 1 gives 1000.
                    if (price.HasValue && price.Value != 0 && inputAmount2.EditValue != null)
                    {
                        decimal? amountRMB = decimal.Parse(this.inputAmount2.EditValue.ToString()) / price;
                        decimal quotationValue = Quotation;
                        this.inputAmount1.Text = (amountRMB * quotationValue).ToString();
                    }
                }
                // changedStr is raised only when both boxes hold text, since changeAmount parses
                // both.
                if (!string.IsNullOrEmpty(inputAmount1.Text) && !string.IsNullOrEmpty(inputAmount2.Text))
                    this.changeAmount();

                isEditAmount1 = false;
                isEditAmount2 = false;
            }
                
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboBoxDT1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void comboBoxDT1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while the date editor is choosing the combo entry, so that path does not
            // echo back.
            if (!isDate)
            {
                // isTenor keeps InputDate1_EditValueChanged from mapping the date just written
                // back to a tenor or raising a second changedStr.
                isTenor = true;
                tenor = comboBoxDT1.Text;
                // "Broken" is normally not a key, so choosing it leaves the date as is but still
                // reports "Broken@date".
                if (ValueDateDic.ContainsKey(comboBoxDT1.Text))
                {
                    this.InputDate1.EditValue = DateTime.ParseExact(ValueDateDic[comboBoxDT1.Text], "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                }
                changeDate();
                isTenor = false;
            }
        }
        /// <summary>
        /// Handles the EditValueChanged event of the InputDate1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void InputDate1_EditValueChanged(object sender, EventArgs e)
        {
            // Skipped while the combo is writing the date.
            if (!isTenor)
            {
                isDate = true;
                if (!string.IsNullOrEmpty(this.InputDate1.Text))
                {
                    try
                    {
                        string str = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                        // A date equal to a tenor's value date selects that tenor; the loop does
                        // not break, so if several tenors share the date, the last one enumerated
                        // wins. Example: with {SPOT: 2014/01/20, 1W: 2014/01/27}, 2014/01/27 gives
                        // "1W", while 2014/01/22 gives "Broken".
                        if (ValueDateDic.ContainsValue(str))
                        {
                            foreach (string date in ValueDateDic.Keys)
                            {
                                if (ValueDateDic[date].Equals(str))
                                {
                                    comboBoxDT1.Text = date;
                                }
                            }
                        }
                        else
                        {
                            comboBoxDT1.Text = "Broken";
                        }
                        tenor = comboBoxDT1.Text;
                        // Any exception here, including an unparsable date or one thrown by a
                        // changedStr subscriber, is swallowed by the empty catch, and nothing is
                        // reported.
                        changeDate();
                    }
                    catch (Exception)
                    {
                    }

                }
                isDate = false;
            }
        }
        /// <summary>
        /// Handles the EditValueChanged event of the inputAmount1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            // Ignored while SetPrecision resets precisions.
            if (isPrecisionChange) return;
            if (!isEditAmount2)
            {
                isEditAmount1 = true;
                // Typing into this box makes currency 1 the deal currency, which both setAmount's
                // direction and the highlight colours follow.
                DealCCY = "1";
                if (!string.IsNullOrEmpty(this.inputAmount1.Text))
                {
                    if (price.HasValue)
                    {
                        decimal? amountRMB = decimal.Parse(this.inputAmount1.EditValue.ToString()) * price;
                        decimal quotationValue = Quotation;
                        this.inputAmount2.Text = (amountRMB / quotationValue).ToString();
                    }
                    else
                    {
                        // Without a price the other side cannot be converted and is shown as 0.
                        this.inputAmount2.Text = "0";
                    }
                }
                else
                {
                    // Clearing the box resets both sides to 0 instead of leaving one empty, so
                    // changeAmount can still parse both.
                    inputAmount1.Text = "0";
                    inputAmount2.Text = "0";
                }
                this.changeAmount();
                // Recoloured because DealCCY may have just switched.
                inputAmountColor();
                isEditAmount1 = false;
            }
        }

        /// <summary>
        /// Handles the EditValueChanged event of the inputAmount2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            if (isPrecisionChange) return;
            if (!isEditAmount1)
            {
                isEditAmount2 = true;
                // Typing into this box makes currency 2 the deal currency.
                DealCCY = "2";
                if (!string.IsNullOrEmpty(this.inputAmount2.Text))
                {
                    // The price is a divisor here, so a zero price is treated like a missing one
                    // and amount1 is set to 0.
                    if (price.HasValue && price.Value != 0)
                    {
                        decimal? amountRMB = decimal.Parse(this.inputAmount2.EditValue.ToString()) / price;
                        decimal quotationValue = Quotation;
                        this.inputAmount1.Text = (amountRMB * quotationValue).ToString();
                    }
                    else
                    {
                        this.inputAmount1.Text = "0";
                    }
                }
                else
                {
                    inputAmount1.Text = "0";
                    inputAmount2.Text = "0";
                }
                this.changeAmount();
                inputAmountColor();
                isEditAmount2 = false;
            }
        }
        /// <summary>
        /// Inputs the amount color.
        /// </summary>
        private void inputAmountColor()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple aa = new Ats.Foundation.Utils.Simple(this.inputAmountColor);
                base.Invoke(aa);
            }
            else
            {
                // Any skin whose name ends in "Dark" gets black backgrounds; the deal-currency box
                // is marked by the #00e5e5 foreground, and the other box gets white text.
                if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                {
                    inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.Black;
                    inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.Black;
                    if (DealCCY == "1")
                    {
                        inputAmount2.Properties.Appearance.ForeColor = System.Drawing.Color.White;

                        inputAmount1.Properties.Appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml("#00e5e5");
                    }
                    else
                    {
                        inputAmount1.Properties.Appearance.ForeColor = System.Drawing.Color.White;
                        inputAmount2.Properties.Appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml("#00e5e5");
                    }
                }
                else
                {
                    // Light skins mark the deal-currency box with a pale yellow background (255,
                    // 255, 153), keep the other box white, and use black text in both.
                    if (DealCCY == "1")
                    {
                        inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                        inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.White;
                        inputAmount2.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                        inputAmount1.Properties.Appearance.ForeColor = System.Drawing.Color.Black;

                    }
                    else
                    {
                        inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                        inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.White;
                        inputAmount2.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                        inputAmount1.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
        }
    }
}
