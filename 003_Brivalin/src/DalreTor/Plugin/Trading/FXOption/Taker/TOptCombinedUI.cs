/*
 * Runs the taker panel for a combined FX option inquiry. It hosts a terms editor (CombinesUI)
 * inside panelControl1 and drives two buttons whose InquiryOrderAction is swapped as the inquiry
 * moves on. Lifecycle callbacks such as OnNewPrice, OnWithDraw, OnClose and OnComplete decide
 * which actions btn1 and btn2 carry and whether editing is enabled. A click raises the matching
 * event (Submit, Withdraw, Accept, Close or Reject) with the current InquiryOrder, and only the
 * result code "0000" moves the buttons on. The shared order field is set by OnNewPrice or the
 * InquiryOrder setter, or read back from CombinesUI while it is not in accept mode, so CombinesUI
 * must be assigned before Initialize and the callbacks that use it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Foundation.Utils;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Terms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool;
using DevExpress.LookAndFeel;


namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Taker
{
    public partial class TOptCombinedUI : DevExpress.XtraEditors.XtraUserControl, ITakerPanel
    {

        public IFxoPricingToolBLLService IFxoPricingToolBLLService { get; set; }
        public IOptionBLLService IOptionBLLService { get; set; }
        /// <summary>
        /// Terms editor hosted by this panel; its IsAccept flag decides whether the InquiryOrder
        /// getter reloads the order from it or keeps the priced order already held here.
        /// </summary>
        public IOptCombinedTerms CombinesUI { get; set; }
        /// <summary>
        /// Current order, replaced by OnNewPrice, by the InquiryOrder setter, and by the
        /// InquiryOrder getter whenever CombinesUI is not in accept mode.
        /// </summary>
        private FXOptionOrder order = null;
        /// <summary>
        /// Set by cal only for a combined order whose first leg has Legss and is not flagged isLog.
        /// </summary>
        private string SelectPair = "";
        private int orderHeight;
        /// <summary>
        /// Returns CombinesUI's height whenever CombinesUI is assigned, otherwise the stored value;
        /// the setter writes only the stored value, so it has no visible effect while CombinesUI is
        /// set.
        /// </summary>
        public int OrderHeight
        {
            get
            {
                var height = orderHeight;
                if (CombinesUI != null)
                {
                    height = CombinesUI.OrderHeight;
                }
                return height;
            }
            set { orderHeight = value; }
        }
        private int orderWidth;
        /// <summary>
        /// Same rule as OrderHeight: CombinesUI's width takes precedence over the stored value
        /// whenever CombinesUI is assigned.
        /// </summary>
        public int OrderWidth
        {
            get
            {
                var width = orderWidth;
                if (CombinesUI != null)
                {
                    width = CombinesUI.OrderWidth;
                }
                return width;
            }

            set { orderWidth = value; }
        }


        string pair;
        /// <summary>
        /// True only while the InquiryOrder setter runs cal.
        /// </summary>
        private bool isInit = false;
        /// <summary>
        /// InitializeComponent must run first because the handlers and InitBtn touch its controls;
        /// the style handler is subscribed and also called once directly.
        /// </summary>
        public TOptCombinedUI()
        {
            InitializeComponent();
            LookAndFeel.StyleChanged += (o, s) =>
            {
                LookAndFeel_StyleChanged(o, s);
            };
            LookAndFeel_StyleChanged(null, null);
            InitBtn();
        }


        #region LookAndFeel
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// Puts the panel in its starting state: editing on, both buttons enabled, btn1 as Submit
        /// and btn2 as Close. btn2_Click calls it again after a successful Close.
        /// </summary>
        private void InitBtn()
        {
            SetEnable(true);
            setbtn1Enable(true);
            setbtn2Enable(true);

            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;

        }

        /// <summary>
        /// Call after CombinesUI is assigned; an editor that is not a Control is kept but never
        /// shown.
        /// </summary>
        public void Initialize()
        {
            if (CombinesUI != null)
            {
                var c = CombinesUI as Control;
                if (c != null)
                {
                    c.Dock = DockStyle.Fill;
                    panelControl1.Controls.Add(c);
                }
            }
        }
        /// <summary>
        /// Each handler returns a CheckResult, and the click handlers act on its Code, with "0000"
        /// meaning success.
        /// </summary>
        public event InquiryTakerPannelEventHandler Accept;
        public event InquiryTakerPannelEventHandler Reject;
        public event InquiryTakerPannelEventHandler Submit;
        public event InquiryTakerPannelEventHandler Withdraw;
        public event InquiryTakerPannelEventHandler Close;
        public event InquiryTakerPannelEventHandler Exercised;
        public event InquiryTakerPannelEventHandler Expiry;
        public string SecurityType
        {
            get { return "OPTCombined"; }
        }
        /// <summary>
        /// Reads order.NoSides[0], so an order with at least one leg must already be held.
        /// CombinesUI is told only for a delta-hedged first leg. The button actions stay as they
        /// were.
        /// </summary>
        public void OnExercised(IInquiryOrder inquiryOrder)
        {
            if (order.NoSides[0].IsDeltaHedge)
            {

                CombinesUI.OnComplete();
            }
            SetEnable(false);
            setbtnVisible(btn1, true);
            setbtnVisible(btn2, true);
        }
        /// <summary>
        /// ChangeStatus disables the delta-hedge table, and nothing here turns it back on; the
        /// buttons return to Submit and Close.
        /// </summary>
        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {
            ChangeStatus();
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            setbtn1Enable(true);
            setbtn2Enable(true);

        }

        /// <summary>
        /// Freezes editing and both buttons until another callback resets them.
        /// </summary>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            setbtn1Enable(false);
            setbtn2Enable(false);
        }

        /// <summary>
        /// Editing stays locked while btn1 offers Withdraw and btn2 offers Close.
        /// </summary>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;

            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// An inquiry that is not an FXOptionOrder is ignored and the previous order is kept.
        /// Setting IsAccept makes the InquiryOrder getter keep this priced order instead of
        /// reloading it from the editor, so Accept and Reject send what was quoted.
        /// </summary>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            order = inquiryOrder as FXOptionOrder;
            if (order != null)
            {
                setbtn1Enable(true);
                setbtn2Enable(true);
                btn1.InquiryOrderAction = InquiryOrderAction.Accept;
                btn2.InquiryOrderAction = InquiryOrderAction.Reject;

                CombinesUI.IsAccept = true;
                CombinesUI.OnNewPrice(order);
            }
        }

        /// <summary>
        /// Code "9503" returns the panel to the same fresh submit state that InitBtn sets. Any
        /// other code locks editing and leaves only Close enabled.
        /// </summary>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            if (inquiryOrder.Code != "9503")
            {
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(false);
                setbtn1Enable(false);
                setbtn2Enable(true);
            }
            else
            {
                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(true);
                setbtn1Enable(true);
                setbtn2Enable(true);
            }
        }

        /// <summary>
        /// Like OnExercised, this needs order.NoSides[0]; btn1 becomes Print, which btn1_Click's
        /// switch does not handle.
        /// </summary>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            if (order.NoSides[0].IsDeltaHedge)
            {

                CombinesUI.OnComplete();
            }
            SetEnable(false);
            btn1.InquiryOrderAction = InquiryOrderAction.Print;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            setbtn1Enable(true);
            setbtn2Enable(true);

        }

        /// <summary>
        /// btn1_Click goes on with a submit only when this returns false.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return CombinesUI.ValidateValues(flag);
        }
        /// <summary>
        /// Calls from another thread are re-sent to the UI thread through Invoke with the same
        /// flag. The flag is then applied to both the delta-hedge table and the editor.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool handle = SetEnable;
                Invoke(handle, flag);
            }
            else
            {
                tlpOpenDelta.Enabled = flag;
                if (CombinesUI != null)
                {
                    CombinesUI.SetEnable(flag);
                }
            }
        }

        /// <summary>
        /// Reading Pair goes through the InquiryOrder getter, so it can replace the order field as
        /// a side effect.
        /// </summary>
        public string Pair
        {
            get
            {
                var p = pair;
                if (InquiryOrder != null)
                {
                    p = InquiryOrder.Symbol;
                }
                return p;
            }

            set { pair = value; }
        }
        /// <summary>
        /// Outside accept mode the getter reloads the order from CombinesUI on every read, so edits
        /// in the editor are picked up. If no order exists yet, it builds one with a single empty
        /// NoSideOption, so later NoSides[0] reads find a leg.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                if (CombinesUI != null)
                {
                    if (!CombinesUI.IsAccept)
                    {
                        order = CombinesUI.FXOptionOrder;
                    }
                }
                if (order == null)
                {
                    order = new FXOptionOrder();
                    order.NoSides = new List<NoSideOption>();
                    NoSideOption noSide = new NoSideOption();
                    order.NoSides.Add(noSide);
                }
                return order;
            }
            // A null value, or one that is not an FXOptionOrder, leaves order as it was but still
            // runs cal. A matching order is pushed into CombinesUI first.
            set
            {
                if (value != null)
                {
                    order = value as FXOptionOrder;
                    if (order != null)
                    {
                        CombinesUI.FXOptionOrder = order;
                    }
                }
                isInit = true;
                cal();
                isInit = false;
            }
        }
        /// <summary>
        /// Records SelectPair and refreshes the title; any exception is logged and not passed to
        /// the caller.
        /// </summary>
        private void cal()
        {
            try
            {
                if (order != null)
                {
                    if (order.isCombined)
                    {
                        if (order.NoSides[0].Legss != null)
                        {
                            if (!order.NoSides[0].isLog)
                            {
                                SelectPair = order.Symbol;
                            }
                        }
                    }

                    ChangeCurrentTitle();
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
        }

        /// <summary>
        /// Same Invoke marshalling as SetEnable.
        /// </summary>
        private void setbtn1Enable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool handle = setbtn1Enable;
                Invoke(handle, flag);
            }
            else
            {
                btn1.Enabled = flag;
            }
        }
        private void setbtn2Enable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool handle = setbtn2Enable;
                Invoke(handle, flag);
            }
            else
            {
                btn2.Enabled = flag;
            }
        }
        private void setbtnEnable(Control ctl, bool flag)
        {
            if (InvokeRequired)
            {
                Action<Control, bool> handle = setbtnEnable;
                Invoke(handle, ctl, flag);
            }
            else
            {
                ctl.Enabled = flag;
            }
        }
        /// <summary>
        /// Used by OnExercised to show both buttons.
        /// </summary>
        private void setbtnVisible(Control ctl, bool flag)
        {
            if (InvokeRequired)
            {
                Action<Control, bool> handle = setbtnVisible;
                Invoke(handle, ctl, flag);
            }
            else
            {
                ctl.Visible = flag;
            }
        }


        private bool canSelected = true;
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
        #region 行情刷新
        /// <summary>
        /// Disables the delta-hedge table and lets the editor react, marshalled to the UI thread
        /// when needed.
        /// </summary>
        public void ChangeStatus()
        {
            if (InvokeRequired)
            {
                Action handle = ChangeStatus;
                Invoke(handle);
            }
            else
            {
                tlpOpenDelta.Enabled = false;
                if (CombinesUI != null)
                {
                    CombinesUI.OnChange();
                }
            }
        }
        #endregion
        public event ChangedStrDel ChangeTitle;
        /// <summary>
        /// The label is updated only when at least one ChangeTitle handler is attached.
        /// </summary>
        private void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                ChangeTitle(str);
                SetTitle(str);
            }
        }
        private void SetTitle(string str)
        {
            if (InvokeRequired)
            {
                Action<string> handle = SetTitle;
                Invoke(handle, str);
            }
            else
            {
                labelControl3.Text = str;
            }
        }
        /// <summary>
        /// The guard tests CombinesUI.FXOptionOrder, but the text comes from the order field. The
        /// format is leg name, two spaces, then symbol: name "Straddle" with symbol "EURUSD" gives
        /// "Straddle  EURUSD".
        /// </summary>
        private void ChangeCurrentTitle()
        {
            if (CombinesUI != null && CombinesUI.FXOptionOrder != null)
            {
                string str = order.NoSides[0].name + "  " + order.Symbol;
                changeTitle(str);
            }
        }
        /// <summary>
        /// Handles only Close and Reject. A successful Close resets through InitBtn. A successful
        /// Reject leaves btn1 as Withdraw and btn2 as Close.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            CheckResult checkResult = null;
            InquiryOrderAction inquiryOrderAction = btn2.InquiryOrderAction;
            if (inquiryOrderAction != InquiryOrderAction.Reject)
            {
                if (inquiryOrderAction == InquiryOrderAction.Close)
                {
                    if (Close != null)
                    {
                        checkResult = Close(InquiryOrder);
                        if (checkResult.Code == "0000")
                        {
                            InitBtn();
                        }

                    }
                }
            }
            else
            {
                if (Reject != null)
                {
                    checkResult = Reject(InquiryOrder);
                    if (checkResult.Code == "0000")
                    {
                        setbtn1Enable(true);
                        setbtn2Enable(true);
                        btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                        btn2.InquiryOrderAction = InquiryOrderAction.Close;
                    }

                }
            }
        }

        /// <summary>
        /// Handles Submit, Withdraw and Accept; any other action, such as Print, does nothing.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            CheckResult checkResult = null;
            switch (btn1.InquiryOrderAction)
            {
                case InquiryOrderAction.Submit:
                    if (Submit != null)
                    {
                        try
                        {
                            if (!ValidateValues(false))
                            {
                                // IsAccept is cleared before reading InquiryOrder so that the
                                // getter loads the order currently in the editor.
                                CombinesUI.IsSubmit = true;
                                CombinesUI.IsAccept = false;
                                IInquiryOrder inquiryOrder = InquiryOrder;
                                // A first leg with isNullElement set blocks the submit and shows a
                                // message.
                                if (!order.NoSides[0].isNullElement)
                                {
                                    checkResult = Submit(inquiryOrder);
                                    // On success editing locks and btn1 offers Withdraw, while
                                    // btn2 keeps its action.
                                    if (checkResult.Code == "0000")
                                    {
                                        SetEnable(false);
                                        btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                                    }
                                }
                                else
                                {
                                    MsgBox.InfoMsgBox("期权要素不能为空！");
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                            LogHelper.Error(ex);
                        }
                    }
                    break;
                case InquiryOrderAction.Withdraw:
                    if (Withdraw != null)
                    {
                        // Clearing IsAccept makes the withdraw request carry the editor's order.
                        CombinesUI.IsAccept = false;
                        checkResult = Withdraw(InquiryOrder);
                        //撤销成功后恢复交易
                        if (checkResult.Code == "0000")
                        {
                            SetEnable(true);
                            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                        }
                    }
                    break;
                case InquiryOrderAction.Accept:
                    if (Accept != null)
                    {
                        checkResult = Accept(InquiryOrder);
                        if (checkResult.Code == "0000")
                        {
                            // After acceptance both buttons stay disabled until a later callback
                            // resets them.
                            setbtn1Enable(false);
                            setbtn2Enable(false);
                        }

                    }
                    break;
            }
        }

        private void OTakerUI_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the checkbox state into the first leg of the held order, so an order must already
        /// exist.
        /// </summary>
        private void ceOpenDeltaHedge_CheckedChanged(object sender, EventArgs e)
        {
            order.NoSides[0].IsDeltaHedge = ceOpenDeltaHedge.Checked;
        }

        public void RefreshPrice()
        {

        }
        #region 无用property,method
        /// <summary>
        /// No-op callback required by the panel interface.
        /// </summary>
        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
        }
        public void OnNew(IInquiryOrder inquiryOrder)
        {
        }
        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {
        }
        #endregion
    }
}
