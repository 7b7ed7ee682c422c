/*
 * Shows a maker panel for an FX option stop order: a title label above a grid (MOptStopGridUI)
 * that is built on Load and given the order, customer type and pricing service. Setting
 * InquiryOrder keeps the order only when it is an FXOptionOrder, and it rebuilds the label/value
 * rows exposed as DealSummary. The grid raises SendTitle to change the title label, and
 * ValidateValues copies the grid's premium back into the order's strike value and price. Call
 * order matters: the grid's table exists only after Load, so quoting before then leaves the order
 * unchanged.
 */
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Maker
{
    public partial class MOptStopUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        private string customerType;
        public string CustomerType
        {
            get { return customerType; }
            set 
            { 
                customerType = value;
                if (basePriceUI != null) basePriceUI.CustomerType = customerType;
            }
        }

        public DataTable getDataTable
        {
            get
            {
                if (basePriceUI != null) return basePriceUI.getDataTable();
                else return null;

            }
        }
        /// <summary>
        /// Created in MOptStopUI_Load and placed in the lower, percent-sized row of the layout,
        /// under the 47-pixel title row; null before that.
        /// </summary>
        private MOptStopGridUI basePriceUI = null;
        private FXOptionOrder order = null;
        public AssetType AssetType;
        public string OptionType;
        public IFxoPricingToolBLLService IFxoPricingToolBLLService { get; set; }

        public MOptStopUI()
        {
            InitializeComponent();
        }
        private void MOptStopUI_Load(object sender, EventArgs e)
        {
            // The grid is created on Load, not in the constructor, so properties set before Load
            // are only cached here and handed to the grid when it is created (the grid keeps its own
            // default while none was set), and
            // getDataTable returns null until then.
            basePriceUI = new MOptStopGridUI();
            if (customerType != null) basePriceUI.CustomerType = customerType;
            basePriceUI.Dock = System.Windows.Forms.DockStyle.Fill;
            // The grid receives the order held at Load time; an InquiryOrder set later updates
            // only this control's field and summary, not the grid.
            basePriceUI.InquiryOrder = order;
            // The grid is always given the fixed option type "Combined", not this control's
            // OptionType field.
            basePriceUI.OptionType = "Combined";
            basePriceUI.IFxoPricingToolBLLService = IFxoPricingToolBLLService;
            basePriceUI.SendTitle += basePriceUI_SendTitle;
            tableLayoutPanel1.Controls.Add(basePriceUI, 0, 1);
        }
        private void basePriceUI_SendTitle(string obj)
        {
            setTitle(obj);
        }
        private void setTitle(string title)
        {
            // When called off the control's thread, Invoke re-enters setTitle on the control's
            // thread, where the else branch sets the label.
            if (this.InvokeRequired)
                this.Invoke(new Action<string>(setTitle), title);
            else
                this.lcTitle.Text = title;
        }

        //页面上取得的summary
        private IList<SummaryRow> _dealSummary = null;
        /// <summary>
        /// Rebuilds the summary as a new list each time an order is assigned, while a null order
        /// leaves the previous list in place. Most rows come from the first leg and the first
        /// NoSides entry only.
        /// </summary>
        private void setDealSum()
        {
            if (order != null)
            {
                _dealSummary = new List<SummaryRow>();

                SummaryRow client = new SummaryRow("Client", order.TakerAccount);
                _dealSummary.Add(client);

                SummaryRow trader = new SummaryRow("Trader", order.MakerID);
                _dealSummary.Add(trader);

                // For a symbol such as "EUR/USD", the split gives EUR, shown as the dealt
                // currency, and USD, used in the description. A symbol without '/' gives one part,
                // so both of those rows are skipped.
                string[] symbol_tenor = order.Symbol.Split('/');

                if (symbol_tenor != null && symbol_tenor.Length > 1)
                {
                    SummaryRow DealtCcy = new SummaryRow("Dealt Ccy", symbol_tenor[0]);
                    _dealSummary.Add(DealtCcy);
                }
                SummaryRow type = new SummaryRow("Type", order.OrdType);
                SummaryRow pair = new SummaryRow("Pair", order.Symbol);
                _dealSummary.Add(type);
                _dealSummary.Add(pair);


                if (order.Legss != null && order.Legss.Count > 0)
                {
                    // Any direction other than "Buy" is shown as "Sell", and any call/put value
                    // other than "Call" is shown as "Put".
                    SummaryRow Direction = new SummaryRow("Direction", order.Legss[0].Direction == "Buy" ? "Buy" : "Sell");
                    _dealSummary.Add(Direction);
                    SummaryRow CallPut = new SummaryRow("Call/Put", order.Legss[0].CallPut == "Call" ? "Call" : "Put");

                    _dealSummary.Add(CallPut);



                    if (symbol_tenor != null && symbol_tenor.Length > 1)
                    {
                        // Example: direction Buy, second symbol part USD and Vol 10 give "I Buy
                        // USD 10".
                        SummaryRow descriptino = new SummaryRow("Description", string.Format("I {0} {1} {2}", order.Legss[0].Direction == "Buy" ? "Buy" : "Sell", symbol_tenor[1],order.Legss[0].Vol.ToString()));
                        _dealSummary.Add(descriptino);
                    }

                    string str = "";
                    // An expire date without '/' is taken as eight digits YYYYMMDD: inserting at 4
                    // gives YYYY/MMDD, and inserting at 7 on that result gives YYYY/MM/DD.
                    if (!string.IsNullOrEmpty(order.Legss[0].ExpireDate) && !order.Legss[0].ExpireDate.Contains('/'))
                        str = order.Legss[0].ExpireDate.Insert(4, "/").Insert(7, "/");
                    else str = order.Legss[0].ExpireDate;

                    // Built here but added after the NoSides rows, so it sits just before Deal
                    // Amount.
                    SummaryRow ExpireDate = new SummaryRow("Expire Date", str);

                    if (order.NoSides != null && order.NoSides.Count > 0)
                    {
                        SummaryRow CutOffTime = new SummaryRow("CutOff Time", order.NoSides[0].CutoffTimeZone);
                        _dealSummary.Add(CutOffTime);

                        SummaryRow deliveryDate = new SummaryRow("Delivery Date", order.NoSides[0].DeliveryDate);
                        _dealSummary.Add(deliveryDate);

                        SummaryRow premiumdDate = new SummaryRow("Premium Date", order.NoSides[0].PremiumDate);
                        _dealSummary.Add(premiumdDate);

                        SummaryRow Quanto = new SummaryRow("Quanto", string.IsNullOrEmpty(order.NoSides[0].QuantoCurrency) ? "no" : order.NoSides[0].QuantoCurrency);
                        _dealSummary.Add(Quanto);

                        SummaryRow ReferenceMkt = new SummaryRow("Reference Mkt", order.NoSides[0].ReferenceMkt);
                        _dealSummary.Add(ReferenceMkt);

                        SummaryRow Strike = new SummaryRow("Strike", order.NoSides[0].StrikePrice.ToString());
                        _dealSummary.Add(Strike);

                        SummaryRow Comments = new SummaryRow("Comments", order.NoSides[0].Comments);
                        _dealSummary.Add(Comments);

                    }
                    // Deal Amount is the sum of every leg's notional; for example, legs of 1000000
                    // and 500000 give 1500000.
                    decimal totle = 0;
                    foreach (Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Legs model in order.Legss)
                        totle += model.Notionals;
                    SummaryRow DealAmount = new SummaryRow("Deal Amount", totle.ToString());
                    _dealSummary.Add(ExpireDate);
                    _dealSummary.Add(DealAmount);

                    if (order.NoSides != null && order.NoSides.Count > 0)
                    {
                        SummaryRow settlementMode = new SummaryRow("Settlement Mode", order.NoSides[0].SettlMethod);
                        _dealSummary.Add(settlementMode);
                    }

                }
                // Added for every non-null order, as the last row, even when the order has no
                // legs.
                SummaryRow Instrument = new SummaryRow("Instrument", "Opt");
                _dealSummary.Add(Instrument);

            }
        }

        public string SecurityType
        {
            get { return "OPTStop"; }
        }

        public IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            set
            {
                // The as cast yields null for any other order type, and setDealSum then leaves the
                // summary unchanged.
                order = value as FXOptionOrder;
                setDealSum();

            }
        }

        #region IMakerPanel 成员

        /// <summary>
        /// Always reports success; its work is to copy the grid's quoted premium into the order
        /// first.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            setQuote(order, getDataTable);
            return true;
        }

        /// <summary>
        /// 报价: the summary band's premium in the grid's table (the bid column when the bank buys, else the ask, as
        /// MOptHedgeUI reads its quote) is the order's premium, and per unit of its notional its price.
        /// </summary>
        internal static void setQuote(FXOptionOrder order, DataTable dataTable)
        {
            // A missing table, a null order, no first NoSides entry or a zero OrderQty gives no
            // rows. In those cases the order is left unchanged, and the division below never sees
            // zero.
            DataRow[] premium = dataTable == null || order == null || order.NoSides == null || order.NoSides.Count == 0 || order.NoSides[0].OrderQty == 0 ? new DataRow[0] : dataTable.Select("Name='Premium'");
            decimal value;
            // Parsing uses NumberStyles.Any with the current culture, so values with thousands
            // separators or a currency symbol still parse; a blank or non-numeric cell leaves the
            // order unchanged.
            if (premium.Length > 0 && decimal.TryParse(Convert.ToString(premium[0][order.Side == 2 ? "Leg0" : "NGridColumn0"]), System.Globalization.NumberStyles.Any, null, out value))
            {
                order.NoSides[0].StrikeValue = value;
                // Example: a premium of 12500 on an OrderQty of 1000000 gives "0.0125" as the
                // price string, while the unrounded premium goes to StrikeValue.
                order.Price = Math.Round(value / order.NoSides[0].OrderQty, 4).ToString();
            }
        }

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
