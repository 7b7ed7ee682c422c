/*
 * Turns form events into price state for a quote-input form: rejection reports from the order
 * channel, switching between trade-type input panels, and pair and side changes that refresh spot
 * and forward prices with their spreads. Selecting a type rebuilds the child input control, copies
 * the form's shared state into it and subscribes imp_changedStr, through which the child sends
 * tenor, date, amount and fixing edits back. A pair change reloads decimal places, pushes pair and
 * quotation to the child, then fetches spot before near and far points, because NDF all-in
 * conversions subtract BidSpot and AskSpot. InitPrice, InitControl and InitLable then redraw from
 * the updated fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Price;
using Brivalin.Common.Modifier;
using Ats.Foundation.Message;
using Ats.Model.MO.Message;
using Ats.Model.YG;
using Ats.Model.Pricing;
using Brivalin.DalreTor.Plugin.Trading.Order;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    ///<summary>
    ///主体做市报价输入
    ///</summary>
    public partial class InputUI1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Takes an AtsMsg whose body is a BaseBusiness or a QuoteStatusReport and handles both the
        /// same way: a rejected status for the request held in dealId puts the rejection text in
        /// lcMsg. Other body types and statuses change nothing.
        /// </summary>
        public void OnBilOrder(object obj)
        {
            // The whole message is logged before its type is checked, so ignored messages also
            // show up in the log.
            LogHelper.Info(string.Format("OnBilOrder:obj:{0}", MsgHelper.Serializer(obj)));
            var order = obj as AtsMsg<object>;
            var body = order.Body;
            if (body is BaseBusiness)
            {
                BaseBusiness t = order.Body as BaseBusiness;
                //quote_status = 45  Rejected Quote
                if (t.QuoteStatus == "45")
                {
                    // Matching QuoteReqID against dealId keeps rejections of other requests off
                    // this form; while dealId is null or empty, no rejection is shown.
                    if (!string.IsNullOrEmpty(dealId) && dealId.Equals(t.QuoteReqID))
                    {
                        lcMsg.Text = ResourceUtil.GetValue("9523");
                    }
                }
            }
            else if (body is QuoteStatusReport)
            {
                QuoteStatusReport t = body as QuoteStatusReport;
                //quote_status = 45  Rejected Quote
                if (t.QuoteStatus == "45")
                {
                    if (!string.IsNullOrEmpty(dealId) && dealId.Equals(t.QuoteReqID))
                    {
                        lcMsg.Text = ResourceUtil.GetValue("9523");
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan of symbolList that returns true as soon as any entry's Symbol equals the
        /// current pair, and false for an empty list.
        /// </summary>
        private bool isThisSymbolGroup()
        {
            foreach (YgSymbolRt one in symbolList)
            {
                if (one.Symbol.Equals(pair))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Rebuilds symbolList from symbolListAll, keeping only the first entry for each Symbol so
        /// that the later Single lookups by pair find one match. Example: EUR/USD (first), USD/JPY,
        /// EUR/USD (second) becomes EUR/USD (first), USD/JPY.
        /// </summary>
        private void setsymbolList()
        {
            symbolList.Clear();

            // Records the symbols already taken; Contains is a linear search, so the cost grows
            // with the square of the entry count.
            List<string> symbols = new List<string>();
            foreach (YgSymbolRt symbol in symbolListAll)
            {
                if (symbols.Contains(symbol.Symbol) == false)
                {
                    symbols.Add(symbol.Symbol);
                    symbolList.Add(symbol);
                }
            }
        }

        /// <summary>
        /// Loads the pair's decimal-place counts and builds composite format strings from them.
        /// Example: SpotDps 4 gives "{0:N4}", which shows 1.23456 as 1.2346 with group separators.
        /// Quotation is also reloaded here, so callers push it to the child only after this runs.
        /// </summary>
        private void getDPS()
        {
            SpotDps = IYGPair.GetDps(pair);
            FwdPointDps = IYGPair.GetFwdDps(pair);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(pair);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(pair);
            spotDps = "{0:N" + SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps.ToString() + "}";
            Quotation = IYGPair.GetQuotation(pair);
        }

        /// <summary>
        /// Returns at once while isFlag is set; typeFlag stays true while the panel below is
        /// rebuilt and is cleared at the end.
        /// </summary>
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isFlag)
                return;
            typeFlag = true;
            // Removes the previous child control so that only the newly built one stays in the
            // panel.
            tableLayoutPanel2.Controls.Clear();
            // FXSPOT/FXFWD and FXSWAP fill the pair list from noly, and NDF fills it from ly.
            if (comboBoxType.Text == "FXSPOT/FXFWD")
            {
                comboBoxPair.Properties.Items.Clear();
                comboBoxPair.Properties.Items.AddRange(noly.Select(po => po.Symbol).ToArray());
                // The first pair is selected only when moving between the NDF list and a non-NDF
                // list, because the pair shown before may not be in the new list.
                if (TypeText == "NDF")
                    comboBoxPair.SelectedIndex = 0;
                // The child starts from the form's current state; unlike Swaps, Fwds and Ndfs are
                // also given tenor.
                Fwds s = new Fwds();
                s.IYGCurrency = IYGCurrency;
                s.tenor = tenor;
                s.yt = yt;
                s.pair = pair;
                s.Quotation = Quotation;
                s.side = side;
                s.ICalender = ICalender;
                s.DealCCY = DealCCY;
                s.amount1 = amount1;
                s.amount2 = amount2;
                // imp holds the active child, and the subscription routes the child's edits into
                // imp_changedStr.
                imp = s; imp.changedStr += new ChangedStrDels(imp_changedStr);
                s.Margin = new System.Windows.Forms.Padding(0);
                s.Dock = DockStyle.Fill;
                // The single-leg panel uses 30 pixels; the NDF and swap panels use 55 for their
                // extra row.
                tableLayoutPanel2.Height = 30;
                tableLayoutPanel2.Controls.Add(s);
            }
            else if (comboBoxType.Text == "NDF")
            {
                comboBoxPair.Properties.Items.Clear();
                comboBoxPair.Properties.Items.AddRange(ly.Select(po => po.Symbol).ToArray());
                if (TypeText == "FXSPOT/FXFWD" || TypeText == "FXSWAP")
                    comboBoxPair.SelectedIndex = 0;
                Ndfs ndfs = new Ndfs();
                ndfs.IYGCurrency = IYGCurrency;
                ndfs.yt = yt;
                ndfs.tenor = tenor;
                ndfs.pair = pair;
                ndfs.Quotation = Quotation;
                ndfs.side = side;
                ndfs.ICalender = ICalender;
                ndfs.DealCCY = DealCCY;
                ndfs.amount1 = amount1;
                ndfs.amount2 = amount2;
                imp = ndfs; imp.changedStr += new ChangedStrDels(imp_changedStr);
                ndfs.Margin = new System.Windows.Forms.Padding(0);
                ndfs.Dock = DockStyle.Fill;
                tableLayoutPanel2.Height = 55;
                tableLayoutPanel2.Controls.Add(ndfs);
            }
            else if (comboBoxType.Text == "FXSWAP")
            {
                comboBoxPair.Properties.Items.Clear();
                comboBoxPair.Properties.Items.AddRange(noly.Select(po => po.Symbol).ToArray());
                if (TypeText == "NDF")
                    comboBoxPair.SelectedIndex = 0;
                Swaps swaps = new Swaps();
                swaps.IYGCurrency = IYGCurrency;
                swaps.yt = yt;
                swaps.pair = pair;
                swaps.Quotation = Quotation;
                swaps.side = side;
                swaps.ICalender = ICalender;
                swaps.DealCCY = DealCCY;
                swaps.amount1 = amount1;
                swaps.amount2 = amount2;
                imp = swaps; imp.changedStr += new ChangedStrDels(imp_changedStr);
                swaps.Margin = new System.Windows.Forms.Padding(0);
                swaps.Dock = DockStyle.Fill;
                tableLayoutPanel2.Height = 55;
                tableLayoutPanel2.Controls.Add(swaps);
            }
            // TypeText keeps the type just shown, so the next switch can compare against it when
            // deciding whether to reset the pair.
            TypeText = comboBoxType.Text;
            base.Invalidate();
            typeFlag = false;
        }

        /// <summary>
        /// Decodes the child's edit strings into form fields. Date actions carry "tenor@date" and
        /// amount actions carry "amount1@amount2|DealCCY". Example: "1000000@7100000|USD" sets
        /// amount1 to 1000000, amount2 to 7100000 and DealCCY to USD.
        /// </summary>
        private void imp_changedStr(Brivalin.YG.Plugin.Trading.FX.Input.ControlAction action, string str)
        {
            switch (action)
            {
                // A near-leg date change refetches the near forward point, then reprices and
                // redraws; the date keeps its slashes until getNearNewPoint strips them.
                case ControlAction.date:
                    tenor = str.Split('@')[0];
                    date = str.Split('@')[1];
                    getNearNewPoint();
                    InitPrice();
                    InitControl(side);
                    InitLable();
                    break;
                // A far-leg date change works like the near leg but refreshes the far point
                // through getFarNewPoint.
                case ControlAction.date1:
                    tenor1 = str.Split('@')[0];
                    date1 = str.Split('@')[1];
                    getFarNewPoint();
                    InitPrice();
                    InitControl(side);
                    InitLable();
                    break;
                // Amount edits only store values and trigger no repricing; amount1 writes the
                // far-leg fields but shares DealCCY with the near leg.
                case ControlAction.amount:
                    DealCCY = str.Split('|')[1];
                    amount1 = Decimal.Parse(str.Split('|')[0].Split('@')[0]);
                    amount2 = Decimal.Parse(str.Split('|')[0].Split('@')[1]);
                    break;
                case ControlAction.amount1:
                    DealCCY = str.Split('|')[1];
                    amount1Far = Decimal.Parse(str.Split('|')[0].Split('@')[0]);
                    amount2Far = Decimal.Parse(str.Split('|')[0].Split('@')[1]);
                    break;
                // Fixing date uses the same "tenor@date" layout as the leg dates.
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
        /// Returns at once while isPair is set.
        /// </summary>
        private void comboBoxPair_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isPair)
                return;
            pair = comboBoxPair.Text;
            // getDPS runs first because it reloads Quotation, which is then pushed to the child.
            getDPS();
            if (imp != null)
            {
                imp.valueChange(ControlAction.pair, pair);
                imp.valueChange(ControlAction.quotation, Quotation);
            }
            // Spot is refreshed before the forward points, which read BidSpot and AskSpot for NDF
            // all-in conversion.
            getNewSpot();
            // Near and far points are refetched only once a tenor for that leg has been chosen.
            if (!string.IsNullOrEmpty(tenor))
                getNearNewPoint();
            if (!string.IsNullOrEmpty(tenor1))
                getFarNewPoint();
            InitPrice();
            InitControl(side);
            InitLable();
        }

        /// <summary>
        /// side is 1 when Buy is checked and 2 otherwise, and the child is told before prices are
        /// recomputed for the new side.
        /// </summary>
        private void radioBuy_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBuy.Checked)
                side = 1;
            else
                side = 2;
            if (imp != null)
                imp.valueChange(ControlAction.side, side);
            getPrice();
            InitPrice();
            InitControl(side);
            RadioColor();
        }

        private void RadioColor()
        {
        }

        /// <summary>
        /// Advances the server date by period for pair through ICalender.AdvanceDateSimple and
        /// returns it as yyyy/MM/dd. On any exception it logs and returns an empty string. Unlike
        /// ValueDate1, on success it also stores spotDate and refreshes the summary and data
        /// source; getNewSpot calls it.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string str = "";
            string nowDate = "";
            try
            {
                // The server date is formatted as eight yyyyMMdd digits so it can be passed on as
                // an integer.
                nowDate = DateTimeEx.ServerTime.ToString("yyyyMMdd");
                // Invariant formatting keeps '/' as the separator under any culture, so callers
                // can strip it with Replace to get yyyyMMdd.
                str = ICalender.AdvanceDateSimple(pair, Int32.Parse(nowDate), period, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                spotDate = str;
                initSummary();
                refreshDataSource();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return str;
        }
        /// <summary>
        /// Same date calculation as ValueDate without touching spotDate or refreshing anything, so
        /// TOD, TOM and 1D lookups leave the spot summary alone.
        /// </summary>
        private string ValueDate1(string pair, string period)
        {
            string str = "";
            string nowDate = "";
            try
            {
                nowDate = DateTimeEx.ServerTime.ToString("yyyyMMdd");
                str = ICalender.AdvanceDateSimple(pair, Int32.Parse(nowDate), period, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return str;
        }

        /// <summary>
        /// Requests a type "01" price for the pair's OfrGrpgId on the spot date. Bid and ask spots
        /// are rounded to SpotDps, and feed spreads become both the MK and plain volume margins. A
        /// missing price clears both spots to null and the margins to zero, while an exception is
        /// logged and leaves the earlier values in place.
        /// </summary>
        private void getNewSpot()
        {
            try
            {
                decimal count = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                PriceParas paras = new PriceParas()
                {
                    Date = ValueDate(pair, "SPOT").Replace("/", "")
                };
                // Single throws when pair appears in symbolList zero times or more than once;
                // setsymbolList keeps one entry per symbol.
                paras.Instrument = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId.ToString();
                paras.Symbol = pair;
                paras.Type = "01";
                paras.IsCache = true;
                ExtOfrPrice bp = IExtPrice.GetNewPrice(paras);
                if (bp != null)
                {
                    BidSpot = setDps(bp.Spot_Buy_Prc, SpotDps);
                    AskSpot = setDps(bp.Spot_Sell_Prc, SpotDps);

                    // A missing spread counts as zero, and the MK and plain margins always receive
                    // the same value here.
                    MKBidVolumeMargin = BidVolumeMargin = bp.Buy_Spreed.HasValue ? bp.Buy_Spreed.Value : decimal.Zero;
                    MKAskVolumeMargin = AskVolumeMargin = bp.Sell_Spreed.HasValue ? bp.Sell_Spreed.Value : decimal.Zero;
                    // A non-null modifier from getNewSpread replaces the feed spreads on both
                    // sides.
                    Modifier modifier = getNewSpread("spot");
                    if (modifier != null)
                    {
                        MKBidVolumeMargin = BidVolumeMargin = modifier.BidModifier;
                        MKAskVolumeMargin = AskVolumeMargin = modifier.AskModifier;
                    }
                }
                else
                {
                    BidSpot = null;
                    AskSpot = null;
                    MKBidVolumeMargin = BidVolumeMargin = decimal.Zero;
                    MKAskVolumeMargin = AskVolumeMargin = decimal.Zero;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Builds the point for short tenors: TOD combines ON and TN prices through
        /// TenorUtils.getTodPoint, TOM uses TN and 1D uses SN, and any other tenor returns null.
        /// Each request is type "02", with its tenor code taken from the yt entry whose Shortname
        /// matches.
        /// </summary>
        private ExtOfrPrice getTodTom1DPoint(string _tenor)
        {
            if (_tenor == "TOD")
            {
                PriceParas paras1 = new PriceParas() { Date = ValueDate1(pair, "ON").Replace("/", "") };
                paras1.Tenor = yt.Single(obj => "ON".Equals(obj.Shortname)).TrmCd;
                decimal results = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId;
                paras1.Instrument = results.ToString();
                paras1.Symbol = pair;
                paras1.Type = "02";
                paras1.IsCache = true;
                PriceParas paras2 = new PriceParas() { Date = ValueDate1(pair, "TN").Replace("/", "") };
                paras2.Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd;
                results = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId;
                paras2.Instrument = results.ToString();
                paras2.Symbol = pair;
                paras2.Type = "02";
                paras2.IsCache = true;
                ExtOfrPrice p1 = IExtPrice.GetNewPrice(paras1);
                ExtOfrPrice p2 = IExtPrice.GetNewPrice(paras2);
                // Scale factor 10^FwdToAllinDps, which turns an all-in rate minus spot into
                // points. Example: FwdToAllinDps 4, all-in bid 7.1250 and BidSpot 7.1200 give
                // 0.0050 × 10000 = 50.
                decimal count = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // TOD converts only when both prices exist; if either is missing, getTodPoint
                // receives them unconverted or null.
                if (p1 != null && p2 != null)
                {
                    // When ISNDFCURRENCY is "Y" and NDFQUOTETYPE is "A", the swap-point fields are
                    // read as all-in rates and rewritten in place as points before they are
                    // combined.
                    if (p1.ISNDFCURRENCY == "Y" && p1.NDFQUOTETYPE == "A")
                    {
                        decimal? bid = p1.Buy_Swppt_Num; decimal? ask = p1.Sell_Swppt_Num;

                        p1.Buy_Swppt_Num = (bid - BidSpot) * count;
                        p1.Sell_Swppt_Num = (ask - AskSpot) * count;
                    }
                    if (p2.ISNDFCURRENCY == "Y" && p2.NDFQUOTETYPE == "A")
                    {
                        var bid = p2.Buy_Swppt_Num; var ask = p2.Sell_Swppt_Num;

                        p2.Buy_Swppt_Num = (bid - BidSpot) * count;
                        p2.Sell_Swppt_Num = (ask - AskSpot) * count;
                    }
                }
                return TenorUtils.getTodPoint(p1, p2); ;
            }
            else if (_tenor == "TOM")
            {
                PriceParas paras2 = new PriceParas() { Date = ValueDate1(pair, "TN").Replace("/", "") };
                paras2.Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd;
                decimal results = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId;
                paras2.Instrument = results.ToString();
                paras2.Symbol = pair;
                paras2.Type = "02";
                paras2.IsCache = true;
                ExtOfrPrice p2 = IExtPrice.GetNewPrice(paras2);
                decimal count = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // TOM converts its single TN price the same way before getToMPoint builds the
                // result.
                if (p2 != null)
                {
                    if (p2.ISNDFCURRENCY == "Y" && p2.NDFQUOTETYPE == "A")
                    {
                        var bid = p2.Buy_Swppt_Num; var ask = p2.Sell_Swppt_Num;

                        p2.Buy_Swppt_Num = (bid - BidSpot) * count;
                        p2.Sell_Swppt_Num = (ask - AskSpot) * count;
                    }
                }
                return TenorUtils.getToMPoint(p2);
            }
            else if (_tenor == "1D")
            {
                // 1D uses ValueDate1 like TOD and TOM, so this lookup leaves spotDate as it is.
                PriceParas paras1 = new PriceParas() { Date = ValueDate1(pair, "SN").Replace("/", "") };
                paras1.Tenor = yt.Single(obj => "SN".Equals(obj.Shortname)).TrmCd;
                decimal results = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId;
                paras1.Instrument = results.ToString();
                paras1.Symbol = pair;
                paras1.Type = "02";
                paras1.IsCache = true;
                ExtOfrPrice p1 = IExtPrice.GetNewPrice(paras1);
                decimal count = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // 1D converts its SN price the same way before get1DPoint builds the result.
                if (p1 != null)
                {
                    if (p1.ISNDFCURRENCY == "Y" && p1.NDFQUOTETYPE == "A")
                    {
                        var bid = p1.Buy_Swppt_Num; var ask = p1.Sell_Swppt_Num;

                        p1.Buy_Swppt_Num = (bid - BidSpot) * count;
                        p1.Sell_Swppt_Num = (ask - AskSpot) * count;
                    }
                }
                return TenorUtils.get1DPoint(p1);
            }
            return null;
        }

        /// <summary>
        /// Sets the near-leg forward points and spreads for the current tenor. SPOT means zero
        /// points and zero spreads. A missing price clears the points to null and the spreads to
        /// zero, and an exception is logged and leaves the earlier values in place.
        /// </summary>
        private void getNearNewPoint()
        {
            try
            {
                // This scale uses PointToSpotDps, while the short-tenor path uses FwdToAllinDps.
                decimal count = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                if (tenor == "SPOT")
                {
                    BidForwardPoint = decimal.Zero;
                    AskForwardPoint = decimal.Zero;
                    MKBidFwdSpread = BidFwdSpread = decimal.Zero;
                    MKAskFwdSpread = AskFwdSpread = decimal.Zero;
                    return;
                }
                ExtOfrPrice op = null;
                // TOD, TOM and 1D go through getTodTom1DPoint, which already converts NDF all-in
                // quotes to points.
                if (tenor == "TOD" || tenor == "TOM" || tenor == "1D")
                {
                    op = getTodTom1DPoint(tenor);
                }
                else
                {
                    PriceParas paras = new PriceParas() { Date = date.Replace("/", "") };
                    // A Broken tenor sends a null tenor code, so the price is requested by date
                    // alone; any other tenor must match exactly one yt Shortname.
                    paras.Tenor = tenor == "Broken" ? null : yt.Single(obj => tenor.Equals(obj.Shortname)).TrmCd;
                    decimal results = symbolList.Single(obj => pair.Equals(obj.Symbol)).OfrGrpgId;
                    paras.Instrument = results.ToString();
                    paras.Symbol = pair;
                    paras.Type = "02";
                    paras.IsCache = true;
                    op = IExtPrice.GetNewPrice(paras);
                }
                if (op != null)
                {
                    // Short tenors are excluded here because getTodTom1DPoint has already
                    // converted their quotes, and converting again would subtract spot twice.
                    if (op.ISNDFCURRENCY == "Y" && op.NDFQUOTETYPE == "A" && tenor != "TOD" && tenor != "TOM" && tenor != "1D")
                    {
                        decimal? bid = op.Buy_Swppt_Num; decimal? ask = op.Sell_Swppt_Num;

                        // Converted NDF points are left unrounded, while plain points below are
                        // rounded to FwdPointDps.
                        BidForwardPoint = (bid - BidSpot) * count;
                        AskForwardPoint = (ask - AskSpot) * count;
                    }
                    else
                    {
                        BidForwardPoint = setDps(op.Buy_Swppt_Num, FwdPointDps);
                        AskForwardPoint = setDps(op.Sell_Swppt_Num, FwdPointDps);
                    }

                    MKBidFwdSpread = BidFwdSpread = op.Buy_Spreed.HasValue ? op.Buy_Spreed.Value : decimal.Zero;
                    MKAskFwdSpread = AskFwdSpread = op.Sell_Spreed.HasValue ? op.Sell_Spreed.Value : decimal.Zero;
                    // A non-null modifier from getNewSpread("fwd") replaces the feed forward
                    // spreads, as the spot modifier does for spot.
                    Modifier modifier = getNewSpread("fwd");
                    if (modifier != null)
                    {
                        MKBidFwdSpread = BidFwdSpread = modifier.BidModifier;
                        MKAskFwdSpread = AskFwdSpread = modifier.AskModifier;
                    }
                }
                else
                {
                    BidForwardPoint = null;
                    AskForwardPoint = null;
                    MKBidFwdSpread = BidFwdSpread = decimal.Zero;
                    MKAskFwdSpread = AskFwdSpread = decimal.Zero;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
    }
}
