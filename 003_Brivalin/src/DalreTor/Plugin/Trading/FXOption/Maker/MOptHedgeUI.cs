/*
 * Hosts the pricing panel for an early termination quote on an FX option order and compares it
 * with the original deal. Setting InquiryOrder stores the order, rebuilds the summary rows and
 * raises a new title through ChangeTitle. On Load, the original deal is fetched through the
 * order's FatherExecId, and both orders are converted to po rows. Each row gets a forward, forward
 * points and an implied-vol spread from the pricing service, and the rows are handed to an
 * embedded VanillaUI_ExtenSion. Edits made in that panel come back through orderChange and are
 * written into the current order by poTOorder.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Common.Core;
using System.Collections;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Common;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DX.Common.Option;
using Brivalin.Common.Utils;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Maker;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Ats.Foundation.Utils;
using System.Globalization;
using Brivalin.DX.Common;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;

using System.Drawing;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Ats.Pingo.Utilites.UserManagement;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Maker
{
    /// <summary>
    /// Maker panel registered under the security type OPTHedge. The single order field is shared by
    /// the summary, the title, Load and the write-back path.
    /// </summary>
    public class MOptHedgeUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        #region 变量定义

        List<LegPo> showList = new List<LegPo>();

        /// <summary>
        /// Current order, assigned only through the InquiryOrder setter. It is null whenever the
        /// assigned value is not an FXOptionOrder.
        /// </summary>
        FXOptionOrder order = null;

        #endregion

        IOptionBLLService ioptionBLLService;
        public IOptionBLLService IOptionBLLService
        {
            get
            {
                return ioptionBLLService;
            }
            set
            {
                ioptionBLLService = value;
            }
        }

        int orderHeight;
        public int OrderHeight
        {
            get
            {
                return orderHeight;
            }
            set
            {
                orderHeight = value;
            }
        }

        int orderWidth;
        public int OrderWidth
        {
            get
            {
                return orderWidth;
            }
            set
            {
                orderWidth = value;
            }
        }

        public IFxoPricingToolBLLService iFxoPricingToolBLLService { get; set; }

        public IDealLogBLLService IDealLogBLLService { get; set; }

        private MdtInputDateEx InputDate2;
        private MdtInputDateEx InputDate3;
        private MdtInputDateEx InputDate1;
        private InputBox inputAmount2;
        private InputBox inputAmount1;
        private InputBox inputAmount4;
        private InputBox inputAmount3;
        private InputBox PreAmt1;
        private InputBox PreAmt2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fixed key that identifies this panel's security type to its host.
        /// </summary>
        public string SecurityType
        {
            get
            {
                return "OPTHedge";
            }
        }

        public IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            set
            {
                // The as-cast leaves order null for any other IInquiryOrder type. The summary and
                // the title are rebuilt on every assignment, so both describe the most recently
                // assigned order.
                order = value as FXOptionOrder;
                initSummary();
                this.cal();
            }
        }

        IList<SummaryRow> _dealSummary = null;

        /// <summary>
        /// 成交前交易汇总内容
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get
            {
                return _dealSummary;
            }
        }
        /// <summary>
        /// Builds the summary rows from the order header and its first leg only. A blank row
        /// separates the two parties from the deal terms. The QuantoCur row appears only for quanto
        /// legs, and the Cutoff Time row appears only when a cut time is set.
        /// </summary>
        private void initSummary()
        {
            var item = order.NoSides[0];

            #region  生成交易确认书
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", order.TakerID)); //客户

            _dealSummary.Add(new SummaryRow("Trader:", order.MakerID)); //交易员

            _dealSummary.Add(new SummaryRow("", ""));

            // Side 1 reads as Sell and any other value as Buy. The amount uses N2, so 1000000
            // becomes 1,000,000.00 under a culture with comma grouping.
            _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}", item.Side == 1 ? "Sell" : "Buy", item.Currency, string.Format("{0:N2}", item.OrderQty)))); //描述

            _dealSummary.Add(new SummaryRow("Type:", order.OrdType)); //类型
            _dealSummary.Add(new SummaryRow("Direction:", item.Side == 1 ? "Sell" : "Buy")); //交易方向
            _dealSummary.Add(new SummaryRow("Pair:", order.Symbol)); // 交易货币对
            string putOrCallShow = item.PutOrCall == "C" ? "Call" : "Put";
            _dealSummary.Add(new SummaryRow("Call/Put:", item.Currency + " " + putOrCallShow)); //看涨看跌
            _dealSummary.Add(new SummaryRow("Quanto:", item.IsQuanto ? "yes" : "no")); // 是否为Quanto
            if (item.IsQuanto)
                _dealSummary.Add(new SummaryRow("QuantoCur:", item.QuantoCurrency));// Quanto Ccy
            _dealSummary.Add(new SummaryRow("Reference Mkt:", item.ReferenceMkt)); // 参考市场
            _dealSummary.Add(new SummaryRow("Expire Date:", item.MaturityMonthYear)); // 到期日
            if (!string.IsNullOrEmpty(item.CutTime))
            {
                var uiTime = "";
                // A five-character cut time is taken as already formatted. Any other length is
                // read as HHmm digits, so 1500 becomes 15:00.
                if (item.CutTime.Length == 5)
                {
                    uiTime = item.CutTime;
                }
                else
                {
                    uiTime = item.CutTime.Substring(0, 2) + ":" + item.CutTime.Substring(2, 2);
                }
                _dealSummary.Add(new SummaryRow("Cutoff Time:", uiTime + " " + item.CutoffTimeZone));// 交割时间
            }
            _dealSummary.Add(new SummaryRow("Delivery Date:", item.DeliveryDate)); // 交割日
            _dealSummary.Add(new SummaryRow("Premium Date:", item.PremiumDate)); // 期权费支付日
            _dealSummary.Add(new SummaryRow("Strike:", item.StrikePrice.ToString())); // 执行价
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", item.LastQtyCurrency)); // 交易的货币
            _dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N2}", item.OrderQty))); // 交易金额
            // Only N maps to Netting. Every other value, including null, is shown as Full Amount.
            string settlMethodShow = item.SettlMethod == "N" ? "Netting" : "Full Amount";
            _dealSummary.Add(new SummaryRow("Settlement Mode:", settlMethodShow));
            _dealSummary.Add(new SummaryRow("Instrument:", order.MDGroup));// 简称

            #endregion
        }

        private void cal()
        {
            // The title is skipped while no order is set.
            if (order != null)
            {

                changeTitlePrice();
            }

        }

        /// <summary>
        /// 生成标题
        /// </summary>
        public void changeTitlePrice()
        {
            // Arguments are placed out of order: {0} pair, {1} direction (Side 2 is Buy, otherwise
            // Sell), {4} amount, {5} currency, {2} Put or Call, {3} expiry converted from
            // yyyyMMdd. The {6} slot after the @ receives an empty string.
            string title = string.Format("提前终止: {0} {1} {4} {5} {2} @ {6} ({3}) ",
                order.Symbol,
                order.Side == 2 ? "Buy" : "Sell",
                order.NoSides[0].PutOrCall == "P" ? "Put" : "Call",
                DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd"),
                order.NoSides[0].OrderQty,
                order.NoSides[0].Currency,
                "");
            changeTitle(title);
        }

        public event ChangedStrDel ChangeTitle;

        string currentTitle;

        private void changeTitle(string str)
        {
            // The title is remembered only when a handler is subscribed, so without a listener
            // currentTitle keeps its previous value.
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }

        public void SetEnable(bool flag)
        {
            // Calls from another thread re-enter through Invoke on the control's thread, because
            // Enabled may only be changed on the UI thread.
            if (this.InvokeRequired)
            {
                SimpleBool sb = new SimpleBool(SetEnable);
                this.Invoke(sb, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }

        private void SetEnable2()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple sb = new Ats.Foundation.Utils.Simple(SetEnable2);
                this.Invoke(sb, null);
            }
            else
            {

            }
        }

        private delegate void SimpleBool(bool flag);

        /// <summary>
        ///  验证
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }

        /// <summary>
        /// 前台询价获取最新价格
        /// </summary>
        public void Lastest()
        {
            // basePriceUI is created only on Load, so a call made before then does nothing.
            if (basePriceUI != null)
            {
                basePriceUI.Lastest();
            }
        }

        public VanillaUI_ExtenSion basePriceUI = null;
        IFxOptionPricing iFxOptionPricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");

        decimal lastPrice = 0;
        public MOptHedgeUI()
        {
            InitializeComponent();
            // Pricing runs on Load rather than in the constructor, so the order and services
            // assigned after construction are available by then.
            this.Load += MOptHedgeUI_Load;
        }

        private void MOptHedgeUI_Load(object sender, EventArgs e)
        {

            List<po> p1 = new List<po>();

            // The current order is converted first, and its row ends up at index 1 of the list.
            po mypoy = orderTOpo(order);

            Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal deal = getOrdersByExecId(order.FatherExecId);

            // The original deal is looked up through FatherExecId. If no deal is found, an empty
            // DalreTorFXDeal is converted, and decimal.Parse on its Price may then throw.
            FXOptionOrder oldOrder = (FXOptionOrder)IDealLogBLLService.changeToIInquiryOrder(deal);

            po oldpo = orderTOpo(oldOrder);
            lastPrice = decimal.Parse(oldOrder.Price);


            // The forward goes into both the value field and the type field with four decimals.
            // The points derived from it are stored with two decimals.
            double forward = this.getForwardByRdRf(order);
            mypoy.ForwardValue = mypoy.ForwardType = forward.ToString("N4");
            double points = this.SetPointsByForward(forward, order);
            // 点数
            mypoy.PointValue = mypoy.PointType = points.ToString("N2");

            // The implied vol is stored in the Volga field. Its spread against the order's own
            // volatility fills both spread fields.
            double vol = CalVol("S", order);
            //Volga
            mypoy.Volga = vol.ToString("N4");
            double vol1 = this.SetVolSpread(vol, order);

            mypoy.Spread2 = mypoy.Spread1 = vol1.ToString("N4");

            // The same enrichment is repeated for the order rebuilt from the original deal.
            double forward2 = this.getForwardByRdRf(oldOrder);
            oldpo.ForwardValue = oldpo.ForwardType = forward2.ToString("N4");
            double points2 = this.SetPointsByForward(forward2, oldOrder);
            // 点数
            oldpo.PointValue = oldpo.PointType = points2.ToString("N2");

            double vol2 = CalVol("S", oldOrder);
            //Volga
            oldpo.Volga = vol2.ToString("N4");
            double vol12 = this.SetVolSpread(vol2, oldOrder);

            oldpo.Spread2 = oldpo.Spread1 = vol12.ToString("N4");
            // Order matters here: index 0 is the original deal and index 1 is the current order,
            // which basePriceUI_orderChange writes back.
            p1.Add(oldpo);
            p1.Add(mypoy);
            // The same list instance is given as both poList and poList1, so both see one set of
            // rows.
            basePriceUI = new VanillaUI_ExtenSion() { Dock = System.Windows.Forms.DockStyle.Fill, poList = p1, poList1 = p1, CustomerType = "Bank", OptionType = "Plain Vanilla", IFxoPricingToolBLLService = this.iFxoPricingToolBLLService, AssetType = new Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.AssetType() { FxoGroupShortname = "FxOption", FxoTypeShortname = "Plain Vanilla" } };
            basePriceUI.orderChange += new Ats.Foundation.Utils.SimpleObj(basePriceUI_orderChange);
            tableLayoutPanel1.Controls.Add(basePriceUI);
        }

        private void basePriceUI_orderChange(object o)
        {
            // Only index 1, the current order's row, is copied back. The original deal's row never
            // changes the order.
            List<po> p = o as List<po>;
            if (p != null)
            {

                poTOorder(p[1]);
            }
        }

        /// <summary>
        /// ordertopo
        /// </summary>
        /// <returns></returns>
        private po orderTOpo(FXOptionOrder order)
        {
            // Dates go from yyyyMMdd to yyyy/MM/dd through timeChange. A null order yields an
            // empty po.
            po p = new po();
            if (order != null)
            {
                if (order.TradeDate != null)
                {

                    p.Date = timeChange(order.TradeDate);
                }
                // TransactTime must be in yyyyMMddHHmmssfff form, and only the hour and minute are
                // kept.
                p.Time = DateTime.ParseExact(order.TransactTime, "yyyyMMddHHmmssfff", CultureInfo.InvariantCulture).ToString("HH:mm");
                p.Pair = order.Symbol;//交易货币对
                p.SpotType = "/";
                p.SpotValue = order.NoSides[0].LastSpotRate.ToString("N4");//即期汇率
                p.SpotDate = timeChange(order.NoSides[0].SpotDate);//即期日
                p.Type = order.NoSides[0].ExerciseStyle == "E" ? "European" : "American";//期权执行类型
                p.OptType = order.OrdType;//期权产品类型
                p.ExpireDateType = "";
                p.ExpireDate = timeChange(order.NoSides[0].MaturityMonthYear);//到期日
                p.BuySell = order.Side == 1 ? "Bank Sell" : "Bank Buy";
                p.BuySellCCY = order.NoSides[0].StrikeCurrency;
                p.CallPutCCY = order.NoSides[0].Currency;//看涨区看跌货币
                p.CallPut = order.NoSides[0].PutOrCall == "P" ? "Put" : "Call";


                p.Strike = order.NoSides[0].StrikePrice.ToString("N4");//行权价
                p.StrikeType = "ATMF";
                p.NotionalCCY = order.NoSides[0].LastQtyCurrency;//交割货币
                p.NotionalAmount = order.NoSides[0].OrderQty.ToString("N2");//本币金额

                p.Vol = order.Symbol.Replace("/", "") + "VOL";//波动率标识
                p.PointType = "/";
                p.ForwardType = "/";
                p.Deop1Type = "/";
                // Rates are shown as percentages, so 0.025 becomes 2.500. Deop1 carries Rf and
                // Deop2 carries Rd, matching the reverse mapping in poTOorder.
                p.Deop1Value = order.NoSides[0].InterestRf * 100+"" ;//Rc无风险利率
                p.Deop2Type = "/";
                p.Deop2Value = order.NoSides[0].InterestRd * 100+"";//Rb无风险利率

                // Gamma and vega are sign-flipped for display. poTOorder flips them again, so a
                // round trip keeps the original sign.
                p.Gamma = (-decimal.Parse(order.NoSides[0].gamma)).ToString();//gamma
                p.Theta = order.NoSides[0].theta;//theta
                p.Vega = (-decimal.Parse(order.NoSides[0].vega)).ToString();//vega
                p.Rho = order.NoSides[0].rhod;//rho任意

                p.Model = "Black-Scholes";
                // Side 2 fills the first column set and zeroes the second, and Side 1 does the
                // reverse. Any other Side leaves both sets unset. Price and premium are negated in
                // the same way as the Greeks.
                if (order.Side == 2)
                {
                    p.Vollity1 = order.NoSides[0].Volatility.ToString("N4");
                    p.Price1 = (-decimal.Parse(order.Price)).ToString();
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
                    p.Price2 = (-decimal.Parse(order.Price)).ToString();
                    p.Premium2 = (-order.NoSides[0].StrikeValue).ToString("N2");
                }

                p.Delta = order.NoSides[0].delta;//期权Delta任意
            }
            return p;
        }

        /// <summary>
        /// potoorder
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private void poTOorder(po p)
        {
            // Writes the edited row into the shared order in place. Order fields that this method
            // does not assign, such as SpotDate, keep their previous values.
            if (p != null)
            {
                order.TradeDate = p.Date.Replace("/", "");
                order.Symbol = p.Pair;
                order.NoSides[0].LastSpotRate = strTodecimal(p.SpotValue);
                order.NoSides[0].ExerciseStyle = p.Type == "European" ? "E" : "A";
                order.OrdType = p.OptType;
                order.NoSides[0].MaturityMonthYear = p.ExpireDate.Replace("/", "");
                // Only the exact text Bank Buy maps to Side 2. Any other text becomes Side 1.
                order.Side = p.BuySell == "Bank Buy" ? 2 : 1;
                order.NoSides[0].Currency = p.CallPutCCY;
                order.NoSides[0].PutOrCall = p.CallPut == "Put" ? "P" : "C";


                order.NoSides[0].StrikePrice = strTodecimal(p.Strike);
                order.NoSides[0].LastQtyCurrency = p.NotionalCCY;
                order.NoSides[0].OrderQty = strTodecimal(p.NotionalAmount);
                order.NoSides[0].gamma = (-decimal.Parse(p.Gamma)).ToString();//gamma
                order.NoSides[0].theta = p.Theta;//theta
                order.NoSides[0].vega = (-decimal.Parse(p.Vega)).ToString();//vega
                order.NoSides[0].rhod = p.Rho;//rho

                // Column set 1 belongs to Bank Buy and set 2 to every other direction, mirroring
                // orderTOpo.
                if (p.BuySell == "Bank Buy")
                {
                    order.NoSides[0].Volatility = strTodecimal(p.Vollity1);
                    order.Price = (-decimal.Parse(p.Price1)).ToString();

                    order.NoSides[0].StrikeValue = -strTodecimal(p.Premium1);
                }
                else
                {
                    order.NoSides[0].Volatility = strTodecimal(p.Vollity2);
                    order.Price = (-decimal.Parse(p.Price2)).ToString();
                    order.NoSides[0].StrikeValue = -strTodecimal(p.Premium2);
                }


                order.NoSides[0].delta = p.Delta;
                // Dividing by 100 undoes the percentage scaling done in orderTOpo, so 2.5 becomes
                // 0.025.
                order.NoSides[0].InterestRd = decimal.Parse(p.Deop2Value) / 100;
                order.NoSides[0].InterestRf = decimal.Parse(p.Deop1Value) / 100;

                // Pl is set equal to the sign-restored premium that was just written.
                order.NoSides[0].Pl = order.NoSides[0].StrikeValue;

            }
        }

        /// <summary>
        /// Returns 0 for null, empty or unparsable text instead of throwing.
        /// </summary>
        private decimal strTodecimal(string str)
        {
            decimal v = 0;
            if (!string.IsNullOrEmpty(str))
            {
                decimal.TryParse(str, out v);
            }
            return v;
        }

        /// <summary>
        /// yyyyMMdd to yyyy/MM/dd
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private string timeChange(string date)
        {
            string dateString = "";
            // Any input other than an eight-character string yields an empty string.
            if (date != null && date.Length == 8)
            {
                dateString = DateTime.ParseExact(date, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");
            }
           
            return dateString;
        }

        /// <summary>
        /// 根据execid查询订单
        /// </summary>
        /// <returns></returns>
        private DalreTorFXDeal getOrdersByExecId(string id)
        {
            // Filters by deal id and by the user's role type, then keeps only the first row. An
            // empty result returns a blank deal rather than null.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("DEALID", id);
            dic.Add("ROLETYPE", getRoleType());
            IList<DalreTorFXDeal> datas = IDealLogBLLService.SelectByPage(dic, 1, 200);

            if (datas.Count != 0)
            {
                return datas[0];
            }
            return new DalreTorFXDeal();
        }

        /// <summary>
        /// 获取角色类型
        /// </summary>
        /// <returns></returns>
        private string getRoleType()
        {
            string type = "";
            // Looks up the current user's role at the configured location. The returned type is
            // empty when the TYPE field is missing.
            Ats.Message.ATSFeedMessage msg = RoleServer.SelectByShortName(Brivalin.Common.LocalEnv.UserInfo.RoleName, Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM);
            Ats.Message.IField iField = msg.GetField("TYPE");
            if (iField != null)
            {
                type = iField.GetFieldValue();
            }
            return type;
        }

        /// <summary>
        /// 根据Rd,Rf获取forward
        /// </summary>
        /// <returns></returns>
        private double getForwardByRdRf(FXOptionOrder order)
        {
            double forward = 0;
            if (order == null)
                return forward;

            // Spot is rounded to four decimals and the rates to six before the service projects
            // the forward from today to the maturity date.
            double lastSpotrate = toDouble(order.NoSides[0].LastSpotRate, 4);
            double rd = toDouble(order.NoSides[0].InterestRd, 6);
            double rf = toDouble(order.NoSides[0].InterestRf, 6);
            forward = iFxoPricingToolBLLService.CalFwdRate(lastSpotrate, rd, rf, DateTime.Now.ToString("yyyyMMdd"), order.NoSides[0].MaturityMonthYear);

            return forward;
        }

        /// <summary>
        /// 设置点数=Forward-customerSpot
        /// </summary>
        /// <returns></returns>
        private double SetPointsByForward(double forward, FXOptionOrder order)
        {
            double points = 0;
            if (order == null)
                return points;

            //点数=Forward-customerSpot
            points = toDouble(forward, 4) - toDouble(order.NoSides[0].LastSpotRate, 4);
            // The service supplies the power of ten used to scale the difference, with a zero
            // result replaced by 5 below. For example, forward 6.4523 against spot 6.4500 with
            // power 5 gives 0.0023 × 100000 = 230.
            int pricePoint = iFxoPricingToolBLLService.GetFwdswaptospotadjPctg(order.Symbol);
            if (pricePoint == 0)
                pricePoint = 5;
            //函件数，如果某货币对没有函件数，函件数默认是5，对应的点数，等于上面的点数乘以10^5
            double pricePoint2 = Math.Pow(10, pricePoint);

            points = points * pricePoint2;

            return points;
        }


        /// <summary>
        /// 计算vol
        /// </summary>
        /// <returns></returns>
        private double CalVol(string type, FXOptionOrder order)
        {
            double vol = 0;
            if (order == null)
                return vol;

            // Direction starts as bank sell and becomes bank buy only when the leg's own Side is
            // 2. This reads the leg's Side, not the order's Side.
            var buyeversell = Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.BANK_SELL;

            if (order.NoSides[0].Side == 2)
                buyeversell = Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.BANK_BUY;

            //看涨看跌
            string putcalltype = order.NoSides[0].PutOrCall == "P" ? "Put" : "Call";

            //国内无风险利率 
            double Rd = toDouble(order.NoSides[0].InterestRd, 6);
            //国外无风险利率
            double Rf = toDouble(order.NoSides[0].InterestRf, 6);

            double LastSpotrate = toDouble(order.NoSides[0].LastSpotRate, 4);

            string maturityMonthYear = order.NoSides[0].MaturityMonthYear;//2019/02/21

            // Slashes and dashes are stripped so the maturity reaches the service as yyyyMMdd. The
            // strike is rounded to four decimals, and the type code is passed through unchanged
            // (Load passes S).
            vol = iFxoPricingToolBLLService.GetImpliedVolByPair(order.Symbol, buyeversell, putcalltype, LastSpotrate, Rd, Rf, toDouble(order.NoSides[0].StrikePrice, 4), DateTime.Now.ToString("yyyyMMdd"), maturityMonthYear.Replace("/", "").Replace("-", ""), type);

            return vol;
        }

        /// <summary>
        /// 波幅差价
        /// </summary>
        /// <returns></returns>
        private double SetVolSpread(double vol, FXOptionOrder order)
        {
            double volspread = 0;
            if (order == null)
                return volspread;

            // The order's volatility, rounded to two decimals, minus the implied vol. For example,
            // 8.50 against 8.2345 gives 0.2655.
            volspread = toDouble(order.NoSides[0].Volatility, 2) - vol;
            return volspread;
        }

        /// <summary>
        /// toDouble
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private double toDouble(object o, int len)
        {
            double d = 0;
            // Converts through string concatenation, so null becomes empty text and parses as 0. A
            // failed parse also leaves 0.
            double.TryParse(o + "", out d);

            if (double.IsNaN(d))
                return 0;

            // Midpoints round away from zero, so 0.125 rounded to two places gives 0.13.
            return Math.Round(d, len, MidpointRounding.AwayFromZero);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates only the table panel, with its layout taken from resources. The pricing panel is
        /// added to this table later, on Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MOptHedgeUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // MOptHedgeUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MOptHedgeUI";
            this.ResumeLayout(false);
        }
    }
}
