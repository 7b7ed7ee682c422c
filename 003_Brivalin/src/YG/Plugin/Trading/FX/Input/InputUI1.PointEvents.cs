/*
 * Derives far-leg forward points and spreads from fetched quotes, pushes the displayed all-in
 * prices to a listener, and keeps linked point, price and margin editors consistent with each
 * other. Each editor's change handler computes a partner editor's value, writes it through
 * RefreshPoint or RefreshPrice, then calls RefreshAllin for the affected side. Paired isXChanged
 * flags are set around each update so the partner's handler returns instead of writing back.
 * initFlag makes several handlers ignore changes. setFlag decides from the trade type and tenor
 * which near and far editors are shown, and zeroes hidden points.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ats.Model.YG;
using Ats.Model.Pricing;
using Brivalin.Common;
using Brivalin.Common.Price;
using Brivalin.YG.Common.ComControl.AccountSelect;
using Brivalin.Common.Modifier;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 获取远端点 
        /// </summary>
        private void getFarNewPoint()
        {
            try
            {
                // Scale between spot price units and points, 10^PointToSpotDps. For example,
                // PointToSpotDps 4 gives 10000. Math.Pow yields a double, so it is turned into a
                // decimal through its string form.
                decimal Take_tmp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                ExtOfrPrice ofrprice1;
                // A SPOT far leg has no forward part, so both points and both spread pairs (client
                // and MK) are zeroed.
                if (tenor1 == "SPOT")
                {

                    BidForwardPoint2 = 0;
                    AskForwardPoint2 = 0;
                    BidFwdSpread2 = MKBidFwdSpread2 = 0;
                    AskFwdSpread2 = MKAskFwdSpread2 = 0;
                }
                else
                {
                    ofrprice1 = null;

                    #region 远端报价计算
                    // These short tenors take their quote from getTodTom1DPoint instead of the
                    // price service.
                    if (tenor1 == "TOD" || tenor1 == "TOM" || tenor1 == "1D")
                    {
                        ofrprice1 = getTodTom1DPoint(tenor1);
                    }
                    else
                    {
                        #region 非即远期
                        // Single throws if tenor1 or pair matches no entry or more than one. The
                        // outer catch then only logs, and the point and spread fields keep
                        // whatever they held before. A "Broken" tenor sends a null Tenor, so the
                        // request rests on Date alone.
                        PriceParas para = new PriceParas()
                        {
                            Date = date1.Replace("/", ""),   //值日期
                            Tenor = tenor1 == "Broken" ? null : yt.Single(obj => tenor1.Equals(obj.Shortname)).TrmCd,
                            Instrument = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                            Symbol = pair,
                            Type = "02",
                            IsCache = true
                        };

                        // A null result is handled below as "no quote" and blanks the points.
                        ofrprice1 = IExtPrice.GetNewPrice(para);
                        #endregion
                    }
                    #endregion

                    if (ofrprice1 != null)
                    {
                        // For an NDF quoted as an all-in rate (NDFQUOTETYPE "A"), the quote fields
                        // hold all-in prices and not points. Points are derived as (all-in - spot)
                        // × scale. Example: (7.1534 - 7.1200) × 10000 = 334. This test reads
                        // tenor1, like the lookup above.
                        if (ofrprice1.ISNDFCURRENCY == "Y" && ofrprice1.NDFQUOTETYPE == "A" && tenor1 != "TOD" && tenor1 != "TOM" && tenor1 != "1D")
                        {
                            decimal? AllInBid = ofrprice1.Buy_Swppt_Num;
                            decimal? AllInAsk = ofrprice1.Sell_Swppt_Num;
                            // Nullable arithmetic: if either all-in value is null the point
                            // becomes null. Unlike the branch below, this result is not passed
                            // through setDps.
                            BidForwardPoint2 = (AllInBid - BidSpot) * Take_tmp;
                            AskForwardPoint2 = (AllInAsk - AskSpot) * Take_tmp;
                        }
                        else
                        {
                            // Plain quotes already hold points; they are only rounded to
                            // FwdPointDps, with halves going away from zero.
                            BidForwardPoint2 = setDps(ofrprice1.Buy_Swppt_Num, FwdPointDps);
                            AskForwardPoint2 = setDps(ofrprice1.Sell_Swppt_Num, FwdPointDps);
                        }

                        // Client and MK spreads start equal to the quote's spreads, and a missing
                        // spread counts as 0.
                        BidFwdSpread2 = MKBidFwdSpread2 = ofrprice1.Buy_Spreed ?? 0;
                        AskFwdSpread2 = MKAskFwdSpread2 = ofrprice1.Sell_Spreed ?? 0;

                        // A per-account forward modifier, when one is returned, replaces the quote
                        // spreads on both sides. getNewSpread returns null while first is set or
                        // when no account is chosen, and the quote spreads then stay.
                        Brivalin.Common.Modifier.Modifier md = getNewSpread("fwd");
                        if (md != null)
                        {
                            BidFwdSpread2 = MKBidFwdSpread2 = md.BidModifier;
                            AskFwdSpread2 = MKAskFwdSpread2 = md.AskModifier;
                        }
                    }
                    else
                    {
                        #region 客户点差模式                 
                        // Without a quote the points are cleared to null rather than 0, and every
                        // spread is zeroed in both modes.
                        BidForwardPoint2 = null;
                        AskForwardPoint2 = null;
                        BidFwdSpread2 = 0;
                        AskFwdSpread2 = 0;
                        #endregion

                        #region MK点差模式
                        BidFwdSpread2 = MKBidFwdSpread2 = 0;
                        AskFwdSpread2 = MKAskFwdSpread2 = 0;
                        #endregion
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.Error(err);
            }
        }

        /// <summary>
        /// Null passes through unchanged. Otherwise the value is rounded with midpoints going away
        /// from zero: 2.345 at 2 dps gives 2.35, and -2.345 gives -2.35.
        /// </summary>
        private decimal? setDps(decimal? value, int dps)
        {
            if (!value.HasValue)
                return null;
            return decimal.Round(value.Value, dps, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Returns null without any lookup while first is true.
        /// </summary>
        private Brivalin.Common.Modifier.Modifier getNewSpread(string str)
        {
            if (first)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(accountUI.AccountNo))
            {
                ModifierParams para = new ModifierParams()
                {
                    UserName = accountUI.AccountNo,
                    Instrument = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    CcyPair = pair,
                    ModifierType = ModifierType.TT
                };

                // Any string other than exactly "spot" selects FWD, so "fwd" and also "Spot" both
                // give a forward modifier.
                if (!"spot".Equals(str))
                    para.ModifierType = ModifierType.FWD;

                Brivalin.Common.Modifier.Modifier md = IModifier.GetModifier(para);
                return md;
            }
            else
            {
                // Each call made with no account selected shows this dialog, so getFarNewPoint can
                // raise it once per refresh.
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "请选择客户,未加载点差");
                return null;
            }
        }

        /// <summary>
        /// Reads the near ask all-in and the far bid all-in from their labels, and forwards them to
        /// imp. Each value is sent only when it differs from the stored one, unless typeFlag forces
        /// both to be sent.
        /// </summary>
        private void getPrice()
        {
            string price_txt;
            decimal? price2 = default(decimal?);
            decimal? price1_txt = default(decimal?);

            try
            {
                if (!string.IsNullOrEmpty(tenor))
                {
                    price_txt = lbAskAllIn.Text;
                    // An empty or non-numeric label throws here. The catch only logs it, so
                    // nothing at all reaches imp in that call.
                    price2 = decimal.Parse(price_txt);
                }

                if (!string.IsNullOrEmpty(tenor1))
                {
                    price_txt = lbBidAllInLast.Text;
                    price1_txt = decimal.Parse(price_txt);
                }

                // For FXSPOT/FXFWD with a SPOT tenor, the near price comes from priceControl4
                // instead of the all-in label.
                if (comboBoxType.Text == "FXSPOT/FXFWD")
                {
                    if (!string.IsNullOrEmpty(tenor))
                    {
                        if (tenor == "SPOT")
                        {
                            price_txt = priceControl4.Price;
                            price2 = decimal.Parse(price_txt);
                        }
                    }
                }

                // With no imp, price and price1 are left unchanged as well, so a later call still
                // sees the values as changed.
                if (imp != null)
                {
                    if (price != price2)
                    {
                        price = price2;
                        imp.valueChange(ControlAction.price, price);
                    }
                    if (price1 != price1_txt)
                    {
                        price1 = price1_txt;
                        imp.valueChange(ControlAction.price1, price1);
                    }
                    // When typeFlag is set, both values are sent again even if they were just sent
                    // above, so a listener can receive one change twice.
                    if (typeFlag)
                    {
                        price = price2;
                        imp.valueChange(ControlAction.price, price);
                        price1 = price1_txt;
                        imp.valueChange(ControlAction.price1, price1);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Near bid: pointControl4 = this point + pointControl3, using PointValue when present and
        /// otherwise Value. For example, 25 + 10 gives "35". ispoint1Changed makes pointControl4's
        /// handler return instead of rewriting pointControl3.
        /// </summary>
        private void pointControl1_ValueChanged(string temp)  // Swap near point
        {
            if (initFlag)
                return;
            ispoint1Changed = true;
            RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue == null ? pointControl3.Value : pointControl3.PointValue)).ToString());
            RefreshAllin("Bid");
            ispoint1Changed = false;
        }

        private void pointControl2_ValueChanged(string temp) // Swap near point
        {
            if (initFlag)
                return;
            ispoint2Changed = true;
            RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue == null ? pointControl6.Value : pointControl6.PointValue)).ToString());
            RefreshAllin("Ask");
            ispoint2Changed = false;
        }

        /// <summary>
        /// Not gated by initFlag. It returns only while pointControl4's handler is writing into
        /// this control. It adds pointControl1.Value, never its PointValue.
        /// </summary>
        private void pointControl3_ValueChanged(string temp)  // Swap near spot
        {
            if (ispoint4Changed)
                return;

            ispoint3Changed = true;
            RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());  // far point = near spot + swapnear far point
            RefreshAllin("Bid");
            ispoint3Changed = false;
        }

        /// <summary>
        /// Inverse of the near-bid sum: pointControl3 = this - pointControl1. For example, 35 - 25
        /// = 10. It skips when the change was produced by pointControl1's or pointControl3's
        /// handler.
        /// </summary>
        private void pointControl4_ValueChanged(string temp) // Swap near spot
        {
            if (initFlag)
                return;
            if (ispoint3Changed || ispoint1Changed)
                return;

            ispoint4Changed = true;
            RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString()); // near spot = far point - swapnear far point
            RefreshAllin("Bid");
            ispoint4Changed = false;
        }

        /// <summary>
        /// Ask-side mirror of pointControl4: pointControl6 = this - pointControl2, guarded by the
        /// flags of controls 2 and 6.
        /// </summary>
        private void pointControl5_ValueChanged(string temp)  // Swap near spot
        {
            if (initFlag)
                return;
            if (ispoint6Changed || ispoint2Changed)
                return;

            ispoint5Changed = true;
            RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
            RefreshAllin("Ask");
            ispoint5Changed = false;
        }

        /// <summary>
        /// Ask-side mirror of pointControl3. It is not gated by initFlag and skips only while
        /// pointControl5's handler is writing here.
        /// </summary>
        private void pointControl6_ValueChanged(string temp)  // Swap near spot
        {
            if (ispoint5Changed)
                return;

            ispoint6Changed = true;
            RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());
            RefreshAllin("Ask");
            ispoint6Changed = false;
        }

        /// <summary>
        /// The far leg repeats the near pattern with controls 7 to 12. Here pointControl10 = this +
        /// pointControl9 (PointValue first), and it refreshes "BidF".
        /// </summary>
        private void pointControl7_ValueChanged(string temp)  // Swap far point
        {
            if (initFlag)
                return;

            ispoint7Changed = true;
            RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl9.PointValue == null ? pointControl9.Value : pointControl9.PointValue)).ToString());
            RefreshAllin("BidF");
            ispoint7Changed = false;
        }

        /// <summary>
        /// Far ask: pointControl11 = this + pointControl12, refreshing "AskF".
        /// </summary>
        private void pointControl8_ValueChanged(string temp) // Swap far point
        {
            if (initFlag)
                return;

            ispoint8Changed = true;
            RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl12.PointValue == null ? pointControl12.Value : pointControl12.PointValue)).ToString());
            RefreshAllin("AskF");
            ispoint8Changed = false;
        }

        /// <summary>
        /// pointControl10 = this + pointControl7.Value. Not gated by initFlag, and skipped while
        /// pointControl10's handler drives this control.
        /// </summary>
        private void pointControl9_ValueChanged(string temp) // Swap far spot
        {
            if (ispoint10Changed)
                return;

            ispoint9Changed = true;
            RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl7.Value)).ToString());
            RefreshAllin("BidF");
            ispoint9Changed = false;
        }

        /// <summary>
        /// pointControl9 = this - pointControl7. Skipped when the change came from pointControl7's
        /// or pointControl9's handler.
        /// </summary>
        private void pointControl10_ValueChanged(string temp) // Swap far spot
        {
            if (initFlag)
                return;
            if (ispoint9Changed || ispoint7Changed)
                return;

            ispoint10Changed = true;
            RefreshPoint(pointControl9, (decimal.Parse(temp) - decimal.Parse(pointControl7.Value)).ToString());
            RefreshAllin("BidF");
            ispoint10Changed = false;
        }

        /// <summary>
        /// pointControl12 = this - pointControl8. Skipped when the change came from pointControl8's
        /// or pointControl12's handler.
        /// </summary>
        private void pointControl11_ValueChanged(string temp) // Swap far spot
        {
            if (initFlag)
                return;
            if (ispoint12Changed || ispoint8Changed)
                return;

            ispoint11Changed = true;
            RefreshPoint(pointControl12, (decimal.Parse(temp) - decimal.Parse(pointControl8.Value)).ToString());
            RefreshAllin("AskF");
            ispoint11Changed = false;
        }

        /// <summary>
        /// pointControl11 = this + pointControl8.Value. Not gated by initFlag, and skipped while
        /// pointControl11's handler writes here.
        /// </summary>
        private void pointControl12_ValueChanged(string temp) // Swap far spot
        {
            if (ispoint11Changed)
                return;

            ispoint12Changed = true;
            RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl8.Value)).ToString());
            RefreshAllin("AskF");
            ispoint12Changed = false;
        }

        /// <summary>
        /// Base bid price changed: priceControl3 = price + margin / scale, formatted with spotDps.
        /// For example, 7.1200 + 15 / 10000 = 7.1215.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)
        {
            if (initFlag)
                return;

            isPrice1Changed = true;
            decimal Take_tmp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(obj) + (decimal.Parse(marginControl1.Value) / Take_tmp)), SpotDps);
            isPrice1Changed = false;
        }

        /// <summary>
        /// Same rule for the ask side: priceControl4 = priceControl2 price + marginControl2 /
        /// scale.
        /// </summary>
        private void priceControl2_PriceChanged(string obj)
        {
            if (initFlag)
                return;

            isPrice2Changed = true;
            decimal Take_tmp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / Take_tmp), SpotDps);
            isPrice2Changed = false;
        }

        /// <summary>
        /// Skipped while marginControl1's handler sets this price. Otherwise margin = (price -
        /// priceControl1) × scale, shown with N0, meaning no decimals and group separators. For
        /// example, (7.1215 - 7.1200) × 10000 gives "15".
        /// </summary>
        private void priceControl3_PriceChanged(string obj)
        {
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                decimal Take_tmp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * Take_tmp;
                marginControl1.Value = string.Format("{0:N0}", temp);
                // priceControl3 feeds both the near bid and the far ask all-ins, so both are
                // refreshed.
                RefreshAllin("Bid");
                RefreshAllin("AskF");
                isPrice3Changed = false;
            }
        }

        /// <summary>
        /// Ask-side mirror of priceControl3. Here the near ask and the far bid all-ins depend on
        /// this price.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)
        {
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                decimal Take_tmp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * Take_tmp;
                marginControl2.Value = string.Format("{0:N0}", temp);
                RefreshAllin("Ask");
                RefreshAllin("BidF");
                isPrice4Changed = false;
            }
        }

        /// <summary>
        /// Skipped while priceControl3's handler writes this margin. Otherwise priceControl3 =
        /// priceControl1 + margin / scale, and isMargin1Changed stops priceControl3 from
        /// recomputing the margin.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)
        {
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                decimal Take_tmp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / Take_tmp), SpotDps);
                RefreshAllin("Bid");
                RefreshAllin("AskF");
                isMargin1Changed = false;
            }
        }

        /// <summary>
        /// Mirror for the ask margin, writing priceControl4 from priceControl2.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                decimal Take_tmp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / Take_tmp), SpotDps);
                RefreshAllin("Ask");
                RefreshAllin("BidF");
                isMargin2Changed = false;
            }
        }

        /// <summary>
        /// When called off the UI thread, it re-invokes itself on the form's thread and the work
        /// runs there.
        /// </summary>
        private void setFlag()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple handler = new Ats.Foundation.Utils.Simple(setFlag);
                this.Invoke(handler);
            }
            else
            {
                bool flagNear = false;
                bool flagFar = false;
                // Near editors show for non-SPOT FXSPOT/FXFWD and NDF. FXSWAP always shows the far
                // editors, and the near ones only when tenor is not SPOT. Every other case,
                // including SPOT FXSPOT/FXFWD, hides both.
                if ((comboBoxType.Text == "FXSPOT/FXFWD" && tenor != "SPOT") || (comboBoxType.Text == "NDF" && tenor != "SPOT"))
                {
                    flagNear = true;
                    flagFar = false;
                }
                else if (comboBoxType.Text == "FXSWAP")
                {
                    if (tenor == "SPOT")
                    {
                        flagNear = false;
                        flagFar = true;
                    }
                    else
                    {
                        flagNear = true;
                        flagFar = true;
                    }
                }
                else
                {
                    flagNear = false;
                    flagFar = false;

                }
                // Hidden point editors are reset to 0 so stale points do not feed the all-ins. The
                // spot controls 3, 6, 9 and 12 are not reset.
                if (!flagNear)
                {
                    RefreshPoint(pointControl1, "0");
                    RefreshPoint(pointControl2, "0");
                    RefreshPoint(pointControl4, "0");
                    RefreshPoint(pointControl5, "0");
                }
                if (!flagFar)
                {
                    RefreshPoint(pointControl7, "0");
                    RefreshPoint(pointControl8, "0");
                    RefreshPoint(pointControl10, "0");
                    RefreshPoint(pointControl11, "0");
                }

                lbSettlType.Visible = flagNear;
                lbValueDate.Visible = flagNear;
                pointControl1.Visible = flagNear;
                pointControl2.Visible = flagNear;
                pointControl3.Visible = flagNear;
                pointControl4.Visible = flagNear;
                pointControl5.Visible = flagNear;
                pointControl6.Visible = flagNear;
                lbBidAllIn.Visible = flagNear;
                lbAskAllIn.Visible = flagNear;

                lbSettlTypeLast.Visible = flagFar;
                lbValueDateLast.Visible = flagFar;
                pointControl7.Visible = flagFar;
                pointControl8.Visible = flagFar;
                pointControl9.Visible = flagFar;
                pointControl10.Visible = flagFar;
                pointControl11.Visible = flagFar;
                pointControl12.Visible = flagFar;
                lbBidAllInLast.Visible = flagFar;
                lbAskAllInLast.Visible = flagFar;

                // The panel is hidden only for an FXSWAP with a SPOT tenor.
                if (comboBoxType.Text == "FXSWAP")
                {
                    if (tenor == "SPOT")
                    {
                        tableLayoutPanel31.Visible = false;

                    }
                    else
                    {
                        tableLayoutPanel31.Visible = true;
                    }

                }
                else
                {
                    tableLayoutPanel31.Visible = true;
                }

                // isSwapAndSpotTenor is true in exactly the same case that hides the panel above.
                if (comboBoxType.Text == "FXSWAP")
                {
                    if (tenor == "SPOT")
                    {
                        this.isSwapAndSpotTenor = true;
                    }
                    else { this.isSwapAndSpotTenor = false; }

                }
                else
                {
                    this.isSwapAndSpotTenor = false;
                }

            }

        }

    }
}
