/*
 * Builds the crossing rate panel. On Load it reads the terms and the current user's symbols from
 * ICRatePanelBLLService and lays out one ZRate tile per symbol. Each tile gets the term list, its
 * saved tenor and a first price from IExtPrice. The collected PriceParas are then subscribed, so
 * later quotes arrive in OnPrice, which writes them into the tile's entity and repaints. Term and
 * date choices are checked against the pair's calendar, and clicking a price builds an
 * FXCSpotOrder that opens in the taker form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ats.Model.Pricing;
using Ats.Model.YG;
using Brivalin.Common;
using Brivalin.Common.Calender;
using Brivalin.Common.Core;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.YG.BaseData;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.YG.Common.Model;
using Brivalin.YG.Plugin.Crossing.RatePanel.Model;
using Brivalin.YG.Plugin.Trading.Crossing.RatePanel.ComControl;
using Brivalin.YG.Plugin.Trading.Crossing.RatePanel.Model;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;

namespace Brivalin.YG.Plugin.Crossing.RatePanel
{
    /// <summary>
    /// 交叉盘报价面板: 当前用户设置的货币对各一个报价块, 随价格刷新; 选期限带出起息日, 点击报价在询价窗口开即期/远期询价单
    /// </summary>
    public class CRatePanelUI : Brivalin.Plugin.Imp.IPluginDevImpl, ISubScribeExtPrice
    {
        public ICRatePanelBLLService ICRatePanelBLLService { get; set; }
        public IExtPrice IExtPrice { get; set; }
        public IYGPair IYGPair { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        public ICalender ICalender { get; set; }

        private FlowLayoutPanel panel = new FlowLayoutPanel();
        /// <summary>
        /// Keyed by symbol short name; OnPrice finds a tile by the quote's Ccypair_Engshtnm, so
        /// prices for symbols not in here are ignored.
        /// </summary>
        private Dictionary<string, ZRate> tiles = new Dictionary<string, ZRate>();

        public CRatePanelUI()
        {
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            Controls.Add(panel);
            Load += CRatePanelUI_Load;
        }

        private void CRatePanelUI_Load(object sender, EventArgs e)
        {
            List<PriceParas> paras = new List<PriceParas>();
            List<string> terms = new List<string>();
            // Only term short names go to the tiles; tile_ClickDeal looks a term up again by short
            // name to get its TrmCd.
            foreach (YgTerm term in ICRatePanelBLLService.selectTerm())
            {
                terms.Add(term.Shortname);
            }
            foreach (Symbol symbol in ICRatePanelBLLService.selectRatepanel(LocalEnv.UserInfo.UserName))
            {
                // A failure for one symbol is logged and skipped so the other tiles still load.
                // Its PriceParas is added last, so a failing symbol is never subscribed, though
                // its tile may already be on the panel.
                try
                {
                    YgSymbolRt rt = IYGSymbolRtCache.selectBySymbol_C(symbol.Shortname);
                    YgPair pair = IYGPair.GetPairByShortName(symbol.Shortname);
                    PriceParas pp = new PriceParas();
                    pp.Instrument = rt.OfrGrpgId.ToString();
                    pp.Symbol = symbol.Shortname;
                    pp.Type = "01";
                    CRateEntityEx entity = new CRateEntityEx();
                    entity.Key = symbol.Shortname;
                    entity.SymbolCode = symbol.Shortname;
                    entity.SymbolCn = rt.SymbolCn;
                    entity.YgPair = pair;
                    entity.Dps = pair.Dps;
                    entity.PriceType = "01";
                    entity.SymbolStatus = true;
                    ZRate tile = new ZRate();
                    tile.Size = new Size(384, 200);
                    tile.CRateEntity = entity;
                    tiles[symbol.Shortname] = tile;
                    panel.Controls.Add(tile);
                    tile.setTerm(terms);
                    tile.SendTerm += term => tile_SendTerm(tile, term);
                    tile.DateValueChange += date => tile_DateValueChange(tile, date);
                    tile.ClickDeal += param => tile_ClickDeal(tile, param);
                    tile.setTern(string.IsNullOrEmpty(symbol.Tenor) ? "SPOT" : symbol.Tenor);
                    // The current price is pulled once straight away, so the tile shows a quote
                    // before the first pushed update.
                    OnPrice(IExtPrice.GetNewPrice(pp));
                    paras.Add(pp);
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            if (paras.Count > 0) IExtPrice.SubScribePrices(paras, this);
            Disposed += delegate { IExtPrice.UnSubScribePrices(paras, this); };
        }

        /// <summary>
        /// 期限的起息日(yyyy/MM/dd): 服务器交易日按货币对日历推算
        /// </summary>
        private string valueDate(string pair, string term)
        {
            // The server clock, not the local one, gives the trade date, as an int in yyyyMMdd
            // form.
            int tradeDate = int.Parse(DateTimeEx.ServerTime.ToString("yyyyMMdd"));
            // The invariant format keeps '/' as the separator under any culture, which the string
            // comparison in tile_DateValueChange depends on.
            return ICalender.AdvanceDateSimple(pair, tradeDate, term, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// 选了期限: 报价块显示该期限的起息日 (Broken 为手选日期, 不改)
        /// </summary>
        private void tile_SendTerm(ZRate tile, string term)
        {
            // Empty or Broken terms keep whatever date is shown; calendar errors are only logged.
            if (string.IsNullOrEmpty(term) || term == "Broken") return;
            try
            {
                tile.setMaturityDate(valueDate(tile.CRateEntity.SymbolCode, term));
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// 手选的起息日不是所选期限的起息日时, 期限改为 Broken
        /// </summary>
        private void tile_DateValueChange(ZRate tile, string date)
        {
            string term = tile.getTerm();
            if (string.IsNullOrEmpty(term) || term == "Broken") return;
            try
            {
                // Dates are compared as text, so the date passed in must use the same yyyy/MM/dd
                // form to count as matching.
                if (valueDate(tile.CRateEntity.SymbolCode, term) != date)
                    tile.setTern("Broken");
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// 点击报价: 以报价块的方向(点 OFFER 为 B 我方买)、交易货币、金额、期限和起息日开即期/远期询价单
        /// </summary>
        private void tile_ClickDeal(ZRate tile, RateParam param)
        {
            CRateEntityEx entity = tile.CRateEntity;
            NoSideSpot noSide = new NoSideSpot();
            // 远期: 询价单带所选期限(Broken 为其起息日)的远期点和全价
            if (param.Tern != "SPOT")
            {
                // A term not found in the list, such as Broken, leaves Tenor null, and the request
                // carries only the date.
                YgTerm term = ICRatePanelBLLService.selectTerm().Find(t => t.Shortname == param.Tern);
                ExtOfrPrice fwd = IExtPrice.GetNewPrice(new PriceParas { Symbol = entity.SymbolCode, Instrument = IYGSymbolRtCache.selectBySymbol_C(entity.SymbolCode).OfrGrpgId.ToString(), Type = "02", Tenor = term == null ? null : term.TrmCd, Date = (param.MaturityDate ?? "").Replace("/", "") });
                // Turns swap points into a price step; for example, with an exponent of 4, adj is
                // 10000 and 25 points add 0.0025.
                decimal adj = (decimal)Math.Pow(10, IYGPair.GetFwdswaptospotadjPctg(entity.SymbolCode));
                // With no forward price the order keeps only spot prices, and the price below
                // falls back to the spot.
                if (fwd != null)
                {
                    noSide.MKBidForwardPoint = fwd.Buy_Swppt_Num;
                    noSide.MKAskForwardPoint = fwd.Sell_Swppt_Num;
                    noSide.BidPrice = entity.Ask + fwd.Buy_Swppt_Num / adj;
                    noSide.AskPrice = entity.Bid + fwd.Sell_Swppt_Num / adj;
                }
            }
            // 所点格子的价格: OFFER 格画的是 Bid (远期为其全价)
            decimal price = (param.Side == "B" ? noSide.AskPrice : noSide.BidPrice) ?? (param.Side == "B" ? entity.Bid : entity.Ask);
            decimal amount = decimal.Parse(param.Amount);
            noSide.Side = param.Side == "B" ? 1 : 2;
            // Both currency amounts are filled. For example, for EUR/USD with deal currency USD,
            // an amount of 1,000,000 at 1.25 gives Amount1 800,000 and Amount2 1,000,000.
            noSide.DealCCY = param.DealCcy == entity.SymbolCode.Split('/')[0] ? "1" : "2";
            noSide.Amount1 = noSide.DealCCY == "1" ? amount : amount / price;
            noSide.Amount2 = noSide.DealCCY == "1" ? amount * price : amount;
            // 询价单以报价块的市场价起价: 买入价在 Ask, 卖出价在 Bid
            noSide.MKBidSpot = entity.Ask;
            noSide.MKAskSpot = entity.Bid;
            noSide.ValueDateTenor = param.Tern;
            noSide.ValueDate = (param.MaturityDate ?? "").Replace("/", "");
            FXCSpotOrder order = new FXCSpotOrder();
            order.SecurityType = "FXSPOT/FXFWD";
            order.Symbol = entity.SymbolCode;
            order.OrdType = "M";
            order.NoSides = new List<NoSideSpot> { noSide };
            TakerForm takerForm = SpringHelper.GetObject<Control>("TakerForm") as TakerForm;
            takerForm.AddTakerPanel(order);
            takerForm.Show();
        }

        public void OnPrice(ExtOfrPrice price)
        {
            // Null or unknown quotes return before the thread check, so only quotes for known
            // pairs are marshalled to the UI thread.
            if (price == null || price.Ccypair_Engshtnm == null || !tiles.ContainsKey(price.Ccypair_Engshtnm)) return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<ExtOfrPrice>(OnPrice), price);
                return;
            }
            ZRate tile = tiles[price.Ccypair_Engshtnm];
            CRateEntityEx entity = tile.CRateEntity;
            // 报价块左格(BID)画 Ask, 右格(OFFER)画 Bid: 买入价放 Ask, 卖出价放 Bid
            entity.Ask = price.Spot_Buy_Prc ?? 0;
            entity.Bid = price.Spot_Sell_Prc ?? 0;
            // Each validity flag follows whether the quote carried that side; a missing side is
            // stored as 0 and flagged invalid.
            entity.AskIsVaild = price.Spot_Buy_Prc.HasValue;
            entity.BidIsVaild = price.Spot_Sell_Prc.HasValue;
            entity.H = price.HGST_BUY_PRC ?? 0;
            entity.L = price.LWST_BUY_PRC ?? 0;
            tile.Invalidate();
        }
    }
}
