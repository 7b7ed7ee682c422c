/*
 * Edits the terms of a one-side barrier FX option held in an FXOptionOrder. Assigning
 * FXOptionOrder runs cal, which loads the window-type and quanto picklists from IOptionBLLService
 * once and then copies NoSides[0] into the editors; reading FXOptionOrder runs getOrder, which
 * copies the editors back into the same side. While cal fills the editors the trigger flag is set,
 * so most change handlers return early; when it is clear, they check their own field, write it
 * into the order and report it to the host through onTermsValueChanged. The check methods mark bad
 * input on DXErrorProvider instances and return true on error, and ValidateValues chains them.
 * Most setters and the enable methods re-invoke themselves on the UI thread before touching
 * controls.
 */
#region Directives

using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Ats.Foundation.Utils.Logger;

using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Ats.Pingo.Common;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Inputbox;

using Ats.Foundation.Utils;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;

#endregion

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Terms
{
    /// <summary>
    ///     KnockUI控件类
    /// </summary>
    public class BarrierKnockUI : AbstractOptionTerms
    {
        #region IOC/DI

        /// <summary>
        /// Option Service
        /// </summary>
        public IOptionBLLService IOptionBLLService { get; set; }

        #endregion IOC/DI

        #region Read only Variable

        /// <summary>
        ///     值必须大于零LanguageObject
        /// </summary>
        private LanguageObject clientError1 = new LanguageObject("Value must be greater than zero", "值必须大于零");

        /// <summary>
        ///     期限日期必须小于交割日期LanguageObject
        /// </summary>
        private LanguageObject clientError2 = new LanguageObject("Expire Date must be less than Delivery Date",
            "行权日期必须小于交割日期");

        /// <summary>
        ///     windows日期必须小于期限LanguageObject
        /// </summary>
        private LanguageObject clientError3 = new LanguageObject("Expire Date must be more than Windows Date",
            "行权日期应大于Windows Date");

        /// <summary>
        ///     windows日期必须大于现在LanguageObject
        /// </summary>
        private LanguageObject clientError4 = new LanguageObject("Windows Date must be more than Now",
            "Windows Date必须大于今天");

        /// <summary>
        ///     windows日期必须大于期限LanguageObject
        /// </summary>
        private LanguageObject clientError5 = new LanguageObject("Windows Date must be more than Expire Date",
            "Windows Date必须大于行权日期");

        /// <summary>
        ///     界限价格在行权价格和Spot价格之下LanguageObject
        /// </summary>
        private LanguageObject clientError6 = new LanguageObject("Value must be less than the spot and the strike",
            "界限价格在行权价格和Spot价格之下");

        /// <summary>
        ///     界限价格在行权价格和Spot价格之上LanguageObject
        /// </summary>
        private LanguageObject clientError7 = new LanguageObject("Value must be less than the spot and the strike",
            "界限价格在行权价格和Spot价格之上");

        /// <summary>
        ///     界限价格在行权价格和Spot价格之间LanguageObject
        /// </summary>
        private LanguageObject clientError8 = new LanguageObject("Value between the spot and the strike",
            "界限价格在行权价格和Spot价格之间");

        /// <summary>
        ///     必须输入选择windows日期LanguageObject
        /// </summary>
        private LanguageObject clientError9 = new LanguageObject("No Windows Date", "请输入Windows Date");

        /// <summary>
        ///     如果没合法输入，弹出该语句LanguageObject
        /// </summary>
        private LanguageObject clientError10 = new LanguageObject("Value cannot be empty or error", "值不能为空或者错误！");

        /// <summary>
        ///     交割日期至少比行权日期大2天LanguageObject
        /// </summary>
        private LanguageObject clientError11 = new LanguageObject("Delivery Date is two days bigger than Expire Date",
            "交割日期至少比行权日期大2天！");

        /// <summary>
        ///     期权费结算日大于等于今天LanguageObject
        /// </summary>
        private LanguageObject clientError12 = new LanguageObject("Premium Date is greater than or equal to today",
            "期权费结算日大于等于今天！");

        /// <summary>
        ///     行权日期大于等于今天LanguageObject
        /// </summary>
        private LanguageObject clientError13 = new LanguageObject("Expire Date is greater than or equal to today",
            "行权日期大于等于今天！");

        /// <summary>
        ///     交割日期大于期权费结算职LanguageObject
        /// </summary>
        private LanguageObject clientError14 = new LanguageObject("Delivery Date is greater than Premium Date",
            "交割日期大于期权费结算日！");

        /// <summary>
        ///     行权日期至少比交割日期小2天LanguageObjec
        /// </summary>
        private LanguageObject clientError15 = new LanguageObject("Expire Date is two days less than Delivery Date",
            "行权日期至少比交割日期小2天！");

        /// <summary>
        ///     windows日期必须小于期限LanguageObject
        /// </summary>
        private LanguageObject clientError16 = new LanguageObject("Windows Date must be less than Expire Date",
            "Windows Date应小于行权日期");

        #endregion

        #region Fields

        /// <summary>
        ///     期权条款组别
        /// </summary>
        private string group = "Barrier";

        /// <summary>
        ///     期权类型
        /// </summary>
        private string type = "Knock In";

        /// <summary>
        ///     下拉数据是否已初始化
        /// </summary>
        private bool yesOrno = false;

        /// <summary>
        ///     结算方式点选记录
        /// </summary>
        private bool check = false;

        /// <summary>
        ///     改变值时是否触发事件
        /// </summary>
        private bool trigger = false;

        /// <summary>
        ///     Date记录
        /// </summary>
        private int first = 1;

        /// <summary>
        ///     初始化期权字段
        /// </summary>
        private FXOptionOrder order = null;

        /// <summary>
        ///     Quanto类型双向映射
        /// </summary>
        private BidirectionalMapping<string, string> quantoMap = new BidirectionalMapping<string, string>();

        /// <summary>
        ///     Quanto全部索引参数列表
        /// </summary>
        private List<string> quantoList = null;

        /// <summary>
        ///     Barrier Windows Type类型双向映射
        /// </summary>
        private BidirectionalMapping<string, string> windowMap = new BidirectionalMapping<string, string>();

        /// <summary>
        ///     Rebate Windows Type全部索引参数列表
        /// </summary>
        private List<string> windowList = null;

        #endregion

        #region Ctor.

        /// <summary>
        ///     初始化控件窗口
        /// </summary>
        public BarrierKnockUI()
        {
            //初始化界面
            InitializeComponent();
        }

        #endregion

        #region Property

        /// <summary>
        ///     获取或设置类型，每个巴式期权必须通过唯一的Group和Type确定
        /// </summary>
        public override string Group
        {
            get { return this.group; }
            set { this.group = value; }
        }

        /// <summary>
        ///     获取或设置类型，每个巴式期权必须通过唯一的Group和Type确定
        /// </summary>
        public override string Type
        {
            // Type also picks the branch of checkValue, which tests only "Knock In", "Knock Out",
            // "ReverseKnock In" and "ReverseKnock Out"; any other value makes that check report an
            // error every time.
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        ///     获取或设置期权报单
        /// </summary>
        public override FXOptionOrder FXOptionOrder
        {
            // Reading this property changes the order: getOrder first overwrites NoSides[0] with
            // what the editors show. The order must already be assigned and must have at least one
            // side.
            get
            {
                this.getOrder();
                return this.order;
            }

            set
            {
                //依照初始值设置FX参数
                this.order = value;

                // cal has to run after the field is set because every setter it calls reads
                // this.order; assigning null still stores it, and then only the one-time picklist
                // load happens.
                this.cal();
            }
        }

        #endregion

        #region public method

        /// <summary>
        ///     获取报单
        /// </summary>
        private void getOrder()
        {
            // OrdType takes the term type, so a control whose Type was changed writes that name
            // into the order.
            this.order.OrdType = this.type;
            //买卖方向
            if (this.rgCallPutCur.SelectedIndex == 0)
            {
                // The item descriptions hold the pair legs set by setCallPutCur: index 0 makes the
                // base leg Currency and the quote leg Currency2, and index 1 swaps them. With no
                // selection both fields keep their old values.
                this.order.NoSides[0].Currency = this.rgCallPutCur.Properties.Items[0].Description;
                this.order.NoSides[0].Currency2 = this.rgCallPutCur.Properties.Items[1].Description;
            }
            else if (this.rgCallPutCur.SelectedIndex == 1)
            {
                this.order.NoSides[0].Currency = this.rgCallPutCur.Properties.Items[1].Description;
                this.order.NoSides[0].Currency2 = this.rgCallPutCur.Properties.Items[0].Description;
            }

            // Index 0 is written as "C" and index 1 as "P", the same codes that setCallPut reads
            // back and checkValue tests.
            if (this.rgCallPut.SelectedIndex == 0)
            {
                this.order.NoSides[0].PutOrCall = "C";
            }
            else if (this.rgCallPut.SelectedIndex == 1)
            {
                this.order.NoSides[0].PutOrCall = "P";
            }

            this.order.NoSides[0].IsQuanto = this.ceQuant.Checked;
            if (this.order.NoSides[0].IsQuanto)
            {
                // QuantoCurrency is written only when quanto is on; otherwise the value already in
                // the order stays.
                this.order.NoSides[0].QuantoCurrency = this.comboQuanto.Text;
            }

            // The reference market text is the one setCauseByPair filled from the pair mark.
            this.order.NoSides[0].ReferenceMkt = this.textMkt.Text;
            //注意插入数据库的时候先去掉“/”

            this.order.NoSides[0].MaturityMonthYear = this.mdtInputDateEx1.Text.Replace("/", "");
            // Like MaturityMonthYear above, the yyyy/MM/dd text becomes yyyyMMdd, the form that
            // setOther and setWindow split back with Substring(0,4), (4,2) and (6,2).
            this.order.NoSides[0].DeliveryDate = this.mdtInputDateEx2.Text.Replace("/", "");
            this.order.NoSides[0].PremiumDate = this.mdtInputDateEx3.Text.Replace("/", "");
            // The cut time loses its colon, so "15:00" is stored as "1500", the four-character
            // form that setCauseByPair splits back into hours and minutes.
            this.order.NoSides[0].CutTime = this.comboTime.Text.Replace(":", "");
            this.order.NoSides[0].CutoffTimeZone = this.comboCcy.Text;
            // Only two settlement codes exist here: checkEdit2 checked gives "F" and anything else
            // gives "N", which matches what setOther reads back.
            this.order.NoSides[0].SettlMethod = this.checkEdit2.Checked ? "F" : "N";
            //货币种类
            if (!this.order.NoSides[0].IsQuanto)
            {
                // Without quanto the notional currency is the pair leg selected in rgNotional.
                // With quanto it is forced to the quanto currency, which matches the single item
                // setNotional puts in rgNotional.
                if (this.rgNotional.SelectedIndex == 0)
                {
                    this.order.NoSides[0].LastQtyCurrency = this.rgNotional.Properties.Items[0].Description;
                }
                else if (this.rgNotional.SelectedIndex == 1)
                {
                    this.order.NoSides[0].LastQtyCurrency = this.rgNotional.Properties.Items[1].Description;
                }
            }
            else
            {
                this.order.NoSides[0].LastQtyCurrency = this.order.NoSides[0].QuantoCurrency;
            }

            decimal temp;
            temp = 0;
            // Unparsable notional, rebate or strike text leaves the previous OrderQty,
            // BarrierRebate or StrikePrice unchanged rather than zeroing it.
            if (decimal.TryParse(this.ibNotional.Text, out temp))
            {
                this.order.NoSides[0].OrderQty = temp;
            }
            if (decimal.TryParse(this.inputRebate.Text, out temp))
            {
                this.order.NoSides[0].BarrierRebate = temp;
            }
            if (decimal.TryParse(this.spinStrike.EditValue.ToString(), out temp))
            {
                this.order.NoSides[0].StrikePrice = temp;
            }

            // The barrier is read with decimal.Parse, not TryParse, so the spin editor's value
            // must be numeric when the order is read.
            this.order.NoSides[0].Barrier = decimal.Parse(this.spinBarrier.EditValue.ToString());
            // GetT1 maps the displayed window type back to the value stored in the order, the
            // reverse of the GetT2 lookup setWindow uses when it selects the combo item.
            this.order.NoSides[0].BarrierWindowsType = this.windowMap.GetT1(this.comboWindows.Text);
            // The window date comes from EditValue with the slashes removed, the same source that
            // GetSummary shows.
            this.order.NoSides[0].BarrierWindowsDate = this.mdtInputDateEx4.EditValue.ToString().Replace("/", "");

            // Fields this term type does not use are reset on every read, so any values already in
            // them are cleared.
            this.order.NoSides[0].ExerciseStyle = "";
            this.order.NoSides[0].Comments = "";
            this.order.NoSides[0].BarrierDown = 0;
            this.order.NoSides[0].BarrierDownRebate = 0;
            this.order.NoSides[0].BarrierType = 0;
            this.order.NoSides[0].OneTouchType = "";
        }

        /// <summary>
        ///     启用控件
        /// </summary>
        public override void setEnable(bool flag)
        {
           // Setting Enabled on the whole user control affects all child editors together, apart
           // from the per-editor flags that setEnable1 and OnChange set.
           this.Enabled = flag;
        }

        /// <summary>
        /// The two settings do different things: true re-enables only the rebate box, while false
        /// disables every editor, including both settlement radios. A worker thread may call it,
        /// because it re-invokes itself on the UI thread through the SimpleBool delegate.
        /// </summary>
        public override void setEnable1(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool @bool = this.setEnable1;
                this.Invoke(@bool, flag);
            }
            else
            {
                if (flag)
                {
                    this.inputRebate.Enabled = true;
                }
                else
                {
                    this.rgCallPutCur.Enabled = false;
                    this.rgCallPut.Enabled = false;
                    this.ceQuant.Enabled = false;
                    this.comboQuanto.Enabled = false;
                    this.spinStrike.Enabled = false;
                    this.textMkt.Enabled = false;
                    this.mdtInputDateEx1.Enabled = false;
                    this.mdtInputDateEx2.Enabled = false;
                    this.mdtInputDateEx3.Enabled = false;
                    this.mdtInputDateEx4.Enabled = false;
                    this.comboTime.Enabled = false;
                    this.comboCcy.Enabled = false;
                    this.spinBarrier.Enabled = false;
                    this.rgNotional.Enabled = false;
                    this.ibNotional.Enabled = false;
                    this.checkEdit2.Enabled = false;
                    this.checkEdit3.Enabled = false;
                    this.comboWindows.Enabled = false;
                    this.inputRebate.Enabled = false;
                }

            }
        }

        /// <summary>
        ///     正在计算时不可用界面变化
        /// </summary>
        public override void OnChange()
        {
            // Locks the terms while a calculation runs. Every term editor is disabled except the
            // two settlement radios, which are enabled. Off the UI thread it re-invokes itself
            // through a parameterless Action.
            if (this.InvokeRequired)//不是同一个线程访问
            {
                Action @action = this.OnChange;
                this.Invoke(@action, null);
            }
            else
            {
                this.rgCallPutCur.Enabled = false;
                this.rgCallPut.Enabled = false;
                this.ceQuant.Enabled = false;
                this.comboQuanto.Enabled = false;
                this.spinStrike.Enabled = false;
                this.textMkt.Enabled = false;
                this.mdtInputDateEx1.Enabled = false;
                this.mdtInputDateEx2.Enabled = false;
                this.mdtInputDateEx3.Enabled = false;
                this.mdtInputDateEx4.Enabled = false;
                this.comboTime.Enabled = false;
                this.comboCcy.Enabled = false;
                this.spinBarrier.Enabled = false;
                this.rgNotional.Enabled = false;
                this.ibNotional.Enabled = false;
                this.checkEdit2.Enabled = true;
                this.checkEdit3.Enabled = true;
                this.comboWindows.Enabled = false;
                this.inputRebate.Enabled = false;
            }
        }

        /// <summary>
        /// 
        /// 校验数据有效性
        /// </summary>
        public override bool ValidateValues(bool flag)
        {
            // The result is true when a check finds an error. Because || short-circuits, the first
            // failing check stops the rest, so the fields of later checks keep whatever error
            // icons they had before this call.
            if (this.checkError() || this.checkValue() || this.checkDate1() || this.checkDate2() || this.checkDate3())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Refreshes the parts that depend on the pair: the base/quote labels of rgCallPutCur, the
        /// notional currency choices, the rebate label, and the reference market, cut zone and cut
        /// time. Each step reads the pair from order.Symbol. trigger is not set here, so the
        /// editors' change handlers run as their values change.
        /// </summary>
        public override void onPairChanged(string pair)
        {
            this.setCallPutCur();
            this.setNotional();
            this.setRebate();
            this.setCauseByPair();
        }

        /// <summary>
        /// Only the barrier check runs again, and it compares against LastSpotRate held in the
        /// order, so the new spot must already be stored there for the result to reflect it.
        /// </summary>
        public override void onSpotChange(decimal spot)
        {
            this.checkValue();
        }

        /// <summary>
        /// 获取界面条款摘要
        /// </summary>
        public override List<SummaryRow> GetSummary()
        {
            // The rows come out in a fixed order (barrier, rebate, window type, window date), each
            // with the editor's current text.
            List<SummaryRow> ret = new List<SummaryRow>();
            SummaryRow srBarrier = new SummaryRow("Barrier:", this.spinBarrier.EditValue.ToString());
            SummaryRow srRebate = new SummaryRow("Rebate:", this.inputRebate.Text);
            SummaryRow srWindowType = new SummaryRow("WindowsType:", this.comboWindows.Text);
            SummaryRow srWindowDate = new SummaryRow("WindowsDate:", this.mdtInputDateEx4.EditValue.ToString());

            ret.Add(srBarrier);
            ret.Add(srRebate);
            ret.Add(srWindowType);
            ret.Add(srWindowDate);

            return ret;
        }

        #endregion

        #region private method

        /// <summary>
        /// 期权计算
        /// </summary>
        private void cal()
        {
            //仅开始时
            if (!this.yesOrno)
            {
                //初始化Window Type下拉数据
                this.BindWindow();
                //初始化Quanto下拉数据
                this.BindQuanto();
                //仅开始时
                this.yesOrno = true;
            }

            //显示设置
            if (this.order != null)
            {
                //哪些不需要执行事件
                this.trigger = true;
                //显示Rebate参数
                this.setRebate();
                //显示Window参数
                this.setWindow();
                //每次最先加载，因为会直接影响后面数据，初始化根据pair改变的属性
                this.setCauseByPair();
                //初始化结算方式等属性
                this.setOther();

                //初始化点选Quanto属性
                this.setQuanto();
                //初始化Put or Call 点选
                this.setCallPutCur();
                //初始化Put or Call 点选
                this.setCallPut();
                //初始化根据Quanto显示Notional 点选
                this.setNotional();
                //初始化Strkie Price
                this.setStrike();
                //初始化NotionalAmount
                this.setNotionalAmount();

                // trigger is cleared before setDate, so the premium-date handler runs when that
                // editor's value changes: it checks the date and writes PremiumDate back into the
                // order.
                this.trigger = false;

                //注意Value Date的默认加载1，期权费日期的加载因该尽可能利用Value Date，，这样如果恰好正确就可以做时间保留
                this.setDate(this.first);
            }
        }

        /// <summary>
        /// 初始化时间
        /// </summary>
        /// <param name="i"></param>
        private void setDate(int i)
        {
            // Acts only when i is 1. cal passes first, which starts at 1 and is raised to 2 here,
            // so the premium date gets its default only on the first assignment of a non-null
            // order; later assignments keep the loaded date.
            if (i == 1)
            {
                //获取交易日期
                string tweak = CommonServer.GetTradeDate().Replace("-", "");

                if (this.order != null)
                {
                    // The default premium date is AdvanceDate applied to the trade date with
                    // period "2D". The dashed trade-date text loses its dashes, so it parses as a
                    // yyyyMMdd integer.
                    this.mdtInputDateEx3.Text =
                        this.IOptionBLLService.AdvanceDate(order.Symbol, int.Parse(tweak), "2D")
                            .ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);

                    // CurrentDate is set from the text just written, so the editor's current date
                    // agrees with the premium date it shows.
                    this.mdtInputDateEx3.CurrentDate = DateTime.Parse(this.mdtInputDateEx3.Text);
                }

                this.first = this.first + 1;
            }
        }

        /// <summary>
        /// 初始化StrkiePrice
        /// </summary>
        private void setStrike()
        {
            if (this.InvokeRequired)//不是同一个线程访问
            {
                Simple @msg = this.setStrike;
                this.Invoke(@msg, null);
            }
            else
            {
                // StrikePrice is written with its default ToString; spinStrike_CustomDisplayText
                // then formats it to the precision of the mask.
                this.spinStrike.Text = this.order.NoSides[0].StrikePrice.ToString();
            }
        }

        /// <summary>
        /// 初始化当Pair变化牵动的属性
        /// </summary>
        private void setCauseByPair()
        {
            if (this.InvokeRequired)//不是同一个线程访问
            {
                Simple @msg = this.setCauseByPair;
                this.Invoke(@msg, null);
            }
            else
            {
                // An order with no symbol leaves the reference market, cut zone and cut time
                // untouched.
                if (!string.IsNullOrEmpty(this.order.Symbol))
                {
                    //初始化货币对牵动的属性
                    List<PairMark> pairMarks = this.IOptionBLLService.getPairMark(this.order.Symbol);

                    // Exactly one mark row must come back; zero or several rows clear all three
                    // fields instead of choosing one.
                    if (pairMarks.Count == 1)
                    {
                        this.textMkt.Text = pairMarks[0].ReferenceMkt;
                        this.comboCcy.Text = pairMarks[0].Address;
                        // Time is expected as at least four digits in HHmm form, for example
                        // "1500" is shown as "15:00"; getOrder removes the colon again.
                        this.comboTime.Text = pairMarks[0].Time.Substring(0, 2) + ":" + pairMarks[0].Time.Substring(2, 2);
                    }
                    else
                    {
                        this.textMkt.Text = "";
                        this.comboCcy.Text = "";
                        this.comboTime.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// 初始化其他属性
        /// </summary>
        private void setOther()
        {
            if (this.InvokeRequired)//不是同一个线程访问
            {
                Simple @msg = this.setOther;
                this.Invoke(@msg, null);
            }
            else
            {
                //初始化点选按钮
                if (this.order.NoSides[0].SettlMethod == "N")
                {
                    // check is raised around the two assignments, so both settlement handlers
                    // return at once instead of flipping each other back or rewriting SettlMethod.
                    // Only "N" selects checkEdit3; any other value, null and empty included,
                    // selects checkEdit2.
                    this.check = true;
                    this.checkEdit2.Checked = false;
                    this.checkEdit3.Checked = true;
                    this.check = false;
                }
                else
                {
                    this.check = true;
                    this.checkEdit3.Checked = false;
                    this.checkEdit2.Checked = true;
                    this.check = false;
                }

                string temp = this.order.NoSides[0].Barrier.ToString();
                if (!string.IsNullOrEmpty(temp))
                {
                    // spinBarrier_EditValueChanged returns early while trigger is set, so loading
                    // the barrier does not write it back or run checkValue.
                    this.spinBarrier.Text = this.order.NoSides[0].Barrier.ToString();
                }
                else
                {
                    this.spinBarrier.Text = "0";
                }

                if (!string.IsNullOrEmpty(this.order.NoSides[0].BarrierRebate.ToString()))
                {
                    // inputRebate_EditValueChanged has no trigger guard, so when this changes the
                    // editor value it also parses the text and writes BarrierRebate back into the
                    // order.
                    this.inputRebate.Text = this.order.NoSides[0].BarrierRebate.ToString();
                }
                else
                {
                    this.inputRebate.Text = "0";
                }

                //到期日
                if (!string.IsNullOrEmpty(this.order.NoSides[0].MaturityMonthYear))
                {
                    // A non-empty MaturityMonthYear must have at least eight characters in
                    // yyyyMMdd form; it is reshaped to yyyy/MM/dd for the editor.
                    this.mdtInputDateEx1.Text = this.order.NoSides[0].MaturityMonthYear.Substring(0, 4) + "/" +
                                                this.order.NoSides[0].MaturityMonthYear.Substring(4, 2) + "/" +
                                                this.order.NoSides[0].MaturityMonthYear.Substring(6, 2);
                }
                else
                {
                    // An empty expiry defaults to one month after now, formatted with the
                    // invariant culture so the slashes stay as they are.
                    this.mdtInputDateEx1.Text =
                        DateTime.Now.AddMonths(1)
                            .ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                }
              

                //交割日期
                if (!string.IsNullOrEmpty(this.order.NoSides[0].DeliveryDate))
                {
                    // An empty delivery date leaves the editor as it was. A non-empty one reaches
                    // mdtInputDateEx2_EditValueChanged while trigger is set, which derives the
                    // expiry and premium date from it only when the order's PremiumDate or
                    // MaturityMonthYear is null.
                    this.mdtInputDateEx2.Text = this.order.NoSides[0].DeliveryDate.Substring(0, 4) + "/" +
                                                this.order.NoSides[0].DeliveryDate.Substring(4, 2) + "/" +
                                                this.order.NoSides[0].DeliveryDate.Substring(6, 2);
                }
                //期权费结算日
                if (!string.IsNullOrEmpty(this.order.NoSides[0].PremiumDate))
                {
                    this.mdtInputDateEx3.Text = this.order.NoSides[0].PremiumDate.Substring(0, 4) + "/" +
                                                this.order.NoSides[0].PremiumDate.Substring(4, 2) + "/" +
                                                this.order.NoSides[0].PremiumDate.Substring(6, 2);
                }
            }
        }

        /// <summary>
        /// 初始化Put and Call单选
        /// </summary>
        private void setCallPutCur()
        {
            if (this.InvokeRequired)//不是同一个线程访问
            {
                Simple @msg = this.setCallPutCur;
                this.Invoke(@msg, null);
            }
            else
            {
                //初始化买入币种
                if (!string.IsNullOrEmpty(this.order.Symbol))
                {
                    // Expects Symbol written as base/quote with a '/' between them, for example
                    // "USD/CNY" gives the items "USD" and "CNY".
                    string[] ccy = this.order.Symbol.Split('/');
                    this.rgCallPutCur.Properties.Items[0].Description = ccy[0];
                    this.rgCallPutCur.Properties.Items[1].Description = ccy[1];

                    //Call or Put of USD/CNY
                    if ((this.order.NoSides[0].Currency != ccy[0]) && (this.order.NoSides[0].Currency != ccy[1]))
                    {
                        // When the order's Currency matches neither leg, as in a new order, the
                        // base leg is selected.
                        this.rgCallPutCur.SelectedIndex = 0;
                    }
                    else
                    {
                        // Otherwise UnderlyingCurrency decides: equal to the base leg selects
                        // index 0, and anything else selects the quote leg.
                        if (this.order.NoSides[0].UnderlyingCurrency == ccy[0])
                        {
                            this.rgCallPutCur.SelectedIndex = 0;
                        }
                        else
                        {
                            this.rgCallPutCur.SelectedIndex = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初始化Window下拉属性
        /// </summary>
        private void BindWindow()
        {
            // Called once, from the first cal. windowMap replaces the empty map made when the
            // control was built, and windowList holds the T2 side of the map in the order the
            // combo lists it.
            this.windowMap = this.IOptionBLLService.getYKFXOWindowsType();
            this.windowList = this.windowMap.GetAllT2();
        }

        /// <summary>
        /// 初始化Window数值属性
        /// </summary>
        private void setWindow()
        {
            if (this.InvokeRequired)//不是同一个线程访问
            {
                Simple @msg = this.setWindow;
                this.Invoke(@msg, null);
            }
            else
            {
                //初始化current日期
                this.mdtInputDateEx4.CurrentDate = DateTime.Now;
                //初始化下拉值
                this.comboWindows.Properties.Items.Clear();
                // i follows each item's position as it is added, so SelectedIndex can point at the
                // display text of the stored window type; if several items match, the last one
                // wins.
                int i = 0;
                bool flag = false;
                foreach (string item in this.windowList)
                {
                    this.comboWindows.Properties.Items.Add(item);
                    if (!string.IsNullOrEmpty(this.order.NoSides[0].BarrierWindowsType) &&
                        item == this.windowMap.GetT2(this.order.NoSides[0].BarrierWindowsType))
                    {
                        this.comboWindows.SelectedIndex = i;
                        flag = true;
                    }

                    i = i + 1;
                }

                // No stored type, or one with no matching item, falls back to the first item.
                if (!flag)
                {
                    this.comboWindows.SelectedIndex = 0;
                }

                //初始化windows日期
                if (!string.IsNullOrEmpty(this.order.NoSides[0].BarrierWindowsDate))
                {
                    // A stored window date in yyyyMMdd form is reshaped to yyyy/MM/dd for the
                    // editor.
                    this.mdtInputDateEx4.Text = this.order.NoSides[0].BarrierWindowsDate.Substring(0, 4) + "/" +
                                                this.order.NoSides[0].BarrierWindowsDate.Substring(4, 2) + "/" +
                                                this.order.NoSides[0].BarrierWindowsDate.Substring(6, 2);
                }
                else
                {
                    // A non-empty MaturityMonthYear must be yyyyMMdd here; an empty one stands for the
                    // one-month expiry default that setOther shows. With expiry 30 days out the
                    // window date defaults to today plus 7, and with expiry 5 days out it is left
                    // blank.
                    DateTime time1 = string.IsNullOrEmpty(this.order.NoSides[0].MaturityMonthYear)
                        ? DateTime.Now.AddMonths(1)
                        : DateTime.Parse(this.order.NoSides[0].MaturityMonthYear.Substring(0, 4) + "/" +
                                       this.order.NoSides[0].MaturityMonthYear.Substring(4, 2) + "/" +
                                       this.order.NoSides[0].MaturityMonthYear.Substring(6, 2));
                    DateTime time2 = DateTime.Now;
                    if (time1.CompareTo(time2.AddDays(7)) >= 0)
                    {
                        this.mdtInputDateEx4.Text = DateTime.Now.AddDays(7).ToString("yyyy/MM/dd");
                    }
                    else
                    {
                        this.mdtInputDateEx4.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// 初始化货币对
        /// </summary>
        private void setRebate()
        {
            // Labels the rebate with the quote leg: "USD/CNY" gives "Rebate(CNY):". An order
            // without a pair yet leaves the label as it is.
            if (this.InvokeRequired)//不是同一个线程访问
            {
                Simple @msg = this.setRebate;
                this.Invoke(@msg, null);
            }
            else
            {
                //获取USD/CNY中的CNY
                if (!string.IsNullOrEmpty(this.order.Symbol))
                {
                    string[] ccy = this.order.Symbol.Split('/');
                    this.setLcRebateCurByLanguage(ccy[1]);
                }

            }
        }

        /// <summary>
        /// 初始化买方卖方
        /// </summary>
        private void setCallPut()
        {
            if (this.InvokeRequired)//不是同一个线程访问
            {
                Simple @msg = this.setCallPut;
                this.Invoke(@msg, null);
            }
            else
            {
                //初始化Call or Put
                if (!string.IsNullOrEmpty(this.order.Symbol))
                {
                    // Only "P" selects put; any other value, empty included, selects call. An
                    // order with no symbol leaves the radio as it was.
                    if (this.order.NoSides[0].PutOrCall == "P")
                    {
                        this.rgCallPut.SelectedIndex = 1;
                    }
                    else
                    {
                        this.rgCallPut.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 初始化Quanto下拉属性
        /// </summary>
        private void BindQuanto()
        {
            // Loaded once, together with BindWindow. quantoList holds the T2 side, which setQuanto
            // lists and compares with QuantoCurrency directly.
            this.quantoMap = this.IOptionBLLService.getYKFXOQuantoCCY();
            this.quantoList = this.quantoMap.GetAllT2();
        }

        /// <summary>
        /// 初始化是否启用Quanto
        /// </summary>
        private void setQuanto()
        {
            if (this.InvokeRequired)//不是同一个线程访问
            {
                Simple @msg = this.setQuanto;
                this.Invoke(@msg, null);
            }
            else
            {
                //每次改变默认执行Quanto改变
                this.ceQuant.Checked = this.order.NoSides[0].IsQuanto;

                if (this.order.NoSides[0].IsQuanto)
                {
                    // This path only enables comboQuanto. It is disabled by ceQuant_CheckedChanged
                    // and the lock methods, so a non-quanto order leaves its enabled state as it
                    // was.
                    this.comboQuanto.Enabled = true;
                }

                //Quanto默认值及其下拉
                this.comboQuanto.Properties.Items.Clear();
                int i = 0;
                bool flag = false;
                foreach (string item in this.quantoList)
                {
                    this.comboQuanto.Properties.Items.Add(item);
                    // Unlike setWindow, QuantoCurrency is compared with the listed text itself,
                    // without going through the map.
                    if (item == this.order.NoSides[0].QuantoCurrency)
                    {
                        this.comboQuanto.SelectedIndex = i;
                        flag = true;
                    }

                    i = i + 1;
                }

                if (!flag)
                {
                    // With no match the first currency is selected, so comboQuanto.Text, which
                    // setNotional and getOrder use for a quanto notional, names the first listed
                    // currency.
                    this.comboQuanto.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 初始化Notional
        /// </summary>
        private void setNotional()
        {
            if (this.InvokeRequired)//不是同一个线程访问
            {
                Simple @msg = this.setNotional;
                this.Invoke(@msg, null);
            }
            else
            {
                //初始化Notional
                this.rgNotional.SelectedIndex = -1;
                //计算因子改变
                if (!this.ceQuant.Checked)
                {
                    if (!string.IsNullOrEmpty(this.order.Symbol))
                    {
                        // Without quanto the choices are the two pair legs. For example "USD/CNY"
                        // with LastQtyCurrency "CNY" selects index 1, and any other currency,
                        // empty included, selects "USD".
                        string[] ccy = this.order.Symbol.Split('/');
                        this.rgNotional.Properties.Items.Clear();
                        this.rgNotional.Properties.Items.AddRange(new[]
                            {
                                new RadioGroupItem(null, ccy[0]),
                                new RadioGroupItem(null, ccy[1])
                            });

                        //Call or Put of USD/CNY
                        if (this.order.NoSides[0].LastQtyCurrency == ccy[1])
                        {
                            this.rgNotional.SelectedIndex = 1;
                        }
                        else
                        {
                            this.rgNotional.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    // With quanto the only choice is the currency shown in comboQuanto, so that
                    // combo must be filled first; cal calls setQuanto before setNotional.
                    this.rgNotional.Properties.Items.Clear();
                    this.rgNotional.Properties.Items.AddRange(new[]
                        {
                            new RadioGroupItem(null, this.comboQuanto.Text)
                        });

                    this.rgNotional.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 初始化NotionalAmount
        /// </summary>
        private void setNotionalAmount()
        {
            if (this.InvokeRequired)//不是同一个线程访问
            {
                Simple @msg = this.setNotionalAmount;
                this.Invoke(@msg, null);
            }
            else
            {
                //初始化Notional
                if (this.order.NoSides[0].OrderQty != 0)
                {
                    // A zero OrderQty shows an empty box instead of 0. During cal the notional
                    // handler is skipped because trigger is set.
                    this.ibNotional.EditValue = this.order.NoSides[0].OrderQty;
                }
                else
                {
                    this.ibNotional.EditValue = "";
                }
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 中止日
        /// </summary>
        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            //check解决了在OnChange中设置值，导致多次执行OnChang和setValue
            if (this.check)
            {
                return;
            }
            else
            {
                // The two settlement radios act as a pair. Checking checkEdit2 unchecks checkEdit3
                // and stores "F"; unchecking it checks checkEdit3 and stores "N". check is held
                // while the partner changes, so the partner's handler returns at once.
                if (this.checkEdit2.Checked)
                {
                    this.check = true;
                    this.checkEdit3.Checked = false;
                    this.order.NoSides[0].SettlMethod = "F";
                    this.check = false;
                }
                else
                {
                    this.check = true;
                    this.checkEdit3.Checked = true;
                    this.order.NoSides[0].SettlMethod = "N";
                    this.check = false;
                }
            }
        }

        /// <summary>
        /// 支付日
        /// </summary>
        private void checkEdit3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.check)
            {
                return;
            }
            else
            {
                // Mirror of checkEdit2_CheckedChanged: checkEdit3 checked means "N", unchecked
                // means "F", with the same check guard around the partner's change.
                if (this.checkEdit3.Checked)
                {
                    this.check = true;
                    this.checkEdit2.Checked = false;
                    this.order.NoSides[0].SettlMethod = "N";
                    this.check = false;
                }
                else
                {
                    this.check = true;
                    this.checkEdit2.Checked = true;
                    this.order.NoSides[0].SettlMethod = "F";
                    this.check = false;
                }
            }
        }

        /// <summary>
        /// 异币种盈亏计算
        /// </summary>
        private void ceQuant_CheckedChanged(object sender, EventArgs e)
        {
            if (this.trigger)
            {
                return;
            }
            else
            {
                // setNotional runs before IsQuanto is stored because it reads ceQuant.Checked, not
                // the order, when it rebuilds the notional currency choices.
                this.setNotional();
                if (this.ceQuant.Checked)
                {
                    this.comboQuanto.Enabled = true;
                }
                else
                {
                    this.comboQuanto.Enabled = false;
                }

                this.order.NoSides[0].IsQuanto = this.ceQuant.Checked;
            }
        }

        /// <summary>
        /// window类型改变
        /// </summary>
        private void comboWindows_EditValueChanged(object sender, EventArgs e)
        {
            // No trigger guard: every change, including those made while setWindow fills the
            // combo, writes the stored value for the shown text into BarrierWindowsType.
            this.order.NoSides[0].BarrierWindowsType = this.windowMap.GetT1(this.comboWindows.Text);
        }

        /// <summary>
        /// 触发事件
        /// </summary>
        private void rgCallPut_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.trigger)
            {
                return;
            }
            else
            {
                // The host hears of the new call/put text before the barrier check runs;
                // checkValue itself reads PutOrCall from the order, not from this radio.
                this.onTermsValueChanged(ChangedType.PutOrCall, this.rgCallPut.Text);
                this.checkValue();
            }
        }

        /// <summary>
        /// 被交割的币种
        /// </summary>
        private void rgCallPutCur_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.trigger)
            {
                return;
            }
            else
            {
                //获知买卖方向
                if (this.rgCallPutCur.SelectedIndex == 0)
                {
                    // Index 0 makes the base leg the underlying currency, and any other index the
                    // quote leg; setCallPutCur reads UnderlyingCurrency back the same way.
                    this.order.NoSides[0].UnderlyingCurrency = this.rgCallPutCur.Properties.Items[0].Description;
                }
                else
                {
                    this.order.NoSides[0].UnderlyingCurrency = this.rgCallPutCur.Properties.Items[1].Description;
                }

                this.onTermsValueChanged(ChangedType.PutOrCallCur, this.rgCallPutCur.Text);
            }
        }

        /// <summary>
        ///     名义本金
        /// </summary>
        private void ibNotional_EditValueChanged(object sender, EventArgs e)
        {
            // Errors are cleared before the trigger test, so loading a notional also removes an
            // old notional error icon.
            this.dxErrorProvider2.ClearErrors();
            if (this.trigger)
            {
                return;
            }
            else
            {
                decimal temp;
                temp = 0;
                if (decimal.TryParse(this.ibNotional.EditValue.ToString(), out temp))
                {
                    // A zero or negative amount that parses gets clientError1, and text that does
                    // not parse gets clientError10; in both cases the host is still notified
                    // below. The amount is not written into the order here; getOrder reads it from
                    // the box.
                    if (temp > 0)
                    {
                    }
                    else
                    {
                        this.dxErrorProvider2.SetError(this.ibNotional, this.clientError1.DisplayCaption);
                    }
                }
                else
                {
                    this.dxErrorProvider2.SetError(this.ibNotional, this.clientError10.DisplayCaption);
                }
                this.onTermsValueChanged(ChangedType.Notional, this.ibNotional.Text);
            }
        }

        /// <summary>
        ///     名义本金币种
        /// </summary>
        private void rgNotional_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.trigger)
            {
                return;
            }
            else
            {
                int index = this.rgNotional.SelectedIndex;
                // The -1 that setNotional sets before rebuilding the items is ignored; otherwise
                // the host gets the chosen currency's description.
                if (index >= 0)
                {
                    string ccy = this.rgNotional.Properties.Items[index].Description;
                    this.onTermsValueChanged(ChangedType.NotionalCur, ccy);
                }
            }
        }

        /// <summary>
        /// 开始交易日
        /// </summary>
        private void mdtInputDateEx4_EditValueChanged(object sender, EventArgs e)
        {
            // Only dxErrorProvider4 is used here, and it is cleared even when trigger is set.
            this.dxErrorProvider4.ClearErrors();
            if (this.trigger)
            {
                return;
            }
            else
            {
                DateTime temp = DateTime.Now;
                // temp serves only the parse tests: the expiry and the window date must both parse
                // before they are compared.
                if (DateTime.TryParse(this.mdtInputDateEx4.EditValue.ToString(), out temp) &&
                    DateTime.TryParse(this.mdtInputDateEx1.EditValue.ToString(), out temp))
                {
                    DateTime date1 = DateTime.Parse(this.mdtInputDateEx1.EditValue.ToString());
                    DateTime date2 = DateTime.Parse(this.mdtInputDateEx4.EditValue.ToString());

                    // For "Fwd Start" the window date must be later than the current moment, so
                    // today's date fails, and it must be before expiry: expiry on the 20th with
                    // window on the 25th gives clientError16. For any other type it must not be
                    // before expiry: expiry on the 20th with window on the 18th gives
                    // clientError5.
                    if (this.comboWindows.Text == "Fwd Start")
                    {
                        if (date2.CompareTo(DateTime.Now) <= 0)
                        {
                            this.dxErrorProvider4.SetError(this.mdtInputDateEx4, this.clientError4.DisplayCaption);
                        }

                        if (date1.CompareTo(date2) <= 0)
                        {
                            this.dxErrorProvider4.SetError(this.mdtInputDateEx4, this.clientError16.DisplayCaption);
                        }
                    }
                    else
                    {
                        if (date1.CompareTo(date2) > 0)
                        {
                            this.dxErrorProvider4.SetError(this.mdtInputDateEx4, this.clientError5.DisplayCaption);
                        }
                    }
                }
                else if (!DateTime.TryParse(this.mdtInputDateEx4.EditValue.ToString(), out temp))
                {
                    // A window date that does not parse gets clientError9; a window date that
                    // parses, with an expiry that does not, gets no error here.
                    this.dxErrorProvider4.SetError(this.mdtInputDateEx4, this.clientError9.DisplayCaption);
                }

                // The window date is written back even when one of the errors above was set, so
                // the order follows whatever the editor shows.
                this.order.NoSides[0].BarrierWindowsDate =
                    this.mdtInputDateEx4.EditValue.ToString().Replace("/", "");
            }
        }

        /// <summary>
        ///     界限价格变化事件
        /// </summary>
        private void spinBarrier_EditValueChanged(object sender, EventArgs e)
        {
            if (this.trigger)
            {
                return;
            }
            else
            {
                decimal barrier;
                if (decimal.TryParse(this.spinBarrier.Text.Trim(), out barrier))
                {
                    // Text that does not parse keeps the previous Barrier, and checkValue still
                    // runs against it.
                    this.order.NoSides[0].Barrier = barrier;
                }
                this.checkValue();
            }
        }

        /// <summary>
        /// 折扣变化事件
        /// </summary>
        private void inputRebate_EditValueChanged(object sender, EventArgs e)
        {
            decimal temp;
            temp = 0;
            // Runs whatever the trigger state, so loads done in code also reach the order; text
            // that does not parse leaves BarrierRebate unchanged.
            if (decimal.TryParse(this.inputRebate.EditValue.ToString(), out temp))
            {
                this.order.NoSides[0].BarrierRebate = decimal.Parse(this.inputRebate.EditValue.ToString());
            }
        }

        /// <summary>
        /// 行权价格变化事件
        /// </summary>
        private void spinStrike_EditValueChanged(object sender, EventArgs e)
        {
            this.dxErrorProvider1.ClearErrors();
            if (this.trigger)
            {
                return;
            }
            else
            {
                decimal temp;
                temp = 0;
                // A strike that does not parse sets no error here, unlike the notional box; only a
                // parsed value of zero or less gets clientError1. This handler does not write the
                // strike into the order.
                if (decimal.TryParse(this.spinStrike.EditValue.ToString(), out temp))
                {
                    if (temp > 0)
                    {
                    }
                    else
                    {
                        this.dxErrorProvider1.SetError(this.spinStrike, this.clientError1.DisplayCaption);
                    }
                }
                this.onTermsValueChanged(ChangedType.Strike, this.spinStrike.Text);
                this.checkValue();
            }
        }

        /// <summary>
        /// Quanto类型改变
        /// </summary>
        private void comboQuanto_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.trigger)
            {
                return;
            }
            else
            {
                // Changing the quanto currency only rebuilds the notional choice; QuantoCurrency
                // in the order is updated when getOrder runs.
                this.setNotional();
            }
        }

        /// <summary>
        ///     到期日
        /// </summary>
        private void mdtInputDateEx1_EditValueChanged(object sender, EventArgs e)
        {
            // The trigger test wraps the whole body instead of returning early, so while loading
            // nothing here runs, not even the MaturityMonthYear update.
            DateTime temp = DateTime.Now;
            if (!this.trigger)
            {
                if (DateTime.TryParse(this.mdtInputDateEx1.EditValue.ToString(), out temp) &&
                    DateTime.TryParse(this.mdtInputDateEx4.EditValue.ToString(), out temp))
                {
                    DateTime date1 = DateTime.Parse(this.mdtInputDateEx1.EditValue.ToString());
                    DateTime date2 = DateTime.Parse(this.mdtInputDateEx4.EditValue.ToString());

                    if (date1.CompareTo(date2) <= 0)
                    {
                        this.dxErrorProvider3.SetError(this.mdtInputDateEx1, this.clientError3.DisplayCaption);
                    }
                }

                // checkDate1 then applies the delivery-date rules to the expiry. MaturityMonthYear
                // is stored whenever the text parses, valid or not, and the host is told of a Date
                // change in every case.
                this.checkDate1();
                if (DateTime.TryParse(this.mdtInputDateEx1.EditValue.ToString(), out temp))
                {
                    this.order.NoSides[0].MaturityMonthYear = this.mdtInputDateEx1.Text.Replace("/", "");
                }

                this.onTermsValueChanged(ChangedType.Date, null);
            }
        }

        /// <summary>
        ///     交割日期变化
        /// </summary>
        private void mdtInputDateEx2_EditValueChanged(object sender, EventArgs e)
        {
            DateTime temp = DateTime.Now;
            if (this.trigger)
            {
                //清空加载的时候如果已经有日期了则就不需要重新获取交割日期两天前日期
                if (this.order.NoSides[0].PremiumDate == null || this.order.NoSides[0].MaturityMonthYear == null)
                {
                    // With trigger set no check runs. When the order's PremiumDate or
                    // MaturityMonthYear is null, the expiry and premium date are derived from the
                    // delivery date the loader has just put in the editor.
                    if (DateTime.TryParse(this.mdtInputDateEx2.EditValue.ToString(), out temp))
                    {
                        this.InitValueDate(this.order.Symbol);
                    }
                }
            }
            else
            {
                // Outside loading the delivery date is checked, stored, and then drives new expiry
                // and premium dates through InitValueDate, replacing whatever the two editors
                // held.
                this.checkDate2();
                if (DateTime.TryParse(this.mdtInputDateEx2.EditValue.ToString(), out temp))
                {
                    this.order.NoSides[0].DeliveryDate = this.mdtInputDateEx2.Text.Replace("/", "");
                    this.InitValueDate(this.order.Symbol);
                }
            }
        }

        /// <summary>
        ///     期权费结算日
        /// </summary>
        private void mdtInputDateEx3_EditValueChanged(object sender, EventArgs e)
        {
            if (this.trigger)
            {
                return;
            }
            else
            {
                // checkDate3 updates the premium error icon and may clear a clientError14 on the
                // delivery editor; PremiumDate is stored whenever the text parses.
                this.checkDate3();
                DateTime temp = DateTime.Now;
                if (DateTime.TryParse(this.mdtInputDateEx3.EditValue.ToString(), out temp))
                {
                    this.order.NoSides[0].PremiumDate = this.mdtInputDateEx3.Text.Replace("/", "");
                }
            }
        }

        /// <summary>
        ///     初始化交割日期premium
        /// </summary>
        /// <param name="pair">
        ///     货币对
        /// </param>
        private void InitValueDate(string pair)
        {
            string period = "2D";

            // The period is fixed at "2D". An empty pair skips the whole recalculation and leaves
            // the expiry and premium editors as they are.
            if (!string.IsNullOrEmpty(pair))
            {
                this.ValueDate(pair, period);
            }
        }

        /// <summary>
        ///     根据节假日和周末设置是否为premium date
        /// </summary>
        /// <param name="pair">
        ///     产品
        /// </param>
        /// <param name="period">
        ///     周期
        /// </param>
        private void ValueDate(string pair, string period)
        {
            if (this.InvokeRequired)
            {
                // Passes pair and period to the UI thread through the SimpleDate delegate declared
                // below.
                this.Invoke(new SimpleDate(this.ValueDate), new object[] { pair, period });
            }
            else
            {
                // DateTime.Parse throws on a delivery date that does not parse; both callers in
                // mdtInputDateEx2_EditValueChanged run TryParse on the same editor first.
                DateTime deliveryDate =
                    DateTime.Parse(this.mdtInputDateEx2.EditValue.ToString());

                //交割日前两天
                if (CommonServer.IsHoliday(pair, Convert.ToInt32(deliveryDate.AddDays(-2).ToString("yyyyMMdd"))))
                {
                    //交割日前三天
                    if (CommonServer.IsHoliday(pair, Convert.ToInt32(deliveryDate.AddDays(-3).ToString("yyyyMMdd"))))
                    {
                        // Expiry is two days before delivery, moved back one more day for each of
                        // the first two days that IsHoliday reports for the pair. With delivery on
                        // the 20th, a holiday on the 18th and none on the 17th, expiry is the
                        // 17th; if both are holidays it is the 16th, with no further check.
                        this.mdtInputDateEx1.Text = deliveryDate.AddDays(-4).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                    }
                    else
                    {
                        this.mdtInputDateEx1.Text = deliveryDate.AddDays(-3).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                    }
                }
                else
                {
                    this.mdtInputDateEx1.Text = deliveryDate.AddDays(-2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                }

                //获取交易日期
                string tweak = CommonServer.GetTradeDate().Replace("-", "");

                // The premium date does not depend on delivery: it is AdvanceDate from the trade
                // date by period, the same rule setDate uses on first load.
                this.mdtInputDateEx3.Text = this.IOptionBLLService.AdvanceDate(pair, int.Parse(tweak), period)
                            .ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                // The copies in the order drop the slashes, so dates are stored as yyyyMMdd, the
                // way getOrder writes them.
                if (this.order != null)
                {
                    //注意插入数据库的时候先去掉“/”
                    this.order.NoSides[0].MaturityMonthYear = this.mdtInputDateEx1.Text.Replace("/", "");
                    this.order.NoSides[0].DeliveryDate = this.mdtInputDateEx2.Text.Replace("/", "");
                    this.order.NoSides[0].PremiumDate = this.mdtInputDateEx3.Text.Replace("/", "");
                }
            }
        }

        #endregion

        #region check

        /// <summary>
        /// 错误检查
        /// </summary>
        private bool checkError()
        {
            //判断有没有错误
            bool flag = false;
            // Providers 1 to 4 start empty for this pass; dxErrorProvider7, used below for a
            // delivery date that does not parse, keeps whatever it already held.
            this.dxErrorProvider1.ClearErrors();
            this.dxErrorProvider2.ClearErrors();
            this.dxErrorProvider3.ClearErrors();
            this.dxErrorProvider4.ClearErrors();
            // A strike that parses must be above zero; a strike that does not parse raises no
            // error in this check.
            decimal temp;
            temp = 0;
            //判断行权价格是否大于0
            if (decimal.TryParse(this.spinStrike.EditValue.ToString(), out temp))
            {
                //行权价格之输入正确判断
                if (temp > 0)
                {
                }
                else
                {
                    //行权价格之输入错误判断
                    this.dxErrorProvider1.SetError(this.spinStrike, this.clientError1.DisplayCaption);
                    flag = true;
                }
            }

            //判断币种是否为大于0
            temp = 0;
            // The notional must parse and be above zero: "0" gives clientError1 and empty text
            // gives clientError10.
            if (decimal.TryParse(this.ibNotional.EditValue.ToString(), out temp))
            {
                if (temp <= 0)
                {
                    this.dxErrorProvider2.SetError(this.ibNotional, this.clientError1.DisplayCaption);
                    flag = true;
                }
            }
            else
            {
                this.dxErrorProvider2.SetError(this.ibNotional, this.clientError10.DisplayCaption);
                flag = true;
            }

            //判断期限日期是否小于交割日期

            DateTime date1 = DateTime.Now;

            // Expiry must parse and fall strictly before delivery; expiry and delivery on the same
            // day already gives clientError2.
            if (DateTime.TryParse(this.mdtInputDateEx1.EditValue.ToString(), out date1))
            {
                // An unreadable delivery date is marked on the delivery field.
                DateTime date2;
                if (!DateTime.TryParse(this.mdtInputDateEx2.EditValue.ToString(), out date2))
                {
                    this.dxErrorProvider7.SetError(this.mdtInputDateEx2, this.clientError10.DisplayCaption);
                    flag = true;
                }
                else if (date1.CompareTo(date2) >= 0)
                {
                    this.dxErrorProvider3.SetError(this.mdtInputDateEx1, this.clientError2.DisplayCaption);
                    flag = true;
                }
            }
            else
            {
                this.dxErrorProvider3.SetError(this.mdtInputDateEx1, this.clientError10.DisplayCaption);
                flag = true;
            }

            // If the expiry did not parse, TryParse has left date1 at DateTime.MinValue, so the
            // window comparisons below treat expiry as the earliest possible date.
            DateTime date3 = DateTime.Now;
            if (DateTime.TryParse(this.mdtInputDateEx4.EditValue.ToString(), out date3))
            {
                //windows日期必须小于期限
                if (this.comboWindows.Text == "Fwd Start")
                {
                    // For "Fwd Start" the window date must be before expiry and later than now;
                    // for other types it must not be before expiry. These are the same rules as
                    // the window editor's handler, but here the expiry-side error goes on
                    // dxErrorProvider3 as clientError3.
                    if (date1.CompareTo(date3) <= 0)
                    {
                        this.dxErrorProvider3.SetError(this.mdtInputDateEx1, this.clientError3.DisplayCaption);
                        flag = true;
                    }

                    if (date3.CompareTo(DateTime.Now) <= 0)
                    {
                        this.dxErrorProvider4.SetError(this.mdtInputDateEx4, this.clientError4.DisplayCaption);
                        flag = true;
                    }
                }
                else
                {
                    if (date1.CompareTo(date3) > 0)
                    {
                        this.dxErrorProvider4.SetError(this.mdtInputDateEx4, this.clientError5.DisplayCaption);
                        flag = true;
                    }
                }
            }
            else
            {
                this.dxErrorProvider4.SetError(this.mdtInputDateEx4, this.clientError9.DisplayCaption);
                flag = true;
            }

            // true means at least one error was marked in this pass.
            return flag;
        }

        /// <summary>
        /// 数据有效性检查
        /// </summary>
        private bool checkValue()
        {
            //判断数据是否正确
            bool flag = true;
            // Only dxErrorProvider5, the barrier icon, is used. The check reads StrikePrice,
            // Barrier, LastSpotRate and PutOrCall from the order, not from the editors, so it
            // reflects the last values written there.
            this.dxErrorProvider5.ClearErrors();
            //一次性或者唯一性看涨期权向下敲入下
            if (this.Type == "Knock In")
            {
                //行权价格low
                if (this.order.NoSides[0].StrikePrice <= this.order.NoSides[0].LastSpotRate &&
                    this.order.NoSides[0].PutOrCall == "C")
                {
                    // Worked case: a Knock In call with strike 6.50 and spot 6.60 takes this
                    // branch. A barrier of 6.40 lies below both and returns false; 6.55 marks
                    // clientError6 and the method returns true.
                    if (this.order.NoSides[0].Barrier < this.order.NoSides[0].StrikePrice &&
                        this.order.NoSides[0].Barrier < this.order.NoSides[0].LastSpotRate)
                    {
                        return false;
                    }
                    else
                    {
                        this.dxErrorProvider5.SetError(this.spinBarrier, this.clientError6.DisplayCaption);
                    }
                }

                    //行权价格height
                else if (this.order.NoSides[0].StrikePrice > this.order.NoSides[0].LastSpotRate &&
                         this.order.NoSides[0].PutOrCall == "C")
                {
                    // Strike above spot, for example strike 6.80 and spot 6.60: the barrier must
                    // lie strictly between them, so 6.70 passes and 6.60 itself fails with
                    // clientError8.
                    if (this.order.NoSides[0].Barrier < this.order.NoSides[0].StrikePrice &&
                        this.order.NoSides[0].Barrier > this.order.NoSides[0].LastSpotRate)
                    {
                        return false;
                    }
                    else
                    {
                        this.dxErrorProvider5.SetError(this.spinBarrier, this.clientError8.DisplayCaption);
                    }
                }
                //一次性或者唯一性看涨期权向下敲入上
                else if (this.order.NoSides[0].StrikePrice >= this.order.NoSides[0].LastSpotRate &&
                         this.order.NoSides[0].PutOrCall == "P")
                {
                    // A Knock In put with strike at or above spot needs the barrier strictly above
                    // both strike and spot, otherwise clientError7 is marked.
                    if (this.order.NoSides[0].Barrier > this.order.NoSides[0].StrikePrice &&
                        this.order.NoSides[0].Barrier > this.order.NoSides[0].LastSpotRate)
                    {
                        return false;
                    }
                    else
                    {
                        this.dxErrorProvider5.SetError(this.spinBarrier, this.clientError7.DisplayCaption);
                    }
                }
                    //行权价格height
                else if (this.order.NoSides[0].StrikePrice < this.order.NoSides[0].LastSpotRate &&
                         this.order.NoSides[0].PutOrCall == "P")
                {
                    // A Knock In put with strike below spot needs the barrier strictly between
                    // strike and spot.
                    if (this.order.NoSides[0].Barrier > this.order.NoSides[0].StrikePrice &&
                        this.order.NoSides[0].Barrier < this.order.NoSides[0].LastSpotRate)
                    {
                        return false;
                    }
                    else
                    {
                        this.dxErrorProvider5.SetError(this.spinBarrier, this.clientError8.DisplayCaption);
                    }
                }
            }
                //一次性或者唯一性看涨期权向上敲出
            else if (this.Type == "Knock Out")
            {
                //行权价格low
                if (this.order.NoSides[0].StrikePrice >= this.order.NoSides[0].LastSpotRate &&
                    this.order.NoSides[0].PutOrCall == "C")
                {
                    // Knock Out swaps the strike-spot split of Knock In: here a call with strike
                    // at or above spot needs the barrier below both.
                    if (this.order.NoSides[0].Barrier < this.order.NoSides[0].StrikePrice &&
                        this.order.NoSides[0].Barrier < this.order.NoSides[0].LastSpotRate)
                    {
                        return false;
                    }
                    else
                    {
                        this.dxErrorProvider5.SetError(this.spinBarrier, this.clientError6.DisplayCaption);
                    }
                }
                    //行权价格height
                else if (this.order.NoSides[0].StrikePrice < this.order.NoSides[0].LastSpotRate &&
                         this.order.NoSides[0].PutOrCall == "C")
                {
                    if (this.order.NoSides[0].Barrier > this.order.NoSides[0].StrikePrice &&
                        this.order.NoSides[0].Barrier < this.order.NoSides[0].LastSpotRate)
                    {
                        return false;
                    }
                    else
                    {
                        this.dxErrorProvider5.SetError(this.spinBarrier, this.clientError8.DisplayCaption);
                    }
                }
                //一次性或者唯一性看涨期权向下敲入上
                else if (this.order.NoSides[0].StrikePrice <= this.order.NoSides[0].LastSpotRate &&
                         this.order.NoSides[0].PutOrCall == "P")
                {
                    // A Knock Out put with strike at or below spot needs the barrier above both
                    // strike and spot.
                    if (this.order.NoSides[0].Barrier > this.order.NoSides[0].StrikePrice &&
                        this.order.NoSides[0].Barrier > this.order.NoSides[0].LastSpotRate)
                    {
                        return false;
                    }
                    else
                    {
                        this.dxErrorProvider5.SetError(this.spinBarrier, this.clientError7.DisplayCaption);
                    }
                }
                    //行权价格height
                else if (this.order.NoSides[0].StrikePrice > this.order.NoSides[0].LastSpotRate &&
                         this.order.NoSides[0].PutOrCall == "P")
                {
                    if (this.order.NoSides[0].Barrier < this.order.NoSides[0].StrikePrice &&
                        this.order.NoSides[0].Barrier > this.order.NoSides[0].LastSpotRate)
                    {
                        return false;
                    }
                    else
                    {
                        this.dxErrorProvider5.SetError(this.spinBarrier, this.clientError8.DisplayCaption);
                    }
                }
            }
                //逆向类型和正常类型不同在于行权价格必须大于或者小于这个界线
            else if (this.Type == "ReverseKnock In" || this.Type == "ReverseKnock Out")
            {
                //看涨
                if (this.order.NoSides[0].PutOrCall == "C")
                {
                    // The reverse types do not look at where the strike sits against spot. A call
                    // needs the barrier above both: strike 6.50, spot 6.60 and barrier 6.70
                    // passes. A put needs the barrier below both.
                    if (this.order.NoSides[0].Barrier > this.order.NoSides[0].StrikePrice &&
                        this.order.NoSides[0].Barrier > this.order.NoSides[0].LastSpotRate)
                    {
                        return false;
                    }
                    else
                    {
                        this.dxErrorProvider5.SetError(this.spinBarrier, this.clientError7.DisplayCaption);
                    }
                }
                    //看跌
                else if (this.order.NoSides[0].PutOrCall == "P")
                {
                    if (this.order.NoSides[0].Barrier < this.order.NoSides[0].StrikePrice &&
                        this.order.NoSides[0].Barrier < this.order.NoSides[0].LastSpotRate)
                    {
                        return false;
                    }
                    else
                    {
                        this.dxErrorProvider5.SetError(this.spinBarrier, this.clientError6.DisplayCaption);
                    }
                }
            }

            // Reached only when the barrier failed its branch or no branch matched, such as a
            // PutOrCall other than "C" or "P" or a Type outside the four tested; in each such case
            // the result is true.
            return flag;
        }

        /// <summary>
        ///     判断交割日期
        /// </summary>
        private bool checkDate1()
        {
            //判断有没有错误
            bool flag = false;
            // Only dxErrorProvider3 on the expiry editor is used here; clearing it also removes
            // errors that checkError or mdtInputDateEx1_EditValueChanged placed on that provider.
            this.dxErrorProvider3.ClearErrors();
            DateTime date1 = DateTime.Now;
            DateTime date2 = DateTime.Now;

            //判断期限日期是否小于交割日期	
            if (DateTime.TryParse(this.mdtInputDateEx1.EditValue.ToString(), out date1))
            {
            }
            else
            {
                // An expiry that does not parse gets clientError10; the rules below also need the
                // delivery date to parse.
                this.dxErrorProvider3.SetError(this.mdtInputDateEx1, this.clientError10.DisplayCaption);
                flag = true;
            }

            if (DateTime.TryParse(this.mdtInputDateEx1.EditValue.ToString(), out date1) &&
                DateTime.TryParse(this.mdtInputDateEx2.EditValue.ToString(), out date2))
            {
                //行权日期至少比交割日期小2天
                if (date1.AddDays(2) <= date2)
                {
                }
                else
                {
                    // Expiry must be at least two calendar days before delivery: expiry on the
                    // 10th with delivery on the 12th passes, and with delivery on the 11th it gets
                    // clientError15.
                    this.dxErrorProvider3.SetError(this.mdtInputDateEx1, this.clientError15.DisplayCaption);
                    flag = true;
                }

                //行权日期大于等于今天
                if (date1 < DateTime.Now.Date)
                {
                    // Expiry must not fall before today; today passes because the comparison uses
                    // DateTime.Now.Date. This test also runs only when the delivery date parses.
                    this.dxErrorProvider3.SetError(this.mdtInputDateEx1, this.clientError13.DisplayCaption);
                    flag = true;
                }
            }

            return flag;
        }

        /// <summary>
        /// 判断交割日期
        /// </summary>
        private bool checkDate2()
        {
            //判断有没有错误
            bool flag = false;
            // Delivery errors all go on dxErrorProvider7, which this method clears first.
            this.dxErrorProvider7.ClearErrors();

            DateTime date1 = DateTime.Now;
            DateTime date2 = DateTime.Now;
            //交割日期大于期权费结算职
            DateTime date3 = DateTime.Now;

            //交割日期必须大于期限
            if (DateTime.TryParse(this.mdtInputDateEx2.EditValue.ToString(), out date2))
            {
            }
            else
            {
                this.dxErrorProvider7.SetError(this.mdtInputDateEx2, this.clientError10.DisplayCaption);
                flag = true;
            }

            // The two rules below need expiry, delivery and premium date all to parse. Delivery
            // must be at least two days after expiry and strictly after the premium date, so equal
            // delivery and premium dates give clientError14.
            if (DateTime.TryParse(this.mdtInputDateEx1.EditValue.ToString(), out date1) &&
                DateTime.TryParse(this.mdtInputDateEx2.EditValue.ToString(), out date2) &&
                DateTime.TryParse(this.mdtInputDateEx3.EditValue.ToString(), out date3))
            {
                //交割日期至少比行权日期大2天
                if (date1.AddDays(2) <= date2)
                {
                }
                else
                {
                    this.dxErrorProvider7.SetError(this.mdtInputDateEx2, this.clientError11.DisplayCaption);
                    flag = true;
                }

                //交割日期大于期权费结算日
                if (date2 <= date3)
                {
                    this.dxErrorProvider7.SetError(this.mdtInputDateEx2, this.clientError14.DisplayCaption);
                    flag = true;
                }
            }

            return flag;
        }

        /// <summary>
        /// 判断点选日期
        /// </summary>
        private bool checkDate3()
        {
            //判断有没有错误
            bool flag = false;
            // Premium date errors use dxErrorProvider8.
            this.dxErrorProvider8.ClearErrors();

            DateTime date1 = DateTime.Now;
            DateTime date2 = DateTime.Now;

            if (DateTime.TryParse(this.mdtInputDateEx3.EditValue.ToString(), out date1))
            {
                //期权费结算日大于等于今天
                if (date1 < DateTime.Now.Date)
                {
                    // The premium date may be today but not earlier; one that does not parse gets
                    // clientError10 below.
                    this.dxErrorProvider8.SetError(this.mdtInputDateEx3, this.clientError12.DisplayCaption);
                    flag = true;
                }

                if (DateTime.TryParse(this.mdtInputDateEx2.EditValue.ToString(), out date2))
                {
                    //交割日期大于期权费结算日
                    if (date1 < date2)
                    {
                        // A premium date before delivery removes a clientError14 left on the
                        // delivery editor, found by its caption text; any other delivery error
                        // stays.
                        if (this.dxErrorProvider7.GetError(this.mdtInputDateEx2) ==
                            this.clientError14.DisplayCaption)
                        {
                            this.dxErrorProvider7.ClearErrors();
                        }
                    }
                }
            }
            else
            {
                this.dxErrorProvider8.SetError(this.mdtInputDateEx3, this.clientError10.DisplayCaption);
                flag = true;
            }

            return flag;
        }

        #endregion

        /// <summary>
        /// 设置折扣币种语言状态
        /// </summary>
        private void setLcRebateCurByLanguage(string ccy)
        {
            // Language types other than CHINA and ENGLISH leave the label text unchanged.
            switch (EnvDef.CurrentLanguageType)
            {
                case LanguageType.CHINA:
                    this.lcRebateCur.Text= "折扣(" + ccy + "):";
                    break;
                case LanguageType.ENGLISH:
                    this.lcRebateCur.Text= "Rebate(" + ccy + "):";
                    break;
            }
        }

        /// <summary>
        /// 行权价格显示精度
        /// </summary>
        private void spinStrike_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Empty values keep the editor's default display text.
            if (string.IsNullOrEmpty(e.Value.ToString()))
            {
                return;
            }

            try
            {
                // Precision comes from the edit mask: a mask of "n4" becomes " 4" and parses as 4.
                // Under a culture that groups with commas, 1234.5 then shows as "1 234.5000" once
                // the commas become spaces. A mask that does not reduce to a number is logged, and
                // the default text stays.
                Decimal precision = (decimal.Parse(this.spinStrike.Properties.EditMask.Replace('n', ' ')));
                e.DisplayText = string.Format("{0:N" + precision.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ex)
            {
                LoggerManager.Instance().GetRootLogger().Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// 界限价格显示精度
        /// </summary>
        private void spinBarrier_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Value.ToString()))
            {
                return;
            }

            try
            {
                // Same precision rule as spinStrike_CustomDisplayText, applied with the barrier
                // editor's own mask.
                decimal precision = (decimal.Parse(this.spinBarrier.Properties.EditMask.Replace('n', ' ')));
                e.DisplayText = string.Format("{0:N" + precision.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ex)
            {
                LoggerManager.Instance().GetRootLogger().Error(ex.Message, ex);
            }
        }

        /// <summary>
        ///  跨线程设置日期委托
        /// </summary>
        private delegate void SimpleDate(string str1, string str2);

        #region Designer

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the error providers created with it in InitializeComponent, so
            // disposing it releases them along with the control.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarrierKnockUI));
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
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.lcRebateCur = new DevExpress.XtraEditors.LabelControl();
            this.spinStrike = new DevExpress.XtraEditors.SpinEdit();
            this.spinBarrier = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.comboWindows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textMkt = new DevExpress.XtraEditors.TextEdit();
            this.rgCallPut = new DevExpress.XtraEditors.RadioGroup();
            this.rgNotional = new DevExpress.XtraEditors.RadioGroup();
            this.mdtInputDateEx1 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.mdtInputDateEx2 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.mdtInputDateEx3 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.inputRebate = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.mdtInputDateEx4 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ibNotional = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider2 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider3 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider4 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider5 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider6 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider7 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider8 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgCallPutCur.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceQuant.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboQuanto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCcy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinStrike.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBarrier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboWindows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCallPut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgNotional.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.TextEdit)this.inputRebate).Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.TextEdit)this.ibNotional).Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider8)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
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
            this.tableLayoutPanel1.Controls.Add(this.labelControl13, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelControl12, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl9, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl11, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.lcRebateCur, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.spinStrike, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.spinBarrier, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl14, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.comboWindows, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.textMkt, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.rgCallPut, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.rgNotional, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.mdtInputDateEx1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.mdtInputDateEx2, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.mdtInputDateEx3, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkEdit2, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.checkEdit3, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.inputRebate, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.mdtInputDateEx4, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.ibNotional, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 4, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // rgCallPutCur
            // 
            resources.ApplyResources(this.rgCallPutCur, "rgCallPutCur");
            this.tableLayoutPanel1.SetColumnSpan(this.rgCallPutCur, 2);
            this.rgCallPutCur.Name = "rgCallPutCur";
            this.rgCallPutCur.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgCallPutCur.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgCallPutCur.Properties.Items1"))});
            this.rgCallPutCur.SelectedIndexChanged += new System.EventHandler(this.rgCallPutCur_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // ceQuant
            // 
            resources.ApplyResources(this.ceQuant, "ceQuant");
            this.ceQuant.Name = "ceQuant";
            this.ceQuant.Properties.Caption = resources.GetString("ceQuant.Properties.Caption");
            this.ceQuant.CheckedChanged += new System.EventHandler(this.ceQuant_CheckedChanged);
            // 
            // comboQuanto
            // 
            resources.ApplyResources(this.comboQuanto, "comboQuanto");
            this.tableLayoutPanel1.SetColumnSpan(this.comboQuanto, 2);
            this.comboQuanto.Name = "comboQuanto";
            this.comboQuanto.Properties.AutoHeight = ((bool)(resources.GetObject("comboQuanto.Properties.AutoHeight")));
            this.comboQuanto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboQuanto.Properties.Buttons"))))});
            this.comboQuanto.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboQuanto.SelectedIndexChanged += new System.EventHandler(this.comboQuanto_SelectedIndexChanged);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // comboTime
            // 
            resources.ApplyResources(this.comboTime, "comboTime");
            this.comboTime.Name = "comboTime";
            this.comboTime.Properties.AutoHeight = ((bool)(resources.GetObject("comboTime.Properties.AutoHeight")));
            this.comboTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboTime.Properties.Buttons"))))});
            // 
            // comboCcy
            // 
            resources.ApplyResources(this.comboCcy, "comboCcy");
            this.comboCcy.Name = "comboCcy";
            this.comboCcy.Properties.AutoHeight = ((bool)(resources.GetObject("comboCcy.Properties.AutoHeight")));
            this.comboCcy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboCcy.Properties.Buttons"))))});
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl7, 2);
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl9, 2);
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl11, 2);
            this.labelControl11.Name = "labelControl11";
            // 
            // lcRebateCur
            // 
            resources.ApplyResources(this.lcRebateCur, "lcRebateCur");
            this.tableLayoutPanel1.SetColumnSpan(this.lcRebateCur, 2);
            this.lcRebateCur.Name = "lcRebateCur";
            // 
            // spinStrike
            // 
            resources.ApplyResources(this.spinStrike, "spinStrike");
            this.tableLayoutPanel1.SetColumnSpan(this.spinStrike, 2);
            this.dxErrorProvider4.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider8.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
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
            // 
            // spinBarrier
            // 
            resources.ApplyResources(this.spinBarrier, "spinBarrier");
            this.tableLayoutPanel1.SetColumnSpan(this.spinBarrier, 2);
            this.dxErrorProvider4.SetIconAlignment(this.spinBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.spinBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.spinBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.spinBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.spinBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider8.SetIconAlignment(this.spinBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.spinBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.spinBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.spinBarrier.Name = "spinBarrier";
            this.spinBarrier.Properties.AutoHeight = ((bool)(resources.GetObject("spinBarrier.Properties.AutoHeight")));
            this.spinBarrier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBarrier.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.spinBarrier.Properties.Mask.EditMask = resources.GetString("spinBarrier.Properties.Mask.EditMask");
            this.spinBarrier.EditValueChanged += new System.EventHandler(this.spinBarrier_EditValueChanged);
            this.spinBarrier.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.spinBarrier_CustomDisplayText);
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // comboWindows
            // 
            resources.ApplyResources(this.comboWindows, "comboWindows");
            this.tableLayoutPanel1.SetColumnSpan(this.comboWindows, 2);
            this.comboWindows.Name = "comboWindows";
            this.comboWindows.Properties.AutoHeight = ((bool)(resources.GetObject("comboWindows.Properties.AutoHeight")));
            this.comboWindows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboWindows.Properties.Buttons"))))});
            this.comboWindows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboWindows.EditValueChanged += new System.EventHandler(this.comboWindows_EditValueChanged);
            // 
            // textMkt
            // 
            resources.ApplyResources(this.textMkt, "textMkt");
            this.tableLayoutPanel1.SetColumnSpan(this.textMkt, 2);
            this.textMkt.Name = "textMkt";
            this.textMkt.Properties.AutoHeight = ((bool)(resources.GetObject("textMkt.Properties.AutoHeight")));
            // 
            // rgCallPut
            // 
            resources.ApplyResources(this.rgCallPut, "rgCallPut");
            this.tableLayoutPanel1.SetColumnSpan(this.rgCallPut, 3);
            this.rgCallPut.Name = "rgCallPut";
            this.rgCallPut.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgCallPut.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgCallPut.Properties.Items1"))});
            this.rgCallPut.SelectedIndexChanged += new System.EventHandler(this.rgCallPut_SelectedIndexChanged);
            // 
            // rgNotional
            // 
            resources.ApplyResources(this.rgNotional, "rgNotional");
            this.tableLayoutPanel1.SetColumnSpan(this.rgNotional, 2);
            this.rgNotional.Name = "rgNotional";
            this.rgNotional.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgNotional.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgNotional.Properties.Items1"))});
            this.rgNotional.SelectedIndexChanged += new System.EventHandler(this.rgNotional_SelectedIndexChanged);
            // 
            // mdtInputDateEx1
            // 
            resources.ApplyResources(this.mdtInputDateEx1, "mdtInputDateEx1");
            this.tableLayoutPanel1.SetColumnSpan(this.mdtInputDateEx1, 2);
            this.mdtInputDateEx1.CurrentDate = new System.DateTime(2016, 4, 6, 0, 0, 0, 0);
            this.dxErrorProvider2.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider8.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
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
            // 
            // mdtInputDateEx2
            // 
            resources.ApplyResources(this.mdtInputDateEx2, "mdtInputDateEx2");
            this.mdtInputDateEx2.BaseTime = this.mdtInputDateEx3;
            this.tableLayoutPanel1.SetColumnSpan(this.mdtInputDateEx2, 2);
            this.mdtInputDateEx2.CurrentDate = new System.DateTime(2016, 4, 6, 0, 0, 0, 0);
            this.dxErrorProvider2.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider8.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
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
            // 
            // mdtInputDateEx3
            // 
            resources.ApplyResources(this.mdtInputDateEx3, "mdtInputDateEx3");
            this.tableLayoutPanel1.SetColumnSpan(this.mdtInputDateEx3, 2);
            this.mdtInputDateEx3.CurrentDate = new System.DateTime(2016, 4, 6, 15, 56, 47, 0);
            this.dxErrorProvider2.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider8.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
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
            // 
            // checkEdit2
            // 
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // checkEdit3
            // 
            resources.ApplyResources(this.checkEdit3, "checkEdit3");
            this.tableLayoutPanel1.SetColumnSpan(this.checkEdit3, 2);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            this.checkEdit3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit3_CheckedChanged);
            // 
            // inputRebate
            // 
            resources.ApplyResources(this.inputRebate, "inputRebate");
            this.tableLayoutPanel1.SetColumnSpan(this.inputRebate, 2);
            this.inputRebate.EnterMoveNextControl = true;
            this.inputRebate.Name = "inputRebate";
            this.inputRebate.Precision = ((uint)(2u));
            ((DevExpress.XtraEditors.TextEdit)this.inputRebate).Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputRebate.Properties.Appearance.Font")));
            ((DevExpress.XtraEditors.TextEdit)this.inputRebate).Properties.Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.TextEdit)this.inputRebate).Properties.Appearance.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.TextEdit)this.inputRebate).Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            ((DevExpress.XtraEditors.TextEdit)this.inputRebate).Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputRebate.Properties.AppearanceFocused.Font")));
            ((DevExpress.XtraEditors.TextEdit)this.inputRebate).Properties.AppearanceFocused.Options.UseFont = true;
            ((DevExpress.XtraEditors.TextEdit)this.inputRebate).Properties.AppearanceFocused.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.TextEdit)this.inputRebate).Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.TextEdit)this.inputRebate).Properties.AutoHeight = ((bool)(resources.GetObject("inputRebate.Properties.AutoHeight")));
            ((DevExpress.XtraEditors.TextEdit)this.inputRebate).Properties.Mask.EditMask = resources.GetString("inputRebate.Properties.Mask.EditMask");
            ((DevExpress.XtraEditors.TextEdit)this.inputRebate).Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputRebate.Properties.Mask.MaskType")));
            this.inputRebate.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            this.inputRebate.EditValueChanged += new System.EventHandler(this.inputRebate_EditValueChanged);
            // 
            // mdtInputDateEx4
            // 
            resources.ApplyResources(this.mdtInputDateEx4, "mdtInputDateEx4");
            this.mdtInputDateEx4.BaseTime = this.mdtInputDateEx4;
            this.tableLayoutPanel1.SetColumnSpan(this.mdtInputDateEx4, 2);
            this.mdtInputDateEx4.CurrentDate = new System.DateTime(2016, 4, 7, 0, 0, 0, 0);
            this.dxErrorProvider2.SetIconAlignment(this.mdtInputDateEx4, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.mdtInputDateEx4, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.mdtInputDateEx4, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.mdtInputDateEx4, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.mdtInputDateEx4, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider8.SetIconAlignment(this.mdtInputDateEx4, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.mdtInputDateEx4, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.mdtInputDateEx4, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.mdtInputDateEx4.IsTenor = true;
            this.mdtInputDateEx4.Name = "mdtInputDateEx4";
            this.mdtInputDateEx4.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx4.Properties.Appearance.Font")));
            this.mdtInputDateEx4.Properties.Appearance.Options.UseFont = true;
            this.mdtInputDateEx4.Properties.Appearance.Options.UseTextOptions = true;
            this.mdtInputDateEx4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mdtInputDateEx4.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx4.Properties.AppearanceFocused.Font")));
            this.mdtInputDateEx4.Properties.AppearanceFocused.Options.UseFont = true;
            this.mdtInputDateEx4.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.mdtInputDateEx4.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.mdtInputDateEx4.Properties.AutoHeight = ((bool)(resources.GetObject("mdtInputDateEx4.Properties.AutoHeight")));
            this.mdtInputDateEx4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mdtInputDateEx4.Properties.Buttons"))))});
            this.mdtInputDateEx4.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.mdtInputDateEx4.EditValueChanged += new System.EventHandler(this.mdtInputDateEx4_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Name = "labelControl1";
            // 
            // ibNotional
            // 
            resources.ApplyResources(this.ibNotional, "ibNotional");
            this.tableLayoutPanel1.SetColumnSpan(this.ibNotional, 2);
            this.ibNotional.EnterMoveNextControl = true;
            this.dxErrorProvider4.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider8.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.ibNotional.Name = "ibNotional";
            this.ibNotional.Precision = ((uint)(2u));
            ((DevExpress.XtraEditors.TextEdit)this.ibNotional).Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ibNotional.Properties.Appearance.Font")));
            ((DevExpress.XtraEditors.TextEdit)this.ibNotional).Properties.Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.TextEdit)this.ibNotional).Properties.Appearance.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.TextEdit)this.ibNotional).Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            ((DevExpress.XtraEditors.TextEdit)this.ibNotional).Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("ibNotional.Properties.AppearanceFocused.Font")));
            ((DevExpress.XtraEditors.TextEdit)this.ibNotional).Properties.AppearanceFocused.Options.UseFont = true;
            ((DevExpress.XtraEditors.TextEdit)this.ibNotional).Properties.AppearanceFocused.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.TextEdit)this.ibNotional).Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.TextEdit)this.ibNotional).Properties.AutoHeight = ((bool)(resources.GetObject("ibNotional.Properties.AutoHeight")));
            ((DevExpress.XtraEditors.TextEdit)this.ibNotional).Properties.Mask.EditMask = resources.GetString("ibNotional.Properties.Mask.EditMask");
            ((DevExpress.XtraEditors.TextEdit)this.ibNotional).Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ibNotional.Properties.Mask.MaskType")));
            this.ibNotional.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            this.ibNotional.EditValueChanged += new System.EventHandler(this.ibNotional_EditValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl2, 2);
            this.labelControl2.Name = "labelControl2";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // dxErrorProvider2
            // 
            this.dxErrorProvider2.ContainerControl = this;
            // 
            // dxErrorProvider3
            // 
            this.dxErrorProvider3.ContainerControl = this;
            // 
            // dxErrorProvider4
            // 
            this.dxErrorProvider4.ContainerControl = this;
            // 
            // dxErrorProvider5
            // 
            this.dxErrorProvider5.ContainerControl = this;
            // 
            // dxErrorProvider6
            // 
            this.dxErrorProvider6.ContainerControl = this;
            // 
            // dxErrorProvider7
            // 
            this.dxErrorProvider7.ContainerControl = this;
            // 
            // dxErrorProvider8
            // 
            this.dxErrorProvider8.ContainerControl = this;
            // 
            // BarrierKnockUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BarrierKnockUI";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgCallPutCur.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceQuant.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboQuanto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCcy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinStrike.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBarrier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboWindows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCallPut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgNotional.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.TextEdit)this.inputRebate).Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.TextEdit)this.ibNotional).Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider8)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Turns quanto on and off; its handler rebuilds rgNotional and enables or disables
        /// comboQuanto.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ceQuant;
        private DevExpress.XtraEditors.ComboBoxEdit comboQuanto;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Reference market filled from the pair mark and copied to ReferenceMkt by getOrder.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textMkt;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        /// <summary>
        /// Cut time shown as HH:mm and stored without the colon.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboTime;
        /// <summary>
        /// Cut time zone, filled from the pair mark's Address and stored as CutoffTimeZone.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboCcy;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        /// <summary>
        /// Label rewritten with the quote leg by setLcRebateCurByLanguage.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lcRebateCur;
        /// <summary>
        /// Strike editor; its errors go on dxErrorProvider1.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinStrike;
        /// <summary>
        /// Barrier editor; checkValue marks its errors on dxErrorProvider5.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinBarrier;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        /// <summary>
        /// Lists the window-type display texts; the text "Fwd Start" switches the window-date
        /// rules.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboWindows;
        /// <summary>
        /// Two items holding the base and quote legs; the selected index decides Currency,
        /// Currency2 and UnderlyingCurrency.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgCallPutCur;
        /// <summary>
        /// Index 0 is call ("C") and index 1 is put ("P").
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgCallPut;
        /// <summary>
        /// Holds either the two pair legs or, with quanto, the single quanto currency.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgNotional;
        /// <summary>
        /// Expiry date, stored as MaturityMonthYear; its errors use dxErrorProvider3.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx1;
        /// <summary>
        /// Premium date, stored as PremiumDate; its errors use dxErrorProvider8.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx3;
        /// <summary>
        /// Delivery date, stored as DeliveryDate; ValueDate derives expiry from it, and its errors
        /// use dxErrorProvider7.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx2;
        /// <summary>
        /// Settlement radio written as "F".
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        /// <summary>
        /// Settlement radio written as "N".
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        /// <summary>
        /// Barrier window date, stored as BarrierWindowsDate; its errors use dxErrorProvider4.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx4;
        /// <summary>
        /// Notional amount, read into OrderQty by getOrder; its errors use dxErrorProvider2.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox ibNotional;
        /// <summary>
        /// Rebate amount, written to BarrierRebate whenever its text parses.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputRebate;
        /// <summary>
        /// The numbered providers each carry one field's errors: 1 strike, 2 notional, 3 expiry, 4
        /// window date, 5 barrier, 7 delivery, 8 premium date.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider3;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider4;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider6;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider8;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider7;

        #endregion
    }
}
