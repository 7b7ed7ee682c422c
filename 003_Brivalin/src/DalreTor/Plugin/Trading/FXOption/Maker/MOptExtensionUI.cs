/*
 * A trader-side panel for adjusting an FX option order. The caller sets InquiryOrder first, which
 * builds the deal summary and raises the title event, and injects the BLL services; only then can
 * the Load handler run. On load it builds three pricing rows and hands them to an embedded
 * VanillaUI_ExtenSion grid: the account row (from the parent deal found by FatherExecId), the
 * customer row (an opposite-side clone priced from the market), and the adjustment row (the order
 * itself). When the grid raises orderChange, the third row is written back into the shared order
 * field, so edits in the grid change the order the panel exposes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Brivalin.Quariro.Utils.Constants;
using Ats.Foundation.Utils;
using Ats.Foundation.Common;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.Quariro.Utils.UI.Inputbox;

using Ats.Message;
using Brivalin.DX.Common.Option;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Maker
{
    /// <summary>
    /// 外汇期权祥情
    /// </summary>
    public partial class MOptExtensionUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        private List<LegPo> showList = new List<LegPo>();
        /// <summary>
        /// 当前正在操作订单
        /// </summary>
        private FXOptionOrder order = null;
        /// <summary>
        /// Filled only by initSummary, so it stays null until InquiryOrder has been set.
        /// </summary>
        private IList<SummaryRow> _dealSummary = null;
        public VanillaUI_ExtenSion basePriceUI = null;
        private IFxOptionPricing iFxOptionPricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
        /// <summary>
        /// Resolves the pricing object from the Spring container under the name "FxOptionPricing"
        /// during field initialisation, before InitializeComponent runs.
        /// </summary>
        public MOptExtensionUI()
        {
            InitializeComponent();
            // The pricing grid is built on Load rather than here, because it needs the order and
            // services that are assigned after construction.
            this.Load += MOptExtensionUI_Load;
        }

        /// <summary>
        /// 实现订单切换定价面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MOptExtensionUI_Load(object sender, EventArgs e)
        {
            // Rows are added as account, customer, adjustment; basePriceUI_orderChange relies on
            // the adjustment row being at index 2.
            List<po> poList = new List<po>();
            /////换价参考
            //数据转换
            po pInquiry = orderTOpo(order);
            //帐户参考
            //不是换价单据，获取父订单
            DalreTorFXDeal deal = getOrdersByExecId(order.FatherExecId);
            // When no deal matches the id, getOrdersByExecId returns an empty DalreTorFXDeal rather
            // than null, so this conversion and the NoSides[0] reads below run on whatever that
            // empty deal converts to.
            FXOptionOrder orderFatherStamp = (FXOptionOrder)IDealLogBLLService.changeToIInquiryOrder(deal);
            // The parent deal may be the empty DalreTorFXDeal returned when nothing matched, and
            // its first leg is still read below.
            po dPo = orderTOpo(orderFatherStamp);

            //客户参考
            //克隆订单=反方向订单数据
            FXOptionOrder orderbuy = (FXOptionOrder)order.Clone();
            // Flips only the order-level Side (1 sell becomes 2 buy, anything else becomes 1); the
            // legs keep their own Side values.
            orderbuy.Side = order.Side == 1 ? 2 : 1;
            //用父订单的到期日 取市场报价
            orderbuy.NoSides[0].MaturityMonthYear = orderFatherStamp.NoSides[0].MaturityMonthYear;
            // Prices the clone from the market through getPo, using the parent's maturity set just
            // above; only the first quote in the returned list is used.
            List<CCYMkrt> ccyMkrt = ioptionBLLService.getCCYMark(getPo(orderbuy), new FxGreeks());
            // A sell clone is priced at the negated bid and a buy clone at the ask, e.g. Bid
            // 0.0150 gives Price "-0.0150" and Ask 0.0160 gives "0.0160".
            if (orderbuy.Side == 1)
            {
                orderbuy.Price = (-ccyMkrt[0].Bid).ToString("N4");
            }
            else
            {
                orderbuy.Price = (ccyMkrt[0].Ask).ToString("N4");
            }
            // The premium is price times notional, so the sign follows the price: -0.0150 ×
            // 1,000,000 gives -15000.
            orderbuy.NoSides[0].StrikeValue = (strTodecimal(orderbuy.Price) * orderbuy.NoSides[0].OrderQty);
            orderbuy.NoSides[0].delta = (ccyMkrt[0].Delta).ToString("N4");
            // Gamma and vega are stored negated for a buy clone; orderTOpo negates them again for
            // display, so a market gamma of 0.0123 shows as 0.0123 on a buy and -0.0123 on a sell.
            orderbuy.NoSides[0].gamma = orderbuy.Side == 1 ? ccyMkrt[0].Gamma.ToString("N4") : (-ccyMkrt[0].Gamma).ToString("N4");
            orderbuy.NoSides[0].theta = (ccyMkrt[0].Theta).ToString("N4");
            orderbuy.NoSides[0].vega = orderbuy.Side == 1 ? ccyMkrt[0].Vega.ToString("N4") : (-ccyMkrt[0].Vega).ToString("N4");
            orderbuy.NoSides[0].rhod = (ccyMkrt[0].Rho_d).ToString("N4");
            orderbuy.NoSides[0].rhof = (ccyMkrt[0].Rho_f).ToString("N4");
            // Rates are kept to 6 decimals and volatility to 4, rounding halves away from zero.
            orderbuy.NoSides[0].InterestRd = Math.Round((Convert.ToDecimal(ccyMkrt[0].InterestRd)), 6, MidpointRounding.AwayFromZero);
            orderbuy.NoSides[0].InterestRf = Math.Round((Convert.ToDecimal(ccyMkrt[0].InterestRf)), 6, MidpointRounding.AwayFromZero);
            orderbuy.NoSides[0].Volatility = Math.Round(ccyMkrt[0].Volatility, 4, MidpointRounding.AwayFromZero);
            po bPo = orderTOpo(orderbuy);

            //换价 Forward
            double orderForward = getForwardByRdRf(order);
            // The same formatted forward text goes into both the type cell and the value cell; the
            // account row below only fills the value cell and keeps "/" as its type.
            pInquiry.ForwardType = pInquiry.ForwardValue = orderForward.ToString("N4");
            //换价 Points
            double orderPoints = SetPointsByForward(orderForward, order);
            pInquiry.PointType = pInquiry.PointValue = orderPoints.ToString("N2");
            //换价 Volga
            double orderVol = CalVol("S", order);
            pInquiry.Volga = orderVol.ToString("N4");
            //换价 Vol Spread
            pInquiry.Spread1 = pInquiry.Spread2 = SetVolSpread(orderVol, order).ToString("N4");

            //帐户 Forward
            double orderFatherForward = getForwardByRdRf(orderFatherStamp);
            dPo.ForwardValue = orderFatherForward.ToString("N4");
            //帐户 Points
            double orderFatherPoints = SetPointsByForward(orderFatherForward, orderFatherStamp);
            dPo.PointValue = orderFatherPoints.ToString("N2");
            //帐户 Volga
            double orderFatherVol = CalVol("S", orderFatherStamp);
            dPo.Volga = orderFatherVol.ToString("N4");
            //帐户 Vol Spread
            dPo.Spread1 = dPo.Spread2 = SetVolSpread(orderFatherVol, orderFatherStamp).ToString("N4");

            //客户 Forward
            double orderBForward = getForwardByRdRf(orderbuy);
            bPo.ForwardType = bPo.ForwardValue = orderBForward.ToString("N4");
            //客户 Points
            double orderBPoints = SetPointsByForward(orderBForward, orderbuy);
            bPo.PointType = bPo.PointValue = orderBPoints.ToString("N2");
            //客户 Volga
            double orderBVol = CalVol("S", orderbuy);
            bPo.Volga = orderBVol.ToString("N4");
            //客户 Vol Spread
            bPo.Spread1 = bPo.Spread2 = SetVolSpread(orderBVol, orderbuy).ToString("N4");

            // This order (account, customer, adjustment) decides which row poTOorder receives on
            // every grid change.
            poList.Add(dPo);
            poList.Add(bPo);
            poList.Add(pInquiry);

            basePriceUI = new VanillaUI_ExtenSion();
            // PriceNew is the adjustment price minus the customer price: "0.0200" minus "-0.0150"
            // gives 0.0350.
            basePriceUI.PriceNew = (strTodecimal(order.Price) - strTodecimal(orderbuy.Price)).ToString();
            basePriceUI.Dock = DockStyle.Fill;
            // Both list properties point at the same list instance, so a change made through one
            // is seen through the other.
            basePriceUI.poList = poList;
            basePriceUI.poList1 = poList;
            basePriceUI.CustomerType = "Bank";
            basePriceUI.OptionType = "Plain Vanilla";
            // The pricing-tool service must have been injected before Load, as it is passed
            // straight on to the grid.
            basePriceUI.IFxoPricingToolBLLService = iFxoPricingToolBLLService;
            AssetType assetType = new AssetType();
            assetType.FxoGroupShortname = "FxOption";
            assetType.FxoTypeShortname = "Plain Vanilla";
            basePriceUI.AssetType = assetType;

            // Grid edits flow back into the shared order field through this handler.
            basePriceUI.orderChange += new SimpleObj(basePriceUI_orderChange);

            // The grid is placed in the designer's table panel; Load does not clear that panel
            // first.
            tableLayoutPanel1.Controls.Add(basePriceUI);
        }

        /// <summary>
        /// 页面表格数据转UI
        /// </summary>
        void basePriceUI_orderChange(object o)
        {
            // Anything other than a List<po> is ignored.
            List<po> list = o as List<po>;
            if (list != null)
            {
                // Index 2 is the adjustment row, so only the order's own row is written back; the
                // account and customer rows stay display-only.
                poTOorder(list[2]);
            }
        }

        /// <summary>
        /// 换价单UI显示
        /// </summary>
        private po orderTOpo(FXOptionOrder order)
        {
            // A null order gives an empty row instead of an exception.
            po p = new po();
            if (order != null)
            {
                // Date stays unset when TradeDate is null; timeChange also gives "" for any value
                // not 8 characters long.
                if (order.TradeDate != null)
                {
                    p.Date = timeChange(order.TradeDate);
                }
                // TransactTime must be exactly yyyyMMddHHmmssfff; only hours and minutes are
                // shown.
                p.Time = DateTime.ParseExact(order.TransactTime, "yyyyMMddHHmmssfff", CultureInfo.InvariantCulture).ToString("HH:mm");
                p.Pair = order.Symbol;
                p.SpotType = "/";
                p.SpotValue = order.NoSides[0].LastSpotRate.ToString("N4");
                p.SpotDate = timeChange(order.NoSides[0].SpotDate);
                p.Type = order.NoSides[0].ExerciseStyle == "E" ? "European" : "American";
                p.OptType = order.OrdType;
                p.ExpireDateType = "";
                p.ExpireDate = timeChange(order.NoSides[0].MaturityMonthYear);
                //order.Side   1：sell 2:Buy
                p.BuySell = order.Side == 1 ? "Bank Sell" : "Bank Buy";
                p.BuySellCCY = order.NoSides[0].StrikeCurrency;
                p.CallPutCCY = order.NoSides[0].Currency;
                //PutOrCall C是看涨，P为看跌
                p.CallPut = order.NoSides[0].PutOrCall == "P" ? "Put" : "Call";
                // Numbers are rendered with the current culture's N formats, so e.g. 1.23456
                // becomes "1.2346" and amounts gain group separators.
                p.Strike = order.NoSides[0].StrikePrice.ToString("N4");
                p.StrikeType = "ATMF";
                p.NotionalCCY = order.NoSides[0].LastQtyCurrency;
                p.NotionalAmount = order.NoSides[0].OrderQty.ToString("N2");
                p.Vol = order.Symbol.Replace("/", "") + "VOL";
                p.PointType = "/";
                p.ForwardType = "/";
                p.Deop1Type = "/";
                // Rates are shown as percentages: an InterestRf of 0.012345 shows as "1.2345";
                // poTOorder divides by 100 to undo this.
                p.Deop1Value = string.Format("{0:N4}", order.NoSides[0].InterestRf * 100);
                p.Deop2Type = "/";
                p.Deop2Value = string.Format("{0:N4}", order.NoSides[0].InterestRd * 100);
                // Gamma and vega are negated for display, the inverse of the negation poTOorder
                // applies when reading them back.
                p.Gamma = (-Str2Decimal(order.NoSides[0].gamma)).ToString();
                p.Theta = order.NoSides[0].theta;
                p.Vega = (-Str2Decimal(order.NoSides[0].vega)).ToString();
                p.Rho = order.NoSides[0].rhod;
                p.Model = "Black-Scholes";
                //Side    Buy    2
                //Side    Sell    1
                if (order.Side == 2)
                {
                    // A bank buy fills column 1 and zeroes column 2, and a bank sell does the
                    // reverse; any other Side leaves both columns unset.
                    p.Vollity1 = order.NoSides[0].Volatility.ToString("N4");
                    // Price and premium are shown with their signs flipped: a sell clone with
                    // Price "-0.0150" and StrikeValue -15000 shows as Price2 0.0150 and Premium2
                    // "15,000.00".
                    p.Price1 = (-Str2Decimal(order.Price)).ToString();
                    p.Premium1 = (-order.NoSides[0].StrikeValue).ToString("N2");
                    p.Vollity2 = "0";
                    p.Price2 = "0";
                    p.Premium2 = "0";
                }
                else if (order.Side == 1)
                {
                    p.Vollity1 = "0";
                    p.Price1 = "0";
                    p.Premium1 = "0";
                    p.Vollity2 = order.NoSides[0].Volatility.ToString("N4");
                    p.Price2 = (-Str2Decimal(order.Price)).ToString();
                    p.Premium2 = (-order.NoSides[0].StrikeValue).ToString("N2");
                }

                p.Delta = order.NoSides[0].delta;
            }
            return p;
        }
        /// <summary>
        /// string类型转换decimal
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private decimal Str2Decimal(string str)
        {
            // Null, empty or unparseable text all give 0; the conversion exception is swallowed.
            decimal d = default(decimal);
            if (String.IsNullOrEmpty(str))
                return d;
            else
            {
                try
                {
                    d = Convert.ToDecimal(str);
                }
                catch
                {
                }
                return d;
            }
        }
        /// <summary>
        /// 表格数据转订单
        /// </summary>
        /// <param name="p"></param>
        private void poTOorder(po p)
        {
            if (p != null)
            {
                // Stripping "/" turns the display form yyyy/MM/dd back into yyyyMMdd, reversing
                // timeChange.
                order.TradeDate = p.Date.Replace("/", "");
                order.Symbol = p.Pair;
                order.NoSides[0].LastSpotRate = strTodecimal(p.SpotValue);
                order.NoSides[0].ExerciseStyle = p.Type == "European" ? "E" : "A";
                order.OrdType = p.OptType;
                order.NoSides[0].MaturityMonthYear = p.ExpireDate.Replace("/", "");
                // Only the exact text "Bank Buy" maps to Side 2; every other value becomes 1.
                order.Side = p.BuySell == "Bank Buy" ? 2 : 1;
                order.NoSides[0].Currency = p.CallPutCCY;
                order.NoSides[0].PutOrCall = p.CallPut == "Put" ? "P" : "C";
                order.NoSides[0].StrikePrice = strTodecimal(p.Strike);
                order.NoSides[0].LastQtyCurrency = p.NotionalCCY;
                order.NoSides[0].OrderQty = strTodecimal(p.NotionalAmount);
                // Unlike strTodecimal, Decimal.Parse throws on empty or non-numeric Gamma, Vega
                // and price cells.
                order.NoSides[0].gamma = (-Decimal.Parse(p.Gamma)).ToString();
                order.NoSides[0].theta = p.Theta;
                order.NoSides[0].vega = (-Decimal.Parse(p.Vega)).ToString();
                order.NoSides[0].rhod = p.Rho;
                // Which column is read back follows the BuySell text, matching the column
                // orderTOpo filled for that side.
                if (p.BuySell == "Bank Buy")
                {
                    order.NoSides[0].Volatility = (strTodecimal(p.Vollity1));
                    order.Price = (-Decimal.Parse(p.Price1)).ToString();
                    order.NoSides[0].StrikeValue = -(strTodecimal(p.Premium1));
                }
                else
                {
                    order.NoSides[0].Volatility = (strTodecimal(p.Vollity2));
                    order.Price = (-Decimal.Parse(p.Price2)).ToString();
                    order.NoSides[0].StrikeValue = -(strTodecimal(p.Premium2));
                }
                order.NoSides[0].delta = p.Delta;
                // Percent cells are divided by 100 to get rates again: "1.2345" becomes 0.012345.
                order.NoSides[0].InterestRd = Convert.ToDecimal(p.Deop2Value) / 100;
                order.NoSides[0].InterestRf = Convert.ToDecimal(p.Deop1Value) / 100;
            }
        }
        /// <summary>
        /// string类型转换为decimal
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private decimal strTodecimal(string str)
        {
            // TryParse leaves 0 on failure, so null, empty and unparseable text all give 0.
            decimal d = default(decimal);
            if (!String.IsNullOrEmpty(str))
            {
                Decimal.TryParse(str, out d);
            }
            return d;
        }
        /// <summary>
        /// 时间类型转换
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private string timeChange(string date)
        {
            string str = "";
            // Only an 8-character yyyyMMdd value is converted; anything else gives "", and 8
            // characters that are not a valid date make ParseExact throw.
            if (date != null && date.Length == 8)
            {
                str = DateTime.ParseExact(date, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");
            }
            return str;
        }
    /// <summary>
    /// 通过id去交易员查数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
        private DalreTorFXDeal getOrdersByExecId(string id)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            // The lookup is filtered by deal id and by the current user's role type.
            param.Add("DEALID", id);
            param.Add("ROLETYPE", this.getRoleType());
            // Asks for the first page of up to 200 rows and uses only the first one.
            IList<DalreTorFXDeal> inquiryOrders = IDealLogBLLService.SelectByPage(param, 1, 200);
            if (inquiryOrders.Count != 0)
            {
                return inquiryOrders[0];
            }
            // No match gives a new empty deal instead of null, so callers always get an object.
            return new DalreTorFXDeal();

        }
    /// <summary>
    /// 获取角色类型
    /// </summary>
    /// <returns></returns>
        private string getRoleType()
        {
            string roleType = "";
            // Looks the role up by the signed-in user's role name and the location parameter.
            ATSFeedMessage ats = Ats.Pingo.Utilites.UserManagement.RoleServer.SelectByShortName(new string[] { Brivalin.Common.LocalEnv.UserInfo.RoleName, LocalParams.LOCATION_PARAM });
            // Gives "" when the role record has no TYPE field.
            IField f = ats.GetField("TYPE");
            if (f != null)
            {

                roleType = f.GetFieldValue();
            }
            return roleType;
        }
        /// <summary>
        /// 根据本币、外币利率计算远期汇率 Forward
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private double getForwardByRdRf(FXOptionOrder order)
        {
            double forward = 0;
            if (order == null) return forward;
            // Spot is rounded to 4 decimals and both rates to 6 before pricing; a null order gives
            // 0.
            double spot = toDouble(order.NoSides[0].LastSpotRate, 4);
            double interestRd = toDouble(order.NoSides[0].InterestRd, 6);
            double interestRf = toDouble(order.NoSides[0].InterestRf, 6);
            // The forward runs from today's date to the leg's maturity, both passed as yyyyMMdd
            // text.
            forward = this.iFxoPricingToolBLLService.CalFwdRate(spot, interestRd, interestRf, DateTime.Now.ToString("yyyyMMdd"), order.NoSides[0].MaturityMonthYear);
            return forward;
        }
        /// <summary>
        /// 计算换价 points值 Forward
        /// </summary>
        /// <param name="forward"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        private double SetPointsByForward(double forward, FXOptionOrder order)
        {

            double points = 0;
            if (order == null) return points;
            // Forward and spot are both rounded to 4 decimals before subtracting, so tiny
            // differences below 0.00005 vanish.
            points = toDouble(forward, 4) - toDouble(order.NoSides[0].LastSpotRate, 4);
            int FwdswaptospotadjPctg = iFxoPricingToolBLLService.GetFwdswaptospotadjPctg(order.Symbol);
            // A configured scale of 0 is treated as 5.
            if (FwdswaptospotadjPctg == 0) FwdswaptospotadjPctg = 5; 
            // Example: forward 1.2350 and spot 1.2300 give 0.0050, which with the default scale of
            // 5 becomes 0.0050 × 10^5 = 500 points.
            double Power = Math.Pow(10, FwdswaptospotadjPctg);
            points = points * Power;
            return points;
        }
        /// <summary>
        /// 计算隐含波动率 Volga
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        private double CalVol(string type, FXOptionOrder order)
        {
            double vol = 0;
            if (order == null) return vol;
            // The direction comes from the leg's Side, not the order-level Side that Load flips on
            // the clone; 2 means Buy and anything else Sell.
            DealDirection dealDirection = DealDirection.Sell;
            if (order.NoSides[0].Side == 2)
                dealDirection = DealDirection.Buy;
            string type1 = order.NoSides[0].PutOrCall == "P" ? "Put" : "Call";
            double interestRd = toDouble(order.NoSides[0].InterestRd, 6);
            double interestRf = toDouble(order.NoSides[0].InterestRf, 6);
            double spot = toDouble(order.NoSides[0].LastSpotRate, 4);
            string maturityMonthYear = order.NoSides[0].MaturityMonthYear;
            // The maturity has "/" and "-" removed so both display forms reach the service as
            // yyyyMMdd; a null maturity would throw here.
            vol = this.iFxoPricingToolBLLService.GetImpliedVolByPair(order.Symbol, dealDirection, type1, spot, interestRd, interestRf, toDouble(order.NoSides[0].StrikePrice, 4), DateTime.Now.ToString("yyyyMMdd"), maturityMonthYear.Replace("/", "").Replace("-", ""), type);
            return vol;
        }
        //计算 VolSpread
        private double SetVolSpread(double vol, FXOptionOrder order)
        {
            double volSpread = 0;
            if (order == null) return volSpread;
            // The leg volatility is rounded to 2 decimals before subtracting, e.g. 10.256 becomes
            // 10.26, and with an implied 10.1 the spread is 0.16.
            volSpread = toDouble(order.NoSides[0].Volatility, 2) - vol;
            return volSpread;
        }
        /// <summary>
        /// 数据类型操作
        /// </summary>
        /// <param name="o"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private double toDouble(object o, int len)
        {
            double value = 0;
            // Any value is turned into text first, so decimals, doubles and strings all go through
            // the same parse.
            string str = o != null ? o.ToString() : null;
            if (str == null)
            {
                str = "";
            }
            // Parsing uses the current culture; failure leaves 0.
            double.TryParse(str, out value);
            // NaN is turned into 0 so it never reaches the pricing services.
            if (Double.IsNaN(value))
                return 0;
            // Example: 1.23456 with len 4 gives 1.2346, since halves round away from zero.
            return Math.Round(value, len, MidpointRounding.AwayFromZero);

        }

        /// <summary>
        /// 计算订单对应的波动率
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private FxArguments getPo(FXOptionOrder order)
        {
            // Builds the market-quote request from the first leg and the order-level Side; the
            // trade date is always today.
            FxArguments user = new FxArguments();
            user.ExpiryDate = order.NoSides[0].MaturityMonthYear;
            user.Pair = order.Symbol;
            user.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            user.Type = order.NoSides[0].PutOrCall == "P" ? "Put" : "Call";
            user.DealDirection = order.Side == 1 ? DealDirection.Sell : DealDirection.Buy;
            // OrdType text must match these literals exactly; an unmatched type leaves OptionType
            // at its default and sets no barriers.
            if (order.OrdType == "Plain Vanilla")
            {
                user.OptionType = OptionType.Vanilla;
            }
            else if (order.OrdType == "Knock In")
            {
                user.OptionType = OptionType.KnockIn;
                user.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Reverse Knock In")
            {
                user.OptionType = OptionType.ReverseKnockIn;
                user.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Knock Out")
            {
                user.OptionType = OptionType.KnockOut;
                user.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Reverse Knock Out")
            {
                user.OptionType = OptionType.ReverseKnockOut;
                user.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Double Knock In")
            {
                user.OptionType = OptionType.DoubleKnockIn;
                user.H = (double)order.NoSides[0].Barrier;
                user.L = (double)order.NoSides[0].BarrierDown;
            }
            else if (order.OrdType == "Double Knock Out")
            {
                user.OptionType = OptionType.DoubleKnockOut;
                user.H = (double)order.NoSides[0].Barrier;
                user.L = (double)order.NoSides[0].BarrierDown;
            }
            else if (order.OrdType == "Knock In – Knock Out")
            {
                user.OptionType = OptionType.KnockInKnockOut;
                user.H = (double)order.NoSides[0].Barrier;
                user.L = (double)order.NoSides[0].BarrierDown;
            }
            else if (order.OrdType == "European Digital")
            {
                user.OptionType = OptionType.EuropeanDigital;
                user.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Double No Touch")
            {
                user.OptionType = OptionType.DoubleNoTouch;
                user.H = (double)order.NoSides[0].Barrier;
                user.L = (double)order.NoSides[0].BarrierDown;
            }
            else if (order.OrdType == "No Touch")
            {
                user.OptionType = OptionType.NoTouch;
                user.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "One Touch")
            {
                user.OptionType = OptionType.OneTouch;
                user.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Risk Reversal")
            {
                // The multi-leg strategy names are all requested as Vanilla, with no barrier
                // levels.
                user.OptionType = OptionType.Vanilla;
            }
            else if (order.OrdType == "Call/Put Spread")
            {
                user.OptionType = OptionType.Vanilla;
            }
            else if (order.OrdType == "Straddle")
            {
                user.OptionType = OptionType.Vanilla;
            }
            else if (order.OrdType == "Strangle")
            {
                user.OptionType = OptionType.Vanilla;
            }
            else if (order.OrdType == "Butterfly")
            {
                user.OptionType = OptionType.Vanilla;
            }
            // Strike and rebate are only set when nonzero, so a zero leaves the request's defaults
            // in place.
            if (!order.NoSides[0].StrikePrice.Equals(decimal.Zero))
            {
                user.K = double.Parse(order.NoSides[0].StrikePrice.ToString());
            }
            if (!order.NoSides[0].Volatility.Equals(decimal.Zero))
            {
                user.V = Double.NaN;
            }
            if (!order.NoSides[0].BarrierRebate.Equals(decimal.Zero))
            {
                user.Rebate = double.Parse(order.NoSides[0].BarrierRebate.ToString());
            }
            return user;
        }
        #region IMakerPanel 成员
        /// <summary>
        /// 当前订单类型
        /// </summary>
        public string SecurityType
        {
            // Fixed identifier the host uses for this kind of maker panel.
            get { return "OPTExtension"; }
        }

        /// <summary>
        /// 当前正在操作订单
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            set
            {
                // A value that is not an FXOptionOrder becomes null here; initSummary still reads
                // its first leg.
                order = value as FXOptionOrder;
                // The summary is rebuilt, and the title raised, on every assignment, so later
                // changes to the order are not reflected until it is set again.
                initSummary();
                cal();
            }
        }


        /// <summary>
        /// Rows in display order; the QuantoCur and Cutoff Time rows appear only when they apply,
        /// so the row count varies.
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }
        private void initSummary()
        {
            string valueDate = DateTime.Now.ToString("yyyyMMdd");
            NoSideOption dirct = order.NoSides[0];
            string NN4 = "{0:N4}";
            string NN6 = "{0:N6}";
            string SpotRate = "1.23";
            string SpotRate_Adj = "10";
            decimal p = decimal.Parse(Math.Pow(10, 4).ToString());
            string ForwardRate = String.Format(NN6, (decimal.Parse(SpotRate) + decimal.Parse(SpotRate_Adj) / p));

            // A new list is created on each call, so a caller holding an older DealSummary keeps
            // the previous rows.
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", order.TakerID));
            _dealSummary.Add(new SummaryRow("Trader:", order.MakerID));
            _dealSummary.Add(new SummaryRow("", ""));
            // Example description: a sell leg in EUR for 1000000 reads "I Sell EUR 1,000,000.00".
            _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}", dirct.Side == 1 ? "Sell" : "Buy", dirct.Currency, string.Format("{0:N2}", dirct.OrderQty))));
            _dealSummary.Add(new SummaryRow("Type:", order.OrdType));
            _dealSummary.Add(new SummaryRow("Direction:", dirct.Side == 1 ? "Sell" : "Buy"));
            _dealSummary.Add(new SummaryRow("Pair:", order.Symbol));
            string vanilla = dirct.PutOrCall == "C" ? "Call" : "Put";
            _dealSummary.Add(new SummaryRow("Call/Put:", dirct.Currency + " " + vanilla));
            _dealSummary.Add(new SummaryRow("Quanto:", dirct.IsQuanto ? "yes" : "no"));
            if (dirct.IsQuanto)
            {
                _dealSummary.Add(new SummaryRow("QuantoCur:", dirct.QuantoCurrency));
            }
            _dealSummary.Add(new SummaryRow("Reference Mkt:", dirct.ReferenceMkt));
            _dealSummary.Add(new SummaryRow("Expire Date:", dirct.MaturityMonthYear));

            // The cutoff row is skipped entirely when CutTime is null or empty.
            if (!String.IsNullOrEmpty(dirct.CutTime))
            {
                string tmpCutTime = "";
                // A 5-character value such as "10:00" is used as it is; otherwise the first four
                // characters are split, so "1000" becomes "10:00".
                if (dirct.CutTime.Length == 5)
                {
                    tmpCutTime = dirct.CutTime;
                }
                else
                {
                    tmpCutTime = dirct.CutTime.Substring(0, 2) + ":" + dirct.CutTime.Substring(2, 2);
                }
                _dealSummary.Add(new SummaryRow("Cutoff Time:", tmpCutTime + " " + dirct.CutoffTimeZone));
            }

            _dealSummary.Add(new SummaryRow("Delivery Date:", dirct.DeliveryDate));
            _dealSummary.Add(new SummaryRow("Premium Date:", dirct.PremiumDate));
            _dealSummary.Add(new SummaryRow("Strike:", dirct.StrikePrice.ToString()));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", dirct.LastQtyCurrency));
            _dealSummary.Add(new SummaryRow("Deal Amount:", String.Format("{0:N2}", dirct.OrderQty)));
            // Only "N" means netting; every other value shows as Full Amount.
            string settlType = dirct.SettlMethod == "N" ? "Netting" : "Full Amount";
            _dealSummary.Add(new SummaryRow("Settlement Mode:", settlType));
            _dealSummary.Add(new SummaryRow("Instrument:", order.MDGroup));
        }
        /// <summary>
        /// 计算报价单 当前订单波动系数值
        /// </summary>
        private void cal()
        {
            // The title is only rebuilt when the order was an FXOptionOrder.
            if (order != null)
            {
                changeTitlePrice();
            }
        }
        #endregion

        #region ISecurity 成员
        public void SetEnable(bool flag)
        {
            // Calls from a worker thread are re-invoked on the UI thread, because control
            // properties must be set on the thread that created the control.
            if (this.InvokeRequired)
            {
                SimpleBool x = new SimpleBool(SetEnable);
                this.Invoke(x, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }

        #endregion

        private delegate void SimpleBool(bool flag);
        private void SetEnable2()
        {
            if (this.InvokeRequired)
            {
                Simple x = new Simple(SetEnable2);
                this.Invoke(x, null);
            }
            else
            {
            }
        }
        /// <summary>
        /// Raised with the text built in changeTitlePrice.
        /// </summary>
        public event ChangedStrDel ChangeTitle;

        private string currentTitle;
        /// <summary>
        /// 改变标题漂移值 颜色
        /// </summary>
        /// <param name="str"></param>
        private void changeTitle(string str)
        {

            // The title is recorded and raised only when a handler is subscribed; otherwise
            // currentTitle keeps its old value.
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }
        public bool ValidateValues(bool flag)
        {
            // Always passes, whatever the flag.
            return true;
        }
        /// <summary>
        /// 换价格最新的市场报价
        /// </summary>
        public void Lastest()
        {
            // Does nothing until Load has created the pricing grid.
            if (basePriceUI != null)
            {
                basePriceUI.Lastest();
            }

        }
        /// <summary>
        /// 改变标题价格
        /// </summary>
        public void changeTitlePrice()
        {
            // Placeholders are used out of order: {0} pair, {1} Buy/Sell, {4} quantity, {5}
            // currency, {2} Put/Call, then "@" with the empty {6}, and the maturity {3} in
            // brackets; maturity must be exact yyyyMMdd text.
            String txt = String.Format("调整日期: {0} {1} {4} {5} {2} @ {6} ({3}) ",
                order.Symbol, order.Side == 2 ? "Buy" : "Sell", order.NoSides[0].PutOrCall == "P" ? "Put" : "Call", DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd"), order.NoSides[0].OrderQty, order.NoSides[0].Currency, "");
            changeTitle(txt);
        }
        /// <summary>
        /// Must be set before Load, which uses it for the customer row's market quote.
        /// </summary>
        private IOptionBLLService ioptionBLLService;
        public IOptionBLLService IOptionBLLService
        {
            get { return ioptionBLLService; }
            set { ioptionBLLService = value; }
        }
        private int orderHeight;
        public int OrderHeight
        {
            get { return orderHeight; }
            set { orderHeight = value; }
        }
        private int orderWidth;
        public int OrderWidth
        {
            get { return orderWidth; }
            set { orderWidth = value; }
        }

        /// <summary>
        /// 定价工具
        /// </summary>
        public IFxoPricingToolBLLService iFxoPricingToolBLLService { get; set; }
    /// <summary>
    /// 交易员数据处理
    /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.DealLog.FX.IDealLogBLLService IDealLogBLLService
        {
            get;
            set;
        }

        #region UI元素
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate2;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate3;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate1;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount2;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount1;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount4;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount3;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox PreAmt1;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox PreAmt2;
        #endregion
    }
}
