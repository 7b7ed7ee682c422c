/*
 * Keeps the deal-entry form's market, client and all-in price fields consistent for one currency
 * pair. InitPrice loads the market spots and forward points. It then derives client prices as spot
 * plus a margin in points and client points as market points plus a spread. All-in labels are
 * client price plus client points scaled down, and getPrice is called after each one is
 * recomputed. Editing a client price rewrites its margin and editing a margin rewrites its price,
 * with paired boolean flags marking which side is writing so the handlers do not feed each other.
 * setFlag shows the near and far leg rows that fit the deal type and tenor, InitControl colours
 * the fields and unlocks one side, and the helpers that check InvokeRequired re-run themselves on
 * the form's thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ats.Foundation.Utils;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.Common;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Recomputes the ask-side client price in priceControl4 from a new ask spot text: spot
        /// plus marginControl2's points divided by 10^PointToSpotDps, formatted with spotDps and
        /// then by RefreshPrice at SpotDps. While initFlag is set, any call leaves priceControl4
        /// alone; InitPrice fills it itself after clearing the flag. Example: ask 1.2000, margin
        /// 15, PointToSpotDps 4 gives 1.2000 + 15/10000 = 1.2015.
        /// </summary>
        private void priceControl2_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice2Changed = true;
            // Math.Pow returns a double, so it is turned into text and parsed back to get
            // 10^PointToSpotDps as a decimal, e.g. 4 gives 10000.
            decimal dps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / dps), SpotDps);
            isPrice2Changed = false;
        }

        /// <summary>
        /// Turns a client bid price edit into a margin: (new price − market bid in priceControl1) ×
        /// 10^PointToSpotDps, written to marginControl1 as a whole number. It then refreshes the
        /// near bid and far ask all-ins, which both read priceControl3. The handler is skipped
        /// while marginControl1_ValueChanged is writing the price. Example: (1.2015 − 1.2000) ×
        /// 10000 = 15.
        /// </summary>
        private void priceControl3_PriceChanged(string obj)
        {
            decimal dps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (!isMargin1Changed)
            {
                // isPrice3Changed tells marginControl1_ValueChanged to ignore the margin written
                // below, so it does not recompute priceControl3 from it.
                isPrice3Changed = true;
                decimal dps2 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal printData = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * dps2;
                // "{0:N0}" rounds to whole points and adds group separators, so a difference of
                // 15.4 points shows as 15.
                marginControl1.Value = string.Format("{0:N0}", printData);
                RefreshAllin("Bid");
                RefreshAllin("AskF");
                isPrice3Changed = false;
            }
        }

        /// <summary>
        /// Ask-side mirror of priceControl3_PriceChanged: margin2 = (priceControl4 − market ask in
        /// priceControl2) × 10^PointToSpotDps, then the near ask and far bid all-ins, which read
        /// priceControl4, are refreshed.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)
        {
            decimal dps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                decimal dps2 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal printData = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * dps2;
                marginControl2.Value = string.Format("{0:N0}", printData);
                RefreshAllin("Ask");
                RefreshAllin("BidF");
                isPrice4Changed = false;
            }
        }

        /// <summary>
        /// Turns a bid margin edit into a client bid price: market bid plus margin /
        /// 10^PointToSpotDps, formatted with spotDps. It then refreshes the all-ins that depend on
        /// priceControl3. Ignored while priceControl3_PriceChanged is writing this margin. Example:
        /// 1.2000 + 15/10000 = 1.2015.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)
        {
            if (!isPrice3Changed)
            {
                // Raised before RefreshPrice so that priceControl3_PriceChanged, if it runs for
                // this price, leaves the margin as typed.
                isMargin1Changed = true;
                decimal dps2 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / dps2), SpotDps);
                RefreshAllin("Bid");
                RefreshAllin("AskF");
                isMargin1Changed = false;
            }
        }

        /// <summary>
        /// Ask-side mirror of marginControl1_ValueChanged, driving priceControl4 and the Ask and
        /// BidF all-ins from marginControl2 and the market ask in priceControl2.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                decimal dps2 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / dps2), SpotDps);
                RefreshAllin("Ask");
                RefreshAllin("BidF");
                isMargin2Changed = false;
            }
        }

        /// <summary>
        /// Shows the rows that fit the deal type and tenor. flag covers the near leg's forward rows
        /// (tenor, value date, pointControl1–6, near all-ins) and swapFlag the far leg's rows
        /// (pointControl7–12, far all-ins). FXSPOT/FXFWD or NDF with a non-SPOT tenor shows only
        /// near rows, FXSWAP with a non-SPOT tenor shows both, FXSWAP with SPOT shows only far
        /// rows, and anything else hides both.
        /// </summary>
        private void setFlag()
        {
            // Called off the UI thread, it re-runs itself on the form's thread through Invoke and
            // waits for that call to finish.
            if (this.InvokeRequired)
            {
                Simple del = new Simple(setFlag);
                this.Invoke(del);
            }
            else
            {
                // isSwapAndSpotTenor holds the previous call's state. When the form leaves
                // FXSWAP+SPOT, this block puts tableLayoutPanel31 back in row 1 and
                // tableLayoutPanel36 in row 2, undoing the swap made below.
                if (isSwapAndSpotTenor)
                {
                    if (comboBoxType.Text == "FXSWAP" && tenor == "SPOT")
                    {
                        //do-nothing
                    }
                    else
                    {
                        tableLayoutPanel30.Controls.Clear();
                        tableLayoutPanel30.Controls.Add(tableLayoutPanel20, 0, 0);
                        tableLayoutPanel30.Controls.Add(tableLayoutPanel36, 0, 2);
                        tableLayoutPanel30.Controls.Add(tableLayoutPanel31, 0, 1);
                        tableLayoutPanel30.Controls.Add(tableLayoutPanel41, 0, 3);
                        tableLayoutPanel30.Invalidate();
                        this.Invalidate();
                    }
                }

                bool flag = false;
                bool swapFlag = false;
                if (((comboBoxType.Text == "FXSPOT/FXFWD" && tenor != "SPOT") || comboBoxType.Text == "NDF" && tenor != "SPOT"))
                {
                    flag = true;
                    swapFlag = false;
                }
                else if (comboBoxType.Text == "FXSWAP")
                {
                    if (tenor == "SPOT")
                    {
                        flag = false;
                        swapFlag = true;

                        // On entering FXSWAP+SPOT, tableLayoutPanel36 moves to row 1 and
                        // tableLayoutPanel31 to row 2. The guard stops the rebuild from repeating
                        // while that state holds.
                        if (!isSwapAndSpotTenor)
                        {
                            tableLayoutPanel30.Controls.Clear();
                            tableLayoutPanel30.Controls.Add(tableLayoutPanel20, 0, 0);
                            tableLayoutPanel30.Controls.Add(tableLayoutPanel36, 0, 1);
                            tableLayoutPanel30.Controls.Add(tableLayoutPanel31, 0, 2);
                            tableLayoutPanel30.Controls.Add(tableLayoutPanel41, 0, 3);
                            tableLayoutPanel30.Invalidate();
                            this.Invalidate();
                        }
                    }
                    else
                    {
                        flag = true;
                        swapFlag = true;
                    }
                }
                else
                {
                    flag = false;
                    swapFlag = false;
                }

                // Points in rows about to be hidden are reset to "0", so they hold zero rather
                // than a value loaded for an earlier type or tenor.
                if (!flag)
                {
                    RefreshPoint(pointControl1, "0");
                    RefreshPoint(pointControl2, "0");
                    RefreshPoint(pointControl4, "0");
                    RefreshPoint(pointControl5, "0");
                }

                if (!swapFlag)
                {
                    RefreshPoint(pointControl7, "0");
                    RefreshPoint(pointControl8, "0");
                    RefreshPoint(pointControl10, "0");
                    RefreshPoint(pointControl11, "0");
                }

                this.lbSettlType.Visible = flag;
                this.lbValueDate.Visible = flag;
                pointControl1.Visible = flag;
                pointControl2.Visible = flag;
                pointControl3.Visible = flag;
                pointControl4.Visible = flag;
                pointControl5.Visible = flag;
                pointControl6.Visible = flag;
                lbBidAllIn.Visible = flag;
                lbAskAllIn.Visible = flag;

                this.lbSettlTypeLast.Visible = swapFlag;
                this.lbValueDateLast.Visible = swapFlag;
                pointControl7.Visible = swapFlag;
                pointControl8.Visible = swapFlag;
                pointControl9.Visible = swapFlag;
                pointControl10.Visible = swapFlag;
                pointControl11.Visible = swapFlag;
                pointControl12.Visible = swapFlag;
                lbBidAllInLast.Visible = swapFlag;
                lbAskAllInLast.Visible = swapFlag;

                // Stored last, after both layout blocks have read the old value, so the next call
                // can tell whether the default layout must be restored.
                if (comboBoxType.Text == "FXSWAP" && tenor == "SPOT")
                {
                    isSwapAndSpotTenor = true;
                }
                else
                {
                    isSwapAndSpotTenor = false;
                }
            }
        }

        /// <summary>
        /// Loads the market and client fields from the nullable spot, forward point, margin and
        /// spread values, using "0" where a value is missing, then calls setFlag. Market spots and
        /// points are written with initFlag set. Client prices (spot + margin / 10^PointToSpotDps)
        /// and client points (market point + spread) follow once the flag is cleared. Example:
        /// BidSpot 1.2000 and BidVolumeMargin 15 with PointToSpotDps 4 give 1.2015.
        /// </summary>
        private void InitPrice()
        {
            if (this.InvokeRequired)
            {
                SimplePrice del = new SimplePrice(InitPrice);
                this.Invoke(del);
            }
            else
            {
                decimal dps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                initFlag = true;
                if (BidSpot.HasValue)
                    RefreshPrice(priceControl1, BidSpot.ToString(), SpotDps);
                else
                    RefreshPrice(priceControl1, "0", SpotDps);
                if (AskSpot.HasValue)
                    RefreshPrice(priceControl2, AskSpot.ToString(), SpotDps);
                else
                    RefreshPrice(priceControl2, "0", SpotDps);

                // Operator precedence reads this as (FXSPOT/FXFWD and tenor not SPOT) or NDF, so
                // NDF loads near points for any tenor, while setFlag's NDF test also requires a
                // non-SPOT tenor.
                if (comboBoxType.Text == "FXSPOT/FXFWD" && tenor != "SPOT" || comboBoxType.Text == "NDF")
                {
                    if (BidForwardPoint.HasValue)
                        RefreshPoint(pointControl1, BidForwardPoint.ToString());
                    else
                        RefreshPoint(pointControl1, "0");
                    if (AskForwardPoint.HasValue)
                        RefreshPoint(pointControl2, AskForwardPoint.ToString());
                    else
                        RefreshPoint(pointControl2, "0");
                }
                else if (comboBoxType.Text == "FXSWAP")
                {
                    if (BidForwardPoint.HasValue)
                        RefreshPoint(pointControl1, BidForwardPoint.ToString());
                    else
                        RefreshPoint(pointControl1, "0");
                    if (AskForwardPoint.HasValue)
                        RefreshPoint(pointControl2, AskForwardPoint.ToString());
                    else
                        RefreshPoint(pointControl2, "0");


                    // Only FXSWAP fills the far leg, taking the second set of market forward
                    // points into pointControl7 and pointControl8.
                    if (BidForwardPoint2.HasValue)
                        RefreshPoint(pointControl7, BidForwardPoint2.ToString());
                    else
                        RefreshPoint(pointControl7, "0");
                    if (AskForwardPoint2.HasValue)
                        RefreshPoint(pointControl8, AskForwardPoint2.ToString());
                    else
                        RefreshPoint(pointControl8, "0");
                }

                // Only the market fields above are written under initFlag; it is cleared before
                // the client fields below are written.
                initFlag = false;
                if (BidSpot.HasValue)
                    RefreshPrice(priceControl3, (BidSpot + BidVolumeMargin / dps).ToString(), SpotDps);
                else
                    RefreshPrice(priceControl3, "0", SpotDps);
                if (AskSpot.HasValue)
                    RefreshPrice(priceControl4, (AskSpot + AskVolumeMargin / dps).ToString(), SpotDps);
                else
                    RefreshPrice(priceControl4, "0", SpotDps);

                if (comboBoxType.Text == "FXSPOT/FXFWD" && tenor != "SPOT" || comboBoxType.Text == "NDF")
                {
                    if (BidForwardPoint.HasValue)
                        RefreshPoint(pointControl4, (BidForwardPoint + BidFwdSpread).ToString());
                    else
                        RefreshPoint(pointControl4, "0");
                    if (AskForwardPoint.HasValue)
                        RefreshPoint(pointControl5, (AskForwardPoint + AskFwdSpread).ToString());
                    else
                        RefreshPoint(pointControl5, "0");
                }
                else if (comboBoxType.Text == "FXSWAP")
                {
                    if (BidForwardPoint.HasValue)
                        RefreshPoint(pointControl4, (BidForwardPoint + BidFwdSpread).ToString());
                    else
                        RefreshPoint(pointControl4, "0");
                    if (AskForwardPoint.HasValue)
                        RefreshPoint(pointControl5, (AskForwardPoint + AskFwdSpread).ToString());
                    else
                        RefreshPoint(pointControl5, "0");


                    // Far-leg client points are the far market point plus the far spread, e.g. 30
                    // plus 2 gives 32; the bid goes in pointControl10 and the ask in
                    // pointControl11.
                    if (BidForwardPoint2.HasValue)
                        RefreshPoint(pointControl10, (BidForwardPoint2 + BidFwdSpread2).ToString());
                    else
                        RefreshPoint(pointControl10, "0");
                    if (AskForwardPoint2.HasValue)
                        RefreshPoint(pointControl11, (AskForwardPoint2 + AskFwdSpread2).ToString());
                    else
                        RefreshPoint(pointControl11, "0");
                }

                // Called last, so the visibility settings and the zeroing of hidden points act on
                // the values just loaded.
                setFlag();
            }
        }

        /// <summary>
        /// Writes the same trimmed text into both Value and PointValue. RefreshAllin reads
        /// PointValue first and falls back to Value when PointValue is null.
        /// </summary>
        private void RefreshPoint(PointControl pointControl, string str)
        {
            if (this.InvokeRequired)
            {
                PointDel del = new PointDel(RefreshPoint);
                // Passes both arguments through Invoke, so the second call runs on the form's
                // thread with the same control and text.
                this.Invoke(del, pointControl, str);
            }
            else
            {
                str = DecimalToString(str);
                pointControl.Value = str;
                pointControl.PointValue = str;
            }
        }

        /// <summary>
        /// 去掉数字后面无用的零
        /// </summary>
        public static string DecimalToString(string d)
        {
            // The pattern keeps at most six decimals and rounds anything longer, so "12.500000"
            // gives "12.5" and "0.00" gives "0". Text that does not parse as a decimal throws.
            return decimal.Parse(d).ToString("#0.######");
        }
        /// <summary>
        /// Recomputes one all-in label, chosen by str, as client price plus client points /
        /// 10^FwdToAllinDps, then calls getPrice. "Bid" pairs priceControl3 with pointControl4 and
        /// "Ask" pairs priceControl4 with pointControl5. The far legs cross sides: "BidF" uses
        /// priceControl4 with pointControl10 and "AskF" uses priceControl3 with pointControl11. Any
        /// other str updates no label but still calls getPrice.
        /// </summary>
        private void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel del = new AllInDel(RefreshAllin);
                this.Invoke(del, str);
            }
            else
            {
                // FwdToAllinDps sets how many decimal places the points are shifted by before they
                // are added to the price.
                decimal dps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());

                if (str == "Bid")
                {
                    // Example: FwdToAllinDps 4, price 1.2015 and points 25 give 1.2015 + 0.0025 =
                    // 1.2040.
                    lbBidAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value) / dps).ToString();
                }
                else if (str == "Ask")
                {
                    lbAskAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / dps).ToString();
                }

                if (str == "BidF")
                {
                    lbBidAllInLast.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl10.PointValue != null ? pointControl10.PointValue : pointControl10.Value) / dps).ToString();
                }
                else if (str == "AskF")
                {
                    lbAskAllInLast.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl11.PointValue != null ? pointControl11.PointValue : pointControl11.Value) / dps).ToString();
                }

                getPrice();
            }
        }

        /// <summary>
        /// Formats price to dps decimals with group separators, stores it in Price, and splits the
        /// text into Value1 and Value2, with Value2 holding the last two decimals. Example: dps 4
        /// and "1.20154" give Price "1.2015", PriceMask "f2", Value1 "1.20" and Value2 "15".
        /// </summary>
        private void RefreshPrice(PriceControl1 priceControl, string price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps del = new SimpleDps(RefreshPrice);
                this.Invoke(del, priceControl, price, dps);
            }
            else
            {
                price = string.Format("{0:N" + dps + "}", decimal.Parse(price));
                priceControl.Price = price;


                // With fewer than two decimals there is no two-digit tail to split off. Value1 is
                // the integer part and Value2 is any decimals left, and Value2 keeps its old text
                // when there is no '.'.
                if (dps < 2)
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
                        // Value1 keeps the integer part and the first dps − 2 decimals, and
                        // removing that text from price leaves the last two digits for Value2.
                        // With dps 2, "150.25" gives Value1 "150." and Value2 "25".
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        string v2 = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(v2))
                        {
                            priceControl.Value2 = v2;
                        }
                        else
                        {
                            // If removing Value1 leaves nothing, Value2 falls back to "00".
                            priceControl.Value2 = "00";
                        }
                    }
                    else
                    {
                        priceControl.Value1 = price;
                        priceControl.Value2 = "00";
                    }
                }
            }
        }

        /// <summary>
        /// Sets every price field to SpotDps decimals, colours the fields by the current theme and
        /// decides which client side can be edited. a == 1 enables the ask-side inputs (enable2:
        /// priceControl4, marginControl2, pointControl5, 6, 9, 10). Any other value enables the bid
        /// side (enable1: priceControl3, marginControl1, pointControl3, 4, 11, 12). A theme other
        /// than black or white keeps both flags false and leaves colours unchanged.
        /// </summary>
        private void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl del = new SimpleControl(InitControl);
                this.Invoke(del, a);
            }
            else
            {
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;
                bool enable1 = false;
                bool enable2 = false;

                // The theme is lower-cased before matching, so "Black" or "WHITE" select the same
                // branches.
                switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        // In the black theme the two branches swap the "51" and "L" codes.
                        // pointControl7, 8, 10 and 11 take the code opposite to pointControl1, 2,
                        // 4 and 5.
                        if (a == 1)
                        {
                            enable2 = true;
                            //Env1
                            priceControl1.Color = "51";
                            priceControl2.Color = "L";
                            priceControl3.Color = "51";
                            priceControl4.Color = "L";
                            marginControl1.Color = "B";
                            marginControl2.Color = "B";
                            pointControl1.Color = "51";
                            pointControl2.Color = "L";
                            pointControl3.Color = "B";
                            pointControl4.Color = "51";
                            pointControl5.Color = "L";
                            pointControl6.Color = "B";
                            lbBidAllIn.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                            lbAskAllIn.Appearance.BackColor = Color.Black;
                            //Env2
                            pointControl7.Color = "L";
                            pointControl8.Color = "51";
                            pointControl9.Color = "B";
                            pointControl10.Color = "L";
                            pointControl11.Color = "51";
                            pointControl12.Color = "B";
                            lbBidAllInLast.Appearance.BackColor = Color.Black;
                            lbAskAllInLast.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        }
                        else
                        {
                            enable1 = true;
                            //Env1
                            priceControl1.Color = "L";
                            priceControl2.Color = "51";
                            priceControl3.Color = "L";
                            priceControl4.Color = "51";
                            marginControl1.Color = "B";
                            marginControl2.Color = "B";
                            pointControl1.Color = "L";
                            pointControl2.Color = "51";
                            pointControl3.Color = "B";
                            pointControl4.Color = "L";
                            pointControl5.Color = "51";
                            pointControl6.Color = "B";
                            lbBidAllIn.Appearance.BackColor = Color.Black;
                            lbAskAllIn.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                            //Env2
                            pointControl7.Color = "51";
                            pointControl8.Color = "L";
                            pointControl9.Color = "B";
                            pointControl10.Color = "51";
                            pointControl11.Color = "L";
                            pointControl12.Color = "B";
                            lbBidAllInLast.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                            lbAskAllInLast.Appearance.BackColor = Color.Black;
                        }

                        break;

                    case "white":
                        if (a == 1)
                        {
                            enable2 = true;
                            //Env1
                            priceControl1.Color = "G";
                            priceControl2.Color = "Y";
                            priceControl3.Color = "G";
                            priceControl4.Color = "C";
                            marginControl1.Color = "G";
                            marginControl2.Color = "C";
                            pointControl1.Color = "G";
                            pointControl2.Color = "Y";
                            pointControl3.Color = "G2";
                            pointControl4.Color = "G";
                            pointControl5.Color = "C";
                            pointControl6.Color = "C";
                            lbBidAllIn.Appearance.BackColor = Color.LightGray;
                            lbAskAllIn.Appearance.BackColor = Color.OrangeRed;
                            //Env2
                            pointControl7.Color = "Y";
                            pointControl8.Color = "G";
                            pointControl9.Color = "C";
                            pointControl10.Color = "C";
                            pointControl11.Color = "G";
                            pointControl12.Color = "G2";
                            lbBidAllInLast.Appearance.BackColor = Color.OrangeRed;
                            lbAskAllInLast.Appearance.BackColor = Color.LightGray;
                        }
                        else
                        {
                            enable1 = true;
                            //Env1
                            priceControl1.Color = "Y";
                            priceControl2.Color = "G";
                            priceControl3.Color = "C";
                            priceControl4.Color = "G";
                            marginControl1.Color = "C";
                            marginControl2.Color = "G";
                            pointControl1.Color = "Y";
                            pointControl2.Color = "G";
                            pointControl3.Color = "C";
                            pointControl4.Color = "C";
                            pointControl5.Color = "G";
                            pointControl6.Color = "G2";
                            lbBidAllIn.Appearance.BackColor = Color.OrangeRed;
                            lbAskAllIn.Appearance.BackColor = Color.LightGray;
                            //Env2
                            pointControl7.Color = "G";
                            pointControl8.Color = "Y";
                            pointControl9.Color = "G2";
                            pointControl10.Color = "G";
                            pointControl11.Color = "C";
                            pointControl12.Color = "C";
                            lbBidAllInLast.Appearance.BackColor = Color.LightGray;
                            lbAskAllInLast.Appearance.BackColor = Color.OrangeRed;
                        }

                        break;
                }
                // Market-side fields are read-only whatever the theme or the value of a.
                priceControl1.EditEnable = false;
                priceControl2.EditEnable = false;
                pointControl1.EditEnable = false;
                pointControl2.EditEnable = false;
                pointControl3.EditEnable = false;
                pointControl7.EditEnable = false;
                pointControl8.EditEnable = false;

                priceControl3.EditEnable = enable1;
                priceControl4.EditEnable = enable2;
                pointControl4.EditEnable = enable1;
                pointControl5.EditEnable = enable2;

                // The far-leg client points take the opposite side's flag, matching RefreshAllin,
                // where pointControl10 is added to priceControl4 and pointControl11 to
                // priceControl3.
                pointControl10.EditEnable = enable2;
                pointControl11.EditEnable = enable1;

                marginControl1.EditEnable = enable1;
                marginControl2.EditEnable = enable2;
                // pointControl3 was made read-only above; this later assignment is the one that
                // holds, so it follows enable1.
                pointControl3.EditEnable = enable1;
                pointControl6.EditEnable = enable2;

                pointControl9.EditEnable = enable2;
                pointControl12.EditEnable = enable1;
            }
        }

        /// <summary>
        /// Fills the pair titles and the date and tenor labels. A '/' in the pair becomes '.', so
        /// "EUR/USD" gives "EUR.USD-Market". A null or empty date or tenor leaves its label
        /// unchanged.
        /// </summary>
        private void InitLable()
        {
            if (this.InvokeRequired)
            {
                SimpleLable del = new SimpleLable(InitLable);
                this.Invoke(del);
            }
            else
            {
                lbPairM.Text = pair.Replace("/", ".") + "-Market";
                lbPairC.Text = pair.Replace("/", ".") + "-Client";
                lbPairA.Text = pair.Replace("/", ".") + "-All In";

                if (!string.IsNullOrEmpty(spotDate))
                    lbSpotDate.Text = spotDate;
                if (!string.IsNullOrEmpty(tenor))
                    lbSettlType.Text = tenor;
                if (!string.IsNullOrEmpty(date))
                    lbValueDate.Text = date;

                if (!string.IsNullOrEmpty(tenor1))
                    lbSettlTypeLast.Text = tenor1;
                if (!string.IsNullOrEmpty(date1))
                    lbValueDateLast.Text = date1;
            }
        }

        private void refreshDataSource()
        {
            if (this.InvokeRequired)
            {
                Simple del = new Simple(refreshDataSource);
                // Invoke with a null argument array runs the parameterless delegate on the form's
                // thread.
                this.Invoke(del, null);
            }
            else
            {
                // The list is assigned again before RefreshDataSource, so a list rebuilt by
                // initSummary is the one the grid shows.
                gvDealSummary.DataSource = _dealSummary;
                gvDealSummary.RefreshDataSource();
            }
        }

        /// <summary>
        /// Rebuilds the summary rows from the account, the logged-in user and spotDate. It only
        /// builds the list; refreshDataSource is what shows it in the grid.
        /// </summary>
        private void initSummary()
        {
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", accountUI.AccountNo));
            _dealSummary.Add(new SummaryRow("Client Group:", accountUI.ParentCode));
            // Client type "N" shows 个人客户, any other non-empty code shows 机构客户, and a null or empty
            // type shows "".
            _dealSummary.Add(new SummaryRow("Client Type:", string.IsNullOrEmpty(accountType) ? "" : accountType == "N" ? "个人客户" : "机构客户"));
            _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
            // An empty row sits between the trader rows and the spot date.
            _dealSummary.Add(new SummaryRow("", ""));
            _dealSummary.Add(new SummaryRow("Spot Date:", spotDate));
        }
    }
}
