/*
 * Shows one IRS deal for a take-up: the user picks a new end tenor or date and, on the quoted leg
 * only, an amount, fixed rate or spread. Setting InquiryOrder loads lookup tables and tenors, maps
 * the first side from stored codes and fractions to display names, percent and bps, and fills the
 * controls. Amount, tenor and date edits write into that side and call cal, which prices the swap
 * through IrsCrsBLLService, refreshes the cash-flow tab and shows the quoted leg's rate or spread.
 * Button clicks map the side back with ChangedOrder before raising an event, and the inquiry
 * callbacks swap the button actions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.UI;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DalreTor;
using DevExpress.XtraEditors;

namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Taker
{
    /// <summary>
    /// 成交确认UI
    /// </summary>
    public class TIrsCrsTakeUpUI : IPluginDevImpl
                                               , ITakerPanel
    {
        /// <summary>
        /// Must be set before the first InquiryOrder assignment. init, calValueDate and cal all
        /// call it, for lookup lists, curves, date rolls and pricing.
        /// </summary>
        public IIrsCrsBLLService IrsCrsBLLService { get; set; }


        #region 成员变量
        /// <summary>
        /// The order on show. Every method here reads and writes only its first side, NoSides[0].
        /// Between transferOrder and ChangedOrder that side holds display values: display names,
        /// percent, bps and yyyy/MM/dd dates.
        /// </summary>
        private IrsCrsOrder order = null;
        /// <summary>
        /// Holds the value stored by the Pair setter. The getter returns it only while no order is
        /// set and otherwise uses the order's Symbol.
        /// </summary>
        private string pair = "";

        /// <summary>
        /// Two-way maps from display name (T1) to internal value (T2), filled by addDic from the
        /// service's choice lists. transferOrder maps T2 to T1 and ChangedOrder maps T1 to T2.
        /// </summary>
        private BidirectionalMapping<string, string> dicNominalExchange = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> dicFrequency = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> dicDayCov = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> dicrequestforquote = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> dicPayReceive = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> dicFixdFloat = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> dicFixingRule = new BidirectionalMapping<string, string>();

        /// <summary>
        /// Floating-rate indexes for the first side's Pair1, loaded by init. Their short names
        /// become the choices of both index boxes.
        /// </summary>
        private List<Floatingrates> IndexFloat = new List<Floatingrates>();

        /// <summary>
        /// All curves returned by selectCurves. getCurves picks the first one whose Currencies
        /// matches a leg currency for the pricing argument.
        /// </summary>
        private List<Curves> curvesList = new List<Curves>();

        /// <summary>
        /// Created in the Load handler, so it stays null until the control loads. cal skips the
        /// cash-flow refresh while it is null but still prices.
        /// </summary>
        private CashFlowUI cashFlowUI = null;

        /// <summary>
        /// While true, amount edits only store the typed value and skip repricing, and the
        /// InquiryOrder setter reruns init and InitPeriod. Load, the end of the setter and
        /// OnClose's 9503 branch clear it. OnClose sets it.
        /// </summary>
        private bool loadStatus = true;

        /// <summary>
        /// 自创建展期交易后，记录下原始订单，除了新建展期交易外，其他不做修改
        /// </summary>
        private IrsCrsOrder oldOrder = null;

        #endregion

        #region 成员方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public TIrsCrsTakeUpUI()
        {
            InitializeComponent();
            this.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            // Called once directly, so the rate and spread boxes get colours for the current skin
            // before any style change happens. order is still null at this point, so
            // changedtargetColor stops before the leg highlight.
            LookAndFeel_StyleChanged(null, null);
            this.Load += TIrsCrsTakeUpUI_Load;
        }
        private void TIrsCrsTakeUpUI_Load(object sender, EventArgs e)
        {
            // Builds the cash-flow view in the second tab. From here on cal can feed it priced
            // results.
            cashFlowUI = new UI.CashFlowUI();
            cashFlowUI.Dock = DockStyle.Fill;
            cashFlowUI.OptionType = "IRS";
            cashFlowUI.InitInterface();
            xtpCahflow.Controls.Add(cashFlowUI);
            // Cleared last, after the cash-flow view exists, so the first repricing triggered by
            // an amount edit can reach it.
            loadStatus = false;
        }


        /// <summary>
        /// 从数据库拉取参考类数据
        /// </summary>
        private void init()
        {
            // Each list pairs an Itemdisplayname with an Internalvalue. addDic below turns each
            // list into one of the two-way maps used by transferOrder and ChangedOrder.
            List<Adbchoicesvalues> nomianlEx = IrsCrsBLLService.GetAdbchoicesvalues("NominalExchange");
            List<Adbchoicesvalues> frequency = IrsCrsBLLService.GetAdbchoicesvalues("Frequency");
            List<Adbchoicesvalues> dayCov = IrsCrsBLLService.GetAdbchoicesvalues("Basis");
            List<Adbchoicesvalues> fixdFloat = IrsCrsBLLService.GetAdbchoicesvalues("FixedFloating");
            List<Adbchoicesvalues> requestforquote = IrsCrsBLLService.GetAdbchoicesvalues("requestforquote");
            List<Adbchoicesvalues> payReceive = IrsCrsBLLService.GetAdbchoicesvalues("PayReceive");
            List<Adbchoicesvalues> FixingRule = IrsCrsBLLService.GetAdbchoicesvalues("FixingRule");

            // Reloaded on every init, so getCurves searches the set current at load time.
            curvesList = IrsCrsBLLService.selectCurves();

            // The index list depends only on Pair1, so both index boxes get the same choices.
            if (order != null && order.NoSides.Count > 0)
            {
                String pair = order.NoSides[0].Pair1;
                IndexFloat = IrsCrsBLLService.getPairShortname(pair);
                setIndex(IndexFloat, cbIndex1);
                setIndex(IndexFloat, cbIndex2);
            }
            // An empty Gid marks a new take-up of an existing deal. The original deal is then
            // loaded by FatherExecId, and setUIOrder shows its end date as the reference end date.
            if (String.IsNullOrEmpty(order.Gid) )
            {
                oldOrder = IrsCrsBLLService.selectOriginalOrder(order.FatherExecId);
            }

            // The maps are filled here because the setter calls transferOrder right after init,
            // and transferOrder needs them to turn stored codes into display names.
            addDic(dicFixdFloat, fixdFloat);
            addDic(dicNominalExchange, nomianlEx);
            addDic(dicFrequency, frequency);
            addDic(dicDayCov, dayCov);
            addDic(dicrequestforquote, requestforquote);
            addDic(dicPayReceive, payReceive);
            addDic(dicFixingRule, FixingRule);
            // A new take-up starts at tenor 1Y. Its date is rolled from today by that tenor for
            // Pair1.
            if (String.IsNullOrEmpty(order.Gid))
            {
                cbTakeUpTenor.Text = "1Y";
                // calValueDate returns yyyy/MM/dd, which matches the date edit's mask.
                deTakeUpDate.Text = calValueDate(cbTakeUpTenor.Text, order.NoSides[0].Pair1);
                // A reused panel raises no change event for the same texts: the order takes the
                // end tenor and date shown, and the buttons offer Submit and Close.
                order.NoSides[0].EndTenor = cbTakeUpTenor.Text.Trim();
                order.NoSides[0].EndDate = deTakeUpDate.Text.Trim();
                initBtn();
            }

        }

        /// <summary>
        /// Reapplies the hand-set rate and spread colours whenever the skin changes.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            changedtargetColor();
        }

        /// <summary>
        /// 把参考数据加入映射表
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="adb"></param>
        private void addDic(BidirectionalMapping<string, string> dic, List<Adbchoicesvalues> adb)
        {
            // Adds each choice as display name to internal value. A null map or a null list is
            // skipped and adds nothing.
            if (dic != null && adb != null)
            {
                foreach (Adbchoicesvalues c in adb)
                {
                    dic.Add(c.Itemdisplayname, c.Internalvalue);
                }
            }
        }

        private delegate void setListFloat(List<Floatingrates> list, ComboBoxEdit cb);
        /// <summary>
        /// 设置Index下拉项
        /// </summary>
        /// <param name="list"></param>
        /// <param name="cb"></param>
        private void setIndex(List<Floatingrates> list, ComboBoxEdit cb)
        {
            // Can be called from init, which may run off the UI thread. Invoke waits, so the items
            // are in place before init goes on.
            if (this.InvokeRequired)
            {
                this.Invoke(new setListFloat(setIndex), new object[] { list, cb });
            }
            else
            {
                // Cleared first, so an order with another pair replaces the index list instead of
                // appending to it.
                cb.Properties.Items.Clear();
                foreach (Floatingrates c in list)
                {
                    cb.Properties.Items.Add(c.FloatingratesShortname);
                }
            }
        }

        #region Interface
        /// <summary>
        /// UI组件的名字。
        /// </summary>
        public string SecurityType
        {
            // A fixed identifier for this panel type. It does not follow the order's SecurityType,
            // which the click handlers set to IRS.
            get { return "IRSTakeUp"; }
        }

        /// <summary>
        /// 接受事件
        /// </summary>
        public event InquiryTakerPannelEventHandler Accept;

        /// <summary>
        /// Each handler of these events returns a CheckResult. The button code changes the panel's
        /// state only when its Code is "0000".
        /// </summary>
        public event InquiryTakerPannelEventHandler Reject;

        /// <summary>
        /// 提交事件
        /// </summary>
        public event InquiryTakerPannelEventHandler Submit;

        /// <summary>
        /// 撤回事件
        /// </summary>
        public event InquiryTakerPannelEventHandler Withdraw;

        /// <summary>
        /// 关闭事件
        /// </summary>
        public event InquiryTakerPannelEventHandler Close;
        /// <summary>
        /// 平仓
        /// </summary>
        public event InquiryTakerPannelEventHandler Exercised;
        /// <summary>
        /// 到期
        /// </summary>
        public event InquiryTakerPannelEventHandler Expiry;



        /// <summary>
        /// 询价单触发锁定行情事件处理方法。
        /// </summary>
        /// <param name="inquiryOrder"></param>
        public void OnExercised(IInquiryOrder inquiryOrder)
        {
        }



        /// <summary>
        /// 询价单触发改变事件处理方法
        /// </summary>
        /// <param name="inquiryOrder"></param>
        ///  <param name="changeType"></param>
        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {
        }

        /// <summary>
        /// 询价触发解锁
        /// </summary>
        /// <param name="inquiryOrder"></param>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            // Locks every field and both buttons. OnWithDraw, OnNewPrice, OnClose and OnComplete
            // each re-enable at least one button afterwards.
            SetEnable(false);

            setbtn1Enable(false);
            setbtn2Enable(false);

        }

        /// <summary>
        /// 询价单撤回事件处理方法。
        /// </summary>
        /// <param name="inquiryOrder"></param>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            //回复修改
            //切换到交易按钮组
            SetEnable(false);
            // The fields stay locked while both buttons are live: btn1 withdraws again and btn2
            // closes. This is the same pair that a successful Reject sets.
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;

        }

        /// <summary>
        /// 询价单处理报价事件处理方法。
        /// </summary>
        /// <param name="inquiryOrder"></param>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            //切换到接受，拒绝按钮组
            order = inquiryOrder as IrsCrsOrder;
            // The incoming side is mapped to display form before its Price is parsed into the
            // fields. Rates that arrive as stored fractions therefore sit next to a percent or bps
            // value.
            order = transferOrder(order);
            if (order != null)
            {
                setbtn1Enable(true);
                setbtn2Enable(true);
                btn1.InquiryOrderAction = InquiryOrderAction.Accept;
                btn2.InquiryOrderAction = InquiryOrderAction.Reject;
                // Writes order.Price into the quoted leg's rate or spread box and into the side.
                setOnNewPric();
            }

        }

        /// <summary>
        /// 询价单关闭事件处理方法。
        /// </summary>
        /// <param name="inquiryOrder"></param>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            // Setting loadStatus back to true makes the next InquiryOrder assignment reload
            // reference data and tenors (9503 clears it again below). It also keeps the amounts
            // cleared here from recalculating.
            loadStatus = true;
            ClearAmount();
            // Only code 9503 reopens the form with Submit and Close. Any other code leaves the
            // fields locked and only btn2 (Close) enabled.
            if (inquiryOrder.Code != "9503")
            {
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(false);
                setbtn1Enable(false);
                setbtn2Enable(true);
            }
            else
            {
                //切换按钮组到提交和关闭
                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(true);
                setbtn1Enable(true);
                setbtn2Enable(true);
                // The amounts are cleared by now (SetEnable waits for the UI thread): amount edits
                // for the new submit recalculate again.
                loadStatus = false;
            }
        }

        private delegate void deleObj();
        /// <summary>
        /// 清除Amount
        /// </summary>
        private void ClearAmount()
        {
            // Off the UI thread this only queues the clear and returns at once. The amount change
            // handlers then run later on the UI thread, where loadStatus decides whether they
            // reprice.
            if (this.InvokeRequired)
            {
                deleObj b = ClearAmount;
                this.BeginInvoke(b);
            }
            else
            {
                // Clearing raises the amount change handlers. They store 0 in Amount1 and Amount2,
                // because toDec turns an empty string into 0.
                teAmount1.Text = "";
                teAmount2.Text = "";
            }
        }


        /// <summary>
        /// 询价单成交完毕事件处理方法。
        /// </summary>
        /// <param name="inquiryOrder"></param>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            // After completion the form is read-only. btn1 switches to Print, which has no case in
            // btn1_Click, so pressing it only stamps the order and maps the side back with
            // ChangedOrder.
            SetEnable(false);
            //切换按钮组
            btn1.InquiryOrderAction = InquiryOrderAction.Print;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            setbtn1Enable(true);
            setbtn2Enable(true);
        }

        public IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            set
            {
                //初始化
                order = value as IrsCrsOrder;
                // A null value, a value that is not an IrsCrsOrder, or one with no sides still
                // replaces order but leaves the view untouched.
                if (order != null && order.NoSides.Count > 0)
                {
                    // init and InitPeriod run before Load, after OnClose has reset loadStatus, or
                    // for a new take-up (no Gid yet), whose father deal they load (a pooled ticket
                    // loads the panel before its order, a reused one holds the last deal's). Later
                    // assignments reuse the loaded reference data and only refresh the view.
                    if (loadStatus || String.IsNullOrEmpty(order.Gid))
                    {
                        init();
                        InitPeriod();
                    }
                    // transferOrder needs the maps that init fills. It scales rates only when
                    // FixedFloating1 is found among the map's internal values, so a side already
                    // in display form is not scaled again.
                    order = transferOrder(order);
                    // The order of these calls matters. setUIOrder fills the texts that
                    // setTableLayoutChanged reads back from cbFiexdFloat1 and sets the IsBaseLeg
                    // flags. setRequestForQuoteEnabled then sets each leg's edit state, and the
                    // colours and title use the mapped display values.
                    setUIOrder();
                    setRequestForQuoteEnabled();
                    setTableLayoutChanged();
                    changedtargetColor();
                    changeTitle();
                    // The order is loaded: amount edits recalculate again (a reused panel gets no
                    // second Load).
                    loadStatus = false;
                }

            }
        }

        /// <summary>
        /// Returns its argument unchanged; no field is checked here.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return flag;

        }
        /// <summary>
        /// 修改界面为不可编辑状态
        /// </summary>
        /// <param name="flag">不可编辑</param>
        public void SetEnable(bool flag)
        {
            // Invoke waits, so a caller on another thread sees the controls updated when this
            // returns.
            if (this.InvokeRequired)
            {
                SimpleBool b = SetEnable;
                this.Invoke(b, new object[] { flag });
            }
            else
            {
                // Locking greys out the four rate and spread boxes in colours that depend on the
                // skin. Unlocking instead reruns setRequestForQuoteEnabled and changedtargetColor,
                // so only the quoted leg's fields reopen and its highlight comes back.
                if (!flag)
                {
                    // Skin names ending in Dark get the dark greys; every other skin gets the
                    // light greys.
                    if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                    {
                        teFixedRate1.BackColor = Color.FromArgb(51, 51, 51);
                        tebps1.BackColor = Color.FromArgb(51, 51, 51);
                        teFixedRate2.BackColor = Color.FromArgb(51, 51, 51);
                        tebps2.BackColor = Color.FromArgb(51, 51, 51);


                        teFixedRate1.ForeColor = Color.FromArgb(81, 81, 81);
                        tebps1.ForeColor = Color.FromArgb(81, 81, 81);
                        teFixedRate2.ForeColor = Color.FromArgb(81, 81, 81);
                        tebps2.ForeColor = Color.FromArgb(81, 81, 81);
                    }
                    else
                    {
                        teFixedRate1.BackColor = Color.FromArgb(246, 246, 246);
                        tebps1.BackColor = Color.FromArgb(246, 246, 246);
                        teFixedRate2.BackColor = Color.FromArgb(246, 246, 246);
                        tebps2.BackColor = Color.FromArgb(246, 246, 246);

                        teFixedRate1.ForeColor = Color.FromArgb(185, 197, 217);
                        tebps1.ForeColor = Color.FromArgb(185, 197, 217);
                        teFixedRate2.ForeColor = Color.FromArgb(185, 197, 217);
                        tebps2.ForeColor = Color.FromArgb(185, 197, 217);
                    }

                }
                // Every field listed follows flag. With flag true this briefly opens all fields,
                // including the other leg's, until setRequestForQuoteEnabled below narrows them
                // again.
                te1latAmount1.Enabled = flag;
                te2stAmount2.Enabled = flag;
                cbPayReceive1.Enabled = flag;
                cbPair1.Enabled = flag;
                cbFiexdFloat1.Enabled = flag;
                teAmount1.Enabled = flag;
                btnAll1.Enabled = flag;
                btnAll2.Enabled = flag;
                teFixedRate1.Enabled = flag;
                cbIndex2.Enabled = flag;
                tebps2.Enabled = flag;
                teFixedRate2.Enabled = flag;
                cbIndex1.Enabled = flag;
                tebps1.Enabled = flag;
                cbPayReceive2.Enabled = flag;
                cbPair2.Enabled = flag;
                cbFiexdFloat2.Enabled = flag;
                teAmount2.Enabled = flag;
                cbTakeUpTenor.Enabled = flag;
                deTakeUpDate.Enabled = flag;
                if (flag)
                {
                    setRequestForQuoteEnabled();
                    changedtargetColor();
                }
            }

        }

        /// <summary>
        /// Raised by changeTitle with the same text it shows in llText and llResultText.
        /// </summary>
        public event ChangedStrDel ChangeTitle;
        /// <summary>
        /// 订单的高度
        /// </summary>
        public int OrderHeight { get; set; }
        /// <summary>
        /// 订单的宽度
        /// </summary>
        public int OrderWidth { get; set; }

        /// <summary>
        /// 交易的币对
        /// </summary>
        public string Pair
        {
            get
            {
                string v = pair;
                if (InquiryOrder != null)
                {
                    v = InquiryOrder.Symbol;
                }
                return v;
            }
            set
            {
                pair = value;
            }
        }

        /// <summary>
        /// 刷新控件的行情
        /// 由调用者控制，一般情况下不需要主动调用
        /// </summary>
        public void RefreshPrice()
        {

        }

        /// <summary>
        /// 当前订单能被选中吗
        /// True允许选中
        /// 否则不允许选中
        /// </summary>
        private bool canSelected = true;
        /// <summary>
        /// 当前订单能被选中吗
        /// True允许选中
        /// 否则不允许选中
        /// </summary>
        public bool CanSelected
        {
            get
            {
                return canSelected;
            }
            set
            {
                canSelected = value;
            }

        }




        #endregion

        /// <summary>
        /// Uses a blocking Invoke when called off the UI thread, so inquiry callbacks from other
        /// threads can toggle the button.
        /// </summary>
        private void setbtn1Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool b = setbtn1Enable;
                this.Invoke(b, new object[] { flag });
            }
            else
            {
                this.btn1.Enabled = flag;
            }
        }
        private void setbtn2Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool b = setbtn2Enable;
                this.Invoke(b, new object[] { flag });
            }
            else
            {
                this.btn2.Enabled = flag;
            }
        }
        /// <summary>
        /// 按钮一点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn1_Click(object sender, EventArgs e)
        {
            CheckResult cr = null;
            // Every click stamps the event type and security type, and maps the side back to
            // stored codes before any action runs. The event handlers therefore receive internal
            // values.
            order.TypeOfEvent = "H";
            order.SecurityType = "IRS";
            // ChangedOrder divides FixedRate by 100 and bps by 10000 in place, so 2.5 becomes
            // 0.025 and 15 becomes 0.0015. In the click handlers only a successful Withdraw maps
            // the side back with transferOrder. After other clicks the side stays in stored form
            // until the next InquiryOrder or OnNewPrice.
            order = ChangedOrder(order);
            switch (btn1.InquiryOrderAction)
            {
                case InquiryOrderAction.Submit:
                    if (this.Submit != null)
                    {
                        String deTakeUpDateStr = deTakeUpDate.Text;
                        String esDate = llEndDate.Text;

                        // ContrastDate returns true when the new date equals the original end date
                        // shown in llEndDate. In that case the submission is refused with a
                        // message, and the order keeps the mapping done above.
                        if (ContrastDate(deTakeUpDateStr, esDate))
                        {
                            MsgBox.ErrorMsgBox(this, "调整到期日期不等于原始交易到期日期");
                            break;
                        }
                        // The end date is sent as yyyyMMdd by removing / and - from the shown
                        // text. The tenor is sent as shown.
                        order.NoSides[0].EndDate = deTakeUpDate.Text.Replace("/", "").Replace("-", "");
                        order.NoSides[0].EndTenor = cbTakeUpTenor.Text;
                        cr = this.Submit(order);
                        // Only result code "0000" locks the form and turns btn1 into Withdraw. Any
                        // other code leaves the form editable with Submit still on btn1.
                        if (cr.Code == "0000")
                        {
                            SetEnable(false);
                            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                        }
                    }
                    break;
                case InquiryOrderAction.Withdraw:
                    if (this.Withdraw != null)
                    {
                        cr = this.Withdraw(order);
                        if (cr.Code == "0000")
                        {
                            // Undoes the ChangedOrder mapping done at the top of this click, so
                            // the reopened fields and the side agree again.
                            order = transferOrder(order);
                            SetEnable(true);
                            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                        }
                    }
                    break;
                case InquiryOrderAction.Accept:
                    if (this.Accept != null)
                    {
                        cr = this.Accept(order);
                        if (cr.Code == "0000")
                        {
                            // After code "0000" both buttons stay disabled until an inquiry
                            // callback sets the next action.
                            setbtn1Enable(false);
                            setbtn2Enable(false);
                        }
                    }
                    break;

            }
        }

        private bool ContrastDate(string date1, string date2)
        {
            // Both strings are parsed as yyyy/MM/dd. A failed TryParseExact leaves
            // DateTime.MinValue, so two strings that both fail to parse compare equal and the
            // result is true.
            bool flag = false;
            DateTime dt = DateTime.Now, dt1 = DateTime.Now;
            DateTime.TryParseExact(date1, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
            DateTime.TryParseExact(date2, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt1);
            if (DateTime.Compare(dt, dt1) == 0)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 按钮二点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn2_Click(object sender, EventArgs e)
        {
            CheckResult cr = null;
            // Same preparation as in btn1_Click, including the in-place change of units.
            order.TypeOfEvent = "H";
            order.SecurityType = "IRS";
            order = ChangedOrder(order);
            switch (btn2.InquiryOrderAction)
            {
                case InquiryOrderAction.Reject:
                    if (this.Reject != null)
                    {
                        cr = this.Reject(order);
                        // After code "0000" the buttons offer Withdraw and Close, the same as in
                        // OnWithDraw.
                        if (cr.Code == "0000")
                        {
                            setbtn1Enable(true);
                            setbtn2Enable(true);
                            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            btn2.InquiryOrderAction = InquiryOrderAction.Close;
                        }
                    }
                    break;
                case InquiryOrderAction.Close:
                    if (this.Close != null)
                    {
                        cr = this.Close(order);
                        // A successful Close reopens the form for a new submission through
                        // initBtn.
                        if (cr.Code == "0000")
                        {
                            //切换按钮组
                            initBtn();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Unlocks the form (SetEnable(true), then re-limits it to the quoted leg) and resets the
        /// button pair to Submit and Close.
        /// </summary>
        private void initBtn()
        {
            SetEnable(true);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        private void setUIOrder()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(setUIOrder));
            }
            else
            {
                NoSideIrsCrs noside = order.NoSides[0];
                llDealID.Text = order.FatherExecId;
                llTradeDate.Text = toFormatDate(order.TradeDate);
                // llRequestquote shows the raw Leg value, which also decides which leg is quoted
                // everywhere else.
                llRequestquote.Text = noside.Leg;
                // Any Leg other than "Leg1" is treated as leg 2, here and in every other per-leg
                // branch of this class.
                if (noside.Leg == "Leg1")
                {
                    noside.IsBaseLeg1 = "Y";
                    noside.IsBaseLeg2 = "N";
                }
                else
                {
                    noside.IsBaseLeg1 = "N";
                    noside.IsBaseLeg2 = "Y";
                }
                llEffectiveDate.Text = toFormatDate(noside.EffectiveDate);
                // A new take-up (no Gid) shows the original deal's end date loaded by init. Submit
                // compares the chosen date against this label.
                if (String.IsNullOrEmpty(order.Gid))
                    llEndDate.Text = toFormatDate(oldOrder.NoSides[0].EndDate);
                else
                    llEndDate.Text = toFormatDate(noside.EndDate);


                // N2 formatting gives two decimals with the culture's grouping, so 1000000 shows
                // as 1,000,000.00 under comma grouping. toDec reads the grouped text back.
                llNotional.Text = toFormat(noside.Amount1, 2);
                te1latAmount1.Text = toFormat(noside.AmortizingRemaingAmount1, 2);
                te2stAmount2.Text = toFormat(noside.AmortizingRemaingAmount2, 2);
                cbPayReceive1.Text = noside.PayReceive1;
                cbPair1.Text = noside.Pair1;
                cbFiexdFloat1.Text = noside.FixedFloating1;
                // The side has a single FixedRate, Index and bps. When leg 1 is fixed, the rate
                // goes to leg 1's box and the index and spread go to leg 2's; otherwise the
                // reverse.
                if (noside.FixedFloating1 == FixedFloating.Fixed)
                {
                    // Rounded to 4 places half away from zero, so 2.123456 shows as 2.1235.
                    teFixedRate1.Text = toDec(noside.FixedRate, 4) + "";
                    cbIndex2.Text = noside.Index;
                    tebps2.Text = toDec(noside.bps, 4) + "";
                }
                else
                {
                    teFixedRate2.Text = toDec(noside.FixedRate, 4) + "";
                    cbIndex1.Text = noside.Index;
                    tebps1.Text = toDec(noside.bps, 4) + "";
                }
                cbPayReceive2.Text = noside.PayReceive2;
                cbPair2.Text = noside.Pair2;
                cbFiexdFloat2.Text = noside.FixedFloating2;

                // Only an existing take-up (Gid set) reloads the amounts, tenor and date from the
                // side. A new one keeps what init set and leaves the amounts as they were.
                if (!String.IsNullOrEmpty(order.Gid))
                {
                    teAmount1.Text = toFormat(noside.Amount1, 2);
                    teAmount2.Text = toFormat(noside.Amount2, 2);
                    cbTakeUpTenor.Text = noside.EndTenor;
                    deTakeUpDate.Text = toFormatDate(noside.EndDate);
                }

            }
        }


        /// <summary>
        ///requestforquote字段处理为可配置
        /// </summary>
        private void setRequestForQuoteEnabled()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(setRequestForQuoteEnabled));
            }
            else
            {
                // The remaining-amount boxes are never editable here, while the tenor and date
                // always are.
                NoSideIrsCrs noside = order.NoSides[0];

                //--调整日期可编辑
                deTakeUpDate.Enabled = true;
                cbTakeUpTenor.Enabled = true;
                te1latAmount1.Enabled = false;
                te2stAmount2.Enabled = false;

                //--对应本金的金额可编辑---可调整利率，index，bps的可编辑
                if (noside.Leg == "Leg1")
                {
                    cbPayReceive1.Enabled = false;
                    cbPair1.Enabled = false;
                    cbFiexdFloat1.Enabled = false;
                    teAmount1.Enabled = true;
                    teFixedRate1.Enabled = true;
                    cbIndex1.Enabled = true;
                    tebps1.Enabled = true;
                    labelControl11.Visible = true;
                    btnAll1.Visible = true;
                    labelControl18.Visible = false;
                    btnAll2.Visible = false;
                    cbIndex2.Enabled = false;
                    tebps2.Enabled = false;
                    teFixedRate2.Enabled = false;
                    cbPayReceive2.Enabled = false;
                    cbPair2.Enabled = false;
                    cbFiexdFloat2.Enabled = false;
                    teAmount2.Enabled = false;
                }
                else
                {
                    cbPayReceive1.Enabled = false;
                    cbPair1.Enabled = false;
                    cbFiexdFloat1.Enabled = false;
                    teAmount1.Enabled = false;
                    teFixedRate1.Enabled = false;
                    labelControl11.Visible = false;
                    btnAll1.Visible = false;
                    labelControl18.Visible = true;
                    btnAll2.Visible = true;
                    cbIndex1.Enabled = false;
                    tebps1.Enabled = false;
                    cbFiexdFloat2.Enabled = false;
                    cbIndex2.Enabled = true;
                    tebps2.Enabled = true;
                    teFixedRate2.Enabled = true;
                    cbPayReceive2.Enabled = false;
                    cbPair2.Enabled = false;
                    teAmount2.Enabled = true;
                }
            }
        }

        private void setTableLayoutChanged()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(setTableLayoutChanged));
            }
            else
            {
                // The layout follows leg 1's fixed/float text as shown, and leg 2 always gets the
                // opposite layout. When leg 1 is fixed, its rate row and leg 2's index row show;
                // otherwise the reverse.
                string fixedFloating1 = cbFiexdFloat1.Text.Trim();
                if (fixedFloating1 == FixedFloating.Fixed)
                {
                    labelControl12.Visible = false;//index
                    cbIndex1.Visible = false;

                    labelControl13.Visible = false;
                    tebps1.Visible = false;
                    labelControl14.Visible = false;

                    labelControl10.Visible = true;
                    teFixedRate1.Visible = true;
                    // A row is hidden by setting its height to 0 and shown at 30, which collapses
                    // the unused row in each leg's four-row table.
                    this.tableLayoutPanel6.RowStyles[2].Height = 0;//index
                    this.tableLayoutPanel6.RowStyles[3].Height = 30;

                    labelControl16.Visible = true;
                    cbIndex2.Visible = true;

                    tebps2.Visible = true;
                    labelControl24.Visible = true;
                    labelControl25.Visible = true;
                    labelControl17.Visible = false;
                    teFixedRate2.Visible = false;
                    this.tableLayoutPanel9.RowStyles[2].Height = 30;
                    this.tableLayoutPanel9.RowStyles[3].Height = 0;

                }
                else
                {
                    labelControl12.Visible = true;//index
                    cbIndex1.Visible = true;

                    labelControl13.Visible = true;
                    tebps1.Visible = true;
                    labelControl14.Visible = true;

                    labelControl10.Visible = false;
                    teFixedRate1.Visible = false;
                    this.tableLayoutPanel6.RowStyles[2].Height = 30;//index
                    this.tableLayoutPanel6.RowStyles[3].Height = 0;

                    labelControl16.Visible = false;
                    cbIndex2.Visible = false;

                    tebps2.Visible = false;
                    labelControl24.Visible = false;
                    labelControl25.Visible = false;
                    labelControl17.Visible = true;
                    teFixedRate2.Visible = true;
                    this.tableLayoutPanel9.RowStyles[2].Height = 0;
                    this.tableLayoutPanel9.RowStyles[3].Height = 30;

                }
            }
        }
        private IrsCrsOrder ChangedOrder(IrsCrsOrder oi)
        {
            NoSideIrsCrs noside = oi.NoSides[0];
            // Dates go back to yyyyMMdd by stripping / and -, so a yyyy/MM/dd text just loses its
            // slashes.
            noside.EffectiveDate = noside.EffectiveDate.Replace("/", "").Replace("-", "");
            noside.EndDate = noside.EndDate.Replace("/", "").Replace("-", "");

            string fixedFloating1 = noside.FixedFloating1;
            string fixedFloating2 = noside.FixedFloating2;
            string notioalExchange = noside.NotioalExchange;
            string dayCov1 = noside.DayCov1;
            string dayCov2 = noside.DayCov2;
            string payFreq1 = noside.PayFreq1;
            string payFreq2 = noside.PayFreq2;
            string resetFreq = noside.ResetFreq;
            string resetFreqV = noside.ResetFreqV;
            string PayReceive1 = noside.PayReceive1;
            string PayReceive2 = noside.PayReceive2;
            //枚举转换问题

            if (!String.IsNullOrEmpty(fixedFloating1) && dicFixdFloat.ContainsT1(fixedFloating1))
            {
                noside.FixedRate = noside.FixedRate / 100;
                noside.bps = noside.bps / 10000;
                noside.FixedFloating1 = dicFixdFloat.GetT2(fixedFloating1);
            }
            if (!String.IsNullOrEmpty(fixedFloating2) && dicFixdFloat.ContainsT1(fixedFloating2))
            {
                noside.FixedFloating2 = dicFixdFloat.GetT2(fixedFloating2);
            }
            if (!String.IsNullOrEmpty(notioalExchange) && dicNominalExchange.ContainsT1(notioalExchange))
            {
                noside.NotioalExchange = dicNominalExchange.GetT2(notioalExchange);
            }

            if (!String.IsNullOrEmpty(dayCov1) && dicDayCov.ContainsT1(dayCov1))
            {
                noside.DayCov1 = dicDayCov.GetT2(dayCov1);
            }
            if (!String.IsNullOrEmpty(dayCov2) && dicDayCov.ContainsT1(dayCov2))
            {
                noside.DayCov2 = dicDayCov.GetT2(dayCov2);
            }


            if (!String.IsNullOrEmpty(payFreq1) && dicFrequency.ContainsT1(payFreq1))
            {
                noside.PayFreq1 = dicFrequency.GetT2(payFreq1);
            }
            if (!String.IsNullOrEmpty(payFreq2) && dicFrequency.ContainsT1(payFreq2))
            {
                noside.PayFreq2 = dicFrequency.GetT2(payFreq2);
            }
            if (!String.IsNullOrEmpty(resetFreq) && dicFrequency.ContainsT1(resetFreq))
            {
                noside.ResetFreq = dicFrequency.GetT2(resetFreq);
            }
            // ResetFreq uses the frequency map, while ResetFreqV uses the fixing-rule map.
            if (!String.IsNullOrEmpty(resetFreqV) && dicFixingRule.ContainsT1(resetFreqV))
            {
                noside.ResetFreqV = dicFixingRule.GetT2(resetFreqV);
            }

            if (!String.IsNullOrEmpty(PayReceive1) && dicPayReceive.ContainsT1(PayReceive1))
            {
                noside.PayReceive1 = dicPayReceive.GetT2(PayReceive1);
            }
            if (!String.IsNullOrEmpty(PayReceive2) && dicPayReceive.ContainsT1(PayReceive2))
            {
                noside.PayReceive2 = dicPayReceive.GetT2(PayReceive2);
            }
            return oi;
        }
        private IrsCrsOrder transferOrder(IrsCrsOrder oi)
        {
            NoSideIrsCrs noside = oi.NoSides[0];
            // toFormatDate turns yyyyMMdd into yyyy/MM/dd and leaves any other text alone, so
            // dates that are already formatted pass through.
            oi.NoSides[0].EffectiveDate = toFormatDate(noside.EffectiveDate);
            oi.NoSides[0].EndDate = toFormatDate(noside.EndDate);
            string notioalExchange = noside.NotioalExchange;
            string fixedFloating1 = noside.FixedFloating1;
            string fixedFloating2 = noside.FixedFloating2;
            string dayCov1 = noside.DayCov1;
            string dayCov2 = noside.DayCov2;
            string payFreq1 = noside.PayFreq1;
            string payFreq2 = noside.PayFreq2;
            string resetFreq = noside.ResetFreq;
            string resetFreqV = noside.ResetFreqV;
            string PayReceive1 = noside.PayReceive1;
            string PayReceive2 = noside.PayReceive2;
            //枚举转换问题

            if (!String.IsNullOrEmpty(fixedFloating1) && dicFixdFloat.ContainsT2(fixedFloating1))
            {
                noside.FixedRate = noside.FixedRate * 100;
                noside.bps = noside.bps * 10000;
                noside.FixedFloating1 = dicFixdFloat.GetT1(fixedFloating1);
            }
            if (!String.IsNullOrEmpty(fixedFloating2) && dicFixdFloat.ContainsT2(fixedFloating2))
            {
                noside.FixedFloating2 = dicFixdFloat.GetT1(fixedFloating2);
            }

            if (!String.IsNullOrEmpty(notioalExchange) && dicNominalExchange.ContainsT2(notioalExchange))
            {
                noside.NotioalExchange = dicNominalExchange.GetT1(notioalExchange);
            }

            if (!String.IsNullOrEmpty(dayCov1) && dicDayCov.ContainsT2(dayCov1))
            {
                noside.DayCov1 = dicDayCov.GetT1(dayCov1);
            }
            if (!String.IsNullOrEmpty(dayCov2) && dicDayCov.ContainsT2(dayCov2))
            {
                noside.DayCov2 = dicDayCov.GetT1(dayCov2);
            }


            if (!String.IsNullOrEmpty(payFreq1) && dicFrequency.ContainsT2(payFreq1))
            {
                noside.PayFreq1 = dicFrequency.GetT1(payFreq1);
            }
            if (!String.IsNullOrEmpty(payFreq2) && dicFrequency.ContainsT2(payFreq2))
            {
                noside.PayFreq2 = dicFrequency.GetT1(payFreq2);
            }
            if (!String.IsNullOrEmpty(resetFreq) && dicFrequency.ContainsT2(resetFreq))
            {
                noside.ResetFreq = dicFrequency.GetT1(resetFreq);
            }
            if (!String.IsNullOrEmpty(resetFreqV) && dicFixingRule.ContainsT2(resetFreqV))
            {
                noside.ResetFreqV = dicFixingRule.GetT1(resetFreqV);
            }

            if (!String.IsNullOrEmpty(PayReceive1) && dicPayReceive.ContainsT2(PayReceive1))
            {
                noside.PayReceive1 = dicPayReceive.GetT1(PayReceive1);
            }
            if (!String.IsNullOrEmpty(PayReceive2) && dicPayReceive.ContainsT2(PayReceive2))
            {
                noside.PayReceive2 = dicPayReceive.GetT1(PayReceive2);
            }
            return oi;

        }

        /// <summary>
        /// Parses the object's string form with the current culture. Unparsable text, including
        /// null (which becomes an empty string), gives 0, and grouped text such as 1,000.00 parses
        /// under comma grouping.
        /// </summary>
        private decimal toDec(object o)
        {
            decimal v = 0;
            string s = o + "";
            decimal.TryParse(s, out v);
            return v;
        }
        /// <summary>
        /// The same parse, then rounding half away from zero to len places, so 0.12345 with len 4
        /// gives 0.1235.
        /// </summary>
        private decimal toDec(object o, int len)
        {
            decimal v = 0;
            string s = o + "";
            decimal.TryParse(s, out v);
            v = Math.Round(v, len, MidpointRounding.AwayFromZero);
            return v;
        }
        /// <summary>
        /// Parses through double, rounds half away from zero, then formats with N and len decimals.
        /// With len 2, 1234.5 gives 1,234.50 under comma grouping, and that text parses back
        /// because the parse allows thousands separators.
        /// </summary>
        private String toFormat(object o, int len)
        {
            Double v = 0;
            string s = o + "";
            Double.TryParse(s, out v);
            v = Math.Round(v, len, MidpointRounding.AwayFromZero);
            return string.Format("{0:N" + len.ToString() + "}", v);
        }
        /// <summary>
        /// Text in yyyyMMdd form becomes yyyy/MM/dd. Anything else, including null or text that is
        /// already formatted, is returned unchanged.
        /// </summary>
        private String toFormatDate(String date)
        {
            try
            {
                DateTime dt = DateTime.Now;
                if (DateTime.TryParseExact(date, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                {
                    date = dt.ToString("yyyy/MM/dd");
                }

            }
            catch (Exception)
            {
            }
            return date;

        }
        private void changeTitle()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(changeTitle));
            }
            else
            {
                if (order != null && order.NoSides.Count > 0)
                {
                    NoSideIrsCrs noside = order.NoSides[0];
                    // Builds the quoted leg's part of the title as amount @ rate for a fixed leg,
                    // or amount @ index+spread for a floating one, using the side's display
                    // values.
                    string target = "";
                    if (noside.Leg == "Leg1")
                    {
                        target += noside.Amount1;
                        target += " @ ";
                        if (noside.FixedFloating1 == Model.FixedFloating.Fixed)
                        {
                            target += noside.FixedRate;
                        }
                        else
                        {
                            target += noside.Index + "+" + noside.bps;
                        }
                    }
                    else
                    {
                        target += noside.Amount2;
                        target += " @ ";
                        if (noside.FixedFloating2 == Model.FixedFloating.Fixed)
                        {
                            target += noside.FixedRate;
                        }
                        else
                        {
                            target += noside.Index + "+" + noside.bps;
                        }
                    }
                    // The same string goes to both labels and to the ChangeTitle event.
                    string titleStr = string.Format("调整到期日期:We {0} {1} {2} vs {3} {4} {5}",
                        noside.PayReceive1, noside.Pair1, noside.FixedFloating1,
                        noside.PayReceive2, noside.FixedFloating2, target);
                    llText.Text = titleStr;
                    llResultText.Text = titleStr;
                    if (ChangeTitle != null)
                    {
                        ChangeTitle(titleStr);
                    }
                }
            }
        }
        /// <summary>
        /// Rolls today's server-adjusted date by tenor through AdvanceDateSimple for the given
        /// currency text, with dots turned into slashes, and returns yyyy/MM/dd. It is virtual, so
        /// a subclass can supply another roll.
        /// </summary>
        public virtual string calValueDate(string tenor, string ccy)
        {
            string vd = "";
            DateTime dt = DBTime;
            int today = 0;
            // The date is passed as an int made of its yyyyMMdd digits.
            int.TryParse(dt.ToString("yyyyMMdd"), out today);
            dt = IrsCrsBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), today, tenor);//显示调整后的到期日期
            vd = dt.ToString("yyyy/MM/dd");
            return vd;
        }

        /// <summary>
        /// The local clock plus the server offset, read afresh on each use, so every tenor date is
        /// advanced from the current time.
        /// </summary>
        private static  DateTime DBTime { get { return new DateTime(DateTime.Now.Ticks + Brivalin.Quariro.Utils.Constants.LocalParams.ADD_ServerTimeTicks); } }
        

        /// <summary>
        /// Amount方法触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void teAmount1_EditValueChanged(object sender, EventArgs e)
        {
            NoSideIrsCrs noside = order.NoSides[0];
            if (order != null && order.NoSides != null && order.NoSides.Count > 0)
            {
                // The typed amount is stored on the side first, even while loading, so a later
                // submission sees it whatever the flags below decide.
                order.NoSides[0].Amount1 = toDec(teAmount1.Text.Trim());
            }
            // While loading, the handler stops after storing, so amounts written by setUIOrder or
            // ClearAmount do not reprice.
            if (loadStatus)
            {
                return;
            }
            // allstatus (an ALL click is running) and Amountstatus (a recalculation is in
            // progress) stop reentry. calAmount writes the other amount box, which raises that
            // box's handler, and without the flags each handler would trigger the other.
            if (!allstatus && !Amountstatus)
            {
                Amountstatus = true;
                calAmount();
                cal();
                Amountstatus = false;

            }
        }
        /// <summary>
        /// Mirror of the leg 1 handler for Amount2, with the same guards.
        /// </summary>
        private void teAmount2_EditValueChanged(object sender, EventArgs e)
        {

            NoSideIrsCrs noside = order.NoSides[0];
            if (order != null && order.NoSides != null && order.NoSides.Count > 0)
            {
                order.NoSides[0].Amount2 = toDec(teAmount2.Text.Trim());

            }
            if (loadStatus)
            {
                return;
            }
            if (!allstatus && !Amountstatus)
            {
                Amountstatus = true;
                calAmount();
                cal();
                Amountstatus = false;
            }
        }
        /// <summary>
        /// 全选objects
        /// </summary>
        private bool allstatus = false;

        /// <summary>
        /// Amountobjects
        /// </summary>
        private bool Amountstatus = false;


        private void btnAll1_Click(object sender, EventArgs e)
        {
            // Set first, so the amount change raised by setAmount does not reprice on its own.
            // This click then reprices once itself.
            allstatus = true;
            if (order != null && order.NoSides != null && order.NoSides.Count > 0)
            {
              
                // ALL fills the quoted amount with the whole remaining amount, which calAmount
                // then leaves at 0 remaining. A remainder of 5,000,000 gives an amount of
                // 5,000,000.00 and a remainder of 0.00.
                setAmount(teAmount1, order.NoSides[0].AmortizingRemaingAmount1);

            }
            calAmount();
            cal();
            allstatus = false;
        }

        private void btnAll2_Click(object sender, EventArgs e)
        {
            // Leg 2 version of btnAll1_Click.
            allstatus = true;
            if (order != null && order.NoSides != null && order.NoSides.Count > 0)
            {
             
                setAmount(teAmount2, order.NoSides[0].AmortizingRemaingAmount2);
            }
            calAmount();
            cal();
            allstatus = false;
        }

        private delegate void changedAmount(TextEdit te, decimal d);
        /// <summary>
        /// Writes the amount with two decimals on the UI thread. The write raises that box's change
        /// handler, which stores the amount on the side.
        /// </summary>
        private void setAmount(TextEdit te, decimal d)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new changedAmount(setAmount), new object[] { te, d });
            }
            else
            {
                te.Text = toFormat(d, 2);
            }
        }
        private void calAmount()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(calAmount));
            }
            else
            {
                if (order != null && order.NoSides.Count > 0)
                {
                    NoSideIrsCrs noside = order.NoSides[0];
                    // For Leg1, leg 2's amount copies leg 1's, and both remaining boxes show
                    // remaining1 minus the amount. A remainder of 10,000,000 and an amount of
                    // 4,000,000 give 6,000,000.00 in both, and an amount above the remainder shows
                    // a negative remainder.
                    if (noside.Leg == "Leg1")
                    {
                        string te11 = teAmount1.Text.Trim();
                        decimal d = toDec(te11);
                        d = noside.AmortizingRemaingAmount1 - d;
                        teAmount2.Text = toFormat(te11, 2);
                        te1latAmount1.Text = toFormat(d, 2);
                        te2stAmount2.Text = te1latAmount1.Text;
                    }
                    else
                    {
                        // For leg 2 the same steps run, driven by leg 2's amount and
                        // AmortizingRemaingAmount2, and both amount boxes get the same text.
                        string te22 = teAmount2.Text.Trim();
                        decimal d = toDec(te22);
                        d = noside.AmortizingRemaingAmount2 - d;
                        teAmount1.Text = teAmount2.Text = toFormat(te22, 2);
                        te2stAmount2.Text = te1latAmount1.Text = toFormat(d, 2);

                    }
                }
            }
        }
        private void cal()
        {
            // Prices from the side's current state. Nothing is cached, so every call goes to
            // IrsCrsBLLService.Cal.
            IrArgument arg = toIrArgument();
            IrResult ir = IrsCrsBLLService.Cal(arg);
            NoSideIrsCrs noside = order.NoSides[0];
            if (cashFlowUI != null)
            {
                CashFlowUIPo cashFlowUIPo = new CashFlowUIPo();
                cashFlowUIPo.Type = "IRS";
                // PricingDate is the effective date without slashes, so it is yyyyMMdd when the
                // side holds display dates.
                cashFlowUIPo.PricingDate = noside.EffectiveDate.Replace("/", "");
                cashFlowUIPo.Ccy1 = noside.Pair1;
                cashFlowUIPo.Ccy2 = noside.Pair2;
                cashFlowUIPo.Result = ir;
                cashFlowUI.setUIData(cashFlowUIPo);
            }
            if (arg != null)
            {
                // Shows the quoted leg's coupon times 100 as percent, or its spread times 10000 as
                // bps, rounded to 4 places, and copies the value to order.Price. A Leg1Coupon of
                // 0.025 shows as 2.5.
                if (noside.Leg == "Leg1")
                {
                    if (noside.FixedFloating1 == FixedFloating.Fixed)
                    {
                        teFixedRate1.Text = toDec(arg.Leg1Coupon * 100, 4) + "";
                        order.Price = toDec(arg.Leg1Coupon * 100, 4) + "";
                    }
                    else
                    {
                        tebps1.Text = toDec(arg.Leg1Spread * 10000, 4) + "";
                        order.Price = toDec(arg.Leg1Spread * 10000, 4) + "";
                    }
                }
                else
                {
                    if (noside.FixedFloating2 == FixedFloating.Fixed)
                    {
                        teFixedRate2.Text = toDec(arg.Leg2Coupon * 100, 4) + "";
                        order.Price = toDec(arg.Leg2Coupon * 100, 4) + "";
                    }
                    else
                    {
                        tebps2.Text = toDec(arg.Leg2Spread * 10000, 4) + "";
                        order.Price = toDec(arg.Leg2Spread * 10000, 4) + "";
                    }
                }
            }
        }
        private IrArgument toIrArgument()
        {
            IrArgument ir = new IrArgument();
            NoSideIrsCrs noside = order.NoSides[0];
            ir.Type = "IRS";
            if (noside.Leg == "Leg1")
            {
                // QuoteTarget is 1 for Leg1 and 2 for any other leg.
                ir.QuoteTarget = 1;
            }
            else ir.QuoteTarget = 2;

            // A fixed leg gets type 1 and the coupon as a fraction. A floating leg gets type 0,
            // the spread as a fraction and the reset frequency. Both legs read the side's single
            // FixedRate and bps, so 2.5 percent becomes 0.025 and 15 bps becomes 0.0015.
            if (noside.FixedFloating1 == FixedFloating.Fixed)
            {
                ir.Leg1Type = 1;
                ir.Leg1Coupon = (double)noside.FixedRate / 100;
            }
            else
            {
                ir.Leg1Type = 0;
                ir.Leg1Spread = (double)noside.bps / 10000;
                ir.Leg1ResetFreq = getResetFreqIndex(noside.ResetFreq);
            }
            ir.Leg1PayFreq = getResetFreqIndex(noside.PayFreq1);
            ir.Leg1Ccy = noside.Pair1;
            // Each leg uses one curve for both discounting and forwards: the first one matching
            // its currency. With no match both curve names stay unset.
            Curves cur1 = getCurves(noside.Pair1);
            if (cur1 != null)
            {
                ir.Leg1DfCurve = cur1.CurvesShortname;
                ir.Leg1FwdCurve = cur1.CurvesShortname;
            }
            // Dates lose only their slashes, so they are yyyyMMdd when the side holds display
            // dates or already stored ones.
            ir.SwapEnd = noside.EndDate.Replace("/", "");
            ir.SwapStart = noside.EffectiveDate.Replace("/", "");
            ir.Leg1DayCount = getDayCount(noside.DayCov1);
            // Both legs share the effective tenor and end tenor.
            ir.Leg1Tenor1 = noside.EffectiveTenor;
            ir.Leg1Tenor2 = noside.EndTenor;
            ir.Leg1Effective = noside.EffectiveDate.Replace("/", "");
            ir.Leg1Maturity = noside.EndDate.Replace("/", "");
            ir.Leg1RP = getPayReceive(noside.PayReceive1);
            // The notionals are the amounts entered for this take-up, not the remaining amounts.
            ir.Leg1Notional = (double)noside.Amount1;


            if (noside.FixedFloating2 == FixedFloating.Fixed)
            {
                ir.Leg2Coupon = (double)noside.FixedRate / 100;
                ir.Leg2Type = 1;
            }
            else
            {
                ir.Leg2Spread = (double)noside.bps / 10000;
                ir.Leg2ResetFreq = getResetFreqIndex(noside.ResetFreq);
                ir.Leg2Type = 0;
            }
            ir.Leg2PayFreq = getResetFreqIndex(noside.PayFreq2);
            ir.Leg2Ccy = noside.Pair2;
            Curves cur2 = getCurves(noside.Pair2);
            if (cur2 != null)
            {
                ir.Leg2DfCurve = cur2.CurvesShortname;
                ir.Leg2FwdCurve = cur2.CurvesShortname;
            }
            ir.Leg2DayCount = getDayCount(noside.DayCov2);
            ir.Leg2Tenor1 = noside.EffectiveTenor;
            ir.Leg2Tenor2 = noside.EndTenor;
            ir.Leg2Effective = noside.EffectiveDate.Replace("/", "");
            ir.Leg2Maturity = noside.EndDate.Replace("/", "");
            ir.Leg2RP = getPayReceive(noside.PayReceive2);
            ir.Leg2Notional = (double)noside.Amount2;
            return ir;
        }
        private Curves getCurves(string ccy)
        {
            // Returns the first curve whose Currencies equals ccy exactly, or null when nothing
            // matches or the list is null.
            Curves curves = null;
            if (curvesList != null)
            {
                List<Curves> cs = curvesList.Where(o =>
                {
                    if (o.Currencies == ccy)
                    {
                        return true;
                    }
                    else return false;
                }).ToList();
                if (cs != null && cs.Count > 0)
                {
                    curves = cs[0];
                }
            }
            return curves;
        }
        private String getPayReceive(String payReceive)
        {
            // Turns the PayReceive constants into lower-case pay or receive; any other text passes
            // through.
            if (payReceive == PayReceive.Pay)
            {
                payReceive = "pay";
            }
            else if (payReceive == PayReceive.Receive)
            {
                payReceive = "receive";
            }
            return payReceive;
        }
        private String getDayCount(String DayCov)
        {
            // Only ACT/360 and ACT/365 are renamed. Any other day count, or null, passes through
            // as is.
            if ("ACT/360" == DayCov)
            {
                DayCov = "acturl/360";
            }
            else if ("ACT/365" == DayCov)
            {
                DayCov = "acturl/365";
            }
            return DayCov;
        }
        private int getResetFreqIndex(String ResetFreq)
        {
            // Gives periods per year: Yearly 1, Half-Yearly 2, Quarterly 4, Monthly 12. Any other
            // text, including null, gives -1.
            int result = -1;
            if ("Yearly" == ResetFreq)
            {
                result = 1;
            }
            else if ("Half-Yearly" == ResetFreq)
            {
                result = 2;
            }
            else if ("Quarterly" == ResetFreq)
            {
                result = 4;
            }
            else if ("Monthly" == ResetFreq)
            {
                result = 12;
            }

            return result;
        }

        private void cbTakeUpTenor_EditValueChanged(object sender, EventArgs e)
        {
            if (order != null && order.NoSides != null)
            {
                NoSideIrsCrs noside = order.NoSides[0];
                // Stored trimmed, as typed. No date is derived here; only a list selection rolls
                // the date.
                noside.EndTenor = cbTakeUpTenor.Text.Trim();
            }
            // While a list selection is being handled, that handler prices once itself, so this
            // handler stops after storing.
            if (TakeUpTenorSel)
            {
                return;
            }

            cal();
        }

        private void deTakeUpDate_EditValueChanged(object sender, EventArgs e)
        {
            String deTakeUpDateStr = deTakeUpDate.Text;
            String esDate = llEndDate.Text;

            if (order != null && order.NoSides != null)
            {
                NoSideIrsCrs noside = order.NoSides[0];
                // EndDate holds the date as displayed. ChangedOrder and Submit strip the
                // separators later.
                noside.EndDate = deTakeUpDate.Text.Trim();
            }
            // Skips pricing when the date came from a tenor selection, which prices after both the
            // tenor and the date are set.
            if (TakeUpTenorSel)
            {
                return;
            }
            cal();


        }
        private bool takerUpDate = false;
        /// <summary>
        /// Puts the rolled date into the date edit on the UI thread. Its change handler stores
        /// EndDate but does not price while TakeUpTenorSel is set.
        /// </summary>
        private void setChanageDatebyTenor(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(setChanageDatebyTenor), new object[] { text });
            }
            else
            {
                deTakeUpDate.Text = text;
            }
        }

        /// <summary>
        /// True only while cbTakeUpTenor_SelectedIndexChanged runs. It tells both field change
        /// handlers to store their value without pricing.
        /// </summary>
        private bool TakeUpTenorSel = false;
        private void cbTakeUpTenor_SelectedIndexChanged(object sender, EventArgs e)
        {
            TakeUpTenorSel = true;
            string Tenor = cbTakeUpTenor.Text.Trim();
            // Rolls today by the chosen tenor for the first side's Pair1, writes the date, then
            // prices once with the tenor and date both in place.
            string endDate = calValueDate(Tenor, order.NoSides[0].Pair1);
            setChanageDatebyTenor(endDate);
            cal();
            TakeUpTenorSel = false;
        }

        /// <summary>
        /// Maps each tenor in the list, plus Today, to its rolled date. setPeriodDel fills it
        /// together with tenorUtil.
        /// </summary>
        private Dictionary<String, String> ValueDateDic = new Dictionary<string, string>();
        private TenorUtil tenorUtil = new TenorUtil();



        private void teAmount1_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextEdit te = sender as TextEdit;

            // M, K and B, in either case, are swallowed. Unless the caret is at the start, they
            // are replaced by 6, 3 or 9 typed zeros, so typing 5 then m gives 5000000.
            switch (e.KeyChar)
            {
                case 'M':
                case 'm':
                    {
                        e.Handled = true;
                        if (te.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 6}");
                        }
                    }
                    break;
                case 'K':
                case 'k':
                    {
                        e.Handled = true;
                        if (te.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 3}");
                        }
                    }
                    break;
                case 'B':
                case 'b':
                    {
                        e.Handled = true;
                        if (te.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 9}");
                        }
                    }
                    break;

            }
        }

        private void teAmount2_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextEdit te = sender as TextEdit;

            // The same shorthand as teAmount1_KeyPress, for the leg 2 amount.
            switch (e.KeyChar)
            {
                case 'M':
                case 'm':
                    {
                        e.Handled = true;
                        if (te.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 6}");
                        }
                    }
                    break;
                case 'K':
                case 'k':
                    {
                        e.Handled = true;
                        if (te.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 3}");
                        }
                    }
                    break;
                case 'B':
                case 'b':
                    {
                        e.Handled = true;
                        if (te.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 9}");
                        }
                    }
                    break;

            }

        }

        private void changedtargetColor()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(changedtargetColor));
            }
            else
            {
                // First resets all four rate and spread boxes to the skin's plain colours. Then it
                // highlights the quoted leg's active box: the rate box for a fixed leg, the spread
                // box for a floating one.
                if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                {
                    teFixedRate1.BackColor = Color.FromArgb(51, 51, 51);
                    tebps1.BackColor = Color.FromArgb(51, 51, 51);
                    teFixedRate2.BackColor = Color.FromArgb(51, 51, 51);
                    tebps2.BackColor = Color.FromArgb(51, 51, 51);

                    teFixedRate1.ForeColor = Color.White;
                    tebps1.ForeColor = Color.White;
                    teFixedRate2.ForeColor = Color.White;
                    tebps2.ForeColor = Color.White;


                }
                else
                {
                    teFixedRate1.BackColor = Color.White;
                    tebps1.BackColor = Color.White;
                    teFixedRate2.BackColor = Color.White;
                    tebps2.BackColor = Color.White;
                    teFixedRate1.ForeColor = Color.Black;
                    tebps1.ForeColor = Color.Black;
                    teFixedRate2.ForeColor = Color.Black;
                    tebps2.ForeColor = Color.Black;

                }
                // Without an order only the skin colours apply, as on the constructor's first
                // call.
                if (order == null)
                {
                    return;
                }
                NoSideIrsCrs noside = order.NoSides[0];
                if (noside.Leg == "Leg1")
                {
                    String fixedFloatring = noside.FixedFloating1;
                    if (fixedFloatring == FixedFloating.Fixed)
                    {
                        teFixedRate1.BackColor = Color.FromArgb(255, 255, 128);
                        teFixedRate1.ForeColor = Color.Black;

                    }
                    else
                    {
                        tebps1.BackColor = Color.FromArgb(255, 255, 128);
                        tebps1.ForeColor = Color.Black;
                    }
                }
                else
                {
                    string fixedFloatring = noside.FixedFloating2;
                    if (fixedFloatring == FixedFloating.Fixed)
                    {
                        teFixedRate2.BackColor = Color.FromArgb(255, 255, 128);
                        teFixedRate2.ForeColor = Color.Black;
                    }
                    else
                    {
                        tebps2.BackColor = Color.FromArgb(255, 255, 128);
                        tebps2.ForeColor = Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// 懒人价格解析到页面上
        /// </summary>
        private void setOnNewPric()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(setOnNewPric));
            }
            else
            {
                NoSideIrsCrs noside = order.NoSides[0];
                if (order != null)
                {
                    // order.Price, a string, is parsed and shown in the quoted leg's rate or
                    // spread box, and the side's FixedRate or bps takes that value. Writing the
                    // box also raises its change handler, which stores the parsed text again.
                    if (noside.Leg == "Leg1")
                    {
                        if (noside.FixedFloating1 == FixedFloating.Fixed)
                        {
                            teFixedRate1.Text = toDec(order.Price, 4) + "";
                            noside.FixedRate = toDec(teFixedRate1.Text, 4);
                        }
                        else
                        {
                            tebps1.Text = toDec(order.Price, 4) + "";
                            noside.bps = toDec(tebps1.Text, 4);
                        }
                    }
                    else
                    {

                        if (noside.FixedFloating2 == FixedFloating.Fixed)
                        {
                            teFixedRate2.Text = toDec(order.Price, 4) + "";
                            noside.FixedRate = toDec(teFixedRate2.Text);
                        }
                        else
                        {
                            tebps2.Text = toDec(order.Price, 4) + "";
                            noside.bps = toDec(tebps2.Text);

                        }
                    }
                }
            }
        }

        private void tebps1_EditValueChanged(object sender, EventArgs e)
        {
            // Each rate or spread box writes straight into the side's single bps or FixedRate, so
            // whichever box changed last wins for both legs. These edits do not reprice; only
            // amount, tenor and date changes call cal.
            if (order != null && order.NoSides != null)
            {
                order.NoSides[0].bps = toDec(tebps1.Text);
            }
        }

        private void tebps2_EditValueChanged(object sender, EventArgs e)
        {
            if (order != null && order.NoSides != null)
            {
                order.NoSides[0].bps = toDec(tebps2.Text);
            }
        }

        private void teFixedRate1_EditValueChanged(object sender, EventArgs e)
        {
            if (order != null && order.NoSides != null)
            {
                order.NoSides[0].FixedRate = toDec(teFixedRate1.Text);
            }
        }

        private void teFixedRate2_EditValueChanged(object sender, EventArgs e)
        {
            if (order != null && order.NoSides != null)
            {
                order.NoSides[0].FixedRate = toDec(teFixedRate2.Text);
            }
        }
        /// <summary>
        /// 初始化报价Tenor
        /// </summary>
        private void InitPeriod()
        {
            // Takes the standard tenors (StdDdlnInd "1") from the rate panel's static tenor
            // dictionary and drops ON, TN, SN and SPOT.
            var datelist = RatePanelStaticData.trmNmDic.Where(entry => "1".Equals(entry.Value.StdDdlnInd))//只展示标准天期
                .Select(obj => obj.Key).ToList();//前置--根据配置选择标准
            List<string> holderdate = new List<string> { "TOD", "TOM", "1D" };

            List<string> datas = datelist.Where(key => !(new List<string> { "ON", "TN", "SN", "SPOT" }).Contains(key)).ToList();

            // Union keeps the order and removes duplicates, so TOD, TOM, 1D joined with 1D, 1M
            // gives TOD, TOM, 1D, 1M. The result replaces the designer's 1Y to 5Y items.
            datas = holderdate.Union(datas).Distinct().ToList();

            setPeriodDel(datas.ToArray());


        }


        public delegate void PeriodDel(string[] str);
        private void setPeriodDel(string[] str)
        {
            if (this.InvokeRequired)
            {
                PeriodDel p = setPeriodDel;
                this.Invoke(p, new object[] { str });
            }
            else
            {

                // Rebuilds the tenor list and both date lookups from scratch. Each tenor except
                // Broken gets its date rolled for order.Symbol, so order must be set before this
                // runs.
                cbTakeUpTenor.Properties.Items.Clear();
                ValueDateDic.Clear();
                tenorUtil.Clear();
                foreach (string key in str)
                {
                    cbTakeUpTenor.Properties.Items.Add(key);
                    if (!ValueDateDic.ContainsKey(key))
                    {
                        if (!key.Equals("Broken"))
                        {
                            string value = calValueDate(key, order.Symbol);
                            ValueDateDic.Add(key, value);
                            tenorUtil.AddDate(value, key);
                        }
                    }
                }
                // Today uses the local clock's date, not the server-adjusted time that
                // calValueDate uses for the tenors.
                if (!ValueDateDic.ContainsKey("Today"))
                {
                    string value = DateTime.Now.ToString("yyyy/MM/dd");
                    ValueDateDic.Add("Today", value);
                    tenorUtil.AddDate(value, "Today");
                }

            }

        }

        #endregion

        #region 不用处理的方法
        /// <summary>
        /// 询价超时处理动作
        /// </summary>
        /// <param name="inquiryOrder"></param>
        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
        }

        /// <summary>
        /// 新询价单处理动作
        /// </summary>
        /// <param name="inquiryOrder"></param>
        public void OnNew(IInquiryOrder inquiryOrder)
        {
        }

        /// <summary>
        /// 询价提示(尽可能详细提示)
        /// </summary>
        /// <param name="inquiryOrder"></param>
        /// <param name="tipsCode"></param>
        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {

        }
        #endregion

        #region 界面组件

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container along with the control. The child controls
        /// go through base.Dispose.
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
        /// Designer layout: a title label above two tabs. Main holds the deal header, the remaining
        /// amounts, the take-up tenor and date row, one group per leg and the two action buttons;
        /// Cashflow is filled by the Load handler. Each leg group has a four-row table whose index
        /// row and fixed-rate row setTableLayoutChanged collapses.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.llResultText = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.llText = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.llDealID = new DevExpress.XtraEditors.LabelControl();
            this.llEffectiveDate = new DevExpress.XtraEditors.LabelControl();
            this.llTradeDate = new DevExpress.XtraEditors.LabelControl();
            this.llEndDate = new DevExpress.XtraEditors.LabelControl();
            this.llRequestquote = new DevExpress.XtraEditors.LabelControl();
            this.llNotional = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.te1latAmount1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.te2stAmount2 = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.cbTakeUpTenor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.deTakeUpDate = new DevExpress.XtraEditors.DateEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.teAmount1 = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cbPayReceive1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbPair1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbFiexdFloat1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnAll1 = new DevExpress.XtraEditors.SimpleButton();
            this.teFixedRate1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.cbIndex1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.tebps1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.llWe = new DevExpress.XtraEditors.LabelControl();
            this.cbPayReceive2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbPair2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbFiexdFloat2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.teAmount2 = new DevExpress.XtraEditors.TextEdit();
            this.btnAll2 = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.cbIndex2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.tebps2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.teFixedRate2 = new DevExpress.XtraEditors.TextEdit();
            this.btn1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.btn2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.xtpCahflow = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.te1latAmount1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.te2stAmount2.Properties)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTakeUpTenor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTakeUpDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTakeUpDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teAmount1.Properties)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPayReceive1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPair1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFiexdFloat1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFixedRate1.Properties)).BeginInit();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndex1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tebps1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPayReceive2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPair2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFiexdFloat2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAmount2.Properties)).BeginInit();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndex2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tebps2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFixedRate2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.llResultText, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.xtraTabControl1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(663, 448);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // llResultText
            // 
            this.llResultText.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.llResultText.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.llResultText.Appearance.ForeColor = System.Drawing.Color.White;
            this.llResultText.Appearance.Options.UseBackColor = true;
            this.llResultText.Appearance.Options.UseFont = true;
            this.llResultText.Appearance.Options.UseForeColor = true;
            this.llResultText.Appearance.Options.UseTextOptions = true;
            this.llResultText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.llResultText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.llResultText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llResultText.Location = new System.Drawing.Point(3, 3);
            this.llResultText.Name = "llResultText";
            this.llResultText.Size = new System.Drawing.Size(657, 26);
            this.llResultText.TabIndex = 2;
            this.llResultText.Text = "labelControl1";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(3, 35);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(657, 410);
            this.xtraTabControl1.TabIndex = 3;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtpCahflow});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tableLayoutPanel2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(655, 384);
            this.xtraTabPage1.Text = "Main";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupControl1, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.groupControl2, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.btn1, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.btn2, 0, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(655, 384);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.llText, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelControl5, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl6, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl8, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl9, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.llDealID, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.llEffectiveDate, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.llTradeDate, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.llEndDate, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.llRequestquote, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.llNotional, 5, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(649, 84);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl2.Location = new System.Drawing.Point(54, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(43, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Deal ID:";
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl3.Location = new System.Drawing.Point(15, 35);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(82, 14);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Effective Date:";
            // 
            // llText
            // 
            this.llText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel3.SetColumnSpan(this.llText, 6);
            this.llText.Location = new System.Drawing.Point(3, 63);
            this.llText.Name = "llText";
            this.llText.Size = new System.Drawing.Size(70, 14);
            this.llText.TabIndex = 0;
            this.llText.Text = "labelControl2";
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl5.Location = new System.Drawing.Point(237, 7);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(66, 14);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Trade Date:";
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl6.Location = new System.Drawing.Point(248, 35);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(55, 14);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "End Date:";
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl8.Location = new System.Drawing.Point(416, 7);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(123, 14);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "Request for quote on:";
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl9.Location = new System.Drawing.Point(491, 35);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(48, 14);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "Notional:";
            // 
            // llDealID
            // 
            this.llDealID.Location = new System.Drawing.Point(103, 6);
            this.llDealID.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.llDealID.Name = "llDealID";
            this.llDealID.Size = new System.Drawing.Size(70, 14);
            this.llDealID.TabIndex = 0;
            this.llDealID.Text = "labelControl2";
            // 
            // llEffectiveDate
            // 
            this.llEffectiveDate.Location = new System.Drawing.Point(103, 34);
            this.llEffectiveDate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.llEffectiveDate.Name = "llEffectiveDate";
            this.llEffectiveDate.Size = new System.Drawing.Size(70, 14);
            this.llEffectiveDate.TabIndex = 0;
            this.llEffectiveDate.Text = "labelControl2";
            // 
            // llTradeDate
            // 
            this.llTradeDate.Location = new System.Drawing.Point(309, 6);
            this.llTradeDate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.llTradeDate.Name = "llTradeDate";
            this.llTradeDate.Size = new System.Drawing.Size(70, 14);
            this.llTradeDate.TabIndex = 0;
            this.llTradeDate.Text = "labelControl2";
            // 
            // llEndDate
            // 
            this.llEndDate.Location = new System.Drawing.Point(309, 34);
            this.llEndDate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.llEndDate.Name = "llEndDate";
            this.llEndDate.Size = new System.Drawing.Size(70, 14);
            this.llEndDate.TabIndex = 0;
            this.llEndDate.Text = "labelControl2";
            // 
            // llRequestquote
            // 
            this.llRequestquote.Location = new System.Drawing.Point(545, 6);
            this.llRequestquote.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.llRequestquote.Name = "llRequestquote";
            this.llRequestquote.Size = new System.Drawing.Size(70, 14);
            this.llRequestquote.TabIndex = 0;
            this.llRequestquote.Text = "labelControl2";
            // 
            // llNotional
            // 
            this.llNotional.Location = new System.Drawing.Point(545, 34);
            this.llNotional.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.llNotional.Name = "llNotional";
            this.llNotional.Size = new System.Drawing.Size(70, 14);
            this.llNotional.TabIndex = 0;
            this.llNotional.Text = "labelControl2";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel4, 2);
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.labelControl20, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.te1latAmount1, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl21, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.te2stAmount2, 3, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 93);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(649, 29);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // labelControl20
            // 
            this.labelControl20.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl20.Location = new System.Drawing.Point(34, 7);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(103, 14);
            this.labelControl20.TabIndex = 0;
            this.labelControl20.Text = "剩余金额(1st Leg):";
            // 
            // te1latAmount1
            // 
            this.te1latAmount1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.te1latAmount1.Location = new System.Drawing.Point(143, 3);
            this.te1latAmount1.Name = "te1latAmount1";
            this.te1latAmount1.Size = new System.Drawing.Size(183, 20);
            this.te1latAmount1.TabIndex = 1;
            // 
            // labelControl21
            // 
            this.labelControl21.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl21.Location = new System.Drawing.Point(349, 7);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(107, 14);
            this.labelControl21.TabIndex = 2;
            this.labelControl21.Text = "剩余金额(2nd Leg):";
            // 
            // te2stAmount2
            // 
            this.te2stAmount2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.te2stAmount2.Location = new System.Drawing.Point(462, 3);
            this.te2stAmount2.Name = "te2stAmount2";
            this.te2stAmount2.Size = new System.Drawing.Size(184, 20);
            this.te2stAmount2.TabIndex = 3;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 6;
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel5, 2);
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel5.Controls.Add(this.labelControl22, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.cbTakeUpTenor, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.deTakeUpDate, 2, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 128);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(649, 29);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // labelControl22
            // 
            this.labelControl22.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl22.Location = new System.Drawing.Point(21, 7);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(76, 14);
            this.labelControl22.TabIndex = 0;
            this.labelControl22.Text = "调整到期日期:";
            // 
            // cbTakeUpTenor
            // 
            this.cbTakeUpTenor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTakeUpTenor.Location = new System.Drawing.Point(103, 3);
            this.cbTakeUpTenor.Name = "cbTakeUpTenor";
            this.cbTakeUpTenor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTakeUpTenor.Properties.Items.AddRange(new object[] {
            "1Y",
            "2Y",
            "3Y",
            "4Y",
            "5Y"});
            this.cbTakeUpTenor.Size = new System.Drawing.Size(74, 20);
            this.cbTakeUpTenor.TabIndex = 1;
            this.cbTakeUpTenor.SelectedIndexChanged += new System.EventHandler(this.cbTakeUpTenor_SelectedIndexChanged);
            this.cbTakeUpTenor.EditValueChanged += new System.EventHandler(this.cbTakeUpTenor_EditValueChanged);
            // 
            // deTakeUpDate
            // 
            this.deTakeUpDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deTakeUpDate.EditValue = null;
            this.deTakeUpDate.Location = new System.Drawing.Point(183, 3);
            this.deTakeUpDate.Name = "deTakeUpDate";
            this.deTakeUpDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTakeUpDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deTakeUpDate.Properties.Mask.EditMask = "yyyy/MM/dd";
            this.deTakeUpDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.deTakeUpDate.Size = new System.Drawing.Size(98, 20);
            this.deTakeUpDate.TabIndex = 2;
            this.deTakeUpDate.EditValueChanged += new System.EventHandler(this.deTakeUpDate_EditValueChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.ForeColor = System.Drawing.Color.Blue;
            this.groupControl1.AppearanceCaption.Options.UseForeColor = true;
            this.groupControl1.Controls.Add(this.tableLayoutPanel6);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(3, 163);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(321, 109);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "调整日期-1st Leg";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel6.Controls.Add(this.labelControl7, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.teAmount1, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnAll1, 3, 1);
            this.tableLayoutPanel6.Controls.Add(this.teFixedRate1, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.labelControl11, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.labelControl10, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.labelControl12, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel8, 1, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(2, 23);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(317, 84);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl7.Location = new System.Drawing.Point(39, 34);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "Amount:";
            // 
            // teAmount1
            // 
            this.teAmount1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teAmount1.Location = new System.Drawing.Point(93, 31);
            this.teAmount1.Name = "teAmount1";
            this.teAmount1.Size = new System.Drawing.Size(161, 20);
            this.teAmount1.TabIndex = 2;
            this.teAmount1.EditValueChanged += new System.EventHandler(this.teAmount1_EditValueChanged);
            this.teAmount1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teAmount1_KeyPress);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 4;
            this.tableLayoutPanel6.SetColumnSpan(this.tableLayoutPanel7, 4);
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel7.Controls.Add(this.labelControl4, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.cbPayReceive1, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.cbPair1, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.cbFiexdFloat1, 3, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(317, 28);
            this.tableLayoutPanel7.TabIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl4.Location = new System.Drawing.Point(14, 7);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(23, 14);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "We:";
            // 
            // cbPayReceive1
            // 
            this.cbPayReceive1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPayReceive1.Location = new System.Drawing.Point(43, 3);
            this.cbPayReceive1.Name = "cbPayReceive1";
            this.cbPayReceive1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPayReceive1.Size = new System.Drawing.Size(86, 20);
            this.cbPayReceive1.TabIndex = 1;
            // 
            // cbPair1
            // 
            this.cbPair1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPair1.Location = new System.Drawing.Point(135, 3);
            this.cbPair1.Name = "cbPair1";
            this.cbPair1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPair1.Size = new System.Drawing.Size(86, 20);
            this.cbPair1.TabIndex = 1;
            // 
            // cbFiexdFloat1
            // 
            this.cbFiexdFloat1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbFiexdFloat1.Location = new System.Drawing.Point(227, 3);
            this.cbFiexdFloat1.Name = "cbFiexdFloat1";
            this.cbFiexdFloat1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFiexdFloat1.Size = new System.Drawing.Size(87, 20);
            this.cbFiexdFloat1.TabIndex = 1;
            // 
            // btnAll1
            // 
            this.btnAll1.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnAll1.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnAll1.Appearance.Options.UseBackColor = true;
            this.btnAll1.Appearance.Options.UseForeColor = true;
            this.btnAll1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAll1.Location = new System.Drawing.Point(270, 31);
            this.btnAll1.Name = "btnAll1";
            this.btnAll1.Size = new System.Drawing.Size(44, 20);
            this.btnAll1.TabIndex = 4;
            this.btnAll1.Text = "ALL";
            this.btnAll1.Click += new System.EventHandler(this.btnAll1_Click);
            // 
            // teFixedRate1
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.teFixedRate1, 3);
            this.teFixedRate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teFixedRate1.Location = new System.Drawing.Point(93, 83);
            this.teFixedRate1.Name = "teFixedRate1";
            this.teFixedRate1.Size = new System.Drawing.Size(221, 20);
            this.teFixedRate1.TabIndex = 7;
            this.teFixedRate1.EditValueChanged += new System.EventHandler(this.teFixedRate1_EditValueChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl11.Location = new System.Drawing.Point(260, 34);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(6, 14);
            this.labelControl11.TabIndex = 5;
            this.labelControl11.Text = "◀";
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl10.Location = new System.Drawing.Point(4, 86);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(83, 14);
            this.labelControl10.TabIndex = 1;
            this.labelControl10.Text = "Fixed Rate(%):";
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl12.Location = new System.Drawing.Point(52, 60);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(35, 14);
            this.labelControl12.TabIndex = 6;
            this.labelControl12.Text = "Index:";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 4;
            this.tableLayoutPanel6.SetColumnSpan(this.tableLayoutPanel8, 3);
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel8.Controls.Add(this.cbIndex1, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.labelControl13, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.tebps1, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.labelControl14, 3, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(90, 54);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(227, 26);
            this.tableLayoutPanel8.TabIndex = 8;
            // 
            // cbIndex1
            // 
            this.cbIndex1.Location = new System.Drawing.Point(3, 3);
            this.cbIndex1.Name = "cbIndex1";
            this.cbIndex1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbIndex1.Size = new System.Drawing.Size(81, 20);
            this.cbIndex1.TabIndex = 0;
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl13.Location = new System.Drawing.Point(91, 6);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(8, 14);
            this.labelControl13.TabIndex = 1;
            this.labelControl13.Text = "+";
            // 
            // tebps1
            // 
            this.tebps1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tebps1.Location = new System.Drawing.Point(111, 3);
            this.tebps1.Name = "tebps1";
            this.tebps1.Size = new System.Drawing.Size(82, 20);
            this.tebps1.TabIndex = 2;
            this.tebps1.EditValueChanged += new System.EventHandler(this.tebps1_EditValueChanged);
            // 
            // labelControl14
            // 
            this.labelControl14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl14.Location = new System.Drawing.Point(199, 6);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(19, 14);
            this.labelControl14.TabIndex = 3;
            this.labelControl14.Text = "bps";
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.ForeColor = System.Drawing.Color.Blue;
            this.groupControl2.AppearanceCaption.Options.UseForeColor = true;
            this.groupControl2.Controls.Add(this.tableLayoutPanel9);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(330, 163);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(322, 109);
            this.groupControl2.TabIndex = 4;
            this.groupControl2.Text = "调整日期-2nd Leg";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 4;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel9.Controls.Add(this.labelControl15, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.labelControl16, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.labelControl17, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.labelControl18, 2, 1);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel10, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.teAmount2, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.btnAll2, 3, 1);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel11, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this.teFixedRate2, 1, 3);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(2, 23);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 4;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(318, 84);
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // labelControl15
            // 
            this.labelControl15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl15.Location = new System.Drawing.Point(39, 34);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(48, 14);
            this.labelControl15.TabIndex = 0;
            this.labelControl15.Text = "Amount:";
            // 
            // labelControl16
            // 
            this.labelControl16.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl16.Location = new System.Drawing.Point(52, 60);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(35, 14);
            this.labelControl16.TabIndex = 0;
            this.labelControl16.Text = "Index:";
            // 
            // labelControl17
            // 
            this.labelControl17.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl17.Location = new System.Drawing.Point(4, 86);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(83, 14);
            this.labelControl17.TabIndex = 0;
            this.labelControl17.Text = "Fixed Rate(%):";
            // 
            // labelControl18
            // 
            this.labelControl18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl18.Location = new System.Drawing.Point(261, 34);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(6, 14);
            this.labelControl18.TabIndex = 1;
            this.labelControl18.Text = "◀";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 4;
            this.tableLayoutPanel9.SetColumnSpan(this.tableLayoutPanel10, 4);
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel10.Controls.Add(this.llWe, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.cbPayReceive2, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.cbPair2, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.cbFiexdFloat2, 3, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(318, 28);
            this.tableLayoutPanel10.TabIndex = 2;
            // 
            // llWe
            // 
            this.llWe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.llWe.Location = new System.Drawing.Point(18, 7);
            this.llWe.Name = "llWe";
            this.llWe.Size = new System.Drawing.Size(19, 14);
            this.llWe.TabIndex = 0;
            this.llWe.Text = "We";
            // 
            // cbPayReceive2
            // 
            this.cbPayReceive2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPayReceive2.Location = new System.Drawing.Point(43, 3);
            this.cbPayReceive2.Name = "cbPayReceive2";
            this.cbPayReceive2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPayReceive2.Size = new System.Drawing.Size(86, 20);
            this.cbPayReceive2.TabIndex = 1;
            // 
            // cbPair2
            // 
            this.cbPair2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPair2.Location = new System.Drawing.Point(135, 3);
            this.cbPair2.Name = "cbPair2";
            this.cbPair2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPair2.Size = new System.Drawing.Size(86, 20);
            this.cbPair2.TabIndex = 2;
            // 
            // cbFiexdFloat2
            // 
            this.cbFiexdFloat2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbFiexdFloat2.Location = new System.Drawing.Point(227, 3);
            this.cbFiexdFloat2.Name = "cbFiexdFloat2";
            this.cbFiexdFloat2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFiexdFloat2.Size = new System.Drawing.Size(88, 20);
            this.cbFiexdFloat2.TabIndex = 3;
            // 
            // teAmount2
            // 
            this.teAmount2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teAmount2.Location = new System.Drawing.Point(93, 31);
            this.teAmount2.Name = "teAmount2";
            this.teAmount2.Size = new System.Drawing.Size(162, 20);
            this.teAmount2.TabIndex = 3;
            this.teAmount2.EditValueChanged += new System.EventHandler(this.teAmount2_EditValueChanged);
            this.teAmount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teAmount2_KeyPress);
            // 
            // btnAll2
            // 
            this.btnAll2.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnAll2.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnAll2.Appearance.Options.UseBackColor = true;
            this.btnAll2.Appearance.Options.UseForeColor = true;
            this.btnAll2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAll2.Location = new System.Drawing.Point(271, 31);
            this.btnAll2.Name = "btnAll2";
            this.btnAll2.Size = new System.Drawing.Size(44, 20);
            this.btnAll2.TabIndex = 4;
            this.btnAll2.Text = "ALL";
            this.btnAll2.Click += new System.EventHandler(this.btnAll2_Click);
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 4;
            this.tableLayoutPanel9.SetColumnSpan(this.tableLayoutPanel11, 3);
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel11.Controls.Add(this.cbIndex2, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.labelControl24, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.tebps2, 2, 0);
            this.tableLayoutPanel11.Controls.Add(this.labelControl25, 3, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(90, 54);
            this.tableLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(228, 26);
            this.tableLayoutPanel11.TabIndex = 5;
            // 
            // cbIndex2
            // 
            this.cbIndex2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbIndex2.Location = new System.Drawing.Point(3, 3);
            this.cbIndex2.Name = "cbIndex2";
            this.cbIndex2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbIndex2.Size = new System.Drawing.Size(81, 20);
            this.cbIndex2.TabIndex = 0;
            // 
            // labelControl24
            // 
            this.labelControl24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl24.Location = new System.Drawing.Point(90, 6);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(8, 14);
            this.labelControl24.TabIndex = 1;
            this.labelControl24.Text = "+";
            // 
            // tebps2
            // 
            this.tebps2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tebps2.Location = new System.Drawing.Point(103, 3);
            this.tebps2.Name = "tebps2";
            this.tebps2.Size = new System.Drawing.Size(81, 20);
            this.tebps2.TabIndex = 2;
            this.tebps2.EditValueChanged += new System.EventHandler(this.tebps2_EditValueChanged);
            // 
            // labelControl25
            // 
            this.labelControl25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl25.Location = new System.Drawing.Point(190, 6);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(19, 14);
            this.labelControl25.TabIndex = 3;
            this.labelControl25.Text = "bps";
            // 
            // teFixedRate2
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.teFixedRate2, 3);
            this.teFixedRate2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teFixedRate2.Location = new System.Drawing.Point(93, 83);
            this.teFixedRate2.Name = "teFixedRate2";
            this.teFixedRate2.Size = new System.Drawing.Size(222, 20);
            this.teFixedRate2.TabIndex = 6;
            this.teFixedRate2.EditValueChanged += new System.EventHandler(this.teFixedRate2_EditValueChanged);
            // 
            // btn1
            // 
            this.btn1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn1.Appearance.BackColor = System.Drawing.Color.FromArgb(91, 122, 172);
            this.btn1.Appearance.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.btn1.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn1.Appearance.Options.UseBackColor = true;
            this.btn1.Appearance.Options.UseFont = true;
            this.btn1.Appearance.Options.UseForeColor = true;
            this.btn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            this.btn1.Location = new System.Drawing.Point(434, 278);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(113, 48);
            this.btn1.TabIndex = 0;
            this.btn1.Text = "Submit";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            this.btn2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn2.Appearance.BackColor = System.Drawing.Color.FromArgb(91, 122, 172);
            this.btn2.Appearance.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.btn2.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn2.Appearance.Options.UseBackColor = true;
            this.btn2.Appearance.Options.UseFont = true;
            this.btn2.Appearance.Options.UseForeColor = true;
            this.btn2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btn2.InquiryOrderAction = InquiryOrderAction.Submit;
            this.btn2.Location = new System.Drawing.Point(98, 278);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(130, 48);
            this.btn2.TabIndex = 0;
            this.btn2.Text = "Close";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // xtpCahflow
            // 
            this.xtpCahflow.Name = "xtpCahflow";
            this.xtpCahflow.Size = new System.Drawing.Size(655, 377);
            this.xtpCahflow.Text = "Cashflow";
            // 
            // TIrsCrsTakeUpUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TIrsCrsTakeUpUI";
            this.Size = new System.Drawing.Size(663, 472);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.te1latAmount1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.te2stAmount2.Properties)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTakeUpTenor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTakeUpDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTakeUpDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teAmount1.Properties)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPayReceive1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPair1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFiexdFloat1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFixedRate1.Properties)).EndInit();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndex1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tebps1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPayReceive2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPair2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFiexdFloat2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAmount2.Properties)).EndInit();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndex2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tebps2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFixedRate2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl llResultText;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtpCahflow;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl llText;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl llDealID;
        private DevExpress.XtraEditors.LabelControl llEffectiveDate;
        private DevExpress.XtraEditors.LabelControl llTradeDate;
        private DevExpress.XtraEditors.LabelControl llEndDate;
        private DevExpress.XtraEditors.LabelControl llRequestquote;
        private DevExpress.XtraEditors.LabelControl llNotional;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        /// <summary>
        /// te1latAmount1 and te2stAmount2 show the remaining amounts. calAmount writes them, and
        /// setRequestForQuoteEnabled keeps them read-only.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit te1latAmount1;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit te2stAmount2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.ComboBoxEdit cbTakeUpTenor;
        private DevExpress.XtraEditors.DateEdit deTakeUpDate;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit teAmount1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.ComboBoxEdit cbPayReceive1;
        private DevExpress.XtraEditors.ComboBoxEdit cbPair1;
        private DevExpress.XtraEditors.ComboBoxEdit cbFiexdFloat1;
        private DevExpress.XtraEditors.SimpleButton btnAll1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit teFixedRate1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.ComboBoxEdit cbIndex1;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit tebps1;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.LabelControl llWe;
        private DevExpress.XtraEditors.ComboBoxEdit cbPayReceive2;
        private DevExpress.XtraEditors.ComboBoxEdit cbPair2;
        private DevExpress.XtraEditors.ComboBoxEdit cbFiexdFloat2;
        private DevExpress.XtraEditors.TextEdit teAmount2;
        private DevExpress.XtraEditors.SimpleButton btnAll2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private DevExpress.XtraEditors.ComboBoxEdit cbIndex2;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit tebps2;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.TextEdit teFixedRate2;
        /// <summary>
        /// These BtSubmit buttons carry the InquiryOrderAction that btn1_Click and btn2_Click
        /// switch on; the inquiry callbacks change it as the deal moves on.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn2;

        #endregion
    }
}
