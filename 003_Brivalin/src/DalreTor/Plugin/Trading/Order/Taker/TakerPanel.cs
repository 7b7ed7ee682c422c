/*
 * Hosts one of several ITakerPanel children inside an inquiry-order panel and relays order traffic
 * between the shown child and outside listeners. Once TakerPanelList is filled, Initialize
 * subscribes to every child's events and fills the trade-type combo. A pick in that combo, or
 * assigning InquiryOrder, swaps which child sits in the host area; when a child of another type
 * was showing, its order is converted by reflection plus field mapping. Child actions such as
 * Submit or Reject go out through the public *Clicked events, and the CheckResult they return
 * drives the status label, the selector lock and the countdown bar. Notifications coming in
 * (OnNewPrice, OnComplete and so on) update that state, pass on to the current child and then
 * raise NewMsgReceive; setters called off the UI thread re-run through Invoke.
 */
using Brivalin.Common;
using Brivalin.YG.Plugin.Trading.FX.NDF.Model;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Taker
{
    public partial class TakerPanel : DevExpress.XtraEditors.XtraUserControl, IInquiryTaker
    {

        /// <summary>
        /// Queried for the DPS list whenever InquiryOrder is assigned and for account names in
        /// bindAccount; during order assignment any exception from it, a null service included, is
        /// absorbed by the setter's catch.
        /// </summary>
        public ITakerBLLService ITakerBllService { get; set; }
        /// <summary>
        /// A null assignment is ignored, so the list is never null. Fill it before Initialize:
        /// initEvent and bindTradeType walk it only once, so a panel added later gets no handlers
        /// and no combo entry.
        /// </summary>
        public IList<ITakerPanel> TakerPanelList
        { 
           get{ 
             return _takerPanelList;
           }
           set 
           {
              if (value!=null)
              {
                 _takerPanelList = value;
              }
           }
        }
        /// <summary>
        /// The child now shown in the host area. It is null until setCureentTakerPanel finds a
        /// match and again after Clear; while it is null, most notification handlers only raise
        /// NewMsgReceive.
        /// </summary>
        private ITakerPanel _currentTakerPanel = null;
        private IList<ITakerPanel> _takerPanelList = new List<ITakerPanel>();
        /// <summary>
        /// Holds the last title a child sent other than "1". It is replayed when the account
        /// changes so the title suffix follows the new account.
        /// </summary>
        private string title = "";

        /// <summary>
        /// These signatures let each UI setter re-enter itself through Control.Invoke when called
        /// from a worker thread.
        /// </summary>
        private delegate void Simple();
        private delegate void SimpleBool(bool flag);
        private delegate void SimpleInt(int value);
        private delegate void SimpleStr(string str);

        //0 为中文，1 为英文
        private int m_language =
            Brivalin.Quariro.Utils.Public.EnvDef.CurrentLanguageType == Brivalin.Quariro.Utils.Public.Objects.LanguageType.ZH ? 0 : 1;
        //登记方向变更
        private string changeType = "";

        /// <summary>
        /// Only stored and returned through Status; nothing else in this class reads it.
        /// </summary>
        private int status;
      

        #region "begin Construction"




        /// <summary>
        /// Builds the designer layout, then applies the skin colours and hides the account combo.
        /// setEnable still toggles that combo's Enabled state while it is hidden.
        /// </summary>
        public TakerPanel()
        {
            InitializeComponent();
            this.Load += new EventHandler(TakerPanel_Load);

            this.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            // Calling the handler by hand applies the current skin's colours now, since
            // StyleChanged fires only on later skin changes.
            LookAndFeel_StyleChanged(null,null);

            this.Dock = DockStyle.Fill;
            //Override the visible if account need
            this.cbeAccount.Visible = false;
        }

        /// <summary>
        /// A skin whose name ends in "Dark" gets white combo text and a fixed dark header colour;
        /// every other skin gets black text and a transparent header.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
               cbeTradeType.Properties.Appearance.ForeColor = Color.White;
               tableLayoutPanel2.BackColor = ColorTranslator.FromHtml("#38383d");
            }
            else
            {
               cbeTradeType.Properties.Appearance.ForeColor = Color.Black;
               tableLayoutPanel2.BackColor = Color.Transparent;
            }
        }

        private void TakerPanel_Load(object sender, EventArgs e)
        {
        }



        #endregion "end Construction"

        #region "begin init"


        /// <summary>
        /// Must run once, after TakerPanelList is set. A second call subscribes every child's
        /// events again, so each action is relayed twice, and it appends the trade types to the
        /// combo a second time.
        /// </summary>
        public void Initialize()
        {
            setStatus(ResourceUtil.GetValue("9500"));
            initEvent();
            bindTradeType();

        }


        //初始化，主要是将按钮和事件绑定
        private void initEvent()
        {
            // Handlers are attached with += and never detached in this class, so each child stays
            // wired to this panel.
            foreach (ITakerPanel takerPanel in TakerPanelList)
            {
                takerPanel.Submit += new InquiryTakerPannelEventHandler(takerPanel_Submit);
                takerPanel.Close += new InquiryTakerPannelEventHandler(takerPanel_Close);
                takerPanel.Accept += new InquiryTakerPannelEventHandler(takerPanel_Accept);
                takerPanel.Reject += new InquiryTakerPannelEventHandler(takerPanel_Reject);
                takerPanel.Withdraw += new InquiryTakerPannelEventHandler(takerPanel_Withdraw);
                takerPanel.ChangeTitle += new ChangedStrDel(takerPanel_ChangeTitle);
                takerPanel.Exercised += new InquiryTakerPannelEventHandler(takerPanel_Exercised);
                takerPanel.Expiry += new InquiryTakerPannelEventHandler(takerPanel_Expiry);
                
            }
        }
        /// <summary>
        /// Relays to ExpiryClicked with the current child's order, stamped by getInquiryOrder, and
        /// not with the argument; the argument only supplies the Gid in the status text. On Code
        /// "0000" the countdown stops; any other code shows "code:comment". It returns null when
        /// nobody subscribes.
        /// </summary>
        private CheckResult takerPanel_Expiry(IInquiryOrder inquiryOrder)
        {
            CheckResult result = null;
            if (ExpiryClicked != null)
            {
                result = ExpiryClicked(this, getInquiryOrder());
                if (result.Code == "0000")
                {
                    setpbcTimeOutVisable(false);
                    setStatus(string.Format(ResourceUtil.GetValue("9520")+"(ID:{0})", inquiryOrder.Gid));
                }
                else
                {

                    setStatus(result.Code + ":" + result.Comment);
                }
            }
            return result;
        }

        /// <summary>
        /// Same flow as the expiry relay, going through ExercisedClicked with its own status text
        /// on Code "0000".
        /// </summary>
        private CheckResult takerPanel_Exercised(IInquiryOrder inquiryOrder)
        {
            CheckResult result = null;
            if (ExercisedClicked != null)
            {
                result = ExercisedClicked(this, getInquiryOrder());
                if (result.Code == "0000")
                {
                    setpbcTimeOutVisable(false);
                    setStatus(string.Format(ResourceUtil.GetValue("9519") + "(ID:{0})", inquiryOrder.Gid));
                }
                else
                {

                    setStatus(result.Code + ":" + result.Comment);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the stored title without the " as account" suffix that changeTitle adds.
        /// </summary>
        public string Title { get { return this.title; } }
        /// <summary>
        /// The string "1" passes through unchanged and does not overwrite the stored title. Any
        /// other string is stored and sent on with the account appended: "EURUSD" with account text
        /// "ACC1" becomes "EURUSD as ACC1".
        /// </summary>
        private void takerPanel_ChangeTitle(string str)
        {
            if (str != "1")
            {
                this.title = str;
                changeTitle(string.Format("{0} as {1}", str, cbeAccount.Text));
            }
            else
            {
                changeTitle(str);
            }
        }

        /// <summary>
        /// Replays the stored title so the suffix shows the new account. With no title yet, ""
        /// becomes " as ACC1".
        /// </summary>
        private void cbeAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            takerPanel_ChangeTitle(this.title);
        }
        /// <summary>
        /// A withdraw from the child goes out through StopClicked; WithDrawClicked is not raised
        /// here. Code "0000" re-enables the selectors. Code "9999" does so only when the comment
        /// contains the exact text checked below, and then also resets the status. Any other result
        /// leaves the UI unchanged.
        /// </summary>
        private CheckResult takerPanel_Withdraw(IInquiryOrder inquiryOrder)
        {
            CheckResult result = null;
            if (StopClicked != null)
            {
                result = StopClicked(this, getInquiryOrder());
                if (result.Code == "0000")
                {
                    setStatus(ResourceUtil.GetValue("9503"));
                    setEnable(true);
                }
                else if (result.Code == "9999") 
                {
                    if (result.Comment.Contains("0107|No MemDealObject"))
                    {
                        setStatus(ResourceUtil.GetValue("9500"));
                        setEnable(true);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// On Code "0000" this sets the reject status and stops the countdown; any other code
        /// leaves status and countdown as they were.
        /// </summary>
        private CheckResult takerPanel_Reject(IInquiryOrder inquiryOrder)
        {
            CheckResult result = null;
            if (RejectClicked != null)
            {
                result = RejectClicked(this, getInquiryOrder());
                if (result.Code == "0000")
                {
                    setStatus(ResourceUtil.GetValue("9510"));
                    setpbcTimeOutVisable(false);
                }
            }
            return result;
        }

        /// <summary>
        /// On Code "0000" this only stops the countdown; the status label is not changed here.
        /// </summary>
        private CheckResult takerPanel_Accept(IInquiryOrder inquiryOrder)
        {
            CheckResult result = null;
            if (AcceptClicked != null)
            {
                result = AcceptClicked(this, getInquiryOrder());
                if (result.Code == "0000")
                {
                    setpbcTimeOutVisable(false);
                }

            }
            return result;
        }

        /// <summary>
        /// Starts from a "0000" result, which is returned when no stop is sent or when StopClicked
        /// has no subscriber. A stop is sent only when OrdType is not "L", Gid is non-empty and
        /// Action is neither Close nor Complete, so an order with an empty Gid closes without a
        /// stop. close() runs in every case, after the stop attempt.
        /// </summary>
        private CheckResult takerPanel_Close(IInquiryOrder inquiryOrder)
        {
            CheckResult result = new CheckResult(){
                Code = "0000",
                Comment = "Taker Panel"
            };
            if (inquiryOrder.OrdType != "L" &&
                !string.IsNullOrEmpty(inquiryOrder.Gid) &&
                inquiryOrder.Action != InquiryOrderAction.Close && 
                inquiryOrder.Action != InquiryOrderAction.Complete
               )
            {
                if (StopClicked != null)
                {
                    result = StopClicked(this, getInquiryOrder());
                    if (result != null && result.Code == "0000")
                    {
                        setStatus(ResourceUtil.GetValue("9500"));
                        setEnable(true);
                    }
                    
                }
            }
            close();
            return result;
        }

        /// <summary>
        /// Applies the same Gid and Action test as takerPanel_Close, but without the OrdType check.
        /// It ignores the result and does not touch the status, and it needs a current child so
        /// that InquiryOrder is not null.
        /// </summary>
        public void TakerFromClose()
        {
            if (!string.IsNullOrEmpty(InquiryOrder.Gid) &&
               InquiryOrder.Action != InquiryOrderAction.Close &&
               InquiryOrder.Action != InquiryOrderAction.Complete
               )
                this.StopClicked(this, getInquiryOrder());
        }
        /// <summary>
        /// A changeType of "N", left by an earlier OnChange, picks the message that carries the
        /// Gid. The field is then cleared, so only the first submit after such a change uses it.
        /// The selectors lock while the order is pending.
        /// </summary>
        private void onSubmit(IInquiryOrder inquiryOrder)
        {
            if ("N".Equals(changeType))
            {
                setStatus(string.Format(ResourceUtil.GetValue("9521") + "(ID:{0})", inquiryOrder.Gid));
            }
            else
            {
                setStatus(ResourceUtil.GetValue("9502"));
            }
            changeType = "";
            setEnable(false);
        }

        /// <summary>
        /// Relays to SubmitClicked. onSubmit runs only on Code "0000", which locks the type and
        /// account selectors; any other code shows "code:comment" and leaves them enabled.
        /// </summary>
        private CheckResult takerPanel_Submit(IInquiryOrder inquiryOrder)
        {
            CheckResult result = null;
            if (SubmitClicked != null)
            {
                result = SubmitClicked(this, getInquiryOrder());
                if (result.Code == "0000")
                {
                    onSubmit(inquiryOrder);
                }
                else
                {
                    setStatus(result.Code + ":" + result.Comment);
                }
            }
            return result;
        }

        //询价面板状态
        private void setStatus(string str)
        {
            // Invoke is synchronous, so a worker-thread caller blocks until the label is updated.
            // The caption follows m_language: 0 gives the Chinese caption, anything else the
            // English one.
            if (InvokeRequired)
            {
                SimpleStr s = new SimpleStr(setStatus);
                Invoke(s, new object[] { str });
            }
            else
            {
                if (m_language == 0)
                    lcStatus.Text = "状态";
                else
                    lcStatus.Text = "Status";
                lcMsg.Text = str;
            }
        }
        //设置isEnable enable为True，disable为false
        private void setEnable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool b = new SimpleBool(setEnable);
                Invoke(b, new object[] { flag });
            }
            else
            {
                // The account combo follows flag. The trade-type combo is then forced off when the
                // current child's SecurityType is none of the three selectable types, so for
                // "FXFWDHedge" it stays disabled even when flag is true.
                cbeTradeType.Enabled = flag;
                cbeAccount.Enabled = flag;

                if (_currentTakerPanel != null)
                {
                    if ((_currentTakerPanel.SecurityType != "FXSPOT/FXFWD")
                       && (_currentTakerPanel.SecurityType != "FXSWAP")
                       && (_currentTakerPanel.SecurityType != "NDF")
                        )
                    {
                        cbeTradeType.Enabled = false;
                    }
                }

            }
        }

        //超时进度条是否显示
        private void setpbcTimeOutVisable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool b = new SimpleBool(setpbcTimeOutVisable);
                Invoke(b, new object[] { flag });
            }
            else
            {
                // Showing the bar resets Maximum to the order's TimeOut and Position to full, so
                // each call with true restarts the countdown. This reads InquiryOrder, so a
                // current child is required. Hiding the bar also stops the timer.
                if (flag)
                {
                    setpbcTiemOutMaxValue(InquiryOrder.TimeOut);
                    pbcTimeOut.Position = pbcTimeOut.Properties.Maximum;
                }
                pbcTimeOut.Visible = flag;
                timerTimeOut.Enabled = flag;

            }
        }

        //设置进度条的值
        private void setpbcTiemOutValue(int value)
        {
            if (InvokeRequired)
            {
                SimpleInt i = new SimpleInt(setpbcTiemOutValue);
                Invoke(i, new object[] { value });
            }
            else
            {
                // Each tick subtracts value. With TimeOut 30 and the 1000 ms timer, Position
                // reaches 0 after 30 ticks, about 30 seconds. At zero or below the panel shows the
                // timeout status, locks the selectors, stops the timer and tells the child
                // OnChange with "TimeOut".
                pbcTimeOut.Position -= value;
                if (pbcTimeOut.Position <= 0)
                {
                    setStatus(ResourceUtil.GetValue("9512"));
                    setEnable(false);
                    // Stopping the timer here makes the expiry block run once per countdown.
                    setpbcTimeOutVisable(false);
                    //更改询价单状态
                    if (_currentTakerPanel != null && this.InquiryOrder != null)
                        _currentTakerPanel.OnChange(this.InquiryOrder, "TimeOut");
                }

            }
        }
        //设置进度条的MaxValue
        private void setpbcTiemOutMaxValue(int value)
        {
            if (InvokeRequired)
            {
                SimpleInt i = new SimpleInt(setpbcTiemOutMaxValue);
                Invoke(i, new object[] { value });
            }
            else
            {
                pbcTimeOut.Properties.Maximum = value;
            }
        }
        /// <summary>
        /// The designer sets a 1000 ms interval, so the bar counts down in whole seconds.
        /// </summary>
        private void timerTimeOut_Tick(object sender, EventArgs e)
        {
            setpbcTiemOutValue(1);
        }

        /// <summary>
        /// Shows the position over the full TimeOut, e.g. "12/30". With no current order the
        /// control's default text is kept.
        /// </summary>
        private void pbcTimeOut_Properties_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
          if (this.InquiryOrder != null)
              e.DisplayText = e.Value?.ToString()+"/"+this.InquiryOrder.TimeOut.ToString();
        }


        //初始化交易类型下拉框
        private void bindTradeType()
        {
            if (InvokeRequired)
            {
                
                Simple s = new Simple(bindTradeType);
                Invoke(s,null);
            }
            else
            {
                // Only children whose CanSelected is true are listed, in TakerPanelList order, so
                // the first selectable child's type becomes the default. Repeated calls append
                // duplicates.
                List<string> tradeTypeList = new List<string>();
                foreach (ITakerPanel takerPanel in TakerPanelList)
                {
                    if(takerPanel.CanSelected)
                      tradeTypeList.Add(takerPanel.SecurityType);
                }
                object[] data = tradeTypeList.ToArray();
                cbeTradeType.Properties.Items.AddRange(data);
                setDefaultTradeType();
            }
        }
        //初始化账户下拉框
        private void bindAccount()
        {
            if (InvokeRequired)
            {
                
                Simple s = new Simple(bindAccount);
                Invoke(s,null);
            }
            else
            {
                // Adds each account's Shortname in the order SelectAccount returns them. Selecting
                // index 0 raises cbeAccount_SelectedIndexChanged, which refreshes the title.
                IList<Ats.Model.DalreTorAccount> accounts = ITakerBllService.SelectAccount();
                List<string> accountList = new List<string>();
                foreach (Ats.Model.DalreTorAccount account in accounts) {
                    accountList.Add(account.Shortname);
                }
                object[] data = accountList.ToArray();
                cbeAccount.Properties.Items.AddRange(data);
                
                cbeAccount.SelectedIndex = 0;
            }
        }

        //设置默认为第一项
        private void setDefaultTradeType()
        {
            if (InvokeRequired)
            {
                
                Simple s = new Simple(setDefaultTradeType);
                Invoke(s,null);
            }
            else
            {
                // The handler is detached while the default is set, so the first item is only
                // selected here; no child is swapped in until an order arrives or the user picks a
                // type.
                cbeTradeType.SelectedIndexChanged -= cbeTradeType_SelectedIndexChanged;
                cbeTradeType.SelectedIndex = 0;
                cbeTradeType.SelectedIndexChanged += cbeTradeType_SelectedIndexChanged;
            }
        }


        #endregion "end init"

        #region"begin Button Event"
 

        /// <summary>
        /// Unlike the other notification handlers, this one does not raise NewMsgReceive and leaves
        /// the selector lock as it was.
        /// </summary>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            if (_currentTakerPanel != null)
            {
                setStatus(ResourceUtil.GetValue("9511"));

                setpbcTimeOutVisable(false);
                _currentTakerPanel.OnWithDraw(inquiryOrder);
            }
        }

        /// <summary>
        /// Stops the countdown, passes the close to the child and then re-enables the selectors.
        /// NewMsgReceive is raised even when no child is current.
        /// </summary>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            if (_currentTakerPanel != null)
            {
                setStatus(ResourceUtil.GetValue("9503"));
                setpbcTimeOutVisable(false);
                _currentTakerPanel.OnClose(inquiryOrder);
                setEnable(true);
            }
            newMsgReceiveDel();
        }

        /// <summary>
        /// The selectors are re-enabled unless the order's own Code is "9504"; with Code "9504"
        /// they stay as they were.
        /// </summary>
        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
            if (_currentTakerPanel != null)
            {
                setStatus(ResourceUtil.GetValue("9504"));
                setpbcTimeOutVisable(false);
                _currentTakerPanel.OnTimeOut(inquiryOrder);
                if (inquiryOrder.Code != "9504")
                {
                    setEnable(true);
                }
            }
            newMsgReceiveDel();
        }

        /// <summary>
        /// Only the status and the countdown change; the child is not told about the pick-up.
        /// </summary>
        public void OnPickUp(IInquiryOrder inquiryOrder)
        {
            if (_currentTakerPanel != null)
            {
                setStatus(ResourceUtil.GetValue("9509"));
                setpbcTimeOutVisable(false);
            }
            newMsgReceiveDel();
        }

        public void OnHold(IInquiryOrder inquiryOrder)
        {
            if (_currentTakerPanel != null)
            {
                setStatus(ResourceUtil.GetValue("9507"));

                setpbcTimeOutVisable(false);
                _currentTakerPanel.OnHold(inquiryOrder);
            }
            newMsgReceiveDel();
        }

        /// <summary>
        /// The child handles the price first. The countdown then restarts from the TimeOut of the
        /// order read through InquiryOrder, which is the child's order.
        /// </summary>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            if (_currentTakerPanel != null)
            {
                setStatus(ResourceUtil.GetValue("9505"));
                _currentTakerPanel.OnNewPrice(inquiryOrder);
                setpbcTimeOutVisable(true);
            }
            newMsgReceiveDel();
        }

        /// <summary>
        /// setInquiryOrder sends both Complete and Cancelled here, so both show the same Gid-tagged
        /// status and lock the selectors.
        /// </summary>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            if (_currentTakerPanel != null)
            {
                setStatus(string.Format(ResourceUtil.GetValue("9506")+ "(ID:{0})", inquiryOrder.Gid));

                setEnable(false);
                _currentTakerPanel.OnComplete(inquiryOrder);
            }
            newMsgReceiveDel();
        }

        public void OnExercised(IInquiryOrder inquiryOrder)
        {
            if (_currentTakerPanel != null)
            {
                // The status text follows Action. Any action other than Complete, Exercised or
                // Expiry keeps the previous status, but still locks the selectors and goes to the
                // child.
                if (InquiryOrderAction.Complete.Equals(inquiryOrder.Action))
                {
                    setStatus(string.Format(ResourceUtil.GetValue("9506") + "(ID:{0})", inquiryOrder.Gid));
                }
                else if (InquiryOrderAction.Exercised.Equals(inquiryOrder.Action))
                {
                    setStatus(string.Format(ResourceUtil.GetValue("9519") + "(ID:{0})", inquiryOrder.Gid));
                }else if(InquiryOrderAction.Expiry.Equals(inquiryOrder.Action))
                {
                    setStatus(string.Format(ResourceUtil.GetValue("9520") + "(ID:{0})", inquiryOrder.Gid));
                }

                setEnable(false);
                _currentTakerPanel.OnExercised(inquiryOrder);
            }
            newMsgReceiveDel();
        }

        /// <summary>
        /// The parameter hides the field of the same name; it is copied into this.changeType so the
        /// next onSubmit can choose its message. The status changes only when Action is Complete.
        /// </summary>
        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {
            if (_currentTakerPanel != null)
            {
                if (InquiryOrderAction.Complete.Equals(inquiryOrder.Action))
                {
                    setStatus(string.Format(ResourceUtil.GetValue("9506")+"(ID:{0})", inquiryOrder.Gid));
                }
                setEnable(false);
                this.changeType = changeType;
                _currentTakerPanel.OnChange(inquiryOrder, changeType);
            }
            newMsgReceiveDel();
        }
 
        /// <summary>
        /// The getter reads the current child's order and gives null when there is no child.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
           get
           {
             IInquiryOrder result=null;
             if (_currentTakerPanel != null)
             {
                 result = _currentTakerPanel.InquiryOrder;
             }
             return result;
           }
           set
           {
               // The setter needs a non-null value. If the previous child is of another type,
               // setCureentTakerPanel first converts that child's order for the new child, and the
               // assignment below then replaces it. If no child matches value.SecurityType, the
               // host area is emptied but the previous child stays current and receives value.
               setCureentTakerPanel(value.SecurityType);
                // If the DPS lookup fails, Dps keeps whatever the order already held and
                // assignment carries on.
                try
               {
                    //Get DPS Order menu from database;
                    value.Dps = ITakerBllService.getDps(value.Symbol);
               }catch{ }
               if (_currentTakerPanel != null)
               {
                   _currentTakerPanel.InquiryOrder = value;
               }
               //关于Trade Type的修正
               CorrectTradeType();
               setInquiryOrder(value);
           }
        }
        
        /// <summary>
        /// Chooses the notification handler by Action. A null order and any action not listed here,
        /// such as Exercised or Expiry, leave the UI as it is.
        /// </summary>
        public void setInquiryOrder(IInquiryOrder inquiryOrder)
        {
            
            if (inquiryOrder != null)
            {
                //根据不同的状态，改变不同的页面
                switch (inquiryOrder.Action)
                {
                    case InquiryOrderAction.Submit:
                        onSubmit(inquiryOrder);
                        break;
                    case InquiryOrderAction.Complete:
                    case InquiryOrderAction.Cancelled:
                        OnComplete(inquiryOrder);
                        break;
                    case InquiryOrderAction.Withdrawn:
                        OnWithDraw(inquiryOrder);
                        break;
                    case InquiryOrderAction.Close:
                        OnClose(inquiryOrder);
                        break;
                    case InquiryOrderAction.Price:
                        OnNewPrice(inquiryOrder);
                        break;
                    case InquiryOrderAction.Hold:
                        OnHold(inquiryOrder);
                        break;
                }
            }
        }

   
        //Correct the Trade Type according to the Order Type
        private void CorrectTradeType()
        {
            // Syncs the combo to the child's type with the change handler detached, because that
            // handler would swap the child again.
            if (_currentTakerPanel == null)
                return;

            cbeTradeType.SelectedIndexChanged -= cbeTradeType_SelectedIndexChanged;

            int index = cbeTradeType.Properties.Items.IndexOf(_currentTakerPanel.SecurityType);

            // A type present in the list is selected directly. Otherwise variant types map to
            // their base type and lock the combo: "FXSWAPTakeUp" shows "FXSWAP" with the combo
            // disabled. Any other unlisted type is shown as is, and Enabled is left unchanged.
            if (index >= 0)
            {
                cbeTradeType.SelectedIndex = index;
            }
            else
            {

                string tradeType = _currentTakerPanel.SecurityType;
                switch (_currentTakerPanel.SecurityType)
                {
                    case "FXFWDExtension":
                    case "FXFWDHedge":
                    case "FXFWDTakeUp":
                        {
                            tradeType = "FXSPOT/FXFWD";
                            cbeTradeType.Enabled = false;
                        }
                        break;
                    case "FXSWAPExtension":
                    case "FXSWAPHedge":
                    case "FXSWAPTakeUp":
                        {
                            tradeType = "FXSWAP";
                            cbeTradeType.Enabled = false;
                        }
                        break;
                    case "NDFHedge":
                        {
                            tradeType = "NDF";
                            cbeTradeType.Enabled = false;
                        }
                        break;
                    default:
                        {
                            tradeType = _currentTakerPanel.SecurityType;
                        }
                        break;
                }

                // Setting Text, not SelectedIndex, shows the mapped base type even though that
                // exact entry is not selected.
                cbeTradeType.Text = tradeType;
            }

            cbeTradeType.SelectedIndexChanged += cbeTradeType_SelectedIndexChanged;
        }

        /// <summary>
        /// Reloads the current panel's price (as a converted order gets it).
        /// </summary>
        public void RefreshPrice()
        {
            if (_currentTakerPanel != null)
            {
                _currentTakerPanel.RefreshPrice();
            }
        }

        /// <summary>
        /// Changes the current child's order in place and returns that same object. Every relayed
        /// action, and every conversion in setCureentTakerPanel, stamps ExecInst "S" and the
        /// account combo's text. It requires a current child.
        /// </summary>
        private IInquiryOrder getInquiryOrder()
        {
            string s = "S";
            this.InquiryOrder.ExecInst = s;
            this.InquiryOrder.TakerAccount = cbeAccount.Text;
            return this.InquiryOrder;

        }

        #endregion "End Button Event"

        /**
         * 外围事件
         * 
         */

        public event InquiryTakerEventHandler SubmitClicked;
        /// <summary>
        /// Each relay returns the subscriber's CheckResult. With several subscribers, a multicast
        /// delegate returns only the last one's result.
        /// </summary>
        public event InquiryTakerEventHandler AcceptClicked;
        public event InquiryTakerEventHandler StopClicked;
        public event InquiryTakerEventHandler RejectClicked;
        public event InquiryTakerEventHandler WithDrawClicked;
        public event ChangedStrDel ChangeTitle;
        /// <summary>
        /// Raised by newMsgReceiveDel with the current order's SubmitId after every incoming
        /// notification except OnWithDraw.
        /// </summary>
        public event NewMsgReceiveDel NewMsgReceive;
        /// <summary>
        /// Raised after each child swap in which a child ends up current, whether the type came
        /// from the combo or from assigning InquiryOrder.
        /// </summary>
        public event TradeTypeChangedDel TradeTypeChanged;

        /// <summary>
        /// The child's height is used when it is positive; a child reporting 0, or no child at all,
        /// falls back to this control's height. OrderWidth below follows the same rule.
        /// </summary>
        public int OrderHeight
        {
            get
            {
                if (null != _currentTakerPanel && _currentTakerPanel.OrderHeight > 0)
                {
                    return _currentTakerPanel.OrderHeight;
                }
                else
                {
                    return this.Height;
                }
            }
        }
        public int OrderWidth
        {
            get
            {
                if (null != _currentTakerPanel && _currentTakerPanel.OrderWidth > 0)
                {
                    return _currentTakerPanel.OrderWidth;
                }
                else
                {
                    return this.Width;
                }
            }
        }

        /// <summary>
        /// Returns "" when there is no child or the child's Pair is null or empty.
        /// </summary>
        public string Pair
        {
            get
            {
                if (null != _currentTakerPanel && !string.IsNullOrEmpty(_currentTakerPanel.Pair))
                {
                    return _currentTakerPanel.Pair;
                }
                else
                {
                    return "";
                }
            }
        }
     /// <summary>
     /// Raised by close() with the current order's SubmitId, after any stop request from
     /// takerPanel_Close.
     /// </summary>
     public event CloseDel Close;

     public event InquiryTakerEventHandler ExercisedClicked;
     public event InquiryTakerEventHandler ExpiryClicked;



    /// <summary>
    /// The Code must be written before the reference is dropped, since InquiryOrder returns null
    /// once _currentTakerPanel is null. The child's control is not removed from the host area here.
    /// Afterwards the status returns to its starting text and the selectors are enabled.
    /// </summary>
    public void Clear()
    {
        if (_currentTakerPanel != null)
        {
            if(this.InquiryOrder != null)
            {
                this.InquiryOrder.Code = "9503";
            }
            _currentTakerPanel.OnClose(this.InquiryOrder);
            _currentTakerPanel = null;
        }
        setStatus(ResourceUtil.GetValue("9500"));
        setEnable(true);
    }

    /// <summary>
    /// A plain stored value; this class never changes it on its own.
    /// </summary>
    public int Status
    {
        get
        {
            return status;
        }
        set
        {
            status = value;
        }
    }

    public void OnNew(IInquiryOrder inquiryOrder)
    {
        if (_currentTakerPanel != null)
        {
            // Shows the new-order status with its Gid and locks the selectors before the child
            // handles the order.
            setStatus(string.Format(ResourceUtil.GetValue("9522") + "(ID:{0})", inquiryOrder.Gid));
            setEnable(false);
            _currentTakerPanel.OnNew(inquiryOrder);
        }
        newMsgReceiveDel();
    }

    public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
    {
        if (_currentTakerPanel != null)
        {

            // Only tipsCode "9523" changes the status, formatted with no arguments. For every code
            // the selectors lock and the child gets the tip.
            if ("9523".Equals((tipsCode)))
                setStatus(string.Format(ResourceUtil.GetValue(tipsCode),Array.Empty<object>()));
            setEnable(false);
            _currentTakerPanel.OnTips(inquiryOrder,tipsCode);
        }
        newMsgReceiveDel();
    }

    //底层表格的Close事件
    private void close()
    {
        if (Close != null)
        {
          // Reads SubmitId from the current child's order, so a child must be current whenever
          // Close has subscribers.
          Close(this.InquiryOrder.SubmitId);
        }
    }

    private void newMsgReceiveDel()
    {
        if (NewMsgReceive != null)
        {
            // Also reads SubmitId through InquiryOrder, so it relies on a current child whenever
            // NewMsgReceive has subscribers.
            NewMsgReceive(this.InquiryOrder.SubmitId);
        }
    }

    private void changeTitle(string str)
    {
        if (ChangeTitle != null)
        {
            ChangeTitle(str);
        }
    }

    /// <summary>
    /// While isTradeType is true, the combo handler returns before changing anything. TradeType
    /// keeps the last type picked in the combo.
    /// </summary>
    private bool isTradeType = false; 
    private string TradeType = "FXSPOT/FXFWD";
    private void cbeTradeType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Height is captured before the child swap and written back after it, so the control keeps
        // its size whatever the new child does.
        int tmpHeight = this.Height;

        if (this.isTradeType)
            return;
        this.TradeType = this.cbeTradeType.Text;

        setCureentTakerPanel(this.cbeTradeType.Text);

        this.Height = tmpHeight;

    }

    //动态创建询价界面
    private void setCureentTakerPanel(string traderType)
    {
        // The host area is emptied before the search; if no child has this type, it stays empty
        // and _currentTakerPanel is unchanged. The first child with the exact SecurityType wins.
        this.panel.Controls.Clear();
        foreach (ITakerPanel takerPanel in TakerPanelList)
        {
            if (traderType == takerPanel.SecurityType)
            {
                // Only a real type change converts the order. The old child's order, stamped by
                // getInquiryOrder, is turned into the new type, given to the new child and
                // repriced. GenerateOrder returns null for types other than its three.
                if (_currentTakerPanel != null && _currentTakerPanel.SecurityType != traderType)
                {
                    IInquiryOrder inquiryOrder = this.GenerateOrder(traderType, this.getInquiryOrder());
                    takerPanel.InquiryOrder = inquiryOrder;
                    takerPanel.RefreshPrice();
                }
                else
                {
                    // With no current child, or the same type again, the child's own order is
                    // passed back to its OnExercised.
                    takerPanel.OnExercised(takerPanel.InquiryOrder);
                }
              _currentTakerPanel = takerPanel;
              // A child that is not a Control becomes current but is not shown.
              Control tmp=_currentTakerPanel as Control;
              if (tmp != null)
              {
                  tmp.Dock = DockStyle.Fill;
                  this.panel.Controls.Add(tmp);
                  Invalidate();
                  Refresh();
              }
              break;
            }
        }
        if (TradeTypeChanged != null && _currentTakerPanel != null)
        {
            TradeTypeChanged();
        }
    }
    //Generate a new Order When Trade type  changed
    private IInquiryOrder GenerateOrder(string tradeType, IInquiryOrder originOrder)
    {
        //产生新Order
        IInquiryOrder order = null;

        // Only these three target types give an order. Each has exactly one side, because the
        // mapping methods write NoSides[0]. Any other type returns null before any copying.
        if ("FXSPOT/FXFWD".Equals(tradeType))
        {
            order = new FXCSpotOrder()
            {
                NoSides = new List<NoSideSpot>() { new NoSideSpot() }
            };


        }
        else if ("NDF".Equals(tradeType))
        {
            order = new NDFOrder()
            {
                NoSides = new List<NoSideNDF>() { new NoSideNDF() }
            };


        }
        else if ("FXSWAP".Equals(tradeType))
        {
            order = new FXCSwapOrder()
            {
                NoSides = new List<NoSideSwap>() { new NoSideSwap() }
            };


        }
        else
        {
            return null;
        }

        //修正New Order的Property信息
        CopyBean(order, originOrder);

        // Runs after CopyBean, so it overwrites same-named fields with cross-mapped ones; a swap's
        // FarDate, for instance, becomes the single ValueDate.
        CorrectMaturityMonthYear(order, originOrder);

        // A failure while mapping prices is ignored, and the order keeps the fields set before it.
        // In the spot-to-NDF branch, .Value on a null nullable throws and ends the mapping at that
        // field.
        try
        {
            CorrectPrice(order, originOrder);
        }
        catch (Exception)
        {
        }

        return order;
    }

    //Correct the Price according to the origin Trade Type
    private void CorrectPrice(IInquiryOrder order, IInquiryOrder originOrder)
    {
        // Prices are mapped only into spot or NDF orders; a swap target gets only what CopyBean
        // copied. From a swap origin, the single leg takes the far-leg fields, those ending in 2,
        // while Spot and VolumeMargin come from the unsuffixed fields.
        if (order is FXCSpotOrder)
        {
            FXCSpotOrder current = (order as FXCSpotOrder);
            if (originOrder is NDFOrder)
            {
                NDFOrder origin = (originOrder as NDFOrder);

                current.NoSides[0].BidSpot = origin.NoSides[0].BidSpot;
                current.NoSides[0].BidForwardPoint = origin.NoSides[0].BidForwardPoint;
                current.NoSides[0].BidPrice = origin.NoSides[0].BidPrice;
                current.NoSides[0].BidVolumeMargin = origin.NoSides[0].BidVolumeMargin;
                current.NoSides[0].BidFwdSpread = origin.NoSides[0].BidFwdSpread;

                current.NoSides[0].AskSpot = origin.NoSides[0].AskSpot;
                current.NoSides[0].AskForwardPoint = origin.NoSides[0].AskForwardPoint;
                current.NoSides[0].AskPrice = origin.NoSides[0].AskPrice;
                current.NoSides[0].AskVolumeMargin = origin.NoSides[0].AskVolumeMargin;
                current.NoSides[0].AskFwdSpread = origin.NoSides[0].AskFwdSpread;

                current.NoSides[0].MKBidSpot = origin.NoSides[0].MKBidSpot;
                current.NoSides[0].MKBidForwardPoint = origin.NoSides[0].MKBidForwardPoint;
                current.NoSides[0].MKBidPrice = origin.NoSides[0].MKBidPrice;
                current.NoSides[0].MKBidVolumeMargin = origin.NoSides[0].MKBidVolumeMargin;
                current.NoSides[0].MKBidFwdSpread = origin.NoSides[0].MKBidFwdSpread;

                current.NoSides[0].MKAskSpot = origin.NoSides[0].MKAskSpot;
                current.NoSides[0].MKAskForwardPoint = origin.NoSides[0].MKAskForwardPoint;
                current.NoSides[0].MKAskPrice = origin.NoSides[0].MKAskPrice;
                current.NoSides[0].MKAskVolumeMargin = origin.NoSides[0].MKAskVolumeMargin;
                current.NoSides[0].MKAskFwdSpread = origin.NoSides[0].MKAskFwdSpread;
            }
            else if (originOrder is FXCSwapOrder)
            {
                FXCSwapOrder origin = (originOrder as FXCSwapOrder);
                current.NoSides[0].BidSpot = origin.NoSides[0].BidSpot;
                //使用Far的Point
                current.NoSides[0].BidForwardPoint = origin.NoSides[0].BidForwardPoint2;
                current.NoSides[0].BidPrice = origin.NoSides[0].BidPrice2;
                current.NoSides[0].BidVolumeMargin = origin.NoSides[0].BidVolumeMargin;
                current.NoSides[0].BidFwdSpread = origin.NoSides[0].BidFwdSpread2;

                current.NoSides[0].AskSpot = origin.NoSides[0].AskSpot;
                current.NoSides[0].AskForwardPoint = origin.NoSides[0].AskForwardPoint2;
                current.NoSides[0].AskPrice = origin.NoSides[0].AskPrice2;
                current.NoSides[0].AskVolumeMargin = origin.NoSides[0].AskVolumeMargin;
                current.NoSides[0].AskFwdSpread = origin.NoSides[0].AskFwdSpread2;

                current.NoSides[0].MKBidSpot = origin.NoSides[0].MKBidSpot;
                current.NoSides[0].MKBidForwardPoint = origin.NoSides[0].MKBidForwardPoint2;
                current.NoSides[0].MKBidPrice = origin.NoSides[0].MKBidPrice2;
                current.NoSides[0].MKBidVolumeMargin = origin.NoSides[0].MKBidVolumeMargin;
                current.NoSides[0].MKBidFwdSpread = origin.NoSides[0].MKBidFwdSpread2;

                current.NoSides[0].MKAskSpot = origin.NoSides[0].MKAskSpot;
                current.NoSides[0].MKAskForwardPoint = origin.NoSides[0].MKAskForwardPoint2;
                current.NoSides[0].MKAskPrice = origin.NoSides[0].MKAskPrice2;
                current.NoSides[0].MKAskVolumeMargin = origin.NoSides[0].MKAskVolumeMargin;
                current.NoSides[0].MKAskFwdSpread = origin.NoSides[0].MKAskFwdSpread2;
            }
        }
        else if (order is NDFOrder)
        {
            NDFOrder current = (order as NDFOrder);
            if (originOrder is FXCSpotOrder)
            {
                FXCSpotOrder origin = (originOrder as FXCSpotOrder);
                // The spot fields read here are nullable and need .Value, except FwdSpread and
                // VolumeMargin, which are assigned directly.
                current.NoSides[0].BidSpot = origin.NoSides[0].BidSpot.Value;
                current.NoSides[0].BidPrice = origin.NoSides[0].BidPrice.Value;
                current.NoSides[0].BidFwdSpread = origin.NoSides[0].BidFwdSpread;
                current.NoSides[0].BidForwardPoint = origin.NoSides[0].BidForwardPoint.Value;
                current.NoSides[0].BidVolumeMargin = origin.NoSides[0].BidVolumeMargin;

                current.NoSides[0].AskSpot = origin.NoSides[0].AskSpot.Value;
                current.NoSides[0].AskPrice = origin.NoSides[0].AskPrice.Value;
                current.NoSides[0].AskFwdSpread = origin.NoSides[0].AskFwdSpread;
                current.NoSides[0].AskForwardPoint = origin.NoSides[0].AskForwardPoint.Value;
                current.NoSides[0].AskVolumeMargin = origin.NoSides[0].AskVolumeMargin;

                current.NoSides[0].MKBidSpot = origin.NoSides[0].MKBidSpot.Value;
                current.NoSides[0].MKBidPrice = origin.NoSides[0].MKBidPrice.Value;
                current.NoSides[0].MKBidFwdSpread = origin.NoSides[0].MKBidFwdSpread;
                current.NoSides[0].MKBidForwardPoint = origin.NoSides[0].MKBidForwardPoint.Value;
                current.NoSides[0].MKBidVolumeMargin = origin.NoSides[0].MKBidVolumeMargin;

                current.NoSides[0].MKAskSpot = origin.NoSides[0].MKAskSpot.Value;
                current.NoSides[0].MKAskPrice = origin.NoSides[0].MKAskPrice.Value;
                current.NoSides[0].MKAskFwdSpread = origin.NoSides[0].MKAskFwdSpread;
                current.NoSides[0].MKAskForwardPoint = origin.NoSides[0].MKAskForwardPoint.Value;
                current.NoSides[0].MKAskVolumeMargin = origin.NoSides[0].MKAskVolumeMargin;

            }
            else if (originOrder is FXCSwapOrder)
            {
                FXCSwapOrder origin = (originOrder as FXCSwapOrder);
                current.NoSides[0].BidSpot = origin.NoSides[0].BidSpot;
                //使用Far的Point
                current.NoSides[0].BidForwardPoint = origin.NoSides[0].BidForwardPoint2;
                current.NoSides[0].BidPrice = origin.NoSides[0].BidPrice2;
                current.NoSides[0].BidVolumeMargin = origin.NoSides[0].BidVolumeMargin;
                current.NoSides[0].BidFwdSpread = origin.NoSides[0].BidFwdSpread2;

                current.NoSides[0].AskSpot = origin.NoSides[0].AskSpot;
                current.NoSides[0].AskForwardPoint = origin.NoSides[0].AskForwardPoint2;
                current.NoSides[0].AskPrice = origin.NoSides[0].AskPrice2;
                current.NoSides[0].AskVolumeMargin = origin.NoSides[0].AskVolumeMargin;
                current.NoSides[0].AskFwdSpread = origin.NoSides[0].AskFwdSpread2;

                current.NoSides[0].MKBidSpot = origin.NoSides[0].MKBidSpot;
                current.NoSides[0].MKBidForwardPoint = origin.NoSides[0].MKBidForwardPoint2;
                current.NoSides[0].MKBidPrice = origin.NoSides[0].MKBidPrice2;
                current.NoSides[0].MKBidVolumeMargin = origin.NoSides[0].MKBidVolumeMargin;
                current.NoSides[0].MKBidFwdSpread = origin.NoSides[0].MKBidFwdSpread2;

                current.NoSides[0].MKAskSpot = origin.NoSides[0].MKAskSpot;
                current.NoSides[0].MKAskForwardPoint = origin.NoSides[0].MKAskForwardPoint2;
                current.NoSides[0].MKAskPrice = origin.NoSides[0].MKAskPrice2;
                current.NoSides[0].MKAskVolumeMargin = origin.NoSides[0].MKAskVolumeMargin;
                current.NoSides[0].MKAskFwdSpread = origin.NoSides[0].MKAskFwdSpread2;
            }



        }
    }

    //修正新Order的Maturity Date属性
    private void CorrectMaturityMonthYear(IInquiryOrder order, IInquiryOrder originOrder)
    {
        // Into spot or NDF, a swap origin gives its far tenor and far date as the single value
        // date and its near amounts as Amount1 and Amount2. Spot and NDF map onto each other field
        // for field.
        if (order is FXCSpotOrder)
        {
            FXCSpotOrder current = (order as FXCSpotOrder);
            if (originOrder is NDFOrder)
            {
                NDFOrder origin = (originOrder as NDFOrder);
                current.NoSides[0].ValueDateTenor = origin.NoSides[0].ValueDateTenor;
                current.NoSides[0].ValueDate = origin.NoSides[0].ValueDate;
                current.NoSides[0].SpotDate = origin.NoSides[0].SpotDate;
                current.NoSides[0].DealCCY = origin.NoSides[0].DealCCY;
                current.NoSides[0].Amount1 = origin.NoSides[0].Amount1;
                current.NoSides[0].Amount2 = origin.NoSides[0].Amount2;
            }
            else if (originOrder is FXCSwapOrder)
            {
                FXCSwapOrder origin = (originOrder as FXCSwapOrder);
                current.NoSides[0].ValueDateTenor = origin.NoSides[0].FarDateTenor;
                current.NoSides[0].ValueDate = origin.NoSides[0].FarDate;
                current.NoSides[0].SpotDate = origin.NoSides[0].SpotDate;
                current.NoSides[0].DealCCY = origin.NoSides[0].DealCCY;
                current.NoSides[0].Amount1 = origin.NoSides[0].NearAmount1;
                current.NoSides[0].Amount2 = origin.NoSides[0].NearAmount2;
            }
        }
        else if (order is NDFOrder)
        {
            NDFOrder current = (order as NDFOrder);
            if (originOrder is FXCSpotOrder)
            {
                FXCSpotOrder origin = (originOrder as FXCSpotOrder);
                current.NoSides[0].ValueDateTenor = origin.NoSides[0].ValueDateTenor;
                current.NoSides[0].ValueDate = origin.NoSides[0].ValueDate;
                current.NoSides[0].SpotDate = origin.NoSides[0].SpotDate;
                current.NoSides[0].DealCCY = origin.NoSides[0].DealCCY;
                current.NoSides[0].Amount1 = origin.NoSides[0].Amount1;
                current.NoSides[0].Amount2 = origin.NoSides[0].Amount2;
            }
            else if (originOrder is FXCSwapOrder)
            {
                FXCSwapOrder origin = (originOrder as FXCSwapOrder);
                current.NoSides[0].ValueDateTenor = origin.NoSides[0].FarDateTenor;
                current.NoSides[0].ValueDate = origin.NoSides[0].FarDate;
                current.NoSides[0].SpotDate = origin.NoSides[0].SpotDate;
                current.NoSides[0].DealCCY = origin.NoSides[0].DealCCY;
                current.NoSides[0].Amount1 = origin.NoSides[0].NearAmount1;
                current.NoSides[0].Amount2 = origin.NoSides[0].NearAmount2;
            }
        }
        else if (order is FXCSwapOrder)
        {
            FXCSwapOrder current = (order as FXCSwapOrder);
            if (originOrder is FXCSpotOrder)
            {
                FXCSpotOrder origin = (originOrder as FXCSpotOrder);
                // The two swap legs are built only when the spot tenor is not "SPOT". A "1M" spot
                // gives a near leg at SPOT on SpotDate and a far leg at 1M on ValueDate. A "SPOT"
                // tenor leaves both legs' dates as CopyBean left them, while the currency and
                // amounts are still copied.
                if (origin.NoSides[0].ValueDateTenor != "SPOT")
                {
                    current.NoSides[0].NearDateTenor = "SPOT";
                    current.NoSides[0].NearDate = origin.NoSides[0].SpotDate;
                    current.NoSides[0].FarDateTenor = origin.NoSides[0].ValueDateTenor;
                    current.NoSides[0].FarDate = origin.NoSides[0].ValueDate;
                    current.NoSides[0].SpotDate = origin.NoSides[0].SpotDate;
                }
                current.NoSides[0].DealCCY = origin.NoSides[0].DealCCY;
                current.NoSides[0].NearAmount1 = origin.NoSides[0].Amount1;
                current.NoSides[0].NearAmount2 = origin.NoSides[0].Amount2;
            }
            else if (originOrder is NDFOrder)
            {
                NDFOrder origin = (originOrder as NDFOrder);
                // From an NDF origin the legs are always built this way, with no check on its
                // tenor.
                current.NoSides[0].NearDateTenor = "SPOT";
                current.NoSides[0].NearDate = origin.NoSides[0].SpotDate;
                current.NoSides[0].FarDateTenor = origin.NoSides[0].ValueDateTenor;
                current.NoSides[0].FarDate = origin.NoSides[0].ValueDate;
                current.NoSides[0].SpotDate = origin.NoSides[0].SpotDate;
                current.NoSides[0].DealCCY = origin.NoSides[0].DealCCY;
                current.NoSides[0].NearAmount1 = origin.NoSides[0].Amount1;
                current.NoSides[0].NearAmount2 = origin.NoSides[0].Amount2;
            }
        }
    }

    //将一个bean拷贝为另一个Bean
    private void CopyBean(object current, object origin)
    {
        // Walks the origin's public properties. A non-null value goes to the property with the
        // same name and the same type, but only if it has a setter; SecurityType is skipped so the
        // new order keeps its own type. Single throws when there is no match or more than one;
        // that is caught per property, logged, and the loop goes on.
        System.Reflection.PropertyInfo[] originProperties = origin.GetType().GetProperties();
        System.Reflection.PropertyInfo[] currentProperties = current.GetType().GetProperties();

        foreach (System.Reflection.PropertyInfo originProp in originProperties)
        {
            try
            {
                if (!originProp.PropertyType.IsGenericType)
                {
                    object value = originProp.GetGetMethod().Invoke(origin, null);
                    if (value != null && !"SecurityType".Equals(originProp.Name))
                    {
                        System.Reflection.PropertyInfo currentProp = currentProperties.Single(obj => obj.Name.Equals(originProp.Name) && obj.PropertyType.Equals(originProp.PropertyType));
                        System.Reflection.MethodInfo setMethod = currentProp.GetSetMethod();

                        if (setMethod != null)
                        {
                            setMethod.Invoke(current, new object[] { value });
                        }
                    }
                }
                else
                {
                    // A generic property counts as a list only if it implements an interface named
                    // exactly "IList"; otherwise both lists stay null. Nullable<T> is generic but
                    // not a list, so indexing throws, the warning is logged, and nullable
                    // properties are never copied by this method.
                    System.Collections.IList originValues = null;
                    System.Collections.IList currentValues = null;
                    if (originProp.PropertyType.GetInterfaces().Count(tt => "IList".Equals(tt.Name)) > 0)
                    {
                        originValues = (System.Collections.IList)originProp.GetGetMethod().Invoke(origin, null);
                        System.Reflection.PropertyInfo currentListProp = currentProperties.First(obj => obj.Name.Equals(originProp.Name));
                        currentValues = (System.Collections.IList)currentListProp.GetGetMethod().Invoke(current, null);
                    }
                    // Only element 0 is copied, recursively, e.g. the one NoSideSpot into the new
                    // NoSideNDF; an empty list throws and is logged.
                    CopyBean(currentValues[0], originValues[0]);
                }
            }
            catch (Exception)
            {
                // A failure on one property is logged and skipped, so the copy goes on with the
                // properties that remain.
                LogHelper.Warn("Catch Exception during Copy Bean");
            }

        }
    }
    #region 打印小票
    private void tsbPrint_Click(object sender, EventArgs e)
    {
    }
    #endregion
}
}
