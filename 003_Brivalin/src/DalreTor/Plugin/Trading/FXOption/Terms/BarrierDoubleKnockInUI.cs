/*
 * Edits the terms of a double knock-in barrier FX option, mirroring the first side of a shared
 * FXOptionOrder into editors and writing edits back to it. Assigning FXOptionOrder stores the
 * order and runs cal, which fills the editors while the trigger flag is set so that most change
 * handlers skip their work. Reading FXOptionOrder runs getOrder, which copies every editor back
 * into order.NoSides[0]. Between those two points, event handlers update single fields and raise
 * onTermsValueChanged. ValidateValues runs the field and date checks, and each check marks errors
 * through its own DXErrorProvider. An order with at least one side must be assigned before any
 * handler or pair change runs, because nearly every path reads order.NoSides[0].
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.Quariro.Utils.Public.Objects;
using Ats.Foundation.Utils;
using Brivalin.Quariro.Utils.Public;
using Ats.Pingo.Common;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Terms
{
    public partial class BarrierDoubleKnockInUI : AbstractOptionTerms
    {
        /// <summary>
        /// Service used for pair marks, the quanto currency list and date advancing. It must be set
        /// before the first non-null order is assigned, because cal calls BindQuanto and
        /// setCauseByPair through it.
        /// </summary>
        public IOptionBLLService IOptionBLLService { get; set; }

        /// <summary>
        /// Only builds the designer controls. No order is loaded until FXOptionOrder is set, so
        /// handlers that touch order must not fire before then.
        /// </summary>
        public BarrierDoubleKnockInUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backed by the group field, which starts as "Barrier".
        /// </summary>
        public override string Group
        {
            get
            {
                return group;
            }
            set
            {
                group = value;
            }
        }
        /// <summary>
        /// Backed by the type field, which starts as "Double Knock In". getOrder stamps this value
        /// into OrdType.
        /// </summary>
        public override string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        /// <summary>
        /// Returns the same order object the caller assigned, not a copy. Every read overwrites its
        /// first side with the current editor values.
        /// </summary>
        public override FXOptionOrder FXOptionOrder
        {
            get
            {
                // Refreshing first means the caller also gets fields that no handler writes back,
                // such as cut time, reference market and call/put.
                getOrder();
                return order;
            }
            set
            {
                order = value;
                // Loads the new order into the editors. If value is null, only the quanto list is
                // loaded.
                cal();
            }
        }
        #region FXOrderSetValue

        /// <summary>
        /// Writes all editor state into order.NoSides[0]. A radio group with no selection (index
        /// -1) leaves the matching order field at its previous value.
        /// </summary>
        private void getOrder()
        {
            order.OrdType = type;
            //Currency and settlement currency
            if (rgCallPutCur.SelectedIndex == 0)
            {
                // Index 0 makes the first item the currency and the second item Currency2. With
                // items EUR and USD, index 0 gives Currency EUR and Currency2 USD, and index 1
                // swaps them.
                order.NoSides[0].Currency = rgCallPutCur.Properties.Items[0].Description;
                order.NoSides[0].Currency2 = rgCallPutCur.Properties.Items[1].Description;
            }
            else if (rgCallPutCur.SelectedIndex == 1)
            {
                order.NoSides[0].Currency = rgCallPutCur.Properties.Items[1].Description;
                order.NoSides[0].Currency2 = rgCallPutCur.Properties.Items[0].Description;
            }
            //Put Or Call
            if (rgCallPut.SelectedIndex == 0)
            {
                // Index 0 maps to "C" and index 1 maps to "P", the same codes setCallPut reads
                // back.
                order.NoSides[0].PutOrCall = "C";
            }
            else if (rgCallPut.SelectedIndex == 1)
            {
                order.NoSides[0].PutOrCall = "P";
            }
            //Quanto
            order.NoSides[0].IsQuanto = ceQuant.Checked;
            // QuantoCurrency is overwritten only while quanto is checked. Otherwise the order
            // keeps whatever quanto currency it already held.
            if (order.NoSides[0].IsQuanto)
            {
                order.NoSides[0].QuantoCurrency = comboQuanto.Text;
            }
            //Reference Mkt
            order.NoSides[0].ReferenceMkt = textMkt.Text;
            //Maturity Month Year
            order.NoSides[0].MaturityMonthYear = mdtInputDateEx1.Text.Replace("/", "");
            // Delivery Date
            order.NoSides[0].DeliveryDate = mdtInputDateEx2.Text.Replace("/", "");
            //premium date
            order.NoSides[0].PremiumDate = mdtInputDateEx3.Text.Replace("/", "");
            //Cut time
            order.NoSides[0].CutTime = comboTime.Text.Replace(":", "");
            //Cut timezone
            order.NoSides[0].CutoffTimeZone = comboCcy.Text;
            //settlemethod
            order.NoSides[0].SettlMethod = checkEdit2.Checked ? "F" : "N";
            //Notiomal Currency
            if (!order.NoSides[0].IsQuanto)
            {
                // Without quanto, the notional currency is the selected item's description. With
                // items EUR and USD, index 1 gives USD.
                if (rgNotional.SelectedIndex == 0)
                {
                    order.NoSides[0].LastQtyCurrency = rgNotional.Properties.Items[0].Description;
                }
                else if (rgNotional.SelectedIndex == 1)
                {
                    order.NoSides[0].LastQtyCurrency = rgNotional.Properties.Items[1].Description;
                }
            }
            else
            {
                // With quanto, the notional currency always follows the quanto currency, whatever
                // rgNotional shows.
                order.NoSides[0].LastQtyCurrency = order.NoSides[0].QuantoCurrency;
            }
            //Notional
            decimal notional = 0;
            // Unparsable notional, rebate or strike text leaves the order's previous value.
            if (decimal.TryParse(ibNotional.Text, out notional))
            {
                // For example, text "1,000,000" parses under a culture with comma grouping, while
                // an empty box leaves OrderQty unchanged.
                order.NoSides[0].OrderQty = notional;
            }
            //Rebate
            decimal rebate = 0;
            // The rebate is read from the visible text, not from EditValue.
            if (decimal.TryParse(inputRebate.Text, out rebate))
            {
                order.NoSides[0].BarrierRebate = rebate;
            }
            //Strike
            decimal strike = 0;
            // The strike is read through EditValue, so the stored value does not depend on the
            // custom display text set in spinStrike_CustomDisplayText.
            if (decimal.TryParse(spinStrike.EditValue.ToString(), out strike))
            {
                order.NoSides[0].StrikePrice = strike;
            }
            //Barrier
            order.NoSides[0].Barrier = decimal.Parse(spinUpBarrier.EditValue.ToString());
            // The window fields have no editor on this control, so they are blanked on every read.
            order.NoSides[0].BarrierWindowsType = "";
            order.NoSides[0].BarrierWindowsDate = "";
            // decimal.Parse throws on text that is not a number, unlike the TryParse calls used
            // for notional, rebate and strike.
            order.NoSides[0].BarrierDown = decimal.Parse(spinDownBarrier.EditValue.ToString());
            order.NoSides[0].ExerciseStyle = "";
            order.NoSides[0].Comments = "";
            // The down rebate and barrier type are always reset to zero for this product.
            order.NoSides[0].BarrierDownRebate = 0;
            order.NoSides[0].BarrierType = 0;
            order.NoSides[0].OneTouchType = "";
        }
        #endregion

        #region AbstractOptionTerms实现

        /// <summary>
        /// Enables or disables the whole control together with all its child editors.
        /// </summary>
        public override void setEnable(bool flag)
        {
            Enabled = flag;
        }

        /// <summary>
        /// When flag is true, only the rebate input is re-enabled. When flag is false, every term
        /// editor including the rebate is disabled.
        /// </summary>
        public override void setEnable1(bool flag)
        {
            if (InvokeRequired)
            {
                // Invoke blocks until the UI thread has run this same method with the same flag.
                SimpleBool b = new SimpleBool(setEnable1);
                Invoke(b,new object[]{flag});
            }
            else
            {
                // On true, editors that were disabled earlier stay disabled. Only inputRebate
                // changes.
                if (flag)
                {
                    inputRebate.Enabled = true;
                }
                else
                {
                    //CallPutCur
                    rgCallPutCur.Enabled = false;
                    //Call Put
                    rgCallPut.Enabled = false;
                    //Quanto
                    ceQuant.Enabled = false;
                    //CurrencyQuanto
                    comboQuanto.Enabled = false;
                    //Strike
                    spinStrike.Enabled = false;
                    //市场
                    textMkt.Enabled = false;
                    //Maturity
                    mdtInputDateEx1.Enabled = false;
                    // Delivery
                    mdtInputDateEx2.Enabled = false;
                    //Premium
                    mdtInputDateEx3.Enabled = false;
                    //Cut Time
                    comboTime.Enabled = false;
                    //Cut In
                    comboCcy.Enabled = false;
                    //UpTrigger
                    spinUpBarrier.Enabled = false;
                    //DownTrigger
                    spinDownBarrier.Enabled = false;
                    //Notional Cur
                    rgNotional.Enabled = false;
                    //Notional Amount
                    ibNotional.Enabled = false;
                    //Settlement
                    checkEdit2.Enabled = false;
                    // The two settlement boxes are always switched together because their handlers
                    // keep them as opposites.
                    checkEdit3.Enabled = false;
                    //UpRebate
                    inputRebate.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Locks every term editor except the two settlement check boxes, which it enables. After
        /// this runs, only the settlement method can still be changed.
        /// </summary>
        public override void OnChange()
        {
            if (InvokeRequired)
            {
                // Re-runs on the UI thread and waits for it to finish.
                Action b = new Action(OnChange);
                Invoke(b);
            }
            else
            {
                //CallPutCur
                rgCallPutCur.Enabled = false;
                //Call Put
                rgCallPut.Enabled = false;
                //Quanto
                ceQuant.Enabled = false;
                //CurrencyQuanto
                comboQuanto.Enabled = false;
                //Strike
                spinStrike.Enabled = false;
                //市场
                textMkt.Enabled = false;
                //Maturity
                mdtInputDateEx1.Enabled = false;
                // Delivery
                mdtInputDateEx2.Enabled = false;
                //Premium
                mdtInputDateEx3.Enabled = false;
                //Cut Time
                comboTime.Enabled = false;
                //Cut In
                comboCcy.Enabled = false;
                //UpTrigger
                spinUpBarrier.Enabled = false;
                //DownTrigger
                spinDownBarrier.Enabled = false;
                //Notional Cur
                rgNotional.Enabled = false;
                //Notional Amount
                ibNotional.Enabled = false;
                //Settlement
                checkEdit2.Enabled = true;
                // Enabled together with checkEdit2 so the paired handlers can keep exactly one of
                // them checked.
                checkEdit3.Enabled = true;
                //UpRebate
                inputRebate.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true when errors were found, so true means the values are invalid. The flag
        /// argument is not read.
        /// </summary>
        public override bool ValidateValues(bool flag)
        {
            // The || stops at the first check that reports an error. If checkError fails, the
            // three date checks do not run and their providers keep whatever they showed before.
            if (checkError() || checkDate1() || checkDate2() || checkDate3())
            {
                // True signals at least one error.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The pair argument is not read. Each setter uses order.Symbol, so the order must already
        /// carry the new pair when this is called.
        /// </summary>
        public override void onPairChanged(string pair)
        {
            // setCallPutCur and setNotional rebuild the currency choices from the symbol. The
            // later steps refresh market, cut time and the rebate label.
            setCallPutCur();
            setNotional();
            setCauseByPair();
            setRebate();
        }

        /// <summary>
        /// Builds three label/value rows from the current editor contents, not from the order.
        /// </summary>
        public override List<SummaryRow> GetSummary()
        {
            var ret = new List<SummaryRow>();
            // The labels are fixed English text, while the values are the raw EditValue strings
            // without display formatting.
            var row1 = new SummaryRow("UpBarrier:", spinUpBarrier.EditValue.ToString());
            var row2 = new SummaryRow("DownBarrier:", spinDownBarrier.EditValue.ToString());
            // The rebate row uses the box's text as typed.
            var row3 = new SummaryRow("Rebate:", inputRebate.Text);
            ret.Add(row1);
            ret.Add(row2);
            ret.Add(row3);
            return ret;
        }

        #endregion

        #region 辅助方法

        /// <summary>
        /// 显示赋值
        /// </summary>
        private void cal()
        {
            // The quanto list is fetched from the service only once, on the first assignment.
            // yesOrno then stays true for the life of the control.
            if (!yesOrno)
            {
                BindQuanto();
                yesOrno = true;
            }
            // A null order stops here, so no editor is refreshed.
            if (order != null)
            {
                // While trigger is true, most handlers return early. This stops programmatic fills
                // from writing back into the order or raising onTermsValueChanged.
                trigger = true;
                setCauseByPair();
                // setQuanto must run before setNotional, because setNotional reads ceQuant.Checked
                // and comboQuanto.Text to decide which notional items to build.
                setOther();
                setRebate();
                setQuanto();
                setCallPutCur();
                setCallPut();
                setNotional();
                setStrike();
                setNotionalAmount();
                // Cleared before setDate, so the premium date set there runs the full
                // mdtInputDateEx3 handler, which validates it and stores PremiumDate.
                trigger = false;
                // first starts at 1, so only the first loaded order gets a computed premium date.
                setDate(first);
            }
        }

        /// <summary>
        /// 设置DateTime
        /// </summary>
        /// <param name="i">标记</param>
        private void setDate(int i)
        {
            // Only a call with i == 1 does anything. Because first is incremented here, that is
            // true on just one call.
            if (i == 1)
            {
                // Dashes are removed from the trade date so the result can be parsed as an int for
                // AdvanceDate.
                string today = CommonServer.GetTradeDate().Replace("-", "");
                if (order != null)
                {
                    // The premium date is the trade date advanced by the "2D" period for the
                    // order's symbol, formatted with invariant slashes.
                    mdtInputDateEx3.Text = IOptionBLLService.AdvanceDate(order.Symbol, int.Parse(today), "2D").ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    // CurrentDate is kept in step with the text just written.
                    mdtInputDateEx3.CurrentDate = DateTime.Parse(mdtInputDateEx3.Text);
                }
                // Later loads skip this method, so their premium date comes only from setOther.
                first++;
            }
        }

        /// <summary>
        /// Each setter follows the same pattern: if called off the UI thread, it re-invokes itself
        /// through the Simple delegate and waits.
        /// </summary>
        private void setStrike()
        {
            if (InvokeRequired)
            {
                Simple b = new Simple(setStrike);
                Invoke(b);
            }
            else
            {
                // The stored strike is written as text, and spinStrike_CustomDisplayText then
                // controls how it is shown.
                spinStrike.Text = order.NoSides[0].StrikePrice.ToString();
            }
        }

        /// <summary>
        /// Fills reference market, cut-off zone and cut time from the pair marks for order.Symbol.
        /// An empty symbol leaves all three untouched.
        /// </summary>
        private void setCauseByPair()
        {
            if (InvokeRequired)
            {
                Simple b = new Simple(setCauseByPair);
                Invoke(b);
            }
            else
            {
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    List<PairMark> pairMarks = IOptionBLLService.getPairMark(order.Symbol);
                    // Only a single match fills the fields. Zero matches or several matches clear
                    // all three.
                    if (pairMarks.Count == 1)
                    {
                        textMkt.Text = pairMarks[0].ReferenceMkt;
                        comboCcy.Text = pairMarks[0].Address;
                        // Time must have at least four characters. For example, "1000" becomes
                        // "10:00".
                        comboTime.Text = pairMarks[0].Time.Substring(0, 2) + ":" + pairMarks[0].Time.Substring(2, 2);
                    }
                    else
                    {
                        textMkt.Text = "";
                        comboCcy.Text = "";
                        comboTime.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Loads settlement method, both barriers, rebate and the three dates from the order.
        /// </summary>
        private void setOther()
        {
            if (InvokeRequired)
            {
                Simple b = new Simple(setOther);
                Invoke(b);
            }
            else
            {
                // "N" checks checkEdit3. Any other value, including null, checks checkEdit2. The
                // check flag stops the paired handlers from reacting to these two assignments.
                if (order.NoSides[0].SettlMethod == "N")
                {
                    check = true;
                    checkEdit2.Checked = false;
                    checkEdit3.Checked = true;
                    check = false;
                }
                else
                {
                    check = true;
                    checkEdit3.Checked = false;
                    checkEdit2.Checked = true;
                    check = false;
                }

                // The decimal is formatted with the current culture before being written to the
                // spin editor's text.
                string downBarrier = order.NoSides[0].BarrierDown.ToString();
                if (!string.IsNullOrEmpty(downBarrier))
                {
                    spinDownBarrier.Text = downBarrier;
                }
                else
                {
                    spinDownBarrier.Text = "0";
                }
                string upBarrier = order.NoSides[0].Barrier.ToString();
                if (!string.IsNullOrEmpty(upBarrier))
                {
                    spinUpBarrier.Text = upBarrier;
                }
                else
                {
                    spinUpBarrier.Text = "0";
                }
                // The rebate text is written while trigger is set, but
                // inputRebate_EditValueChanged has no trigger guard, so it stores the same value
                // back.
                if (!string.IsNullOrEmpty(order.NoSides[0].BarrierRebate.ToString()))
                {
                    inputRebate.Text = order.NoSides[0].BarrierRebate.ToString();
                }
                else
                {
                    inputRebate.Text = "0";
                }
                // Stored dates are eight-character yyyyMMdd strings and are shown with slashes as
                // yyyy/MM/dd. A shorter non-empty string would throw in Substring.
                if (!string.IsNullOrEmpty(order.NoSides[0].MaturityMonthYear))
                {
                    mdtInputDateEx1.Text = order.NoSides[0].MaturityMonthYear.Substring(0, 4) + "/" +
                                           order.NoSides[0].MaturityMonthYear.Substring(4, 2) + "/" +
                                           order.NoSides[0].MaturityMonthYear.Substring(6, 2);
                }
                else
                {
                    // An order without a maturity shows one month from now, in invariant
                    // yyyy/MM/dd form.
                    mdtInputDateEx1.Text = DateTime.Now.AddMonths(1).ToString("yyyy/MM/dd",
                        System.Globalization.CultureInfo.InvariantCulture);
                }
                // An empty delivery date leaves the editor showing whatever it held before.
                if (!string.IsNullOrEmpty(order.NoSides[0].DeliveryDate))
                {
                    mdtInputDateEx2.Text = order.NoSides[0].DeliveryDate.Substring(0, 4) + "/" +
                                           order.NoSides[0].DeliveryDate.Substring(4, 2) + "/" +
                                           order.NoSides[0].DeliveryDate.Substring(6, 2);
                }
                // An empty premium date also leaves the editor as it is. setDate may fill it on
                // the first load.
                if (!string.IsNullOrEmpty(order.NoSides[0].PremiumDate))
                {
                    mdtInputDateEx3.Text = order.NoSides[0].PremiumDate.Substring(0, 4) + "/" +
                                           order.NoSides[0].PremiumDate.Substring(4, 2) + "/" +
                                           order.NoSides[0].PremiumDate.Substring(6, 2);
                }
            }

        }

        /// <summary>
        /// Loads the quanto mapping from the service and keeps its second-side values as the list
        /// shown in comboQuanto.
        /// </summary>
        private void BindQuanto()
        {
            quantoMap = IOptionBLLService.getYKFXOQuantoCCY();
            quantoList = quantoMap.GetAllT2();
        }
        /// <summary>
        /// 设置Quanto
        /// </summary>
        private void setQuanto()
        {
            if (InvokeRequired)
            {
                Simple b = new Simple(setQuanto);
                Invoke(b);
            }
            else
            {
                ceQuant.Checked = order.NoSides[0].IsQuanto;
                // Only enables the combo here. Disabling it when quanto is off is left to
                // ceQuant_CheckedChanged, which does not run during loading.
                if (order.NoSides[0].IsQuanto)
                {
                    comboQuanto.Enabled = true;
                }
                comboQuanto.Properties.Items.Clear();
                int i = 0;
                bool yesOrNo = false;
                // Rebuilds the combo from quantoList and selects the entry equal to the order's
                // quanto currency.
                foreach (string str in quantoList)
                {
                    comboQuanto.Properties.Items.Add(str);
                    if (str == order.NoSides[0].QuantoCurrency)
                    {
                        comboQuanto.SelectedIndex = i;
                        yesOrNo = true;
                    }
                    i++;
                }
                // When no entry matches, for example when QuantoCurrency is null, the first
                // currency in the list is selected.
                if (!yesOrNo)
                {
                    comboQuanto.SelectedIndex = 0;
                }
            }

        }

        /// <summary>
        /// 设置Callput
        /// </summary>
        private void setCallPut()
        {
            if (InvokeRequired)
            {
                Simple b = new Simple(setCallPut);
                Invoke(b);
            }
            else
            {
                // An order without a symbol leaves the call/put choice unchanged.
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    //CallPut
                    if (order.NoSides[0].PutOrCall == "P")
                    {
                        // "P" selects put. Any other value, including null, selects call.
                        rgCallPut.SelectedIndex = 1;
                    }
                    else
                    {
                        rgCallPut.SelectedIndex = 0;
                    }
                }
            }
        }
        /// <summary>
        /// 设置货币
        /// </summary>
        private void setCallPutCur()
        {
            if (InvokeRequired)
            {
                Simple b = new Simple(setCallPutCur);
                Invoke(b);
            }
            else
            {
                // The symbol is expected as two currencies joined by '/'. Without a '/', pair[1]
                // would throw.
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    //CallPutCur
                    string[] pair = order.Symbol.Split('/');
                    // The radio item descriptions become the pair's currencies, and getOrder reads
                    // them back as Currency and Currency2.
                    rgCallPutCur.Properties.Items[0].Description = pair[0];
                    rgCallPutCur.Properties.Items[1].Description = pair[1];
                    // If the order's currency matches neither side, as on an order not yet filled
                    // in, the first currency is selected.
                    if (order.NoSides[0].Currency != pair[0] && order.NoSides[0].Currency != pair[1])
                    {
                        rgCallPutCur.SelectedIndex = 0;
                    }
                    else
                    {
                        // The choice follows UnderlyingCurrency, not Currency. For example, on
                        // EUR/USD with UnderlyingCurrency USD, index 1 is selected.
                        if (order.NoSides[0].UnderlyingCurrency == pair[0])
                        {
                            rgCallPutCur.SelectedIndex = 0;
                        }
                        else
                        {
                            rgCallPutCur.SelectedIndex = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置Notional
        /// </summary>
        private void setNotional()
        {
            if (InvokeRequired)
            {
                Simple b = new Simple(setNotional);
                Invoke(b);
            }
            else
            {
                // Clearing the selection first means rebuilding the items never leaves an index
                // pointing at a removed entry. rgNotional_SelectedIndexChanged ignores -1.
                rgNotional.SelectedIndex = -1;
                //Notional CCY
                if (!ceQuant.Checked)
                {
                    // Without quanto and without a symbol, the old items remain and nothing is
                    // selected.
                    if (!string.IsNullOrEmpty(order.Symbol))
                    {
                        string[] pair = order.Symbol.Split('/');
                        rgNotional.Properties.Items.Clear();
                        rgNotional.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null,
                            pair[0]),  new DevExpress.XtraEditors.Controls.RadioGroupItem(null,pair[1])});
                        // Only an exact match with the second currency selects index 1. For
                        // example, on EUR/USD, LastQtyCurrency USD gives 1, and EUR, null or GBP
                        // give 0.
                        if (order.NoSides[0].LastQtyCurrency == pair[1])
                        {
                            rgNotional.SelectedIndex = 1;
                        }
                        else
                        {
                            rgNotional.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    // With quanto, the only choice is the quanto currency shown in comboQuanto,
                    // and it is always selected.
                    rgNotional.Properties.Items.Clear();
                    rgNotional.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null,
                          comboQuanto.Text) });
                    rgNotional.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// 设置数量
        /// </summary>
        private void setNotionalAmount()
        {
            if (InvokeRequired)
            {
                Simple b = new Simple(setNotionalAmount);
                Invoke(b);
            }
            else
            {
                //Notional Amount
                if (order.NoSides[0].OrderQty != 0)
                {
                    // A zero quantity shows as an empty box rather than "0".
                    ibNotional.EditValue = order.NoSides[0].OrderQty;
                }
                else
                {
                    ibNotional.EditValue = "";
                }
            }
        }

        /// <summary>
        /// 根据语言设置Rebate
        /// </summary>
        private void setRebate()
        {
            if (InvokeRequired)
            {
                Simple b = new Simple(setRebate);
                Invoke(b);
            }
            else
            {
                // The rebate label names the second currency of the pair. For example, "EUR/USD"
                // gives "Rebate(USD):" in English.
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    string[] pair = order.Symbol.Split('/');
                    setLcRebateCurByLanguage(pair[1]);
                }
            }
        }

        #endregion

        #region 事件
        /// <summary>
        /// Same mirroring as checkEdit2_CheckedChanged_1: the partner box is set to the opposite
        /// state and SettlMethod follows checkEdit2.
        /// </summary>
        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            if (check) { return; }
            if (checkEdit2.Checked)
            {
                check = true;
                checkEdit3.Checked = false;
                order.NoSides[0].SettlMethod = "F";
                check = false;
            }
            else
            {
                check = true;
                checkEdit3.Checked = true;
                order.NoSides[0].SettlMethod = "N";
                check = false;
            }

        }

        /// <summary>
        /// Same mirroring as checkEdit3_CheckedChanged_1: checked means "N" and unchecked means
        /// "F".
        /// </summary>
        private void checkEdit3_CheckedChanged(object sender, EventArgs e)
        {
            if (check) { return; }
            if (checkEdit3.Checked)
            {
                check = true;
                checkEdit2.Checked = false;
                order.NoSides[0].SettlMethod = "N";
                check = false;
            }
            else
            {
                check = true;
                checkEdit2.Checked = true;
                order.NoSides[0].SettlMethod = "F";
                check = false;
            }
        }

        /// <summary>
        /// User toggles rebuild the notional choices, enable or disable the quanto combo, and store
        /// the flag on the order.
        /// </summary>
        private void ceQuant_CheckedChanged(object sender, EventArgs e)
        {
            if (trigger) { return; }
            // Runs before the order flag is updated, but setNotional reads ceQuant.Checked, so it
            // already sees the new state.
            setNotional();
            if (ceQuant.Checked)
            {
                comboQuanto.Enabled = true;
            }
            else
            {
                comboQuanto.Enabled = false;
            }
            order.NoSides[0].IsQuanto = ceQuant.Checked;
        }

        /// <summary>
        /// The single quanto notional item follows the newly chosen currency.
        /// </summary>
        private void comboQuanto_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (trigger) { return; }
            setNotional();
        }

        /// <summary>
        /// Marks a non-positive strike, then reports the edit.
        /// </summary>
        private void spinStrike_EditValueChanged(object sender, EventArgs e)
        {
            // The error is cleared before the trigger check, so programmatic loads also clear a
            // stale strike error.
            dxErrorProvider1.ClearErrors();

            if (trigger) { return; }
            decimal val = 0;
            // Text that does not parse sets no error here. It is left for checkError, which also
            // ignores it.
            if (decimal.TryParse(spinStrike.EditValue.ToString(),out val))
            {
                if (val > 0)
                {
                }
                else
                {
                    dxErrorProvider1.SetError(spinStrike, clientError1.DisplayCaption); 
                }
            }

            // Raised even when the strike was marked invalid.
            onTermsValueChanged(ChangedType.Strike, spinStrike.Text);
        }


        /// <summary>
        /// Validates maturity against delivery and today, stores it when it parses, and raises a
        /// date change.
        /// </summary>
        private void mdtInputDateEx1_EditValueChanged(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            if (trigger) { return; }
            checkDate1();

            // The order keeps its previous maturity when the text does not parse.
            if (DateTime.TryParse(mdtInputDateEx1.EditValue.ToString(), out dt))
            {
                order.NoSides[0].MaturityMonthYear = mdtInputDateEx1.Text.Replace("/", "");
            }
            onTermsValueChanged(ChangedType.Date, null);
        }


        /// <summary>
        /// During loading, a delivery date on an order that lacks a premium or maturity date
        /// derives both from it. After loading, a user edit validates the delivery date, stores it,
        /// and recomputes the other two dates.
        /// </summary>
        private void mdtInputDateEx2_EditValueChanged(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            if (trigger)
            {
                // Only a null date triggers this path. An empty string does not.
                if (order.NoSides[0].PremiumDate == null || order.NoSides[0].MaturityMonthYear == null)
                {
                    if (DateTime.TryParse(mdtInputDateEx2.EditValue.ToString(), out dt))
                    {
                        InitValueDate(order.Symbol);
                    }
                }
            }
            else
            {
                checkDate2();
                if (DateTime.TryParse(mdtInputDateEx2.EditValue.ToString(), out dt))
                {
                    order.NoSides[0].DeliveryDate = mdtInputDateEx2.Text.Replace("/", "");
                    // InitValueDate writes the maturity and premium editors, so their handlers
                    // also run and store those dates.
                    InitValueDate(order.Symbol);
                }
            }
        }

        /// <summary>
        /// Validates the premium date and stores it only when it parses.
        /// </summary>
        private void mdtInputDateEx3_EditValueChanged(object sender, EventArgs e)
        {
            if (trigger) { return; }
            checkDate3();
            DateTime dt = DateTime.Now;
            if (DateTime.TryParse(mdtInputDateEx3.EditValue.ToString(), out dt))
            {
                order.NoSides[0].PremiumDate = mdtInputDateEx3.Text.Replace("/", "");
            }
        }


        /// <summary>
        /// The down barrier must be below both the strike and the last spot rate. For example, with
        /// strike 1.10 and spot 1.08, 1.05 passes, and 1.09 is marked because it is not below the
        /// spot.
        /// </summary>
        private void spinDownBarrier_EditValueChanged(object sender, EventArgs e)
        {
            dxErrorProvider3.ClearErrors();
            if (trigger) { return; }
            decimal spinDown = decimal.Parse(spinDownBarrier.EditValue.ToString());
            decimal strike = decimal.Parse(spinStrike.EditValue.ToString());
            if (spinDown.CompareTo(strike) < 0 && spinDown.CompareTo(order.NoSides[0].LastSpotRate) < 0)
            {

            }
            else
            {
                dxErrorProvider3.SetError(spinDownBarrier, clientError2.DisplayCaption);
            }
            // The value is stored even when it was marked invalid, so getOrder and checkError see
            // the same number.
            order.NoSides[0].BarrierDown = decimal.Parse(spinDownBarrier.Text.Trim());
        }

        /// <summary>
        /// The up barrier must be above both the strike and the spot. With strike 1.10 and spot
        /// 1.08, 1.15 passes and 1.09 is marked. The local spinDown holds the up value.
        /// </summary>
        private void spinUpBarrier_EditValueChanged(object sender, EventArgs e)
        {
            dxErrorProvider4.ClearErrors();
            if (trigger) { return; }
            decimal spinDown = decimal.Parse(spinUpBarrier.EditValue.ToString());
            decimal strike = decimal.Parse(spinStrike.EditValue.ToString());
            if (spinDown.CompareTo(strike) > 0 && spinDown.CompareTo(order.NoSides[0].LastSpotRate) > 0)
            {

            }
            else
            {
                dxErrorProvider4.SetError(spinUpBarrier, clientError3.DisplayCaption);
            }
            // Stored whether or not the error was set.
            order.NoSides[0].Barrier = decimal.Parse(spinUpBarrier.Text.Trim());
        }

        /// <summary>
        /// This handler has no trigger guard, so it also runs when setOther loads the rebate.
        /// </summary>
        private void inputRebate_EditValueChanged(object sender, EventArgs e)
        {
            decimal val = 0;
            if (decimal.TryParse(inputRebate.EditValue.ToString(), out val))
            {
                order.NoSides[0].BarrierRebate = decimal.Parse(inputRebate.EditValue.ToString());
            }
        }

        /// <summary>
        /// Reports a user change of notional currency. The -1 left by setNotional while rebuilding
        /// is ignored.
        /// </summary>
        private void rgNotional_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (trigger) { return; }
            int selindex = rgNotional.SelectedIndex;
            if (selindex < 0) { return; }
            String curr = rgNotional.Properties.Items[selindex].Description;
            onTermsValueChanged(ChangedType.NotionalCur, curr);
        }

        /// <summary>
        /// An empty or non-numeric notional gets clientError4, and a zero or negative one gets
        /// clientError1. The change is reported either way.
        /// </summary>
        private void ibNotional_EditValueChanged(object sender, EventArgs e)
        {
            dxErrorProvider2.ClearErrors();
            if (trigger) { return; }
            decimal val = 0;
            if (decimal.TryParse(ibNotional.EditValue.ToString(), out val))
            {
                if (val > 0)
                {
                }
                else
                {
                    dxErrorProvider2.SetError(ibNotional, clientError1.DisplayCaption);
                }
            }
            else
            {
                dxErrorProvider2.SetError(ibNotional, clientError4.DisplayCaption);
            }
            onTermsValueChanged(ChangedType.Notional, ibNotional.Text);
        }

        /// <summary>
        /// Any index other than 0, including no selection, takes the second item as the underlying
        /// currency.
        /// </summary>
        private void rgCallPutCur_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (trigger) { return; }
            if (rgCallPutCur.SelectedIndex == 0)
            {
                order.NoSides[0].UnderlyingCurrency = rgCallPutCur.Properties.Items[0].Description;
            }
            else
            {
                order.NoSides[0].UnderlyingCurrency = rgCallPutCur.Properties.Items[1].Description;
            }
            onTermsValueChanged(ChangedType.PutOrCallCur, rgCallPutCur.Text);
        }

        /// <summary>
        /// Only reports the change. getOrder maps the index to "C" or "P" later.
        /// </summary>
        private void rgCallPut_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (trigger) { return; }
            onTermsValueChanged(ChangedType.PutOrCall, rgCallPut.Text);
        }

        /// <summary>
        /// Keeps the two settlement boxes as opposites. For example, checking checkEdit2 unchecks
        /// checkEdit3 and sets SettlMethod "F". The check flag stops the partner's handler from
        /// bouncing the change back.
        /// </summary>
        private void checkEdit2_CheckedChanged_1(object sender, EventArgs e)
        {
            if (check) { return; }
            if (checkEdit2.Checked)
            {
                check = true;
                checkEdit3.Checked = false;
                order.NoSides[0].SettlMethod = "F";
                check = false;
            }
            else
            {
                check = true;
                checkEdit3.Checked = true;
                order.NoSides[0].SettlMethod = "N";
                check = false;
            }
        }

        /// <summary>
        /// Mirror of the checkEdit2 handler: checked means "N" and the partner is unchecked.
        /// </summary>
        private void checkEdit3_CheckedChanged_1(object sender, EventArgs e)
        {
            if (check) { return; }
            if (checkEdit3.Checked)
            {
                check = true;
                checkEdit2.Checked = false;
                order.NoSides[0].SettlMethod = "N";
                check = false;
            }
            else
            {
                check = true;
                checkEdit2.Checked = true;
                order.NoSides[0].SettlMethod = "F";
                check = false;
            }
        }
        #endregion
        /// <summary>
        /// Becomes true once BindQuanto has run, so the quanto list is fetched only once.
        /// </summary>
        private bool yesOrno = false;
        /// <summary>
        /// Set while one settlement box changes its partner, so the partner's handler returns at
        /// once.
        /// </summary>
        private bool check = false;
        /// <summary>
        /// Set by cal during programmatic fills. Most handlers return early while it is true.
        /// </summary>
        private bool trigger = false;
        /// <summary>
        /// Starts at 1, so setDate acts only once. It is then incremented past 1.
        /// </summary>
        private int first = 1;

        private string group = "Barrier";
        private string type = "Double Knock In";

        /// <summary>
        /// 辅助类
        /// </summary>
        private FXOptionOrder order = null;
        /// <summary>
        /// 双向映射
        /// </summary>
        private BidirectionalMapping<string, string> quantoMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Quanto列表
        /// </summary>
        private List<string> quantoList = null;

        #region ErrorService
        /// <summary>
        /// Each message pairs English and Chinese text, and handlers pass DisplayCaption to the
        /// error providers.
        /// </summary>
        private readonly LanguageObject clientError1 = new LanguageObject("Value must be greater than zero", "值必须大于零");

        private readonly LanguageObject clientError2 = new LanguageObject("Value must be less than the spot and the strike"
            , "下跌界限小于即期价格和行权价格");

        private readonly LanguageObject clientError3 = new LanguageObject("Value must be greater than the spot and the strike", "上涨界限大于即期价格和行权价格");

        private readonly LanguageObject clientError4 = new LanguageObject("Value cannot be empty or error", "值不能为空或者错误！");

        /// <summary>
        /// clientError5 marks the delivery editor and clientError9 marks the expire editor for the
        /// same two-day gap rule.
        /// </summary>
        private readonly LanguageObject clientError5 = new LanguageObject("Delivery Date is two days bigger than Expire Date"
            , "交割日期至少比行权日期大2天！");

        private readonly LanguageObject clientError6 = new LanguageObject("Premium Date is greater than or equal to today", "期权费结算日大于等于今天！");

        private readonly LanguageObject clientError7 = new LanguageObject("Expire Date is greater than or equal to today"
            , "行权日期大于等于今天！");

        private readonly LanguageObject clientError8 = new LanguageObject("Delivery Date is greater than Premium Date"
            , "交割日期大于期权费结算日！");

        private readonly LanguageObject clientError9 = new LanguageObject("Expire Date is two days less than Delivery Date", "行权日期至少比交割日期小2天！");
        #endregion

        /// <summary>
        /// Marks the premium date if it is before today or does not parse. It returns true when it
        /// set an error.
        /// </summary>
        private bool checkDate3()
        {
            bool mark = false;
            dxErrorProvider7.ClearErrors();
            DateTime premiumdate = DateTime.Now;
            DateTime deliverydate = DateTime.Now;
            if (DateTime.TryParse(mdtInputDateEx3.EditValue.ToString(), out premiumdate))
            {
                if (premiumdate < DateTime.Now.Date)
                {
                    dxErrorProvider7.SetError(mdtInputDateEx3, clientError6.DisplayCaption);
                    mark = true;
                }
                if (DateTime.TryParse(mdtInputDateEx2.EditValue.ToString(), out deliverydate))
                {
                    // A premium date before delivery resolves the "delivery after premium" error.
                    // That error is cleared from provider6 only when it is the message shown,
                    // which leaves other delivery errors in place.
                    if (premiumdate < deliverydate)
                    {
                        if (dxErrorProvider6.GetError(mdtInputDateEx2) == clientError8.DisplayCaption)
                        {
                            dxErrorProvider6.ClearErrors();
                        }
                    }
                }
            }
            else
            {
                dxErrorProvider7.SetError(mdtInputDateEx3, clientError4.DisplayCaption);
                mark = true;
            }
            return mark;
        }

        /// <summary>
        /// Marks the expire date when it does not parse, when it is within two days of delivery, or
        /// when it is before today. For example, expiry on day D with delivery on D+1 fails, while
        /// delivery on D+2 passes.
        /// </summary>
        private bool checkDate1()
        {
            bool mark = false;
            dxErrorProvider5.ClearErrors();
            DateTime expiredate = DateTime.Now;
            DateTime deliverydate = DateTime.Now;
            if (!DateTime.TryParse(mdtInputDateEx1.EditValue.ToString(), out expiredate))
            {
                dxErrorProvider5.SetError(mdtInputDateEx1, clientError4.DisplayCaption);
                mark = true;
            }
            if (DateTime.TryParse(mdtInputDateEx1.EditValue.ToString(), out expiredate))
            {
                if (DateTime.TryParse(mdtInputDateEx2.EditValue.ToString(), out deliverydate))
                {
                    if (expiredate.AddDays(2) > deliverydate)
                    {
                        dxErrorProvider5.SetError(mdtInputDateEx1, clientError9.DisplayCaption);
                        mark = true;
                    }
                    // The past-date check only runs when delivery also parses. If both checks
                    // fail, this message replaces the two-day message on the same editor.
                    if (expiredate < DateTime.Now.Date)
                    {
                        dxErrorProvider5.SetError(mdtInputDateEx1, clientError7.DisplayCaption);
                        mark = true;
                    }
                }
            }
            return mark;
        }

        /// <summary>
        /// Marks the delivery date when it does not parse, when it is less than two days after
        /// expiry, or when it is not after the premium date. The cross-date checks need all three
        /// dates to parse.
        /// </summary>
        private bool checkDate2()
        {
            bool mark = false;
            dxErrorProvider6.ClearErrors();
            DateTime expiredate = DateTime.Now;
            DateTime deliverydate = DateTime.Now;
            DateTime premiumdate = DateTime.Now;
            if (!DateTime.TryParse(mdtInputDateEx2.EditValue.ToString(), out deliverydate))
            {
                dxErrorProvider6.SetError(mdtInputDateEx2, clientError4.DisplayCaption);
                mark = true;
            }
            if (DateTime.TryParse(mdtInputDateEx1.EditValue.ToString(), out expiredate))
            {
                if (DateTime.TryParse(mdtInputDateEx2.EditValue.ToString(), out deliverydate))
                {
                    if (DateTime.TryParse(mdtInputDateEx3.EditValue.ToString(), out premiumdate))
                    {
                        if (expiredate.AddDays(2) > deliverydate)
                        {
                            dxErrorProvider6.SetError(mdtInputDateEx2, clientError5.DisplayCaption);
                            mark = true;
                        }
                        // An equal premium and delivery date counts as an error. For example, both
                        // on day D sets clientError8.
                        if (deliverydate <= premiumdate)
                        {
                            dxErrorProvider6.SetError(mdtInputDateEx2, clientError8.DisplayCaption);
                            mark = true;
                        }
                    }
                }
            }
            return mark;
        }

        /// <summary>
        /// Clears providers one to five, leaving six and seven to the date checks. It then marks a
        /// missing expiry, non-positive strike or notional, and any barrier that breaks the
        /// ordering around strike and spot.
        /// </summary>
        private bool checkError()
        {
            bool mark = false;
            dxErrorProvider1.ClearErrors();
            dxErrorProvider2.ClearErrors();
            dxErrorProvider3.ClearErrors();
            dxErrorProvider4.ClearErrors();
            dxErrorProvider5.ClearErrors();
            decimal val = 0;
            DateTime expiredate = DateTime.Now;
            if (DateTime.TryParse(mdtInputDateEx1.EditValue.ToString(), out expiredate))
            {

            }
            else
            {
                dxErrorProvider5.SetError(mdtInputDateEx1, clientError4.DisplayCaption);
                mark = true;
            }
            // A strike that does not parse gets no error here.
            if (decimal.TryParse(spinStrike.EditValue.ToString(), out val))
            {
                if (val > 0)
                {
                }
                else
                {
                    dxErrorProvider1.SetError(spinStrike, clientError1.DisplayCaption);
                    mark = true;
                }
            }
            //notional
            decimal notional = 0;
            if (decimal.TryParse(ibNotional.EditValue.ToString(), out notional))
            {
                if (notional > 0)
                {

                }
                else
                {
                    dxErrorProvider2.SetError(ibNotional, clientError1.DisplayCaption);
                    mark = true;
                }
            }
            else
            {
                dxErrorProvider2.SetError(ibNotional, clientError4.DisplayCaption);
                mark = true;
            }
            //barrier
            decimal downbarrier = decimal.Parse(spinDownBarrier.EditValue.ToString());
            decimal upbarrier = decimal.Parse(spinUpBarrier.EditValue.ToString());
            // decimal.Parse is used here, so these three editors must hold numbers for the check
            // to finish.
            decimal spinStrikeval = decimal.Parse(spinStrike.EditValue.ToString());
            // down<spot and down<strike
            if (downbarrier.CompareTo(spinStrikeval) < 0 && downbarrier.CompareTo(order.NoSides[0].LastSpotRate) < 0)
            {

            }
            else
            {
                dxErrorProvider3.SetError(spinDownBarrier, clientError2.DisplayCaption);
                mark = true;
            }
            //up>spot and up>strike
            if (upbarrier.CompareTo(spinStrikeval) > 0 && upbarrier.CompareTo(order.NoSides[0].LastSpotRate) > 0)
            {

            }
            else
            {
                dxErrorProvider4.SetError(spinUpBarrier, clientError3.DisplayCaption);
                mark = true;
            }
            return mark;
        }

        #region 日期修改

        /// <summary>
        /// Recomputes maturity and premium from the delivery date using a fixed "2D" period. An
        /// empty pair does nothing.
        /// </summary>
        private void InitValueDate(string pair)
        {
            string period = "2D";
            if (!string.IsNullOrEmpty(pair))
            {
                ValueDate(pair, period);
            }
        }
        /// <summary>
        /// Lets ValueDate re-invoke itself on the UI thread with both string arguments.
        /// </summary>
        private delegate void SimpleDate(string str1, string str2);
        /// <summary>
        /// Sets maturity two days before delivery, stepping back one more day for each holiday it
        /// finds. For example, with delivery on day D, a holiday on D-2 only gives D-3, and
        /// holidays on both D-2 and D-3 give D-4.
        /// </summary>
        private void ValueDate(string pair, string period)
        {
            if (InvokeRequired)
            {
                SimpleDate b = new SimpleDate(ValueDate);
                Invoke(b, new object[] { pair, period });
            }
            else
            {

                DateTime dt3 = DateTime.Parse(mdtInputDateEx2.EditValue.ToString());
                // Only D-2 and D-3 are checked for holidays. D-4 is used without a check.
                if (CommonServer.IsHoliday(pair, Convert.ToInt32(dt3.AddDays(-2).ToString("yyyyMMdd"))))
                {
                    if (CommonServer.IsHoliday(pair, Convert.ToInt32(dt3.AddDays(-3).ToString("yyyyMMdd"))))
                    {
                        mdtInputDateEx1.Text = dt3.AddDays(-4).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    }
                    else
                    {
                        mdtInputDateEx1.Text = dt3.AddDays(-3).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    }
                }
                else
                {
                    mdtInputDateEx1.Text = dt3.AddDays(-2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                }

                string today = CommonServer.GetTradeDate().Replace("-", "");
                // The premium date is the trade date advanced by the period, independent of the
                // delivery date.
                mdtInputDateEx3.Text = IOptionBLLService.AdvanceDate(pair, int.Parse(today), period).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);


                // The three dates are stored in yyyyMMdd form, the same shape setOther parses.
                if (order != null)
                {
                    order.NoSides[0].MaturityMonthYear = mdtInputDateEx1.Text.Replace("/", "");
                    order.NoSides[0].DeliveryDate = mdtInputDateEx2.Text.Replace("/", "");
                    order.NoSides[0].PremiumDate = mdtInputDateEx3.Text.Replace("/", "");
                }
            }
        }
        #endregion

        /// <summary>
        /// 根据语言设置Rebate
        /// </summary>
        /// <param name="ccy"></param>
        private void setLcRebateCurByLanguage(string ccy)
        {
            // Any language other than Chinese or English leaves the label text unchanged.
            switch (EnvDef.CurrentLanguageType)
            {
                case LanguageType.Chinese:
                    lcRebateCur.Text = "折扣" + "(" + ccy + ")" + ":";
                    break;
                case LanguageType.English:
                    lcRebateCur.Text = "Rebate" + "(" + ccy + ")" + ":";
                    break;
            }
        }

        /// <summary>
        /// Takes the decimal count from the edit mask by turning 'n' into a space and parsing the
        /// rest. A mask such as n4 gives 4, then format {0:N4}, so 12345.6 shows as 12 345.6000 in
        /// a culture whose group separator is a comma.
        /// </summary>
        private void spinStrike_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // An empty value keeps the editor's default display text.
            if (string.IsNullOrEmpty(e.Value.ToString())) { return; }
            try
            {
                decimal count = decimal.Parse(spinStrike.Properties.EditMask.Replace('n', ' '));
                e.DisplayText = string.Format("{0:N" + count.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ex)
            {
                // A mask or value that does not parse is logged, and the default display text is
                // kept.
                Ats.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same display rule as the strike editor, using the down barrier's own mask.
        /// </summary>
        private void spinDownBarrier_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Value.ToString())) { return; }
            try
            {
                decimal count = decimal.Parse(spinDownBarrier.Properties.EditMask.Replace('n', ' '));
                e.DisplayText = string.Format("{0:N" + count.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ex)
            {
                Ats.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same display rule as the strike editor, using the up barrier's own mask.
        /// </summary>
        private void spinUpBarrier_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Value.ToString())) { return; }
            try
            {
                decimal count = decimal.Parse(spinUpBarrier.Properties.EditMask.Replace('n', ' '));
                e.DisplayText = string.Format("{0:N" + count.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ex)
            {
                Ats.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ex.Message, ex);
            }
        }


    }
}
