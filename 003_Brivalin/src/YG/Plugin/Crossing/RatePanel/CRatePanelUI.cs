using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ats.Model.Pricing;
using Ats.Model.YG;
using Brivalin.Common;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.YG.BaseData;
using Brivalin.YG.Common.Model;
using Brivalin.YG.Plugin.Crossing.RatePanel.Model;
using Brivalin.YG.Plugin.Trading.Crossing.RatePanel.ComControl;

namespace Brivalin.YG.Plugin.Crossing.RatePanel
{
    /// <summary>
    /// 交叉盘报价面板: 当前用户设置的货币对各一个报价块, 随价格刷新
    /// </summary>
    public class CRatePanelUI : Brivalin.Plugin.Imp.IPluginDevImpl, ISubScribeExtPrice
    {
        public ICRatePanelBLLService ICRatePanelBLLService { get; set; }
        public IExtPrice IExtPrice { get; set; }
        public IYGPair IYGPair { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        private FlowLayoutPanel panel = new FlowLayoutPanel();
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
            foreach (Symbol symbol in ICRatePanelBLLService.selectRatepanel(LocalEnv.UserInfo.UserName))
            {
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
                    tile.Size = new Size(380, 160);
                    tile.CRateEntity = entity;
                    tiles[symbol.Shortname] = tile;
                    panel.Controls.Add(tile);
                    OnPrice(IExtPrice.GetNewPrice(pp));
                    paras.Add(pp);
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            if (paras.Count > 0) IExtPrice.SubScribePrices(paras, this);
        }

        public void OnPrice(ExtOfrPrice price)
        {
            if (price == null || price.Ccypair_Engshtnm == null || !tiles.ContainsKey(price.Ccypair_Engshtnm)) return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<ExtOfrPrice>(OnPrice), price);
                return;
            }
            ZRate tile = tiles[price.Ccypair_Engshtnm];
            CRateEntityEx entity = tile.CRateEntity;
            entity.Bid = price.Spot_Buy_Prc ?? 0;
            entity.Ask = price.Spot_Sell_Prc ?? 0;
            entity.BidIsVaild = price.Spot_Buy_Prc.HasValue;
            entity.AskIsVaild = price.Spot_Sell_Prc.HasValue;
            entity.H = price.HGST_BUY_PRC ?? 0;
            entity.L = price.LWST_BUY_PRC ?? 0;
            tile.Invalidate();
        }
    }
}
