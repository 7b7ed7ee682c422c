/*
 * Shows the maker panel for a request to change an option's expiry. A green title bar sits at the
 * top, with a combined-option pricing grid under it. The pricing grid is built only on Load, so
 * InquiryOrder and IDealLogBLLService must be set before the control is first shown. Load looks up
 * the original deal by the order's father exec id and hands that deal and its stored legs to the
 * grid. ValidateValues writes the grid's quote onto the order through MOptStopUI.setQuote and
 * stamps the requested expiry on the first side.
 */
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Maker
{
    /// <summary>
    /// 调整到期日的报价页面: the change-date request (OPTChangeDate) priced on MOptGridUI, whose old band shows the
    /// original deal (its legs as stored), the hedge and new bands the request; the title over it as on MOptStopUI.
    /// </summary>
    public class MOptChangeDateUI : XtraUserControl, IMakerPanel
    {
        /// <summary>
        /// Stays null until Load, which is why ValidateValues checks it before reading the grid's
        /// table.
        /// </summary>
        private MOptGridUI basePriceUI = null;
        private FXOptionOrder order = null;
        /// <summary>
        /// Filled by the InquiryOrder setter; it stays null when no order with legs has been set.
        /// </summary>
        private IList<SummaryRow> _dealSummary = null;
        private LabelControl lcTitle = new LabelControl();
        public IFxoPricingToolBLLService IFxoPricingToolBLLService { get; set; }
        public IDealLogBLLService IDealLogBLLService { get; set; }

        public MOptChangeDateUI()
        {
            lcTitle.Appearance.BackColor = Color.FromArgb(46, 210, 51);
            lcTitle.Appearance.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
            lcTitle.Appearance.ForeColor = Color.White;
            lcTitle.AutoSizeMode = LabelAutoSizeMode.None;
            lcTitle.Dock = DockStyle.Top;
            lcTitle.Height = 41;
            Controls.Add(lcTitle);
            Size = new Size(640, 420);
            // All child setup waits for Load, so properties set after construction but before
            // display are the ones the grid sees.
            Load += MOptChangeDateUI_Load;
        }

        private void MOptChangeDateUI_Load(object sender, EventArgs e)
        {
            basePriceUI = new MOptGridUI();
            basePriceUI.Dock = DockStyle.Fill;
            basePriceUI.InquiryOrder = order;
            basePriceUI.OptionType = "Combined";
            basePriceUI.IFxoPricingToolBLLService = IFxoPricingToolBLLService;
            // The grid pushes title text through this handler, which may arrive off the UI thread.
            basePriceUI.SendTitle += setTitle;
            //原始成交及其 legs
            IList<DalreTorFXDeal> deals = IDealLogBLLService.SelectByPage(new Dictionary<string, string> { { "DEALID", order.FatherExecId } }, 1, 1);
            // When no deal matches, the grid gets no old-order data and only the request itself is
            // shown.
            if (deals.Count > 0)
                basePriceUI.setOldOrderProperty(deals[0], IDealLogBLLService.SelectFXOptionLegs(deals[0].ExecID));
            Controls.Add(basePriceUI);
            // Moving the filled grid to the front of the z-order makes it dock after the top
            // title, so it takes only the space below the bar.
            basePriceUI.BringToFront();
        }

        private void setTitle(string title)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<string>(setTitle), title);
            else
                this.lcTitle.Text = title;
        }

        public string SecurityType
        {
            get { return "OPTChangeDate"; }
        }

        public IInquiryOrder InquiryOrder
        {
            get { return order; }
            set
            {
                // An order of any other type casts to null; in that case, or when there are no
                // legs, the setter returns before building the summary.
                order = value as FXOptionOrder;
                if (order == null || order.Legss == null || order.Legss.Count == 0) return;
                _dealSummary = new List<SummaryRow>();
                _dealSummary.Add(new SummaryRow("Client", order.TakerAccount));
                _dealSummary.Add(new SummaryRow("Trader", order.MakerID));
                _dealSummary.Add(new SummaryRow("Pair", order.Symbol));
                // Every leg-based row is read from the first leg only, even for multi-leg orders.
                _dealSummary.Add(new SummaryRow("Direction", order.Legss[0].Direction));
                _dealSummary.Add(new SummaryRow("Call/Put", order.Legss[0].CallPut));
                _dealSummary.Add(new SummaryRow("Strike", order.Legss[0].Strike));
                _dealSummary.Add(new SummaryRow("Expire Date", order.Legss[0].ExpireDate));
                _dealSummary.Add(new SummaryRow("Deal Amount", order.Legss[0].Notionals.ToString()));
                _dealSummary.Add(new SummaryRow("Instrument", "Opt"));
            }
        }

        #region IMakerPanel 成员

        /// <summary>
        /// Always returns true whatever flag is; the quote is copied even when the grid was never
        /// loaded, in which case a null table is passed.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            MOptStopUI.setQuote(order, basePriceUI == null ? null : basePriceUI.getDataTable());
            // 新到期日: the date the client asked for, which the ticket wrote on the legs
            if (order != null && order.Legss != null && order.Legss.Count > 0 && order.NoSides != null && order.NoSides.Count > 0)
                order.NoSides[0].MaturityMonthYear = order.Legss[0].ExpireDate;
            return true;
        }

        /// <summary>
        /// The panel has nothing to enable or disable, so this does nothing.
        /// </summary>
        public void SetEnable(bool flag)
        {
        }

        public event ChangedStrDel ChangeTitle;

        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }

        public void Lastest()
        { }

        public void changeTitlePrice()
        { }

        public int OrderHeight { get; set; }

        public int OrderWidth { get; set; }

        #endregion
    }
}
