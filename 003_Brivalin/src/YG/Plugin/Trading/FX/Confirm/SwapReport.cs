/*
 * Fills the swap deal-ticket report's table cells from one swap order. The constructor runs
 * InitializeComponent, so the cells exist before InitReport is called. Header cells take the
 * order's ids, instrument and two timestamps passed through toDateTime. The near and far leg rows
 * take the symbol, tenors, settle dates, prices and the SELL/BUY amount lines, all from the first
 * entry of NoSides. toDateTime turns compact digit strings into slash-separated text and turns any
 * formatting failure into an empty string.
 */
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using DevExpress.XtraReports.UI;
using System;

namespace Brivalin.YG.Plugin.Trading.FX.Confirm
{
    public partial class SwapReport : XtraReport
    {
        /// <summary>
        /// Forwards get and set straight to fPrintingSystem with no checks of its own.
        /// </summary>
        public DevExpress.XtraPrinting.PrintingSystemBase PrintingSystem { get => fPrintingSystem; set => fPrintingSystem = value; }
        /// <summary>
        /// Order.Symbol must split on '/' into at least two parts, or reading ss[1] throws, and
        /// NoSides must hold at least one entry. Calling this again overwrites every cell it sets.
        /// </summary>
        public void InitReport(FXCSwapOrder Order)
        {
            String[] symbols = Order.Symbol.Split('/');
            NoSideSwap sideSwap = Order.NoSides[0];
            //基本信息
            this.tcDealid.Text = Order.Gid;
            this.tcDealer.Text = Order.MakerID;
            this.tcCounterparty.Text = Order.TakerID;
            this.tcdealdate.Text = toDateTime(Order.TradeDate);
            this.tcDealtime.Text = toDateTime(Order.TransactTime);
            this.tcInstrument.Text = Order.SecurityType;

            // The near price is the order's Price, the near all-in every swap deal (a hedge,
            // extension or take-up too) is dealt and stored at. Side 1 shows the far bid; any
            // other value shows the far ask. A missing price prints as zeros in the same
            // six-decimal form.
            this.tcPrice.Text = string.IsNullOrEmpty(Order.Price) ? "0.000000" : decimal.Parse(Order.Price).ToString("N6");
            if (sideSwap.Side == 1)
            {
                // N6 fixes six decimals with culture group separators, so 7.1 prints as "7.100000"
                // and 1234.5 as "1,234.500000" under an en-US culture.
                this.tcPricey.Text = sideSwap.BidPrice2.HasValue ? sideSwap.BidPrice2.Value.ToString("N6") : "0.000000";
            }
            else
            {
                this.tcPricey.Text = sideSwap.AskPrice2.HasValue ? sideSwap.AskPrice2.Value.ToString("N6") : "0.000000";
            }
            this.tcPair.Text = Order.Symbol;
            this.tcTenor.Text = sideSwap.NearDateTenor;
            this.tcsettledate.Text = toDateTime(sideSwap.NearDate);


            this.tcPairy.Text = Order.Symbol;
            this.tcPairy.Text = Order.Symbol;
            this.tcTenory.Text = sideSwap.FarDateTenor;
            this.tcsettledatey.Text = toDateTime(sideSwap.FarDate);
            string[] ss = Order.Symbol.Split('/');
            String aa = "";

            SumOrder near = new SumOrder();
            // DealCCY only decides which of Currency and Currency2 holds which half of the symbol.
            // In both branches ss[0] ends up paired with NearAmount1 and ss[1] with NearAmount2.
            if ("1".Equals(sideSwap.DealCCY))
            {
                aa = "Y";
                near.Currency = ss[0];
                near.Currency2 = ss[1];
                near.Amount = sideSwap.NearAmount1;
                near.Amount2 = sideSwap.NearAmount2;
            }
            else
            {
                aa = "N";
                near.Currency = ss[1];
                near.Currency2 = ss[0];
                near.Amount2 = sideSwap.NearAmount1;
                near.Amount = sideSwap.NearAmount2;
            }
            // Traced through all four branches, the near payment depends only on Order.Side. With
            // Side 1 and "USD/CNY", the ticket pays NearAmount2 in CNY and receives NearAmount1 in
            // USD; any other Side reverses that.
            if (Order.Side == 1)
            {
                if ("Y".Equals(aa))
                {
                    near.PaymentCurrency = near.Currency2;
                    near.ReceiveCurrency = near.Currency;
                    near.ReceiveAmount = near.Amount;
                    near.PaymentAmount = near.Amount2;
                }
                else
                {
                    near.PaymentCurrency = near.Currency;
                    near.ReceiveCurrency = near.Currency2;
                    near.ReceiveAmount = near.Amount2;
                    near.PaymentAmount = near.Amount;
                }
            }
            else
            {
                if ("Y".Equals(aa))
                {
                    near.PaymentCurrency = near.Currency;
                    near.ReceiveCurrency = near.Currency2;
                    near.ReceiveAmount = near.Amount2;
                    near.PaymentAmount = near.Amount;
                }
                else
                {
                    near.PaymentCurrency = near.Currency2;
                    near.ReceiveCurrency = near.Currency;
                    near.ReceiveAmount = near.Amount;
                    near.PaymentAmount = near.Amount2;
                }
            }

            // Amount and currency code are joined with no space, so 1000000 in USD prints "SELL
            // 1,000,000.00USD" under en-US.
            this.tcSide.Text = string.Format("SELL {0}{1}", near.PaymentAmount.ToString("N2"), near.PaymentCurrency);
            this.tcside2.Text = string.Format("BUY {0}{1}", near.ReceiveAmount.ToString("N2"), near.ReceiveCurrency);

            // The far leg repeats the near mapping with the far amounts, but its direction is the
            // reverse of the near leg for the same Order.Side. With Side 1 it sells FarAmount1 in
            // ss[0] and buys FarAmount2 in ss[1].
            SumOrder far = new SumOrder();
            if ("1".Equals(sideSwap.DealCCY))
            {
                aa = "Y";
                far.Currency = ss[0];
                far.Currency2 = ss[1];
                far.Amount = sideSwap.FarAmount1;
                far.Amount2 = sideSwap.FarAmount2;
            }
            else
            {
                aa = "N";
                far.Currency = ss[1];
                far.Currency2 = ss[0];
                far.Amount2 = sideSwap.FarAmount1;
                far.Amount = sideSwap.FarAmount2;
            }
            if (Order.Side == 1)
            {
                if ("Y".Equals(aa))
                {
                    far.PaymentCurrency = far.Currency;
                    far.ReceiveCurrency = far.Currency2;
                    far.ReceiveAmount = far.Amount2;
                    far.PaymentAmount = far.Amount;
                }
                else
                {
                    far.PaymentCurrency = far.Currency2;
                    far.ReceiveCurrency = far.Currency;
                    far.PaymentAmount = far.Amount2;
                    far.ReceiveAmount = far.Amount;
                }
            }
            else
            {
                if ("Y".Equals(aa))
                {
                    far.PaymentCurrency = far.Currency2;
                    far.ReceiveCurrency = far.Currency;
                    far.ReceiveAmount = far.Amount;
                    far.PaymentAmount = far.Amount2;
                }
                else
                {
                    far.PaymentCurrency = far.Currency;
                    far.ReceiveCurrency = far.Currency2;
                    far.ReceiveAmount = far.Amount2;
                    far.PaymentAmount = far.Amount;
                }
            }
            // Leg direction here comes from Order.Side, while the far price above is chosen by
            // sideSwap.Side.
            this.tcSidey.Text = string.Format("SELL {0}{1}", far.PaymentAmount.ToString("N2"), far.PaymentCurrency);
            this.tcsidey2.Text = string.Format("BUY {0}{1}", far.ReceiveAmount.ToString("N2"), far.ReceiveCurrency);
        }
        private string toDateTime(string date)
        {
            try
            {
                string str = "";
                // The length check runs before separators are stripped, so "1234-56-78" passes it
                // and then shrinks to 8 digits.
                if (string.IsNullOrEmpty(date) || date.Length < 7)
                {
                    return "";
                }
                // A new deal's TransactTime is already a time (HH:mm:ss, as the order descriptions join it to TradeDate)
                if (date.Contains(":"))
                {
                    return date;
                }
                date = date.Replace("/", "");
                date = date.Replace("-", "");
                // Exactly eight digits, such as "12345678", become "1234/56/78".
                if (date.Length > 7 && date.Length <= 8)
                {
                    str = date.Insert(4, "/").Insert(7, "/");
                }
                else if (date.Length > 14)
                {
                    // Input longer than 14 digits keeps all but its last three.
                    // "12345678901234567" drops "567" and formats as "1234/56/78 90:12:34".
                    var st = date.Substring(0, date.Length - 3);
                    str = st.Insert(4, "/").Insert(7, "/").Insert(10, " ").Insert(13, ":").Insert(16, ":");
                }
                else
                {
                    // Exactly 14 digits give the full date-time layout, and 12 or 13 digits end in
                    // a partial time. Lengths of 7 or 9 to 11 digits leave too little room for a
                    // later Insert, so it throws ArgumentOutOfRangeException and control goes to
                    // the catch.
                    str = date.Insert(4, "/").Insert(7, "/").Insert(10, " ").Insert(13, ":").Insert(16, ":");
                }
                return str;
            }
            catch (Exception ex)
            {
                // After logging, the method falls through to return an empty string, so that cell
                // prints blank.
                Brivalin.Common.LogHelper.Error(ex);
            }
            return "";
        }
    }
}
