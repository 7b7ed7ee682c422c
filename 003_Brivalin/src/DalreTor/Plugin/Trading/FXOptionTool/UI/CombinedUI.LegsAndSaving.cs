/*
 * Manages the leg columns of the combined option grid and turns its contents into saved modules or
 * a published product. Rows of the shared table dt are option fields, identified by their name
 * column. Band 0 holds the Name columns, band 1 is the combined column pair, and every later band
 * is one leg with a Leg/NGridColumn pair. Adding a leg seeds defaults, registers editable cells in
 * dicEditInt and reruns the pricing chain. Loading a CombinedPo rebuilds dt, the band-keyed price
 * map and the edit map. Save and publish read the same rows into OptionConfigs or
 * PublisherSymbolPo, then raise ModuleKey.
 */
#region Using Directives

using Brivalin.Common;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;

#endregion Using Directives

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// 定价算法
    /// </summary>
    public partial class CombinedUI : BasePricingUI
    {
        /// <summary>
        /// 列组上添加一列,所有字段重新设置
        /// </summary>
        private void addDataTableColumn()
        {
            // Does nothing when no band is selected. The new leg's band is expected at selectBand
            // + 1, directly after the selected one. Its Name becomes the prefix for this leg's
            // price keys.
            if (selectGridBand == null) return;
            int selectBand = bandedGridView1.Bands.IndexOf(selectGridBand);
            DevExpress.XtraGrid.Columns.GridColumn GridColumn_Leg0 = selectGridBand.Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn Gridcolumns_new = bandedGridView1.Bands[selectBand + 1].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn Gridcolumns_new1 = bandedGridView1.Bands[selectBand + 1].Columns[1];
            // A result of 0 is treated as unset and replaced by 5, and that count is used for
            // every value formatted below.
            int decimalPlaces = this.IFxoPricingToolBLLService.getDps(SelectPair);
            if (decimalPlaces == 0) decimalPlaces = 5;
            int index = dt.Columns.IndexOf(GridColumn_Leg0.FieldName);
            // The new leg gets two string columns named from ColumnIndex; for example, ColumnIndex
            // 3 gives Leg3 and NGridColumn3. They are added before any row is filled because the
            // assignments below index rows by these names. ColumnIndex must not match an existing
            // leg, since DataColumnCollection.Add rejects a duplicate name.
            string colID = "Leg" + ColumnIndex;
            DataColumn col = new DataColumn();
            col.Caption = colID;
            col.ColumnName = colID;
            col.DataType = typeof(string);
            string column_new = "NGridColumn" + ColumnIndex;
            DataColumn col_1 = new DataColumn();
            col_1.Caption = column_new;
            col_1.ColumnName = column_new;
            col_1.DataType = typeof(string);
            dt.Columns.Add(col);
            dt.Columns.Add(col_1);

            #region 赋初始值

            #region 计算到期日

            // The default expiry is the 6M tenor, resolved from the pair's left currency. The same
            // date fills the second expiry cell and is used for the rate lookup.
            string expirDate = CalExperityDate(SelectPair.Split('/')[0], "6M");

            #endregion 计算到期日

            #region RdRf

            // Band 1 is the combined band. For each row, its first cell tells whether the grid
            // shows Mid or Bid/Ask, and the new leg copies that choice.
            DevExpress.XtraGrid.Columns.GridColumn leg0Cell = bandedGridView1.Bands[1].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn leg1Cell = bandedGridView1.Bands[1].Columns[1];

            PricPo pricpo = null;
            string leftName = SelectPair.Split('/')[0];
            string rightName = SelectPair.Split('/')[1];
            int bandnum = bandedGridView1.Bands.Count;
            InterestRate interestRate = getRdRf(SelectPair, expirDate);
            string GroupName = bandedGridView1.Bands[(selectBand + 1)].Name; //增加组名

            // Rates are stored with Mid, Bid and Ask all equal. Rf is keyed by the left currency
            // and Rd by the right, each as group name + currency + colDepo. For example, band name
            // b3 and pair EUR/USD give b3 + EUR + colDepo for Rf.
            var rfPrice = new PricPo() { Mid = interestRate.Rf, Bid = interestRate.Rf, Ask = interestRate.Rf };
            var rdPrice = new PricPo() { Mid = interestRate.Rd, Bid = interestRate.Rd, Ask = interestRate.Rd };
            addPricPo(GroupName + leftName + colDepo, rfPrice);
            addPricPo(GroupName + rightName + colDepo, rdPrice);

            #endregion RdRf

            // Fills the new leg row by row, keyed on the row's name. Spot and deposit rows show a
            // single Mid value when band 1 says Mid; otherwise they show Bid and Ask joined by a
            // slash. Each editable cell's column name is appended to the dicEditInt list for its
            // row kind, so those lists must already exist for every row kind used here.
            foreach (DataRow dr in dt.Rows)
            {
                // A DBNull name reads as an empty string and matches no case.
                string name = dr["name"]?.ToString() ?? "";
                switch (name)
                {
                    case colPair: dr[colID] = SelectPair; break;
                    case colSpot:
                        pricpo = getMidPric(SelectPair);
                        if ((dr[leg0Cell.FieldName]?.ToString() ?? "") == "Mid") dr[colID] = toStr(pricpo.Mid, decimalPlaces);
                        else dr[colID] = toStr(pricpo.Bid, decimalPlaces) + "/" + toStr(pricpo.Ask, decimalPlaces);
                        // The spot price is also stored under this band's group name, so the
                        // recalculation below finds a spot for the new leg.
                        addPricPo(GroupName + colSpot, pricpo);
                        dicEditInt[colSpot].Add(col.ColumnName);
                        break;
                    case colSpotDate: dr[colID] = SpotDate_Pair; break;
                    // Default leg values: European Plain Vanilla and 6M expiry. Direction is a Buy
                    // by the customer type in the left currency, and call/put is a Call on the
                    // currency copied from band 1. The strike is ATMF with its first cell blank.
                    // The notional is 1,000,000, formatted with the N specifier, e.g. 1,000,000.00
                    // in an en-US culture, with its currency cell copied from band 1.
                    case colType: dr[colID] = "European"; dr[column_new] = "Plain Vanilla"; dicEditInt[name].Add(column_new); break;
                    case colExpireDate: dr[colID] = "6M"; dr[column_new] = expirDate; dicEditInt[colExpireDate].Add(col.ColumnName); dicEditInt[colExpireDate].Add(column_new); break;
                    case colDirection: dr[colID] = CustomerType + " Buy"; dr[column_new] = leftName; dicEditInt[colDirection].Add(col.ColumnName); break;
                    case colCallPut: dr[colID] = dr[leg0Cell.FieldName]; dr[column_new] = "Call"; dicEditInt[colCallPut].Add(column_new); break;
                    case colStrike: dr[colID] = ""; dr[column_new] = "ATMF"; dicEditInt[colStrike].Add(col.ColumnName); dicEditInt[colStrike].Add(column_new); break;
                    case colNotional: dr[colID] = dr[leg0Cell.FieldName]; dr[column_new] = string.Format("{0:N}", 1000000); dicEditInt[colNotional].Add(column_new); break;
                    case colVolSurface: dr[colID] = getVolSurface(SelectPair); break;
                }
                // Deposit rows are matched by substring. A name containing the left currency gets
                // Rf and is made editable. Otherwise, a name containing the right currency gets
                // Rd, which stays read-only for this leg. A name containing both currencies takes
                // the left branch.
                if (name.Contains(colDepo))
                {
                    if (name.Contains(leftName))
                    {
                        if ((dr[leg0Cell.FieldName]?.ToString() ?? "") == "Mid") dr[colID] = toStr(rfPrice.Mid, decimalPlaces);
                        else dr[colID] = toStr(rfPrice.Bid, decimalPlaces) + "/" + toStr(rfPrice.Ask, decimalPlaces);
                        dicEditInt[colDepo].Add(col.ColumnName);
                    }
                    else if (name.Contains(rightName))
                    {
                        if ((dr[leg0Cell.FieldName]?.ToString() ?? "") == "Mid") dr[colID] = toStr(rdPrice.Mid, decimalPlaces);
                        else dr[colID] = toStr(rdPrice.Bid, decimalPlaces) + "/" + toStr(rdPrice.Ask, decimalPlaces);
                    }
                }
            }
            // Vol, vol spread, vega and delta get no value here; they are only made editable and
            // are filled by the recalculation below.
            dicEditInt[colVol].Add(col.ColumnName);
            dicEditInt[colVol].Add(column_new);
            dicEditInt[colVolSpreed].Add(col.ColumnName);
            dicEditInt[colVega].Add(col.ColumnName);
            dicEditInt[colDelta].Add(col.ColumnName);
            // After the edit map changes, pricing runs for the new band in this order: forward
            // from rates, points from forward, strike, vol and Greeks. Vega, price and premium
            // then run for the grid, and the delta amount comes last. Keep the order, since the
            // forward is set before the points derived from it, and the strike before the vol.
            ChanagedColumnEdit();
            setForwardByRdRf(selectBand + 1);
            setPointsdByForward(selectBand + 1);
            setStrike(selectBand + 1, null);
            setVol(double.NaN, "", selectBand + 1);
            CalGreeks("", selectBand + 1, "");
            setVega();
            setPrice("");
            setPremium("");
            setDeltaAmountByDeltaAndNotional(selectBand + 1, true);

            #endregion 赋初始值
        }

        /// <summary>
        /// 重新命名列组名
        /// </summary>
        private void RegroupBanded()
        {
            // Captions are renumbered from band 2 onward, leaving bands 0 and 1 alone; with five
            // bands, bands 2, 3 and 4 become Leg1, Leg2 and Leg3. Only Caption changes. Band Name,
            // which keys prices, and column field names keep their values.
            int bandnum = bandedGridView1.Bands.Count;
            for (int i = 1, j = 2; j < bandnum; j++, i++)
            {
                string i_String = "Leg" + i;
                GridBand gb = bandedGridView1.Bands[j];
                gb.Caption = i_String;
            }
        }

        /// <summary>
        /// 设置combined来源的表格内容
        /// </summary>
        /// <param name="cp"></param>
        private void setOptionToCombined(CombinedPo cp)
        {
            // Loading starts with an empty cell-change map. Pair, leg count and spot date are
            // taken from the CombinedPo before the grid is rebuilt.
            dicCellChanged = new Dictionary<string, List<string>>();
            #region MyRegion

            SelectPair = cp.selctPair;
            setComboxCurrency(SelectPair.Split('/'));
            int count = cp.dt.Columns.Count;
            legNum = cp.legNum;
            string field = SelectPair.Split('/')[0];
            SpotDate_Pair = calValueDate("SPOT", field);
            // Leg count from the column count: drop the last column, pair up the rest, and
            // subtract the Name pair. Seven columns (Name, Name1, two Leg/NGridColumn pairs,
            // GroupName) give (7 - 1) / 2 - 1 = 2. Five columns give 1; such a table is widened by
            // addSumColumn to the seven-column layout and counted as 2.
            count = (count - 1) / 2 - 1;
            if (count == 1)
            {
                count = 2;
                dt = addSumColumn(cp.dt);
            }
            else dt = cp.dt;

            // setDicPrice and setEditColum read band names and field names from bandedGridView1,
            // so the bands must be created first.
            setBandedGridColumn(count);                 //创建表格标题

            dicPricPo = setDicPrice(cp.dicPricPo);      //设置价格，未设置的用之前的价格

            dicVega = cp.dicVega;

            // setEditColum adds its keys with Dictionary.Add, so dicEditInt must not already hold
            // them when it runs.
            setDefaultEditColumn();

            setEditColum(count);

            ChanagedColumnEdit();

            // Sums are computed before dt is bound. The payoff is then pushed to UIValueChanged
            // listeners, if any are attached.
            setSumPrice();
            setSumPremium();

            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();

            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            this.bandedGridView1.ExpandAllGroups();

            #endregion MyRegion
        }

        /// <summary>
        /// 按列组设置价格字典
        /// </summary>
        private Dictionary<string, PricPo> setDicPrice(Dictionary<string, PricPo> dicPricPo)
        {
            // Spot, points, forward and deposit prices become per leg. Each band from index 2 gets
            // its own entry keyed by band Name + key; band names b2 and b3 turn colSpot into b2 +
            // colSpot and b3 + colSpot. Other keys are copied once, unprefixed. With fewer than
            // three bands the result is empty. Band names must differ, since Add throws on a
            // repeated key.
            Dictionary<string, PricPo> dic = new Dictionary<string, PricPo>();
            int bandnum = bandedGridView1.Bands.Count;
            for (int i = 2; i < bandnum; i++)
            {
                string GroupName = bandedGridView1.Bands[i].Name;
                foreach (string key in dicPricPo.Keys)
                {
                    if (key == colSpot || key == colPoints || key == colForward || key.Contains(colDepo))
                        dic.Add(GroupName + key, dicPricPo[key]);
                    else if (!dic.ContainsKey(key)) dic.Add(key, dicPricPo[key]);
                }
            }
            return dic;
        }

        /// <summary>
        /// 添加sum列
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private DataTable addSumColumn(DataTable dt)
        {
            // Turns a single-option table into the two-leg layout. Leg0/NGridColumn0 become the
            // combined pair and Leg1/NGridColumn1 carry the original option. The lowercase name
            // lookup finds the Name column because DataTable column lookup falls back to a
            // case-insensitive match.
            DataTable dtNew = new DataTable();
            dtNew.Columns.Add("Name", typeof(string));
            dtNew.Columns.Add("Name1", typeof(string));

            dtNew.Columns.Add("Leg0", typeof(string));
            dtNew.Columns.Add("NGridColumn0", typeof(string));
            dtNew.Columns.Add("Leg1", typeof(string));
            dtNew.Columns.Add("NGridColumn1", typeof(string));
            dtNew.Columns.Add("GroupName", typeof(string));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dtNew.NewRow();
                DataRow oldDr = dt.Rows[i];
                string name = oldDr["name"]?.ToString() ?? "";
                #region new MyRegion
                dr["Name"] = oldDr["Name"];
                dr["Name1"] = oldDr["Name1"];
                // Each row kind decides what the combined pair shows and where the option's values
                // go. Market values (spot, points, forward, deposits) move from the old
                // NGridColumn0 into Leg1, so the option's second cell becomes its first. Expiry,
                // vol and vol spread leave Leg0 blank. Type marks the combined cell as Combined,
                // and Strike puts colForward there.
                switch (name)
                {
                    case colPricingDate:// Pricing Date
                        dr["Leg0"] = oldDr["Leg0"];
                        dr["NGridColumn0"] = oldDr["NGridColumn0"];
                        dr["Leg1"] = "";
                        dr["NGridColumn1"] = "";
                        break;
                    case colPair: //// Pair
                        dr["Leg0"] = oldDr["Leg0"];
                        dr["NGridColumn0"] = "";
                        dr["Leg1"] = oldDr["Leg0"];
                        dr["NGridColumn1"] = "";
                        break;
                    case colSpotDate: // Spot Date
                        dr["Leg0"] = oldDr["Leg0"];
                        dr["NGridColumn0"] = "";
                        dr["Leg1"] = oldDr["Leg0"];
                        dr["NGridColumn1"] = "";
                        break;
                    case colType: //Type
                        dr["Leg0"] = oldDr["Leg0"];
                        dr["NGridColumn0"] = "Combined";
                        dr["Leg1"] = oldDr["Leg0"];
                        dr["NGridColumn1"] = oldDr["NGridColumn0"];
                        break;
                    case colSpot: //Spot
                        dr["Leg0"] = oldDr["Leg0"];
                        dr["NGridColumn0"] = "";
                        dr["Leg1"] = oldDr["NGridColumn0"];
                        dr["NGridColumn1"] = "";
                        break;
                    case colExpireDate: //Expire Date
                        dr["Leg0"] = "";
                        dr["NGridColumn0"] = "";
                        dr["Leg1"] = oldDr["Leg0"];
                        dr["NGridColumn1"] = oldDr["NGridColumn0"];
                        break;
                    case colDirection: // Direction
                        dr["Leg0"] = "";
                        dr["NGridColumn0"] = oldDr["NGridColumn0"];
                        dr["Leg1"] = oldDr["Leg0"];
                        dr["NGridColumn1"] = oldDr["NGridColumn0"];
                        break;
                    case colCallPut: //Call/Put
                        dr["Leg0"] = oldDr["Leg0"];
                        dr["NGridColumn0"] = "";
                        dr["Leg1"] = oldDr["Leg0"];
                        dr["NGridColumn1"] = oldDr["NGridColumn0"];
                        break;
                    case colStrike: //Strike
                        dr["Leg0"] = "";
                        dr["NGridColumn0"] = colForward;
                        dr["Leg1"] = oldDr["Leg0"];
                        dr["NGridColumn1"] = oldDr["NGridColumn0"];
                        break;
                    case colNotional:
                        dr["Leg0"] = oldDr["Leg0"];
                        dr["NGridColumn0"] = "";
                        dr["Leg1"] = oldDr["Leg0"];
                        dr["NGridColumn1"] = oldDr["NGridColumn0"];
                        break;
                    // The model row fills only the Leg cells; both NGridColumn cells stay DBNull.
                    case "model":
                        dr["Leg0"] = oldDr["Leg0"];
                        dr["Leg1"] = oldDr["Leg0"];
                        break;
                    case colPoints:
                    case colForward:
                        dr["Leg0"] = oldDr["Leg0"];
                        dr["NGridColumn0"] = "";
                        dr["Leg1"] = oldDr["NGridColumn0"];
                        dr["NGridColumn1"] = "";
                        break;
                    case colVolSpreed:
                        dr["Leg0"] = "";
                        dr["NGridColumn0"] = "";
                        dr["Leg1"] = oldDr["Leg0"];
                        dr["NGridColumn1"] = "";
                        break;
                    case colVol:
                        dr["Leg0"] = "";
                        dr["NGridColumn0"] = "";
                        dr["Leg1"] = oldDr["Leg0"];
                        dr["NGridColumn1"] = oldDr["NGridColumn0"];
                        break;
                    case colPrice:
                    case colPremium:
                        dr["Leg0"] = oldDr["Leg0"];
                        dr["NGridColumn0"] = oldDr["NGridColumn0"];
                        dr["Leg1"] = oldDr["Leg0"];
                        dr["NGridColumn1"] = oldDr["NGridColumn0"];
                        break;
                    // Deposit rows move like the other market values. Any other row, including
                    // unlisted names, is copied to both pairs unchanged.
                    default:
                        if (name.Contains(colDepo))
                        {
                            dr["Leg0"] = oldDr["Leg0"];
                            dr["NGridColumn0"] = "";
                            dr["Leg1"] = oldDr["NGridColumn0"];
                            dr["NGridColumn1"] = "";
                        }
                        else
                        {
                            dr["Leg0"] = oldDr["Leg0"];
                            dr["NGridColumn0"] = oldDr["NGridColumn0"];
                            dr["Leg1"] = oldDr["Leg0"];
                            dr["NGridColumn1"] = oldDr["NGridColumn0"];
                        }
                        break;
                }
                #endregion new MyRegion
                dr["GroupName"] = oldDr["GroupName"];
                dtNew.Rows.Add(dr);
            }
            return dtNew;
        }

        /// <summary>
        /// Collects, for every band from 1 onward, the field names of cells the user may edit,
        /// grouped by row kind. Spot, points and left-currency deposits are editable in each band's
        /// first cell.
        /// </summary>
        private void setEditColum(int leg)
        {
            int bandnum = bandedGridView1.Bands.Count;
            List<string> points = new List<string>(), forwards = new List<string>(), typelist = new List<string>();
            string left = SelectPair.Split('/')[0], right = SelectPair.Split('/')[1];
            List<string> spot = new List<string>(), expireDates = new List<string>(),
                 direction = new List<string>(), callput = new List<string>(), strike = new List<string>(), notional = new List<string>(),
                 depo = new List<string>(), vols = new List<string>(), volspreed = new List<string>(), vega = new List<string>(), delta = new List<string>(),
                 barrierType = new List<string>(), barrierDir = new List<string>(), deltaAmount = new List<string>();
            for (int i = 1; i < bandnum; i++)
            {
                DevExpress.XtraGrid.Columns.GridColumn leg0Cell = bandedGridView1.Bands[i].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn leg1Cell = bandedGridView1.Bands[i].Columns[1];
                foreach (DataRow dr in dt.Rows)
                {
                    string name = dr["name"]?.ToString() ?? "";
                    switch (name)
                    {
                        case colSpot:
                            spot.Add(leg0Cell.FieldName);
                            break;

                        case colExpireDate:
                            // Band 1 edits direction and strike in its second cell, and call/put
                            // and notional in its first. It edits no expiry, type, forward, vol,
                            // spread, vega, delta or delta amount. Leg bands take the mirrored
                            // cells and edit both expiry and strike cells.
                            if (i != 1)
                            {
                                expireDates.Add(leg0Cell.FieldName);
                                expireDates.Add(leg1Cell.FieldName);
                            }
                            break;

                        case colDirection:
                            if (i == 1) { direction.Add(leg1Cell.FieldName); }
                            else { direction.Add(leg0Cell.FieldName); }
                            break;

                        case colCallPut:

                            if (i == 1) callput.Add(leg0Cell.FieldName);
                            else callput.Add(leg1Cell.FieldName);
                            break;

                        case colStrike:
                            if (i == 1) strike.Add(leg1Cell.FieldName);
                            else
                            {
                                strike.Add(leg0Cell.FieldName);
                                strike.Add(leg1Cell.FieldName);
                            }
                            break;

                        case colNotional:
                            if (i == 1) notional.Add(leg0Cell.FieldName);
                            else notional.Add(leg1Cell.FieldName);
                            break;

                        case colForward:
                            if (i != 1) forwards.Add(leg0Cell.FieldName);
                            break;

                        case colPoints:
                            points.Add(leg0Cell.FieldName);
                            break;

                        case colType:
                            if (i != 1)
                            {
                                typelist.Add(leg0Cell.FieldName);
                            }
                            break;

                        case colVol:
                            if (i != 1)
                            {
                                vols.Add(leg0Cell.FieldName);
                                vols.Add(leg1Cell.FieldName);
                            }
                            break;

                        case colVolSpreed:
                            if (i != 1)
                                volspreed.Add(leg0Cell.FieldName);
                            break;

                        case colVega:
                            if (i != 1)
                            {
                                vega.Add(leg0Cell.FieldName);
                            }
                            break;

                        case colDelta:
                            if (i != 1)
                            {
                                delta.Add(leg0Cell.FieldName);
                            }
                            break;

                        case colDeltaAmount:
                            if (i != 1) deltaAmount.Add(leg0Cell.FieldName);
                            break;
                    }
                    // Only deposit rows of the left currency are editable, matched by substring of
                    // the row name.
                    if (name.Contains(colDepo))
                    {
                        if (name.Contains(left))
                        {
                            depo.Add(leg0Cell.FieldName);
                        }
                    }
                }
            }
            // dicEditInt is created only when null. Registration uses Dictionary.Add, which throws
            // for a key already present.
            if (dicEditInt == null)
            {
                dicEditInt = new Dictionary<string, List<string>>();
            }
            dicEditInt.Add(colSpot, spot);
            dicEditInt.Add(colExpireDate, expireDates);
            dicEditInt.Add(colDirection, direction);
            dicEditInt.Add(colCallPut, callput);
            dicEditInt.Add(colStrike, strike);
            dicEditInt.Add(colNotional, notional);
            dicEditInt.Add(colVol, vols);
            dicEditInt.Add(colDepo, depo);
            dicEditInt.Add(colVolSpreed, volspreed);
            dicEditInt.Add(colVega, vega);
            dicEditInt.Add(colDelta, delta);
            dicEditInt.Add(colType, typelist);
            dicEditInt.Add(colForward, forwards);
            dicEditInt.Add(colPoints, points);
            dicEditInt.Add(colDeltaAmount, deltaAmount);
        }

        #region 保存
        /// <summary>
        /// In the Custom Combine group, an existing module keyed by the current type short name is
        /// overwritten. When none exists, or in any other group, insetCombined asks the user for a
        /// new name. The lookup runs on the calling thread and the update on a pool thread.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            if (AssetType.FxoGroupShortname == "Custom Combine")
            {
                List<Ats.Model.DX.DxModuleconfig> modulelst = this.IFxoPricingToolBLLService.selectModuleconfig(AssetType.FxoTypeShortname);
                if (modulelst != null && modulelst.Count > 0)
                {
                    Ats.Foundation.Utils.ThreadPoolHelper.QueueUserWorkItem(o =>
                    {
                        // The grid is read and serialized to XML inside the callback, so it is
                        // captured when the work item runs.
                        Ats.Model.DX.DxModuleconfig module = new Ats.Model.DX.DxModuleconfig();
                        OptionConfigs optionconfig = getOptionConfigs();
                        optionconfig.name = AssetType.FxoTypeShortname;
                        string value = Ats.Foundation.Message.MsgHelper.Serializer<OptionConfigs>(optionconfig, Ats.Foundation.Message.Serializer.MsgSerializerType.Xml);
                        module.UserShortname = LocalEnv.UserInfo.UserName;
                        module.Key = AssetType.FxoTypeShortname;
                        module.Pluginid = "FxoPricingTool";
                        module.Value = value;
                        bool opt = this.IFxoPricingToolBLLService.update(module, AssetType.FxoTypeShortname);
                        // Listeners are raised and the success message is shown only when the
                        // service returns true. A false result shows only the failure message.
                        if (opt)
                        {
                            if (ModuleKey != null) ModuleKey();
                            MsgBox.InfoMsgBox("info", new string[] { "Update successfully.", "更新成功。" }, System.Windows.Forms.MessageBoxButtons.OK);
                        }
                        else
                        {
                            MsgBox.InfoMsgBox("info", new string[] { "Update failed.", "更新失败。" }, System.Windows.Forms.MessageBoxButtons.OK);
                        }
                    });
                }
                else
                {
                    insetCombined();
                }
            }
            else
            {
                insetCombined();
            }
        }
        #endregion

        #region publish
        private void Publish_Click(object sender, EventArgs e)
        {
            // Builds the publish request from the grid. Current rules go into optConfig, which is
            // created if missing. Header values come from bands 1 and 0, and each band from 2
            // becomes one Leg. The product dialog is shown modally.
            PublisherSymbolPo psp = new PublisherSymbolPo();
            if (rule != null)
            {
                if (optConfig == null) optConfig = new OptionConfigs();
                optConfig.rules = this.rule;
            }
            psp.OptionConfigs = optConfig;
            // Publishing stops without a message when none of the Pair, Vol Surface or Price rows
            // exists. Pair and vol surface come from band 1's first cell, and the price type from
            // band 0's second.
            DataRow[] rows = dt.Select("name='Pair' or name='Vol Surface' or name='Price'");
            if (rows == null || rows.Length == 0) return;
            foreach (var dr in rows)
            {
                string name = dr["name"]?.ToString() ?? "";
                string field = bandedGridView1.Bands[1].Columns[0].FieldName;
                string field1 = bandedGridView1.Bands[1].Columns[1].FieldName;
                if (colPair == name)
                {
                    psp.Pair = dr[field]?.ToString() ?? "";
                }
                else if (colVolSurface == name)
                {
                    psp.VolSurface = dr[field]?.ToString() ?? "";
                }
                else if (colPrice == name)
                {
                    field1 = bandedGridView1.Bands[0].Columns[1].FieldName;
                    psp.PriceType = dr[field1]?.ToString() ?? "";
                }
            }
            int bandnum = bandedGridView1.Bands.Count;
            // Leg bands start at index 2. For each band, field names its first column and field1
            // its second.
            for (int j = 2; j < bandnum; j++)
            {
                PublisherSymbolPo.Leg leg = new PublisherSymbolPo.Leg();
                string field = bandedGridView1.Bands[j].Columns[0].FieldName;
                string field1 = bandedGridView1.Bands[j].Columns[1].FieldName;
                foreach (DataRow dr in dt.Rows)
                {
                    string name = dr["name"]?.ToString() ?? "";
                    switch (name)
                    {
                        case colType:
                            leg.OptionType = dr[field1]?.ToString() ?? "";
                            break;
                        case colSpot:
                            // Numeric cells use double.TryParse with default styles, which accept
                            // group separators. A notional of 1,000,000.00 parses to 1000000 in an
                            // en-US culture, while an empty or unreadable cell leaves 0.
                            double spotValue = 0;
                            double.TryParse(dr[field]?.ToString() ?? "", out spotValue);
                            leg.Spot = spotValue;
                            break;
                        case colExpireDate:
                            leg.ExpireTenor = dr[field]?.ToString() ?? "";
                            break;
                        case colCallPut:
                            leg.callPutCcy = dr[field]?.ToString() ?? "";
                            leg.CallPut = dr[field1]?.ToString() ?? "";
                            break;
                        case colDirection:
                            leg.Direction = dr[field]?.ToString() ?? "";
                            // directionCcy and notionalCcy belong to the request, not the leg, so
                            // each band overwrites them and the last leg band's values remain.
                            psp.directionCcy = dr[field1]?.ToString() ?? "";
                            break;
                        case colNotional:
                            double tempNotionalValue = 0;
                            double.TryParse(dr[field1]?.ToString() ?? "", out tempNotionalValue);
                            psp.notionalCcy = dr[field]?.ToString() ?? "";
                            leg.Notional = tempNotionalValue;
                            break;
                        case colStrike:
                            leg.Strike = dr[field]?.ToString() ?? "";
                            leg.StrikeType = dr[field1]?.ToString() ?? "";
                            break;
                        case colBarrier:
                            leg.Barrier = dr[field1]?.ToString() ?? "";
                            break;
                        case colBarrierDirect:
                            leg.BarrierDirect = dr[field]?.ToString() ?? "";
                            break;
                        case colRebate:
                            double tempRebateValue = 0;
                            double.TryParse(dr[field]?.ToString() ?? "", out tempRebateValue);
                            leg.Rebate = tempRebateValue;
                            break;
                        case colForward:
                            double tempForwardValue = 0;
                            double.TryParse(dr[field]?.ToString() ?? "", out tempForwardValue);
                            leg.Forward = tempForwardValue;
                            break;
                    }
                }
                psp.Legs.Add(leg);
            }
            NewProductUI npUI = new NewProductUI(psp);
            npUI.ShowDialog();
            // the product it saved is one of the saved modules: listeners reload their list
            if (ModuleKey != null) ModuleKey();
        }
        #endregion
        #region MyRegion
        /// <summary>
        /// The name dialog is shown modally on the calling thread before work is queued; the
        /// callback uses only its result and the entered Key. In type position, ModuleKey names the
        /// dialog class, while ModuleKey() in the callback raises the event of the same name.
        /// </summary>
        private void insetCombined()
        {
            ModuleKey mk = new ModuleKey();
            System.Windows.Forms.DialogResult dr = mk.ShowDialog(this);
            Ats.Foundation.Utils.ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // Module names are unique. Any existing module with the entered key blocks the
                    // save with a rename message and writes nothing. Cancelling the dialog does
                    // nothing.
                    List<Ats.Model.DX.DxModuleconfig> modulelst = this.IFxoPricingToolBLLService.selectModuleconfig(mk.Key);
                    if (modulelst != null && modulelst.Count > 0)
                    {
                        MsgBox.InfoMsgBox("info", new string[] { "Module name is exit,Please rename!.", "该名字已存在，请重新命名！。" }, System.Windows.Forms.MessageBoxButtons.OK);
                    }
                    else
                    {
                        Ats.Model.DX.DxModuleconfig module = new Ats.Model.DX.DxModuleconfig();
                        OptionConfigs optionconfig = getOptionConfigs();
                        optionconfig.name = mk.Key;
                        string value = Ats.Foundation.Message.MsgHelper.Serializer<OptionConfigs>(optionconfig, Ats.Foundation.Message.Serializer.MsgSerializerType.Xml);
                        module.UserShortname = LocalEnv.UserInfo.UserName;
                        module.Key = mk.Key;
                        module.Pluginid = "FxoPricingTool";
                        module.Value = value;
                        bool opt = this.IFxoPricingToolBLLService.insert(module);
                        if (opt)
                        {
                            if (ModuleKey != null) ModuleKey();
                            MsgBox.InfoMsgBox("info", new string[] { "Save successfully.", "保存成功。" }, System.Windows.Forms.MessageBoxButtons.OK);
                        }
                        else
                        {
                            MsgBox.InfoMsgBox("info", new string[] { "Save failed.", "保存失败。" }, System.Windows.Forms.MessageBoxButtons.OK);
                        }
                    }
                }
            });
        }
        #endregion MyRegion

        /// <summary>
        /// Raised after a successful insert or update, and after the publish dialog closes; it
        /// passes no arguments.
        /// </summary>
        public override event Ats.Foundation.Utils.Simple ModuleKey;

        /// <summary>
        /// Builds the model saved as module XML, holding the current rules, shared base data and
        /// one LegConfigs per leg band.
        /// </summary>
        private OptionConfigs getOptionConfigs()
        {
            OptionConfigs optionConfig = new OptionConfigs();
            optionConfig.rules = this.rule;
            BaseDatas bd = new BaseDatas();
            optionConfig.baseDatas = bd;
            string left = SelectPair.Split('/')[0], right = SelectPair.Split('/')[1];
            DevExpress.XtraGrid.Columns.GridColumn leg0Cell = bandedGridView1.Bands[1].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn leg1Cell = bandedGridView1.Bands[1].Columns[1];

            // Pair, type and vol surface are read from band 1's first cell. A row kind missing
            // from dt leaves its BaseDatas field unset.
            DataRow[] rows = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}'", colPair, colType, colVolSurface));
            foreach (var dr in rows)
            {
                string name = dr["name"]?.ToString() ?? "";
                switch (name)
                {
                    case colPair: bd.Pair = dr[leg0Cell.FieldName]?.ToString() ?? ""; break;
                    case colType: bd.Type = dr[leg0Cell.FieldName]?.ToString() ?? ""; break;
                    case colVolSurface: bd.VolSurface = dr[leg0Cell.FieldName]?.ToString() ?? ""; break;
                    default: continue;
                }
            }
            // Legs are keyed by band index, so the first leg is key 2; a grid with four bands
            // saves keys 2 and 3.
            Dictionary<int, LegConfigs> dicLeg = new Dictionary<int, LegConfigs>();
            bd.DicLeg = dicLeg;
            rows = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}' or name='{4}' or name='{5}' or name='{6}' or name='{7}' or name='{8}'", colExpireDate, colCallPut, colStrike,
                                            colDirection, colNotional, colType, colBarrier, colBarrierDirect, colSpot));
            int bandnum = bandedGridView1.Bands.Count;
            for (int i = 2; i < bandnum; i++)
            {
                LegConfigs legConfig = new LegConfigs();
                leg0Cell = bandedGridView1.Bands[i].Columns[0];
                leg1Cell = bandedGridView1.Bands[i].Columns[1];
                foreach (var dr in rows)
                {
                    string name = dr["name"]?.ToString() ?? "";
                    switch (name)
                    {
                        case colType: legConfig.OptionType = dr[leg1Cell.FieldName]?.ToString() ?? ""; break;
                        case colExpireDate: legConfig.ExpireTenor = dr[leg0Cell.FieldName]?.ToString() ?? ""; break;
                        case colCallPut: legConfig.CallPut = dr[leg1Cell.FieldName]?.ToString() ?? ""; legConfig.CallPutCcy = dr[leg0Cell.FieldName]?.ToString() ?? ""; break;
                        case colStrike: legConfig.Strike = dr[leg0Cell.FieldName]?.ToString() ?? ""; legConfig.StrikeType = dr[leg1Cell.FieldName]?.ToString() ?? ""; break;
                        case colDirection: legConfig.Direction = dr[leg0Cell.FieldName]?.ToString() ?? ""; break;
                        case colNotional: legConfig.Notional = toDouble(dr[leg1Cell.FieldName], 2); break;
                        case colBarrierDirect: legConfig.KoBarrierDir = dr[leg0Cell.FieldName]?.ToString() ?? ""; break;
                        case colBarrier: legConfig.KoBarrierType = dr[leg1Cell.FieldName]?.ToString() ?? ""; break;
                        case colSpot: legConfig.Spot = dr[leg0Cell.FieldName]?.ToString() ?? ""; break;
                        default: continue;
                    }
                }
                if (!dicLeg.ContainsKey(i)) dicLeg.Add(i, legConfig);
            }
            return optionConfig;
        }
    }
}
