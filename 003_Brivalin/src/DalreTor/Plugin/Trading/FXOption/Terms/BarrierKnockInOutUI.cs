/*
 * Edits the terms of a barrier FX option order that has both an up and a down barrier, in a
 * DevExpress WinForms panel. Setting FXOptionOrder stores the order and runs cal. cal loads the
 * quanto currencies once, then pushes the order's first leg into the controls while trigger is
 * set, so change handlers skip their work. Reading FXOptionOrder runs getOrder, which copies every
 * control back into that leg. Between those two calls, change handlers write single fields into
 * the order and raise onTermsValueChanged. ValidateValues runs field and date checks that mark
 * controls through seven separate error providers.
 */
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using System;
using System.Collections.Generic;
using System.Data;
using Ats.Pingo.Common;
using System.Text;
using Ats.Foundation.Utils;
using Brivalin.Quariro.Utils.UI.Inputbox;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Brivalin.Quariro.Utils.Public;
using Ats.Foundation.Utils.Logger;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Terms
{
    /// <summary>
    /// Group and Type report fixed names. getOrder writes Type into the order's OrdType on every
    /// read.
    /// </summary>
    public class BarrierKnockInOutUI : AbstractOptionTerms
    {
        /// <summary>
        /// Each message holds an English and a Chinese text. DisplayCaption supplies the one that
        /// is shown, and checkDate3 compares against it to find a message it set earlier.
        /// </summary>
        LanguageObject clientError1 = new LanguageObject("Value must be greater than zero", "值必须大于零");
        LanguageObject clientError2 = new LanguageObject("Down Barrier must be less than Up barrier", "下跌界限小于上涨界限");//下线界限需要小于上线界限
        LanguageObject clientError3 = new LanguageObject("Up Barrier must be greater than SPOT", "上涨界限大于SPOT");//上涨界限需要大于SPOT
        LanguageObject clientError4 = new LanguageObject("Down Barrier must be less than SPOT", "下跌界限小于SPOT");//下线界限需要小于SPOT
        LanguageObject clientError5 = new LanguageObject("Value cannot be empty or error", "值不能为空或者错误！");//值不能为空或者错误！
        /// <summary>
        /// clientError6 and clientError10 state one rule: expiry plus two days must fall on or
        /// before delivery. checkDate2 shows clientError6 on the delivery field, and checkDate1
        /// shows clientError10 on the expiry field.
        /// </summary>
        LanguageObject clientError6 = new LanguageObject("Delivery Date is two days bigger than Expire Date", "交割日期至少比行权日期大2天！"); //交割日期至少比行权日期大2天！
        LanguageObject clientError7 = new LanguageObject("Premium Date is greater than or equal to today", "期权费结算日大于等于今天！"); //期权费结算日大于等于今天！
        LanguageObject clientError8 = new LanguageObject("Expire Date is greater than or equal to today", "行权日期大于等于今天！"); //行权日期大于等于今天！
        LanguageObject clientError9 = new LanguageObject("Delivery Date is greater than Premium Date", "交割日期大于期权费结算日！"); //交割日期大于期权费结算日！
        LanguageObject clientError10 = new LanguageObject("Expire Date is two days less than Delivery Date", "行权日期至少比交割日期小2天！"); //行权日期至少比交割日期小2天！
        #region Common
        #region 属性字段
        /// <summary>
        /// This must be assigned before the FXOptionOrder setter runs. BindQuanto, setCauseByPair,
        /// setDate and ValueDate all call through it.
        /// </summary>
        public IOptionBLLService IOptionBLLService { get; set; }

        /// <summary>
        /// Becomes true after the first cal, so the quanto currency list is fetched only once per
        /// panel instance.
        /// </summary>
        private bool yesOrno = false;
        /// <summary>
        /// Set while code flips the two settlement check boxes, so their CheckedChanged handlers
        /// return at once instead of toggling each other back.
        /// </summary>
        private bool check = false;
        /// <summary>
        /// True only while cal loads the order into the controls. Most change handlers return early
        /// on it, so loading neither writes back into the order nor raises onTermsValueChanged.
        /// inputUpRebate and inputDownRebate do not test it.
        /// </summary>
        private bool trigger = false;
        /// <summary>
        /// Starts at 1. setDate works only when passed 1 and then increments it, so the default
        /// premium date is set on the first cal only.
        /// </summary>
        private int first = 1;

        private string group = "Barrier";
        public override string Group
        {
            get { return group; }
            set
            {
                group = value;
            }
        }

        private string type = "Knock In – Knock Out";
        public override string Type
        {
            get { return type; }
            set
            {
                type = value;
            }
        }
        #endregion

        #region 初始化

        public BarrierKnockInOutUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the order that the setter hands in. Every method reads and writes its first
        /// NoSides entry, so handlers that touch it need the setter to have run first.
        /// </summary>
        private FXOptionOrder order = null;
        /// <summary>
        /// BindQuanto replaces this with the service's map. quantoList keeps the map's T2 side,
        /// which setQuanto shows in comboQuanto.
        /// </summary>
        BidirectionalMapping<string, string> quantoMap = new BidirectionalMapping<string, string>(); //期权Quanto币种
        List<string> quantoList = null;

        /// <summary>
        /// Enables or disables the whole panel in one step, with no per-control choice.
        /// </summary>
        public override void setEnable(bool flag)
        {
            this.Enabled = flag;
        }

        /// <summary>
        /// With true, only the two rebate inputs are re-enabled and every other editor keeps its
        /// state. With false, every term editor is disabled, the settlement boxes and rebates
        /// included. A call from another thread re-invokes the method on the UI thread through the
        /// SimpleBool delegate.
        /// </summary>
        public override void setEnable1(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool Simple = new SimpleBool(setEnable1);
                this.Invoke(Simple, new object[] { flag });
            }
            else
            {
                if (flag)
                {
                    inputUpRebate.Enabled = true;
                    inputDownRebate.Enabled = true;
                }
                else
                {
                    rgCallPutCur.Enabled = false;
                    rgCallPut.Enabled = false;
                    ceQuant.Enabled = false;
                    comboQuanto.Enabled = false;
                    spinStrike.Enabled = false;
                    textMkt.Enabled = false;
                    mdtInputDateEx1.Enabled = false;
                    mdtInputDateEx2.Enabled = false;
                    mdtInputDateEx3.Enabled = false;
                    comboTime.Enabled = false;
                    comboCcy.Enabled = false;
                    spinUpBarrier.Enabled = false;
                    spinDownBarrier.Enabled = false;

                    rgNotional.Enabled = false;
                    ibNotional.Enabled = false;
                    checkEdit2.Enabled = false;
                    checkEdit3.Enabled = false;
                    rgDownBarrier.Enabled = false;
                    rgUpBarrier.Enabled = false;
                    inputUpRebate.Enabled = false;
                    inputDownRebate.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Locks every term editor except the two settlement boxes, which are enabled. It differs
        /// from setEnable1(false) only in leaving settlement editable.
        /// </summary>
        public override void OnChange()
        {
            if (this.InvokeRequired)
            {
                Action action = new Action(OnChange);
                this.Invoke(action);
            }
            else
            {
                rgCallPutCur.Enabled = false;
                rgCallPut.Enabled = false;
                ceQuant.Enabled = false;
                comboQuanto.Enabled = false;
                spinStrike.Enabled = false;
                textMkt.Enabled = false;
                mdtInputDateEx1.Enabled = false;
                mdtInputDateEx2.Enabled = false;
                mdtInputDateEx3.Enabled = false;
                comboTime.Enabled = false;
                comboCcy.Enabled = false;
                spinUpBarrier.Enabled = false;
                spinDownBarrier.Enabled = false;

                rgNotional.Enabled = false;
                ibNotional.Enabled = false;
                checkEdit2.Enabled = true;
                checkEdit3.Enabled = true;
                rgDownBarrier.Enabled = false;
                rgUpBarrier.Enabled = false;
                inputUpRebate.Enabled = false;
                inputDownRebate.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the order's first leg from the controls; the FXOptionOrder getter runs it on
        /// every read. Currency takes the selected radio item and Currency2 the other one. For
        /// example, with items EUR and USD and index 1 selected, Currency becomes USD and Currency2
        /// EUR. With no item selected (index -1), both fields keep their earlier values.
        /// </summary>
        private void getOrder()
        {
            order.OrdType = type;
            if (rgCallPutCur.SelectedIndex == 0)
            {
                order.NoSides[0].Currency = rgCallPutCur.Properties.Items[0].Description;
                order.NoSides[0].Currency2 = rgCallPutCur.Properties.Items[1].Description;
            }
            else if (rgCallPutCur.SelectedIndex == 1)
            {
                order.NoSides[0].Currency = rgCallPutCur.Properties.Items[1].Description;
                order.NoSides[0].Currency2 = rgCallPutCur.Properties.Items[0].Description;
            }

            // Index 0 stores "C" and index 1 stores "P". setCallPut maps "P" back to index 1 and
            // any other value to index 0.
            if (rgCallPut.SelectedIndex == 0)
            {
                order.NoSides[0].PutOrCall = "C";
            }
            else if (rgCallPut.SelectedIndex == 1)
            {
                order.NoSides[0].PutOrCall = "P";
            }
            order.NoSides[0].IsQuanto = ceQuant.Checked;
            if (order.NoSides[0].IsQuanto)
            {
                order.NoSides[0].QuantoCurrency = comboQuanto.Text;
            }
            order.NoSides[0].ReferenceMkt = textMkt.Text;
            // Date texts in yyyy/MM/dd form are stored as eight digits by dropping the slashes.
            // setOther reverses this with Substring. The cut time drops its colon in the same way,
            // so "15:00" becomes "1500".
            order.NoSides[0].MaturityMonthYear = mdtInputDateEx1.Text.Replace("/", "");
            order.NoSides[0].DeliveryDate = mdtInputDateEx2.Text.Replace("/", "");
            order.NoSides[0].PremiumDate = mdtInputDateEx3.Text.Replace("/", "");
            order.NoSides[0].CutTime = comboTime.Text.Replace(":", "");
            order.NoSides[0].CutoffTimeZone = comboCcy.Text;
            // A checked checkEdit2 stores "F", and otherwise "N" is stored. setOther reads "N" as
            // checkEdit3 and any other value as checkEdit2.
            order.NoSides[0].SettlMethod = checkEdit2.Checked ? "F" : "N";

            // A non-quanto notional takes its currency from the selected rgNotional item, and
            // keeps the old one when nothing is selected. A quanto notional always takes the
            // quanto currency chosen above.
            if (!order.NoSides[0].IsQuanto)
            {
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
                order.NoSides[0].LastQtyCurrency = order.NoSides[0].QuantoCurrency;
            }
            // A value that does not parse leaves the order's earlier OrderQty, BarrierRebate,
            // BarrierDownRebate or StrikePrice in place.
            decimal dec1 = 0;
            if (decimal.TryParse(ibNotional.Text, out dec1))
            {
                order.NoSides[0].OrderQty = dec1;
            }
            decimal dec2 = 0;
            if (decimal.TryParse(inputUpRebate.Text, out dec2))
            {
                order.NoSides[0].BarrierRebate = dec2;
            }
            decimal dec3 = 0;
            if (decimal.TryParse(inputDownRebate.Text, out dec3))
            {
                order.NoSides[0].BarrierDownRebate = dec3;
            }
            // dec1 is reused for the strike. A strike that does not parse leaves the previous
            // StrikePrice in place.
            if (decimal.TryParse(spinStrike.EditValue.ToString(), out dec1))
            {
                order.NoSides[0].StrikePrice = dec1;
            }
            // Unlike the fields above, the barriers use Parse, so an EditValue that is not a
            // number throws FormatException from the getter instead of being skipped.
            order.NoSides[0].Barrier = Decimal.Parse(spinUpBarrier.EditValue.ToString());
            order.NoSides[0].BarrierDown = Decimal.Parse(spinDownBarrier.EditValue.ToString());
            // Window, exercise style, comments and one-touch fields are set to empty strings on
            // every read, whatever the loaded order held.
            order.NoSides[0].BarrierWindowsType = "";
            order.NoSides[0].BarrierWindowsDate = "";
            order.NoSides[0].ExerciseStyle = "";
            order.NoSides[0].Comments = "";
            order.NoSides[0].OneTouchType = "";
            // Up index 0 gives BarrierType 1 and up index 1 gives 2. setBarrierType reads these
            // values back into the radio groups.
            order.NoSides[0].BarrierType = rgUpBarrier.SelectedIndex + 1;
        }

        /// <summary>
        /// The getter always returns the same order object, refreshed from the controls. The setter
        /// keeps the reference it is given, so edits made through handlers change the caller's
        /// object directly.
        /// </summary>
        public override FXOptionOrder FXOptionOrder
        {
            get
            {
                getOrder();
                return order;
            }
            set
            {
                //设置订单属性模板
                order = value;
                cal();
            }
        }

        /// <summary>
        /// Loads the stored order into the controls. setNotional runs after setQuanto because it
        /// reads ceQuant.Checked and comboQuanto.Text, which setQuanto has just set. With a null
        /// order, only the one-time quanto binding happens.
        /// </summary>
        private void cal()
        {
            if (!yesOrno)
            {
                BindQuanto();
                yesOrno = true;
            }
            if (order != null)
            {
                trigger = true;
                // setRebate leaves the rebate labels as they are while the order has no pair.
                setRebate();
                // Fills the reference market, cut time and time zone from the pair's mark data
                // before the remaining fields are loaded.
                setCauseByPair();
                setOther();
                setQuanto();
                setCallPutCur();
                setCallPut();
                setNotional();
                setStrike();
                setNotionalAmount();
                setBarrierType();
                trigger = false;
                // setDate runs after trigger is cleared, so the premium date it writes reaches
                // mdtInputDateEx3_EditValueChanged. That handler checks the date and stores it as
                // PremiumDate.
                setDate(first);
            }
        }
        /// <summary>
        /// Lets ValueDate re-invoke itself on the UI thread with its pair and period arguments.
        /// </summary>
        private delegate void SimpleDate(string str1, string str2);
        /// <summary>
        /// On the first call, the premium date becomes the trade date advanced "2D" for the order's
        /// symbol. The trade date loses its dashes and is parsed as an integer before going to
        /// AdvanceDate. first is incremented even when order is null, so a later call never sets
        /// the default.
        /// </summary>
        private void setDate(int i)
        {
            if (i == 1)
            {
                string trade = CommonServer.GetTradeDate().Replace("-", "");
                if (order != null)
                {
                    mdtInputDateEx3.Text = IOptionBLLService.AdvanceDate(order.Symbol, int.Parse(trade), "2D").ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    // CurrentDate is set alongside Text so the date editor's own date follows the
                    // computed premium date.
                    mdtInputDateEx3.CurrentDate = DateTime.Parse(mdtInputDateEx3.Text);
                }
                first++;
            }
        }

        /// <summary>
        /// Keeps the two barrier radio groups opposite each other. The index pair chosen here is
        /// the same one the two SelectedIndexChanged handlers produce.
        /// </summary>
        private void setBarrierType()
        {
            if (this.InvokeRequired)
            {
                Simple Simple = new Simple(setBarrierType);
                this.Invoke(Simple);
            }
            else
            {
                // A BarrierType of 0 or 1 selects up index 0. Every other value, 2 included,
                // selects up index 1.
                if (order.NoSides[0].BarrierType == 0 || order.NoSides[0].BarrierType == 1)
                {
                    rgUpBarrier.SelectedIndex = 0;
                    rgDownBarrier.SelectedIndex = 1;
                }
                else
                {
                    rgUpBarrier.SelectedIndex = 1;
                    rgDownBarrier.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Shows the stored strike. A strike of zero appears as "0", which checkError then marks
        /// with clientError1.
        /// </summary>
        private void setStrike()
        {
            if (this.InvokeRequired)
            {
                Simple Simple = new Simple(setStrike);
                this.Invoke(Simple);
            }
            else
            {
                spinStrike.Text = order.NoSides[0].StrikePrice.ToString();
            }
        }

        /// <summary>
        /// The pair's mark data fills the fields only when exactly one entry comes back. Zero or
        /// several entries blank all three fields, and an order with no symbol leaves them
        /// unchanged.
        /// </summary>
        private void setCauseByPair()
        {
            if (this.InvokeRequired)
            {
                Simple Simple = new Simple(setCauseByPair);
                this.Invoke(Simple);
            }
            else
            {
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    List<PairMark> pmList = IOptionBLLService.getPairMark(order.Symbol);
                    if (pmList.Count == 1)
                    {
                        textMkt.Text = pmList[0].ReferenceMkt;
                        comboCcy.Text = pmList[0].Address;
                        // The stored time has at least four characters in HHmm form and gets a
                        // colon inserted, so "1500" is shown as "15:00".
                        comboTime.Text = pmList[0].Time.Substring(0, 2) + ":" + pmList[0].Time.Substring(2, 2);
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
        /// Copies settlement, barriers, rebates and dates into the editors. The check flag stays
        /// set while each box is flipped, so the settlement handlers do not undo one another.
        /// </summary>
        private void setOther()
        {
            if (this.InvokeRequired)
            {
                Simple Simple = new Simple(setOther);
                this.Invoke(Simple);
            }
            else
            {
                // Only "N" selects checkEdit3. Every other value, null included, selects
                // checkEdit2.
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

                string stop = order.NoSides[0].BarrierDown.ToString();
                if (!string.IsNullOrEmpty(stop))
                {
                    spinDownBarrier.Text = stop;
                }
                else
                {
                    spinDownBarrier.Text = "0";
                }

                string stoped = order.NoSides[0].Barrier.ToString();
                if (!string.IsNullOrEmpty(stoped))
                {
                    spinUpBarrier.Text = stoped;
                }
                else
                {
                    spinUpBarrier.Text = "0";
                }

                // The rebate inputs are not guarded by trigger, so setting these texts also runs
                // their EditValueChanged handlers, which parse the value and store it back on the
                // order.
                if (!string.IsNullOrEmpty(order.NoSides[0].BarrierRebate.ToString()))
                {
                    inputUpRebate.Text = order.NoSides[0].BarrierRebate.ToString();
                }
                else
                {
                    inputUpRebate.Text = "0";
                }

                if (!string.IsNullOrEmpty(order.NoSides[0].BarrierDownRebate.ToString()))
                {
                    inputDownRebate.Text = order.NoSides[0].BarrierDownRebate.ToString();
                }
                else
                {
                    inputDownRebate.Text = "0";
                }

                string maturity = order.NoSides[0].MaturityMonthYear;
                // A stored maturity must have at least eight characters in yyyyMMdd form. With
                // none stored, the expiry shows one month from now, and getOrder later saves it.
                if (!string.IsNullOrEmpty(maturity))
                {
                    mdtInputDateEx1.Text = maturity.Substring(0, 4) + "/" + maturity.Substring(4, 2) + "/" + maturity.Substring(6, 2);
                }
                else
                {
                    mdtInputDateEx1.Text = DateTime.Now.AddMonths(1).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture); ;
                }

                string delivery = order.NoSides[0].DeliveryDate;
                // An empty delivery or premium date leaves the editor's current text untouched
                // instead of filling in a default.
                if (!string.IsNullOrEmpty(delivery))
                {
                    mdtInputDateEx2.Text = delivery.Substring(0, 4) + "/" + delivery.Substring(4, 2) + "/" + delivery.Substring(6, 2);
                }

                string premium = order.NoSides[0].PremiumDate;
                if (!string.IsNullOrEmpty(premium))
                {
                    mdtInputDateEx3.Text = premium.Substring(0, 4) + "/" + premium.Substring(4, 2) + "/" + premium.Substring(6, 2);
                }
            }
        }

        /// <summary>
        /// Labels both currency radio items with the two halves of the symbol, which must contain a
        /// '/'. Index 0 is chosen when the order's Currency matches neither half or
        /// UnderlyingCurrency is the first half. For example, with EUR/USD, Currency USD and
        /// UnderlyingCurrency USD, index 1 is selected.
        /// </summary>
        private void setCallPutCur()
        {
            if (this.InvokeRequired)
            {
                Simple Simple = new Simple(setCallPutCur);
                this.Invoke(Simple);
            }
            else
            {
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    string[] strArr = order.Symbol.Split('/');
                    rgCallPutCur.Properties.Items[0].Description = strArr[0];
                    rgCallPutCur.Properties.Items[1].Description = strArr[1];
                    if (order.NoSides[0].Currency != strArr[0] && order.NoSides[0].Currency != strArr[1])
                    {
                        // Outside cal, for example from onPairChanged, this index change runs
                        // rgCallPutCur_SelectedIndexChanged and so raises a currency change.
                        rgCallPutCur.SelectedIndex = 0;
                    }
                    else
                    {
                        if (order.NoSides[0].UnderlyingCurrency == strArr[0])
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

        void setRebate()
        {
            if (this.InvokeRequired)
            {
                Simple Simple = new Simple(setRebate);
                this.Invoke(Simple);
            }
            else
            {
                // The rebate labels name the pair's second currency. An order without a pair yet
                // leaves them as they are.
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    string[] strArr = order.Symbol.Split('/');
                    setLcRebateCurByLanguage(strArr[1]);
                }
            }
        }

        /// <summary>
        /// An order without a symbol leaves the call/put choice unchanged. Any PutOrCall other than
        /// "P" shows as call.
        /// </summary>
        void setCallPut()
        {
            if (this.InvokeRequired)
            {
                Simple Simple = new Simple(setCallPut);
                this.Invoke(Simple);
            }
            else
            {
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    if (order.NoSides[0].PutOrCall == "P")
                    {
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
        /// Fetches the quanto currency map once per instance, as controlled by yesOrno in cal.
        /// </summary>
        private void BindQuanto()
        {
            //返回期权Quanto币种
            quantoMap = IOptionBLLService.getYKFXOQuantoCCY();
            quantoList = quantoMap.GetAllT2();
        }

        /// <summary>
        /// The check box mirrors IsQuanto. The combo is enabled here for a quanto order but not
        /// disabled otherwise; ceQuant_CheckedChanged handles that.
        /// </summary>
        void setQuanto()
        {
            if (this.InvokeRequired)
            {
                Simple Simple = new Simple(setQuanto);
                this.Invoke(Simple);
            }
            else
            {
                ceQuant.Checked = order.NoSides[0].IsQuanto;
                if (order.NoSides[0].IsQuanto)
                {
                    comboQuanto.Enabled = true;
                }
                comboQuanto.Properties.Items.Clear();
                int i = 0;
                bool ex = false;
                // The list is rebuilt on each load. The matching currency is selected by its
                // position, and if several entries match, the last one is kept.
                foreach (string s in quantoList)
                {
                    comboQuanto.Properties.Items.Add(s);
                    if (s == order.NoSides[0].QuantoCurrency)
                    {
                        comboQuanto.SelectedIndex = i;
                        ex = true;
                    }
                    i++;
                }
                // When no listed currency matches, the first item is selected, so getOrder may
                // save that currency as the quanto currency.
                if (!ex)
                {
                    comboQuanto.SelectedIndex = 0;
                }
            }
        }

        //设置rgNotional币种
        void setNotional()
        {
            // Rebuilds the notional currency choices from the current quanto state and pair.
            if (this.InvokeRequired)
            {
                Simple Simple = new Simple(setNotional);
                this.Invoke(Simple);
            }
            else
            {
                // The selection is cleared first. rgNotional_SelectedIndexChanged ignores negative
                // indexes, so this step raises no notional currency change.
                rgNotional.SelectedIndex = -1;
                if (!ceQuant.Checked)
                {
                    if (!string.IsNullOrEmpty(order.Symbol))
                    {
                        string[] strArr = order.Symbol.Split('/');
                        rgNotional.Properties.Items.Clear();
                        // For EUR/USD the items become EUR and USD. LastQtyCurrency USD selects
                        // index 1, and any other value, including empty, selects index 0.
                        rgNotional.Properties.Items.AddRange(new RadioGroupItem[] { new RadioGroupItem(null, strArr[0]), new RadioGroupItem(null, strArr[1]) });
                        if (order.NoSides[0].LastQtyCurrency == strArr[1])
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
                    // A quanto order offers just one choice, the quanto combo's current text, and
                    // selects it.
                    rgNotional.Properties.Items.Clear();
                    rgNotional.Properties.Items.AddRange(new RadioGroupItem[] { new RadioGroupItem(null, comboQuanto.Text) });
                    rgNotional.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// A zero quantity shows as an empty box. checkError then fails to parse it and marks the
        /// notional with clientError5 until a positive amount is entered.
        /// </summary>
        void setNotionalAmount()
        {
            if (this.InvokeRequired)
            {
                Simple Simple = new Simple(setNotionalAmount);
                this.Invoke(Simple);
            }
            else
            {
                if (order.NoSides[0].OrderQty != 0)
                {
                    ibNotional.EditValue = order.NoSides[0].OrderQty;
                }
                else
                {
                    ibNotional.EditValue = "";
                }
            }
        }

        #endregion

        #region Summary
        /// <summary>
        /// Returns four label/value rows taken from the editors as text, without parsing them.
        /// </summary>
        public override List<SummaryRow> GetSummary()
        {
            List<SummaryRow> summary = new List<SummaryRow>();
            summary.Add(new SummaryRow("UpBarrier:", spinUpBarrier.EditValue.ToString()));
            summary.Add(new SummaryRow("DownBarrier:", spinDownBarrier.EditValue.ToString()));
            summary.Add(new SummaryRow("UpRebate:", inputUpRebate.Text));
            summary.Add(new SummaryRow("DownRebate:", inputDownRebate.Text));
            return summary;
        }
        #endregion

        #region Validate
        /// <summary>
        /// Returns true when any check found an error. Because || stops at the first true, a
        /// failing checkError skips the date checks, and their providers keep whatever marks they
        /// already had.
        /// </summary>
        public override bool ValidateValues(bool flag)
        {
            if (checkError() || checkDate1() || checkDate2() || checkDate3())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Clears providers 1 to 5, then checks the expiry, strike, notional and both barrier
        /// rules, gathering the result in flag. A strike that does not parse is not marked. Only a
        /// parsed value of zero or less is.
        /// </summary>
        private bool checkError()
        {
            bool flag = false;
            dxErrorProvider1.ClearErrors();
            dxErrorProvider2.ClearErrors();
            dxErrorProvider3.ClearErrors();
            dxErrorProvider4.ClearErrors();
            dxErrorProvider5.ClearErrors();
            DateTime dtim;
            if (DateTime.TryParse(mdtInputDateEx1.EditValue.ToString(), out dtim))
            {
            }
            else
            {
                dxErrorProvider5.SetError(mdtInputDateEx1, clientError5.DisplayCaption);
                flag = true;
            }
            decimal dec = 0;
            if (decimal.TryParse(spinStrike.EditValue.ToString(), out dec))
            {
                if (dec > 0)
                {

                }
                else
                {
                    dxErrorProvider1.SetError(spinStrike, clientError1.DisplayCaption);
                    flag = true;
                }
            }

            decimal dec2 = 0;
            if (decimal.TryParse(ibNotional.EditValue.ToString(), out dec2))
            {
                if (dec2 > 0)
                {

                }
                else
                {
                    dxErrorProvider2.SetError(ibNotional, clientError1.DisplayCaption);
                    flag = true;
                }
            }
            else
            {
                dxErrorProvider2.SetError(ibNotional, clientError5.DisplayCaption);
                flag = true;
            }
            decimal dec3 = 0;
            decimal dec4 = 0;
            // Up must be strictly above down. For example, down 1.05 and up 1.05 fail, and the
            // error appears on the down barrier field.
            if (decimal.TryParse(spinDownBarrier.EditValue.ToString(), out dec3) && decimal.TryParse(spinUpBarrier.EditValue.ToString(), out dec4))
            {
                if (dec4 <= dec3)
                {
                    dxErrorProvider3.SetError(spinDownBarrier, clientError2.DisplayCaption);
                    flag = true;
                }
            }
            // Down index 0 (up index 1, BarrierType 2) needs the up barrier above LastSpotRate.
            // Any other index needs the down barrier below it. For example, with spot 1.10 and
            // down index 1, a down barrier of 1.12 is marked.
            if (rgDownBarrier.SelectedIndex == 0)
            {
                if (decimal.TryParse(spinUpBarrier.EditValue.ToString(), out dec4))
                {
                    if (dec4 <= order.NoSides[0].LastSpotRate)
                    {
                        dxErrorProvider4.SetError(spinUpBarrier, clientError3.DisplayCaption);
                        flag = true;
                    }
                }
            }
            else
            {
                if (decimal.TryParse(spinDownBarrier.EditValue.ToString(), out dec3))
                {
                    if (dec3 >= order.NoSides[0].LastSpotRate)
                    {
                        dxErrorProvider4.SetError(spinDownBarrier, clientError4.DisplayCaption);
                        flag = true;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Expiry must parse, be at least two days before delivery and not lie before today. For
        /// example, delivery one day after expiry gives expiry + 2 &gt; delivery and sets
        /// clientError10.
        /// </summary>
        private bool checkDate1()
        {
            bool flag = false;
            dxErrorProvider5.ClearErrors();
            DateTime dtim;
            DateTime dtim2;
            DateTime dtim3 = DateTime.Now;
            if (DateTime.TryParse(mdtInputDateEx1.EditValue.ToString(), out dtim))
            {
            }
            else
            {
                dxErrorProvider5.SetError(mdtInputDateEx1, clientError5.DisplayCaption);
                flag = true;
            }
            // The two comparisons run only when both expiry and delivery parse, so an empty
            // delivery suppresses the "before today" check as well.
            if (DateTime.TryParse(mdtInputDateEx1.EditValue.ToString(), out dtim) && DateTime.TryParse(mdtInputDateEx2.EditValue.ToString(), out dtim2))
            {
                if (dtim.AddDays(2) <= dtim2)
                {
                }
                else
                {
                    dxErrorProvider5.SetError(mdtInputDateEx1, clientError10.DisplayCaption);
                    flag = true;
                }
                // Comparing with Now.Date ignores the time of day, so an expiry of today passes.
                if (dtim < dtim3.Date)
                {
                    dxErrorProvider5.SetError(mdtInputDateEx1, clientError8.DisplayCaption);
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Delivery must parse, fall at least two days after expiry and come strictly after the
        /// premium date. A premium date equal to delivery sets clientError9.
        /// </summary>
        private bool checkDate2()
        {
            bool flag = false;
            dxErrorProvider6.ClearErrors();
            DateTime dtim;
            DateTime dtim2 = DateTime.Now;
            DateTime dtim3 = DateTime.Now;
            if (DateTime.TryParse(mdtInputDateEx2.EditValue.ToString(), out dtim2))
            {
            }
            else
            {
                dxErrorProvider6.SetError(mdtInputDateEx2, clientError5.DisplayCaption);
                flag = true;
            }
            // All three dates must parse before either comparison runs.
            if (DateTime.TryParse(mdtInputDateEx1.EditValue.ToString(), out dtim) && DateTime.TryParse(mdtInputDateEx2.EditValue.ToString(), out dtim2) && DateTime.TryParse(mdtInputDateEx3.EditValue.ToString(), out dtim3))
            {
                if (dtim.AddDays(2) <= dtim2)
                {
                }
                else
                {
                    dxErrorProvider6.SetError(mdtInputDateEx2, clientError6.DisplayCaption);
                    flag = true;
                }
                if (dtim2 <= dtim3)
                {
                    dxErrorProvider6.SetError(mdtInputDateEx2, clientError9.DisplayCaption);
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// The premium date must parse and not lie before today. If it now comes before delivery
        /// and provider 6 still shows clientError9 on the delivery field, that provider is cleared.
        /// This removes the stale message after the premium date is moved earlier.
        /// </summary>
        private bool checkDate3()
        {
            bool flag = false;
            dxErrorProvider7.ClearErrors();
            DateTime dtim;
            DateTime dtim2 = DateTime.Now;
            if (DateTime.TryParse(mdtInputDateEx3.EditValue.ToString(), out dtim))
            {
                if (dtim < DateTime.Now.Date)
                {
                    dxErrorProvider7.SetError(mdtInputDateEx3, clientError7.DisplayCaption);
                    flag = true;
                }
                if (DateTime.TryParse(mdtInputDateEx2.EditValue.ToString(), out dtim2))
                {
                    if (dtim < dtim2)
                    {
                        if (dxErrorProvider6.GetError(mdtInputDateEx2) == clientError9.DisplayCaption)
                        {
                            dxErrorProvider6.ClearErrors();
                        }
                    }
                }
            }
            else
            {
                dxErrorProvider7.SetError(mdtInputDateEx3, clientError5.DisplayCaption);
                flag = true;
            }
            return flag;
        }
        #endregion

        #region onTermsValueChanged
        /// <summary>
        /// All four steps read order.Symbol, so the order must already carry the new pair. trigger
        /// is false here, so the index changes in setCallPutCur and setNotional fire their handlers
        /// and raise change events.
        /// </summary>
        public override void onPairChanged(string pair)
        {
            setCallPutCur();
            setNotional();
            setRebate();
            setCauseByPair();
        }

        #endregion

        #endregion

        #region 界面按钮事件

        /// <summary>
        /// Only Chinese and English rewrite the two rebate labels. Any other language type leaves
        /// them as they were.
        /// </summary>
        void setLcRebateCurByLanguage(string ccy)
        {
            switch (EnvDef.CurrentLanguageType)
            {
                case LanguageType.Chinese:
                    lcDownRebateCur.Text = "下跌折扣(" + ccy + "):";
                    lcUpRebateCur.Text = "上涨折扣(" + ccy + "):";
                    break;
                case LanguageType.English:
                    lcDownRebateCur.Text = "Down Rebate(" + ccy + "):";
                    lcUpRebateCur.Text = "Up Rebate(" + ccy + "):";
                    break;
            }
        }

        /// <summary>
        /// Provider marks are cleared before the trigger test, so loading an order also removes old
        /// barrier marks. The checks match checkError's but only mark the fields.
        /// </summary>
        private void spinUpBarrier_EditValueChanged(object sender, EventArgs e)
        {
            dxErrorProvider3.ClearErrors();
            dxErrorProvider4.ClearErrors();
            if (trigger)
            {
                return;
            }
            decimal dec = 0;
            decimal dec2 = 0;
            if (decimal.TryParse(spinDownBarrier.EditValue.ToString(), out dec) && decimal.TryParse(spinUpBarrier.EditValue.ToString(), out dec2))
            {
                if (dec2 <= dec)
                {
                    dxErrorProvider3.SetError(spinDownBarrier, clientError2.DisplayCaption);
                }
            }
            if (rgDownBarrier.SelectedIndex == 0)
            {
                if (decimal.TryParse(spinUpBarrier.EditValue.ToString(), out dec2))
                {
                    if (dec2 <= order.NoSides[0].LastSpotRate)
                    {
                        dxErrorProvider4.SetError(spinUpBarrier, clientError3.DisplayCaption);
                    }
                }
            }
            else
            {
                if (decimal.TryParse(spinDownBarrier.EditValue.ToString(), out dec))
                {
                    if (dec >= order.NoSides[0].LastSpotRate)
                    {
                        dxErrorProvider4.SetError(spinDownBarrier, clientError4.DisplayCaption);
                    }
                }
            }
            // The up barrier is stored even when the checks above have marked it. Parse throws if
            // the trimmed text is not a number.
            order.NoSides[0].Barrier = decimal.Parse(spinUpBarrier.Text.Trim());
        }

        /// <summary>
        /// This mirrors the up barrier handler, running the same two checks and storing the down
        /// barrier whether or not a mark was set.
        /// </summary>
        private void spinDownBarrier_EditValueChanged(object sender, EventArgs e)
        {
            dxErrorProvider3.ClearErrors();
            dxErrorProvider4.ClearErrors();
            if (trigger)
            {
                return;
            }
            decimal dec = 0;
            decimal dec2 = 0;
            if (decimal.TryParse(spinDownBarrier.EditValue.ToString(), out dec) && decimal.TryParse(spinUpBarrier.EditValue.ToString(), out dec2))
            {
                if (dec2 <= dec)
                {
                    dxErrorProvider3.SetError(spinDownBarrier, clientError2.DisplayCaption);
                }
            }
            if (rgDownBarrier.SelectedIndex == 0)
            {
                if (decimal.TryParse(spinUpBarrier.EditValue.ToString(), out dec2))
                {
                    if (dec2 <= order.NoSides[0].LastSpotRate)
                    {
                        dxErrorProvider4.SetError(spinUpBarrier, clientError3.DisplayCaption);
                    }
                }
            }
            else
            {
                if (decimal.TryParse(spinDownBarrier.EditValue.ToString(), out dec))
                {
                    if (dec >= order.NoSides[0].LastSpotRate)
                    {
                        dxErrorProvider4.SetError(spinDownBarrier, clientError4.DisplayCaption);
                    }
                }
            }
            order.NoSides[0].BarrierDown = Decimal.Parse(spinDownBarrier.Text.Trim());
        }

        /// <summary>
        /// Any index other than 0, including -1, takes the second item as UnderlyingCurrency. The
        /// host is then told through onTermsValueChanged with the group's text.
        /// </summary>
        private void rgCallPutCur_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (trigger)
            {
                return;
            }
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
        /// Only raises the change. The call/put value reaches the order when getOrder next runs.
        /// </summary>
        private void rgCallPut_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (trigger)
            {
                return;
            }
            onTermsValueChanged(ChangedType.PutOrCall, rgCallPut.Text);
        }

        /// <summary>
        /// setNotional runs first and reads ceQuant.Checked directly, so the notional choices
        /// follow the box before IsQuanto is stored.
        /// </summary>
        private void ceQuant_CheckedChanged(object sender, EventArgs e)
        {
            if (trigger)
            {
                return;
            }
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
        /// Picking another quanto currency relabels the single notional choice through setNotional.
        /// </summary>
        private void comboQuanto_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (trigger)
            {
                return;
            }
            setNotional();
        }

        /// <summary>
        /// Provider 1 is cleared before the trigger test. A strike of zero or less is marked, but
        /// the Strike change is raised either way, even for text that does not parse.
        /// </summary>
        private void spinStrike_EditValueChanged(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();
            if (trigger)
            {
                return;
            }
            decimal dec = 0;
            if (decimal.TryParse(spinStrike.EditValue.ToString(), out dec))
            {
                if (dec > 0)
                {

                }
                else
                {
                    dxErrorProvider1.SetError(spinStrike, clientError1.DisplayCaption);
                }
            }
            onTermsValueChanged(ChangedType.Strike, spinStrike.Text);
        }

        /// <summary>
        /// MaturityMonthYear changes only when the text parses as a date. The Date change is raised
        /// in every case that is not a load.
        /// </summary>
        private void mdtInputDateEx1_EditValueChanged(object sender, EventArgs e)
        {
            DateTime dtim = DateTime.Now;
            if (trigger)
            {
                return;
            }
            checkDate1();
            if (DateTime.TryParse(mdtInputDateEx1.EditValue.ToString(), out dtim))
            {
                order.NoSides[0].MaturityMonthYear = mdtInputDateEx1.Text.Replace("/", "");
            }
            onTermsValueChanged(ChangedType.Date, null);
        }

        /// <summary>
        /// While loading, dates are derived only for an order missing its premium or maturity date
        /// whose delivery date parses. Outside a load, a valid delivery is stored and the expiry
        /// and premium dates are worked out again from it.
        /// </summary>
        private void mdtInputDateEx2_EditValueChanged(object sender, EventArgs e)
        {
            DateTime dtim = DateTime.Now;
            if (trigger)
            {
                if (order.NoSides[0].PremiumDate == null || order.NoSides[0].MaturityMonthYear == null)
                {
                    if (DateTime.TryParse(mdtInputDateEx2.EditValue.ToString(), out dtim))
                    {
                        InitValueDate(order.Symbol);
                    }
                }
                return;
            }
            checkDate2();
            if (DateTime.TryParse(mdtInputDateEx2.EditValue.ToString(), out dtim))
            {
                order.NoSides[0].DeliveryDate = mdtInputDateEx2.Text.Replace("/", "");
                InitValueDate(order.Symbol);
            }

        }

        /// <summary>
        /// PremiumDate is stored only when the text parses. checkDate3 runs first so a stale
        /// clientError9 on delivery can be cleared.
        /// </summary>
        private void mdtInputDateEx3_EditValueChanged(object sender, EventArgs e)
        {
            if (trigger)
            {
                return;
            }
            checkDate3();
            DateTime dtim = DateTime.Now;
            if (DateTime.TryParse(mdtInputDateEx3.EditValue.ToString(), out dtim))
            {
                order.NoSides[0].PremiumDate = mdtInputDateEx3.Text.Replace("/", "");
            }
        }

        /// <summary>
        /// Provider 4 is cleared before the trigger test. The spot check follows the same index
        /// rule as checkError.
        /// </summary>
        private void rgDownBarrier_SelectedIndexChanged(object sender, EventArgs e)
        {
            dxErrorProvider4.ClearErrors();
            if (trigger)
            {
                return;
            }
            decimal dec = 0;
            decimal dec2 = 0;
            if (rgDownBarrier.SelectedIndex == 0)
            {
                if (decimal.TryParse(spinUpBarrier.EditValue.ToString(), out dec2))
                {
                    if (dec2 <= order.NoSides[0].LastSpotRate)
                    {
                        dxErrorProvider4.SetError(spinUpBarrier, clientError3.DisplayCaption);
                    }
                }
            }
            else
            {
                if (decimal.TryParse(spinDownBarrier.EditValue.ToString(), out dec))
                {
                    if (dec >= order.NoSides[0].LastSpotRate)
                    {
                        dxErrorProvider4.SetError(spinDownBarrier, clientError4.DisplayCaption);
                    }
                }
            }
            // Down index 0 gives BarrierType 2 and up index 1. Any other index gives type 1 and up
            // index 0. These pairs match what setBarrierType sets from a stored type.
            if (rgDownBarrier.SelectedIndex == 0)
            {
                order.NoSides[0].BarrierType = 2;
                rgUpBarrier.SelectedIndex = 1;
            }
            else
            {
                order.NoSides[0].BarrierType = 1;
                rgUpBarrier.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// This is the mirror of rgDownBarrier's handler: up index 1 runs the up-barrier-above-spot
        /// check, and up index 0 with type 1 sets down index 1.
        /// </summary>
        private void rgUpBarrier_SelectedIndexChanged(object sender, EventArgs e)
        {
            dxErrorProvider4.ClearErrors();
            if (trigger)
            {
                return;
            }
            decimal dec = 0;
            decimal dec2 = 0;
            if (rgUpBarrier.SelectedIndex == 1)
            {
                if (decimal.TryParse(spinUpBarrier.EditValue.ToString(), out dec2))
                {
                    if (dec2 <= order.NoSides[0].LastSpotRate)
                    {
                        dxErrorProvider4.SetError(spinUpBarrier, clientError3.DisplayCaption);
                    }
                }
            }
            else
            {
                if (decimal.TryParse(spinDownBarrier.EditValue.ToString(), out dec))
                {
                    if (dec >= order.NoSides[0].LastSpotRate)
                    {
                        dxErrorProvider4.SetError(spinDownBarrier, clientError4.DisplayCaption);
                    }
                }
            }
            if (rgUpBarrier.SelectedIndex == 0)
            {
                order.NoSides[0].BarrierType = 1;
                rgDownBarrier.SelectedIndex = 1;
            }
            else
            {
                order.NoSides[0].BarrierType = 2;
                rgDownBarrier.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Not guarded by trigger, so the value is stored during loads too. Parse throws on an
        /// empty or non-numeric value.
        /// </summary>
        private void inputDownRebate_EditValueChanged(object sender, EventArgs e)
        {
            order.NoSides[0].BarrierDownRebate = decimal.Parse(inputDownRebate.EditValue.ToString());
        }
        private void inputUpRebate_EditValueChanged(object sender, EventArgs e)
        {
            order.NoSides[0].BarrierRebate = decimal.Parse(inputUpRebate.EditValue.ToString());
        }

        /// <summary>
        /// Negative indexes are skipped, which happens when setNotional clears the selection.
        /// Otherwise the chosen currency is passed as a NotionalCur change.
        /// </summary>
        private void rgNotional_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (trigger)
            {
                return;
            }
            int i = rgNotional.SelectedIndex;
            if (i < 0)
            {
                return;
            }
            string ccy = rgNotional.Properties.Items[i].Description;
            onTermsValueChanged(ChangedType.NotionalCur, ccy);
        }

        /// <summary>
        /// An empty or non-numeric amount gets clientError5, and zero or less gets clientError1.
        /// The Notional change is raised with the text in every case.
        /// </summary>
        private void ibNotional_EditValueChanged(object sender, EventArgs e)
        {
            dxErrorProvider2.ClearErrors();
            if (trigger)
            {
                return;
            }
            decimal dec = 0;
            if (decimal.TryParse(ibNotional.EditValue.ToString(), out dec))
            {
                if (dec > 0)
                {

                }
                else
                {
                    dxErrorProvider2.SetError(ibNotional, clientError1.DisplayCaption);
                }
            }
            else
            {
                dxErrorProvider2.SetError(ibNotional, clientError5.DisplayCaption);
            }
            onTermsValueChanged(ChangedType.Notional, ibNotional.Text);
        }

        //SettlMthd设置
        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            // The two boxes act as one exclusive choice. Checking checkEdit2 unchecks checkEdit3
            // and stores "F", and unchecking it re-checks checkEdit3 and stores "N". The check
            // flag stops checkEdit3's handler from reacting.
            if (check)
            {
                return;
            }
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

        //SettlMthd设置
        private void checkEdit3_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of checkEdit2's handler: checking this box gives "N", and unchecking it gives
            // "F".
            if (check)
            {
                return;
            }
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
        /// Does nothing without a pair. Otherwise it derives dates with a fixed "2D" period.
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
        /// Works back from the delivery date D to set the expiry: D-2 if that is not a holiday,
        /// else D-3 if that is not one, else D-4, which is not checked. For example, delivery on
        /// day 20 with day 18 a holiday and day 17 working gives expiry day 17. The premium date is
        /// the trade date advanced by the period.
        /// </summary>
        private void ValueDate(string pair, string period)
        {
            if (this.InvokeRequired)
            {
                SimpleDate simpleDate = new SimpleDate(ValueDate);
                this.Invoke(simpleDate, new object[] { pair, period });
                return;
            }
            // Parse throws if the delivery text is not a date, so callers check it with TryParse
            // first.
            DateTime dt2 = DateTime.Parse(mdtInputDateEx2.EditValue.ToString());
            // IsHoliday takes the date as a yyyyMMdd integer built from the shifted delivery date.
            if (CommonServer.IsHoliday(pair, Convert.ToInt32(dt2.AddDays(-2).ToString("yyyyMMdd"))))
            {
                if (CommonServer.IsHoliday(pair, Convert.ToInt32(dt2.AddDays(-3).ToString("yyyyMMdd"))))
                {
                    mdtInputDateEx1.Text = dt2.AddDays(-4).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    mdtInputDateEx1.Text = dt2.AddDays(-3).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            else
            {
                mdtInputDateEx1.Text = dt2.AddDays(-2).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            }
            string trade = CommonServer.GetTradeDate().Replace("-", "");
            mdtInputDateEx3.Text = IOptionBLLService.AdvanceDate(pair, int.Parse(trade), period).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

            // With an order present, all three dates are written back in yyyyMMdd form, matching
            // what getOrder would store.
            if (order != null)
            {
                order.NoSides[0].MaturityMonthYear = mdtInputDateEx1.Text.Replace("/", "");
                order.NoSides[0].DeliveryDate = mdtInputDateEx2.Text.Replace("/", "");
                order.NoSides[0].PremiumDate = mdtInputDateEx3.Text.Replace("/", "");
            }
        }

        #region CustomDisplayText
        //spinStrike
        private void spinStrike_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Builds the display from the edit mask. A mask such as "n4" becomes " 4", which
            // parses as 4 and gives "{0:N4}". Under a culture using commas for grouping, 1234.5
            // then shows as "1 234.5000". If parsing fails, the error is logged and the editor's
            // own text stays.
            if (string.IsNullOrEmpty(e.Value.ToString()))
            {
                return;
            }
            try
            {
                decimal mask = Decimal.Parse(spinStrike.Properties.EditMask.Replace('n', ' '));
                string format = "{0:N" + mask.ToString() + "}";
                e.DisplayText = string.Format(format, decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ex)
            {
                LoggerManager.Instance().GetRootLogger().Error(ex.Message, ex);
            }
        }

        //spinDownBarrier
        private void spinDownBarrier_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Same display rule as the strike, using the down barrier's mask.
            if (string.IsNullOrEmpty(e.Value.ToString()))
            {
                return;
            }
            try
            {
                decimal mask = Decimal.Parse(spinDownBarrier.Properties.EditMask.Replace('n', ' '));
                string format = "{0:N" + mask.ToString() + "}";
                e.DisplayText = string.Format(format, decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ex)
            {
                LoggerManager.Instance().GetRootLogger().Error(ex.Message, ex);
            }
        }

        //spinUpBarrier
        private void spinUpBarrier_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Same display rule as the strike, using the up barrier's mask.
            if (string.IsNullOrEmpty(e.Value.ToString()))
            {
                return;
            }
            try
            {
                decimal mask = Decimal.Parse(spinUpBarrier.Properties.EditMask.Replace('n', ' '));
                string format = "{0:N" + mask.ToString() + "}";
                e.DisplayText = string.Format(format, decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ex)
            {
                LoggerManager.Instance().GetRootLogger().Error(ex.Message, ex);
            }
        }
        #endregion

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Owns the seven error providers created with it, and Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Grid that hosts every label and editor in this panel.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.RadioGroup rgCallPutCur;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit ceQuant;
        private DevExpress.XtraEditors.ComboBoxEdit comboQuanto;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit comboTime;
        private DevExpress.XtraEditors.ComboBoxEdit comboCcy;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SpinEdit spinStrike;
        private DevExpress.XtraEditors.SpinEdit spinUpBarrier;
        private DevExpress.XtraEditors.TextEdit textMkt;
        private DevExpress.XtraEditors.RadioGroup rgCallPut;
        private DevExpress.XtraEditors.RadioGroup rgNotional;
        /// <summary>
        /// Expiry date, written to MaturityMonthYear and checked by checkDate1.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx1;
        /// <summary>
        /// Delivery date, written to DeliveryDate. A change to it drives ValueDate's derivation of
        /// the other two dates.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx2;
        /// <summary>
        /// Premium date, written to PremiumDate and checked by checkDate3.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx3;
        /// <summary>
        /// Settlement choice: checked means "F", while checkEdit3 checked means "N".
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        /// <summary>
        /// Notional amount. It is read as decimal text and must be greater than zero.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox ibNotional;
        private DevExpress.XtraEditors.LabelControl lcDownRebateCur;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputDownRebate;
        private DevExpress.XtraEditors.LabelControl lcUpRebateCur;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputUpRebate;
        private DevExpress.XtraEditors.SpinEdit spinDownBarrier;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.RadioGroup rgDownBarrier;
        private DevExpress.XtraEditors.RadioGroup rgUpBarrier;
        /// <summary>
        /// Each provider covers one rule group: 1 strike, 2 notional, 3 barrier ordering, 4 barrier
        /// against spot, 5 expiry, 6 delivery and 7 premium. Each check clears its own group
        /// without touching the others.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider3;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider5;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider6;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider7;

        /// <summary>
        /// Releases the components container, and with it the error providers, before the base
        /// control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the editors, applies localized layout, captions and masks from the resource
        /// file, and wires the change handlers that the trigger and check flags guard. Its only
        /// caller is the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarrierKnockInOutUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rgCallPutCur = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ceQuant = new DevExpress.XtraEditors.CheckEdit();
            this.comboQuanto = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.comboTime = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboCcy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.spinStrike = new DevExpress.XtraEditors.SpinEdit();
            this.textMkt = new DevExpress.XtraEditors.TextEdit();
            this.rgCallPut = new DevExpress.XtraEditors.RadioGroup();
            this.mdtInputDateEx1 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.mdtInputDateEx2 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.mdtInputDateEx3 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.rgNotional = new DevExpress.XtraEditors.RadioGroup();
            this.lcDownRebateCur = new DevExpress.XtraEditors.LabelControl();
            this.inputDownRebate = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.lcUpRebateCur = new DevExpress.XtraEditors.LabelControl();
            this.inputUpRebate = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.rgDownBarrier = new DevExpress.XtraEditors.RadioGroup();
            this.rgUpBarrier = new DevExpress.XtraEditors.RadioGroup();
            this.spinUpBarrier = new DevExpress.XtraEditors.SpinEdit();
            this.spinDownBarrier = new DevExpress.XtraEditors.SpinEdit();
            this.ibNotional = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider2 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider3 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider4 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider5 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider6 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider7 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgCallPutCur.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceQuant.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboQuanto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCcy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinStrike.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCallPut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgNotional.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputDownRebate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputUpRebate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgDownBarrier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUpBarrier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinUpBarrier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDownBarrier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ibNotional.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider7)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.rgCallPutCur, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ceQuant, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboQuanto, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl10, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboTime, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboCcy, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl9, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl11, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.spinStrike, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.textMkt, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.rgCallPut, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.mdtInputDateEx1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.mdtInputDateEx2, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.mdtInputDateEx3, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl13, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.checkEdit2, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.checkEdit3, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelControl12, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.rgNotional, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lcDownRebateCur, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.inputDownRebate, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.lcUpRebateCur, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.inputUpRebate, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.rgDownBarrier, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.rgUpBarrier, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.spinUpBarrier, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.spinDownBarrier, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.ibNotional, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 4, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            resources.ApplyResources(this.rgCallPutCur, "rgCallPutCur");
            this.tableLayoutPanel1.SetColumnSpan(this.rgCallPutCur, 2);
            this.rgCallPutCur.Name = "rgCallPutCur";
            this.rgCallPutCur.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgCallPutCur.Properties.Items")),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgCallPutCur.Properties.Items1"))});
            this.rgCallPutCur.SelectedIndexChanged += new System.EventHandler(this.rgCallPutCur_SelectedIndexChanged);

            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";

            resources.ApplyResources(this.ceQuant, "ceQuant");
            this.ceQuant.Name = "ceQuant";
            this.ceQuant.Properties.Caption = resources.GetString("ceQuant.Properties.Caption");
            this.ceQuant.CheckedChanged += new System.EventHandler(this.ceQuant_CheckedChanged);

            resources.ApplyResources(this.comboQuanto, "comboQuanto");
            this.tableLayoutPanel1.SetColumnSpan(this.comboQuanto, 2);
            this.comboQuanto.Name = "comboQuanto";
            this.comboQuanto.Properties.AutoHeight = ((bool)(resources.GetObject("comboQuanto.Properties.AutoHeight")));
            this.comboQuanto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboQuanto.Properties.Buttons"))))});
            this.comboQuanto.SelectedIndexChanged += new System.EventHandler(this.comboQuanto_SelectedIndexChanged);

            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";

            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";

            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";

            resources.ApplyResources(this.comboTime, "comboTime");
            this.comboTime.Name = "comboTime";
            this.comboTime.Properties.AutoHeight = ((bool)(resources.GetObject("comboTime.Properties.AutoHeight")));
            this.comboTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboTime.Properties.Buttons"))))});

            resources.ApplyResources(this.comboCcy, "comboCcy");
            this.comboCcy.Name = "comboCcy";
            this.comboCcy.Properties.AutoHeight = ((bool)(resources.GetObject("comboCcy.Properties.AutoHeight")));
            this.comboCcy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboCcy.Properties.Buttons"))))});

            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";

            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl7, 2);
            this.labelControl7.Name = "labelControl7";

            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl9, 2);
            this.labelControl9.Name = "labelControl9";

            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl11, 2);
            this.labelControl11.Name = "labelControl11";

            resources.ApplyResources(this.spinStrike, "spinStrike");
            this.tableLayoutPanel1.SetColumnSpan(this.spinStrike, 2);
            this.dxErrorProvider2.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.spinStrike.Name = "spinStrike";
            this.spinStrike.Properties.AutoHeight = ((bool)(resources.GetObject("spinStrike.Properties.AutoHeight")));
            this.spinStrike.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinStrike.Properties.Increment = new decimal(new int[] {
                1,
                0,
                0,
                196608});
            this.spinStrike.Properties.Mask.EditMask = resources.GetString("spinStrike.Properties.Mask.EditMask");
            this.spinStrike.EditValueChanged += new System.EventHandler(this.spinStrike_EditValueChanged);
            this.spinStrike.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.spinStrike_CustomDisplayText);

            resources.ApplyResources(this.textMkt, "textMkt");
            this.tableLayoutPanel1.SetColumnSpan(this.textMkt, 2);
            this.textMkt.Name = "textMkt";
            this.textMkt.Properties.AutoHeight = ((bool)(resources.GetObject("textMkt.Properties.AutoHeight")));

            resources.ApplyResources(this.rgCallPut, "rgCallPut");
            this.tableLayoutPanel1.SetColumnSpan(this.rgCallPut, 3);
            this.rgCallPut.Name = "rgCallPut";
            this.rgCallPut.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgCallPut.Properties.Items")),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgCallPut.Properties.Items1"))});
            this.rgCallPut.SelectedIndexChanged += new System.EventHandler(this.rgCallPut_SelectedIndexChanged);

            resources.ApplyResources(this.mdtInputDateEx1, "mdtInputDateEx1");
            this.tableLayoutPanel1.SetColumnSpan(this.mdtInputDateEx1, 2);
            this.mdtInputDateEx1.CurrentDate = new System.DateTime(2016, 2, 25, 17, 50, 5, 517);
            this.mdtInputDateEx1.Name = "mdtInputDateEx1";
            this.mdtInputDateEx1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx1.Properties.Appearance.Font")));
            this.mdtInputDateEx1.Properties.Appearance.Options.UseFont = true;
            this.mdtInputDateEx1.Properties.Appearance.Options.UseTextOptions = true;
            this.mdtInputDateEx1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mdtInputDateEx1.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx1.Properties.AppearanceFocused.Font")));
            this.mdtInputDateEx1.Properties.AppearanceFocused.Options.UseFont = true;
            this.mdtInputDateEx1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.mdtInputDateEx1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.mdtInputDateEx1.Properties.AutoHeight = ((bool)(resources.GetObject("mdtInputDateEx1.Properties.AutoHeight")));
            this.mdtInputDateEx1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mdtInputDateEx1.Properties.Buttons"))))});
            this.mdtInputDateEx1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.mdtInputDateEx1.EditValueChanged += new System.EventHandler(this.mdtInputDateEx1_EditValueChanged);

            resources.ApplyResources(this.mdtInputDateEx2, "mdtInputDateEx2");
            this.mdtInputDateEx2.BaseTime = this.mdtInputDateEx3;
            this.tableLayoutPanel1.SetColumnSpan(this.mdtInputDateEx2, 2);
            this.mdtInputDateEx2.CurrentDate = new System.DateTime(2016, 2, 25, 17, 50, 5, 517);
            this.dxErrorProvider2.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.mdtInputDateEx2.Name = "mdtInputDateEx2";
            this.mdtInputDateEx2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx2.Properties.Appearance.Font")));
            this.mdtInputDateEx2.Properties.Appearance.Options.UseFont = true;
            this.mdtInputDateEx2.Properties.Appearance.Options.UseTextOptions = true;
            this.mdtInputDateEx2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mdtInputDateEx2.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx2.Properties.AppearanceFocused.Font")));
            this.mdtInputDateEx2.Properties.AppearanceFocused.Options.UseFont = true;
            this.mdtInputDateEx2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.mdtInputDateEx2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.mdtInputDateEx2.Properties.AutoHeight = ((bool)(resources.GetObject("mdtInputDateEx2.Properties.AutoHeight")));
            this.mdtInputDateEx2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mdtInputDateEx2.Properties.Buttons"))))});
            this.mdtInputDateEx2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.mdtInputDateEx2.EditValueChanged += new System.EventHandler(this.mdtInputDateEx2_EditValueChanged);

            resources.ApplyResources(this.mdtInputDateEx3, "mdtInputDateEx3");
            this.tableLayoutPanel1.SetColumnSpan(this.mdtInputDateEx3, 2);
            this.mdtInputDateEx3.CurrentDate = new System.DateTime(2016, 2, 25, 17, 50, 5, 517);
            this.dxErrorProvider2.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.mdtInputDateEx3.Name = "mdtInputDateEx3";
            this.mdtInputDateEx3.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx3.Properties.Appearance.Font")));
            this.mdtInputDateEx3.Properties.Appearance.Options.UseFont = true;
            this.mdtInputDateEx3.Properties.Appearance.Options.UseTextOptions = true;
            this.mdtInputDateEx3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mdtInputDateEx3.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx3.Properties.AppearanceFocused.Font")));
            this.mdtInputDateEx3.Properties.AppearanceFocused.Options.UseFont = true;
            this.mdtInputDateEx3.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.mdtInputDateEx3.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.mdtInputDateEx3.Properties.AutoHeight = ((bool)(resources.GetObject("mdtInputDateEx3.Properties.AutoHeight")));
            this.mdtInputDateEx3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mdtInputDateEx3.Properties.Buttons"))))});
            this.mdtInputDateEx3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.mdtInputDateEx3.EditValueChanged += new System.EventHandler(this.mdtInputDateEx3_EditValueChanged);

            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";

            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);

            resources.ApplyResources(this.checkEdit3, "checkEdit3");
            this.tableLayoutPanel1.SetColumnSpan(this.checkEdit3, 2);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            this.checkEdit3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit3_CheckedChanged);

            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";

            resources.ApplyResources(this.rgNotional, "rgNotional");
            this.tableLayoutPanel1.SetColumnSpan(this.rgNotional, 2);
            this.rgNotional.Name = "rgNotional";
            this.rgNotional.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgNotional.Properties.Items")),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgNotional.Properties.Items1"))});
            this.rgNotional.SelectedIndexChanged += new System.EventHandler(this.rgNotional_SelectedIndexChanged);

            resources.ApplyResources(this.lcDownRebateCur, "lcDownRebateCur");
            this.lcDownRebateCur.Name = "lcDownRebateCur";

            resources.ApplyResources(this.inputDownRebate, "inputDownRebate");
            this.tableLayoutPanel1.SetColumnSpan(this.inputDownRebate, 2);
            this.inputDownRebate.EnterMoveNextControl = true;
            this.inputDownRebate.Name = "inputDownRebate";
            this.inputDownRebate.Precision = 2u;
            this.inputDownRebate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputDownRebate.Properties.Appearance.Font")));
            this.inputDownRebate.Properties.Appearance.Options.UseFont = true;
            this.inputDownRebate.Properties.Appearance.Options.UseTextOptions = true;
            this.inputDownRebate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputDownRebate.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputDownRebate.Properties.AppearanceFocused.Font")));
            this.inputDownRebate.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputDownRebate.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputDownRebate.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputDownRebate.Properties.AutoHeight = ((bool)(resources.GetObject("inputDownRebate.Properties.AutoHeight")));
            this.inputDownRebate.Properties.Mask.EditMask = resources.GetString("inputDownRebate.Properties.Mask.EditMask");
            this.inputDownRebate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputDownRebate.Properties.Mask.MaskType")));
            this.inputDownRebate.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            this.inputDownRebate.EditValueChanged += new System.EventHandler(this.inputDownRebate_EditValueChanged);

            resources.ApplyResources(this.lcUpRebateCur, "lcUpRebateCur");
            this.tableLayoutPanel1.SetColumnSpan(this.lcUpRebateCur, 2);
            this.lcUpRebateCur.Name = "lcUpRebateCur";

            resources.ApplyResources(this.inputUpRebate, "inputUpRebate");
            this.tableLayoutPanel1.SetColumnSpan(this.inputUpRebate, 2);
            this.inputUpRebate.EnterMoveNextControl = true;
            this.inputUpRebate.Name = "inputUpRebate";
            this.inputUpRebate.Precision = 2u;
            this.inputUpRebate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputUpRebate.Properties.Appearance.Font")));
            this.inputUpRebate.Properties.Appearance.Options.UseFont = true;
            this.inputUpRebate.Properties.Appearance.Options.UseTextOptions = true;
            this.inputUpRebate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputUpRebate.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputUpRebate.Properties.AppearanceFocused.Font")));
            this.inputUpRebate.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputUpRebate.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputUpRebate.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputUpRebate.Properties.AutoHeight = ((bool)(resources.GetObject("inputUpRebate.Properties.AutoHeight")));
            this.inputUpRebate.Properties.Mask.EditMask = resources.GetString("inputUpRebate.Properties.Mask.EditMask");
            this.inputUpRebate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputUpRebate.Properties.Mask.MaskType")));
            this.inputUpRebate.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            this.inputUpRebate.EditValueChanged += new System.EventHandler(this.inputUpRebate_EditValueChanged);

            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";

            resources.ApplyResources(this.rgDownBarrier, "rgDownBarrier");
            this.tableLayoutPanel1.SetColumnSpan(this.rgDownBarrier, 2);
            this.rgDownBarrier.Name = "rgDownBarrier";
            this.rgDownBarrier.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgDownBarrier.Properties.Items")),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgDownBarrier.Properties.Items1"))});
            this.rgDownBarrier.SelectedIndexChanged += new System.EventHandler(this.rgDownBarrier_SelectedIndexChanged);

            resources.ApplyResources(this.rgUpBarrier, "rgUpBarrier");
            this.tableLayoutPanel1.SetColumnSpan(this.rgUpBarrier, 2);
            this.rgUpBarrier.Name = "rgUpBarrier";
            this.rgUpBarrier.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgUpBarrier.Properties.Items")),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgUpBarrier.Properties.Items1"))});
            this.rgUpBarrier.SelectedIndexChanged += new System.EventHandler(this.rgUpBarrier_SelectedIndexChanged);

            resources.ApplyResources(this.spinUpBarrier, "spinUpBarrier");
            this.tableLayoutPanel1.SetColumnSpan(this.spinUpBarrier, 3);
            this.dxErrorProvider5.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.spinUpBarrier.Name = "spinUpBarrier";
            this.spinUpBarrier.Properties.AutoHeight = ((bool)(resources.GetObject("spinUpBarrier.Properties.AutoHeight")));
            this.spinUpBarrier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinUpBarrier.Properties.Increment = new decimal(new int[] {
                1,
                0,
                0,
                196608});
            this.spinUpBarrier.Properties.Mask.EditMask = resources.GetString("spinUpBarrier.Properties.Mask.EditMask");
            this.spinUpBarrier.EditValueChanged += new System.EventHandler(this.spinUpBarrier_EditValueChanged);
            this.spinUpBarrier.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.spinUpBarrier_CustomDisplayText);

            resources.ApplyResources(this.spinDownBarrier, "spinDownBarrier");
            this.tableLayoutPanel1.SetColumnSpan(this.spinDownBarrier, 3);
            this.dxErrorProvider1.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.spinDownBarrier.Name = "spinDownBarrier";
            this.spinDownBarrier.Properties.AutoHeight = ((bool)(resources.GetObject("spinDownBarrier.Properties.AutoHeight")));
            this.spinDownBarrier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinDownBarrier.Properties.Increment = new decimal(new int[] {
                1,
                0,
                0,
                196608});
            this.spinDownBarrier.Properties.Mask.EditMask = resources.GetString("spinDownBarrier.Properties.Mask.EditMask");
            this.spinDownBarrier.EditValueChanged += new System.EventHandler(this.spinDownBarrier_EditValueChanged);
            this.spinDownBarrier.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.spinDownBarrier_CustomDisplayText);

            resources.ApplyResources(this.ibNotional, "ibNotional");
            this.tableLayoutPanel1.SetColumnSpan(this.ibNotional, 2);
            this.ibNotional.EnterMoveNextControl = true;
            this.dxErrorProvider5.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.ibNotional.Name = "ibNotional";
            this.ibNotional.Precision = 2u;
            this.ibNotional.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ibNotional.Properties.Appearance.Font")));
            this.ibNotional.Properties.Appearance.Options.UseFont = true;
            this.ibNotional.Properties.Appearance.Options.UseTextOptions = true;
            this.ibNotional.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ibNotional.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("ibNotional.Properties.AppearanceFocused.Font")));
            this.ibNotional.Properties.AppearanceFocused.Options.UseFont = true;
            this.ibNotional.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.ibNotional.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ibNotional.Properties.AutoHeight = ((bool)(resources.GetObject("ibNotional.Properties.AutoHeight")));
            this.ibNotional.Properties.Mask.EditMask = resources.GetString("ibNotional.Properties.Mask.EditMask");
            this.ibNotional.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ibNotional.Properties.Mask.MaskType")));
            this.ibNotional.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            this.ibNotional.EditValueChanged += new System.EventHandler(this.ibNotional_EditValueChanged);

            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Name = "labelControl1";

            this.dxErrorProvider1.ContainerControl = this;
            this.dxErrorProvider2.ContainerControl = this;
            this.dxErrorProvider3.ContainerControl = this;
            this.dxErrorProvider4.ContainerControl = this;
            this.dxErrorProvider5.ContainerControl = this;
            this.dxErrorProvider6.ContainerControl = this;
            this.dxErrorProvider7.ContainerControl = this;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BarrierKnockInOutUI";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgCallPutCur.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceQuant.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboQuanto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCcy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinStrike.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCallPut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgNotional.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputDownRebate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputUpRebate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgDownBarrier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUpBarrier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinUpBarrier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDownBarrier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ibNotional.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider7)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
