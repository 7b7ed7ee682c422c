/*
 * Handles the option-type choice per leg and the row-refresh button of a combined FX option
 * pricing grid, and fills its combo boxes. The grid shows one DataTable, dt, whose rows are found
 * by their name column; bands from index 2 on are legs, and the legs list holds one knock code per
 * leg in band order. Picking a knock type in any leg adds three barrier rows: Barrier Dir, Barrier
 * and Rebate. When no leg is a knock leg any more, those rows are removed, and the field names of
 * that leg's columns are kept up to date in dicEditInt as this happens. After each change the
 * methods rerun the pricing steps and raise UIValueChanged with the new payoff. LoadStatus is
 * raised while the UI is rebuilt or refreshed, so the type handler ignores the edits this causes.
 * Combo fills and the loading overlay are marshalled onto the UI thread with Invoke.
 */
using Brivalin.UI;
using Ats.Foundation.Utils;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Ats.Model.DX;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI

{
    public partial class CombinedUI : BasePricingUI
{
        /// <summary>
        /// Works on the leg whose band holds the focused column. It records that leg's knock code,
        /// then adds, fills, clears or removes the barrier rows to match. After that it
        /// recalculates the leg and tells listeners about the new payoff.
        /// </summary>
        private void ricobType_EditValueChanged(object sender, EventArgs e)
        {
            // Edits made by loadUI or riBtnRefresh_Click while they rebuild the table are not user
            // choices, so they must not change legs or the barrier rows.
            if (LoadStatus)
            {
                return;
            }
            string optType = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            // Band 0 and band 1 are not legs, so band index col maps to legs[col - 2]. For
            // example, the second leg band (col = 3) is legs[1].
            int col = getBandIndex(bandedGridView1.FocusedColumn);
            int knockInOut = 0;
            // A knock code is the type's position in kncokInOuts plus one, so the first knock type
            // gives 1. Any type not in that list gives 0, a plain leg.
            int ioIndex = kncokInOuts.IndexOf(optType);
            if (ioIndex >= 0)
            {
                knockInOut = ioIndex + 1;
            }
            // A band one past the end of legs is a new leg, and its code is appended. Otherwise
            // the leg's stored code is overwritten.
            if (col - 2 >= legs.Count)
            {
                legs.Add(knockInOut);
            }
            else
            {
                legs[col - 2] = knockInOut;
            }
            // The barrier rows are shared by all legs, so whether they exist depends on whether
            // any leg, not only this one, is a knock leg.
            bool isKncokInAndOut = false;
            foreach(int leg in legs)
            {
                if (leg > 0)
                {
                    isKncokInAndOut = true;
                    break;
                }
            }
            // The table is marked as changing while rows are inserted, edited or removed below. It
            // is set back to false at the end of the method.
            tableChange = true;
            if (isKncokInAndOut)
            {
                // A missing Barrier Dir row means the three barrier rows have not been added yet.
                // A present one means they already exist, and only this leg's cells change.
                DataRow[] drDirect = dt.Select("name='Barrier Dir'");
                if (drDirect == null || drDirect.Length == 0)
                {
                    // The barrier rows are placed just above the Notional row, so a Notional row
                    // must exist, or drDirect[0] fails.
                    drDirect = dt.Select("name='Notional'");
                    // The rows go in at index, index + 1 and index + 2, so they end up in the
                    // order Barrier Dir, Barrier, Rebate, just above Notional.
                    int index = dt.Rows.IndexOf(drDirect[0]);
                    // The rows are only added when this leg's own type is a knock type. Otherwise
                    // the table stays as it is and the method goes straight to the refresh at its
                    // end.
                    if (ioIndex >= 0)
                    {
                        string col1 = bandedGridView1.Bands[col].Columns[0].FieldName;
                        string col2 = bandedGridView1.Bands[col].Columns[1].FieldName;
                        List<string> listInts;
                        // Each barrier row keeps a list of column field names in dicEditInt under
                        // its row name. The list is made on first use, and the same list object is
                        // shared with the dictionary.
                        if (dicEditInt.ContainsKey(colBarrierDirect))
                        {
                            listInts = dicEditInt[colBarrierDirect];
                        }
                        else
                        {
                            listInts = new List<string>();
                            dicEditInt.Add(colBarrierDirect, listInts);
                        }
                        // The direction comes from dirs at the same position as the chosen type in
                        // kncokInOuts. The value is written into the focused band's first column.
                        DataRow drDire = dt.NewRow();
                        // Leg bands start at data column 4 and each takes two columns. The step (i
                        // - 4) / 2 turns a column into a leg index. For example, three legs give
                        // len = 10, so i = 4, 6 and 8 read legs[0], legs[1] and legs[2].
                        int len = legs.Count * 2 + 4;
                        drDire[0] = colBarrierDirect;
                        for (int i = 4; i < len; i += 2)
                        {
                            if (legs[(i - 4) / 2] > 0)
                            {
                                drDire[col1] = dirs[ioIndex];
                                listInts.Add(col1);
                            }
                        }
                        // GroupName 0 groups the new row under the "Basis" caption that
                        // bandedGridView1_CustomDrawGroupRow draws.
                        drDire["GroupName"] = 0;
                        dt.Rows.InsertAt(drDire, index);


                        List<string> listInt;
                        if (dicEditInt.ContainsKey(colBarrier))
                        {
                            listInt = dicEditInt[colBarrier];
                        }
                        else
                        {
                            listInt = new List<string>();
                            dicEditInt.Add(colBarrier, listInt);
                        }
                        DataRow drBarrier = dt.NewRow();
                        drBarrier[0] = colBarrier;
                        for (int i = 4; i < len; i += 2)
                        {
                            if (legs[(i - 4) / 2] > 0)
                            {
                                // A new Barrier row gets a level of 7.1234 in the leg's first
                                // column and ATMF in its second column. Both field names are
                                // recorded for the row.
                                drBarrier[col1] = "7.1234";
                                drBarrier[col2] = "ATMF";
                                listInt.Add(col1);
                                listInt.Add(col2);
                            }
                        }
                        drBarrier["GroupName"] = 0;
                        dt.Rows.InsertAt(drBarrier, index + 1);


                        List<string> listRebate;
                        if (dicEditInt.ContainsKey(colRebate))
                        {
                            listRebate = dicEditInt[colRebate];
                        }
                        else
                        {
                            listRebate = new List<string>();
                            dicEditInt.Add(colRebate, listRebate);
                        }
                        DataRow drRebate = dt.NewRow();
                        drRebate[0] = colRebate;
                        for (int i = 4; i < len; i += 2)
                        {
                            if (legs[(i - 4) / 2] > 0)
                            {
                                // The rebate starts at 0.00 in the leg's first column.
                                drRebate[col1] = "0.00";
                                listRebate.Add(col1);
                            }
                        }
                        drRebate["GroupName"] = 0;
                        dt.Rows.InsertAt(drRebate, index + 2);
                        // The rows must be in the table before the barrier is calculated, because
                        // CalBarrier looks up the Barrier row by name. The steps then run from
                        // barrier to greeks, vega, premium, price and delta amounts.
                        CalBarrier(col, optType);
                        CalGreeks("", col, optType);
                        setVega();
                        setPremium("");
                        setPrice("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                    }
                }
                else
                {
                    // The barrier rows already exist here, so only the focused leg's two cells in
                    // them are set or cleared.
                    string col1 = bandedGridView1.Bands[col].Columns[0].FieldName;
                    string col2 = bandedGridView1.Bands[col].Columns[1].FieldName;
                    if (ioIndex >= 0)
                    {
                        drDirect[0][col1] = dirs[ioIndex];
                        drDirect = dt.Select("name='Barrier'");
                        drDirect[0][col1] = "7.1234";
                        drDirect[0][col2] = "ATMF";
                        drDirect = dt.Select("name='Rebate'");
                        drDirect[0][col1] = "0.00";
                        CalBarrier(col, optType);
                        CalGreeks("", col, optType);
                        setVega();
                        setPremium("");
                        setPrice("");
                        setAllDeltaAmountByDeltaAndNotional(true);

                        // Field names are only added when they are not already listed, so choosing
                        // a knock type again on the same leg adds no second entry.
                        if (dicEditInt.ContainsKey(colBarrier))
                        {
                            if (dicEditInt[colBarrier].IndexOf(col1) < 0)
                            {
                                dicEditInt[colBarrier].Add(col1);
                            }
                            if (dicEditInt[colBarrier].IndexOf(col2) < 0)
                            {
                                dicEditInt[colBarrier].Add(col2);
                            }
                        }
                        if (dicEditInt.ContainsKey(colBarrierDirect))
                        {
                            if (dicEditInt[colBarrierDirect].IndexOf(col1) < 0)
                            {
                                dicEditInt[colBarrierDirect].Add(col1);
                            }
                        }
                        if (dicEditInt.ContainsKey(colRebate))
                        {
                            if (dicEditInt[colRebate].IndexOf(col1) < 0)
                            {
                                dicEditInt[colRebate].Add(col1);
                            }
                        }
                    }
                    else
                    {
                        // A plain type on a leg does not remove the rows while another leg still
                        // has a knock type. Only this leg's cells are blanked, and its columns are
                        // taken out of the three lists.
                        drDirect[0][col1] = "";
                        drDirect = dt.Select("name='Barrier'");
                        drDirect[0][col1] = "";
                        drDirect[0][col2] = "";
                        drDirect = dt.Select("name='Rebate'");
                        drDirect[0][col1] = "";
                        if (dicEditInt.ContainsKey(colBarrier))
                        {
                            dicEditInt[colBarrier].Remove(col1);
                            dicEditInt[colBarrier].Remove(col2);
                        }
                        if (dicEditInt.ContainsKey(colBarrierDirect))
                        {
                            dicEditInt[colBarrierDirect].Remove(col1);
                        }
                        if (dicEditInt.ContainsKey(colRebate))
                        {
                            dicEditInt[colRebate].Remove(col1);
                        }
                    }
                }
            }
            else
            {
                // No leg has a knock type any more. If the barrier rows were never added there is
                // nothing to undo, so the method returns before the refresh and the UIValueChanged
                // call below.
                DataRow[] drs = dt.Select("name='Barrier Dir'");
                if (drs == null || drs.Length == 0)
                {
                    return;
                }
                else
                {
                    // All three rows are removed together. This relies on Barrier and Rebate being
                    // present whenever Barrier Dir is, since each drs[0] below needs a match.
                    dt.Rows.Remove(drs[0]);
                    drs = dt.Select("name='Barrier'");
                    dt.Rows.Remove(drs[0]);
                    drs = dt.Select("name='Rebate'");
                    dt.Rows.Remove(drs[0]);
                }
                // The column lists are emptied but kept in dicEditInt, so a later knock type
                // refills the same list objects.
                if (dicEditInt.ContainsKey(colBarrier))
                {
                    dicEditInt[colBarrier].Clear();
                }
                if (dicEditInt.ContainsKey(colBarrierDirect))
                {
                    dicEditInt[colBarrierDirect].Clear();
                }
                if (dicEditInt.ContainsKey(colRebate))
                {
                    dicEditInt[colRebate].Clear();
                }
            }
            tableChange = false;
            UIValueChanged?.Invoke(getPayoffPo());
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// Recalculates the barrier of one leg band. It collects the rows setBarrier needs by name
        /// and passes them on with the band. The two deposit rows are named from the currencies of
        /// SelectPair, so "USD/CNY" selects 'USD Depo%' and 'CNY Depo%'.
        /// </summary>
        private void CalBarrier(int band, string optType)
        {
            // SelectPair must contain '/', or the [1] index fails.
            string sPair = SelectPair.Split('/')[0];
            string sCurr = SelectPair.Split('/')[1];
            DataRow[] drs = dt.Select($"name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'" +
                $"or name='{sPair} Depo%' or name='{sCurr} Depo%' or name='Vol %' or name='Vol Spread %' or name='Barrier' " +
                $"or name='Type'");
            setBarrier(drs, band, "", optType);
        }

        /// <summary>
        /// Rebuilds the grid for an option type and a leg count. The columns are set up first, then
        /// the table that binds to them, and then listeners get the new payoff.
        /// </summary>
        private void loadUI(string name, int leg)
        {
            // The guard stays on until the notification has run, so the edits made while loading
            // do not reach ricobType_EditValueChanged.
            LoadStatus = true;
            setBandedGridColumn(leg);
            setDataTable(leg, name);
            if (UIValueChanged != null)
            {
                UIValueChanged(getPayoffPo());
            }
            LoadStatus = false;
        }

        /// <summary>
        /// Shows or hides the loading overlay on the grid. It can be called from a worker thread,
        /// because it calls itself again through Invoke on the UI thread. A status of true means
        /// loading is done and hides the overlay, and false shows it.
        /// </summary>
        private void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.SimpleBool(this.setUIStatus), new object[] { status });
            }
            else
            {
                if (status == true)
                {
                    loading.Hide();
                }
                else
                {
                    loading.Show(gridControl1);
                }
            }
        }

        /// <summary>
        /// Changing the currency pair rebuilds the whole grid with the current option type and leg
        /// count, because the deposit rows and rates depend on the pair.
        /// </summary>
        private void ricobPair_EditValueChanged(object sender, EventArgs e)
        {
            string pair = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            SelectPair = pair;
            loadUI(OptionType, legNum);
        }

        /// <summary>
        /// Fills the currency and premium-currency combos with the same list, in the order given,
        /// after clearing both.
        /// </summary>
        private void setComboxCurrency(string[] strs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setCombox(this.setComboxCurrency), new object[] { strs });
            }
            else
            {
                ricobCurrency.Items.Clear();
                ricobPremium.Items.Clear();
                foreach (string currency in strs)
                {
                    ricobCurrency.Items.Add(currency);
                    ricobPremium.Items.Add(currency);
                }
            }
        }

        /// <summary>
        /// Fills the pair combo and chooses the default pair. An empty list leaves SelectPair as
        /// "".
        /// </summary>
        private void setComboxPair(List<FxoPair> pairs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setList(this.setComboxPair), new object[] { pairs });
            }
            else
            {
                ricobPair.Items.Clear();
                // The first pair is the default, but "USD/CNY" is chosen instead if it is in the
                // list. For example, ["EUR/USD", "USD/CNY"] selects "USD/CNY".
                SelectPair = pairs.Count > 0 ? pairs[0].Pair : "";
                foreach (FxoPair pair in pairs)
                {
                    if (pair.Pair == "USD/CNY") SelectPair = pair.Pair;
                    ricobPair.Items.Add(pair.Pair);
                }
            }
        }

        /// <summary>
        /// Moving to another row or column locks the cell that a click unlocked.
        /// </summary>
        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }

        private void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }

        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }

        /// <summary>
        /// The column unlocked by the last BeginEditing. EndEditing locks this column even when
        /// focus has already moved to another one.
        /// </summary>
        private GridColumn editingColumn = null;
        /// <summary>
        /// Unlocks the focused column on a click, but only when isEditBool allows that cell. It
        /// needs a selected row and at least one band besides band 0.
        /// </summary>
        private void BeginEditing()
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                if (bandedGridView1.Bands != null && bandedGridView1.Bands.Count > 1)
                {
                    GridColumn CurrentColumn = bandedGridView1.FocusedColumn;
                    var band = bandedGridView1.Bands[1];
                    if (CurrentColumn != null)
                    {
                        int rowhandle = bandedGridView1.GetSelectedRows()[0];
                        // The grid row handle is turned into a row index in dt and kept in
                        // rowHandle, which isEditBool is passed.
                        rowhandle = bandedGridView1.GetDataSourceRowIndex(rowhandle);
                        rowHandle = rowhandle;
                        if (isEditBool(rowHandle, CurrentColumn))
                        {
                            CurrentColumn.OptionsColumn.AllowEdit = true;
                            editingColumn = CurrentColumn;
                            bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Locks the column again if it is one of the first two columns of any band from index 1
        /// on. It then turns off focused-cell highlighting and redraws the cell.
        /// </summary>
        private void EndEditing()
        {
            // The stored editingColumn is used first, because by the time the focus events fire,
            // the focused column may already be the new one.
            GridColumn CurrentColumn = editingColumn ?? bandedGridView1.FocusedColumn;
            if (bandedGridView1.Bands != null && bandedGridView1.Bands.Count > 1)
            {
                if (bandedGridView1.GetSelectedRows().Length > 0)
                {
                    int nBands = bandedGridView1.Bands.Count;
                    for (int i = 1; i < nBands; i++)
                    {
                        DevExpress.XtraGrid.Views.BandedGrid.GridBand band = bandedGridView1.Bands[i];
                        if (CurrentColumn != null && (CurrentColumn == band.Columns[0] || CurrentColumn == band.Columns[1]))
                        {
                            CurrentColumn.OptionsColumn.AllowEdit = false;
                            editingColumn = null;
                            bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;

                            int rowhandle = bandedGridView1.GetSelectedRows()[0];
                            rowhandle = bandedGridView1.GetDataSourceRowIndex(rowhandle);
                            rowHandle = rowhandle;
                            bandedGridView1.RefreshRowCell(rowHandle, CurrentColumn);
                            rowHandle = -1; //恢复到初始状态
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Reloads the market data of the selected row when its refresh button is pressed. The
        /// Spot, Vol and Forward rows each rerun their own part of the pricing chain. A row with
        /// any other name changes nothing.
        /// </summary>
        private void riBtnRefresh_Click(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                // LoadStatus is raised for the whole refresh, so the type handler ignores the cell
                // edits made here.
                LoadStatus = true;
                int rowhandle = bandedGridView1.GetSelectedRows()[0];
                rowhandle = bandedGridView1.GetDataSourceRowIndex(rowhandle);
                string name = dt.Rows[rowhandle]["Name"].ToString();
                int bandCount = bandedGridView1.Bands.Count;
                // A Spot refresh sets the quote side to Mid. It caches the pair's mid price for
                // every leg band under the key band name plus row name, and stamps the Pricing
                // Date row with the current local date and time.
                if (name == colSpot)
                {
                    PricPo midPrice = getMidPric(SelectPair);
                    dt.Rows[rowhandle]["Leg0"] = "Mid";
                    for (int i = 2; i < bandCount; i++)
                    {
                        string band = bandedGridView1.Bands[i].Name;
                        addPricPo(band+name, midPrice);
                    }

                    setFullMidChanged(name, "Mid");

                    DataRow[] drLeg0s = dt.Select("name ='Pricing Date'");
                    if (drLeg0s != null && drLeg0s.Count() > 0)
                    {
                        drLeg0s[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                        drLeg0s[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
                    }
                    // A new spot affects strikes, barriers and vols, so these are recomputed
                    // before greeks, vega, price, premium and delta amounts, which use them.
                    setAllStrike();
                    setAllBarrier();
                    setAllVol();
                    setGreeks("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    // Removing Spot and Pricing Date from dicCellChanged drops their marks as
                    // changed cells, now that they hold fresh values.
                    if (dicCellChanged != null && dicCellChanged.Count > 0)
                    {
                        if (dicCellChanged.ContainsKey(colSpot)) { dicCellChanged.Remove(colSpot); }
                        if (dicCellChanged.ContainsKey(colPricingDate)) dicCellChanged.Remove(colPricingDate);
                    }

                    gridControl1.RefreshDataSource();
                    UIValueChanged?.Invoke(getPayoffPo());
                }
                else if (name == colVol)
                {
                    // A Vol refresh starts the chain at the vols, then clears the changed marks of
                    // the Vol and Vol Spread rows.
                    setAllVol();
                    setGreeks("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);

                    if (dicCellChanged != null && dicCellChanged.Count > 0)
                    {
                        if (dicCellChanged.ContainsKey(colVolSpreed)) { dicCellChanged.Remove(colVolSpreed); }
                        if (dicCellChanged.ContainsKey(colVol)) { dicCellChanged.Remove(colVol); }
                    }

                    gridControl1.RefreshDataSource();
                    UIValueChanged?.Invoke(getPayoffPo());
                }
                else if (name == colForward)
                {
                    // A Forward refresh sets the Points row and both currency deposit rows to Mid,
                    // then reloads rates. Forwards are worked out from those rates, and points
                    // from the forwards.
                    string sPair = SelectPair.Split('/')[0];
                    string sCurr = SelectPair.Split('/')[1];
                    DataRow[] drs = dt.Select($"name='{colPoints}' or name ='{sPair + colDepo}' or name ='{sCurr + colDepo}'");
                    foreach (DataRow dr in drs)
                    {
                        dr["Leg0"] = "Mid";
                    }

                    DataRow[] drsSpot = dt.Select($"name='{colSpot}'");
                    // The Spot row's quote side is passed on to setForwordType.
                    setForwordType(colSpot, drsSpot[0]["Leg0"]?.ToString() ?? "");

                    setRefreshRdRf();
                    setAllForwardByRdRf();
                    setAllPointsdByForward();

                    setPrice("");
                    setPremium("");

                    if (dicCellChanged != null && dicCellChanged.Count > 0)
                    {
                        if (dicCellChanged.ContainsKey(colPoints)) { dicCellChanged.Remove(colPoints); }
                        if (dicCellChanged.ContainsKey(colForward)) { dicCellChanged.Remove(colForward); }
                        if (dicCellChanged.ContainsKey(sPair + colDepo)) { dicCellChanged.Remove(sPair + colDepo); }
                        if (dicCellChanged.ContainsKey(sCurr + colDepo)) { dicCellChanged.Remove(sCurr + colDepo); }
                    }

                    gridControl1.RefreshDataSource();
                    UIValueChanged?.Invoke(getPayoffPo());
                }

                LoadStatus = false;
            }
        }

        /// <summary>
        /// Recomputes the barrier of every knock leg. The band index starts at 2 and steps with
        /// legs, so legs [0, 2, 1] call CalBarrier for bands 3 and 4 only.
        /// </summary>
        private void setAllBarrier()
        {
            int band = 2;
            foreach(int leg in legs)
            {
                if(leg > 0)
                {
                    CalBarrier(band, "");
                }
                band++;
            }
        }

        /// <summary>
        /// Loads the two deposit rates for the current pair and the expiry tenor, and writes them
        /// into every leg band.
        /// </summary>
        private void setRefreshRdRf()
        {
            DataRow[] ts = dt.Select("name ='Expire Date'");
            // The tenor is read from band 1's second column of the Expire Date row, and every '/'
            // is stripped before getRdRf gets it.
            string tenor = ts[0][bandedGridView1.Bands[1].Columns[1].FieldName]?.ToString() ?? "";
            InterestRate ir = getRdRf(SelectPair, tenor.Replace("/", ""));
            string sPair = SelectPair.Split('/')[0];
            string sCurr = SelectPair.Split('/')[1];
            DataRow[] drs = dt.Select($"name = '{sPair}{colDepo}' or name='{sCurr}{colDepo}'");
            int nBands = bandedGridView1.Bands.Count;
            // Rf belongs to the base currency and Rd to the quote currency. For "USD/CNY", USD
            // Depo gets Rf and CNY Depo gets Rd. Each rate is cached with bid, mid and ask all
            // equal.
            PricPo pricR = new PricPo() { Bid = ir.Rf, Mid = ir.Rf, Ask = ir.Rf };
            PricPo pricD = new PricPo() { Bid = ir.Rd, Mid = ir.Rd, Ask = ir.Rd };
            // For each leg band, both rates are cached under band name plus row name, and written
            // to the band's first column with four decimal places.
            for (int i = 2; i < nBands; i++)
            {
                string band = bandedGridView1.Bands[i].Name;
                addPricPo(band + sPair + colDepo, pricR);
                addPricPo(band + sCurr + colDepo, pricD);
                GridColumn column1 = bandedGridView1.Bands[i].Columns[0];
                GridColumn column2 = bandedGridView1.Bands[i].Columns[1];
                foreach (DataRow dr in drs)
                {
                    string name = dr["name"]?.ToString() ?? "";
                    if (name == sPair + colDepo)
                    {
                        dr[column1.FieldName] = toFormat(ir.Rf, 4);
                    }
                    else if (name == sCurr + colDepo)
                    {
                        dr[column1.FieldName] = toFormat(ir.Rd, 4);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the value date for a tenor by moving on from DBTime with the service's date rule
        /// for ccy. The result is written as yyyy/MM/dd.
        /// </summary>
        private string calValueDate(string tenor, string ccy)
        {
            string dateStr = "";
            DateTime valueDate = DBTime;
            int date = 0;
            // AdvanceDateSimple takes the start date as the eight-digit number yyyyMMdd. A
            // currency code written with '.' is passed with '/' instead.
            int.TryParse(valueDate.ToString("yyyyMMdd"), out date);
            valueDate = IFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), date, tenor);
            dateStr = valueDate.ToString("yyyy/MM/dd");
            return dateStr;
        }

        /// <summary>
        /// Returns the default vol surface short name for a pair, or "" when the service has none.
        /// In both cases the vol surface combo is refilled from dicVolsurface if the pair is cached
        /// there.
        /// </summary>
        private string getVolSurface(string pair)
        {
            Ats.Model.DX.DxVolsurface dx = IFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (dx != null)
            {
                if (dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(dicVolsurface[pair]);
                }
                return dx.VolsurfaceShortname;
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

        /// <summary>
        /// Lists the short names of the given vol surfaces in the combo, in list order. It runs on
        /// the UI thread through Invoke when needed.
        /// </summary>
        private void setComboxVolSurface(List<Ats.Model.DX.DxVolsurface> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxVolSurface(this.setComboxVolSurface), new object[] { list });
            }
            else
            {
                ricobVolSurface.Items.Clear();
                foreach (Ats.Model.DX.DxVolsurface dx in list)
                    ricobVolSurface.Items.Add(dx.VolsurfaceShortname);
            }
        }

        /// <summary>
        /// Draws the group row captions from the GroupName value of the rows in each group.
        /// </summary>
        private void bandedGridView1_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info != null)
            {
                string groupName = info.EditValue.ToString();
                
                // Group values 0 to 4 each get a caption. Any other value keeps the grid's default
                // group text.
                switch (groupName)
                {
                    case "0":
                        info.GroupText = "Basis";
                        break;
                    case "1":
                        info.GroupText = "Market Data";
                        break;
                    case "2":
                        info.GroupText = "Spread Data";
                        break;
                    case "3":
                        info.GroupText = "Greeks";
                        break;
                    case "4":
                        info.GroupText = "Result";
                        break;
                }
            }
        }

        /// <summary>
        /// Finds a leg band by name and returns its band index. Only bands from index 2 on are
        /// searched, and -1 means no leg has that name.
        /// </summary>
        private int GetTargetLegIndex(string legName)
        {
            int targetIndex = -1;
            string name = "";
            for (int i = 2; i < bandedGridView1.Bands.Count; i++)
            {
                name = bandedGridView1.Bands[i].Name;
                if (name == legName)
                {
                    targetIndex = i;
                    break;
                }
            }
            return targetIndex;
        }

        /// <summary>
        /// Like GetTargetLegIndex, but returns the column at the given index inside the matching
        /// leg band. It returns null when no leg band has that name.
        /// </summary>
        private GridColumn GetTargetLegColumn(string legName, int index)
        {
            GridColumn column = null;
            string name = "";
            for (int i = 2; i < bandedGridView1.Bands.Count; i++)
            {
                name = bandedGridView1.Bands[i].Name;
                if (name == legName)
                {
                    column = bandedGridView1.Bands[i].Columns[index];
                    break;
                }
            }
            return column;
        }
    }
}
