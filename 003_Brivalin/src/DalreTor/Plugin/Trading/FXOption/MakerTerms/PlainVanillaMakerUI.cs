using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Ats.Foundation.Common.FxOptionPricing.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.MakerTerms
{
    /// <summary>
    /// The label column comes first. With a single leg, band 1 is that leg; with several legs, band
    /// 1 carries the totals and the legs follow from band 2. That is why nearly every loop below
    /// picks a starting band of 1 or 2.
    /// </summary>
    public class PlainVanillaMakerUI : BaseMakerUI
    {
        /// <summary>
        /// Combo box editor for the vol-surface row. Its items are replaced from the cached surface
        /// list for the pair, and CustomRowCellEdit hands it to that row's Name1 cell.
        /// </summary>
        RepositoryItemComboBox ricobCurve;
        /// <summary>
        /// setDataTable replaces this default with legs * 2 + 1, plus one more when there are
        /// several legs. The same number is also the index of the group column added right after
        /// the value columns.
        /// </summary>
        int columnCount = 3;
        /// <summary>
        /// Maps each group name to its row labels in display order; a group's position becomes its
        /// grouping value, 0 to 3.
        /// </summary>
        Dictionary<string, List<string>> dicNames = null;
        /// <summary>
        /// Labels of the rows whose value cells Click may open: the market-data labels after spot,
        /// plus the target row label.
        /// </summary>
        List<string> editColumn = null;
        /// <summary>
        /// Labels of the rows that CustomDrawCell highlights as target rows. The list starts with
        /// the target field and gains the price label once a premium is typed.
        /// </summary>
        List<string> tFields = new List<string>();
        /// <summary>
        /// The order being shown; legs, totals and greeks are written back into it as the user
        /// edits.
        /// </summary>
        FXOptionOrder order = null;
        string type = "Plain Vanilla";
        /// <summary>
        /// After loading this is the same list object as order.Legss, so the delta-amount row sees
        /// notionals changed on the legs.
        /// </summary>
        List<Legs> LegData = null;
        /// <summary>
        /// Holds a data row index only while EndEditing refreshes a cell, and -1 at all other
        /// times.
        /// </summary>
        int rowHandle = -1;
        /// <summary>
        /// Column opened by the last accepted click; EndEditing clears it.
        /// </summary>
        private GridColumn editingColumn = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Grid handlers and data loading wait for the Load event. FXOptionOrder must be assigned
        /// before the control is first shown, because loadUI reads the order without a null check.
        /// </summary>
        public PlainVanillaMakerUI()
        {
            InitializeComponent();
            InitControl();
            this.Load += new EventHandler(PlainVanillaMakerUI_Load);
        }

        private void InitControl()
        {
            // Registering the combo in the grid's repository lets CustomRowCellEdit hand it to a
            // single cell later.
            ricobCurve = CreateReposComboBox("ricobCurve");
            GridControl.RepositoryItems.AddRange(new RepositoryItem[] { ricobCurve });
            ((System.ComponentModel.ISupportInitialize)(ricobCurve)).EndInit();
            this.ResumeLayout(false);
        }

        #region BaseMakerUI
        /// <summary>
        /// Setting the order redraws nothing; the grid is built from it once, in the Load handler.
        /// </summary>
        public override FXOptionOrder FXOptionOrder
        {
            get { return order; }
            set { order = value; }
        }

        public override string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Runs once from the Load handler with LoadStatus raised, so CellValueChanged ignores the
        /// grid writes it causes. The order of steps matters: legs must exist and be sign-flipped
        /// before the table is filled, and InitTarget must set targetField before setDataTable adds
        /// it to the editable rows.
        /// </summary>
        private void loadUI()
        {
            LoadStatus = true;
            InitData();
            isCombined = "Combined" == order.combinedName;
            List<Legs> ls = ChangeLegs();
            // The completed list replaces order.Legss, so every later method works on these same
            // leg objects.
            order.Legss = ls;
            AddSide();
            LegData = ls;
            int result = ls.Count;
            // Band count: one leg gives 2 (labels and the leg), and n > 1 legs give n + 2 (labels,
            // total and each leg), so 3 legs give 5. An empty leg list also comes out as 2.
            if (result == 1) result++; else result += 2;
            int c = result;
            CalStrikeTypeByValue();
            InitTarget();
            // The target row is highlighted from the start; a later premium edit can add the price
            // row as well.
            tFields.Add(targetField);
            setBandedGridColumn(c);
            setDataTable(ls);
            LoadStatus = false;
        }

        /// <summary>
        /// Flips the sign of each leg's price, premium, vega and gamma, and of the order's price
        /// and first-side total premium, rounding leg values on the way; delta and theta keep their
        /// sign. For example, a leg price of 0.0123 becomes -0.0123.
        /// </summary>
        private void AddSide()
        {
            foreach (Legs leg in order.Legss)
            {
                leg.price = (-1 * toDouble(leg.price, 4)).ToString("N4");
                leg.premium = -1 * (double)toDouble(leg.premium, 2);
                leg.vega = (-1 * toDouble(leg.vega, 4)).ToString("N4");
                leg.gamma = (-1 * toDouble(leg.gamma, 4)).ToString("N4");
                // Stored expiry dates become digits only; setDataTable relies on this when it
                // inserts slashes at positions 4 and 7.
                leg.ExpireDate = leg.ExpireDate.Replace("/", "");
            }
            order.Price = (Convert.ToDouble(order.Price) * -1).ToString();
            // Only the first side is touched; every method here reads and writes side data through
            // NoSides[0] alone.
            order.NoSides[0].StrikeValue=order.NoSides[0].StrikeValue* decimal.MinusOne;
        }

        /// <summary>
        /// Turns the order's target leg and target type into three values. targetLegIndex is
        /// compared with band indexes, targetLeg is the field name of the target cell matched by
        /// Click and CustomDrawCell, and targetField is the label of the target row. Nothing is set
        /// when order is null.
        /// </summary>
        private void InitTarget()
        {
            if (order != null)
            {
                // TargetLeg is parsed as a number. Blank or unparsable text counts as 0, so index
                // starts at 1.
                int index = Str2Int(order.NoSides[0].TargetLeg) + 1;
                // A single-leg order targets index 1 whatever TargetLeg says.
                if (order.Legss.Count == 1) index = 1;
                targetLegIndex = index;
                // Above 1, the index becomes a column number. TargetLeg 1 gives index 2, which
                // stays 2; TargetLeg 2 gives index 3, and (3 - 2) * 2 + 2 = 4.
                if (index > 1) index = (index - 2) * 2 + 2;
                targetLeg = _name + index.ToString();
                // For a notional target the cell is the next column, because the notional row
                // keeps the currency in a band's first column and the amount in its second.
                if ("N" == order.NoSides[0].TargetType) targetLeg = _name + (index + 1).ToString();
                targetField = GetTargetType(order.NoSides[0].TargetType);
            }
        }

        /// <summary>
        /// Maps the one-letter target type to a row label: null to price, S to strike, P to
        /// premium, N to notional, and any other text to premium.
        /// </summary>
        private string GetTargetType(string s)
        {
            if (s == null) return colPrice; else if ("S" == s) return colStrike; else if ("P" == s) return colPremium;
            else if ("N" == s) return colNotional; else return colPremium;
        }

        /// <summary>
        /// Parses through Int16. Text outside -32768 to 32767 throws OverflowException, which is
        /// swallowed like any other parse failure and gives 0; null or empty text also gives 0.
        /// </summary>
        private int Str2Int(string str)
        {
            if (String.IsNullOrEmpty(str)) return 0;
            int v = 0;
            try { v = Convert.ToInt16(str); }catch { }
            return v;
        }

        /// <summary>
        /// Produces the leg list the grid is built from. Without legs, one leg is made from the
        /// first side. With legs, the existing leg objects are kept and completed in place from the
        /// first side and the symbol.
        /// </summary>
        private List<Legs> ChangeLegs()
        {
            List<Legs> ls = new List<Legs>();
            if (order.Legss == null)
            {
                // Side 1 reads as Sell and anything else as Buy. The side's StrikeValue becomes
                // the leg premium, and the order price becomes the leg price.
                Legs leg = new Legs
                {
                    Direction = order.NoSides[0].Side == 1 ? "Sell" : "Buy",
                    CallPutCcy = order.NoSides[0].Currency,
                    CallPut = order.NoSides[0].PutOrCall == "P" ? "Put" : "Call",
                    Notionals = order.NoSides[0].OrderQty,
                    Strike = order.NoSides[0].StrikePrice.ToString("N4"),
                    gamma = order.NoSides[0].gamma,
                    vega = order.NoSides[0].vega,
                    theta = order.NoSides[0].theta,
                    delta = order.NoSides[0].delta,
                    price = order.Price,
                    premium = (double)toDouble(order.NoSides[0].StrikeValue, 2),
                    InterestRf = order.NoSides[0].InterestRf,
                    InterestRd = order.NoSides[0].InterestRd,
                    ExpireDate = order.NoSides[0].MaturityMonthYear,
                    spot = (double)toDouble(order.NoSides[0].LastSpotRate, 4),
                    Vol = (double)toDouble(order.NoSides[0].Volatility, 4),
                    PremiumSpread=toDecimal(order.NoSides[0].PremiumSpread,4),
                };
                ls.Add(leg);
                return ls;
            }
            // ls is still empty at this point, so this branch runs whenever order.Legss has
            // entries. An empty order.Legss comes back as an empty list.
            if (ls.Count == 0 && order.Legss.Count > 0)
            {
                // The order's own list is reused, so every change below is made on order.Legss
                // itself.
                ls = order.Legss;
                foreach (Legs k in ls)
                {
                    // Rates always come from the first side and overwrite any rate already on the
                    // leg.
                    k.InterestRd = order.NoSides[0].InterestRd;
                    k.InterestRf = order.NoSides[0].InterestRf;
                    if (String.IsNullOrEmpty(k.CallPutCcy))
                    {
                        // A blank currency takes the part of the symbol before the slash; a pair
                        // written AAA/BBB gives AAA.
                        k.CallPutCcy = order.Symbol.Split('/')[0];
                    }
                    if (String.IsNullOrEmpty(k.ExpireDate))
                    {
                       k.ExpireDate = order.NoSides[0].MaturityMonthYear;
                    }
                    // A NaN or zero spot is replaced by the first side's last spot rate, rounded
                    // to 4 places.
                    if (double.IsNaN(k.spot) || k.spot == 0)
                    {
                       k.spot = (double)toDouble(order.NoSides[0].LastSpotRate, 4);
                    }
                    // Each stored direction is inverted: Buy becomes Sell, and every other value,
                    // blank included, becomes Buy.
                    if (k.Direction == "Buy")
                        k.Direction = "Sell";
                    else
                        k.Direction = "Buy";
                    // The single-letter codes C and P are expanded for display; other values pass
                    // through unchanged.
                    if (k.CallPut == "C")
                        k.CallPut = "Call";
                    if (k.CallPut == "P")
                        k.CallPut = "Put";
                    // Zero vol falls back to the first side's volatility, rounded to 2 places here
                    // rather than the 4 used when a leg is built from scratch.
                    if (k.Vol == 0)
                        k.Vol = (double)toDouble(order.NoSides[0].Volatility, 2);
                }
            }
            return ls;
        }

        /// <summary>
        /// Rebuilds the grid's DataTable from the legs and resets the changed-cell, volatility and
        /// edit maps, so earlier highlights and cached surface vols are lost. Each label in
        /// dicNames becomes one row, with the label in the first column and the group number in the
        /// last. A switch on the label fills the band cells; labels without a case, such as the vol
        /// row, stay blank until ReloadData fills them.
        /// </summary>
        private void setDataTable(List<Legs> ls)
        {
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicVol = new Dictionary<string, double>();
            dicEditInt = new Dictionary<string, List<string>>();
            // Column count: 1 leg gives 3 columns (the label and the leg's pair), and 3 legs give
            // 3 * 2 + 1 + 1 = 8.
            columnCount = ls.Count * 2 + 1;
            // add is true only for a single leg. It decides whether a per-leg loop starts at band
            // 1 or at band 2, leaving band 1 for totals.
            bool add = true;
            if (ls.Count > 1)
            {
                columnCount++;
                add = false;
            }
            for (int i = 0; i < columnCount; i++)
            {
                dt.Columns.Add(_name + i, typeof(string));
            }
            // The group column comes straight after the value columns, so its index equals
            // columnCount.
            dt.Columns.Add(groupName, typeof(string));
            // The order in which groups are added fixes both row order and the group numbers 0
            // Basis, 1 Result, 2 Market Data and 3 Greeks, which CustomDrawGroupRow turns back
            // into titles.
            dicNames = new Dictionary<string, List<string>>();
            List<string> ls2 = new List<string>();
            ls2.Add(colExpireDate);
            ls2.Add(colDirection);
            ls2.Add(colStrike);
            ls2.Add(colCallPut);
            ls2.Add(colNotional);
            dicNames.Add("Basis", ls2);
            List<string> ls3 = new List<string>();
            ls3.Add(colMarketPrice);
            ls3.Add(colPremiumSpread);
            ls3.Add(colPrice);
            ls3.Add(colPremium);
            ls3.Add(colDelta);
            ls3.Add(colDeltaAmount);
            dicNames.Add("Result", ls3);
            List<string> ls4 = new List<string>();
            editColumn = new List<string>();
            ls4.Add(colSpot);
            ls4.Add(colPoints);
            ls4.Add(colForward);
            ls4.Add(colVolSurface);
            ls4.Add(colVolSpreed);
            ls4.Add(colVol);
            // Placeholders for the two deposit-rate rows; the leading 0 or 1 is later replaced by
            // the first or second currency of the symbol.
            ls4.Add("0 Depo%");
            ls4.Add("1 Depo%");
            dicNames.Add("MarketData", ls4);
            editColumn.AddRange(ls4);
            // Dropping the first entry, spot, keeps the spot row read-only. The deposit labels
            // stay in placeholder form and never match a row label, which is why Click and
            // CustomDrawCell test for colDepo separately.
            editColumn.RemoveAt(0);
            List<string> ls5 = new List<string>();
            ls5.Add(colGamma);
            ls5.Add(colTheta);
            ls5.Add(colVega);
            ls5.Add(colRho);
            dicNames.Add("Greeks", ls5);
            if (!String.IsNullOrEmpty(targetField))
                editColumn.Add(targetField);
            // Scale for the premium spread. With dps = 4, a spread of 20 becomes 0.0020 when the
            // market price is worked out below.
            double dec = Math.Pow(10, dps);
            Random r = new Random();
            int rowCount = 0;
            // The symbol must contain a slash, because the deposit rows use both halves.
            string[] arrSym = order.Symbol.Split('/');
            int lsCount = ls.Count;
            // lsCount is the last band index holding leg data: the leg count for one leg, and one
            // more when band 1 is taken by totals.
            if (lsCount > 1) lsCount++;
            int bandIndex = 0;
            int dexCount = 0;
            string str = ""; string cdEx = "";
            double tDelta = 0; double tPrice = 0;
            double tTheta = 0; double tGamma = 0; double tVega = 0;
            double tRho = 0; double tVolga = 0;
            // Sums of greeks and prices across legs, shown in band 1 when there are several legs.
            for (int i = 0; i < ls.Count; i++)
            {
                tDelta += (double)toDouble(ls[i].delta, 4); tPrice += (double)toDouble(ls[i].price, 4);
                tTheta += (double)toDouble(ls[i].theta, 4); tGamma += (double)toDouble(ls[i].gamma, 4);
                tVega += (double)toDouble(ls[i].vega, 4); tRho += (double)toDouble(ls[i].rho, 4);
                if (String.IsNullOrEmpty(ls[i].volga)) { ls[i].volga = r.NextDouble().ToString("N4"); }
                tVolga += (double)toDouble(ls[i].volga, 4);
            }
            // rowCount counts groups, not rows, and is stamped on every row of its group.
            foreach (string key in dicNames.Keys)
            {
                foreach (string s in dicNames[key])
                {
                    DataRow dc = dt.NewRow();
                    // Deposit labels get the currency codes: the 0 form takes the first currency
                    // and the 1 form the second.
                    if (s.IndexOf(colDepo) > 0)
                    {
                        if (s.IndexOf("0") >= 0) { dc[0] = s.Replace("0", arrSym[0]); } else { dc[0] = s.Replace("1", arrSym[1]); }
                    }
                    else { dc[0] = s; }
                    switch (s)
                    {
                        // Spot and the other market-data rows put one value on every leg band.
                        // That value is taken from the first side or fixed at 0.00 until
                        // ReloadData recalculates forward, points and vol spread.
                        case colSpot:
                            bandIndex = 1;
                            if (!add)
                                bandIndex = 2;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                dc[str] = Decimal2Str(order.NoSides[0].LastSpotRate, 4);
                            }
                            break;
                        // Per-leg rows walk bands and legs together; with 3 legs, bands 2 to 4
                        // take legs 0 to 2.
                        case colDirection:
                            bandIndex = 1; if (!add) bandIndex = 2; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                dc[str] = ls[dexCount].Direction;
                                dexCount++;
                            }
                            break;
                        case colExpireDate:
                            bandIndex = 1; if (!add) bandIndex = 2; dexCount = 0; cdEx = "";
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                // Turns the stored yyyyMMdd digits into yyyy/MM/dd. The first
                                // insert shifts the rest, so the second slash goes in at position
                                // 7.
                                cdEx = ls[dexCount].ExpireDate.Insert(4, "/");
                                cdEx = cdEx.Insert(7, "/");
                                dc[str] = cdEx;
                                dexCount++;
                            }
                            break;
                        // The call/put row shows two values per leg: the currency in the first
                        // column, and Call or Put in the second, with Call used when the value is
                        // blank.
                        case colCallPut:
                            bandIndex = 1; if (!add) bandIndex = 2; dexCount = 0; string cp1;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                cp1 = BandedGridView.Bands[bandIndex].Columns[1].FieldName;
                                dc[str] = ls[dexCount].CallPutCcy;
                                if (!String.IsNullOrEmpty(ls[dexCount].CallPut))
                                {
                                    dc[cp1] = ls[dexCount].CallPut;
                                }
                                else { dc[cp1] = "Call"; }
                                dexCount++;
                            }
                            break;
                        case colStrike:
                            bandIndex = 1; if (!add) bandIndex = 2; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                dc[str] = toFormat(ls[dexCount].Strike, 4);
                                dexCount++;
                            }
                            break;
                        // The notional row likewise pairs the first side's quantity currency with
                        // the leg amount.
                        case colNotional:
                            bandIndex = 1; if (!add) bandIndex = 2; dexCount = 0; string ex1;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                ex1 = order.NoSides[0].LastQtyCurrency;
                                cp1 = BandedGridView.Bands[bandIndex].Columns[1].FieldName;
                                dc[str] = ex1; dc[cp1] = Decimal2Str((decimal)ls[dexCount].Notionals, 2);
                                dexCount++;
                            }
                            break;
                        case colPoints:
                            bandIndex = 1; if (!add) bandIndex = 2;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                cp1 = BandedGridView.Bands[bandIndex].Columns[1].FieldName;
                                dc[str] = "0.00"; dc[cp1] = "0.00";
                            }
                            break;
                        case colForward:
                            bandIndex = 1; if (!add) bandIndex = 2;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                cp1 = BandedGridView.Bands[bandIndex].Columns[1].FieldName;
                                dc[str] = "0.00";
                                dc[cp1] = "";
                            }
                            break;
                        case colVolSpreed:
                            bandIndex = 1; if (!add) bandIndex = 2;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                cp1 = BandedGridView.Bands[bandIndex].Columns[1].FieldName;
                                dc[str] = "0.00"; dc[cp1] = "";
                            }
                            break;
                        case colVolSurface:
                            bandIndex = 1; if (!add) bandIndex = 2;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                dc[str] = getVolSurface(order.Symbol);
                            }
                            break;
                        // Rates are stored as fractions and shown multiplied by 100, so 0.025 is
                        // shown as 2.5.
                        case "0 Depo%":
                            bandIndex = 1; if (!add) bandIndex = 2; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                dc[str] = toFormat((object)(ls[dexCount].InterestRf * 100), 4);
                                dexCount++;
                            }
                            break;
                        case "1 Depo%":
                            bandIndex = 1; if (!add) bandIndex = 2; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                dc[str] = toFormat((object)(ls[dexCount].InterestRd * 100), 4);
                                dexCount++;
                            }
                            break;
                        // Result rows start at band 1 whatever the leg count. For one leg, band 1
                        // is the leg itself; for several legs, band 1 gets the total, and dexCount
                        // only advances on the later bands. The total price shown is order.Price
                        // as stored, not the sum of leg prices.
                        case colPrice:
                            bandIndex = 1; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                if (bandIndex == 1)
                                {
                                    if (add) { dc[str] = toFormat(ls[dexCount].price, 4); }
                                    else { dc[str] = toFormat(order.Price, 4); }
                                }
                                else
                                { dc[str] = toFormat(ls[dexCount].price, 4); dexCount++; }
                            }
                            break;
                        // Theta follows the price layout: band 1 gets the summed theta, and a
                        // blank value on a leg band shows as 0.00.
                        case colTheta:
                            bandIndex = 1; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                if (bandIndex == 1)
                                {
                                    if (add) { dc[str] = toFormat(ls[dexCount].theta, 4); }
                                    else { dc[str] = toFormat(tTheta, 4); }
                                }
                                else
                                {
                                    dc[str] = String.IsNullOrEmpty(ls[dexCount].theta) ? "0.00" : toFormat(ls[dexCount].theta, 4);
                                    dexCount++;
                                }
                            }
                            break;
                        case colDelta:
                            bandIndex = 1; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                if (bandIndex == 1)
                                {
                                    if (add) { dc[str] = toFormat(ls[dexCount].delta, 4); }
                                    else { dc[str] = toFormat(tDelta, 4); }
                                }
                                else
                                {
                                    dc[str] = String.IsNullOrEmpty(ls[dexCount].delta) ? "0.00" : toFormat(ls[dexCount].delta, 4);
                                    dexCount++;
                                }
                            }
                            break;
                        case colVega:
                            bandIndex = 1; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                if (bandIndex == 1)
                                {
                                    if (add) { dc[str] = toFormat(ls[dexCount].vega, 4); }
                                    else { dc[str] = toFormat(tVega, 4); }
                                }
                                else
                                {
                                    dc[str] = String.IsNullOrEmpty(ls[dexCount].vega) ? "0.00" : toFormat(ls[dexCount].vega, 4);
                                    dexCount++;
                                }
                            }
                            break;
                        case colGamma:
                            bandIndex = 1; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                if (bandIndex == 1)
                                {
                                    if (add) { dc[str] = toFormat(ls[dexCount].gamma, 4); }
                                    else { dc[str] = toFormat(tGamma, 4); }
                                }
                                else
                                {
                                    dc[str] = String.IsNullOrEmpty(ls[dexCount].gamma) ? "0.00" : toFormat(ls[dexCount].gamma, 4);
                                    dexCount++;
                                }
                            }
                            break;
                        case colVolga:
                            bandIndex = 1; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                if (bandIndex == 1)
                                {
                                    if (add) { dc[str] = toFormat(ls[dexCount].volga, 4); }
                                    else { dc[str] = toFormat(tVolga, 4); }
                                }
                                else
                                {
                                    dc[str] = String.IsNullOrEmpty(ls[dexCount].volga) ? "0.00" : toFormat(ls[dexCount].volga, 4);
                                    dexCount++;
                                }
                            }
                            break;
                        // Rho also shows 0.0000 for a blank value on a single leg.
                        case colRho:
                            bandIndex = 1; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                if (bandIndex == 1)
                                {
                                    if (add) { dc[str] = String.IsNullOrEmpty(ls[dexCount].rho) ? "0.0000" : toFormat(ls[dexCount].rho, 4); }
                                    else { dc[str] = toFormat(tRho, 4); }
                                }
                                else
                                {
                                    dc[str] = String.IsNullOrEmpty(ls[dexCount].rho) ? "0.0000" : toFormat(ls[dexCount].rho, 4);
                                    dexCount++;
                                }
                            }
                            break;
                        // Premium spread and market price are per-leg only, so the total band
                        // stays empty for these rows.
                        case colPremiumSpread:
                            bandIndex = 1; if (!add) bandIndex = 2; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                dc[str] = String.IsNullOrEmpty(ls[dexCount].PremiumSpread.ToString()) ? "0.0000" : toFormat(ls[dexCount].PremiumSpread, 4);
                                dexCount++;
                            }
                            break;
                        case colMarketPrice:
                            bandIndex = 1; if (!add) bandIndex = 2; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                // Market price = price - spread / 10^dps. For example, a price of
                                // 0.0150 with a spread of 20 and dps 4 gives 0.0130.
                                dc[str] = toFormat((object)(toDouble(ls[dexCount].price, 4) - (double)toDouble(ls[dexCount].PremiumSpread, 4) / dec), 4);
                                dexCount++;
                            }
                            break;
                        // With one leg, a Combined order shows the first side's stored total
                        // premium instead of the leg premium. With several legs, band 1 always
                        // shows that stored total.
                        case colPremium:
                            bandIndex = 1; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                if (bandIndex == 1)
                                {
                                    if (add)
                                    {
                                        dc[str] = ls[dexCount].premium.ToString("N2");
                                        if (order.combinedName == "Combined")
                                        {
                                            dc[str] = order.NoSides[0].StrikeValue.ToString("N2");
                                        }
                                    }
                                    else
                                    {
                                        dc[str] = order.NoSides[0].StrikeValue.ToString("N2");
                                    }
                                }
                                else
                                {
                                    dc[str] = ls[dexCount].premium.ToString("N2");
                                    dexCount++;
                                }
                            }
                            break;
                        // Delta amount is delta times notional, so 0.45 on 100,000 gives
                        // 45,000.00. This row has no total.
                        case colDeltaAmount:
                            bandIndex = 1; if (!add) bandIndex = 2; dexCount = 0;
                            for (; bandIndex <= lsCount; bandIndex++)
                            {
                                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                                dc[str] = toFormat((double)toDouble(ls[dexCount].delta, 4) * toDouble(ls[dexCount].Notionals, 2), 2);
                                dexCount++;
                            }
                            break;
                    }
                    // The group number goes into the last column, which CustomDrawGroupRow reads
                    // back as the group value.
                    dc[columnCount] = rowCount;
                    dt.Rows.Add(dc);
                }
                rowCount++;
            }
            // ReloadData must run after the rows exist because it finds them by label. It fills
            // forward, points, vol and vol spread without repricing.
            ReloadData(ls.Count, false);
            // Binding after filling gives the grid the completed table in one step.
            GridControl.DataSource = dt;
            GridControl.RefreshDataSource();
            BandedGridView.ExpandAllGroups();
        }

        /// <summary>
        /// Recomputes market data for the first count legs: deposit rates, forward, points, surface
        /// vol and vol spread. With calstrike set, it also reprices greeks, price and premium. Leg
        /// k sits at band k + getAdd().
        /// </summary>
        private void ReloadData(int count, bool calstrike)
        {
            int i = getAdd();
            string[] arrSym = order.Symbol.Split('/');
            for (int k = 0; k < count; k++)
            {
                Legs leg = order.Legss[k];
                string s = "";
                string str5 = BandedGridView.Bands[k + i].Columns[0].FieldName;
                // Both deposit rows are found by their renamed labels. The row whose label
                // contains the first currency gets the leg's InterestRf, and the other row gets
                // InterestRd.
                DataRow[] dr3 = dt.Select("name0 = '" + arrSym[0] + " Depo%' or name0='" + arrSym[1] + " Depo%'");
                if (dr3 == null || dr3.GetLength(0) == 0)
                { }
                else
                {
                    foreach (DataRow dr4 in dr3)
                    {
                        s = dr4["name0"] == null ? "" : dr4["name0"].ToString();
                        if (s.IndexOf(arrSym[0]) >= 0)
                        {
                            dr4[str5] = toFormat((object)(leg.InterestRf * 100), 4);
                        }
                        else
                        {
                            dr4[str5] = toFormat((object)(leg.InterestRd * 100), 4);
                        }
                    }
                }
                double fw = getForwardByRdRf(k);
                setValue(colForward, toFormat(fw, 4), k + i);
                SetPointsByForward(fw, k + i);
                double vol = 0;
                // Surface vol is looked up once per leg, at that leg's strike, and cached under
                // colVol plus the leg number. OnChange clears the cache to force fresh lookups.
                if (dicVol.ContainsKey(colVol + k.ToString()))
                {
                    vol = dicVol[colVol + k.ToString()];
                }
                else
                {
                    vol = CalVol((double)toDouble(leg.Strike, 4), "S", k);
                    dicVol.Add(colVol + k.ToString(), vol);
                }
                // The vol row shows the leg's own vol, while the spread compares the order
                // volatility with the cached surface vol.
                setValue(colVol, toFormat(leg.Vol, 4), k + i);
                SetVolSpread(vol, k + i);
                if (calstrike)
                {
                    // The target leg is not repriced when it is solved for strike or notional;
                    // AdapterRule sets it instead.
                    if (targetLegIndex == k && (targetField != colPremium && targetField != colPrice))
                    { }
                    else
                    {
                        CalGreeks(k + getAdd());
                        setPrice(order.Symbol.Split('/')[0], k + getAdd());
                        SetPremium(k + getAdd(), order.Symbol.Split('/')[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a single summary row holding the first side's comments.
        /// </summary>
        public override List<SummaryRow> GetSummary()
        {
            List<SummaryRow> rows = new List<SummaryRow>();
            SummaryRow sum = new SummaryRow("Comments:",order.NoSides[0].Comments);
            rows.Add(sum);
            return rows;
        }

        /// <summary>
        /// Refreshes market inputs and reprices every leg. Each leg gets a new mid spot for its
        /// direction and new rates for its expiry, cached surface vols are dropped, and ReloadData
        /// then recomputes with repricing on. Totals and the order's price and total premium are
        /// rewritten only when the target is price or premium; for strike or notional targets,
        /// AdapterRule keeps the stored total.
        /// </summary>
        public override void OnChange()
        {
            string sym = order.Symbol;
            dicVol.Clear();
            foreach (var leg in order.Legss)
            {
                double spot = getMidPric(sym, leg.Direction);
                leg.spot = spot;
                // The expiry is reduced to digits before the rate lookup, so both slash and dash
                // forms are accepted.
                InterestRate depo = getRdRf(sym, leg.ExpireDate.Replace("/", "").Replace("-", ""));
                leg.InterestRd = toDecimal(depo.Rd, 4);
                leg.InterestRf = toDecimal(depo.Rf, 4);
            }
            ReloadData(order.Legss.Count, true);
            AdapterRule(targetLegIndex);
            if (targetField == colPrice || targetField == colPremium)
            {
                double totalPremium = 0; RiskPo risk = new RiskPo();
                foreach (Legs leg in order.Legss)
                {
                    risk.delta += toDouble(leg.delta, 4); risk.theta += toDouble(leg.theta, 4);
                    risk.vega += toDouble(leg.vega, 4); risk.gamma += toDouble(leg.gamma, 4);
                    risk.volga += toDouble(leg.volga, 4); risk.price += toDouble(leg.price, 4);
                    totalPremium += leg.premium;
                }
                SetGreeks(risk);
                // The total premium here is the plain sum of leg premiums, whereas AdapterRule
                // nets them by direction.
                order.NoSides[0].StrikeValue = toDecimal((object)totalPremium, 2);
                order.Price = risk.price.ToString("N4");
            }
            GridControl.RefreshDataSource();
            BandedGridView.ExpandAllGroups();
        }

        /// <summary>
        /// Prices the leg at the given band, stores the premium on the leg and writes it to the
        /// premium row. With more than two bands it also writes the sum of all leg premiums to band
        /// 1. For example, band 3 in a multi-leg grid maps to leg 3 - 2 = 1.
        /// </summary>
        private void SetPremium(int index, string ccy)
        {
            int c = BandedGridView.Bands.Count;
            int j = 1;
            if (c > 2) j = 2;
            double premium = calPremium(index, ccy);
            order.Legss[index - j].premium = premium;
            setValue(colPremium, toFormat(premium, 2), index);
            double totalPremium = 0;
            foreach (Legs leg in order.Legss) { totalPremium += leg.premium; }
            if (c > 2) setValue(colPremium, toFormat(totalPremium, 2), 1);
        }

        /// <summary>
        /// Writes a value into the first column of one band, in the first row whose label equals
        /// name; a negative band index writes every leg band. A label with no row is ignored. The
        /// label is pasted into the filter text, so it must not contain a quote.
        /// </summary>
        private void setValue(string name, string value, int bandIndex)
        {
            DataRow[] drs = dt.Select("Name0='" + name + "'");
            if (drs == null || drs.Length == 0) return;
            int c = BandedGridView.Bands.Count;
            string str = "";
            if (bandIndex < 0)
            {
                int j = 1; if (c > 2) j = 2;
                for (; j < c; j++)
                {
                    str = BandedGridView.Bands[j].Columns[0].FieldName;
                    drs[0][str] = value;
                }
            }
            else
            {
                str = BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                drs[0][str] = value;
            }
        }

        /// <summary>
        /// points = (forward - spot) * 10^n, where n comes from the pricing service and is 5 when
        /// the service returns 0. For example, forward 1.1050 and spot 1.1000 with n = 4 give
        /// 50.00.
        /// </summary>
        private void SetPointsByForward(double forward, int bandIndex) 
        {
            if (order == null) return;
            NoSideOption op = order.NoSides[0];
            double spot = (double)toDouble(forward, 4) - (double)toDouble(op.LastSpotRate, 4);
            int num = IFxoPricingToolBLLService.GetFwdswaptospotadjPctg(order.Symbol);
            if (num == 0) num = 5;
            double lg = Math.Pow(10, num);
            spot = spot * lg;
            setValue(colPoints, toFormat(spot, 2), bandIndex);
        }

        /// <summary>
        /// Inverse of SetPointsByForward: forward = points / 10^n + spot, so 50 points at n = 4 on
        /// 1.1000 give 1.1050. The forward is written to the forward row and also returned.
        /// </summary>
        private void SetForwardByPoint(double point,out double forward, int bandIndex) 
        {
            if(order==null) { forward = 0; return; }
            NoSideOption op = order.NoSides[0];
            int num = IFxoPricingToolBLLService.GetFwdswaptospotadjPctg(order.Symbol);
            if (num == 0) num = 5;
            double mul = Math.Pow(10, num);
            point = point / mul;
            double spot=(double)toDouble(op.LastSpotRate,4);
            forward = point + spot;
            setValue(colForward, toFormat(forward, 4), bandIndex);
        }

        /// <summary>
        /// Vol spread in percentage points: (order volatility - surface vol) * 100, so 0.12 against
        /// 0.115 gives 0.50.
        /// </summary>
        private void SetVolSpread(double vol, int bandIndex)
        {
            if (order == null) return;
            double v = (double)toDouble(order.NoSides[0].Volatility, 2) - vol;
            v = v * 100;
            setValue(colVolSpreed, toFormat(v, 2), bandIndex);
        }

        /// <summary>
        /// Asks the pricing service for the surface vol of the leg at index, at the given strike.
        /// It passes the leg's direction, call/put, spot and rates, today's date, and the expiry as
        /// digits. Any exception gives 0, as does a null order.
        /// </summary>
        private double CalVol(double strike, string type,int index)
        {
            double vol = 0;
            if (order == null) return vol; 
            Legs leg =order.Legss[index];
            DealDirection dir = DealDirection.Buy;
            if (leg.Direction == "Sell") dir = DealDirection.Sell;
            string putcall = leg.CallPut;
            double dep = (double)toDouble(leg.InterestRd, 4);
            double fw = (double)toDouble(leg.InterestRf, 4);
            double s = leg.spot;
            string expire = leg.ExpireDate;
            try
            {
                vol = IFxoPricingToolBLLService.GetImpliedVolByPair(order.Symbol, dir, putcall, s, dep, fw, strike, DateTime.Now.ToString("yyyyMMdd"), expire.Replace("/", "").Replace("-", ""), type);
            }
            catch { }
            return vol;
        }

        /// <summary>
        /// Formats with dps decimals and group separators, so 1234.5 at 2 places gives 1,234.50 in
        /// a culture that uses those separators. Any formatting failure returns 0.00.
        /// </summary>
        private string Decimal2Str(decimal dec, int dps)
        {
            string str = "0.00";
            try
            {
                string f = "{0:N" + dps + "}";
                str = string.Format(f, dec);
            }
            catch { }
            return str;
        }

        /// <summary>
        /// Copies the order's header fields into the text editors, calling itself again on the UI
        /// thread when invoked from another thread. Any exception silently stops the copying and
        /// leaves the remaining editors unchanged.
        /// </summary>
        private void InitData()
        {
            if (InvokeRequired)
            {
                Ats.Foundation.Utils.Simple sim = new Ats.Foundation.Utils.Simple(InitData);
                this.Invoke(sim);
            }
            else if(order!=null)
            {
                try
                {
                    this.textEditOptType.Text = order.OrdType;
                    this.textEditPair.Text = order.Symbol;
                    this.textEditQuanto.Text = order.NoSides[0].QuantoCurrency;
                    this.textEditRefMkt.Text = order.NoSides[0].ReferenceMkt;
                    this.textEditExeType.Text = "E" == order.NoSides[0].ExerciseStyle ? "European" : "American";
                    // CutTime is read as four digits, hhmm, and shown as hh:mm followed by the
                    // time zone. A shorter value throws and ends the copying here.
                    this.textEditCutOffTime.Text = order.NoSides[0].CutTime.Substring(0, 2) + ":" + order.NoSides[0].CutTime.Substring(2, 2) + "  " + order.NoSides[0].CutoffTimeZone;
                    this.memoEditComment.Text = order.NoSides[0].Comments;
                    // Settlement method F selects the first option; any other value selects the
                    // second.
                    this.groupSettleMode.SelectedIndex = "F" == order.NoSides[0].SettlMethod ? 0 : 1;
                    this.textEditSide.Text = order.Side == 1 ? "Sell" : "Buy";
                }catch{}
            }
        }

        /// <summary>
        /// Returns the short name of the pair's current surface, or an empty string when the
        /// service has none. In both cases it fills the combo from the cached surface list for the
        /// pair, if one exists.
        /// </summary>
        string getVolSurface(string pair)
        {
            Ats.Model.DX.DxVolsurface vol = IFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (vol != null)
            {
                if (dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(dicVolsurface[pair]);
                }
                return vol.VolsurfaceShortname;
            }
            else
            {
                if (dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(dicVolsurface[pair]);
                }
                return "";
            }
        }

        delegate void ComboxVolSurface(List<Ats.Model.DX.DxVolsurface> list);

        /// <summary>
        /// Replaces the combo items with the given surfaces' short names, marshalling onto the UI
        /// thread through the delegate when called from elsewhere.
        /// </summary>
        void setComboxVolSurface(List<Ats.Model.DX.DxVolsurface> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxVolSurface(setComboxVolSurface), new object[] { list});
            }
            else
            {
                ricobCurve.Items.Clear();
                foreach (var d in list)
                    ricobCurve.Items.Add(d.VolsurfaceShortname);
            }
        }
        #endregion

        /// <summary>
        /// Grid handlers are attached before loadUI, so cell-changed events raised during loading
        /// are filtered out by LoadStatus. The painter is created last, and the Paint handler does
        /// nothing until it exists.
        /// </summary>
        private void PlainVanillaMakerUI_Load(object sender, EventArgs e)
        {
            BandedGridView.CustomRowCellEdit += new CustomRowCellEditEventHandler(bandedGridView1_CustomRowCellEdit);
            GridControl.Paint += new PaintEventHandler(gridControl1_Paint);
            BandedGridView.Click += new EventHandler(bandedGridView1_Click);
            BandedGridView.FocusedColumnChanged += BandedGridView_FocusedColumnChanged;
            BandedGridView.FocusedRowChanged += BandedGridView_FocusedRowChanged;
            BandedGridView.CustomDrawGroupRow += bandedGridView1_CustomDrawGroupRow;
            BandedGridView.CellValueChanged += bandedGridView1_CellValueChanged;
            BandedGridView.CustomDrawCell += bandedGridView1_CustomDrawCell; ;
            BandedGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(bandedGridView1_ValidatingEditor);
            loadUI();
            myGridPainter = new Utils.MyGridPainter(BandedGridView);
        }

        /// <summary>
        /// Changing row ends the open edit, making its column read-only again.
        /// </summary>
        private void BandedGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }

        /// <summary>
        /// Changing column ends the open edit in the same way.
        /// </summary>
        private void BandedGridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }
        /// <summary>
        /// Gives the vol-surface row a combo editor in its Name1 cell; every other cell keeps its
        /// default editor. Group rows have negative handles and are skipped.
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.RowHandle < 0)
                return;
            int i = BandedGridView.GetDataSourceRowIndex(e.RowHandle);
            string fName = dt.Rows[i]["Name0"].ToString();
            if (e.Column.FieldName.Equals("Name1"))
            {
                switch (fName)
                {
                    case colVolSurface: e.RepositoryItem = ricobCurve; break;
                }
            }
        }
        /// <summary>
        /// Draws the two columns of each leg band as one merged cell in every row except the
        /// call/put and notional rows, which show two separate values per leg. Rows are walked in
        /// table order and mapped to handles with GetRowHandle.
        /// </summary>
        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            if (myGridPainter == null) return;
            if (BandedGridView.Bands == null || BandedGridView.Bands.Count == 0) return;
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                string s = dr["Name0"].ToString();
                int rowHandle = BandedGridView.GetRowHandle(i);
                int c = BandedGridView.Bands.Count; int j = 1;
                if (c > 2) j = 2;
                for (; j < c; j++)
                {
                    if (!colCallPut.Equals(s) && !colCallPut.Equals(s) && !colNotional.Equals(s))
                    {
                        Utils.MyMergedCell cell = new Utils.MyMergedCell(rowHandle, BandedGridView.Bands[j].Columns[0], BandedGridView.Bands[j].Columns[1]);
                        myGridPainter.DrawMergedCell(cell, e);
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Opens the clicked cell for editing when its row is editable and the cell is not the
        /// label. In the target row, only the cell named by targetLeg opens; that row's other bands
        /// stay read-only.
        /// </summary>
        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            if (BandedGridView.GetSelectedRows().Length == 0) return;
            if (BandedGridView.Bands == null || BandedGridView.Bands.Count < 1) return;
            GridColumn c = BandedGridView.FocusedColumn;
            if (c != null)
            {
                int rowHandle = BandedGridView.GetSelectedRows()[0];
                rowHandle = BandedGridView.GetDataSourceRowIndex(rowHandle);
                DataRow dr = dt.Rows[rowHandle];
                string s = dr["Name0"] == null ? "" : dr["Name0"].ToString();
                Brivalin.Common.LogHelper.Info("BeginEditing..............");
                if ((editColumn.IndexOf(s) >= 0 || s.IndexOf(colDepo) >= 0) && c.FieldName != "Name0")
                {
                    if (s == targetField)
                    {
                        if (c.FieldName == targetLeg)
                        {
                            editingColumn = c;
                            c.OptionsColumn.AllowEdit = true;
                            BandedGridView.OptionsSelection.EnableAppearanceFocusedCell = true;
                        }
                    }
                    else
                    {
                        editingColumn = c;
                        c.OptionsColumn.AllowEdit = true;
                        BandedGridView.OptionsSelection.EnableAppearanceFocusedCell = true;
                    }
                }
            }
        }

        /// <summary>
        /// Makes the column opened for editing read-only again and redraws the selected cell. Does
        /// nothing without bands or a selected row.
        /// </summary>
        private void EndEditing()
        {
            // Falls back to the focused column when no click opened one.
            GridColumn c = editingColumn ?? BandedGridView.FocusedColumn;
            if (BandedGridView.Bands == null || BandedGridView.Bands.Count < 1) return;
            if (BandedGridView.GetSelectedRows().Length == 0) return;
            int count = BandedGridView.Bands.Count;
            for (int i = 0; i < count; i++)
            {
                GridBand b = BandedGridView.Bands[i];
                if (c != null)
                {
                    c.OptionsColumn.AllowEdit = false;
                    editingColumn = null;
                    BandedGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
                    int rowHandle = BandedGridView.GetSelectedRows()[0];
                    rowHandle = BandedGridView.GetDataSourceRowIndex(rowHandle);
                    // The data row index is held only while RefreshRowCell runs.
                    this.rowHandle = rowHandle;
                    BandedGridView.RefreshRowCell(rowHandle, c);
                    this.rowHandle = -1;
                }
            }
        }

        /// <summary>
        /// Group values 0 to 3 come from the group column stamped in setDataTable and are shown as
        /// group titles.
        /// </summary>
        private void bandedGridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info != null)
            {
                string s = info.EditValue.ToString();
                switch (s)
                {
                    case "0": info.GroupText = "Basis"; break;
                    case "1": info.GroupText = "Result"; break;
                    case "2": info.GroupText = "Market Data"; break;
                    case "3": info.GroupText = "Greeks"; break;
                }
            }
        }

        private double calPrice(double P, string ccy, Legs leg)
        {
            double price = 0;
            string b = order.Symbol.Split('/')[0];
            string c = order.Symbol.Split('/')[1];
            double spot = leg.spot;
            if (ccy.Contains(b))
            {
                if (ccy.Contains("Pips"))
                {
                    double lg = Math.Pow(10, 4);
                    price = P / spot * lg / toDouble(leg.Strike, 4);
                }
                else
                {
                    price = P / spot * 100;
                }
            }
            else
            {
                if (ccy.Contains("Pips"))
                {
                    double lg = Math.Pow(10, 4);
                    price = P * lg;
                }
                else
                {
                    price = P / toDouble(leg.Strike, 4) * 100;
                }
            }
            return price;
        }

        /// <summary>
        /// Refreshes the price rows for the leg at band index. Its price cell gets the leg price
        /// plus premium spread, its market-price cell gets the leg price, and band 1 gets the sum
        /// of all leg prices. The returned list holds one RiskPo carrying that spread-adjusted
        /// price.
        /// </summary>
        private List<RiskPo> setPrice(string ccy, int index)
        {
            List<RiskPo> rls = new List<RiskPo>();
            DataRow[] drs = dt.Select("name0='Price'or name0='MarketPrice'or name0='Premium'");
            if (drs == null || drs.Length == 0) return rls;
            Legs leg = order.Legss[index - getAdd()];
            double mp = 0;
            mp = (double)toDouble(leg.price, 4);
            RiskPo r = new RiskPo();
            r.price = mp + (double)toDouble(leg.PremiumSpread, 4);
            rls.Add(r);
            double price = 0;
            foreach (Legs l in order.Legss)
            {
                price += (double)toDouble(l.price, 4);
            }
            GridColumn gc = BandedGridView.Bands[index].Columns[0];
            string str = BandedGridView.Bands[1].Columns[0].FieldName;
            string s = "";
            foreach (DataRow dr in drs)
            {
                s = dr["name0"] == null ? "" : dr["name0"].ToString();
                switch (s)
                {
                    case colPrice:
                        dr[gc.FieldName] = toFormat(r.price, 4);
                        dr[str] = toFormat(price, 4);
                        break;
                    case colMarketPrice:
                        dr[gc.FieldName] = toFormat(mp,4);
                        break;
                }
            }
            return rls;
        }

        /// <summary>
        /// Handles a committed edit. It does nothing while loading, when formatStatus is off, or
        /// when no row is selected. Otherwise it disables the UI, records the cell for
        /// highlighting, writes the value to the row and the matching leg, and, when the row feeds
        /// pricing, reprices the leg and rebuilds totals and greeks.
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (BandedGridView.GetSelectedRows().Length == 0) return;
            if (LoadStatus) return;
            if (!formatStatus) return;
            setUIStatus(false);
            int intBandIndex = getBandIndex(e.Column);
            string[] arrSym = order.Symbol.Split('/');
            int rowHandle = BandedGridView.GetSelectedRows()[0];
            rowHandle = BandedGridView.GetDataSourceRowIndex(rowHandle);
            DataRow dr = dt.Rows[rowHandle];
            string ss = dr["Name0"] == null ? "" : dr["Name0"].ToString();
            // Each edited label keeps the field names of its changed cells. CustomDrawCell paints
            // those cells in the edited colour until setDataTable resets the map.
            if (!dicCellChanged.ContainsKey(ss))
            {
                List<string> ls = new List<string>();
                ls.Add(e.Column.FieldName);
                dicCellChanged.Add(ss, ls);
            }
            else
            {
                List<string> ls = dicCellChanged[ss];
                if (!ls.Contains(e.Column.FieldName))
                 ls.Add(e.Column.FieldName);
            }
            string value = "";
            bool flag = true;
            // cell is the leg number: the band index less getAdd().
            int cell = intBandIndex - getAdd();
            switch (ss)
            {
                case colForward:
                    // The formatted text may contain group separators, so commas are stripped
                    // before parsing it back.
                    value = toFormat((object)e.Value, 4);
                    dr[e.Column.FieldName] = value;
                    double di = toDouble(value.Replace(",",""), 4);
                    SetPointsByForward(di, intBandIndex);
                    // When the edited band is the target, a strike target skips repricing, and a
                    // notional target recomputes the notional from premium and price instead.
                    if (intBandIndex == targetLegIndex)
                    {
                        if (targetField == colStrike)
                        {
                            flag = false;
                        }
                        else if (targetField == colNotional)
                        {
                            flag = false;
                            CalNotionalByPremiumAndPrice(intBandIndex);
                        }
                    }
                    break;
                case colPoints:
                    value = toFormat((object)e.Value, 2);
                    dr[e.Column.FieldName] = value;
                    double p = toDouble(value.Replace(",", ""), 2);
                    double fo11 = 0;
                    SetForwardByPoint(p, out fo11, intBandIndex);

                    if (intBandIndex == targetLegIndex)
                    {
                        if (targetField == colStrike)
                        {
                            flag = false;
                        }
                        else if (targetField == colNotional)
                        {
                            flag = false;
                            CalNotionalByPremiumAndPrice(intBandIndex);
                        }
                    }
                    break;
                case colVol:
                    dt.Rows[rowHandle] [e.Column.FieldName]  = toFormat(e.Value, 4);
                    order.Legss[cell].Vol =(double)toDouble(e.Value, 4);
                    // Reads the cached surface vol, so ReloadData must already have run for this
                    // leg; the spread written is the new vol minus that surface vol.
                    double vol = dicVol[colVol + cell.ToString()];
                    double volspread = (double)toDouble(e.Value, 4) - vol;
                    setValue(colVolSpreed, toFormat((object)volspread, 2), intBandIndex);
                    if (intBandIndex == targetLegIndex)
                    {
                        if (targetField == colStrike)
                        {
                            flag = false;
                            // With a strike target, the strike is recomputed from the premium
                            // through CalStrikeByPremium and shown, and nothing else is repriced.
                            order.Legss[cell].Strike = CalStrikeByPremium(order.Legss[cell]).ToString("N4");
                            setValue(colStrike, order.Legss[cell].Strike, intBandIndex);
                        }
                        else if (targetField == colNotional)
                        {
                            flag = false;
                            CalNotionalByPremiumAndPrice(intBandIndex);
                        }
                    }
                    break;
                case colVolSpreed:
                    dt.Rows[rowHandle][e.Column.FieldName] = toFormat(e.Value, 2);
                    double volA = dicVol[colVol + cell.ToString()];
                    // Editing the spread sets vol = surface vol + spread, the inverse of the vol
                    // case.
                    double volspreedA = (double)toDouble(e.Value, 2) + volA;
                    setValue(colVol, toFormat(volspreedA, 4), intBandIndex);
                    order.Legss[cell].Vol = (double)toDouble(volspreedA, 4);
                    if (intBandIndex == targetLegIndex)
                    {
                        if (targetField == colStrike)
                        {
                            flag = false;
                            order.Legss[cell].Strike = CalStrikeByPremium(order.Legss[cell]).ToString("N4");
                            setValue(colStrike, order.Legss[cell].Strike, intBandIndex);
                        }
                        else if (targetField == colNotional)
                        {
                            flag = false;
                            CalNotionalByPremiumAndPrice(intBandIndex);
                        }
                    }
                    break;
                // A premium edit always applies to the first leg and also sets the order total.
                // The price follows as premium / notional, so 1,500.00 on 100,000 gives 0.0150; it
                // is stored on the order and negated on the first side.
                case colPremium:
                    dt.Rows[rowHandle][e.Column.FieldName] = toFormat(e.Value, 2);
                    Legs lp = order.Legss[0];
                    lp.premium = (double)toDouble(e.Value, 2);
                    order.NoSides[0].StrikeValue = toDecimal(e.Value, 2);
                    double price = lp.premium / toDouble(lp.Notionals, 2);
                    order.Price = price.ToString("N4");
                    order.NoSides[0].Price = (-1 * price).ToString("N4");
                    setValue(colPrice, toFormat(price, 4), 1);
                    // Once a premium has been typed, the price row is highlighted as a target row
                    // too.
                    if (tFields.IndexOf(colPrice) < 0)
                    {
                        tFields.Add(colPrice);
                    }
                    flag = false;
                    break;
                // Strike, notional and price edits only store the value; nothing is repriced.
                case colStrike:
                    dr[e.Column.FieldName] =toFormat( e.Value , 4);
                    Legs st = order.Legss[cell];
                    st.Strike = toFormat(e.Value, 4);
                    flag = false;
                    break;
                case colNotional:
                    dr[e.Column.FieldName] = toFormat(e.Value, 2);
                    Legs lv = order.Legss[cell];
                    lv.Notionals = toDecimal(e.Value, 4);
                    flag = false;
                    break;
                case colPrice:
                    dr[e.Column.FieldName] = toFormat(e.Value, 4);
                    order.Legss[0].price = toFormat(e.Value, 4);
                    order.Price = toFormat(e.Value, 4);
                    flag = false;
                    break;
                default:
                    // Deposit rows: the typed percentage is divided by 100 and stored on the leg,
                    // then forward and points are rederived from the new rates.
                    if (ss == arrSym[0] + colDepo)
                    {
                        order.Legss[cell].InterestRd = toDecimal(e.Value, 4) / 100;
                    }
                    else if (ss == arrSym[1] + colDepo)
                    {
                        order.Legss[cell].InterestRf = toDecimal(e.Value, 4) / 100;
                    }
                    else
                    {
                        // Any other row keeps the typed value in the table only, with no
                        // repricing.
                        flag = false;
                        break;
                    }
                    double fw = getForwardByRdRf(cell);
                    setValue(colForward, toFormat(fw, 4), intBandIndex);
                    SetPointsByForward(fw, intBandIndex);

                    if (intBandIndex == targetLegIndex)
                    {
                        if (targetField == colStrike)
                        {
                            flag = false;
                            order.Legss[cell].Strike = CalStrikeByPremium(order.Legss[cell]).ToString("N4");
                            setValue(colStrike, order.Legss[cell].Strike, intBandIndex);
                        }
                        else if (targetField == colNotional)
                        {
                            flag = false;
                            CalNotionalByPremiumAndPrice(intBandIndex);
                        }
                    }
                    break;
            }
            if (flag)
            {
                // Repricing order matters. Greeks come first, then price, then premium (which also
                // totals leg premiums), then AdapterRule, which may rewrite the target leg; only
                // after that are greek totals and order totals summed.
                CalGreeks(intBandIndex);//update greeks
                setPrice(arrSym[0], intBandIndex);//update price
                SetPremium(intBandIndex, arrSym[0]);//update premum at the same time
                AdapterRule(intBandIndex);
                double totalPremium = 0;
                RiskPo risk = new RiskPo();
                foreach (Legs leg in order.Legss)
                {
                    risk.delta += toDouble(leg.delta, 4); risk.theta += toDouble(leg.theta, 4);
                    risk.vega += toDouble(leg.vega, 4); risk.gamma += toDouble(leg.gamma, 4);
                    risk.volga += toDouble(leg.volga, 4); risk.price += toDouble(leg.price, 4);
                    totalPremium += leg.premium;
                }
                SetGreeks(risk); order.Price = risk.price.ToString("N4");
                order.NoSides[0].StrikeValue = toDecimal((object)totalPremium, 2);
            }
            GridControl.RefreshDataSource();
            BandedGridView.ExpandAllGroups();
            setUIStatus(true);
        }

        /// <summary>
        /// Solves the notional of the leg at band index after refreshing its greeks and price:
        /// notional = |premium / price| to 2 places, so -1,500 at 0.0150 gives 100,000.00.
        /// </summary>
        private void CalNotionalByPremiumAndPrice(int bandIndex)
        {
            CalGreeks(bandIndex);
            setPrice("", bandIndex);
            Legs leg = order.Legss[bandIndex - getAdd()];
            leg.Notionals = Math.Abs(toDecimal(leg.premium / toDouble(leg.price, 4), 2));
            setNotionValue(toFormat(leg.Notionals, 2), bandIndex);
        }

        /// <summary>
        /// Keeps the order's stored total premium fixed by solving the target leg. Other legs'
        /// premiums are netted, with Buy subtracting and Sell adding, and the target leg gets v =
        /// total - net. For example, a total of 1,000 with a Buy leg at 300 and a Sell leg at 200
        /// gives net -100 and v = 1,100. Does nothing without a target, or when the target is the
        /// premium itself.
        /// </summary>
        private void AdapterRule(int bandIndex)
        {
            if (String.IsNullOrEmpty(targetLeg) || String.IsNullOrEmpty(targetField))
                return;

            if (colPremium == targetField)
                return;
            double tPremium = 0;
            for (int i = 0; i < order.Legss.Count; i++)
            {
                if (i == targetLegIndex - getAdd())
                    continue;
                Legs leg = order.Legss[i];
                if (leg.Direction == "Buy")
                    tPremium -= leg.premium;
                else
                    tPremium += leg.premium;
            }
            double v = (double)toDouble(order.NoSides[0].StrikeValue, 2) - tPremium;
            tPremium = Math.Abs(v);
            // Strike target: the leg premium becomes v, its market price v / notional, and its
            // price that plus spread. The band 1 price total nets leg prices by direction, and the
            // strike is then solved from the new premium.
            if (colStrike == targetField)
            {
                setValue(colPremium, toFormat(v, 2), targetLegIndex);
                Legs leg = order.Legss[targetLegIndex - getAdd()];
                leg.premium = v;
                double lp = v / toDouble(leg.Notionals, 2);
                leg.price = (lp + toDouble(leg.PremiumSpread, 4)).ToString("N4");
                setValue(colMarketPrice, toFormat(lp, 4), targetLegIndex);
                setValue(colPrice, leg.price, targetLegIndex);
                double tPrice = 0;
                foreach (Legs l in order.Legss)
                {
                    if (l.Direction == "Buy")
                        tPrice -= toDouble(l.price, 4);
                    else
                        tPrice += toDouble(l.price, 4);
                }
                setValue(colPrice, toFormat(tPrice, 4), 1);
                setValue(colPremium, order.NoSides[0].StrikeValue.ToString("N2"), 1);
                leg.Strike = toFormat(CalStrikeByPremium(leg), 4);
                setValue(colStrike, leg.Strike, targetLegIndex);
            }
            else if (colNotional == targetField)
            {
                setValue(colPremium, toFormat(tPremium, 2), targetLegIndex);
                Legs leg = order.Legss[targetLegIndex - getAdd()];
                leg.premium = tPremium;
                leg.Notionals = toDecimal(leg.premium / toDouble(leg.price, 4), 2);
                setValue(colPremium, order.NoSides[0].StrikeValue.ToString("N2"), 1);
                setNotionValue(toFormat(leg.Notionals, 2), targetLegIndex);
            }
        }

        /// <summary>
        /// Writes into a band's second column, where the notional row keeps the amount.
        /// </summary>
        private void setNotionValue(string notion, int bandIndex)
        {
            DataRow[] drs = dt.Select("Name0='Notional'");
            if (drs == null || drs.Length == 0) return;
            string str = BandedGridView.Bands[bandIndex].Columns[1].FieldName;
            drs[0][str] = notion;
        }

        /// <summary>
        /// Per-leg values are written first and band 1 totals after. With one leg, band 1 is the
        /// leg, so its total overwrites the leg value with the same sum.
        /// </summary>
        private void SetGreeks(RiskPo risk)
        {
            DataRow[] drs = dt.Select("name0='Gamma' or name0='Theta' or name0='Vega' or name0='Delta' or name0='DeltaAmount' or name0='Volga'");
            if (drs == null || drs.Length == 0) return;
            SetDataValue(drs);
            SetSumValue(drs, risk);
        }

        /// <summary>
        /// Only band 1 is written. Delta amount has no total and keeps whatever SetDataValue put
        /// there.
        /// </summary>
        private void SetSumValue(DataRow[] drs, RiskPo risk)
        {
            if (drs == null || risk == null)
                return;
            string s = "";
            string str= "";
            foreach (DataRow dr in drs)
            {
                s = dr["name0"] == null ? "" : dr["name0"].ToString();
                switch (s)
                {
                    case colGamma:
                        str = BandedGridView.Bands[1].Columns[0].FieldName;
                        dr[str] = risk.gamma.ToString("N4");
                        break;
                    case colVega:
                        str = BandedGridView.Bands[1].Columns[0].FieldName;
                        dr[str] = risk.vega.ToString("N4");
                        break;
                    case colTheta:
                        str = BandedGridView.Bands[1].Columns[0].FieldName;
                        dr[str] = risk.theta.ToString("N4");
                        break;
                    case colDelta:
                        str = BandedGridView.Bands[1].Columns[0].FieldName;
                        dr[str] = risk.delta.ToString("N4");
                        break;
                    case colVolga:
                        str = BandedGridView.Bands[1].Columns[0].FieldName;
                        dr[str] = risk.volga.ToString("N4");
                        break;
                }
            }
        }

        /// <summary>
        /// Writes each leg's greeks into its band, starting at band 2 when there is more than one
        /// leg. Delta amount uses LegData, the same list as order.Legss, so it reflects notional
        /// edits.
        /// </summary>
        private void SetDataValue(DataRow[] drs)
        {
            if (drs == null)
                return;
            string s = ""; string str = "";
            List<Legs> ls = order.Legss;
            int count = ls.Count;
            int j = 1;
            if (count > 1)
                j = 2;
            foreach (DataRow dr in drs)
            {
                s = dr["name0"] == null ? "" : dr["name0"].ToString();
                switch (s)
                {
                    case colGamma:
                        for (int i = 0; i < count; i++)
                        {
                            str = BandedGridView.Bands[i + j].Columns[0].FieldName;
                            dr[str] = toFormat(ls[i].gamma, 4);
                        }
                        break;
                    case colVega:
                        for (int i = 0; i < count; i++)
                        {
                            str = BandedGridView.Bands[i + j].Columns[0].FieldName;
                            dr[str] = toFormat(ls[i].vega, 4);
                        }
                        break;
                    case colTheta:
                        for (int i = 0; i < count; i++)
                        {
                            str = BandedGridView.Bands[i + j].Columns[0].FieldName;
                            dr[str] = toFormat(ls[i].theta, 4);
                        }
                        break;
                    case colDelta:
                        for (int i = 0; i < count; i++)
                        {
                            str = BandedGridView.Bands[i + j].Columns[0].FieldName;
                            dr[str] = toFormat(ls[i].delta, 4);
                        }
                        break;
                    case colVolga:
                        for (int i = 0; i < count; i++)
                        {
                            str = BandedGridView.Bands[i + j].Columns[0].FieldName;
                            dr[str] = toFormat(ls[i].volga, 4);
                        }
                        break;
                    case colDeltaAmount:
                        for (int i = 0; i < count; i++)
                        {
                            str = BandedGridView.Bands[i + j].Columns[0].FieldName;
                            if (LegData != null)
                            {
                                dr[str] = toFormat((object)((double)toDouble(ls[i].delta, 4) * toDouble((object)LegData[i].Notionals, 2)), 2);
                            }
                        }
                        break;
                }
            }
        }

        private double CalStrike(int i)
        {
            if (order == null) return 0;
            Legs leg = order.Legss[i];
            string putcall = leg.CallPut;
            double s = leg.spot;
            double dep = (double)toDouble(leg.InterestRd, 4);
            double fw = (double)toDouble(leg.InterestRf, 4);
            double vol = (double)leg.Vol;
            double strike = IFxoPricingToolBLLService.CalStrikeByType(leg.StrikeType, putcall, s, dep, fw, vol, TraderDate, leg.ExpireDate.Replace("/", "").Replace("-", ""));
            strike = toDouble(strike, dps);
            return strike;
        }

        /// <summary>
        /// Colours cells each time they are drawn. Read-only value cells get the style back colour,
        /// as does the Name1 column once there is a total band. In target rows, the target cell
        /// gets a larger font and the other value cells are shaded. Cells recorded as edited are
        /// handled last, in white on teal, overriding the earlier settings.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
                return;
            int count = BandedGridView.Bands.Count;
            if (count <= 0)
                return;
            int rowHandle = BandedGridView.GetDataSourceRowIndex(e.RowHandle);
            string str = dt.Rows[rowHandle]["name0"] == null ? "" : dt.Rows[rowHandle]["name0"].ToString();
            if (e.Column.FieldName != "Name0" && editColumn.IndexOf(str) < 0 && str.IndexOf(colDepo) < 0)
            {
                e.Appearance.BackColor = Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI.CStyle.BackColor;
            }
            if (count > 2)
            {
                if (e.Column.FieldName == "Name1")
                {
                    e.Appearance.BackColor = Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI.CStyle.BackColor;
                }
            }
            if (tFields.IndexOf(str) >= 0)
            {
                if (e.Column.FieldName == targetLeg)
                {
                    e.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular);
                }
                else if (e.Column.FieldName != "Name0")
                {
                    e.Appearance.BackColor = Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI.CStyle.BackColor;
                }
            }
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
               if( dicCellChanged.ContainsKey(str))
               {
                 List<string> ls= dicCellChanged[str];
                 foreach (string s in ls)
                 {
                     if (e.Column.FieldName == s)
                     {
                         e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                         e.Appearance.ForeColor = Color.White;
                     }
                 }
               }
            }
        }
        /// <summary>
        /// Checking typed values is left to ValidateCheck.
        /// </summary>
        private void bandedGridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            ValidateCheck(e);
        }

        public override event ValueChanged UIValueChangedEvent;

        /// <summary>
        /// Disposes the designer container before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
