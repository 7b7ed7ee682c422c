/*
 * Handles the FX order-entry form's quote events: picking the deal type, currency pair and
 * buy/sell side, and editing point, margin and price fields. The type combo builds one leg-input
 * control (Fwds, Ndfs or Swaps), stores it in imp and subscribes imp_changedStr, so date and
 * amount edits come back as encoded strings. A pair, tenor or side change refetches spot and
 * forward points through IExtPrice, replaces the spreads with the account's Modifier when one
 * exists, then redraws through InitPrice, InitControl and InitLable. The point and price handlers
 * keep sum fields in step with their parts, using paired flags so a field they write does not
 * write back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using Brivalin.Common;
using Brivalin.Common.Price;
using Brivalin.Common.Modifier;
using Ats.Pingo.Common;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Model;
using Ats.Model.YG;
using Ats.Model.Pricing;
using System.Linq.Expressions;
using DevExpress.Utils;
using System.Globalization;
using Brivalin.DalreTor.Plugin.Trading.Order;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI : XtraForm
    {
        #region  Fxspot/Fxfwd And Ndf EventHandler

        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // isFlag is raised while the handler itself resets comboBoxType.Text, so the change
            // event that reset fires returns here at once.
            if (isFlag)
                return;
            // typeFlag stays raised until the new leg control is built, which makes getPrice
            // re-send both prices even when they equal the cached ones.
            typeFlag = true;

            if (comboBoxType.Text == "NDF")
            {
                // An NDF is allowed only when the pair text contains "CNY"; otherwise the combo
                // goes back to the last accepted type in TypeText and nothing else changes.
                if (!comboBoxPair.Text.Contains("CNY"))
                {
                    MsgBox.InfoMsgBox(this, "NDF只支持CNY货币");
                    isFlag = true;
                    comboBoxType.Text = TypeText;
                    isFlag = false;
                    return;
                }
            }

            // TypeText holds the last accepted type and is what a rejected NDF choice reverts to.
            TypeText = comboBoxType.Text;

            // The old leg control is removed before the new one is added. If the text matches none
            // of the three types, the panel stays empty and imp keeps the previous control.
            tableLayoutPanel2.Controls.Clear();
            if (comboBoxType.Text == "FXSPOT/FXFWD")
            {
                Fwds f = new Fwds();
                #region init

                // The new control starts from the form's current tenor, pair, side, calendar and
                // amounts, so switching type keeps the trade the user has already entered.
                f.tenor = tenor;
                f.IYGCurrency = IYGCurrency;
                f.yt = yt;
                f.pair = pair;
                f.side = side;
                f.Quotation = Quotation;
                f.ICalender = ICalender;
                f.DealCCY = DealCCY;
                f.amount1 = amount1;
                f.amount2 = amount2;
                #endregion
                imp = f;
                // Subscribing lets date, amount and fixing edits in the leg control flow back into
                // the form's fields through imp_changedStr.
                imp.changedStr += new ChangedStrDels(imp_changedStr);
                f.Margin = new Padding(0);
                f.Dock = DockStyle.Fill;
                // The spot/forward control fits a 30-pixel row; the NDF and swap controls below
                // get 55 pixels.
                tableLayoutPanel2.Height = 30;
                tableLayoutPanel2.Controls.Add(f);
            }
            else if (comboBoxType.Text == "NDF")
            {
                Ndfs h = new Ndfs();

                #region init

                h.IYGCurrency = IYGCurrency;
                h.yt = yt;
                h.tenor = tenor;
                h.pair = pair;
                h.side = side;
                h.Quotation = Quotation;
                h.ICalender = ICalender;
                h.DealCCY = DealCCY;
                h.amount1 = amount1;
                h.amount2 = amount2;
                #endregion
                imp = h;
                imp.changedStr += new ChangedStrDels(imp_changedStr);
                h.Margin = new Padding(0);
                h.Dock = DockStyle.Fill;
                tableLayoutPanel2.Height = 55;
                tableLayoutPanel2.Controls.Add(h);
            }
            else if (comboBoxType.Text == "FXSWAP")
            {
                Swaps j = new Swaps();

                #region init

                j.IYGCurrency = IYGCurrency;
                j.yt = yt;
                j.pair = pair;
                j.Quotation = Quotation;
                j.side = side;
                j.ICalender = ICalender;
                j.DealCCY = DealCCY;
                j.amount1 = amount1;
                j.amount2 = amount2;
                #endregion
                imp = j;
                imp.changedStr += new ChangedStrDels(imp_changedStr);
                j.Margin = new Padding(0);
                j.Dock = DockStyle.Fill;
                tableLayoutPanel2.Height = 55;
                tableLayoutPanel2.Controls.Add(j);
            }

            Invalidate();
            typeFlag = false;
        }

        /// <summary>
        /// Decodes one edit coming back from the leg control. Dates arrive as "tenor@date" and
        /// amounts as "amount1@amount2|currency", e.g. "1000000@6500000|USD" gives amount1 1000000,
        /// amount2 6500000 and DealCCY "USD". A missing separator or unparsable number throws here,
        /// since nothing catches it.
        /// </summary>
        private void imp_changedStr(ControlAction action, string str)
        {
            switch (action)
            {
                case ControlAction.date:
                    tenor = str.Split('@')[0];
                    date = str.Split('@')[1];
                    // A near date change refetches the near forward points first, because
                    // InitPrice, InitControl and InitLable read those fields.
                    getNearNewPoint();
                    InitPrice();
                    InitControl(side);
                    InitLable();
                    break;
                case ControlAction.date1:
                    tenor1 = str.Split('@')[0];
                    date1 = str.Split('@')[1];
                    // The far-leg date updates tenor1/date1 and refetches the second set of points
                    // (the ...2 fields), then redraws the same way.
                    getFarNewPoint();
                    InitPrice();
                    InitControl(side);
                    InitLable();
                    break;
                case ControlAction.amount:
                    // Amount edits only store values; no price refetch or redraw follows.
                    DealCCY = str.Split(new char[] { '|' })[1];
                    amount1 = decimal.Parse(str.Split(new char[] { '|' })[0].Split('@')[0]);
                    amount2 = decimal.Parse(str.Split(new char[] { '|' })[0].Split('@')[1]);
                    break;
                case ControlAction.amount1:
                    DealCCY = str.Split(new char[] { '|' })[1];
                    amount1Far = decimal.Parse(str.Split(new char[] { '|' })[0].Split('@')[0]);
                    amount2Far = decimal.Parse(str.Split(new char[] { '|' })[0].Split('@')[1]);
                    break;
                case ControlAction.fixDate:
                    fixTenor = str.Split('@')[0];
                    fixDate = str.Split('@')[1];
                    break;
                case ControlAction.fixSoucre:
                    fixSource = str;
                    break;
                case ControlAction.fixCCY:
                    fixCCY = str;
                    break;
            }
        }

        /// <summary>
        /// 选择交易对时，去掉与NDF交易类型组合的情况
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxPair_SelectedIndexChanged(object sender, EventArgs e)
        {
            // isPair marks the handler's own revert of comboBoxPair.Text, so the event it raises
            // is ignored.
            if (isPair)
                return;
            if (comboBoxType.Text == "NDF")
            {
                if (!comboBoxPair.Text.Contains("CNY"))
                {
                    MsgBox.InfoMsgBox("", new string[] { "", "NDF只支持CNY货币" });

                    isPair = true;
                    comboBoxPair.Text = pair;
                    isPair = false;
                    return;
                }
            }
            // Once pair is accepted, the steps run in order: getDPS, push pair and quotation to
            // the leg control, fetch spot, then near and far points when a tenor is set, and
            // finally redraw.
            pair = comboBoxPair.Text;

            getDPS();
            if (imp != null)
            {
                // The pair and the quotation are pushed together so the leg control does not show
                // a new pair with the old quotation.
                imp.valueChange(ControlAction.pair, pair);
                //需要同时刷新
                imp.valueChange(ControlAction.quotation, Quotation);
            }
            getNewSpot();

            // An empty tenor or tenor1 means that leg has no date yet, so no point request is made
            // for it.
            if (!string.IsNullOrEmpty(tenor))
                getNearNewPoint();
            if (!string.IsNullOrEmpty(tenor1))
                getFarNewPoint();

            InitPrice();
            InitControl(side);
            InitLable();
        }

        private void radioBuy_CheckedChanged(object sender, EventArgs e)
        {
            // side is 1 for buy and 2 otherwise; getPrice, InitControl and RadioColor all read it
            // after it is pushed to the leg control.
            if (radioBuy.Checked)
                side = 1;
            else
                side = 2;

            if (imp != null)
                imp.valueChange(ControlAction.side, side);
            getPrice();
            InitControl(side);
            RadioColor();
        }

        private void RadioColor()
        {
            // A skin whose name ends with "Dark" gets dark backgrounds and light text for the
            // unselected button; other skins use white. The selected side always gets the same
            // highlight background.
            if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                if (side == 1)
                {
                    radioBuy.BackColor = Color.FromArgb(255, 255, 153);
                    radioSell.BackColor = Color.FromArgb(51, 51, 51);
                    radioSell.ForeColor = Color.FromArgb(227, 227, 227);
                    radioBuy.ForeColor = Color.FromArgb(32, 31, 53);
                }
                else
                {
                    radioSell.BackColor = Color.FromArgb(255, 255, 153);
                    radioBuy.BackColor = Color.FromArgb(51, 51, 51);
                    radioSell.ForeColor = Color.FromArgb(32, 31, 53);
                    radioBuy.ForeColor = Color.FromArgb(227, 227, 227);
                }
            }
            else
            {
                if (side == 1)
                {
                    radioBuy.BackColor = Color.FromArgb(255, 255, 153);
                    radioSell.BackColor = Color.White;
                    radioSell.ForeColor = Color.FromArgb(32, 31, 53);
                    radioBuy.ForeColor = Color.FromArgb(32, 31, 53);
                }
                else
                {
                    radioSell.BackColor = Color.FromArgb(255, 255, 153);
                    radioBuy.BackColor = Color.White;
                    radioSell.ForeColor = Color.FromArgb(32, 31, 53);
                    radioBuy.ForeColor = Color.FromArgb(32, 31, 53);
                }
            }
        }

        /// <summary>
        /// Returns the value date as "yyyy/MM/dd", or "" when the calendar call throws. Beyond
        /// ValueDate1, it also stores the result in spotDate and refreshes the summary and data
        /// source, which is why getNewSpot calls it and the TOD/TOM/1D lookups do not.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string temp = "", ad = "";
            try
            {
                // Today's server date is passed to the calendar as an int made of its yyyyMMdd
                // digits.
                ad = DateTimeEx.ServerTime.ToString("yyyyMMdd");
                temp = ICalender.AdvanceDateSimple(pair, int.Parse(ad), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                #region 2014-01-02修改起息时间
                // temp is set before these calls, so if initSummary or refreshDataSource throws,
                // the computed date is still returned after the error is logged.
                spotDate = temp;
                initSummary();
                refreshDataSource();
                #endregion
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return temp;
        }

        /// <summary>
        /// Same date calculation as ValueDate, without touching spotDate or the summary.
        /// </summary>
        private string ValueDate1(string pair, string period)
        {
            string temp = "", ad = "";

            try
            {
                ad = DateTimeEx.ServerTime.ToString("yyyyMMdd");
                temp = ICalender.AdvanceDateSimple(pair, int.Parse(ad), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return temp;
        }

        /// <summary>
        /// Fetches the spot quote for pair. Bid and ask are rounded to SpotDps, and the spreads
        /// come from the quote unless getNewSpread returns an account Modifier, which then replaces
        /// both. Each spread is written to both its plain and MK field.
        /// </summary>
        private void getNewSpot()
        {
            try
            {
                decimal dps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

                // The "/" separators are stripped so Date is sent as yyyyMMdd; if ValueDate
                // failed, Date is "". Single throws unless exactly one symbolList entry matches
                // pair; that exception is logged below and leaves the previous spot values in
                // place.
                PriceParas ip = new PriceParas
                {
                    Date = ValueDate(pair, "SPOT").Replace("/", ""),
                    Instrument = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = pair,
                    Type = "01",
                    IsCache = true
                };
                var tem = IExtPrice.GetNewPrice(ip);
                if (tem != null)
                {
                    BidSpot = setDps(tem.Spot_Buy_Prc, SpotDps);
                    AskSpot = setDps(tem.Spot_Sell_Prc, SpotDps);

                    MKBidVolumeMargin = BidVolumeMargin = tem.Buy_Spreed.HasValue ? tem.Buy_Spreed.Value : decimal.Zero;
                    MKAskVolumeMargin = AskVolumeMargin = tem.Sell_Spreed.HasValue ? tem.Sell_Spreed.Value : decimal.Zero;

                    Modifier md = getNewSpread("spot");
                    if (md != null)
                    {
                        MKBidVolumeMargin = BidVolumeMargin = md.BidModifier;
                        MKAskVolumeMargin = AskVolumeMargin = md.AskModifier;
                    }

                }
                else
                {
                    // With no quote, both prices become null and the spreads zero, so the form
                    // does not keep showing the previous pair's spot.
                    BidSpot = null;
                    AskSpot = null;
                    MKBidVolumeMargin = BidVolumeMargin = decimal.Zero;
                    MKAskVolumeMargin = AskVolumeMargin = decimal.Zero;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
        }

        /// <summary>
        /// Returns the combined point for the short tenors, or null for any other tenor. Each
        /// yt.Single lookup throws unless exactly one entry has that Shortname.
        /// </summary>
        private ExtOfrPrice getTodTom1DPoint( string _tenor)
        {
            // TOD needs both the ON and TN quotes and TOM needs TN. 1D uses SN through ValueDate1,
            // so it leaves the spot date and the summary as they are.
            if (_tenor == "TOD")
            {
                PriceParas TodOn = new PriceParas
                {
                    Date = ValueDate1(pair, "ON").Replace("/", ""),
                    Tenor = yt.Single(obj => "ON".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = pair,
                    Type = "02",
                    IsCache = true
                };
                PriceParas TodTn = new PriceParas
                {
                    Date = ValueDate1(pair, "TN").Replace("/", ""),
                    Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = pair,
                    Type = "02",
                    IsCache = true
                };
                var dt = IExtPrice.GetNewPrice(TodOn);
                var dt1 = IExtPrice.GetNewPrice(TodTn);
                // TenorUtils.getTodPoint combines the ON and TN quotes; either may be null if
                // GetNewPrice returned nothing.
                return TenorUtils.getTodPoint(dt, dt1);
            }
            else if (_tenor == "TOM")
            {
                PriceParas ip1 = new PriceParas
                {
                    Date = ValueDate1(pair, "TN").Replace("/", ""),
                    Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = pair,
                    Type = "02",
                    IsCache = true
                };

                var dt = IExtPrice.GetNewPrice(ip1);
                return TenorUtils.getToMPoint(dt);
            }
            else if (_tenor == "1D")
            {
                PriceParas ip = new PriceParas
                {
                    Date = ValueDate1(pair, "SN").Replace("/", ""),
                    Tenor = yt.Single(obj => "SN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = pair,
                    Type = "02",
                    IsCache = true
                };
                var dt = IExtPrice.GetNewPrice(ip);
                return TenorUtils.get1DPoint(dt);
            }
            else
                return null;
        }


        /// <summary>
        /// 更新掉期的近端
        /// </summary>
        private void getNearNewPoint()
        {
            // Near-leg forward points follow three routes: SPOT forces zeros, TOD/TOM/1D go
            // through getTodTom1DPoint, and every other tenor requests a forward quote for the
            // stored date. Any exception is logged and leaves the previous point fields unchanged.
            try
            {
                decimal dps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

                #region 如果为掉期时点数点差应为0
                // The spot leg carries no forward points, so points and all four spreads are
                // zeroed and no request is sent.
                if (tenor == "SPOT")
                {
                    BidForwardPoint = 0;
                    AskForwardPoint = 0;

                    MKBidFwdSpread = 0;
                    MKAskFwdSpread = 0;
                    BidFwdSpread = 0;
                    AskFwdSpread = 0;
                    return;
                }
                #endregion

                ExtOfrPrice dt = null;
                if (tenor == "TOD" ||
                    tenor == "TOM" ||
                    tenor == "1D")
                {
                    dt = getTodTom1DPoint( tenor);
                }
                else
                {
                    PriceParas ip = new PriceParas
                    {
                        Date = date.Replace("/", ""),
                        Tenor = tenor == "Broken" ? null : yt.Single(obj => tenor.Equals(obj.Shortname)).TrmCd,
                        Instrument = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                        Symbol = pair,
                        Type = "02",
                        IsCache = true
                    };
                    dt = IExtPrice.GetNewPrice(ip);
                }

                if (dt != null)
                {
                    // Points are rounded to FwdPointDps; e.g. 12.345 at 2 places becomes 12.35
                    // under AwayFromZero.
                    BidForwardPoint = setDps(dt.Buy_Swppt_Num, FwdPointDps);
                    AskForwardPoint = setDps(dt.Sell_Swppt_Num, FwdPointDps);

                    MKBidFwdSpread = BidFwdSpread = dt.Buy_Spreed.HasValue ? dt.Buy_Spreed.Value : decimal.Zero;
                    MKAskFwdSpread = AskFwdSpread = dt.Sell_Spreed.HasValue ? dt.Sell_Spreed.Value : decimal.Zero;

                    // Forward spreads use the account's Forward modifier when one exists,
                    // replacing the quote's spreads.
                    Modifier md = getNewSpread("fwd");
                    if (md != null)
                    {
                        MKBidFwdSpread = BidFwdSpread = md.BidModifier;
                        MKAskFwdSpread = AskFwdSpread = md.AskModifier;
                    }
                }
                else
                {
                    // A missing quote nulls the points and zeroes the spreads rather than keeping
                    // the old leg's values.
                    BidForwardPoint = null;
                    AskForwardPoint = null;
                    MKBidFwdSpread = BidFwdSpread = decimal.Zero;
                    MKAskFwdSpread = AskFwdSpread = decimal.Zero;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
        }

        /// <summary>
        /// 更新掉期的远端
        /// </summary>
        private void getFarNewPoint()
        {
            // Mirrors getNearNewPoint for the far leg: reads tenor1 and date1 and writes the ...2
            // point and spread fields.
            try
            {
                decimal dps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

                #region 如果为掉期时点数点差应为0
                if (tenor1 == "SPOT")
                {
                    BidForwardPoint2 = 0;
                    AskForwardPoint2 = 0;

                    MKBidFwdSpread2 = 0;
                    MKAskFwdSpread2 = 0;
                    BidFwdSpread2 = 0;
                    AskFwdSpread2 = 0;
                    return;
                }
                #endregion

                ExtOfrPrice dt = null;
                if (tenor1 == "TOD" ||
                    tenor1 == "TOM" ||
                    tenor1 == "1D")
                {
                    dt = getTodTom1DPoint(tenor1);
                }
                else
                {
                    PriceParas ip = new PriceParas
                    {
                        Date = date1.Replace("/", ""),
                        Tenor = tenor1 == "Broken" ? null : yt.Single(obj => tenor1.Equals(obj.Shortname)).TrmCd,
                        Instrument = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                        Symbol = pair,
                        Type = "02",
                        IsCache = true
                    };
                    dt = IExtPrice.GetNewPrice(ip);
                }

                if (dt!=null)
                {
                    BidForwardPoint2 = setDps(dt.Buy_Swppt_Num, FwdPointDps);
                    AskForwardPoint2 = setDps(dt.Sell_Swppt_Num, FwdPointDps);

                    MKBidFwdSpread2 = BidFwdSpread2 = dt.Buy_Spreed.HasValue ? dt.Buy_Spreed.Value : decimal.Zero;
                    MKAskFwdSpread2 = AskFwdSpread2 = dt.Sell_Spreed.HasValue ? dt.Sell_Spreed.Value : decimal.Zero;

                    // The far leg asks for the same Forward modifier as the near leg, so both legs
                    // share one account spread.
                    Modifier md = getNewSpread("fwd");
                    if (md != null)
                    {
                        MKBidFwdSpread2 = BidFwdSpread2 = md.BidModifier;
                        MKAskFwdSpread2 = AskFwdSpread2 = md.AskModifier;
                    }
                }
                else
                {
                    BidForwardPoint2 = null;
                    AskForwardPoint2 = null;
                    MKBidFwdSpread2 = BidFwdSpread2 = decimal.Zero;
                    MKAskFwdSpread2 = AskFwdSpread2 = decimal.Zero;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
        }

        /// <summary>
        /// Keeps null as null and otherwise rounds to dps places, midpoints away from zero; e.g.
        /// 6.12345 at 4 places gives 6.1235 and -6.12345 gives -6.1235.
        /// </summary>
        private decimal? setDps(decimal? value, int dps)
        {
            if (!value.HasValue)
                return null;
            else
                return decimal.Round(value.Value, dps, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Returns null while first is set or when no account is chosen; in the second case it also
        /// shows an info message. The argument "spot" asks for the Spot modifier, and any other
        /// value asks for Forward.
        /// </summary>
        private Modifier getNewSpread(string str)
        {

            if (first)
            {
                return null;
            }
            else if (!string.IsNullOrEmpty(accountUI.AccountNo))
            {
                ModifierParams mp = new ModifierParams
                {
                    UserName = accountUI.AccountNo,
                    Instrument = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    CcyPair = pair,
                    ModifierType = ModifierType.Spot
                };
                if (!"spot".Equals(str))
                {
                    mp.ModifierType = ModifierType.Forward;
                }
                Modifier modifier = IModifier.GetModifier(mp);
                return modifier;
            }
            else
            {
                MsgBox.InfoMsgBox(this, "请选择客户,未加载点差");
                return null;
            }
        }

        /// <summary>
        /// Picks the deal prices and pushes only the changed ones to the leg control. A buy (side
        /// 1) takes the near price from the ask all-in label and the far price from the bid all-in
        /// label; a sell does the reverse, so the two legs always sit on opposite sides.
        /// </summary>
        private void getPrice()
        {
            string usePrice;
            decimal? temprice = null;
            decimal? temprice1 = null;
            try
            {
                if (!string.IsNullOrEmpty(tenor))
                {
                    usePrice = side == 1 ? lbAskAllIn.Text : lbBidAllIn.Text;
                    // An empty or non-numeric label makes decimal.Parse throw; the catch logs it,
                    // and nothing is pushed, not even a price parsed before the failure.
                    temprice = decimal.Parse(usePrice);
                }
                if (!string.IsNullOrEmpty(tenor1))
                {
                    usePrice = side == 2 ? lbAskAllInLast.Text : lbBidAllInLast.Text;
                    temprice1 = decimal.Parse(usePrice);
                }
                if (comboBoxType.Text == "FXSPOT/FXFWD")
                {
                    if (!string.IsNullOrEmpty(tenor))
                    {
                        // A spot deal of type FXSPOT/FXFWD takes its price from priceControl4
                        // (buy) or priceControl3 (sell) rather than the all-in label.
                        if (tenor == "SPOT")
                        {
                            usePrice = side == 1 ? priceControl4.Price : priceControl3.Price;
                            temprice = decimal.Parse(usePrice);
                        }
                    }
                }

                if (imp != null)
                {
                    // price and price1 cache the last values sent, so unchanged prices are not
                    // re-sent to the leg control.
                    if (price != temprice)
                    {
                        price = temprice;
                        imp.valueChange(ControlAction.price, price);
                    }
                    if (price1 != temprice1)
                    {
                        price1 = temprice1;
                        imp.valueChange(ControlAction.price1, price1);
                    }
                    // While typeFlag is raised the new leg control has no prices yet, so both are
                    // sent even when they match the cache.
                    if (typeFlag)
                    {
                        price = temprice;
                        imp.valueChange(ControlAction.price, price);
                        price1 = temprice1;
                        imp.valueChange(ControlAction.price1, price1);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
        }

        #endregion

        #region PointControl EventHandler

        /// <summary>
        /// The bid total in pointControl4 is pointControl1 plus pointControl3; pointControl3's
        /// PointValue is used when set, else its Value. ispoint1Changed stops pointControl4's
        /// handler from writing back into pointControl3.
        /// </summary>
        private void pointControl1_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint1Changed = true;
            RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value)).ToString());
            RefreshAllin( "Bid");
            ispoint1Changed = false;
        }

        /// <summary>
        /// Ask side of the same rule: pointControl5 = pointControl2 + pointControl6, with
        /// ispoint2Changed blocking the write-back from pointControl5.
        /// </summary>
        private void pointControl2_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint2Changed = true;
            RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value)).ToString());
            RefreshAllin( "Ask");
            ispoint2Changed = false;
        }

        /// <summary>
        /// Recomputes the bid total from this value plus pointControl1. It does nothing while
        /// pointControl4 is the source of the change, which stops the two handlers from calling
        /// each other.
        /// </summary>
        private void pointControl3_ValueChanged(string temp)
        {
            if (!ispoint4Changed)
            {
                ispoint3Changed = true;
                RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin( "Bid");
                ispoint3Changed = false;
            }
        }

        /// <summary>
        /// Editing the bid total works backwards: pointControl3 = total − pointControl1. E.g.
        /// pointControl1 5 and a total of 30 give pointControl3 25. It is skipped when
        /// pointControl1 or pointControl3 started the update.
        /// </summary>
        private void pointControl4_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!ispoint3Changed && !ispoint1Changed)
            {
                ispoint4Changed = true;
                RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin( "Bid");
                ispoint4Changed = false;
            }
        }

        /// <summary>
        /// Ask total edited: pointControl6 = total − pointControl2. It is skipped when
        /// pointControl2 or pointControl6 started the update.
        /// </summary>
        private void pointControl5_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!ispoint6Changed && !ispoint2Changed)
            {
                ispoint5Changed = true;
                RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin( "Ask");
                ispoint5Changed = false;
            }
        }

        /// <summary>
        /// pointControl5 = this value + pointControl2, skipped while pointControl5 is itself
        /// driving the change.
        /// </summary>
        private void pointControl6_ValueChanged(string temp)
        {
            if (!ispoint5Changed)
            {
                ispoint6Changed = true;
                RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin( "Ask");
                ispoint6Changed = false;
            }
        }

        /// <summary>
        /// Far-leg bid: pointControl10 = pointControl7 + pointControl9 (PointValue when set, else
        /// Value), then the "BidF" all-in is refreshed.
        /// </summary>
        private void pointControl7_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint7Changed = true;
            RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value)).ToString());
            RefreshAllin( "BidF");
            ispoint7Changed = false;
        }

        /// <summary>
        /// Far-leg ask: pointControl11 = pointControl8 + pointControl12, then the "AskF" all-in is
        /// refreshed.
        /// </summary>
        private void pointControl8_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint8Changed = true;
            RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl12.PointValue != null ? pointControl12.PointValue : pointControl12.Value)).ToString());
            RefreshAllin( "AskF");
            ispoint8Changed = false;
        }

        /// <summary>
        /// pointControl10 = this value + pointControl7, skipped while pointControl10 is the source.
        /// </summary>
        private void pointControl9_ValueChanged(string temp)
        {
            if (!ispoint10Changed)
            {
                ispoint9Changed = true;
                RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl7.Value)).ToString());
                RefreshAllin( "BidF");
                ispoint9Changed = false;
            }
        }

        /// <summary>
        /// Far bid total edited: pointControl9 = total − pointControl7, skipped when pointControl7
        /// or pointControl9 started the update.
        /// </summary>
        private void pointControl10_ValueChanged(string obj)
        {
            if (initFlag) return;
            if (!ispoint9Changed && !ispoint7Changed)
            {
                ispoint10Changed = true;
                RefreshPoint(pointControl9, (decimal.Parse(obj) - decimal.Parse(pointControl7.Value)).ToString());
                RefreshAllin( "BidF");
                ispoint10Changed = false;
            }
        }

        /// <summary>
        /// Far ask total edited: pointControl12 = total − pointControl8, skipped when pointControl8
        /// or pointControl12 started the update.
        /// </summary>
        private void pointControl11_ValueChanged(string obj)
        {
            if (initFlag) return;
            if (!ispoint12Changed && !ispoint8Changed)
            {
                ispoint11Changed = true;
                RefreshPoint(pointControl12, (decimal.Parse(obj) - decimal.Parse(pointControl8.Value)).ToString());
                RefreshAllin( "AskF");
                ispoint11Changed = false;
            }
        }

        /// <summary>
        /// pointControl11 = this value + pointControl8, skipped while pointControl11 is the source.
        /// </summary>
        private void pointControl12_ValueChanged(string temp)
        {
            if (!ispoint11Changed)
            {
                ispoint12Changed = true;
                RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl8.Value)).ToString());
                RefreshAllin( "AskF");
                ispoint12Changed = false;
            }
        }
        #endregion

        #region PriceControl EventHandler
        /// <summary>
        /// Sets priceControl3 to this price plus marginControl1's margin scaled down by
        /// 10^PointToSpotDps, formatted with spotDps. E.g. with PointToSpotDps 4, price 6.5 and
        /// margin 5 give 6.5 + 5/10000 = 6.5005.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice1Changed = true;
            //spot low
            decimal dps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // Math.Pow returns a double, so 10^PointToSpotDps goes through a string to become a
            // decimal before the division.
            RefreshPrice(priceControl3, string.Format(spotDps, (decimal.Parse(obj) + decimal.Parse(marginControl1.Value) / dps)), SpotDps);
            isPrice1Changed = false;
        }
        #endregion
    }
}
