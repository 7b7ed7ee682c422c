using Brivalin.Common;
using Brivalin.Common.Price;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Ats.Model.Blender;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Pricing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Maker
{
    /// <summary>
    /// 远期报价界面
    /// </summary>
    public partial class MFwdHedgeUI : XtraUserControl, IMakerPanel
    {
        private IPrice IPrice = null;

        public IFwdBLLService IFwdBLLService { get; set; }

        /// <summary>
        /// 点数工具类
        /// </summary>
        SetFwdPointUtils spUtils = new SetFwdPointUtils();

        /// <summary>
        /// 起息日
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

        /// <summary>
        /// 展示订单信息工具类
        /// </summary>
        TenorUtil tenorUtil = new TenorUtil();

        private DalretorDealFxfwd po = null;

        private FXFwdOrder order = null;

        private string ma;

        private string date;

        public int OrderHeight { set; get; }

        public int OrderWidth { set; get; }

        Brivalin.Common.Price.ISymbol ISymbol = null;

        private int fwdDps = 2;

        private int spotDps = 4;

        private DealSummaryUI summaryUI = new DealSummaryUI();

        private decimal lastpx = 0;

        bool first = true;

        public MFwdHedgeUI()
        {
            InitializeComponent();
            ///注册订单点数修改事件
            priceControl1.PriceChanged += priceControl1_PriceChanged;
            priceControl2.PriceChanged += priceControl2_PriceChanged;
            priceControl3.PriceChanged += priceControl3_PriceChanged;
            priceControl4.PriceChanged += priceControl4_PriceChanged;
            ///注册订单点数修改事件
            marginControl1.ValueChanged += marginControl1_ValueChanged;
            marginControl2.ValueChanged += marginControl2_ValueChanged;
            ///注册订单点数修改事件
            pointControl1.ValueChanged += pointControl1_ValueChanged;
            pointControl2.ValueChanged += pointControl2_ValueChanged;
            pointControl3.ValueChanged += pointControl3_ValueChanged;
            pointControl4.ValueChanged += pointControl4_ValueChanged;
            pointControl5.ValueChanged += pointControl5_ValueChanged;
            pointControl6.ValueChanged += pointControl6_ValueChanged;
            pointControl7.ValueChanged += pointControl7_ValueChanged;
            pointControl8.ValueChanged += pointControl8_ValueChanged;
            pointControl9.ValueChanged += pointControl9_ValueChanged;
            pointControl10.ValueChanged += pointControl10_ValueChanged;
            pointControl11.ValueChanged += pointControl11_ValueChanged;
            pointControl12.ValueChanged += pointControl12_ValueChanged;
            initIPrice();
            Load += MFwdHedgeUI_Load;
        }

        private void LoadData()
        {
            if (order != null)
            {
                if (po != null)
                {
                    string moneyType = po.Side == "A" ? "2" : "1";//双方货币类型
                    decimal rmOrderqty = po.Remaininglastqty != null ? po.Remaininglastqty.Value : 0;
                    decimal rmOrderqty2 = po.Remainingcallastqty != null ? po.Remainingcallastqty.Value : 0;
                    decimal orderqty = po.Lastqty != null ? po.Lastqty.Value : 0;
                    decimal orderqty2 = po.Calculatedccylastqty != null ? po.Calculatedccylastqty.Value : 0;
                    if (order.NoSides[0].Currency != order.Symbol.Split('/')[0])
                    {
                        if (po.Currency == order.Symbol.Split('/')[0])//待匹配交易将CALLCURRENCY转换为对冲订单CURRENCY
                        {
                            if (order.NoSides[0].OrderQty == rmOrderqty2|| order.NoSides[0].OrderQty2 == rmOrderqty)
                            {
                                rmOrderqty = 0;
                                rmOrderqty2 = 0;
                            }
                            else
                            {
                                rmOrderqty2 = rmOrderqty2 - order.NoSides[0].OrderQty;
                                rmOrderqty = Math.Round(rmOrderqty2 / lastpx, 2, MidpointRounding.AwayFromZero);
                            }                            
                        }
                        else//待匹配交易将CURRENCY转换为对冲订单CURRENCY
                        {
                            if (order.NoSides[0].OrderQty == rmOrderqty || order.NoSides[0].OrderQty2 == rmOrderqty2)
                            {
                                rmOrderqty = 0;
                                rmOrderqty2 = 0;
                            }
                            else
                            {
                                rmOrderqty = rmOrderqty - order.NoSides[0].OrderQty;
                                rmOrderqty2 = Math.Round(rmOrderqty / lastpx, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                    }
                    else//待匹配交易将CALLCURRENCY转换为对冲订单CURRENCC
                    {
                        if (po.Currency == order.Symbol.Split('/')[0])//待匹配交易将CALLCURRENCY转换为对冲订单CURRENCY
                        {
                            if (order.NoSides[0].OrderQty == rmOrderqty || order.NoSides[0].OrderQty2 == rmOrderqty2)
                            {
                                rmOrderqty = 0;
                                rmOrderqty2 = 0;
                            }
                            else
                            {
                                rmOrderqty = rmOrderqty - order.NoSides[0].OrderQty;
                                rmOrderqty2 = Math.Round(rmOrderqty * lastpx, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        else//待匹配交易将CURRENCY转换为对冲订单CURRENCY
                        {
                            if (order.NoSides[0].OrderQty == rmOrderqty2 || order.NoSides[0].OrderQty2 == rmOrderqty)
                            {
                                rmOrderqty = 0;
                                rmOrderqty2 = 0;
                            }
                            else
                            {
                                rmOrderqty2 = rmOrderqty2 - order.NoSides[0].OrderQty;
                                rmOrderqty = Math.Round(rmOrderqty2 * lastpx, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                    }
                    summaryUI.SetDeal1(po.Execid, order.LastModifyDate, po.Settldate, orderqty,
                        orderqty2,
                        lastpx, order.Symbol, moneyType, po.Currency);
                    if (po.Currency == order.Symbol.Split('/')[0])
                    {
                        summaryUI.SetDeal(rmOrderqty, rmOrderqty2);//待匹配交易金额
                    }
                    else
                    {
                        summaryUI.SetDeal(rmOrderqty2, rmOrderqty);//待匹配交易金额
                    }
                    lbSettlTypeLast.Text = po.Maturitymonthyear;
                    lbValueDateLast.Text = DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
                    ma = po.Maturitymonthyear;
                    date = po.Settldate;
                    decimal offsetUsd = 0;
                    if (order.NoSides[0].Pl != 0)
                        offsetUsd = order.NoSides[0].Pl;
                    inputBox1.EditValue = offsetUsd < 0 ? Math.Abs(offsetUsd).ToString("N2") : "0";
                }
            }
            first = false;
        }

        private void MFwdHedgeUI_Load(object sender, EventArgs e)
        {
            ///summarryUi
            tableLayoutPanel9.Controls.Add(summaryUI);
        }

        private void initIPrice()
        {
            IPrice = Brivalin.Common.Core.SpringHelper.GetObject<IPrice>("PricingHandler");
        }

        bool isPrice1Changed = false;
        bool isPrice2Changed = false;
        bool isPrice3Changed = false;
        bool isPrice4Changed = false;
        bool isMargin1Changed = false;
        bool isMargin2Changed = false;

        bool ispoint3Changed = false;
        bool ispoint4Changed = false;

        private void pointControl1_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint1Changed = true;
            order.NoSides[0].BidForwardPoint = decimal.Parse(temp);
            order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + decimal.Parse(pointControl3.Value);
            RefreshPoint(pointControl4, order.NoSides[0].BidForwardPointPx.ToString());
            ispoint1Changed = false;
        }

        private void pointControl2_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint2Changed = true;
            order.NoSides[0].OfferForwardPoint = decimal.Parse(temp);
            order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + decimal.Parse(pointControl6.Value);
            RefreshPoint(pointControl5, order.NoSides[0].OfferForwardPointPx.ToString());
            ispoint2Changed = false;
        }


        private void pointControl3_ValueChanged(string temp)
        {
            order.NoSides[0].ClientBidFwd1Spread = decimal.Parse(temp);
            if (!ispoint4Changed)
            {
                ispoint3Changed = true;
                order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + decimal.Parse(temp);
                RefreshPoint(pointControl4, order.NoSides[0].BidForwardPointPx.ToString("N" + fwdDps));
                RefreshAllin("Bid");
                ispoint3Changed = false;
            }
        }

        private void pointControl4_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!ispoint3Changed)
            {
                ispoint4Changed = true;
                order.NoSides[0].BidForwardPointPx = decimal.Parse(temp);
                RefreshPoint(pointControl3, (order.NoSides[0].BidForwardPointPx - order.NoSides[0].BidForwardPoint).ToString("N" + fwdDps));
                RefreshAllin("Bid");
                ispoint4Changed = false;
            }
            if (order.Side == 2)//4.24待匹配偏移方向根据替换后价格设定
            {
                decimal temp1 = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal h1 = lastpx - decimal.Parse(lbAskAllInLast.Text);//山寨币订单-替换前待匹配交易与订单的差值h1（替换前山寨币订单盈利为+，订单现实为BID，BTC订单盈亏为-，订单现实为ASK）
                decimal aa;
                aa = 0;
                if (h1 > 0)
                {
                    aa = decimal.Parse(lbBidAllIn.Text) - h1;//替换前订单盈利reMatchPl1（替换前山寨币订单盈利为+，订单显示为BID，BTC订单盈亏为-，订单现实为ASK）
                    RefreshPoint(pointControl16, (decimal.Parse(temp) - h1 * temp1).ToString("N2"));
                    labelControl4.Text = aa.ToString("N6");
                    order.NoSides[0].OffsetPoint = Math.Round(decimal.Parse(temp) - h1 * temp1, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = aa;
                    order.Price = aa.ToString("N6");
                }
                else
                {
                    aa = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(temp).ToString("N2"));
                    labelControl4.Text = aa.ToString("N6");
                    order.Price = aa.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
                order.NoSides[0].Pl = order.NoSides[0].OrderQty * (decimal.Parse(lbAskAllInLast.Text) - lastpx);
                decimal offsetUsd = order.NoSides[0].Pl;
                inputBox1.EditValue = offsetUsd < 0 ? Math.Abs(offsetUsd).ToString("N2") : "0";
            }
        }

        private void pointControl7_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint7Changed = true;
            order.NoSides[0].offsetMarketBidFwdPoints2 = decimal.Parse(temp);
            order.NoSides[0].offsetClientBidFwdPoints2 = order.NoSides[0].offsetMarketBidFwdPoints2 + decimal.Parse(pointControl9.Value);
            RefreshPoint(pointControl10, order.NoSides[0].offsetClientBidFwdPoints2.ToString());
            ispoint7Changed = false;
        }

        private void pointControl8_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint8Changed = true;
            order.NoSides[0].offsetMarketAskFwdPoints2 = decimal.Parse(temp);
            order.NoSides[0].offsetClientAskFwdPoints2 = order.NoSides[0].offsetMarketAskFwdPoints2 + decimal.Parse(pointControl12.Value);
            RefreshPoint(pointControl11, order.NoSides[0].offsetClientAskFwdPoints2.ToString());
            ispoint8Changed = false;
        }

        private void pointControl9_ValueChanged(string temp)
        {
            order.NoSides[0].offsetMarketFwdSpread2 = decimal.Parse(temp);
            if (!ispoint10Changed)
            {
                ispoint9Changed = true;
                order.NoSides[0].offsetClientBidFwdPoints2 = order.NoSides[0].offsetMarketBidFwdPoints2 + decimal.Parse(temp);
                RefreshPoint(pointControl10, order.NoSides[0].offsetClientBidFwdPoints2.ToString());
                ispoint9Changed = false;
            }
        }

        private void pointControl12_ValueChanged(string temp)
        {
            order.NoSides[0].offsetClientFwdSpread2 = decimal.Parse(temp);
            if (!ispoint11Changed)
            {
                ispoint12Changed = true;
                order.NoSides[0].offsetClientAskFwdPoints2 = order.NoSides[0].offsetMarketAskFwdPoints2 + decimal.Parse(temp);
                RefreshPoint(pointControl11, order.NoSides[0].offsetClientAskFwdPoints2.ToString());
                ispoint12Changed = false;
            }
        }

        private void pointControl5_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!ispoint6Changed)
            {
                ispoint5Changed = true;
                order.NoSides[0].OfferForwardPointPx = decimal.Parse(temp);
                RefreshPoint(pointControl6, (order.NoSides[0].OfferForwardPointPx - order.NoSides[0].OfferForwardPoint).ToString("N" + fwdDps));
                RefreshAllin("Ask");
                ispoint5Changed = false;
            }
            if (order.Side == 1)//4.24待匹配偏移方向根据替换后价格设定
            {
                decimal temp1 = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal h1 = lastpx - decimal.Parse(lbBidAllInLast.Text);//山寨币订单-替换前待匹配交易与订单的差值h1（替换前山寨币订单盈利为+，订单现实为BID，BTC订单盈亏为-，订单现实为ASK）
                decimal aa; aa = 0;
                if (h1 < 0)//替换后待匹配交易与订单的差值h1，<0 时，替换后订单偏移应该等于替换后山寨币对冲偏移-替换前山寨币-差值h1
                {
                    aa = decimal.Parse(lbAskAllIn.Text) - h1;//替换前订单盈利reMatchPl1（替换前山寨币订单盈利为+，订单显示为BID，BTC订单盈亏为-，订单现实为ASK）
                    RefreshPoint(pointControl17, (decimal.Parse(temp) - h1 * temp1).ToString("N2"));
                    labelControl5.Text = aa.ToString("N6");
                    order.NoSides[0].OffsetPoint = Math.Round(decimal.Parse(temp) - h1 * temp1, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = aa;
                    order.Price = aa.ToString("N6");
                }
                else
                {
                    aa = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(temp).ToString("N2"));
                    labelControl5.Text = aa.ToString("N6");
                    order.Price = aa.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
                order.NoSides[0].Pl = order.NoSides[0].OrderQty * (decimal.Parse(lbBidAllInLast.Text) - lastpx);
                decimal offsetUsd = order.NoSides[0].Pl;
                inputBox1.EditValue = offsetUsd < 0 ? Math.Abs(offsetUsd).ToString("N2") : "0";
            }
        }

        private void pointControl6_ValueChanged(string temp)
        {
            order.NoSides[0].ClientAskFwd1Spread = decimal.Parse(temp);
            if (!ispoint5Changed)
            {
                ispoint6Changed = true;
                order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + decimal.Parse(temp);
                RefreshPoint(pointControl5, order.NoSides[0].OfferForwardPointPx.ToString("N" + fwdDps));
                RefreshAllin("Ask");
                ispoint6Changed = false;
            }
        }

        #region 订单交易报价和点数

        private void priceControl1_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice1Changed = true;
            order.NoSides[0].MktBidPx = decimal.Parse(obj);
            int dps = order.NoSides[0].Dps;
            string priceFormat = "{0:N" + dps + "}";
            decimal power = decimal.Parse(Math.Pow(10, dps).ToString());
            order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + decimal.Parse(marginControl1.Value) / power;
            RefreshPrice(priceControl3, string.Format(priceFormat, order.NoSides[0].BidSpotRate), dps);
            isPrice1Changed = false;
        }

        private void priceControl2_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice2Changed = true;
            order.NoSides[0].MktOfferPx = decimal.Parse(obj);
            int dps = order.NoSides[0].Dps;
            string priceFormat = "{0:N" + dps + "}";
            decimal power = decimal.Parse(Math.Pow(10, dps).ToString());
            order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + decimal.Parse(marginControl2.Value) / power;
            RefreshPrice(priceControl4, string.Format(priceFormat, order.NoSides[0].OfferSpotRate), dps);
            isPrice2Changed = false;
        }

        private void priceControl3_PriceChanged(string obj)
        {
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                order.NoSides[0].BidSpotRate = decimal.Parse(obj);
                int dps = order.NoSides[0].Dps;
                decimal power = decimal.Parse(Math.Pow(10, dps).ToString());
                decimal margin = (order.NoSides[0].BidSpotRate - order.NoSides[0].MktBidPx) * power;
                marginControl1.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Bid");
                isPrice3Changed = false;
            }
        }

        private void priceControl4_PriceChanged(string obj)
        {
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                order.NoSides[0].OfferSpotRate = decimal.Parse(obj);
                int dps = order.NoSides[0].Dps;
                decimal power = decimal.Parse(Math.Pow(10, dps).ToString());
                decimal margin = (order.NoSides[0].OfferSpotRate - order.NoSides[0].MktOfferPx) * power;
                marginControl2.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Ask");
                isPrice4Changed = false;
            }
        }

        private void marginControl1_ValueChanged(string temp)
        {
            order.NoSides[0].BidVolumeMargin = decimal.Parse(temp);
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                int dps = order.NoSides[0].Dps;
                string priceFormat = "{0:N" + dps + "}";
                decimal power = decimal.Parse(Math.Pow(10, dps).ToString());
                order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + decimal.Parse(temp) / power;
                RefreshPrice(priceControl3, string.Format(priceFormat, order.NoSides[0].BidSpotRate), dps);
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }
        }

        private void marginControl2_ValueChanged(string temp)
        {
            order.NoSides[0].OfferVolumeMargin = decimal.Parse(temp);
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                int dps = order.NoSides[0].Dps;
                string priceFormat = "{0:N" + dps + "}";
                decimal power = decimal.Parse(Math.Pow(10, dps).ToString());
                order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + decimal.Parse(temp) / power;
                RefreshPrice(priceControl4, string.Format(priceFormat, order.NoSides[0].OfferSpotRate), dps);
                RefreshAllin("Ask");
                isMargin2Changed = false;
            }
        }

        bool ispoint9Changed = false;
        bool ispoint10Changed = false;
        bool ispoint11Changed = false;
        private void pointControl10_ValueChanged(string obj)
        {
            if (initFlag) return;
            if (!ispoint9Changed)
            {
                ispoint10Changed = true;
                order.NoSides[0].offsetClientBidFwdPoints2 = decimal.Parse(obj);
                RefreshPoint(pointControl9, (order.NoSides[0].offsetClientBidFwdPoints2 - order.NoSides[0].offsetMarketBidFwdPoints2).ToString());
                ispoint10Changed = false;
            }
            int dps = order.NoSides[0].Dps;//4.24待匹配偏移方向根据替换后价格设定
            decimal temp1 = decimal.Parse(Math.Pow(10, dps).ToString());
            lbBidAllInLast.Text = (decimal.Parse(obj) / temp1 + order.NoSides[0].BidSpotRate).ToString("N6");
            if (order.Side == 1)//4.24待匹配偏移方向根据替换后价格设定
            {
                decimal h1 = lastpx - decimal.Parse(lbBidAllInLast.Text);//替换后山寨币订单-待匹配交易与订单的差值h1（订单盈亏为+，订单现实为BID，BTC订单盈亏为-，订单现实为ASK）
                decimal aa;
                aa = 0;
                if (h1 < 0)//替换后待匹配交易与订单的差值h1，<0 时，替换后订单偏移应该等于替换后山寨币对冲偏移-替换前山寨币-差值h1
                {
                    aa = decimal.Parse(lbAskAllIn.Text) - h1;//替换前订单盈利reMatchPl1（替换前山寨币订单盈亏为-，订单显示为BID，BTC订单盈亏为+，订单现实为ASK）
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - h1 * temp1).ToString("N2"));
                    labelControl5.Text = aa.ToString("N6");
                    order.NoSides[0].OffsetPoint = Math.Round(decimal.Parse(pointControl5.Value) - h1 * temp1, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = aa;
                    order.Price = aa.ToString("N6");
                }
                else
                {
                    aa = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString("N2"));
                    labelControl5.Text = aa.ToString("N6");
                    order.Price = aa.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
                order.NoSides[0].Pl = order.NoSides[0].OrderQty * (decimal.Parse(lbBidAllInLast.Text) - lastpx);
                decimal offsetUsd = order.NoSides[0].Pl;
                inputBox1.EditValue = offsetUsd < 0 ? Math.Abs(offsetUsd).ToString("N2") : "0";
            }
        }

        private void pointControl11_ValueChanged(string obj)
        {
            if (initFlag) return;
            if (!ispoint12Changed)
            {
                ispoint11Changed = true;
                order.NoSides[0].offsetClientAskFwdPoints2 = decimal.Parse(obj);
                RefreshPoint(pointControl12, (order.NoSides[0].offsetClientAskFwdPoints2 - order.NoSides[0].offsetMarketAskFwdPoints2).ToString());
                ispoint11Changed = false;
            }
            int dps = order.NoSides[0].Dps;
            decimal temp1 = decimal.Parse(Math.Pow(10, dps).ToString());
            lbAskAllInLast.Text = (decimal.Parse(obj) / temp1 + order.NoSides[0].OfferSpotRate).ToString("N6");
            if (order.Side == 2)//4.24待匹配偏移方向根据替换后价格设定
            {
                decimal h1 = lastpx - decimal.Parse(lbAskAllInLast.Text);//替换后山寨币订单-待匹配交易与订单的差值h1（订单盈亏为+，订单现实为BID，BTC订单盈亏为-，订单现实为ASK）
                decimal aa;
                aa = 0;
                if (h1 > 0)
                {
                    aa = decimal.Parse(lbBidAllIn.Text) - h1;//替换前订单盈利reMatchPl1（替换前山寨币订单盈亏为-，订单显示为BID，BTC订单盈亏为+，订单现实为ASK）
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - h1 * temp1).ToString("N2"));
                    labelControl4.Text = aa.ToString("N6");
                    order.NoSides[0].OffsetPoint = Math.Round(decimal.Parse(pointControl4.Value) - h1 * temp1, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = aa;
                    order.Price = aa.ToString("N6");
                }
                else
                {
                    aa = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString("N2"));
                    labelControl4.Text = aa.ToString("N6");
                    order.Price = aa.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
                order.NoSides[0].Pl = order.NoSides[0].OrderQty * (decimal.Parse(lbAskAllInLast.Text) - lastpx);
                decimal offsetUsd = order.NoSides[0].Pl;
                inputBox1.EditValue = offsetUsd < 0 ? Math.Abs(offsetUsd).ToString("N2") : "0";
            }
        }
        #endregion

        #region IMakerPanel接口实现

        public string SecurityType => "FXFWDHedge";
        public IInquiryOrder InquiryOrder { set { order = value as FXFwdOrder; initSummary(); cal(); LoadData(); } get { return order; } }
        private IList<SummaryRow> _dealSummary = null;
        public IList<SummaryRow> DealSummary { get { return _dealSummary; } }



        /// <summary>
        /// 初始化定界面
        /// </summary>
        private void initSummary()
        {
            string stime = order.NoSides[0].SettlDate;
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
            _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));

            _dealSummary.Add(new SummaryRow("Type:", "FWD"));
            _dealSummary.Add(new SummaryRow("TypeOfEvent:", "Hedge"));
            _dealSummary.Add(new SummaryRow("", ""));
            _dealSummary.Add(new SummaryRow("Description:", $"I {(order.NoSides[0].Side == 2 ? "Buy" : "Sell")} {order.NoSides[0].Currency} {string.Format("{0:N" + order.NoSides[0].AmountDps.ToString() + "}", order.NoSides[0].OrderQty)}"));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].Currency));
            _dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N" + order.NoSides[0].AmountDps.ToString() + "}", order.NoSides[0].OrderQty)));
            _dealSummary.Add(new SummaryRow("Instrument:", order.MDGroup));
            _dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].Side == 1 ? order.NoSides[0].OfferSpotRate.ToString() : order.NoSides[0].BidSpotRate.ToString()));
            _dealSummary.Add(new SummaryRow(order.NoSides[0].MaturityMonthYear + ":", order.NoSides[0].OffsetPoint.ToString()));
            _dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
            _dealSummary.Add(new SummaryRow("Value Date:", stime.Substring(0, 4) + "/" + stime.Substring(4, 2) + "/" + stime.Substring(6, 2) + "(" + order.NoSides[0].MaturityMonthYear + ")"));
        }

        private void cal()
        {
            if (order != null)
            {
                if (ISymbol == null)
                    ISymbol = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.Common.Price.ISymbol>("PairSymbol");
                fwdDps = ISymbol.GetFwdDps(order.Symbol);
                spotDps = ISymbol.GetDps(order.Symbol);
                po = IFwdBLLService.SelectDalretorDealFxfwdByFatherID(order.FatherExecId);
                lastpx = po.Lastpx != null ? po.Lastpx.Value : 0;
                NoSideFwd buyNo = order.NoSides[0];
                string format = "{0:N" + buyNo.AmountDps + "}";
                string call = order.Symbol.Split('/')[0];
                string put = order.Symbol.Split('/')[1];
                if (buyNo.Currency.Equals(call))
                {
                    call = call + " " + string.Format(format, buyNo.OrderQty);
                }
                else
                {
                    put = put + " " + string.Format(format, buyNo.OrderQty);
                }
                changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}",
                                                     buyNo.Side == 1 ? "Sells" : "Buys",
                                                     call,
                                                     put,
                                                     DateTime.ParseExact(buyNo.SettlDate, "yyyyMMdd", null).ToString("yyyy-MM-dd") + "(" + buyNo.MaturityMonthYear + ")",
                                                     order.Price));
                InitLable(order);
                InitPrice(order);
                InitPeriod();
                InitControl(buyNo.Side);
            }
        }

        delegate void SimpleLable(object obj);
        private void InitLable(object obj)
        {
            if (InvokeRequired)
            {
                SimpleLable method = new SimpleLable(InitLable);
                Invoke(method, new object[] { obj });
            }
            else
            {
                FXFwdOrder temp = obj as FXFwdOrder;
                NoSideFwd buyNo = temp.NoSides[0];
                lbPairM.Text = temp.Symbol.Replace("/", ".") + "-Market";
                lbPairC.Text = temp.Symbol.Replace("/", ".") + "-Client";
                lbPairA.Text = temp.Symbol.Replace("/", ".") + "-All In";
                lbSettlType.Text = temp.NoSides[0].MaturityMonthYear;
                lbSpotDate.Text = DateTime.ParseExact(temp.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
                lbValueDate.Text = DateTime.ParseExact(temp.NoSides[0].SettlDate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
            }
        }

        delegate void SimplePrice(object obj);
        private void InitPrice(object obj)
        {
            if (InvokeRequired)
            {
                SimplePrice method = new SimplePrice(InitPrice);
                Invoke(method, new object[] { obj });
            }
            else
            {
                FXFwdOrder temp = obj as FXFwdOrder;
                NoSideFwd buyNo = temp.NoSides[0];
                var format = "N" + fwdDps;
                initFlag = true;
                RefreshPrice(priceControl1, buyNo.MktBidPx.ToString(), buyNo.Dps);
                RefreshPrice(priceControl2, buyNo.MktOfferPx.ToString(), buyNo.Dps);
                RefreshPoint(pointControl1, buyNo.BidForwardPoint.ToString(format));
                RefreshPoint(pointControl2, buyNo.OfferForwardPoint.ToString(format));
                RefreshPoint(pointControl7, buyNo.offsetMarketBidFwdPoints2.ToString(format));
                RefreshPoint(pointControl8, buyNo.offsetMarketAskFwdPoints2.ToString(format));
                initFlag = false;
                RefreshPoint(pointControl4, temp.NoSides[0].BidForwardPointPx.ToString(format));
                RefreshPoint(pointControl5, temp.NoSides[0].OfferForwardPointPx.ToString(format));
                RefreshPrice(priceControl3, buyNo.BidSpotRate.ToString(), buyNo.Dps);
                RefreshPrice(priceControl4, buyNo.OfferSpotRate.ToString(), buyNo.Dps);
                RefreshPoint(pointControl10, buyNo.offsetClientBidFwdPoints2.ToString(format));
                RefreshPoint(pointControl11, buyNo.offsetClientAskFwdPoints2.ToString(format));
            }
        }

        delegate void PointDel(PointControl obj, string str);
        private void RefreshPoint(PointControl pointControl, string str)
        {
            if (InvokeRequired)
            {
                PointDel method = new PointDel(RefreshPoint);
                Invoke(method, new object[] { pointControl, str });
            }
            else
            {
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }

        delegate void AllInDel(string str);
        private void RefreshAllin(string str)
        {
            if (InvokeRequired)
            {
                AllInDel method = new AllInDel(RefreshAllin);
                Invoke(method, new object[] { str });
            }
            else
            {
                int dps = order.NoSides[0].Dps;
                string priceFormat = "{0:N" + (dps + 2) + "}";
                decimal power = decimal.Parse(Math.Pow(10, dps).ToString());
                if (str == "Bid")
                {
                    order.NoSides[0].BidAllIn = order.NoSides[0].BidSpotRate + order.NoSides[0].BidForwardPointPx / power;
                    lbBidAllIn.Text = string.Format(priceFormat, order.NoSides[0].BidAllIn);
                }
                else if (str == "Ask")
                {
                    order.NoSides[0].AskAllIn = order.NoSides[0].OfferSpotRate + order.NoSides[0].OfferForwardPointPx / power;
                    lbAskAllIn.Text = string.Format(priceFormat, order.NoSides[0].AskAllIn);
                }
            }
        }

        delegate void SimpleDps(PriceControl obj, string str1, int a);
        private void RefreshPrice(PriceControl priceControl, string price, int dps)
        {
            if (InvokeRequired)
            {
                SimpleDps method = new SimpleDps(RefreshPrice);
                Invoke(method, new object[] { priceControl, price, dps });
            }
            else
            {
                price = string.Format("{0:N4}", decimal.Parse(price));
                priceControl.Price = price;
                if (dps <= 2)
                {
                    priceControl.PriceMask = "N0";
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0];
                        priceControl.Value2 = price.Split('.')[1];
                    }
                    else
                    {
                        priceControl.Value1 = price;
                    }
                }
                else
                {
                    priceControl.PriceMask = "f" + (dps - 2);
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        string temp = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(temp))
                            priceControl.Value2 = temp;
                        else
                            priceControl.Value2 = "00";
                    }
                    else
                    {
                        priceControl.Value1 = price;
                        priceControl.Value2 = "00";
                    }
                }
            }
        }

        delegate void SimpleControl(int a);
        private void InitControl(int a)
        {
            if (InvokeRequired)
            {
                SimpleControl method = new SimpleControl(InitControl);
                Invoke(method, new object[] { a });
            }
            else
            {
                priceControl1.Dps = order.NoSides[0].Dps;
                priceControl2.Dps = order.NoSides[0].Dps;
                priceControl3.Dps = order.NoSides[0].Dps;
                priceControl4.Dps = order.NoSides[0].Dps;
                if (a == 1)
                {
                    priceControl1.Color = "G";
                    priceControl2.Color = "Y";
                    priceControl2.EditEnable = true;

                    priceControl3.Color = "G";
                    priceControl4.Color = "C";
                    priceControl4.EditEnable = true;

                    marginControl1.Color = "G";
                    marginControl2.Color = "C";
                    marginControl2.EditEnable = true;

                    pointControl1.Color = "G";
                    pointControl2.Color = "Y";
                    pointControl2.EditEnable = true;

                    pointControl3.Color = "G2";
                    pointControl4.Color = "G";
                    pointControl5.Color = "C";
                    pointControl5.EditEnable = true;
                    pointControl6.Color = "C";
                    pointControl6.EditEnable = true;
                    lbBidAllIn.Appearance.BackColor = Color.LightGray;
                    lbAskAllIn.Appearance.BackColor = Color.OrangeRed;

                    pointControl7.Color = "Y";
                    pointControl7.EditEnable = true;
                    pointControl8.Color = "G";
                    pointControl9.Color = "Y";
                    pointControl9.EditEnable = true;

                    pointControl10.Color = "C";
                    pointControl10.EditEnable = true;
                    pointControl11.Color = "G";
                    pointControl12.Color = "G2";

                    lbBidAllInLast.Appearance.BackColor = Color.OrangeRed;
                    lbAskAllInLast.Appearance.BackColor = Color.LightGray;
                    pointControl17.Visible = true;
                    labelControl5.Visible = true;
                }
                else
                {
                    priceControl1.Color = "Y";
                    priceControl1.EditEnable = true;
                    priceControl2.Color = "G";

                    priceControl3.Color = "C";
                    priceControl3.EditEnable = true;
                    priceControl4.Color = "G";

                    marginControl1.Color = "Y";
                    marginControl1.EditEnable = true;
                    marginControl2.Color = "G";

                    pointControl1.Color = "Y";
                    pointControl1.EditEnable = true;
                    pointControl2.Color = "G";

                    pointControl3.Color = "Y";
                    pointControl3.EditEnable = true;
                    pointControl4.Color = "C";
                    pointControl4.EditEnable = true;
                    pointControl5.Color = "G";
                    pointControl6.Color = "G2";
                    lbBidAllIn.Appearance.BackColor = Color.OrangeRed;
                    lbAskAllIn.Appearance.BackColor = Color.LightGray;

                    pointControl7.Color = "G";
                    pointControl8.Color = "Y";
                    pointControl8.EditEnable = true;
                    pointControl9.Color = "G2";

                    pointControl10.Color = "G";
                    pointControl11.Color = "C";
                    pointControl11.EditEnable = true;
                    pointControl12.Color = "C";
                    pointControl12.EditEnable = true;

                    lbBidAllInLast.Appearance.BackColor = Color.LightGray;
                    lbAskAllInLast.Appearance.BackColor = Color.OrangeRed;
                    pointControl16.Visible = true;
                    labelControl4.Visible = true;
                }
            }
        }
        #endregion


        public bool ValidateValues(bool flag)
        {
            return true;
        }

        public void SetEnable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool method = new SimpleBool(SetEnable);
                Invoke(method, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }

        delegate void SimpleBool(bool flag);

        /// <summary>
        /// 订单界面修改title事件
        /// </summary>
        public event ChangedStrDel ChangeTitle;
        private void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }
        string currentTitle = null;

        public void changeTitlePrice()
        {
            string priceFormat = "{0:N" + (order.NoSides[0].Dps + 2) + "}";
            currentTitle = currentTitle.Substring(0, currentTitle.IndexOf('@') + 1) + string.Format(priceFormat, order.Price);//改变界面title价格
            if (order != null)
            {
                NoSideFwd buyNo = order.NoSides[0];
                string format = "{0:N" + buyNo.AmountDps + "}";
                if (buyNo.Currency.Equals(order.Symbol.Split('/')[0]))
                {
                    buyNo.OrderQty2 = decimal.Parse(string.Format(format, buyNo.OrderQty * decimal.Parse(order.Price)));
                }
                else
                {
                    if (decimal.Parse(order.Price) != 0)
                        buyNo.OrderQty2 = decimal.Parse(string.Format(format, buyNo.OrderQty / decimal.Parse(order.Price)));
                    else
                        buyNo.OrderQty2 = 0;
                }
            }
            changeTitle(currentTitle);
        }

        public void Lastest()
        {
            if (IPrice == null)
                return;

            int dps = order.NoSides[0].Dps;//价格小数位数
            decimal power = decimal.Parse(Math.Pow(10, dps).ToString());//基数
            FXFwdOrder temp = InquiryOrder as FXFwdOrder;//订单
            OfrGrpgTbl ofrGrp = RatePanelStaticData.instrGrpIdDic.Values.Single(obj => InquiryOrder.MDGroup.Equals(obj.OfrGrpgNm));//产品类型
            //获取实时
            PriceParas para = new PriceParas { Instrument = ofrGrp.OfrGrpgId, Symbol = order.Symbol, IsCache = false, Type = "01" };
            OfrRate rate = IPrice.GetNewPrice(para);
            if (rate != null && rate.NOMDEntries != null && rate.NOMDEntries.Count > 0)
            {
                foreach (MDEntrie item in rate.NOMDEntries)
                {
                    if ("B".Equals(item.BySlDrc_Cd))
                    {
                        if (item.Ofr_Prc != null)
                        {
                            order.NoSides[0].MktBidPx = decimal.Round(item.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                            order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + decimal.Parse(marginControl1.Value) / power;
                        }
                    }
                    if ("S".Equals(item.BySlDrc_Cd))
                    {
                        if (item.Ofr_Prc != null)
                        {
                            order.NoSides[0].MktOfferPx = decimal.Round(item.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                            order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + decimal.Parse(marginControl2.Value) / power;
                        }
                    }
                }
            }
            RefreshPrice(priceControl1, order.NoSides[0].MktBidPx.ToString("N4"), dps);
            RefreshPrice(priceControl2, order.NoSides[0].MktOfferPx.ToString("N4"), dps);
            //计算点数
            List<decimal> pointList = spUtils.SetFwdPoints(temp, ofrGrp, tenorUtil, ValueDateDic);
            order.NoSides[0].BidForwardPoint = pointList[0];
            order.NoSides[0].OfferForwardPoint = pointList[1];
            order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + decimal.Parse(pointControl3.Value);
            order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + decimal.Parse(pointControl6.Value);
            RefreshPoint(pointControl1, order.NoSides[0].BidForwardPoint.ToString());
            RefreshPoint(pointControl2, order.NoSides[0].OfferForwardPoint.ToString());
            List<decimal> pointList2 = spUtils.SetFwdPoints2(temp, ofrGrp, tenorUtil, ValueDateDic, ma, date);
            order.NoSides[0].offsetMarketBidFwdPoints2 = pointList2[0];
            order.NoSides[0].offsetMarketAskFwdPoints2 = pointList2[1];
            order.NoSides[0].offsetClientBidFwdPoints2 = order.NoSides[0].offsetMarketBidFwdPoints2 + decimal.Parse(pointControl9.Value);
            order.NoSides[0].offsetClientAskFwdPoints2 = order.NoSides[0].offsetMarketAskFwdPoints2 + decimal.Parse(pointControl12.Value);
            RefreshPoint(pointControl10, order.NoSides[0].offsetClientBidFwdPoints2.ToString("N2"));
            RefreshPoint(pointControl11, order.NoSides[0].offsetClientAskFwdPoints2.ToString("N2"));
        }

        public delegate void PeriodDel(string[] str);
        /// <summary>
        /// 界面period初始化
        /// </summary>
        private void InitPeriod()
        {
            List<string> result = RatePanelStaticData.trmNmDic
    .Where(entry => "1".Equals(entry.Value.StdDdlnInd))
    .Select(obj => obj.Key).ToList();
            List<string> todayList = new List<string> { "TOD", "TOM", "1D" };
            List<string> restList = result.Where(key => !new List<string> { "ON", "TN", "SN", "SPOT" }.Contains(key)).ToList();
            restList = todayList.Union(restList).Distinct().ToList();
            setPeriodDel(restList.ToArray());
        }

        private void setPeriodDel(string[] str)
        {
            if (InvokeRequired)
            {
                PeriodDel method = new PeriodDel(setPeriodDel);
                Invoke(method, new object[] { str });
            }
            else
            {
                ValueDateDic.Clear();
                tenorUtil.Clear();
                foreach (var item in str)
                {
                    if (!ValueDateDic.ContainsKey(item))
                    {
                        if (!item.Equals("Broken"))
                        {
                            string valueDate = ValueDate(order.Symbol, item);
                            ValueDateDic.Add(item, valueDate);
                            tenorUtil.AddDate(valueDate, item);
                        }
                    }
                }
                if (!ValueDateDic.ContainsKey("Today"))
                {
                    string str1 = DateTime.Now.ToString("yyyy/MM/dd");
                    ValueDateDic.Add("Today", str1);
                    tenorUtil.AddDate(str1, "Today");
                }
            }
        }

        private string ValueDate(string pair, string period)
        {
            string valueDateStr = "";

            return valueDateStr;
        }

        private void labelControl2_Click(object sender, EventArgs e)
        {
            labelControl2.Focus();
        }

        private void lbSpotDate_Click(object sender, EventArgs e)
        {
            lbSpotDate.Focus();
        }

        private void lbSettlType_Click(object sender, EventArgs e)
        {
            lbSettlType.Focus();
        }

        private void lbValueDate_Click(object sender, EventArgs e)
        {
            lbValueDate.Focus();
        }

        private bool ispoint1Changed = false;
        private bool ispoint2Changed = false;
        bool ispoint5Changed = false;
        bool ispoint6Changed = false;
        private bool ispoint7Changed = false;
        private bool ispoint8Changed = false;
        private bool ispoint12Changed = false;
        private bool initFlag = false;

        private void lbBidAllIn_Click(object sender, EventArgs e)
        {
            lbBidAllIn.Focus();
        }

        private void lbAskAllIn_Click(object sender, EventArgs e)
        {
            lbAskAllIn.Focus();
        }

        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 1)//4.24待匹配偏移方向根据替换后价格设定
            {
                decimal temp1 = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal h1 = lastpx - decimal.Parse(lbBidAllInLast.Text);//山寨币订单-替换前待匹配交易与订单的差值h1（替换前山寨币订单盈利为+，订单现实为BID，BTC订单盈亏为-，订单现实为ASK）
                decimal aa; aa = 0;
                if (h1 < 0)//替换后待匹配交易与订单的差值h1，<0 时，替换后订单偏移应该等于替换后山寨币对冲偏移-替换前山寨币-差值h1
                {
                    aa = decimal.Parse(lbAskAllIn.Text) - h1;//替换前订单盈利reMatchPl1（替换前山寨币订单盈利为+，订单显示为BID，BTC订单盈亏为-，订单现实为ASK）
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - h1 * temp1).ToString("N2"));
                    labelControl5.Text = aa.ToString("N6");
                    order.NoSides[0].OffsetPoint = Math.Round(decimal.Parse(pointControl5.Value) - h1 * temp1, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = aa;
                    order.Price = aa.ToString("N6");
                }
                else
                {
                    aa = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString("N2"));
                    labelControl5.Text = aa.ToString("N6");
                    order.Price = aa.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
                order.NoSides[0].Pl = order.NoSides[0].OrderQty * (decimal.Parse(lbBidAllInLast.Text) - lastpx);
                decimal offsetUsd = order.NoSides[0].Pl;
                inputBox1.EditValue = offsetUsd < 0 ? Math.Abs(offsetUsd).ToString("N2") : "0";
            }
        }

        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 2)//4.24待匹配偏移方向根据替换后价格设定
            {
                decimal temp1 = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal h1 = lastpx - decimal.Parse(lbAskAllInLast.Text);//山寨币订单-替换前待匹配交易与订单的差值h1（替换前山寨币订单盈利为+，订单现实为BID，BTC订单盈亏为-，订单现实为ASK）
                decimal aa;
                aa = 0;
                if (h1 > 0)
                {
                    aa = decimal.Parse(lbBidAllIn.Text) - h1;//替换前订单盈利reMatchPl1（替换前山寨币订单盈利为+，订单显示为BID，BTC订单盈亏为-，订单现实为ASK）
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - h1 * temp1).ToString("N2"));
                    labelControl4.Text = aa.ToString("N6");
                    order.NoSides[0].OffsetPoint = Math.Round(decimal.Parse(pointControl4.Value) - h1 * temp1, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = aa;
                    order.Price = aa.ToString("N6");
                }
                else
                {
                    aa = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString("N2"));
                    labelControl4.Text = aa.ToString("N6");
                    order.Price = aa.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
                order.NoSides[0].Pl = order.NoSides[0].OrderQty * (decimal.Parse(lbAskAllInLast.Text) - lastpx);
                decimal offsetUsd = order.NoSides[0].Pl;
                inputBox1.EditValue = offsetUsd < 0 ? Math.Abs(offsetUsd).ToString("N2") : "0";
            }
        }
    }
}
