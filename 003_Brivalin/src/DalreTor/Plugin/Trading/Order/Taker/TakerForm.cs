/*
 * Shows each open inquiry ticket as a tab in one window, each tab holding a panel taken from
 * TakerPanelPool that stays registered with InquiryOrderHandler while the tab lives. Tabs are kept
 * in dic under the order's SubmitId, so a second ticket with the same id is refused. Adding a
 * ticket takes a panel from the pool, gives it the order, registers it, subscribes to its events
 * and shows the window; removing a ticket undoes these steps and returns the panel to the pool.
 * When the user closes the window, the close is cancelled, every tab is released and the form is
 * hidden so it can be used again. The public methods call themselves again through Invoke when
 * used off the UI thread, so panels and handlers may call them from other threads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using System.Resources;
using Brivalin.DalreTor.Plugin.Trading.Order.Handler;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.Quariro.Utils.UI.Dialog;



namespace Brivalin.DalreTor.Plugin.Trading.Order.Taker
{
    public partial class TakerForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Maps an order's SubmitId to its tab page; the panel sits at Controls[0] of that page.
        /// This is the only record of which tabs are open.
        /// </summary>
        private Dictionary<string,DevExpress.XtraTab.XtraTabPage> dic = new Dictionary<string, DevExpress.XtraTab.XtraTabPage>(); 

        /// <summary>
        /// Header colour of a fresh tab page, captured in AddTakerPanel; SelectedPageChanged
        /// restores it to clear the new-message highlight.
        /// </summary>
        Color xtcHeaderBackColorDefault;
        public TakerPanel TakerPanel { get; set; }
        public InquiryOrderHandler InquiryOrderHandler { get; set; }
        public TakerPanelPool TakerPanelPool { get; set; }
        public TakerForm()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// A new ticket the window opens with once shown (the shell's entry of a kind of ticket gives an
        /// empty order of its kind).
        /// </summary>
        public IOrder NewOrder { get; set; }

        /// <summary>
        /// TakerPanelPool must be set before this is called. With a NewOrder set, the ticket is
        /// only added once the form is shown, so the panel goes into a window that already has a
        /// handle.
        /// </summary>
        public void Initialize()
        {
            TakerPanelPool.Initialize();
            if (NewOrder != null)
            {
                this.Shown += delegate
                {
                    AddTakerPanel(NewOrder);
                    // a new ticket starts from the market price of its pair
                    TakerPanel takerModel = this.xtcTakerPanel.SelectedTabPage == null ? null : this.xtcTakerPanel.SelectedTabPage.Controls[0] as TakerPanel;
                    if (takerModel != null) takerModel.RefreshPrice();
                };
            }
        }

        private void TakerPanel_ChangeTitle(string str)
        {
                setTitle(str);
        }

        private void setTitle(string str)
        {
            if (this.InvokeRequired)
            {
                SimpleStr s = new SimpleStr(setTitle);
                this.Invoke(s, new object[] { str });
            }
            else
            {
                this.Text = str;
            }
        }

        /// <summary>
        /// The close is always cancelled, so the form is never disposed. res ends false, and the
        /// form is hidden through the new Close(), when no tab is open or when every checked tab is
        /// finished, new, from the deal log or without an order.
        /// </summary>
        private void TakerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            bool res= true;
            if (dic == null || dic.Count == 0)
            {
                res = false;
            }          
                // One OK in the confirmation stops the loop and closes every tab, including trades
                // still in progress on tabs not yet checked; Cancel keeps res true and stops the
                // loop, so the form stays open.
                foreach (KeyValuePair<string, DevExpress.XtraTab.XtraTabPage> item in dic)            
                {
                    TakerPanel takerModel = item.Value.Controls[0] as TakerPanel;                                   
                    if (takerModel != null )
                    {                      
                        if(takerModel.InquiryOrder ==null)
                         {
                        res=false;
                        }
                        else if (takerModel.InquiryOrder.Action.Equals(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Reject) ||
                            takerModel.InquiryOrder.Action.Equals(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Complete) ||
                            takerModel.InquiryOrder.Action.Equals(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close) ||
                            takerModel.InquiryOrder.Action.Equals(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Exercised) ||
                            takerModel.InquiryOrder.Action.Equals(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Expiry) ||
                            takerModel.InquiryOrder.Action.Equals(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.New) ||
                            "Y".Equals(takerModel.InquiryOrder.IsFromDealLog))
                        {
                            res = false;
                        }
                        else
                        {
                            DialogResult confirmResult = System.Windows.Forms.MessageBox.Show("交易正在进行中,确定是否要关闭?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            if (confirmResult.Equals(DialogResult.OK))
                            {
                                res = false;
                                break;
                            }
                            else
                            {
                                res = true;
                                break;
                            }
                        }
                    }		
                }

            // With no tabs open, one pool slot is given back as the window goes away.
            // AddTakerPanel does the same when it is refused and no tab is open.
            if (dic.Count == 0)
            {
                this.TakerPanelPool.CloseOneTakerPanel();
            }

            if (res==false)
            {
                Close();
            }
        }

        /// <summary>
        /// Hides 'Form.Close', so calls inside this class release the tabs and hide the window
        /// instead of closing it. A ticket that is not in a final state, not new and not from the
        /// deal log is first told to close through TakerFromClose.
        /// </summary>
        public new void Close()
        {
            if (this.InvokeRequired)
            {      
                Simple s = new Simple(Close);
                this.Invoke(s, null);
            }
            else
            {
                foreach (KeyValuePair<string, DevExpress.XtraTab.XtraTabPage> item in dic)
                {
                    // Each release must unregister, detach and free in the same order as
                    // RemoveTakerPanel, so the pool gets back a panel with no links to this form.
                    IInquiryTaker taker = (IInquiryTaker)item.Value.Controls[0];
                    if (!taker.InquiryOrder.Action.Equals(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Reject) &&
                    !taker.InquiryOrder.Action.Equals(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Complete) &&
                    !taker.InquiryOrder.Action.Equals(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close) &&
                    !taker.InquiryOrder.Action.Equals(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Exercised) &&
                    !taker.InquiryOrder.Action.Equals(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Expiry) &&
                    !taker.InquiryOrder.Action.Equals(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.New)&&
                    !"Y".Equals(taker.InquiryOrder.IsFromDealLog)
                 
                    )
                    {
                                    TakerPanel takerModel = item.Value.Controls[0] as TakerPanel;
                                    takerModel.TakerFromClose();
                    }
                       
                    // Unregistered while the taker still holds its order (freeing clears it).
                    InquiryOrderHandler.UnRegisterTaker(taker);
                    DetachTakerPanel(taker);
                    this.TakerPanelPool.freeTakerPanel(taker);
                }
                // The map and the tab pages are cleared together, so they stay in step for the
                // next AddTakerPanel after Show.
                dic.Clear();
                this.xtcTakerPanel.TabPages.Clear();
                this.xtcTakerPanel.Refresh();
                // Paired with Show, which puts the window back in the taskbar.
                this.ShowInTaskbar = false;
                this.Hide();
            }
           
        }

        /// <summary>
        /// Ignores a null order. A ticket is refused, with a message, when its SubmitId already has
        /// a tab or when the pool has no free panel. An order that is not an IInquiryOrder adds no
        /// tab.
        /// </summary>
        public void AddTakerPanel(IOrder order)
        {
            if (this.InvokeRequired)
            {   
                AddTakerPanelDel a = new AddTakerPanelDel(AddTakerPanel);
                this.Invoke(a, new object[] { order });
            }
            else
            {
                if (order == null) return;

                if (!string.IsNullOrEmpty(order.SubmitId) && dic.ContainsKey(order.SubmitId))
                {
                    MsgBox.InfoMsgBox(this, "已存在ID为 " + order.Gid + " 的交易单，请先关闭该交易单");
                    return;
                }

                DevExpress.XtraTab.XtraTabPage newTabPage = new DevExpress.XtraTab.XtraTabPage();
                // Each new page reads the same default colour, so overwriting the field here keeps
                // it valid for every tab.
                xtcHeaderBackColorDefault = newTabPage.Appearance.Header.BackColor;

                IInquiryTaker takerModel = TakerPanelPool.getAvailableTakerPanel();
                if (takerModel == null)
                {
                    MsgBox.InfoMsgBox(this, "已超过系统允许的最大交易单个数[" + this.TakerPanelPool.Num.ToString() + "],请关闭一些");
                    // A refused first ticket leaves an empty window, so the pool slot is released
                    // here, as in FormClosing.
                    if(this.xtcTakerPanel.TabPages.Count==0)
                    {
                        TakerPanelPool.CloseOneTakerPanel();
                    }
                }
                else                                                  
                {
                    IInquiryOrder o1 = order as IInquiryOrder;
                    if (o1 != null)
                    {
                        try
                        {
                            // The panel may throw while taking the order; it is then returned to
                            // the pool before it is registered or subscribed, so nothing else has
                            // to be undone.
                            takerModel.InquiryOrder = o1;                          
                        }
                        catch (Exception e)
                        {
                            Brivalin.Common.LogHelper.Error("taker form exception:" + e);
                            TakerPanelPool.freeTakerPanel(takerModel);
                            return;
                        }
                                                
                        InquiryOrderHandler.RegisterTaker(takerModel);       
                        newTabPage.Text = takerModel.InquiryOrder.Symbol;                        
                        takerModel.ChangeTitle += new ChangedStrDel(takerPanel_ChangeTitle);
                        takerModel.NewMsgReceive += new NewMsgReceiveDel(takerPanel_NewMsgReceive);
                        takerModel.Close += new CloseDel(takerPanel_Close);
                        takerModel.TradeTypeChanged += new TradeTypeChangedDel(takerPanel_TradeTypeChanged);
                        
                        // The form takes its size from the panel most recently added, so every tab
                        // shares the latest panel's size.
                        this.Height = takerModel.OrderHeight;
                        this.Width = takerModel.OrderWidth;
                        
                        XtpAddControl(newTabPage, takerModel as Control);                        
                        xtcTakerPanel.TabPages.Add(newTabPage);          
                        // The key comes from the order the panel holds, which is the same key used
                        // by takerPanel_Close, NewMsgReceive and RemoveTakerPanel.
                        dic.Add(takerModel.InquiryOrder.SubmitId, newTabPage);
                        xtcTakerPanel.SelectedTabPage = newTabPage;
                        this.Show();
                    }
                }  
            }          
        }

        /// <summary>
        /// A pooled panel goes to other ticket windows later: it stops reporting to this one.
        /// </summary>
        private void DetachTakerPanel(IInquiryTaker takerModel)
        {
            takerModel.ChangeTitle -= takerPanel_ChangeTitle;
            takerModel.NewMsgReceive -= takerPanel_NewMsgReceive;
            takerModel.Close -= takerPanel_Close;
            takerModel.TradeTypeChanged -= takerPanel_TradeTypeChanged;
        }

        /// <summary>
        /// Re-runs the selection handler, which sets the window and tab titles again for the
        /// selected panel.
        /// </summary>
        void takerPanel_TradeTypeChanged()
        {
            xtcTakerPanel_SelectedPageChanged(null,null);
        }

        /// <summary>
        /// A panel asking to close itself removes its own tab; if that was the last tab, the window
        /// is hidden as well.
        /// </summary>
        void takerPanel_Close(string submitIdd)
        {
            RemoveTakerPanel(submitIdd);
        }

        void takerPanel_NewMsgReceive(string submitId)
        {
            if (this.InvokeRequired)
            {
                SimpleStr s = new SimpleStr(takerPanel_NewMsgReceive); 
                this.Invoke(s, new object[] { submitId });
            }
            else
            {
                // An empty id, or one with no tab, is ignored.
                if (string.IsNullOrEmpty(submitId)) return;
                if (dic.ContainsKey(submitId))
                {
                    DevExpress.XtraTab.XtraTabPage page = dic[submitId];
                    // Only tabs in the background are marked with the highlight colour; selecting
                    // such a tab resets its colour in xtcTakerPanel_SelectedPageChanged.
                    if (this.xtcTakerPanel.SelectedTabPage != page)
                    {       
                        page.Appearance.Header.BackColor = Color.FromArgb(247, 138, 9);
                    }
                }
            }
        }

        /// <summary>
        /// Hides 'Form.Show' so that a window that was minimised or hidden by Close comes back
        /// restored, in front and in the taskbar.
        /// </summary>
        public new void Show()
        {
            if (this.InvokeRequired)
            {       
                Simple s = new Simple(Show);
                this.Invoke(s, null);
            }
            else
            {
                base.Show();
                this.WindowState = FormWindowState.Normal;
                this.BringToFront();
                this.ShowInTaskbar = true;
            }
        }

        #region delegate

        /// <summary>
        /// Signatures used to call these methods again on the UI thread through Invoke.
        /// </summary>
        private delegate void AddControlDel(DevExpress.XtraTab.XtraTabPage xtp, Control o);
        private delegate void AddTakerPanelDel(IOrder order);
        private delegate void Simple();
        private delegate void SimpleStr(string str);

        /// <summary>
        /// The control fills the page, so the panel resizes with the tab.
        /// </summary>
        private void XtpAddControl(DevExpress.XtraTab.XtraTabPage xtp, Control o)
        {
            if (this.InvokeRequired)
            {                
                AddControlDel a = new AddControlDel(XtpAddControl);
                this.Invoke(a, new object[] { xtp, o });
            }
            else
            {
                o.Dock = DockStyle.Fill;
                xtp.Controls.Add(o);
            }
        }


        public void RemoveTakerPanel(string submitId)
        {
            if (this.InvokeRequired)
            {
                SimpleStr s = new SimpleStr(RemoveTakerPanel);
                this.Invoke(s,new object[]{submitId});
            }
            else
            {
                if (!string.IsNullOrEmpty(submitId) && dic.ContainsKey(submitId))
                {
                    // The taker is unregistered while it still holds its order, then goes back
                    // to the pool (which clears it) before the page is removed. Removing the
                    // final tab hides the whole form through Close().
                    IInquiryTaker taker = dic[submitId].Controls[0] as IInquiryTaker;
                    InquiryOrderHandler.UnRegisterTaker(taker);
                    DetachTakerPanel(taker);
                    TakerPanelPool.freeTakerPanel(taker);       
                    this.xtcTakerPanel.TabPages.Remove(dic[submitId]);
                    dic.Remove(submitId);
                }
                 // Runs even when the id was unknown, so calling this with any id while no tab is
                 // open hides the window.
                 this.xtcTakerPanel.Refresh();
                if (dic.Count <= 0)
                {
                    this.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// The string "1" does not become a title: it makes the form read the title again from the
        /// selected panel. Any other string is shown as the window title.
        /// </summary>
        private void takerPanel_ChangeTitle(string str)
        {
            if (str != "1")
            {
                SetTitle(str);
            }
            else
            {
                this.xtcTakerPanel_SelectedPageChanged(null, null);
            }
          
        }

        /// <summary>
        /// Unlike setTitle, this also sets the selected tab's header to that panel's Pair. On
        /// creation the header shows the order's Symbol instead.
        /// </summary>
        public void SetTitle(string title)
        {
            if (this.InvokeRequired)
            {
                SimpleStr s = new SimpleStr(SetTitle);
                this.Invoke(s, new object[] { title });
            }
            else
            {
                this.Text = title;
                if (this.xtcTakerPanel.SelectedTabPage != null)
                {
                    TakerPanel takerModel = this.xtcTakerPanel.SelectedTabPage.Controls[0] as TakerPanel;
                    if (takerModel != null)
                    {
                        this.xtcTakerPanel.SelectedTabPage.Text = takerModel.Pair;
                    }
                }
            }
        }

        /// <summary>
        /// The close button acts on the selected tab, found through the SubmitId of its panel's
        /// order.
        /// </summary>
        private void xtcTakerPanel_CloseButtonClick(object sender, EventArgs e)
        {
            if (this.xtcTakerPanel.SelectedTabPage != null)
            {
                TakerPanel takerModel = this.xtcTakerPanel.SelectedTabPage.Controls[0] as TakerPanel;
                this.RemoveTakerPanel(takerModel.InquiryOrder.SubmitId);               
            }
        }

        /// <summary>
        /// Also called with null arguments by the title and trade-type handlers, so it uses only
        /// the current selection and ignores both arguments.
        /// </summary>
        private void xtcTakerPanel_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (this.xtcTakerPanel.SelectedTabPage != null)
            {
                TakerPanel takerModel = this.xtcTakerPanel.SelectedTabPage.Controls[0] as TakerPanel;
                if (takerModel != null)
                {
                    SetTitle(takerModel.Title);                   
                }
                // Clears any new-message highlight once the tab is shown.
                this.xtcTakerPanel.SelectedTabPage.Appearance.Header.BackColor = xtcHeaderBackColorDefault;
            }
        }
    }
}
