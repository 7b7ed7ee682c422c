/*
 * Base for taker panels that drive an inquiry order through two action buttons, btn1 and btn2,
 * each holding an InquiryOrderAction. Lifecycle callbacks such as OnNewPrice, OnWithDraw, OnClose
 * and OnComplete set each button's action and enabled state. A click dispatches on the button's
 * current action to the matching event. Only when that handler's CheckResult code is "0000" do the
 * buttons move to their next state. Subclasses supply SetEnable and ValidateValues, and button
 * enabling is marshalled onto the control's UI thread.
 */
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using DevExpress.XtraEditors;
using System;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Taker
{
    public abstract class BaseTakerPanel : XtraUserControl, ITakerPanel
    {
        public abstract String SecurityType { get; }

        public abstract IInquiryOrder InquiryOrder { get; set; }

        /// <summary>
        /// Each event returns a CheckResult; with several subscribers the click handlers see only
        /// the last subscriber's result, as with any multicast delegate.
        /// </summary>
        public event InquiryTakerPannelEventHandler Accept;
        public event InquiryTakerPannelEventHandler Reject;
        public event InquiryTakerPannelEventHandler Submit;
        public event InquiryTakerPannelEventHandler Withdraw;
        public event InquiryTakerPannelEventHandler Close;
        public event InquiryTakerPannelEventHandler Exercised;
        public event InquiryTakerPannelEventHandler Expiry;

        public void OnNew(IInquiryOrder inquiryOrder)
        {
            // Do nothing
        }

        /// <summary>
        /// Only tip code "9523" reopens the ticket for submission. Both buttons are enabled again.
        /// </summary>
        public void OnTips(IInquiryOrder inquiryOrder, String tipsCode)
        {
            // Calling Equals on the literal means a null tipsCode does not throw.
            if ("9523".Equals(tipsCode))
            {
                initBtn();
            }
        }

        public virtual void Clear()
        {
            // Do nothing
        }

        public virtual void Init()
        {
            initBtn();
        }

        public virtual void OnExercised(IInquiryOrder inquiryOrder)
        {
            // Do nothing
        }

        public virtual void OnChange(IInquiryOrder inquiryOrder, String changeType)
        {
            // Do nothing
        }

        public virtual void OnHold(IInquiryOrder inquiryOrder)
        {
            // Hold disables editing and both buttons, so nothing can be clicked until a later
            // callback enables them again.
            SetEnable(false);
            setbtn1Enable(false);
            setbtn2Enable(false);
        }

        public virtual void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            SetEnable(false);

            setbtn1Enable(true);

            setbtn2Enable(true);

            // After a withdrawal, btn1 keeps offering Withdraw and btn2 offers Close, while
            // editing stays locked.
            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// Both buttons are enabled here so the new price can be accepted or rejected.
        /// </summary>
        public virtual void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            setbtn1Enable(true);
            setbtn2Enable(true);

            btn1.InquiryOrderAction = InquiryOrderAction.Accept;
            btn2.InquiryOrderAction = InquiryOrderAction.Reject;
        }

        public virtual void OnClose(IInquiryOrder inquiryOrder)
        {
            // For any code other than "9503", only btn2 stays enabled, as Close, with editing off.
            // "9503" instead gives the same end state as initBtn. Reading inquiryOrder.Code means
            // a null inquiryOrder throws here.
            if (!"9503".Equals(inquiryOrder.Code))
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

        public virtual void OnTimeOut(IInquiryOrder inquiryOrder)
        {
            // Do nothing
        }

        public virtual void OnComplete(IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            // btn1_Click has no Print case, so clicking btn1 in this state raises no event.
            btn1.InquiryOrderAction = InquiryOrderAction.Print;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;

            setbtn1Enable(true);
            setbtn2Enable(true);
        }

        /// <summary>
        /// btn1_Click submits only when this returns false, so without an override submission is
        /// never blocked.
        /// </summary>
        public virtual bool ValidateValues(Boolean flag)
        {
            return false;
        }

        /// <summary>
        /// Subclasses override this to switch their own controls. Callers pass false after a
        /// submit, hold, withdrawal or completion, and true when the ticket is reset or reopened
        /// for Submit.
        /// </summary>
        public virtual void SetEnable(Boolean flag)
        {
            // Do nothing
        }

        private Boolean canSelected = true;

        public event ChangedStrDel ChangeTitle;

        protected void btn2_Click(object sender, EventArgs e)
        {
            CheckResult result = null;
            // This class only sets btn2 to Close or Reject, so these two cases cover it. A Close
            // answered with "0000" resets the panel through initBtn.
            switch (btn2.InquiryOrderAction)
            {
                case InquiryOrderAction.Close:
                    if (Close != null)
                    {
                        result = Close(InquiryOrder);
                        if (result.Code == "0000")
                        {
                            initBtn();
                        }
                    }
                    break;
                case InquiryOrderAction.Reject:
                    if (Reject != null)
                    {
                        // A rejected price leaves the order open: btn1 changes from Accept to
                        // Withdraw and btn2 from Reject to Close.
                        result = Reject(InquiryOrder);
                        if (result.Code == "0000")
                        {
                            setbtn1Enable(true);
                            setbtn2Enable(true);
                            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            btn2.InquiryOrderAction = InquiryOrderAction.Close;

                        }
                    }
                    break;

            }
        }

        protected void btn1_Click(object sender, EventArgs e)
        {
            CheckResult result = null;
            switch (btn1.InquiryOrderAction)
            {
                case InquiryOrderAction.Submit:
                    if (Submit != null)
                    {
                        // On "0000", editing is locked and btn1 flips to Withdraw; btn2 keeps
                        // whatever action it had.
                        if (!ValidateValues(true))
                        {
                            result = Submit(InquiryOrder);
                            if (result.Code == "0000")
                            {
                                SetEnable(false);
                                btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            }
                        }
                    }
                    break;
                case InquiryOrderAction.Withdraw:
                    if (Withdraw != null)
                    {
                        // This undoes Submit: on "0000", editing is unlocked and btn1 returns to
                        // Submit.
                        result = Withdraw(InquiryOrder);
                        if (result.Code == "0000")
                        {
                            SetEnable(true);
                            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                        }
                    }
                    break;
                case InquiryOrderAction.Accept:
                    if (Accept != null)
                    {
                        result = Accept(InquiryOrder);
                        if (result.Code == "0000")
                        {
                            // Both buttons stay disabled until a callback such as OnComplete or
                            // OnTips enables them again.
                            setbtn1Enable(false);
                            setbtn2Enable(false);

                        }
                    }
                    break;
            }
        }

        protected void changeTitle(String str)
        {
            if (ChangeTitle != null)
            {
                ChangeTitle(str);
            }
        }

        public void setInquiryOrder(IInquiryOrder inquiryOrder)
        {
            if (inquiryOrder != null)
            {
                // This rebuilds the post-submit state for an order whose Action is Submit. Other
                // actions and a null order leave the panel unchanged.
                switch (inquiryOrder.Action)
                {
                    case InquiryOrderAction.Submit:
                        SetEnable(false);
                        btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                        btn2.InquiryOrderAction = InquiryOrderAction.Close;

                        break;
                }
            }
        }

        public virtual Int32 OrderHeight { get; set; }

        public virtual Int32 OrderWidth { get; set; }
         private String pair;

        public virtual String Pair
        {
            get
            {
                // The live order's Symbol takes precedence; the value stored by the setter is
                // returned only while InquiryOrder is null.
                String pair = this.pair;
                if (InquiryOrder != null)
                {
                    pair = InquiryOrder.Symbol;
                }
                return pair;
            }
            set { this.pair = value; }
        }

        public Boolean CanSelected
        {
            get { return canSelected; }
            set { canSelected = value; }
        }

        protected void initBtn()
        {
            // Starting state shared by Init, OnTips "9523" and a successful Close: editing on,
            // both buttons enabled, btn1 on Submit and btn2 on Close.
            SetEnable(true);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        private void setbtn1Enable(Boolean flag)
        {
            // Off the UI thread, the method re-enters itself on the control's thread through the
            // SimpleBool delegate. Invoke is synchronous, so the caller waits until the button is
            // updated.
            if (InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleBool simpleBool = new Ats.Foundation.Utils.SimpleBool(setbtn1Enable);
                Invoke(simpleBool, new object[] { flag });
            }
            else
            {
                btn1.Enabled = flag;
            }
        }

        private void setbtn2Enable(Boolean flag)
        {
            if (InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleBool simpleBool = new Ats.Foundation.Utils.SimpleBool(setbtn2Enable);
                Invoke(simpleBool, new object[] { flag });
            }
            else
            {
                btn2.Enabled = flag;
            }
        }

        public virtual void RefreshPrice()
        {
            
        }

        /// <summary>
        /// Neither button is created in this class. Both must be assigned before Init, any callback
        /// or a click handler runs, because those use them without null checks.
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn1;
        public Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn2;
    }
}
