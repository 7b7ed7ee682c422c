/*
 * Keeps the cells of a banded pricing grid consistent when one input changes. Barrier levels,
 * forwards, swap points, a derived foreign deposit rate, strikes, notionals, delta amounts and
 * deltas are recomputed per band and written back into named rows of the shared DataTable dt. Each
 * per-band method takes the band's first two columns, builds a PricingData from selected rows
 * through getPricingData, calls the pricing service and writes results into row cells; forwards,
 * points and rates also go into a bid/ask/mid cache keyed by band key plus row name. The setAll
 * methods loop the per-band methods from band 1, or band 2 for multi-leg layouts. Forward, points
 * and rate derivations read each other's cached entries, so their inputs must be cached before
 * they run.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraReports.UI;
using System.Text.RegularExpressions;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraCharts;
using DevExpress.Drawing.Printing;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class BasePricingUI : UserControl
    {
        #region barrier处理


        /// <summary>
        /// 设置标准期权barrier
        /// </summary>
        /// <param name="drS"></param>
        /// <param name="i"></param>
        /// <param name="Value"></param>
        /// <param name="optType"></param>
        public virtual void setBarrier(DataRow[] drS, int i, object Value, string optType)
        {
            //总共的Band
            int Count = bandedGridView1.Bands.Count;
            //得到当前点击的barrier
            DataRow[] barrierDR = dt.Select("name='Barrier'");
            // The two columns of band i: for the Barrier row the first receives the level and the
            // second the type label, and both are handed to getPricingData so it reads this band's
            // inputs.
            GridColumn column1 = bandedGridView1.Bands[i].Columns[0];
            GridColumn column2 = bandedGridView1.Bands[i].Columns[1];


            // Built before optType and Value are settled so the defaults below can come from this
            // band's current data; it is rebuilt in each branch after the Delta row or vol may
            // have changed.
            PricingData pricingData = getPricingData(drS, column1, column2, Value);

            // An empty optType falls back to the control's OptionType.
            if (string.IsNullOrEmpty(optType))
            {
                optType = OptionType;
            }


            // A missing or empty Value reuses the band's existing type: HBarrierType for Standard
            // Barrier, StrikeType for Plain Vanilla; other option types keep Value as it came in.
            if (Value == null || string.IsNullOrEmpty(Value + ""))
            {
                if ("Standard Barrier".Equals(optType))
                {
                    Value = pricingData.HBarrierType;
                }
                else if ("Plain Vanilla".Equals(optType))
                {
                    Value = pricingData.StrikeType;
                }
            }

            // Lower-casing lets "DNS" and "25D" match the literal and pattern checks below.
            string barrierValue = Value.ToString().ToLower();
            int index = i;

            double strike = 0.0d;
            DataRow[] drDelta = dt.Select(string.Format("name='{0}'", colDelta));
            string barrierType = "";
            // Accepts a delta quote: a one-to-four digit integer not starting with 0, or up to
            // four digits with one or two decimals, then a single letter; for example "25d" or
            // "10.5d" match, "025d" and "25" do not. The branch below also requires a d.
            Regex ex = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
            // Decimal places for the selected pair; a zero from the service is replaced by 5, and
            // the same default is applied in every method here that reads getDps.
            int dps = IFxoPricingToolBLLService.getDps(SelectPair);
            if (dps == 0)
                dps = 5;
            // "dns" passes 0.50 with "D" to setVol and writes a delta of 50 into the Delta row
            // before the strike is recomputed from the band's type.
            if (barrierValue == "dns")
            {
                setVol((double)0.50, "D", index);
                // A CPType containing P is treated as a put and gets a negative delta: a put
                // stores -50, a call stores 50.
                if (pricingData.CPType.ToUpper().Contains("P"))
                    drDelta[0][column1.FieldName] = (-50).ToString() ?? "";
                else
                    drDelta[0][column1.FieldName] = 50.ToString() ?? "";
                // Rebuilt so the strike calculation sees the Delta cell and vol just written.
                pricingData = getPricingData(drS, column1, column2, Value);
                strike = IFxoPricingToolBLLService.CalStrikeByType(pricingData.HBarrierType, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);
                strike = toDouble(strike, dps);
                barrierType = IFxoPricingToolBLLService.CalTypebyStrike(pricingData.GlobalType, strike, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);
                barrierDR[0][column1.FieldName] = toFormat(strike, dps);
                barrierDR[0][column2.FieldName] = barrierType;
            }
            else if (ex.IsMatch(barrierValue) && barrierValue.Contains("d"))
            {
                // Text before the first d is the delta number: "25d" gives 25, stored as -25 for a
                // put or 25 for a call, and setVol receives 0.25.
                string barrierV = barrierValue.Split('d')[0];
                double bv = 0.00;
                double.TryParse(barrierV, out bv);
                if (pricingData.CPType.ToUpper().Contains("P"))
                    drDelta[0][column1.FieldName] = "-" + bv;
                else
                    drDelta[0][column1.FieldName] = bv.ToString() ?? "";
                setVol((double)bv / 100, "D", index);
                pricingData = getPricingData(drS, column1, column2, Value);
                // Same strike path as the dns branch, using the delta and vol just set.
                strike = IFxoPricingToolBLLService.CalStrikeByType(pricingData.HBarrierType, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);
                barrierType = IFxoPricingToolBLLService.CalTypebyStrike(pricingData.GlobalType, strike, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);
                strike = toDouble(strike, dps); ;
                barrierDR[0][column1.FieldName] = toFormat(strike, dps);
                // Unlike the dns branch, the type cell shows the entered text upper-cased, for
                // example "25D".
                barrierDR[0][column2.FieldName] = Value?.ToString()?.ToUpper() ?? "";
            }
            else
            {
                // Any other text, such as a level or a named type, is handed to getPricingData as
                // Value and the strike comes from CalStrikeByType.
                pricingData = getPricingData(drS, column1, column2, Value);
                strike = IFxoPricingToolBLLService.CalStrikeByType(pricingData.HBarrierType, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);
                strike = toDouble(strike, dps); ;
                // Writes only when a Barrier row exists; the type cell keeps the entered text
                // upper-cased.
                if (barrierDR != null && barrierDR.Count() > 0)
                {
                    barrierDR[0][column1.FieldName] = toFormat(strike, dps);
                    barrierDR[0][column2.FieldName] = Value?.ToString()?.ToUpper() ?? "";
                }


            }

        }


        #endregion

        #region 前端计算

        /// <summary>
        /// 根据两个货币对更新FORWORD类型
        /// </summary>
        /// <param name="name"></param>
        /// <param name="text"></param>
        public virtual void setForwordType(string name, string text)
        {
            // Reads the current Full/Mid mode of the Spot and Points rows from their Leg0 cells.
            DataRow[] dr1 = dt.Select(string.Format("name='{0}' or name ='{1}'", colSpot, colPoints));
            string lType = "";
            string fType = "";
            DataRow[] drForward = dt.Select(string.Format("name='{0}'", colForward));
            foreach (DataRow dr in dr1)
            {
                string dname = dr["name"]?.ToString() ?? "";
                if (dname == colSpot)
                {
                    lType = dr["Leg0"]?.ToString() ?? "";
                }
                else if (dname == colPoints)
                {
                    fType = dr["Leg0"]?.ToString() ?? "";
                }
            }
            // The row named by name takes the incoming text in place of its stored mode, so the
            // result reflects the edit being applied.
            if (name == colPoints)
                fType = text;
            else if (name == colSpot)
                lType = text;
            // Forward is Mid only when both Spot and Points are Mid; any other mix, for example
            // Spot Full and Points Mid, makes it Full. The mode is stored in Leg0 and passed on to
            // setFullMidChanged.
            if (lType == "Mid" && fType == "Mid")
            {
                drForward[0]["Leg0"] = "Mid";
                setFullMidChanged(colForward, "Mid");
            }
            else
            {
                drForward[0]["Leg0"] = "Full";
                setFullMidChanged(colForward, "Full");
            }
        }

        /// <summary>
        /// 根据 points 计算所有band的 Forward
        /// </summary>
        public virtual void setAllForwardByPoints()
        {
            // Starts at band 1, or band 2 when OptionType is Combined; this check differs from the
            // IsSingle test used by the strike and delta loops.
            int count = bandedGridView1.Bands.Count;
            int i = 1;
            if (OptionType == "Combined")
                i = 2;
            for (; i < count; i++)
            {
                setForwardByPoints(i);
            }
        }

        /// <summary>
        /// 根据points计算某个band当前的远期
        /// </summary>
        /// <param name="y"></param>
        public virtual void setForwardByPoints(int y)
        {
            // The Forward row's Leg0 holds its display mode and the band cells receive the
            // computed value.
            DataRow[] drForward = dt.Select("name='Forward'");
            int dps = IFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;
            GridColumn column1 = bandedGridView1.Bands[y].Columns[0];
            GridColumn column2 = bandedGridView1.Bands[y].Columns[1];
            string bandKey = getBandKey(y);
            // Points are scaled by ten to the pair's factor, default 4: spot 1.1000 with points 25
            // gives 1.1000 + 25 / 10000 = 1.1025.
            int forwardfactor = IFxoPricingToolBLLService.GetFwdswaptospotadjPctg(SelectPair);
            if (forwardfactor == 0)
                forwardfactor = 4;
            double factor = Math.Pow(10, forwardfactor);
            PricPo pricPoints = getPricPo(bandKey + colPoints);
            PricPo pricSpot = getPricPo(bandKey + colSpot);
            // Both cached entries must exist for this band; otherwise the Forward row is left
            // unchanged.
            if (pricPoints == null || pricSpot == null)
                return;
            PricPo pricForward = new PricPo();

            // Bid and ask are derived side by side from spot and points of the same side; mid is
            // the average of the computed bid and ask.
            pricForward.Ask = toDouble(pricSpot.Ask + pricPoints.Ask / factor, dps);
            pricForward.Bid = toDouble(pricSpot.Bid + pricPoints.Bid / factor, dps);
            pricForward.Mid = toDouble((pricForward.Ask + pricForward.Bid) / 2, dps);
            string value = "";
            // Full shows "bid/ask" with dps places; any other mode shows the mid alone.
            string forwardType = drForward[0]["Leg0"]?.ToString() ?? "";
            if (forwardType == "Full")
                value = toFormat(pricForward.Bid, dps) + "/" + toFormat(pricForward.Ask, dps);
            else
                value = toFormat(pricForward.Mid, dps) ?? "";
            // Cached under band key + Forward so setPointsdByForward and SetRfByForward can read
            // it.
            addPricPo(bandKey + colForward, pricForward);
            // Band 1 writes its value into its second column, every later band into its first.
            if (y == 1)
                drForward[0][column2.FieldName] = value;
            else
                drForward[0][column1.FieldName] = value;
        }
        // 前端计算Rf
        protected void SetRfByForward(int y)
        {
            // SelectPair is split on '/': the first currency's Depo row receives the derived rate
            // and the second currency's cached Depo entry is used as the known rate.
            string pair1 = SelectPair.Split('/')[0];
            string pair2 = SelectPair.Split('/')[1];
            DataRow[] drRf = dt.Select(string.Format("name='{0}'", pair1 + colDepo));
            int dps = IFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;
            GridColumn column1 = bandedGridView1.Bands[y].Columns[0];
            GridColumn column2 = bandedGridView1.Bands[y].Columns[1];
            string bandKey = getBandKey(y);
            int forwardfactor = IFxoPricingToolBLLService.GetFwdswaptospotadjPctg(SelectPair);
            if (forwardfactor == 0)
                forwardfactor = 4;
            // Only the expiry and pricing-date rows feed this PricingData; they give the time span
            // for CalRf.
            DataRow[] drDate = dt.Select(string.Format("name='{0}' or name='{1}'", colExpireDate, colPricingDate));
            PricingData pData = getPricingData(drDate, column1, column2, null);
            double factor = Math.Pow(10, forwardfactor);
            // Forward, spot and the known rate must all be cached; otherwise the derived Depo cell
            // is left unchanged.
            PricPo pricForward = getPricPo(bandKey + colForward);
            PricPo pricSpot = getPricPo(bandKey + colSpot);
            PricPo pricRd = getPricPo(bandKey + pair2 + colDepo);
            if (pricForward == null || pricSpot == null || pricRd == null)
                return;
            PricPo pricRf = new PricPo();
            pricRf.Ask = toDouble(CalRf(pricSpot.Ask, pricForward.Ask, pricRd.Ask / 100, pData.PricingDate, pData.ExpireDate) * 100, 5);
            pricRf.Bid = toDouble(CalRf(pricSpot.Bid, pricForward.Bid, pricRd.Bid / 100, pData.PricingDate, pData.ExpireDate) * 100, 5);
            pricRf.Mid = toDouble((pricRf.Ask + pricRf.Bid) / 2, 5);
            string value = "";
            // The display mode here comes from the derived Depo row's own Leg0, not from the
            // Forward row.
            string forwardType = drRf[0]["Leg0"]?.ToString() ?? "";
            if (forwardType == "Full")
                value = toFormat(pricRf.Bid, 5) + "/" + toFormat(pricRf.Ask, 5);
            else
                value = toFormat(pricRf.Mid, 5) ?? "";
            // Cached under band key + first currency + Depo so later forward calculations can read
            // it.
            addPricPo(bandKey + pair1 + colDepo, pricRf);
            if (y == 1)
                drRf[0][column2.FieldName] = value;
            else
                drRf[0][column1.FieldName] = value;
        }
        /// <summary>
        /// Solves F = S·e^((rd − rf)·t) for rf: rf = rd − ln(F/S) / t, with t the year fraction
        /// from DateExHelper.Days2Year. With S 1.10, F 1.1055, rd 0.05 and t 1: ln(1.005) ≈
        /// 0.0049875, so rf ≈ 0.0450125.
        /// </summary>
        private double CalRf(double s, double f, double rd, string tradeDate, string expireDate)
        {
            double t = DateExHelper.Days2Year(tradeDate, expireDate);
            return rd - Math.Log(f / s) / t;
        }

        /// <summary>
        /// 根据利差通过cip公式计算所有band Forward
        /// </summary>
        public virtual void setAllForwardByRdRf()
        {
            // Same band range as setAllForwardByPoints: band 1 on, band 2 on for Combined.
            int count = bandedGridView1.Bands.Count;
            int i = 1;
            if (OptionType == "Combined")
                i = 2;
            for (; i < count; i++)
            {
                setForwardByRdRf(i);
            }
        }

        /// <summary>
        /// 根据利差通过cip公式计算某个Band的Forward
        /// </summary>
        /// <param name="i"></param>
        public virtual void setForwardByRdRf(int i)
        {
            DataRow[] drForward = dt.Select("name='Forward'");
            // Cached Depo entries for both currencies are looked up by band key + currency + Depo
            // and divided by 100 before CalFwdRate, since they are stored in percent.
            var pair1 = SelectPair.Split('/')[0];
            var pair2 = SelectPair.Split('/')[1];
            int dps = IFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;
            // Only the Expire Date row feeds PricingData here; the start date passed to CalFwdRate
            // is TraderDate.
            DataRow[] drDate = dt.Select("name='Expire Date'");
            GridColumn column1 = bandedGridView1.Bands[i].Columns[0];
            GridColumn column2 = bandedGridView1.Bands[i].Columns[1];
            string bandKey = getBandKey(i);
            PricingData pData = getPricingData(drDate, column1, column2, null);
            PricPo pricSpot = getPricPo(bandKey + colSpot);
            PricPo rd = getPricPo(bandKey + pair1 + colDepo);
            PricPo rf = getPricPo(bandKey + pair2 + colDepo);
            // Missing spot or either Depo entry leaves the Forward row unchanged.
            if (pricSpot == null)
                return;
            if (rd == null || rf == null)
                return;
            // The bid forward uses bid spot and bid rates, the ask forward ask spot and ask rates;
            // the two sides are computed independently.
            double bd = IFxoPricingToolBLLService.CalFwdRate(pricSpot.Bid, rf.Bid / 100, rd.Bid / 100, TraderDate, pData.ExpireDate);
            double ad = IFxoPricingToolBLLService.CalFwdRate(pricSpot.Ask, rf.Ask / 100, rd.Ask / 100, TraderDate, pData.ExpireDate);
            PricPo pricForward = new PricPo();
            pricForward.Ask = toDouble(ad, dps);
            pricForward.Bid = toDouble(bd, dps);
            pricForward.Mid = toDouble((pricForward.Ask + pricForward.Bid) / 2, dps);

            // The cache entry replaces any forward previously derived from points for this band.
            addPricPo(bandKey + colForward, pricForward);
            string value = "";
            string forwardType = drForward[0]["Leg0"]?.ToString() ?? "";
            if (forwardType == "Full")
                value = toFormat(pricForward.Bid, dps) + "/" + toFormat(pricForward.Ask, dps);
            else
                value = toFormat(pricForward.Mid, dps) ?? "";

            // Band 1 writes its value into its second column, other bands into their first.
            if (i == 1)
            {
                drForward[0][column2.FieldName] = value;
            }
            else
                drForward[0][column1.FieldName] = value;
        }

        /// <summary>
        /// 根据FORWORD计算所有Band POINTS
        /// </summary>
        public virtual void setAllPointsdByForward()
        {
            // Starts at band 1, or band 2 when OptionType is Combined.
            int count = bandedGridView1.Bands.Count;
            int i = 1;
            if (OptionType == "Combined")
                i = 2;
            for (; i < count; i++)
            {
                setPointsdByForward(i);
            }
        }

        /// <summary>
        /// 根据FORWORD计算某个Band POINTS
        /// </summary>
        /// <param name="i"></param>
        public virtual void setPointsdByForward(int i)
        {
            DataRow[] drPoints = dt.Select("name='Points'");
            GridColumn column1 = bandedGridView1.Bands[i].Columns[0];
            GridColumn column2 = bandedGridView1.Bands[i].Columns[1];
            string bandKey = getBandKey(i);

            int forwardfactor = IFxoPricingToolBLLService.GetFwdswaptospotadjPctg(SelectPair);
            if (forwardfactor == 0)
                forwardfactor = 4;
            // Inverse of setForwardByPoints: points = (forward − spot) × 10^factor, so forward
            // 1.1025 and spot 1.1000 with factor 4 give 25.
            double factor = Math.Pow(10, forwardfactor);

            PricPo pricForward = getPricPo(bandKey + colForward);
            PricPo pricSpot = getPricPo(bandKey + colSpot);
            if (pricForward == null || pricSpot == null)
                return;
            PricPo pricPoints = new PricPo();
            pricPoints.Bid = toDouble((pricForward.Bid - pricSpot.Bid) * factor, forwardfactor);
            pricPoints.Ask = toDouble((pricForward.Ask - pricSpot.Ask) * factor, forwardfactor);
            pricPoints.Mid = toDouble((pricPoints.Bid + pricPoints.Ask) / 2, forwardfactor);
            addPricPo(bandKey + colPoints, pricPoints);
            // The Points row's Leg0 holds its Full/Mid mode.
            string forwardFlag = drPoints[0]["Leg0"]?.ToString() ?? "";
            string value = "";
            if (forwardFlag == "Full")
                value = toFormat(pricPoints.Bid, 5) + "/" + toFormat(pricPoints.Ask, 5);
            else
                value = toFormat(pricPoints.Mid, 5) ?? "";
            // Band 1 writes its value into its second column, other bands into their first.
            if (i == 1)
                drPoints[0][column2.FieldName] = value;
            else
                drPoints[0][column1.FieldName] = value;
        }

        /// <summary>
        /// 计算所有Band 行权价格
        /// </summary>
        public virtual void setAllStrikePriceByForward()
        {
            int count = bandedGridView1.Bands.Count;
            int i = 1;
            // Multi-leg layouts, as decided by IsSingle, start at band 2.
            if (!IsSingle())
                i = 2;
            for (; i < count; i++)
            {
                setStrikePriceByForward(i);
            }
        }

        /// <summary>
        /// 计算当前Band的行权价格
        /// </summary>
        /// <param name="bandIndex"></param>
        public virtual void setStrikePriceByForward(int bandIndex)
        {
            // Reads Call/Put, Strike and Forward rows for this band.
            DataRow[] drPricData = dt.Select("name ='Call/Put' or name='Strike' or name='Forward'");
            DataRow[] drStrike = dt.Select("name='Strike'");
            int leg = 2;
            int countBand = bandedGridView1.Bands.Count;
            int dps = IFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;
            GridColumn column1 = bandedGridView1.Bands[bandIndex].Columns[0];
            GridColumn column2 = bandedGridView1.Bands[bandIndex].Columns[1];

            PricingData pdata = getPricingData(drPricData, column1, column2, null);
            // Only a strike type ending in f, in any case, is recalculated from the forward; every
            // other type leaves the Strike row unchanged.
            if (pdata.StrikeType.ToLower().EndsWith("f"))
            {
                //增加StrikeType是F的情况
                double result = IFxoPricingToolBLLService.CalStrikeByType(pdata.StrikeType, pdata.CPType, pdata.Forward);
                // Only the level in the first column is written; the type cell keeps its text.
                drStrike[0][column1.FieldName] = toStr(result, dps);
            }

        }


        /// <summary>
        /// 改变Band的行权价格
        /// </summary>
        /// <param name="e"></param>
        public virtual void StrikePriceOrType(CellValueChangedEventArgs e)
        {
            var pair1 = SelectPair.Split('/')[0];
            var pair2 = SelectPair.Split('/')[1];
            DataRow[] drStrike = dt.Select("name='Strike'");
            
            // Index of the band that owns the edited column; every write below targets that band
            // or the one after it.
            int index = getBandIndex(e.Column);

            int count = bandedGridView1.Bands.Count;
            int i = 1;
            if (!IsSingle())
                i = 2;
            int dps = IFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;


            // Two kinds of edit: an NGridColumn field in a band's second column is handed with its
            // raw value to setStrike, and a Leg field in a band's first column is a strike level
            // from which the type is derived.
            if (e.Column.FieldName.Contains("NGridColumn"))
            {
                int Count = bandedGridView1.Bands.Count;
                DataRow[] drPricData = dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'" +
                        "or name='" + pair1 + " Depo%' or name='" + pair2 + " Depo%' or name='Vol %' or name='Vol Spread %'");
                GridColumn column1 = bandedGridView1.Bands[index].Columns[0];
                GridColumn column2 = bandedGridView1.Bands[index].Columns[1];
                if (column2 == e.Column)
                {
                    setStrike(index, e.Value);
                }
            }
            else if (e.Column.FieldName.Contains("Leg"))
            {
                int Count = bandedGridView1.Bands.Count;
                DataRow[] drPricData = dt.Select("name='Call/Put' or  name ='Expire Date' or name='Spot' or name='Strike'" +
                    "or name='" + pair1 + " Depo%' or name='" + pair2 + " Depo%' or name='Vol %'");
                GridColumn column1 = bandedGridView1.Bands[index].Columns[0];
                GridColumn column2 = bandedGridView1.Bands[index].Columns[1];
                if (column1 == e.Column)
                {
                    // Unparsable text leaves strike at 0.0, which is then written and classified
                    // like any other level.
                    double strike = 0.0;
                    double.TryParse(e.Value?.ToString() ?? "", out strike);
                    PricingData pdata = getPricingData(drPricData, column1, column2, strike);
                    // The type label comes from CalTypebyStrike using pdata.Strike and the band's
                    // spot, both Depo rates, vol and expiry.
                    string type = IFxoPricingToolBLLService.CalTypebyStrike(pdata.GlobalType, pdata.Strike, pdata.CPType, pdata.Spot, pdata.Rd, pdata.Rf, pdata.V, TraderDate, pdata.ExpireDate);

                    if (drStrike != null && drStrike.Count() > 0)
                    {
                        // Level with dps places in the first column, derived label in the second.
                        drStrike[0][column1.FieldName] = toFormat(strike, dps);
                        drStrike[0][column2.FieldName] = type;
                    }
                    // Butterflies react to an edit of Leg2 and Straddle or Participating Forward
                    // to an edit of Leg1; in both cases the band after the edited one, index + 1,
                    // is set by setLastBandsStrike from this strike.
                    if ((OptionType == "Vega Neutral Butterfly" || OptionType == "Butterfly") && e.Column.FieldName == "Leg2")
                    {
                        //Butterfly 最后一个leg的strike 和 strike type 根据倒数第2个leg计算
                        setLastBandsStrike(drPricData, drStrike, index + 1, strike);
                    }
                    else if ((OptionType == "Straddle" || OptionType == "Participating Forward") && e.Column.FieldName == "Leg1")
                    {

                        //Straddle Participating Forward  最后一个leg的strike 和 strike type 根据倒数第2个leg计算 
                        setLastBandsStrike(drPricData, drStrike, index + 1, strike);
                    }

                }
            }
        }

        /// <summary>
        /// 根据Delta计算所有Band行权价格 和类型
        /// </summary>
        public virtual void setAllStrikePriceAndTypeByDelta()
        {
            // Single options start at band 1 and multi-leg structures at band 2.
            int i = 1;
            if (!IsSingle())
                i = 2;
            int count = bandedGridView1.Bands.Count;
            for (; i < count; i++)
                setStrikePriceAndTypeByDelta(i);
        }

        /// <summary>
        /// 根据Delta计算当前Band行权价格和类型
        /// </summary>
        /// <param name="band"></param>
        public virtual void setStrikePriceAndTypeByDelta(int band)
        {
            // Multi-leg layouts, as decided by IsSingle, set leg and index to 2.
            int leg = 1;
            int index = 1;
            if (!IsSingle())
            {
                leg = 2;
                index = 2;

            }

            int countBand = bandedGridView1.Bands.Count;
            var pair1 = SelectPair.Split('/')[0];
            var pair2 = SelectPair.Split('/')[1];
            // Selects thirteen rows for this band's PricingData: call/put, expiry, forward, delta,
            // strike, spot, both currencies' Depo rows, vol, points, vol surface, notional and
            // model.
            DataRow[] drPricData = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}'"
                                                  + "or name='{4}' or name ='{5}' or name='{6}' or name='{7}' or name='{8}'"
                                                  + "or name='{9}'"
                                                  + "or name='{10}'"
                                                  + "or name='{11}' or name='{12}'"
                                                  , colCallPut, colExpireDate, colForward, colDelta
                                                  , colStrike, colSpot, pair1 + colDepo, pair2 + colDepo, colVol,
                                                  colPoints, colVolSurface,
                                                  colNotional, colModel));
            DataRow[] drStrike = dt.Select("name='Strike'");

            // setSumDelta runs on each call, so a full setAll pass runs it once per band before
            // the strikes change.
            setSumDelta();

            int dps = IFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;
            GridColumn column1 = bandedGridView1.Bands[band].Columns[0];
            GridColumn column2 = bandedGridView1.Bands[band].Columns[1];


            PricingData pdata = getPricingData(drPricData, column1, column2, null);
            double strike = IFxoPricingToolBLLService.CalStrikeByDelta(pdata.CPType, pdata.Forward, pdata.Delta
                                                                       , pdata.Rf, pdata.V, TraderDate, pdata.ExpireDate);
            strike = toDouble(strike, dps);
            string type = IFxoPricingToolBLLService.CalTypebyStrike(pdata.GlobalType, strike, pdata.CPType, pdata.Spot, pdata.Rd, pdata.Rf,
                pdata.V, TraderDate, pdata.ExpireDate);
            if (drStrike != null && drStrike.Count() > 0)
            {
                // The strike cell is formatted with 4 places regardless of dps.
                drStrike[0][column1.FieldName] = toFormat(strike, 4);
                drStrike[0][column2.FieldName] = type;
                // calP receives the PricingData built before this strike was written, together
                // with the new strike and the band index.
                calP(pdata, strike, band);
                // For butterflies, band countBand − 3 copies its strike into the next band's first
                // column and setStrikeTypebyStrikePrice recomputes that band's type; with six
                // bands, band 3 feeds band 4.
                if ((OptionType == "Butterfly" || OptionType == "Vega Neutral Butterfly") && band == countBand - 3)
                {
                    GridColumn fristColumn = bandedGridView1.Bands[band + 1].Columns[0];
                    drStrike[0][fristColumn.FieldName] = toFormat(strike, 4);
                    setStrikeTypebyStrikePrice(band + 1);
                }
            }
        }

        #endregion

        #region Notional DeltaAmount Delta

        /// <summary>
        /// 根据名义金额计算Delta
        /// </summary>
        /// <param name="e"></param>
        /// <param name="index"></param>
        public virtual void setNotional(CellValueChangedEventArgs e, int index)
        {
            // The row at index is the edited row; unparsable text gives a notional of 0.
            DataRow dr = dt.Rows[index];
            double notional = 0.0d;
            double.TryParse(e.Value?.ToString() ?? "", out notional);

            int Count = bandedGridView1.Bands.Count;
            int i = 1;
            if (!IsSingle())
                i = 2;
            // Finds the band whose second column was edited and mirrors the value onto the paired
            // legs for the current OptionType; values are written with the N format, thousand
            // separators and two decimals in the current culture.
            for (; i < Count; i++)
            {

                GridColumn column2 = bandedGridView1.Bands[i].Columns[1];
                if (e.Column == column2)
                {
                    if (IsSingle())
                        dr[column2.FieldName] = string.Format("{0:N}", notional);
                    else if (OptionType == "Butterfly")
                    {
                        // Butterfly writes the same value into every band from 2 on, including the
                        // edited one.
                        for (int loop = 2; loop < Count; loop++)
                        {
                            GridColumn column3 = bandedGridView1.Bands[loop].Columns[1];
                            dr[column3.FieldName] = string.Format("{0:N}", notional);
                        }
                    }
                    else if (OptionType == "Vega Neutral Butterfly")
                    {
                        // Vega Neutral Butterfly pairs a band whose caption contains Leg1 with the
                        // band three to the right, and any other band with the next one.
                        string strValue = bandedGridView1.Bands[i].Caption;
                        if (strValue.Contains("Leg1"))
                        {
                            dr[column2.FieldName] = string.Format("{0:N}", notional);
                            GridColumn column3 = bandedGridView1.Bands[i + 3].Columns[1];
                            dr[column3.FieldName] = string.Format("{0:N}", notional);
                        }
                        else
                        {
                            dr[column2.FieldName] = string.Format("{0:N}", notional);
                            GridColumn column3 = bandedGridView1.Bands[i + 1].Columns[1];
                            dr[column3.FieldName] = string.Format("{0:N}", notional);
                        }
                    }
                    else if (OptionType == "Participating Forward")
                    {
                        int j = 0;
                        double notional2 = 0.0d;
                        dr[column2.FieldName] = string.Format("{0:N}", notional);
                        // Participating Forward: when the edited band is the last, the previous
                        // band gets double the notional; otherwise the next band gets half.
                        // Editing the first leg to 1,000,000 sets the second to 500,000, and
                        // editing the second to 500,000 sets the first to 1,000,000.
                        if (Count.CompareTo(i + 1) == 0)
                        {
                            j = i - 1;
                            notional2 = notional * 2;
                        }
                        else
                        {
                            j = i + 1;
                            notional2 = notional / 2;
                        }
                        GridColumn column3 = bandedGridView1.Bands[j].Columns[1];
                        dr[column3.FieldName] = string.Format("{0:N}", notional2);
                    }
                    else
                    {
                        // Every other multi-leg type copies the same value into the next band.
                        dr[column2.FieldName] = string.Format("{0:N}", notional);
                        GridColumn column3 = bandedGridView1.Bands[i + 1].Columns[1];
                        dr[column3.FieldName] = string.Format("{0:N}", notional);
                    }
                }
            }
        }

        /// <summary>
        /// 根据Delta和Notional 计算所有的DeltaAmount
        /// 通常 在行权价格有更新的时候
        /// </summary>
        /// <param name="calBool"></param>
        public virtual void setAllDeltaAmountByDeltaAndNotional(bool calBool)
        {

            int Count = bandedGridView1.Bands.Count;
            int i = 1;
            if (!IsSingle())
                i = 2;
            // With calBool false no band is recomputed and only the Leg0 total is refreshed from
            // the stored cells.
            if (calBool)
            {
                for (; i < Count; i++)
                {
                    setDeltaAmountByDeltaAndNotional(i, false);
                }
            }


            // For multi-leg layouts, Leg0 of the DeltaAmount row holds the sum of every leg's
            // first-column cell from band 2 on; legs of 250,000 and -150,000 total 100,000, and an
            // unparsable cell counts as 0.
            double lastColumnValue = 0;
            if (!IsSingle())
            {
                int countBand = 2;
                DataRow[] drDeltaAmount = dt.Select(string.Format("name='{0}'", colDeltaAmount));
                for (; countBand < Count; countBand++)
                {
                    GridColumn column1 = bandedGridView1.Bands[countBand].Columns[0];
                    double tempD = 0;
                    double.TryParse(drDeltaAmount[0][column1.FieldName]?.ToString() ?? "", out tempD);
                    lastColumnValue += tempD;
                }
                drDeltaAmount[0]["Leg0"] = toFormat(lastColumnValue, 5);
            }

        }

        /// <summary>
        /// 根据Delta和Notional 计算当前band的DeltaAmount
        /// 通常有更新Notional,Delta的情况下
        /// </summary>
        /// <param name="bandIndex"></param>
        /// <param name="sumBool"></param>
        public virtual void setDeltaAmountByDeltaAndNotional(int bandIndex, bool sumBool)
        {
            // Notional, Delta and PayOff rows feed this band's PricingData.
            DataRow[] drPricData = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}'", colNotional, colDelta, colPayOff));
            DataRow[] drDeltaAmou = dt.Select(string.Format("name='{0}'", colDeltaAmount));
            int Count = bandedGridView1.Bands.Count;
            int i = 1;
            double totalValues = 0.0d;
            GridColumn column1 = bandedGridView1.Bands[bandIndex].Columns[0];
            GridColumn column2 = bandedGridView1.Bands[bandIndex].Columns[1];
            PricingData pData = getPricingData(drPricData, column1, column2, null);

            double deltaAmount = 0;
            // Digital options scale delta by payoff, every other type by notional; a pData.Delta
            // of 0.25 with notional 1,000,000 gives 250,000.
            if (Ats.Foundation.Common.FxOptionPricing.Model.OptionType.DigitalOption.Equals(UIOptionType))
            {
                deltaAmount = pData.Delta * pData.Payoff;
            }
            else
            {
                deltaAmount = pData.Delta * pData.Notional;
            }

            // Stored with 5 places in the band's first column.
            deltaAmount = toDouble(deltaAmount, 5);
            drDeltaAmou[0][column1.FieldName] = toFormat(deltaAmount, 5);
            if (!IsSingle())
                i = 2;
            // With sumBool on a multi-leg layout, the Leg0 total is rebuilt; this band adds the
            // unformatted deltaAmount and every other band re-parses its cell, 0 when unparsable.
            // Single layouts write no total.
            if (sumBool)
            {
                if (!IsSingle())
                {
                    for (; i < Count; i++)
                    {
                        GridColumn column4 = bandedGridView1.Bands[i].Columns[0];

                        double lastV = 0.0;
                        double.TryParse(drDeltaAmou[0][column4.FieldName]?.ToString() ?? "", out lastV);
                        if (i == bandIndex)
                            totalValues += deltaAmount;
                        else
                            totalValues += lastV;
                    }
                    drDeltaAmou[0]["Leg0"] = toFormat(totalValues, 5);
                }
            }
        }

        /// <summary>
        /// 根据DeltaAmount和Nptional 计算当前band的Delta
        /// 通常有更新DeltaAmount,Notional的情况下
        /// </summary>
        /// <param name="bandIndex"></param>
        /// <param name="sumBool"></param>
        public virtual void setDeltaByDeltaAmountAndNotional(int bandIndex, bool sumBool)
        {
            // Notional, DeltaAmount and PayOff rows feed this band's PricingData.
            DataRow[] drPricData = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}'", colNotional, colDeltaAmount, colPayOff));
            DataRow[] drDelta = dt.Select(string.Format("name='{0}'", colDelta));
            int Count = bandedGridView1.Bands.Count;
            int i = 1;
            double totalValues = 0.0d;
            GridColumn column1 = bandedGridView1.Bands[bandIndex].Columns[0];
            GridColumn column2 = bandedGridView1.Bands[bandIndex].Columns[1];


            PricingData pData = getPricingData(drPricData, column1, column2, null);

            double delta = 0;
            // Inverse of the amount calculation: the amount divided by payoff for digital options,
            // by notional otherwise.
            if (Ats.Foundation.Common.FxOptionPricing.Model.OptionType.DigitalOption.Equals(UIOptionType))
            {
                delta = pData.DeltaAmount / pData.Payoff;
            }
            else
            {
                delta = pData.DeltaAmount / pData.Notional;
            }

            delta = toDouble(delta, 2) * 100;
            drDelta[0][column1.FieldName] = string.Format("{0:N}", delta);
            if (!IsSingle())
                i = 2;
            // sumBool refreshes the summed delta through setSumDelta;
            // setAllDeltaByDeltaAmountAndNotional passes false and calls it once after its loop
            // instead.
            if (sumBool)
            {
                setSumDelta();
            }
        }

        /// <summary>
        /// 根据DeltaAmount和Nptional 计算所有的Delta
        /// 通常在更改Notional,DeltaAmount的情况下
        /// </summary>
        public virtual void setAllDeltaByDeltaAmountAndNotional()
        {
            // Runs every band with sumBool false, then sums once, so the total reflects all
            // updated deltas.
            int Count = bandedGridView1.Bands.Count;
            int i = 1;
            if (!IsSingle())
                i = 2;
            for (; i < Count; i++)
            {
                setDeltaByDeltaAmountAndNotional(i, false);
            }
            setSumDelta();

        }

        /// <summary>
        /// 根据DeltaAmount 计算Nptional
        /// </summary>
        /// <param name="bandIndex"></param>
        public virtual void setNotionalByDetlaAmount(int bandIndex)
        {
            // DeltaAmount and Delta rows give the inputs; the Notional and PayOff rows are the
            // target set.
            DataRow[] drDeltaAmou = dt.Select(string.Format("name='{0}' or name='{1}'", colDeltaAmount, colDelta));
            DataRow[] drPricData = dt.Select(string.Format("name='{0}' or name='{1}'", colNotional, colPayOff));
            GridColumn column1 = bandedGridView1.Bands[bandIndex].Columns[0];
            GridColumn column2 = bandedGridView1.Bands[bandIndex].Columns[1];
            PricingData pData = getPricingData(drDeltaAmou, column1, column2, null);
            // Notional is the delta amount divided by delta. For example, 250,000 / 0.25 =
            // 1,000,000. It is then written to this band.
            double notional = pData.DeltaAmount / pData.Delta;
            // Written with 2 places into this band's second column, the column setNotional reads
            // for notionals.
            drPricData[0][column2.FieldName] = toFormat(notional, 2);
            // Two-leg structures copy the notional into the next band, if there is one, and
            // recompute that band's delta amount with its total.
            if (OptionType == "Straddle"
                || OptionType == "Call/Put Spread"
                || OptionType == "Risk Reversal" ||
                OptionType == "Strangle")
            {
                if (bandedGridView1.Bands.Count > bandIndex + 1)
                {
                    GridColumn column3 = bandedGridView1.Bands[bandIndex + 1].Columns[1];
                    drPricData[0][column3.FieldName] = toFormat(notional, 2);
                    setDeltaAmountByDeltaAndNotional(bandIndex + 1, true);
                }
            }
            else if (OptionType == "Butterfly" || OptionType == "Vega Neutral Butterfly")
            {
                // Butterflies use the same pairing as setNotional: a Leg1 band with the band three
                // to the right, any other band with the next one, whose delta amount and total are
                // then recomputed.
                string strValue = bandedGridView1.Bands[bandIndex].Caption;
                if (strValue.Contains("Leg1"))
                {
                    GridColumn column3 = bandedGridView1.Bands[bandIndex + 3].Columns[1];
                    drPricData[0][column3.FieldName] = toFormat(notional, 2);
                    setDeltaAmountByDeltaAndNotional(bandIndex + 3, true);
                }
                else
                {
                    GridColumn column3 = bandedGridView1.Bands[bandIndex + 1].Columns[1];
                    drPricData[0][column3.FieldName] = toFormat(notional, 2);
                    setDeltaAmountByDeltaAndNotional(bandIndex + 1, true);
                }
            }
        }

        #endregion
    }
}
