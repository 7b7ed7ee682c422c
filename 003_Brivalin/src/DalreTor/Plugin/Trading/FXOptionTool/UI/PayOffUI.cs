using System;
using System.Windows.Forms;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.DX.Common.Option;
using DevExpress.XtraCharts;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// 收益结构: the payoff chart beside a pricing sheet. When it is given the sheet (BasePricingUI) and each time the sheet
    /// reports its legs (UIValueChanged), the structure's value (bought legs +, sold legs -, times their notional) is drawn against the spot,
    /// 15% either side of the first leg's spot: today ("Today") and at expiry ("Expiry").
    /// A commodity leg is an option on its futures contract: its price on the chart is the futures price, at which the sheet prices it.
    /// </summary>
    public class PayOffUI : DevExpress.XtraEditors.XtraUserControl
    {
        private const int points = 41;
        private ChartControl chartControl1 = new ChartControl();
        private Series today = new Series("Today", ViewType.Line);
        private Series expiry = new Series("Expiry", ViewType.Line);
        private BasePricingUI basePricingUI;

        public IFxOptionPricing iFxOptionPricing { get; set; }

        public PayOffUI()
        {
            chartControl1.Dock = DockStyle.Fill;
            chartControl1.Series.Add(today);
            chartControl1.Series.Add(expiry);
            Controls.Add(chartControl1);
        }

        public BasePricingUI BasePricingUI
        {
            get { return basePricingUI; }
            set
            {
                if (basePricingUI != null) basePricingUI.UIValueChanged -= basePricingUI_UIValueChanged;
                basePricingUI = value;
                if (basePricingUI != null) basePricingUI.UIValueChanged += basePricingUI_UIValueChanged;
                // a sheet already filled is drawn at once
                if (basePricingUI != null && basePricingUI.dt != null && basePricingUI.dt.Rows.Count > 0) basePricingUI_UIValueChanged(basePricingUI.getPayoffPo());
            }
        }

        void basePricingUI_UIValueChanged(PayoffPo po)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new PricingUIValue(basePricingUI_UIValueChanged), po);
                return;
            }
            today.Points.Clear();
            expiry.Points.Clear();
            if (po == null || po.Legs == null || po.Legs.Count == 0 || iFxOptionPricing == null) return;
            // a commodity leg has no spot but its futures price; a touch leg has no strike: it is drawn around its barriers
            double centre = po.Legs[0].S > 0 ? po.Legs[0].S : OnFutures(po.Legs[0]) ? po.Legs[0].F : po.Legs[0].K > 0 ? po.Legs[0].K : (po.Legs[0].H + po.Legs[0].L) / 2;
            if (centre <= 0) return;
            for (int i = 0; i < points; i++)
            {
                double s = centre * (0.85 + 0.3 * i / (points - 1));
                double now = 0, end = 0;
                foreach (Leg leg in po.Legs)
                {
                    // a leg the sheet has not filled yet (no dates, no strike nor barrier) has nothing to draw
                    if (string.IsNullOrEmpty(leg.TradeDate) || string.IsNullOrEmpty(leg.ExpireDate) || (leg.K <= 0 && leg.H <= 0)) continue;
                    double sign = leg.DealDirection == DealDirection.Sell ? -1 : 1;
                    now += sign * leg.NotionalAmount * iFxOptionPricing.CalAll(ToArguments(leg, po.Pair, s, leg.TradeDate)).P;
                    end += sign * leg.NotionalAmount * iFxOptionPricing.CalAll(ToArguments(leg, po.Pair, s, leg.ExpireDate)).P;
                }
                today.Points.Add(new SeriesPoint(Math.Round(s, 4), now));
                expiry.Points.Add(new SeriesPoint(Math.Round(s, 4), end));
            }
            chartControl1.RefreshData();
        }

        /// <summary>A leg the sheet prices on its futures contract (its name or the commodity deal type, and a futures price).</summary>
        static bool OnFutures(Leg leg)
        {
            return leg.F > 0 && (!string.IsNullOrEmpty(leg.FuturesCodeShortname) || leg.DealType == DealType.COMMODITY);
        }

        static FxArguments ToArguments(Leg leg, string pair, double s, string tradeDate)
        {
            FxArguments a = new FxArguments();
            a.OptionType = leg.OptionType;
            a.ExType = leg.ExType;
            a.DealDirection = leg.DealDirection;
            a.PricingModel = leg.PricingModel;
            a.HDirection = leg.HDirection;
            a.LDirection = leg.LDirection;
            a.Type = leg.CallPutFlag;
            a.Pair = pair;
            a.NCcy = leg.NCcy;
            a.TradeDate = tradeDate;
            a.ExpiryDate = leg.ExpireDate;
            a.StartWindow = leg.StartWindow;
            a.EndWindow = leg.EndWindow;
            a.S = s;
            a.K = leg.K;
            a.V = leg.V;
            a.rd = leg.rd;
            a.rf = leg.rf;
            // the chart's price of a commodity leg is its futures price
            a.F = OnFutures(leg) ? s : leg.F;
            a.H = leg.H;
            a.L = leg.L;
            a.Rebate = leg.Rebate;
            a.RebateL = leg.RebateL;
            a.NotionalAmount = leg.NotionalAmount;
            a.FuturesCodeShortname = leg.FuturesCodeShortname;
            a.DealType = leg.DealType;
            return a;
        }
    }
}
