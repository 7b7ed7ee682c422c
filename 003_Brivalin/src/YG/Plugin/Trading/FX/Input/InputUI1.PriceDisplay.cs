/*
 * Fills the price, forward point and all-in controls of an FX input form, and builds its labels
 * and summary grid, from values the form already holds. Every method that touches controls first
 * checks InvokeRequired and, off the UI thread, calls itself again through Invoke, which blocks
 * the caller until the UI thread has run it. InitPrice writes base spot and points, then the same
 * values plus margins and spreads, into fixed control pairs whose bid and ask positions depend on
 * side, and ends by calling setFlag. RefreshAllin reads those controls back to compute all-in
 * labels, and initSummary must run before refreshDataSource to bind a new summary list.
 */
using Brivalin.Common;
using Brivalin.YG.Common.ComControl.AccountSelect;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Ats.Foundation.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Each delegate type matches the signature of one method below, so that method can wrap
        /// itself and be re-run on the UI thread through Invoke.
        /// </summary>
        private delegate void SimplePrice();
        private delegate void PriceDel(decimal bid, decimal ask);
        private delegate void PointDel(PointControl pointControl, string str);
        private delegate void AllInDel(string str);
        private delegate void SimpleDps(PriceControl1 priceControl, string price, int dps);
        private delegate void SimpleControl(int a);
        private delegate void SimpleLable();

        /// <summary>
        /// 初始化价格
        /// </summary>
        private void InitPrice()
        {
            // Off the UI thread the method re-runs itself through Invoke and returns, so every
            // control write below happens on the UI thread.
            if (this.InvokeRequired)
            {
                SimplePrice del = new SimplePrice(InitPrice);
                this.Invoke(del);
            }
            else
            {
                // c is 10 to the power PointToSpotDps, routed through a double and its string form
                // to get a decimal. For example, PointToSpotDps 4 gives c 10000, so a
                // BidVolumeMargin of 5 moves a spot of 7.1234 to 7.1239.
                decimal c = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // With side 1, bid values go to priceControl1, pointControl1 and pointControl7 and
                // ask values to their neighbours; the else branch swaps every bid and ask target.
                if (side == 1)//RFQ，self在前
                {
                    // initFlag is true only while the first group of controls, holding the values
                    // without margin or spread, is written, and is cleared before the adjusted
                    // group.
                    initFlag = true;
                    // A null spot is shown as "0" rather than left blank, so the control always
                    // gets a parseable value.
                    if (BidSpot != null) RefreshPrice(priceControl1, BidSpot.ToString(), SpotDps); else RefreshPrice(priceControl1, "0", SpotDps);
                    if (AskSpot != null) RefreshPrice(priceControl2, AskSpot.ToString(), SpotDps); else RefreshPrice(priceControl2, "0", SpotDps);
                    // Forward points are written only for FXSPOT/FXFWD with a tenor other than
                    // SPOT, or for NDF; for any other type text the point controls keep their
                    // previous values.
                    if ((comboBoxType.Text == "FXSPOT/FXFWD" && tenor != "SPOT") || comboBoxType.Text == "NDF")
                    {
                        if (BidForwardPoint != null) RefreshPoint(pointControl1, BidForwardPoint.ToString()); else RefreshPoint(pointControl1, "0");
                        if (AskForwardPoint != null) RefreshPoint(pointControl2, AskForwardPoint.ToString()); else RefreshPoint(pointControl2, "0");
                    }
                    else if (comboBoxType.Text == "FXSWAP")
                    {
                        if (BidForwardPoint != null) RefreshPoint(pointControl1, BidForwardPoint.ToString()); else RefreshPoint(pointControl1, "0");
                        if (AskForwardPoint != null) RefreshPoint(pointControl2, AskForwardPoint.ToString()); else RefreshPoint(pointControl2, "0");
                        // FXSWAP also fills the second-leg controls from BidForwardPoint2 and
                        // AskForwardPoint2.
                        if (BidForwardPoint2 != null) RefreshPoint(pointControl7, BidForwardPoint2.ToString()); else RefreshPoint(pointControl7, "0");
                        if (AskForwardPoint2 != null) RefreshPoint(pointControl8, AskForwardPoint2.ToString()); else RefreshPoint(pointControl8, "0");
                    }
                    initFlag = false;
                    // The spot margin is given in points, so it is divided by c before being added
                    // to the spot price.
                    if (BidSpot != null) RefreshPrice(priceControl3, (BidSpot + BidVolumeMargin / c).ToString(), SpotDps); else RefreshPrice(priceControl3, "0", SpotDps);
                    if (AskSpot != null) RefreshPrice(priceControl4, (AskSpot + AskVolumeMargin / c).ToString(), SpotDps); else RefreshPrice(priceControl4, "0", SpotDps);
                    if ((comboBoxType.Text == "FXSPOT/FXFWD" && tenor != "SPOT") || comboBoxType.Text == "NDF")
                    {
                        // Forward spreads are added to the forward points as they are, with no
                        // scaling, because both are in points.
                        if (BidForwardPoint != null) RefreshPoint(pointControl4, (BidForwardPoint + BidFwdSpread).ToString()); else RefreshPoint(pointControl4, "0");
                        if (AskForwardPoint != null) RefreshPoint(pointControl5, (AskForwardPoint + AskFwdSpread).ToString()); else RefreshPoint(pointControl5, "0");
                    }
                    else if (comboBoxType.Text == "FXSWAP")
                    {
                        if (BidForwardPoint != null) RefreshPoint(pointControl4, (BidForwardPoint + BidFwdSpread).ToString()); else RefreshPoint(pointControl4, "0");
                        if (AskForwardPoint != null) RefreshPoint(pointControl5, (AskForwardPoint + AskFwdSpread).ToString()); else RefreshPoint(pointControl5, "0");
                        if (BidForwardPoint2 != null) RefreshPoint(pointControl10, (BidForwardPoint2 + BidFwdSpread2).ToString()); else RefreshPoint(pointControl10, "0");
                        if (AskForwardPoint2 != null) RefreshPoint(pointControl11, (AskForwardPoint2 + AskFwdSpread2).ToString()); else RefreshPoint(pointControl11, "0");
                    }
                }
                else//客户在前
                {
                    initFlag = true;
                    if (BidSpot != null) RefreshPrice(priceControl2, BidSpot.ToString(), SpotDps); else RefreshPrice(priceControl2, "0", SpotDps);
                    if (AskSpot != null) RefreshPrice(priceControl1, AskSpot.ToString(), SpotDps); else RefreshPrice(priceControl1, "0", SpotDps);
                    if ((comboBoxType.Text == "FXSPOT/FXFWD" && tenor != "SPOT") || comboBoxType.Text == "NDF")
                    {
                        if (BidForwardPoint != null) RefreshPoint(pointControl2, BidForwardPoint.ToString()); else RefreshPoint(pointControl2, "0");
                        if (AskForwardPoint != null) RefreshPoint(pointControl1, AskForwardPoint.ToString()); else RefreshPoint(pointControl1, "0");
                    }
                    else if (comboBoxType.Text == "FXSWAP")
                    {
                        if (BidForwardPoint != null) RefreshPoint(pointControl2, BidForwardPoint.ToString()); else RefreshPoint(pointControl2, "0");
                        if (AskForwardPoint != null) RefreshPoint(pointControl1, AskForwardPoint.ToString()); else RefreshPoint(pointControl1, "0");
                        if (BidForwardPoint2 != null) RefreshPoint(pointControl8, BidForwardPoint2.ToString()); else RefreshPoint(pointControl8, "0");
                        if (AskForwardPoint2 != null) RefreshPoint(pointControl7, AskForwardPoint2.ToString()); else RefreshPoint(pointControl7, "0");
                    }
                    initFlag = false;
                    if (BidSpot != null) RefreshPrice(priceControl4, (BidSpot + BidVolumeMargin / c).ToString(), SpotDps); else RefreshPrice(priceControl4, "0", SpotDps);
                    if (AskSpot != null) RefreshPrice(priceControl3, (AskSpot + AskVolumeMargin / c).ToString(), SpotDps); else RefreshPrice(priceControl3, "0", SpotDps);
                    if ((comboBoxType.Text == "FXSPOT/FXFWD" && tenor != "SPOT") || comboBoxType.Text == "NDF")
                    {
                        if (BidForwardPoint != null) RefreshPoint(pointControl5, (BidForwardPoint + BidFwdSpread).ToString()); else RefreshPoint(pointControl5, "0");
                        if (AskForwardPoint != null) RefreshPoint(pointControl4, (AskForwardPoint + AskFwdSpread).ToString()); else RefreshPoint(pointControl4, "0");
                    }
                    else if (comboBoxType.Text == "FXSWAP")
                    {
                        if (BidForwardPoint != null) RefreshPoint(pointControl5, (BidForwardPoint + BidFwdSpread).ToString()); else RefreshPoint(pointControl5, "0");
                        if (AskForwardPoint != null) RefreshPoint(pointControl4, (AskForwardPoint + AskFwdSpread).ToString()); else RefreshPoint(pointControl4, "0");
                        if (BidForwardPoint2 != null) RefreshPoint(pointControl11, (BidForwardPoint2 + BidFwdSpread2).ToString()); else RefreshPoint(pointControl11, "0");
                        if (AskForwardPoint2 != null) RefreshPoint(pointControl10, (AskForwardPoint2 + AskFwdSpread2).ToString()); else RefreshPoint(pointControl10, "0");
                    }
                }
                // setFlag runs once, after both groups of controls have been written.
                setFlag();
            }
        }

        /// <summary>
        /// Normalises str through DecimalToString and stores the result in both Value and
        /// PointValue, so later readers of either property see the same text.
        /// </summary>
        private void RefreshPoint(PointControl pointControl, string str)
        {
            if (this.InvokeRequired)
            {
                PointDel del = new PointDel(RefreshPoint);
                this.Invoke(del, new object[] { pointControl, str });
            }
            else
            {
                str = DecimalToString(str);
                pointControl.Value = str;
                pointControl.PointValue = str;
            }
        }

        /// <summary>
        /// Parses d as a decimal and prints at most six decimals with trailing zeros dropped:
        /// "12.50" becomes "12.5" and "0.1234567" rounds to "0.123457". A string that is not a
        /// number throws.
        /// </summary>
        public static string DecimalToString(string d)
        {
            return decimal.Parse(d).ToString("#0.######");
        }

        /// <summary>
        /// Recomputes one all-in label chosen by str. Any other str changes no label but still
        /// calls getPrice.
        /// </summary>
        private void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel del = new AllInDel(RefreshAllin);
                this.Invoke(del, new object[] { str });
            }
            else
            {
                // c is 10 to the power FwdToAllinDps and converts forward points into price units.
                decimal c = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                if (str == "Bid")
                {
                    // All-in is the spot price plus points divided by c; PointValue is used when
                    // it is set, otherwise Value. For example, 7.1239 plus 25 points with
                    // FwdToAllinDps 4 gives 7.1264.
                    lbBidAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl4.PointValue ?? pointControl4.Value) / c).ToString();
                }
                else if (str == "Ask")
                {
                    lbAskAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue ?? pointControl5.Value) / c).ToString();
                }

                // "BidF" and "AskF" fill the second-leg labels and pair each leg's points with the
                // opposite spot control from the first leg: priceControl4 with pointControl10 and
                // priceControl3 with pointControl11.
                if (str == "BidF")
                {
                    lbBidAllInLast.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl10.PointValue ?? pointControl10.Value) / c).ToString();
                }
                else if (str == "AskF")
                {
                    lbAskAllInLast.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl11.PointValue ?? pointControl11.Value) / c).ToString();
                }

                getPrice();
            }
        }


        /// <summary>
        /// Formats price to dps decimals and splits it into Value1 and Value2, with the split point
        /// set by dps.
        /// </summary>
        private void RefreshPrice(PriceControl1 priceControl, string price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps del = new SimpleDps(RefreshPrice);
                this.Invoke(del,new object[]{ priceControl, price, dps });
            }
            else
            {
                // The N format rounds to dps decimals and adds group separators in the current
                // culture, so Price can contain commas.
                price = string.Format("{0:N" + dps + "}", decimal.Parse(price));
                priceControl.Price = price;
                // Below two decimals the mask is N0, Value1 is the integer part and Value2 is the
                // fraction; when there is no fraction, Value2 keeps its previous text.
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
                    // From two decimals up, Value1 holds the integer part and the first dps-2
                    // decimals, and Value2 holds the last two digits. With dps 4, 7.12345 formats
                    // to "7.1235", giving "7.12" and "35"; with dps 2, "7.12" gives "7." and "12".
                    priceControl.PriceMask = "f" + (dps - 2);//区分价格框小数位数
                    if (price.Contains("."))//有小数
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        // Value2 is whatever remains once the Value1 text is removed from the
                        // formatted price.
                        string v2 = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(v2))
                        {
                            priceControl.Value2 = v2;
                        }
                        else
                        {
                            // "00" fills Value2 whenever nothing is left after Value1, so the
                            // second part is never blank.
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

        #region 内部参数赋值
        /// <summary>
        /// Sets decimal places, theme colours and editability for the price, point and margin
        /// controls.
        /// </summary>
        private void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl del = new SimpleControl(InitControl);
                this.Invoke(del, new object[] { a });
            }
            else
            {
                // All four spot price controls use the same SpotDps.
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;


                // self stays false on every path, so each control given self below is made
                // read-only; cli becomes true only for the black and white themes.
                bool self = false;
                bool cli = false;

                // The theme name is compared in lower case; a theme other than black or white
                // changes no colours, and cli then stays false too.
                switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        cli = true;
                        priceControl1.Color = "51";
                        priceControl3.Color = "51";
                        marginControl1.Color = "B";
                        marginControl2.Color = "B";
                        pointControl1.Color = "51";
                        pointControl3.Color = "B";
                        pointControl4.Color = "51";
                        pointControl6.Color = "B";
                        lbBidAllIn.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        lbAskAllIn.Appearance.BackColor = Color.Black;

                        // The later assignments in this case win: pointControl7 becomes "d" for
                        // FXSWAP, and lbAskAllIn gets the hex colour set below instead of Black.
                        pointControl7.Color = "L";
                        pointControl8.Color = "51";
                        pointControl9.Color = "B";
                        pointControl10.Color = "L";
                        pointControl11.Color = "51";
                        pointControl12.Color = "B";
                        lbBidAllInLast.Appearance.BackColor = Color.Black;
                        lbAskAllInLast.Appearance.BackColor = Color.FromArgb(51, 51, 51);


                        priceControl2.Color = "d";
                        priceControl4.Color = "D";
                        // pointControl2 and pointControl5 are recoloured only when tenor is
                        // non-empty and not SPOT; otherwise they keep their current colour.
                        if (!string.IsNullOrEmpty(tenor) && tenor != "SPOT")
                        {
                            pointControl2.Color = "d";
                            pointControl5.Color = "D";
                        }

                        if (comboBoxType.Text == "FXSWAP")
                        {
                            pointControl7.Color = "d";
                            pointControl10.Color = "D";
                        }

                        lbAskAllIn.Appearance.BackColor = ColorTranslator.FromHtml("#1d1c1c");
                        lbAskAllIn.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                        lbBidAllInLast.Appearance.BackColor = ColorTranslator.FromHtml("#1d1c1c");
                        lbBidAllInLast.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");

                        break;
                    case "white":
                        cli = true;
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
                        pointControl7.Color = "Y";
                        pointControl8.Color = "G";
                        pointControl9.Color = "C";
                        pointControl10.Color = "C";
                        pointControl11.Color = "G";
                        pointControl12.Color = "G2";
                        lbBidAllInLast.Appearance.BackColor = Color.OrangeRed;
                        lbAskAllInLast.Appearance.BackColor = Color.LightGray;
                        break;
                }

                // The controls set to false here are never editable, whatever the theme.
                priceControl1.EditEnable = false;
                priceControl2.EditEnable = false;
                pointControl1.EditEnable = false;
                pointControl2.EditEnable = false;
                pointControl3.EditEnable = false;
                pointControl7.EditEnable = false;
                pointControl8.EditEnable = false;
                priceControl3.EditEnable = self;
                priceControl4.EditEnable = cli;
                pointControl4.EditEnable = self;
                pointControl5.EditEnable = cli;
                pointControl10.EditEnable = cli;
                pointControl11.EditEnable = self;
                marginControl1.EditEnable = self;
                marginControl2.EditEnable = cli;
                pointControl3.EditEnable = self;
                pointControl6.EditEnable = cli;
                pointControl9.EditEnable = cli;
                pointControl12.EditEnable = self;
            }
        }

        /// <summary>
        /// Sets the three section headers by language and copies the date and tenor texts into
        /// their labels.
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
                // m_language 0 selects Chinese headers; any other value builds English headers
                // from pair with "/" changed to ".", so "USD/CNY" gives "USD.CNY-Market".
                if (m_language == 0)
                {
                    lbPairM.Text = "基准价格/点差";
                    lbPairC.Text = "客户价格/点差";
                    lbPairA.Text = "最终价格";
                }
                else
                {
                    lbPairM.Text = pair.Replace("/", ".") + "-Market";
                    lbPairC.Text = pair.Replace("/", ".") + "-Client";
                    lbPairA.Text = pair.Replace("/", ".") + "-All In";
                }
                // Each label is written only when its source string is non-empty, so an empty
                // value leaves the label's existing text in place.
                if (!string.IsNullOrEmpty(spotDate)) lbSpotDate.Text = spotDate;
                if (!string.IsNullOrEmpty(tenor)) lbSettlType.Text = tenor;
                if (!string.IsNullOrEmpty(date)) lbValueDate.Text = date;
                if (!string.IsNullOrEmpty(tenor1)) lbSettlTypeLast.Text = tenor1;
                if (!string.IsNullOrEmpty(date1)) lbValueDateLast.Text = date1;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        ///DataSource 重新关联
        /// </summary>
        private void refreshDataSource()
        {
            // Invoke is passed null arguments, which suits the parameterless Simple delegate.
            if (this.InvokeRequired)
            {
                Simple del = new Ats.Foundation.Utils.Simple(refreshDataSource);
                this.Invoke(del, null);
            }
            else
            {
                // The grid is rebound to _dealSummary because initSummary replaces the list with a
                // new object, which a grid still holding the old list would never show.
                gvDealSummary.DataSource = _dealSummary;
                gvDealSummary.RefreshDataSource();
            }
        }
        /// <summary>
        /// Builds a new seven-row summary list without binding it; refreshDataSource must run
        /// afterwards for the grid to show it.
        /// </summary>
        private void initSummary()
        {
            _dealSummary = new List<SummaryRow>();
            if (m_language == 0)
            {
                _dealSummary.Add(new SummaryRow("客户:", accountUI.AccountNo));
                _dealSummary.Add(new SummaryRow("客户组:", accountUI.ParentCode));
                // An empty accountType gives an empty cell, "N" gives the individual-client text,
                // and any other value gives the institutional-client text.
                _dealSummary.Add(new SummaryRow("客户类型:", string.IsNullOrEmpty(accountType) ? "" : accountType == "N" ? "个人客户" : "机构客户"));
                _dealSummary.Add(new SummaryRow("交易员:", LocalEnv.UserInfo.UserName));
                _dealSummary.Add(new SummaryRow("交易员所在组:", LocalEnv.UserInfo.GroupName));
                // The empty row serves as a blank spacer between the trader rows and the spot
                // date.
                _dealSummary.Add(new SummaryRow("", ""));
                _dealSummary.Add(new SummaryRow("即期起息日:", spotDate));
            }
            else
            {
                _dealSummary.Add(new SummaryRow("Client:", accountUI.AccountNo));
                _dealSummary.Add(new SummaryRow("Client Group:", accountUI.ParentCode));
                // The English branch uses the same Chinese client-type text as the Chinese branch.
                _dealSummary.Add(new SummaryRow("Client Type:", string.IsNullOrEmpty(accountType) ? "" : accountType == "N" ? "个人客户" : "机构客户"));
                _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
                _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
                _dealSummary.Add(new SummaryRow("", ""));
                _dealSummary.Add(new SummaryRow("Spot Date:", spotDate));
            }
        }
        #endregion
    }
}
