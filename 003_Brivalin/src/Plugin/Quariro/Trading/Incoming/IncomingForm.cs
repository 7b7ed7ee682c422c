/*
 * Keeps a hidden, topmost window that lists inquiry orders waiting for pick-up, keyed by each
 * order's Gid. Setting InquiryOrderHandler hands the form to that handler through
 * RegisterIncoming. OnNewDeal, OnHold, OnPickup and OnClose each move onto the UI thread with
 * Invoke before they touch the dictionary and the list behind the grid. A new or held order adds
 * or updates a row and shows the window, while a picked-up or closed order removes its row and
 * hides the window once the list is empty. Double-clicking a row or pressing Pick Up raises
 * PickupClicked with that row's order, and Show and Close hide the Form methods of the same name,
 * so the window is shown and hidden rather than disposed.
 */
using Brivalin.Common;
using Brivalin.YG.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.Handler;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using DevExpress.LookAndFeel;

using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Frame.Handler;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.Plugin.Quariro.Trading.Incoming
{
    public partial class IncomingForm : DevExpress.XtraEditors.XtraForm, IIncoming
    {
        /// <summary>
        /// Holds the order last chosen by double-click or Pick Up, and is read and written through
        /// the InquiryOrder property.
        /// </summary>
        private IInquiryOrder inquiryOrder = null;

        /// <summary>
        /// Indexes the items of lt by Gid, so a repeated Gid updates its existing row instead of
        /// adding a second one; every add and remove below changes both collections together.
        /// </summary>
        private Dictionary<string, IncomingPo> dic = new Dictionary<string, IncomingPo>();

        /// <summary>
        /// Backs the grid in arrival order, and grid rows map back to it through their data-source
        /// index.
        /// </summary>
        private IList<IncomingPo> lt = new List<IncomingPo>();

        public IncomingForm()
        {
            InitializeComponent();
            this.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            // Applies the current skin once at start-up, because StyleChanged fires only on later
            // skin changes.
            this.LookAndFeel_StyleChanged(null, null);
            gcIncomingDeals.MouseDoubleClick += new MouseEventHandler(gcIncomingDeals_MouseDoubleClick);
            // This call binds to the class's own Close, which empties both collections and hides
            // the form, so the window (already at zero opacity from the designer) stays hidden
            // until the first deal arrives.
            Close();
        }

        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            // Falls back to the engaging color, so the "engaging" test below assigns the same
            // value again and only a "blushful" skin name (case-insensitive) changes it. For
            // example, "Blushful Dark" gets the blushful selection color and dark rows.
            var color = PublicConsts.EngagingBaseColor;
            if (LookAndFeel.ActiveSkinName.ToLower().Contains("engaging"))
            {
                color = PublicConsts.EngagingBaseColor;
            }
            if (LookAndFeel.ActiveSkinName.ToLower().Contains("blushful"))
            {
                color = PublicConsts.BlushfulBaseColor;
            }
            // This test is case-sensitive; a matching skin gets dark grey rows with white text,
            // and any other skin gets white rows with black text.
            if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                gridView1.Appearance.Empty.BackColor = Color.FromArgb(51, 51, 51);
                gridView1.Appearance.Row.BackColor = Color.FromArgb(51, 51, 51);
                gridView1.Appearance.Row.ForeColor = Color.White;
                gridView1.Appearance.HideSelectionRow.BackColor = color;
                gridView1.Appearance.FocusedRow.BackColor = color;
            }
            else
            {
                gridView1.Appearance.Empty.BackColor = Color.White;
                gridView1.Appearance.Row.BackColor = Color.White;
                gridView1.Appearance.Row.ForeColor = Color.Black;
                gridView1.Appearance.HideSelectionRow.BackColor = color;
                gridView1.Appearance.FocusedRow.BackColor = color;
            }
        }

        /// <summary>
        /// datagridview鼠标双击触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gcIncomingDeals_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView1.CalcHitInfo(new Point(e.X, e.Y));
                if (e.Button == System.Windows.Forms.MouseButtons.Left
                    && hitInfo.InRow)
                {
                    // Maps the focused view row to its index in lt, which stays correct if the
                    // grid reorders rows; the range check skips an index with no matching list
                    // entry.
                    int rowHandle = gridView1.GetFocusedDataSourceRowIndex();
                    if (rowHandle >= 0 && rowHandle < lt.Count)
                    {
                        inquiryOrder = lt[rowHandle].IInquiryOrder;
                        if (PickupClicked != null)
                        {
                            PickupClicked(this, inquiryOrder);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        public void OnNewDeal(IInquiryOrder inquiryOrder)
        {
            if (this.InvokeRequired)
            {
                OnNewDealDel m = new OnNewDealDel(OnNewDeal);
                // Invoke blocks the calling thread until the UI thread has run the same method, so
                // the else branch always runs on the UI thread.
                this.Invoke(m, inquiryOrder);
            }
            else
            {
                if (inquiryOrder == null)
                {
                    return;
                }

                IncomingPo po = null;
                if (!dic.ContainsKey(inquiryOrder.Gid))
                {
                    po = new IncomingPo();
                    po.Gid = inquiryOrder.Gid;
                    po.Instrument = inquiryOrder.SecurityType;
                    // For Gid "A1" and maker description "X", the row reads "Deal A1:X".
                    po.Description = string.Format("Deal {0}:{1}", inquiryOrder.Gid, inquiryOrder.MakerDescription);
                    po.IInquiryOrder = inquiryOrder;
                    dic.Add(po.Gid, po);
                    lt.Add(po);
                }
                else
                {
                    // A known Gid keeps its original Instrument and Description; only the order
                    // reference is replaced, so later pick-ups act on the newest order.
                    po = dic[inquiryOrder.Gid];
                    po.IInquiryOrder = inquiryOrder;
                }
                refreshDataSource();
                // Reveals the window on every new or updated deal, even if the user hid it
                // earlier.
                UIThreadHelper.ExecuteInUIThread(new Simple(this.Show), null);
            }
        }

        private void refreshDataSource()
        {
            if (this.InvokeRequired)
            {
                Simple m = new Simple(this.refreshDataSource);
                this.Invoke(m, null);
            }
            else
            {
                // List<T> raises no change notifications, so the grid is pointed at the list again
                // and told to re-read it after each change; BestFitColumns then resizes the
                // columns to the new text.
                gcIncomingDeals.DataSource = lt;
                gcIncomingDeals.RefreshDataSource();
                gridView1.BestFitColumns();
            }
        }

        public MakerForm MakerForm { get; set; }

        private InquiryOrderHandler inquiryOrderHandler;

        /// <summary>
        /// The handler lists new deals here and sends this form's pick-ups.
        /// </summary>
        public InquiryOrderHandler InquiryOrderHandler
        {
            get { return inquiryOrderHandler; }
            set
            {
                inquiryOrderHandler = value;
                // Registers the form again on each non-null assignment; assigning null only clears
                // the stored handler.
                if (value != null) value.RegisterIncoming(this);
            }
        }

        public void OnPickup(IInquiryOrder inquiryOrder)
        {
            if (this.InvokeRequired)
            {
                OnNewDealDel m = new OnNewDealDel(OnPickup);
                this.Invoke(m, inquiryOrder);
            }
            else
            {
                if (inquiryOrder == null)
                {
                    return;
                }
                // 更新用户界面
                if (dic.ContainsKey(inquiryOrder.Gid))
                {
                    lt.Remove(dic[inquiryOrder.Gid]);
                    dic.Remove(inquiryOrder.Gid);
                    // When the last row goes, the class's own Close hides the window and clears
                    // the already empty collections.
                    if (lt.Count <= 0)
                    {
                        this.Close();
                    }
                    else
                    {
                        refreshDataSource();
                    }
                }
                // Runs whether or not the Gid was listed, and needs MakerForm to be set whenever
                // UserInfo.UserName equals the order's MakerID.
                if (LocalEnv.UserInfo.UserName.Equals(inquiryOrder.MakerID)) MakerForm.AddMakerPanel(inquiryOrder);
            }
        }

        public void OnHold(IInquiryOrder inquiryOrder)
        {
            // A held order goes through the same path as a new one, so it re-appears as a row or
            // updates its existing row, and the window is shown.
            this.OnNewDeal(inquiryOrder);
        }

        public void OnClose(IInquiryOrder inquiryOrder)
        {
            if (this.InvokeRequired)
            {
                OnNewDealDel m = new OnNewDealDel(OnClose);
                this.Invoke(m, inquiryOrder);
            }
            else
            {
                if (inquiryOrder == null)
                {
                    return;
                }
                // Removes the row in the same way as OnPickup, but opens no maker panel.
                if (dic.ContainsKey(inquiryOrder.Gid))
                {
                    lt.Remove(dic[inquiryOrder.Gid]);
                    dic.Remove(inquiryOrder.Gid);
                    if (lt.Count <= 0)
                    {
                        this.Close();
                    }
                    else
                    {
                        refreshDataSource();
                    }
                }
            }
        }

        public IInquiryOrder InquiryOrder
        {
            get
            {
                return inquiryOrder;
            }
            set
            {
                inquiryOrder = value;
            }
        }

        /// <summary>
        /// Handlers receive this form and the chosen order; it is raised only when a handler is
        /// attached.
        /// </summary>
        public event InquiryOrderEventHandler PickupClicked;

        /// <summary>
        /// Hides Form.Show. The skin colors are reapplied and the form is made opaque and put in
        /// the taskbar before the base Show runs.
        /// </summary>
        public new void Show()
        {
            if (this.InvokeRequired)
            {
                Simple m = new Simple(this.Show);
                this.Invoke(m, null);
            }
            else
            {
                LookAndFeel_StyleChanged(null, null);
                this.Opacity = 100;
                this.TopMost = true;
                this.ShowInTaskbar = true;
                this.Visible = true;
                base.Show();
            }
        }

        /// <summary>
        /// Hides Form.Close, so calls inside this class drop all listed deals and hide the form
        /// instead of closing it; Hide does not raise FormClosing, so no prompt appears.
        /// </summary>
        public void Close()
        {
            if (this.InvokeRequired)
            {
                Simple m = new Simple(this.Close);
                this.Invoke(m, null);
            }
            else
            {
                dic.Clear();
                lt.Clear();
                gcIncomingDeals.DataSource = lt;
                gcIncomingDeals.RefreshDataSource();
                this.Opacity = 0;
                this.ShowInTaskbar = false;
                this.TopMost = false;
                this.Visible = false;
                btnClose.isshow = true;
                btnDeal.isshow = true;
                this.Hide();
            }
        }

        public void SetTitle(string title)
        {
            if (this.InvokeRequired)
            {
                SimpleStr m = new SimpleStr(this.SetTitle);
                this.Invoke(m, title);
            }
            else
            {
                this.Text = title;
            }
        }

        private delegate void OnNewDealDel(IInquiryOrder inquiryOrder);

        private delegate void Simple();

        private delegate void SimpleStr(string str);

        private void IncomingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling first keeps the window alive, and hiding happens only through the class's
            // own Close below.
            e.Cancel = true;
            bool bFlag = true;
            for (int i = 0; i < lt.Count; i++)
            {
                IncomingPo po = lt[i];
                // Asks once for each pending row until the user presses OK; with three rows and
                // three Cancel answers the form stays open, and with no rows no question is asked
                // and nothing changes.
                if (MessageBox.Show("交易没有被Pickup,确定是否要关闭?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk).Equals(DialogResult.OK))
                {
                    bFlag = false;
                    break;
                }
            }
            if (!bFlag)
            {
                this.Close();
            }
        }

        private void btnDeal_Click(object sender, EventArgs e)
        {
            try
            {
                var rows = gridView1.GetSelectedRows();
                // With nothing selected the user is asked to select a deal and no event is raised.
                if (rows.Length == 0)
                {
                    MessageBox.Show("请选择一笔交易", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                
                // Only the first selected row is used, mapped to its list index; an exception from
                // this lookup is caught and logged below.
                int rowHandle = gridView1.GetDataSourceRowIndex(rows[0]);
                inquiryOrder = lt[rowHandle].IInquiryOrder;
                if (PickupClicked != null)
                {
                    PickupClicked(this, inquiryOrder);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Clears every listed deal without asking, unlike the title-bar close, which goes
            // through the prompt in IncomingForm_FormClosing.
            this.Close();
        }
    }
}
