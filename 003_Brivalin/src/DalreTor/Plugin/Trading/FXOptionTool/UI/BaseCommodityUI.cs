/*
 * Reads option parameters from the shared DataTable `dt`, which holds one row per field (found by
 * its "name" column) and two grid columns per band, and computes strikes, Greeks, implied
 * volatility and payoff legs through the pricing services, writing the results back into the same
 * rows. getPricingData2 is the common reader: it turns the selected rows of one band into a
 * PricingData. CalStrike2, setGreeks2, GetBarrierValue, getShowGridColumn and setVolByStrikeOrP
 * all build on it. IsSingle decides where the leg bands begin. For the single-leg option types the
 * leg is band 1. For the other types the legs start at band 2, and setGreeks2 writes their totals
 * into the "Leg0" column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Data;
using System.Windows.Forms;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.DX.Common.Option;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using System.Text.RegularExpressions;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// Pricing screen base for commodity options, layered on BasePricingUI's grid, table and
    /// column-name constants.
    /// </summary>
    public class BaseCommodityUI : BasePricingUI
    {
        /// <summary>
        /// Accepts 1 to 10 digits, optionally followed by a dot and up to six decimals. For example
        /// "1234.5" and "12." pass, while ".5" and "1.1234567" fail.
        /// </summary>
        public static Regex regexNum = new Regex("^(\\d){1,10}(\\.\\d{0,6}){0,1}$");
        /// <summary>
        /// Backing field of the virtual SolveTarge property, which is set whenever the solve-target
        /// combo box changes.
        /// </summary>
        public string solveTarge;
        /// <summary>
        /// Filled by Get and keyed by colStrike, colVol and colPrice; each key maps to the grid
        /// field names that belong to that row.
        /// </summary>
        public Dictionary<string, List<string>> topsdic = new Dictionary<string, List<string>>();

        public BaseCommodityUI()
        {
            // The Load handler trims the solve-target list, and the EditValueChanged handler keeps
            // SolveTarge in step with the combo box text.
            Load += new EventHandler(BaseCommodityUI_Load);
            cobSolveTarget.EditValueChanged += new EventHandler(cobSolveTarget_EditValueChanged);
        }
        /// <summary>
        /// Collects the first-column and second-column field names of every band from index 2
        /// onward into topsdic. Price maps only to "Leg0", and the same Price list is also stored
        /// in dicEditInt.
        /// </summary>
        public void Get()
        {
            List<string> li1 = new List<string>();
            List<string> li2 = new List<string>();
            List<string> li3 = new List<string>();
            int i = bandedGridView1.Bands.Count;
            // Bands 0 and 1 are skipped. With four bands, t runs over 2 and 3, so the Strike and
            // Vol lists each receive two field names.
            for (int t = 2; t < i; t++)
            {
                var con0 = bandedGridView1.Bands[t].Columns[0];
                var con1 = bandedGridView1.Bands[t].Columns[1];
                li1.Add(con0.FieldName);
                li2.Add(con1.FieldName);
            }
            li3.Add("Leg0");
            // Dictionary.Add throws on a duplicate key, so clearing first lets Get be called more
            // than once.
            topsdic.Clear();
            topsdic.Add(colStrike, li1);
            topsdic.Add(colVol, li2);
            topsdic.Add(colPrice, li3);
            // Removing the entry before adding it again replaces the Price entry without an
            // ArgumentException on repeated calls.
            if (!dicEditInt.ContainsKey(colPrice))
                dicEditInt.Add(colPrice, li3);
            else
            {
                dicEditInt.Remove(colPrice);
                dicEditInt.Add(colPrice, li3);
            }
        }
        private void BaseCommodityUI_Load(object sender, EventArgs e)
        {
            // Drops the notional entry from the solve-target choices when the form loads.
            cobSolveTarget.Properties.Items.Remove(colNotional);
        }
        #region 动态Target选项
        /// <summary>
        /// Virtual, so derived screens can react to a new solve target; the base version only
        /// records the text.
        /// </summary>
        public virtual void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            SolveTarge = cobSolveTarget.Text;
        }
        public virtual string SolveTarge
        {
            get { return solveTarge; }
            set { solveTarge = value; }
        }
        #endregion
        /// <summary>
        /// Alias for the base class's SolveTarget editor, under the name this class uses.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit cobSolveTarget
        {
            get { return SolveTarget; }
        }
        /// <summary>
        /// Alias for the base class's BandedGridView; setting it replaces the base grid view.
        /// </summary>
        public DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1
        {
            get { return BandedGridView; }
            set { BandedGridView = value; }
        }
        #region 计算 Strike
        /// <summary>
        /// Recomputes the strike for each leg band. It passes a null value, so CalStrike2 falls
        /// back to the strike type already stored in that band's Strike row.
        /// </summary>
        public virtual void setAllStrike2()
        {
            int bandCount = bandedGridView1.Bands.Count;
            DataRow[] drS = dt.Select("name='Call/Put' or name='Expiry' or name='Forward' or name='Strike' or name='Vol Spread %'");
            int i = 1;
            // Multi-leg types keep band 1 apart from the legs, so their loop starts at band 2.
            if (!IsSingle())
                i = 2;
            for (; i < bandCount; i++)
            {
                CalStrike2(drS, i, null);
            }
        }
        /// <summary>
        /// Resolves the strike type for band i, asks the service for the strike, rounds it to five
        /// places and writes it into the Strike row. Depending on the type it also writes a delta
        /// into the Delta row. The first two branches index drSk[0] and drD[0] directly, so they
        /// require both a Strike row and a Delta row to exist.
        /// </summary>
        public virtual void CalStrike2(DataRow[] drS, int i, object Value)
        {
            int bandCount = bandedGridView1.Bands.Count;
            DataRow[] drSk = dt.Select("name='Strike'");
            GridColumn newCol = bandedGridView1.Bands[i].Columns[0];
            GridColumn newCol2 = bandedGridView1.Bands[i].Columns[1];
            PricingData pd = getPricingData2(drS, newCol, newCol2, Value);

            int dps = 5;
            // A null or empty Value falls back to pd.StrikeType, which getPricingData2 read from
            // the second column of the Strike row.
            if (string.IsNullOrEmpty((Value ?? "").ToString()))
            {
                Value = pd.StrikeType;
            }
            string StrikeType = Value.ToString().ToLower();
            int index = i;
            double strike = 0;
            DataRow[] drD = dt.Select(string.Format("name='{0}'", colDelta));
            string dc = "";
            Regex typeReg = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
            // For "dns" the Delta cell is set to -50 for a put (CPType containing "P") and to 50
            // otherwise. The type cell is then rewritten with the type that the service derives
            // back from the rounded strike.
            if ("dns" == StrikeType.ToLower())
            {
                if (pd.CPType.ToUpper().Contains("P"))
                    drD[0][newCol.FieldName] = (-50).ToString() ?? "";
                else
                    drD[0][newCol.FieldName] = (50).ToString() ?? "";
                strike = IFxoPricingToolBLLService.CalStrikeByType(pd.StrikeType, pd.CPType, pd.Forward);
                strike = toDouble(strike, dps);
                dc = IFxoPricingToolBLLService.CalTypebyStrike(strike, pd.CPType, pd.Forward);
                drSk[0][newCol.FieldName] = toFormat(strike, dps);
                drSk[0][newCol2.FieldName] = dc;
            }
            else if (typeReg.IsMatch(StrikeType) && StrikeType.Contains("d"))
            {
                // Splitting "25d" gives ["25", ""], so d is 25. For a put the Delta cell becomes
                // "-25". If the number fails to parse, d stays 0.
                string[] res = StrikeType.Split('d');
                double d = 0;
                double.TryParse(res[0], out d);
                if (pd.CPType.ToUpper().Contains("P"))
                    drD[0][newCol.FieldName] = "-" + d.ToString();
                else
                    drD[0][newCol.FieldName] = (d).ToString() ?? "";
                strike = IFxoPricingToolBLLService.CalStrikeByType(pd.StrikeType, pd.CPType, pd.Forward);
                strike = toDouble(strike, dps);
                drSk[0][newCol.FieldName] = toFormat(strike, dps);
                // The type cell shows the entry in upper case, for example "25D".
                drSk[0][newCol2.FieldName] = (Value ?? "").ToString().ToUpper();
            }
            else
            {
                // Every other type, such as the ATM or percent forms, goes straight to the
                // service. The Strike row is written only when it exists.
                pd = getPricingData2(drS, newCol, newCol2, Value);
                strike = IFxoPricingToolBLLService.CalStrikeByType(pd.StrikeType, pd.CPType, pd.Forward);
                strike = toDouble(strike, dps);
                if (drSk.Any())
                {
                    drSk[0][newCol.FieldName] = toFormat(strike, dps);
                    drSk[0][newCol2.FieldName] = (Value ?? "").ToString().ToUpper();
                }
            }
        }
        /// <summary>
        /// Builds a PricingData for one band from the rows in drS. gc1 is the band's first column
        /// and gc2 its second. Strike type, expiry, vol, option type and barrier types come from
        /// gc2. Call/put, strike value, forward, style, model, asset, barrier levels and premium
        /// come from gc1. Fields whose rows are not in drS keep their defaults.
        /// </summary>
        public virtual PricingData getPricingData2(DataRow[] drS, GridColumn gc1, GridColumn gc2, object o = null)
        {
            PricingData pricingData = new PricingData();
            DataRow[] drS22 = dt.Select("name='Direction' or name ='Call/Put'");
            string CPType = "";
            string Direction = "";
            string strikeType = "";
            int bandCount = bandedGridView1.Bands.Count;
            foreach (DataRow dr in drS22)
            {
                string name = dr["name"]?.ToString() ?? "";
                if (name == colCallPut)
                    CPType = dr[gc2.FieldName]?.ToString() ?? "";
                else if (name == colDirection)
                {
                    string str = dr[gc1.FieldName]?.ToString() ?? "";
                    if (str.Contains("Buy"))
                        Direction = "Buy";
                    else
                        Direction = "Sell";
                }
            }
            foreach (DataRow dr in drS)
            {
                string name = dr["name"]?.ToString() ?? "";
                switch (name)
                {
                    case colPricingDate:
                        // The pricing date comes from column index 2 of the row, whatever the
                        // band. Slashes and dashes are removed, so text in "yyyy/MM/dd" form
                        // becomes "yyyyMMdd".
                        pricingData.PricingDate = (dr[2]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        break;
                    case colExpiry:
                        pricingData.ExpireDate = (dr[gc2.FieldName]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        break;
                    case colCallPut:
                        pricingData.CPType = dr[gc1.FieldName]?.ToString() ?? "";
                        break;
                    case colStrike:
                        // A non-empty o overrides the row. A string sets the strike type and a
                        // double sets the numeric strike; other non-empty types set neither. When
                        // o is empty, both the strike value and the strike type are read from the
                        // row.
                        if (!string.IsNullOrEmpty((o ?? "").ToString()))
                        {

                            if (o is string)
                                pricingData.StrikeType = o.ToString() ?? "";
                            else if (o is double)
                            {
                                double.TryParse((o ?? "").ToString(), out pricingData.Strike);
                            }
                        }
                        else
                        {
                            double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pricingData.Strike);
                            pricingData.StrikeType = dr[gc2.FieldName]?.ToString() ?? "";
                        }
                        // The GlobalType is read from the "NGridColumn0" column unless the grid
                        // has exactly two bands.
                        if (bandCount != 2)
                            pricingData.GlobalType = dr["NGridColumn0"]?.ToString() ?? "";
                        break;
                    case colVol:
                        string vol = dr[gc2.FieldName]?.ToString() ?? "";
                        double temp = 0;
                        // Vol is entered in percent, so "15.5" becomes 0.155. Text that does not
                        // parse gives 0.
                        if (double.TryParse(vol, out temp))
                            pricingData.V = Convert.ToDouble(temp) / 100;
                        else
                        {
                            pricingData.V = 0;
                        }
                        break;
                    case colDirection:
                        string dest = dr[gc1.FieldName]?.ToString() ?? "";
                        if (dest.Contains("Buy"))
                            pricingData.Direction = "Buy";
                        else
                            pricingData.Direction = "Sell";
                        break;
                    case colType:
                        pricingData.optType = dr[gc2.FieldName]?.ToString() ?? "";
                        break;
                    case colForward:
                        pricingData.Forward = toDouble(dr[gc1.FieldName]?.ToString() ?? "", 4);
                        break;
                    case colStyle:
                        // Enum.Parse throws on empty or unknown text, and this call is not wrapped
                        // in a try block.
                        pricingData.ExType = (ExType)Enum.Parse(typeof(ExType), dr[gc1.FieldName]?.ToString() ?? "");
                        break;
                    case colModel:
                        try
                        {
                            // Hyphens and spaces are stripped before parsing, so "A-B C" is parsed
                            // as "ABC". A parse failure is logged and PricingModel is left
                            // unchanged.
                            pricingData.PricingModel = (PricingModel)Enum.Parse(typeof(PricingModel), (dr[gc1.FieldName]?.ToString() ?? "").Replace("-", "").Replace(" ", ""));
                        }
                        catch (Exception ex)
                        {
                            Brivalin.Common.LogHelper.Error(ex);
                        }
                        break;
                    case colAsset:
                        pricingData.FuturesCodeShortname = dr[gc1.FieldName]?.ToString() ?? "";
                        break;
                    case colUpBarrier:
                        double.TryParse((dr[gc1.FieldName]?.ToString() ?? ""), out pricingData.HBarrier);
                        pricingData.HBarrierType = dr[gc2.FieldName]?.ToString() ?? "";
                        break;
                    case colLowBarrier:
                        double.TryParse((dr[gc1.FieldName]?.ToString() ?? ""), out pricingData.LBarrier);
                        pricingData.LBarrierType = dr[gc2.FieldName]?.ToString() ?? "";
                        break;
                    case colPremium:
                        double.TryParse((dr[gc1.FieldName]?.ToString() ?? ""), out pricingData.BPremium);
                        break;
                    default:
                        // The deposit-rate row is named by the currency plus colDepo. Its value
                        // comes from the "Leg0" column, is rounded to five places and is converted
                        // from percent, so "2.5" becomes 0.025.
                        if (name == Curreny + colDepo)
                        {
                            pricingData.Rd = toDouble(dr["Leg0"]?.ToString() ?? "", 5) / 100;
                        }
                        break;
                }
            }
            // When no Pricing Date row supplied a value, the date is taken from
            // BasePricingUI.DBTime as "yyyyMMdd".
            if (string.IsNullOrEmpty(pricingData.PricingDate))
                pricingData.PricingDate = BasePricingUI.DBTime.ToString("yyyyMMdd");
            return pricingData;
        }
        /// <summary>
        /// For each leg band it builds a "Greek" argument set and calls CalAll, then writes the
        /// returned Greeks into the band's first column. Unless param is "P" (case-insensitive),
        /// Buy and Sell argument sets with side-specific spots are sent in the same call. For
        /// multi-leg types the sums over all bands go into "Leg0".
        /// </summary>
        public virtual void setGreeks2(string param)
        {
            // dicVega is replaced with an empty dictionary on every call.
            dicVega = new Dictionary<string, double>();
            double total = 0;
            double totalT = 0;
            double totalV = 0;
            double totalD = 0;
            double totalDelt = 0;
            double totalDVga = 0;
            double totalP = 0;
            double totalDP = 0;
            DataRow[] drSk = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}' or name='{4}' or name='{5}' or name='{6}' or name='{7}' or name='{8}' or name='{9}' or name='{10}' or name='{11}'" +
                "or name='{12}'or name='{13}'or name='{14}'or name='{15}'or name='{16}'or name='{17}'or name='{18}'", colCallPut, colExpiry, colSpot, colStrike, colPoints, colVol, colDirection, colPayOff, colNotional, colVolSurface, colForward, colPricingDate, colStyle, Curreny + colDepo, colPricingDate, colModel, colAsset, colUpBarrier, colLowBarrier));
            DataRow[] dr3 = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}' or name='{4}' or name='{5}' or name='{6}' or name='{7}' ", colGamma, colTheta, colVega, colDelta, colPremium, colVolga, colRho, colPrice));
            int bandCount = bandedGridView1.Bands.Count;
            int i = 1;
            if (!IsSingle())
                i = 2;
            for (; i < bandCount; i++)
            {
                GridColumn newCol = bandedGridView1.Bands[i].Columns[0];
                GridColumn newCol2 = bandedGridView1.Bands[i].Columns[1];
                PricingData pd = getPricingData2(drSk, newCol, newCol2, null);

                FxArguments fa = new FxArguments();
                fa.LegNum = "Greek";
                fa.OptionType = UIOptionType;
                fa.Type = pd.CPType;
                fa.TradeDate = pd.PricingDate;
                fa.ExpiryDate = pd.ExpireDate.Replace("/", "").Replace("-", "");
                fa.K = pd.Strike;
                fa.S = pd.Spot;
                fa.V = pd.V;
                fa.SurfaceShortname = pd.SurfaceShortname;
                // Enum.Parse needs pd.Direction to hold a DealDirection name. getPricingData2 sets
                // it to "Buy" or "Sell" when the Direction row is among the selected rows.
                fa.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), pd.Direction);
                fa.F = pd.Forward;
                fa.ExType = pd.ExType;
                fa.CommodityCcy = Curreny;
                fa.H = pd.HBarrier;
                fa.L = pd.LBarrier;
                fa.DealType = DealType.Trading;
                fa.rd = pd.Rd;
                fa.PricingModel = pd.PricingModel;
                fa.FuturesCodeShortname = pd.FuturesCodeShortname;

                // Digital(Otc) sends the payoff amount and currency as the notional; every other
                // type sends the notional fields.
                if (OptionType != "Digital(Otc)")
                {
                    fa.NCcy = pd.NotionalCcy;
                    fa.NotionalAmount = pd.Notional;
                }
                else
                {
                    fa.NotionalAmount = pd.Payoff;
                    fa.NCcy = pd.PayoffCcy;
                }

                var pricingMethod = Brivalin.Common.Core.SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
                var fxArg = new List<FxArguments>() { fa };

                // This band's key prefix, combined with colSpot, is used by getPricByName to look
                // up the Buy and Sell spots.
                string keyTemp = getBandKey(i);
                if (param.ToUpper() != "P")
                {
                    string str = "Buy";
                    FxArguments fa0 = new FxArguments()
                    {
                        LegNum = str,
                        OptionType = UIOptionType,
                        Type = pd.CPType,
                        TradeDate = pd.PricingDate,
                        ExpiryDate = pd.ExpireDate.Replace("/", "").Replace("-", ""),
                        K = pd.Strike,
                        DealDirection = DealDirection.Buy,
                        S = getPricByName(keyTemp + colSpot, str, pd.CPType),
                        V = pd.V,
                        F = pd.Forward,
                        CommodityCcy = Curreny,
                        H = pd.HBarrier,
                        L = pd.LBarrier,
                        ExType = pd.ExType,
                        DealType = DealType.Trading,
                        rd = pd.Rd,
                        PricingModel = pd.PricingModel,
                        FuturesCodeShortname = pd.FuturesCodeShortname
                    };
                    str = "Sell";
                    FxArguments fa1 = new FxArguments()
                    {
                        LegNum = str,
                        OptionType = UIOptionType,
                        Type = pd.CPType,
                        TradeDate = pd.PricingDate,
                        ExpiryDate = pd.ExpireDate.Replace("/", "").Replace("-", ""),
                        K = pd.Strike,
                        DealDirection = DealDirection.Sell,
                        S = getPricByName(keyTemp + colSpot, str, pd.CPType),
                        V = pd.V,
                        F = pd.Forward,
                        CommodityCcy = Curreny,
                        H = pd.HBarrier,
                        L = pd.LBarrier,
                        ExType = pd.ExType,
                        DealType = DealType.Trading,
                        rd = pd.Rd,
                        PricingModel = pd.PricingModel,
                        FuturesCodeShortname = pd.FuturesCodeShortname
                    };
                    if (OptionType != "Digital(Otc)")
                    {
                        fa0.NCcy = pd.NotionalCcy;
                        fa0.NotionalAmount = pd.Notional;
                        fa1.NCcy = pd.NotionalCcy;
                        fa1.NotionalAmount = pd.Notional;
                    }
                    else
                    {
                        fa0.NotionalAmount = pd.Payoff;
                        fa0.NCcy = pd.PayoffCcy;
                        fa1.NotionalAmount = pd.Payoff;
                        fa1.NCcy = pd.PayoffCcy;
                    }
                    fxArg.Add(fa0);
                    fxArg.Add(fa1);
                }
                var fxLeg = pricingMethod.CalAll(fxArg);
                #region 行展示
                // When there is no result, or no "Greek" leg in it, the band keeps its previous
                // cells and adds nothing to the totals.
                if (fxLeg == null || fxLeg.Count == 0)
                {
                    continue;
                }
                // A result list with no leg named "Greek" skips this leg too.
                var fxLeg1 = fxLeg.FirstOrDefault(o => o.LegNum == "Greek");
                if (fxLeg1 == null)
                    continue;
                // The running totals pair up as follows: total with Gamma, totalT with Theta,
                // totalV with Vega, totalD with Volga, totalDelt with Rho, totalDVga with Delta,
                // totalP with Premium and totalDP with Price.
                foreach (DataRow drr in dr3)
                {
                    string name = drr["name"]?.ToString() ?? "";
                    switch (name)
                    {
                        case colGamma:
                            total += toDouble(fxLeg1.Gamma, 5);
                            drr[newCol.FieldName] = toFormat(fxLeg1.Gamma, 5);
                            break;
                        case colTheta:
                            totalT += toDouble(fxLeg1.Theta, 5);
                            drr[newCol.FieldName] = toFormat(fxLeg1.Theta, 5);
                            break;
                        case colVega:
                            totalV += toDouble(fxLeg1.Vega, 5);
                            drr[newCol.FieldName] = toFormat(fxLeg1.Vega, 5);
                            break;
                        case colVolga:
                            totalD += toDouble(fxLeg1.Volga, 5);
                            drr[newCol.FieldName] = toFormat(fxLeg1.Volga, 5);
                            break;
                        case colRho:
                            totalDelt += toDouble(fxLeg1.Rho, 5);
                            drr[newCol.FieldName] = toFormat(fxLeg1.Rho, 5);
                            break;
                        case colDelta:
                            // A delta stored in dicDelta under the band index followed by Name1
                            // (band 2 and "X" give the key "2X") takes precedence over the service
                            // result. Both are scaled by 100, so 0.25 is shown as 25.
                            string dlName = drr["Name1"]?.ToString() ?? "";
                            if (!string.IsNullOrEmpty(dlName) && dicDelta.ContainsKey(i + dlName))
                            {
                                totalDVga += toDouble(dicDelta[i + dlName] * 100, 5);
                                drr[newCol.FieldName] = toDouble(dicDelta[i + dlName] * 100, 5);
                            }
                            else
                            {
                                totalDVga += toDouble(fxLeg1.Delta * 100, 5);
                                drr[newCol.FieldName] = toDouble(fxLeg1.Delta * 100, 5);
                            }
                            break;
                        case colPremium:
                            // Premium is signed in the total but shown unsigned in the cell: a buy
                            // subtracts and a sell adds. A buy of 1.2 and a sell of 0.5 give a
                            // totalP of -0.7.
                            if (pd.Direction.Contains("Buy"))
                            {
                                totalP -= toDouble(fxLeg1.P, 5);
                            }
                            else
                            {
                                totalP += toDouble(fxLeg1.P, 5);
                            }
                            drr[newCol.FieldName] = toDouble(fxLeg1.P, 5);
                            break;
                        case colPrice:
                            // Price is P times 10000, so a P of 0.0123 shows as 123. It follows
                            // the same buy/sell sign rule as premium.
                            if (pd.Direction.Contains("Buy"))
                            {
                                totalDP -= toDouble(fxLeg1.P * 10000, 5);
                            }
                            else
                            {

                                totalDP += toDouble(fxLeg1.P * 10000, 5);
                            }
                            drr[newCol.FieldName] = toDouble(fxLeg1.P * 10000, 5);
                            break;
                    }
                }
                #endregion
            }
            // Only multi-leg types get a total column. Gamma, Theta, Volga and Rho are written as
            // strings through toStr, and the rest as doubles.
            if (!IsSingle())
            {
                string Leg = "Leg0";
                foreach (DataRow dr in dr3)
                {
                    string name = dr["name"]?.ToString() ?? "";
                    switch (name)
                    {
                        case colGamma:
                            dr[Leg] = toStr(total, 5);
                            break;
                        case colTheta:
                            dr[Leg] = toStr(totalT, 5);
                            break;
                        case colVolga:
                            dr[Leg] = toStr(totalD, 5);
                            break;
                        case colRho:
                            dr[Leg] = toStr(totalDelt, 5);
                            break;
                        case colDelta:
                            dr[Leg] = toDouble(totalDVga, 5);
                            break;
                        case colVega:
                            dr[Leg] = toDouble(totalV, 5);
                            break;
                        case colPremium:
                            dr[Leg] = toDouble(totalP, 5);
                            break;
                        case colPrice:
                            dr[Leg] = toDouble(totalDP, 5);
                            break;
                        default: break;
                    }
                }
            }
        }
        /// <summary>
        /// Handles an edit in a leg band. A changed strike type in the second column (field
        /// containing "NGridColumn") recomputes the strike. A changed numeric strike in the first
        /// column (field containing "Leg") derives the matching type from the strike.
        /// </summary>
        public virtual void StrikePriceOrType2(DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRow[] drSk = dt.Select("name='Strike'");
            int bandIndex = getBandIndex(e.Column);
            int bandCount = bandedGridView1.Bands.Count;
            int i = 1;
            if (!IsSingle())
                i = 2;
            if (e.Column.FieldName.Contains("NGridColumn"))
            {
                int bandCount2 = bandedGridView1.Bands.Count;
                DataRow[] drS = dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'or name='Vol %' or name='Vol Spread %'");
                GridColumn newCol = bandedGridView1.Bands[bandIndex].Columns[0];
                GridColumn newCol2 = bandedGridView1.Bands[bandIndex].Columns[1];
                if (newCol2 == e.Column)
                {
                    // Passing e.Value makes the newly entered type override the one stored in the
                    // row.
                    setStrike2(bandIndex, e.Value);
                }
            }
            else if (e.Column.FieldName.Contains("Leg"))
            {
                int bandCount2 = bandedGridView1.Bands.Count;
                DataRow[] drS = dt.Select("name='Call/Put' or  name ='Expiry' or name='Spot' or name='Strike'or name='Forward'or name='Vol %'");
                GridColumn newCol = bandedGridView1.Bands[bandIndex].Columns[0];
                GridColumn newCol2 = bandedGridView1.Bands[bandIndex].Columns[1];
                if (newCol == e.Column)
                {
                    double val = 0;
                    // An entry that does not parse leaves val at 0. Because val is a double,
                    // getPricingData2 takes it as pd.Strike.
                    double.TryParse((e.Value ?? "").ToString(), out val);
                    PricingData pd = getPricingData2(drS, newCol, newCol2, val);
                    string type = IFxoPricingToolBLLService.CalTypebyStrike(pd.Strike, pd.CPType, pd.Forward);
                    if (drSk != null && drSk.Count() > 0)
                    {
                        // The cell is rewritten from the parsed number, so an unparseable entry is
                        // stored as "0".
                        drSk[0][newCol.FieldName] = (val.ToString() ?? "");
                        drSk[0][newCol2.FieldName] = type;
                    }
                }
            }
        }
        /// <summary>
        /// Selects the rows that CalStrike2 needs and recomputes band i's strike with the given
        /// type value.
        /// </summary>
        public virtual void setStrike2(int i, object Value)
        {
            int bandCount = bandedGridView1.Bands.Count;
            DataRow[] drS = dt.Select("name='Call/Put' or name='Expire Date' or name='Strike'or name='Forward'or name='Vol Spread %'");
            CalStrike2(drS, i, Value);
        }
        #endregion
        #region 计算传参
        /// <summary>
        /// Builds a PayoffPo with one Leg per leg band, each with notional 1, by reading every row
        /// of dt for that band.
        /// </summary>
        public override PayoffPo getPayoffPo()
        {
            PayoffPo payPo = new PayoffPo();
            payPo.BankClient = CustomerType;
            #region 拼装七个值
            int bandCount = bandedGridView1.Bands.Count;
            int i = 1;
            if (!IsSingle())
                i = 2;
            DataRow[] drSk = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}'or name='{3}'", colDirection, colCallPut, colPricingDate, colStyle));
            List<Leg> legs = new List<Leg>();
            // The asset and deposit rate are read from band 1's first column, so every leg gets
            // the same values.
            GridColumn newCol2 = bandedGridView1.Bands[1].Columns[0];
            for (; i < bandCount; i++)
            {
                GridColumn newCol = bandedGridView1.Bands[i].Columns[0];
                GridColumn newCol1 = bandedGridView1.Bands[i].Columns[1];
                string keyTemp = getBandKey(i);
                Leg leg = new Leg();
                leg.CommodityCcy = Curreny;
                leg.DealType = DealType.Trading;
                leg.OptionType = UIOptionType;
                // Today's date is the default trade date; a Pricing Date row, if present,
                // overrides it with its third column.
                leg.TradeDate = System.DateTime.Now.ToString("yyyyMMdd");
                string CPType = "";
                string Direction = "";
                int bandIndice = getBandIndex(newCol);
                // This first pass sets Direction and ExType. It must run before the full-row pass,
                // whose Direction case uses the value collected here.
                foreach (DataRow drS in drSk)
                {
                    string name = drS["name"]?.ToString() ?? "";
                    if (name == colCallPut)
                        CPType = drS[newCol1.FieldName]?.ToString() ?? "";
                    else if (name == colDirection)
                    {
                        string str = drS[newCol.FieldName]?.ToString() ?? "";
                        if (str.Contains("Buy"))
                            Direction = "Buy";
                        else
                            Direction = "Sell";
                    }
                    else if (name == colStyle)
                    {
                        // Enum.Parse throws on empty or unknown style text, and nothing here
                        // catches it.
                        leg.ExType = (ExType)Enum.Parse(typeof(ExType), drS[newCol.FieldName]?.ToString() ?? "");
                    }
                }
                foreach (DataRow drS in dt.Rows)
                {
                    string name = drS["name"]?.ToString() ?? "";
                    switch (name)
                    {
                        case colExpiry:
                            leg.ExpireDate = (drS[newCol1.FieldName]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                            break;
                        case colCallPut:
                            leg.CallPutFlag = drS[newCol.FieldName]?.ToString() ?? "";
                            break;
                        case colStrike:
                            double.TryParse(drS[newCol.FieldName]?.ToString() ?? "", out leg.K);
                            break;
                        case colVol:
                            double.TryParse(drS[newCol1.FieldName]?.ToString() ?? "", out leg.V);
                            // Vol is converted from percent, so 20 becomes 0.2.
                            leg.V = leg.V / 100;
                            break;
                        case colDirection:
                            if (Direction.Contains("Buy"))
                                leg.DealDirection = DealDirection.Buy;
                            else
                                leg.DealDirection = DealDirection.Sell;
                            break;
                        case colPricingDate:
                            leg.TradeDate = (drS[2]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                            break;
                        case colForward:
                            leg.F = toDouble(drS[newCol.FieldName]?.ToString() ?? "", 4);
                            break;
                        case colAsset:
                            leg.FuturesCodeShortname = drS[newCol2.FieldName]?.ToString() ?? "";
                            break;
                        case colUpBarrier:
                            double.TryParse(drS[newCol.FieldName]?.ToString() ?? "", out leg.H);
                            break;
                        case colLowBarrier:
                            double.TryParse(drS[newCol.FieldName]?.ToString() ?? "", out leg.L);
                            break;
                        case colModel:
                            try
                            {
                                leg.PricingModel = (PricingModel)Enum.Parse(typeof(PricingModel), (drS[newCol.FieldName]?.ToString() ?? "").Replace("-", "").Replace(" ", ""));

                            }
                            catch (Exception ex)
                            {
                                Brivalin.Common.LogHelper.Error(ex);
                            }
                            break;
                        default:
                            if (name == Curreny + colDepo)
                            {
                                // The rate is rounded to four places and then converted from
                                // percent, so "3.25" becomes 0.0325.
                                leg.rd = toDouble(drS[newCol2.FieldName]?.ToString() ?? "", 4) / 100;
                            }
                            break;
                    }
                }
                // The notional is fixed at 1, so the payoff is per unit.
                leg.NotionalAmount = 1;
                legs.Add(leg);
            }
            payPo.Legs = legs;
            #endregion
            return payPo;
        }
        /// <summary>
        /// True only for the four listed option types. Those types price a single leg in band 1;
        /// every other type starts its legs at band 2 and gets a "Leg0" total.
        /// </summary>
        public bool IsSingle()
        {
            if (OptionType == "Plain Vanilla(Otc)" || OptionType == "Standard Barrier(Otc)"
                || OptionType == "Double No Touch(Otc)" || OptionType == "Digital(Otc)"
                )
                return true;
            return false;
        }
        /// <summary>
        /// An eight-character string is split as 4/2/2, so "abcdefgh" becomes "abcd/ef/gh". Any
        /// other length is returned unchanged, and a null input throws on Length.
        /// </summary>
        public virtual string DateFormat(string date)
        {
            string res = "";
            if (date.Length == 8)
            {
                res = string.Format("{0}/{1}/{2}", date.Substring(0, 4), date.Substring(4, 2), date.Substring(6, 2));
                return res;
            }
            return date;
        }
        /// <summary>
        /// Counts whole days from the CNY spot value date to date and appends "D". A date three
        /// days after the value date gives "3D", and an earlier date gives a negative count. If the
        /// value date does not parse, the result is "0D".
        /// </summary>
        public virtual string getTenor(DateTime date)
        {
            string valuedate = calValueDate("SPOT", "CNY");
            int timelen = 0;
            DateTime l2 = date;
            DateTime l1 = DateTime.Now;
            if (DateTime.TryParse(valuedate, out l1))
            {
                timelen = (l2 - l1).Days;
            }
            string str = timelen.ToString() + "D";
            return str;
        }
        /// <summary>
        /// 验证gridview编辑的行获取的值
        /// </summary>
        public void ValidateCheck(DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e, string value)
        {

            // Besides marking the editor invalid, the result is stored in iw, which the base class
            // holds.
            if (!regexNum.IsMatch(value))
            {
                e.ErrorText = "格式错误";
                e.Valid = false;
                iw = false;
            }
            else
                iw = true;
        }
        /// <summary>
        /// Accepts four strike-type forms, case-insensitively: "ATM" plus F, S or D (such as
        /// "atmf"); a number, "%", then ITM or OTM plus F, S or D (such as "10%OTMS"); a number
        /// plus "D" (such as "25d"); and "DNS". Any other input fails and clears iw.
        /// </summary>
        public virtual void StrOrNumberCheck(DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            string value = (e.Value ?? "").ToString();
            Regex typeReg = new Regex("^[A-Za-z]{4}$");
            // The number part allows 1 to 9999 without a leading zero, or up to four digits with
            // one or two decimals. So "0.5" passes, while "05" and "25.123" fail.
            Regex strReg = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})%[A-Za-z]{4}$");
            Regex numReg = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
            Regex typeReg3 = new Regex("^[A-Za-z]{3}$");
            if (typeReg.IsMatch(value))
            {
                string one = value.Substring(0, 3).ToUpper();
                string two = value.Substring(3).ToUpper();
                if (one == "ATM" && (two == "F" || two == "S" || two == "D"))
                {
                    iw = true;
                }
                else
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                    iw = false;
                }
            }
            else if (strReg.IsMatch(value))
            {
                // strReg allows exactly one "%", so the split gives two parts and res[1] is four
                // letters, for example "OTMS" split into "OTM" and "S".
                string[] res = value.Split('%');
                string res2 = res[1];
                string one = res2.Substring(0, 3).ToUpper();
                string two = res2.Substring(3).ToUpper();
                if ((one == "ITM" || one == "OTM") && (two == "F" || two == "S" || two == "D"))
                {
                    iw = true;
                }
                else
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                    iw = false;
                }

            }
            else if (numReg.IsMatch(value))
            {
                // numReg has already confirmed a single trailing letter; only D is accepted, so
                // "25c" fails.
                string two = value.Substring(value.Length - 1);
                if (two.ToUpper() == "D")
                {
                    iw = true;
                }
                else
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                    iw = false;
                }
            }
            else if (typeReg3.IsMatch(value))
            {
                if (value.ToUpper() == "DNS")
                {
                    iw = true;
                }
                else
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                    iw = false;
                }
            }
            else
            {
                e.ErrorText = "格式错误";
                e.Valid = false;
                iw = false;
            }
        }
        /// <summary>
        /// 获取障碍值
        /// </summary>
        public virtual double GetBarrierValue(int dps, object Value, string colName)
        {
            // The deposit row name is the currency followed by " Depo%".
            DataRow[] drS = dt.Select("name='Call/Put' or name='Expiry' or name='Spot' or name='Strike'or name='" + Curreny + " Depo%' or name='Vol %'" + "or name='Forward' or name='Vol Spread %'");
            int bandCount = bandedGridView1.Bands.Count;
            DataRow[] drSk = dt.Select("name='" + colName + "'");
            GridColumn newCol = bandedGridView1.Bands[1].Columns[0];
            GridColumn newCol2 = bandedGridView1.Bands[1].Columns[1];
            PricingData pd = getPricingData2(drS, newCol, newCol2, Value);
            double expiry = IFxoPricingToolBLLService.Days2Year(DateTime.Now.ToString("yyyyMMdd"), pd.ExpireDate.Replace("/", ""));

            if (string.IsNullOrEmpty((Value ?? "").ToString()))
            {
                if (colUpBarrier.Equals(colName) || colKoBarrier.Equals(colName))
                {
                    Value = pd.HBarrierType;
                }
                else
                {

                    Value = pd.LBarrierType;
                }
            }
            string StrikeType = Value.ToString().ToLower();
            double strike = 0;
            DataRow[] drD = dt.Select(string.Format("name='{0}'", colDelta));
            Regex typeReg = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
            if ("dns" == StrikeType.ToLower())
            {
                pd = getPricingData2(drS, newCol, newCol2, Value);
                strike = IFxoPricingToolBLLService.CalStrikeByType(StrikeType, pd.CPType, pd.Forward);
                strike = toDouble(strike, dps);
            }
            else if (typeReg.IsMatch(StrikeType) && StrikeType.Contains("d"))
            {
                pd = getPricingData2(drS, newCol, newCol2, Value);
                strike = IFxoPricingToolBLLService.CalStrikeByType(StrikeType, pd.CPType, pd.Forward);
                strike = toDouble(strike, dps);
            }
            else
            {
                pd = getPricingData2(drS, newCol, newCol2, Value);
                strike = IFxoPricingToolBLLService.CalStrikeByType(StrikeType, pd.CPType, pd.Forward);
                strike = toDouble(strike, dps);
            }
            return strike;

        }
        /// <summary>
        /// Picks the column to show for band i from direction and call/put. Buy-Call and Sell-Put
        /// return the first column; Buy-Put and Sell-Call return the second. Here CPType comes from
        /// the first column, because getPricingData2 reads call/put from gc1.
        /// </summary>
        public virtual GridColumn getShowGridColumn(int i)
        {
            DataRow[] drS = dt.Select(string.Format("name='{0}' or name ='{1}'", colCallPut, colDirection));
            GridColumn newCol = bandedGridView1.Bands[i].Columns[0];
            GridColumn newCol2 = bandedGridView1.Bands[i].Columns[1];
            PricingData pd = getPricingData2(drS, newCol, newCol2, null);
            string Direction = pd.Direction;
            string CPType = pd.CPType;
            GridColumn newColExpire = newCol;
            if (Direction.Contains("B"))
            {
                if (CPType.Contains("C"))
                    newColExpire = newCol;
                else
                    newColExpire = newCol2;
            }
            else
            {
                if (CPType.Contains("C"))
                    newColExpire = newCol2;
                else
                    newColExpire = newCol;
            }
            return newColExpire;
        }
        /// <summary>
        /// Solves the implied volatility of band i from its premium. The result is written to the
        /// second column of the "Vol %" row in percent with five decimals, so 0.1523 is written as
        /// 15.23.
        /// </summary>
        public override void setVolByStrikeOrP(int i, DevExpress.XtraGrid.Columns.GridColumn gc)
        {
            int bandCount = bandedGridView1.Bands.Count;
            DataRow[] drS = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}' or name='{4}' or name='{5}' or name='{6}' or name='{7}' or name='{8}' or name='{9}' or name='{10}' or name='{11}'" +
                "or name='{12}'or name='{13}'or name='{14}'or name='{15}'or name='{16}'or name='{17}'or name='{18}'or name='{19}'", colCallPut, colExpiry, colSpot, colStrike, colPoints, colVol, colDirection, colPayOff, colNotional, colVolSurface, colForward, colPricingDate, colStyle, Curreny + colDepo, colPricingDate, colModel, colAsset, colUpBarrier, colLowBarrier, colPremium));
            GridColumn newColExpire = bandedGridView1.Bands[i].Columns[0];
            GridColumn newColPoint = bandedGridView1.Bands[i].Columns[1];
            PricingData pd = getPricingData2(drS, newColExpire, newColPoint, null);
            FxArguments fa = getFxArguments(pd);
            double vol = IFxoPricingToolBLLService.CalImpliedVolatility(fa);
            DataRow[] drSVOl = dt.Select("name='Vol %'");
            drSVOl[0][newColPoint.FieldName] = toFormat(vol * 100, 5);
        }
        /// <summary>
        /// Maps a PricingData to pricing arguments with notional 1 and the premium as P, which the
        /// implied-volatility solve uses.
        /// </summary>
        public FxArguments getFxArguments(PricingData pd)
        {
            FxArguments fa = new FxArguments();
            fa.OptionType = UIOptionType;
            fa.CommodityCcy = Curreny;
            fa.DealType = DealType.Trading;
            fa.ExType = pd.ExType;
            fa.Type = pd.CPType;
            fa.TradeDate = pd.PricingDate;
            fa.ExpiryDate = pd.ExpireDate;
            fa.K = pd.Strike;
            fa.P = pd.BPremium;
            // Any direction text not containing "Sell", including empty text, is treated as Buy.
            fa.DealDirection = pd.Direction.Contains("Sell") ? DealDirection.Sell : DealDirection.Buy;
            fa.F = pd.Forward;
            fa.rd = pd.Rd;
            fa.NotionalAmount = 1;
            fa.V = pd.V;
            fa.PricingModel = pd.PricingModel;
            fa.FuturesCodeShortname = pd.FuturesCodeShortname;
            return fa;
        }
        #endregion
    }
}
