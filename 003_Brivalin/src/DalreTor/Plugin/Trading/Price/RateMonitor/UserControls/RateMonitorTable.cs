/*
 * Shows one pair's live quote and lets the user nudge or set its spot spread. The table registers
 * with RateManagerHelper.Instant as a rate listener when built and unregisters when disposed.
 * Every message, from the queue or the web service, goes through UpdateMessage into the tuning
 * control's rate cell. User actions become DirectionSpotSpread or ManualSpread requests carrying
 * the pair, the key's Instrument as category name and the tenor. These requests are dropped while
 * TableStop is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Interface;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.UserControls
{
    /// <summary>
    /// 即期监控表：one pair's spot quote (bid/ask from the feed) with its spread tuning cell.
    /// Clicking the title toggles TableMax and raises RateTableClick; the tuning arrows and the manual
    /// spread edits go to the rate manager for this pair's category, unless the table is stopped.
    /// </summary>
    public class RateMonitorTable : UserControl, IMQRateListener
    {
        /// <summary>
        /// Supplies the pair, tenor and instrument of every request and is exposed through the
        /// listener's RicKey property.
        /// </summary>
        private RicKey ricKey;
        private Label lbcTitle = new Label();
        private RateMonitorTuning rateMonitorTuning = new RateMonitorTuning();

        public event OnRateTableClick RateTableClick;

        public RateMonitorTable(RicKey key, Position position)
        {
            ricKey = key;
            Position = position;
            BorderStyle = BorderStyle.FixedSingle;
            lbcTitle.Dock = DockStyle.Top;
            lbcTitle.Height = 20;
            lbcTitle.TextAlign = ContentAlignment.MiddleCenter;
            lbcTitle.BackColor = Color.SteelBlue;
            lbcTitle.ForeColor = Color.White;
            lbcTitle.Text = Pair;
            rateMonitorTuning.Dock = DockStyle.Fill;
            // The fill control is added before the top-docked title because WinForms lays out
            // docked controls from the last added to the first, so the title takes its strip and
            // the tuning control fills the rest.
            Controls.Add(rateMonitorTuning);
            Controls.Add(lbcTitle);

            lbcTitle.Click += (s, e) =>
            {
                // The flag is flipped before the event fires, so handlers already see the new
                // TableMax.
                TableMax = !TableMax;
                if (RateTableClick != null) RateTableClick(this, e);
            };
            rateMonitorTuning.Click_Top += (s, e) => Direction(Models.Direction.Top);
            rateMonitorTuning.Click_Bottom += (s, e) => Direction(Models.Direction.Bottom);
            rateMonitorTuning.Click_Left += (s, e) => Direction(Models.Direction.Left);
            rateMonitorTuning.Click_Right += (s, e) => Direction(Models.Direction.Right);
            rateMonitorTuning.RateModifyCell.ManualSpreadL += spread => Manual("BID", spread);
            rateMonitorTuning.RateModifyCell.ManualSpreadR += spread => Manual("ASK", spread);
            // Pairs with the registration below, so the listener is removed once the control is
            // disposed.
            Disposed += (s, e) => End();

            RateManagerHelper.Instant.RegisterIMQRateListener(this);
        }

        /// <summary>
        /// Only the first pair and the first tenor of the key are used; a key with no pairs gives
        /// an empty name, and one with no tenors falls back to SPOT.
        /// </summary>
        private string Pair { get { return ricKey.Pairs != null && ricKey.Pairs.Length > 0 ? ricKey.Pairs[0] : ""; } }

        private string Tenor { get { return ricKey.Tenors != null && ricKey.Tenors.Length > 0 ? ricKey.Tenors[0] : "SPOT"; } }

        public Position Position { get; set; }

        /// <summary>全屏显示</summary>
        public bool TableMax { get; set; }

        /// <summary>停止时不接受点差调整</summary>
        public bool TableStop
        {
            // Stopped is stored as the inverse of the rate cell's EnableModify, so stopping also
            // disables editing in the cell.
            get { return !rateMonitorTuning.RateModifyCell.EnableModify; }
            set { rateMonitorTuning.RateModifyCell.EnableModify = !value; }
        }

        private void Direction(Direction direction)
        {
            if (TableStop) return;
            DirectionSpotSpread dss = new DirectionSpotSpread();
            dss.PairName = Pair;
            dss.PriceCategroyName = ricKey.Instrument;
            dss.Tenor = Tenor;
            dss.SpotSpreadModifyDirection = direction;
            RateManagerHelper.Instant.DirectionSpotSpreadModify(dss);
        }

        private void Manual(string spreadType, decimal spread)
        {
            if (TableStop) return;
            ManualSpread ms = new ManualSpread();
            ms.PairName = Pair;
            ms.PriceCategroyName = ricKey.Instrument;
            ms.Tenor = Tenor;
            // The left edit sends the BID side and the right edit the ASK side; the symbol type is
            // always SPOT here.
            ms.SpreadType = spreadType;
            ms.SymbolType = SpreadType.SPOT;
            ms.Spread = spread;
            RateManagerHelper.Instant.ManualSpreadModify(ms);
        }

        /// <summary>清除上次调整的计数</summary>
        public void Feed()
        {
            rateMonitorTuning.Feed();
        }

        #region IMQRateListener
        public RicKey RicKey { get { return ricKey; } }

        public void OnMessage(MQMessageBo bo)
        {
            UpdateMessage(bo);
        }

        public void OnWebService(MQMessageBo bo)
        {
            UpdateMessage(bo);
        }

        public void End()
        {
            RateManagerHelper.Instant.UnRegisterIMQRateListener(this);
        }
        #endregion

        private void UpdateMessage(MQMessageBo bo)
        {
            // A missing or non-positive decimal count falls back to 4; for example, Dps_1 of 0
            // shows rates with the "F4" format.
            int dps = bo.Dps_1 > 0 ? bo.Dps_1 : 4;
            RateMonitorCell cell = rateMonitorTuning.RateModifyCell;
            cell.Dsp_1 = dps;
            // the rate cells show the feed's rate (Bid2/Ask2 when the quote carries it), the spread cells the spreads on it
            if (bo.BidHasValue || bo.Bid2HasValue) cell.SpotRateL = Math.Round(bo.Bid2HasValue ? bo.Bid2 : bo.Bid, dps).ToString("F" + dps);
            if (bo.AskHasValue || bo.Ask2HasValue) cell.SpotRateR = Math.Round(bo.Ask2HasValue ? bo.Ask2 : bo.Ask, dps).ToString("F" + dps);
            // Spread cells are only written when the message carries that side, so a partial
            // message leaves the earlier values on screen.
            if (bo.BidSpreadHasValue) cell.SpotRatePTL = bo.BidPt.ToString();
            if (bo.AskSpreadHasValue) cell.SpotRatePTR = bo.AskPt.ToString();
            // Validity is taken from every message, even one that changed no cell.
            rateMonitorTuning.IsValid = bo.IsValid;
        }
    }
}
