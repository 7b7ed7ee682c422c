/*
 * Wraps one dealer-side maker panel control with a status label, a summary list and a row of
 * buttons, and keeps the current order in the wrapped panel rather than in this control. Each
 * button except 最新 passes the order to its event's handler through Raise, and a result code of
 * "0000" is the only one taken as success. The On methods set the status line. Close, reject and
 * complete also call end, which sets Ended and disables the panel and every button. OnPickup
 * enables them again. Status lines are set on the UI thread, and each one also raises
 * NewMsgReceive with the order's Gid.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Maker
{
    /// <summary>
    /// 响应页面外框: one inquiry on the dealer's side, around the maker panel of its SecurityType (as TakerPanel is
    /// around a taker panel). The panel prices the order; the buttons send it: 报价 (the panel's price, after
    /// ValidateValues and changeTitlePrice), 成交, 挂单, 拒绝 and 关闭. The On methods show what the taker or the
    /// server did.
    /// </summary>
    public class MakerPanel : DevExpress.XtraEditors.XtraUserControl, IInquiryMaker
    {
        /// <summary>
        /// The wrapped panel; InquiryOrder, DealSummary, the enable state and the size hints are
        /// all read from it.
        /// </summary>
        private IMakerPanel makerPanel;
        private Label lcMsg = new Label();
        private ListBox lbSummary = new ListBox();
        private FlowLayoutPanel buttons = new FlowLayoutPanel();
        private Button btnLastest, btnSendPrice, btnAccept, btnHold, btnWithdraw, btnStop;
        private int status;
        private delegate void SimpleStr(string str);

        public MakerPanel(IMakerPanel makerPanel)
        {
            this.makerPanel = makerPanel;
            // The panel must also be a Control, or this cast throws.
            Control panel = (Control)makerPanel;
            panel.Dock = DockStyle.Fill;
            lcMsg.Dock = DockStyle.Top;
            lcMsg.Height = 22;
            lbSummary.Dock = DockStyle.Right;
            lbSummary.Width = 260;
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 34;
            // The summary is rebuilt from DealSummary, so it is refreshed after Lastest may have
            // changed it.
            btnLastest = AddButton("最新", delegate { makerPanel.Lastest(); ShowSummary(); });
            btnSendPrice = AddButton("报价", delegate { SendPrice(); });
            btnAccept = AddButton("成交", delegate { Raise(AcceptClicked, "成交"); });
            btnHold = AddButton("挂单", delegate { Raise(HoldClicked, "挂单"); });
            btnWithdraw = AddButton("拒绝", delegate { Raise(WithdrawClicked, "拒绝"); });
            btnStop = AddButton("关闭", delegate { Raise(StopClicked, "关闭"); });
            // The Fill panel is added first so WinForms docks it last, into the space the summary,
            // label and buttons leave.
            Controls.Add(panel);
            Controls.Add(lbSummary);
            Controls.Add(lcMsg);
            Controls.Add(buttons);
            // the panel keeps its title only while someone listens (changeTitlePrice builds on it)
            makerPanel.ChangeTitle += str => { if (ChangeTitle != null) ChangeTitle(str); };
            Dock = DockStyle.Fill;
        }

        private Button AddButton(string text, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            buttons.Controls.Add(button);
            return button;
        }

        /// <summary>The maker panel inside.</summary>
        public IMakerPanel Panel
        {
            get { return makerPanel; }
        }

        public IInquiryOrder InquiryOrder
        {
            get { return makerPanel.InquiryOrder; }
            set
            {
                makerPanel.InquiryOrder = value;
                // The summary depends on the order, so it is rebuilt whenever the order is
                // replaced.
                ShowSummary();
            }
        }

        private void SendPrice()
        {
            // An invalid entry stops here, with no title change and no event. The title is set
            // before the event so it carries the price being sent.
            if (!makerPanel.ValidateValues(true)) return;
            makerPanel.changeTitlePrice();
            if (Raise(SendPriceClicked, "报价"))
            {
                // On success this line replaces the status that Raise just wrote, adding the
                // order's Price.
                setStatus("已报价 " + InquiryOrder.Price + " (ID:" + InquiryOrder.Gid + ")");
            }
            ShowSummary();
        }

        /// <summary>Raises a button's event with the order; false when nobody handles it or the send fails (the reason is shown).</summary>
        private bool Raise(InquiryMakerEventHandler handler, string what)
        {
            // With no subscriber or no order, this returns false and leaves the status line as it
            // was.
            if (handler == null || InquiryOrder == null) return false;
            CheckResult result = handler(this, InquiryOrder);
            // Any other code fails. For example, Code "E01" with Comment "x" shows "成交: E01:x",
            // and a null result shows "成交: ".
            if (result == null || result.Code != "0000")
            {
                setStatus(what + ": " + (result == null ? "" : result.Code + ":" + result.Comment));
                return false;
            }
            setStatus(what + " (ID:" + InquiryOrder.Gid + ")");
            return true;
        }

        private void ShowSummary()
        {
            lbSummary.Items.Clear();
            if (makerPanel.DealSummary != null)
                lbSummary.Items.AddRange(makerPanel.DealSummary.Select(r => r.ToString()).ToArray());
        }

        private void setStatus(string str)
        {
            // Invoke blocks until the UI thread has set the text, so a later status line from the
            // same thread cannot appear before this one.
            if (InvokeRequired)
            {
                Invoke(new SimpleStr(setStatus), str);
                return;
            }
            lcMsg.Text = str;
            // Listeners learn only which Gid has news, and only once an order is set.
            if (NewMsgReceive != null && InquiryOrder != null)
                NewMsgReceive(InquiryOrder.Gid);
        }

        /// <summary>The request ended: nothing more can be sent for it.</summary>
        private void end(string str)
        {
            if (InvokeRequired)
            {
                Invoke(new SimpleStr(end), str);
                return;
            }
            setStatus(str);
            // Ended is set before the controls are disabled; MakerForm's chooser reads it to keep
            // an ended panel in place.
            Ended = true;
            makerPanel.SetEnable(false);
            btnLastest.Enabled = btnSendPrice.Enabled = btnAccept.Enabled = btnHold.Enabled = btnWithdraw.Enabled = btnStop.Enabled = false;
        }

        public void OnHold(IInquiryOrder inquiryOrder)
        {
            // A hold does not end the request: the buttons stay enabled.
            setStatus("已挂单 (ID:" + inquiryOrder.Gid + ")");
        }

        public void OnClose(IInquiryOrder inquiryOrder)
        {
            // A Withdraw action means the taker withdrew the request; any other action is shown as
            // closed.
            end((inquiryOrder.Action == InquiryOrderAction.Withdraw ? "询价方已撤回" : "已关闭") + " (ID:" + inquiryOrder.Gid + ")");
        }

        public void OnReject(IInquiryOrder inquiryOrder)
        {
            end("已拒绝 (ID:" + inquiryOrder.Gid + ")");
        }

        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            end("已成交 " + inquiryOrder.Price + " (ID:" + inquiryOrder.Gid + ")");
        }

        /// <summary>Picked up (again, when the taker asks anew): the dealer can price it.</summary>
        public void OnPickup(IInquiryOrder inquiryOrder)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<IInquiryOrder>(OnPickup), inquiryOrder);
                return;
            }
            // Reverses what end disabled, so a request the taker asks for again can be priced.
            makerPanel.SetEnable(true);
            btnLastest.Enabled = btnSendPrice.Enabled = btnAccept.Enabled = btnHold.Enabled = btnWithdraw.Enabled = btnStop.Enabled = true;
            setStatus("已拿起 (ID:" + inquiryOrder.Gid + ")");
        }

        public event InquiryMakerEventHandler SendPriceClicked;
        public event InquiryMakerEventHandler AcceptClicked;
        public event InquiryMakerEventHandler HoldClicked;
        public event InquiryMakerEventHandler WithdrawClicked;
        public event InquiryMakerEventHandler StopClicked;
        public event ChangedStrDel ChangeTitle;
        public event NewMsgReceiveDel NewMsgReceive;

        public int OrderHeight
        {
            // A panel reporting 0 or less falls back to this control's own height; OrderWidth does
            // the same with the width.
            get { return makerPanel.OrderHeight > 0 ? makerPanel.OrderHeight : Height; }
        }

        public int OrderWidth
        {
            get { return makerPanel.OrderWidth > 0 ? makerPanel.OrderWidth : Width; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public string fromChace { get; set; }

        /// <summary>The request ended (dealt, rejected or closed): nothing more can be sent for it.</summary>
        public bool Ended { get; private set; }
    }
}
