/*
 * Sets up and renders the multi-leg option pricing grid for this form. On load the form does one
 * of three things: applies a stored JSON module configuration, restores a saved combination, or
 * builds a fresh layout. It then creates the painter used for merged cells. setDataTable rebuilds
 * the shared DataTable dt with one row per pricing field, tagged with a GroupName, and two string
 * columns per leg; it seeds every cell, records in dicEditInt which cells are editable per field,
 * runs the calculation chain and binds dt to the grid. The Paint handler and CustomRowCellEdit
 * both read each row's Name, to decide which cells are drawn merged and which editor a cell gets,
 * so they rely on the row names setDataTable writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ats.Model.DX;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using System.Xml.Serialization;
using Ats.Foundation;
using Easychart.Finance;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Runtime.Remoting.Contexts;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool;
using Ats.Foundation.Message;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;


namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class CombinedUI : BasePricingUI
    {
        /// <summary>
        /// Form load handler; the branch taken depends on AssetType.FxoGroupShortname and on
        /// whether CombinedPo was supplied.
        /// </summary>
        private void CombinedUI_Load(object sender, EventArgs e)
        {
            // Adds _advance as an extra solve-target choice before the pair and tenor combos are
            // filled from FxoPairList and TenorsList.
            cobSolveTarget.Properties.Items.Add(_advance);
            setComboxPair(FxoPairList);
            setComboxTemors(TenorsList);
            // Only the "Custom Combine" group shows Save As; for any other group the button is
            // shrunk to zero width and column 5 of LayoutPanel is collapsed, so the layout leaves
            // no gap.
            if (AssetType.FxoGroupShortname == "Custom Combine")
            {
                SaveAs.Visible = true;
            }
            else {
                SaveAs.Width = 0;
                LayoutPanel.ColumnStyles[5].Width = 0;
            }
            // Groups other than "FxOption" look up a stored module configuration for OptionType;
            // when one or more exist only the first is used, otherwise the UI is built through
            // loadUI with legNum legs.
            if (AssetType.FxoGroupShortname != "FxOption")
            {
                List<DxModuleconfig> configs = IFxoPricingToolBLLService.selectModuleconfig(OptionType);
                if (configs != null && configs.Count > 0)
                {
                    // The first config's Value is parsed as JSON; the result is kept in optConfig,
                    // its rules in rule, and it is then handed to setModuleKeys.
                    OptionConfigs optionConfigs = MsgHelper.Deserialize<OptionConfigs>(configs[0].Value,Ats.Foundation.Message.Serializer.MsgSerializerType.Json);
                    optConfig = optionConfigs;
                    rule = optionConfigs.rules;
                    setModuleKeys(optionConfigs);
                }
                else {
                    loadUI(OptionType,legNum);

                }
            }
            else if (CombinedPo != null)
            {
                // With a saved combination supplied, the form is filled from it instead of through
                // loadUI, and legs is padded only afterwards.
                setOptionToCombined(CombinedPo);
                // Appends legNum - 1 zeros to legs because the counter starts at 1; for legNum = 3
                // two zeros are added to whatever legs already holds.
                for(var i = 1;i < legNum; i++)
                {
                    legs.Add(0);
                }
            }
            else
            {
                // Same padding as the saved-combination branch, but here it is done before loadUI
                // runs.
                for (var i = 1; i < legNum; i++)
                {
                    legs.Add(0);
                }
                loadUI(OptionType,legNum);

            }

            // The painter is created after whichever branch ran; until it exists
            // gridControl1_Paint returns without drawing merged cells.
            myGridPainter = new MyGridPainter(bandedGridView1);
        }
        private void SaveAs_Click(object sender, EventArgs e)
        {
            insetCombined();
        }

        /// <summary>
        /// Swaps the refresh button image to match the theme name; the match is case-insensitive,
        /// and any name other than black or white leaves the current image in place.
        /// </summary>
        private void PricingUI_MainColorChanged(string str)
        {
            switch (str.ToLower())
            {
                case "black":
                    riBtnRefresh.Buttons[0].Image = Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2;
                    break;
                case "white":
                    riBtnRefresh.Buttons[0].Image = Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Rebuilds the grid data from scratch for leg column pairs, with type shown in band 1;
        /// with leg = 3 the table gets 9 columns: Name, Name1, Leg0, NGridColumn0, Leg1,
        /// NGridColumn1, Leg2, NGridColumn2 and GroupName.
        /// </summary>
        private void setDataTable(int leg,string type)
        {
            // Replaces dt and resets the changed-cell, price and editable-cell dictionaries, so
            // nothing from a previous layout carries over.
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();
            setDefaultEditColumn();
            // Name holds the row's field label and Name1 its unit or sub-label; every column is
            // typed string, so numbers are stored already formatted.
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));
            for (int i = 0; i < leg; i++)
            {
                dt.Columns.Add("Leg" + i.ToString(), typeof(string));
                dt.Columns.Add("NGridColumn" + i.ToString(), typeof(string));
            }
            dt.Columns.Add("GroupName", typeof(string));
            // dicNames maps each group title to its row labels in display order; "Depo%1" and
            // "Depo%2" are marker labels that become currency-specific names when the rows are
            // built.
            dicNames = new Dictionary<string, List<string>>();
            List<string> list1 = new List<string>();

            list1.Add(colPricingDate);
            list1.Add(colPair);
            list1.Add(colSpot);
            list1.Add(colSpotDate);
            list1.Add(colType);
            list1.Add(colExpireDate);
            list1.Add(colDirection);
            list1.Add(colCallPut);
            list1.Add(colStrike);
            list1.Add(colNotional);
            dicNames.Add("Basis Terms", list1);
            List<string> list2 = new List<string>();
            list2.Add(colVolSurface);
            list2.Add(colPoints);
            list2.Add(colForward);
            list2.Add("Depo%1");
            list2.Add("Depo%2");
            dicNames.Add("Market Data", list2);

            List<string> list3 = new List<string>();
            list3.Add(colVolSpreed);
            dicNames.Add("Spread Data", list3);

            List<string> list4 = new List<string>();
            list4.Add(colGamma);
            list4.Add(colTheta);
            list4.Add(colVega);
            list4.Add(colVolga);
            list4.Add(colRho);
            dicNames.Add("Greeks", list4);
            List<string> list5 = new List<string>();
            list5.Add("model");
            list5.Add(colVol);
            list5.Add(colPrice);
            list5.Add(colPremium);
            list5.Add(colDelta);
            list5.Add(colDeltaAmount);
            dicNames.Add("Result", list5);

            // One Random instance serves every cell filled with random.NextDouble() below, each a
            // value in [0, 1) formatted "N5", e.g. "0.12345".
            Random random = new Random();
            // SelectPair must contain a '/', otherwise indexing [1] throws; for "EUR/USD" crcy1 is
            // EUR and crcy2 is USD.
            string crcy1 = SelectPair.Split('/')[0];
            string crcy2 = SelectPair.Split('/')[1];
            SpotDate_Pair = calValueDate("SPOT", crcy1);
            PricPo po = getMidPric(SelectPair);
            // j is the number of bands; band 0 is never filled with values here, and leg data
            // starts at band 1 or band 2 depending on the row.
            int j = bandedGridView1.Bands.Count;
            int dps = IFxoPricingToolBLLService.getDps(SelectPair);
            // A pair with no configured decimal places falls back to 5.
            if (dps == 0) dps = 5;
            InitExperityDate(crcy1);
            // days is the date for the 6M tenor on crcy1's calendar; it is used both for the rate
            // lookup and as the default expiry of every leg band.
            string days = CalExperityDate(crcy1, "6M");
            /// 获取利率
            InterestRate py = getRdRf(SelectPair, days);
            // Each rate is wrapped in a PricPo with identical Mid, Bid and Ask, so whichever side
            // is read later returns the same rate.
            PricPo pc = new PricPo();
            pc.Mid = pc.Bid = pc.Ask = py.Rf;
            PricPo pd = new PricPo();
            pd.Mid = pd.Bid=pd.Ask = py.Rd;
            // From band 2 onward each band stores the mid spot under its name + colSpot and both
            // currency deposit rates; Add throws if two bands share a name.
            for (int i = 2; i < j; i++)
            {
                string str = bandedGridView1.Bands[i].Name;
                dicPricPo.Add(str + colSpot, po);
                addPricPo(str + crcy1 + colDepo, pc);
                addPricPo(str + crcy2 + colDepo, pd);

            }
            setComboxCurrency(new string[] { crcy1, crcy2 });
            // groupIndex counts the dicNames groups, so rows of the first group get 0, the next
            // group 1 and so on, in the order the dictionary yields its keys.
            int groupIndex = 0;
            List<string> entity= new List<string>();
            List<string> entity1 = new List<string>();
            List<string> entity2 = new List<string>();
            List<string> entity3 = new List<string>();
            List<string> entity4 = new List<string>();
            List<string> entity6 = new List<string>();
            List<string> entity7 = new List<string>();
            List<string> entity8= new List<string>();
            List<string> entity9= new List<string>();
            List<string> entity10 = new List<string>();
            string colorName = "";
            string bandName = "";
            foreach (var item1 in dicNames.Keys)
            {

                foreach (var item in dicNames[item1])
                {
                    DataRow row = dt.NewRow();
                    // The Depo markers become labels such as "EUR" + colDepo, which is why later
                    // code matches deposit rows with Contains(colDepo).
                    if (item == "Depo%1")
                        row[0] = crcy1 + colDepo;
                    else if (item == "Depo%2")
                        row[0] = crcy2 + colDepo;
                    else
                        row[0] = item;
                    // Name1 carries the unit: Price is in crcy2 pips, Premium in crcy2 and Delta
                    // is labelled Fwd; setComboxPrice is refilled with crcy2 when the Price row is
                    // built.
                    if (item == colPrice)
                    {
                        row[1] = crcy2 + " Pips";
                        setComboxPrice(crcy2);
                    }
                    else  if (item == colPremium)
                        row[1] = crcy2;
                    else
                        row[1] = "";
                    if(item == colDelta)
                    {
                        row[0] = item;
                        row[1] = "Fwd";
                    }


                    int index;
                        if (leg == 1)
                            index = 3;
                        else
                            index = leg * 2 + 1;



                    // Direction, Call/Put, Strike and Notional rows loop only up to band leg and
                    // register their own dicEditInt entry; every other row loops over bands 1 to j
                    // - 1 and collects its editable fields in the entity lists registered after
                    // the loop.
                    if (item==colDirection)
                    {
                        List<string> entity11 = new List<string>();
                        entity11.Add("NGridColumn0");
                        // Direction starts at band 2 and alternates by band index: even bands read
                        // CustomerType + " Buy" and odd bands " Sell", so with leg = 4 bands 2, 3,
                        // 4 read Buy, Sell, Buy, and crcy1 goes into the second column;
                        // "NGridColumn0" is listed as editable alongside each band's first column.
                        for (int i = 2; i <= leg; i++)
                        {
                            colorName = ((GridColumn)BandedGridView.Bands[i].Columns[0]).FieldName;
                            bandName = ((GridColumn)BandedGridView.Bands[i].Columns[1]).FieldName;
                            row[bandName] = crcy1;
                            if (i % 2 == 0)
                            {
                                row[colorName] = CustomerType + " Buy";
                            }
                            else
                            {
                                row[colorName] = CustomerType + " Sell";

                            }
                            entity11.Add(colorName);
                        }
                        dicEditInt.Add(colDirection, entity11);
                    }
                    else if(item == colCallPut)
                    {
                        // Band 1 only shows crcy1, and its first column is the editable one; later
                        // bands alternate Call on even index and Put on odd index in the second
                        // column, which is then the editable field.
                        List<string> entity12 = new List<string>();
                        for (int i = 1; i <= leg; i++)
                        {
                            colorName= ((GridColumn)BandedGridView.Bands[i].Columns[0]).FieldName;
                            bandName = ((GridColumn)BandedGridView.Bands[i].Columns[1]).FieldName;
                            row[colorName] = crcy1;
                            if(i>1)
                            {
                                if (i % 2 == 0)
                                {
                                    row[bandName] = "Call";
                                }
                                else
                                {
                                    row[bandName] = "Put";

                                }
                                entity12.Add(bandName);
                            }
                            else
                            {
                                entity12.Add(colorName);
                            }
                        }
                        dicEditInt.Add(item, entity12);
                    }
                    else if (item == colStrike)
                    {
                        // Strike defaults by band: band 1 shows colForward as its reference, band
                        // 2 "2%OTMF", band 3 "1%OTMF" and later bands "ATMF", each beside the mid
                        // spot in the first column; for bands after 1 both columns are editable.
                        List<string> entity13 = new List<string>();
                        for (int i = 1; i <= leg; i++)
                        {
                            colorName = ((GridColumn)BandedGridView.Bands[i].Columns[0]).FieldName;
                            bandName = ((GridColumn)BandedGridView.Bands[i].Columns[1]).FieldName;
                            if (i>1)
                            {

                                if (i == 2)
                                {
                                    row[bandName] = "2%OTMF";
                                }
                                else if (i == 3)
                                {
                                    row[bandName] = "1%OTMF";
                                }
                                else
                                {
                                    row[bandName] = "ATMF";
                                }
                                row[colorName] = po.Mid;


                                entity13.Add(colorName);
                                entity13.Add(bandName);
                            }
                            else
                            {
                                row[bandName] = colForward;
                                entity13.Add(bandName);
                            }
                        }
                        dicEditInt.Add(item, entity13);
                    }
                    else if(item == colNotional)
                    {
                        // Default notional is 1000000 formatted with "N" in the current culture,
                        // e.g. "1,000,000.00" for en-US, placed in the second column of every band
                        // after band 1.
                        string notional = string.Format("{0:N}",1000000);
                        List<string> entity14 = new List<string>();
                        for (int i = 1; i <= leg; i++)
                        {
                            colorName = ((GridColumn)BandedGridView.Bands[i].Columns[0]).FieldName;
                            bandName = ((GridColumn)BandedGridView.Bands[i].Columns[1]).FieldName;
                            row[colorName] = crcy1;

                            if (i > 1)
                            {
                                row[bandName] = notional;

                                entity14.Add(bandName);
                            }
                            else
                            {
                                entity14.Add(colorName);
                            }
                        }
                        dicEditInt.Add(item, entity14);
                    }
                    else
                    {


                        // Remaining rows are filled across all bands from 1 to j - 1, with band 1
                        // handled separately in most cases below.
                        for (int i = 1; i < j; i++)

                        {
                            GridColumn gd = bandedGridView1.Bands[i].Columns[0];
                            GridColumn gd1 = bandedGridView1.Bands[i].Columns[1];


                            switch (item)
                            {
                                // Only band 1 shows the pricing date and time; the other bands are
                                // blanked.
                                case colPricingDate:
                                    if(i==1)
                                    {
                                        row[gd.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        row[gd1.FieldName] = DateTime.Now.ToString("HH:mm");
                                    }
                                    else
                                    {
                                        row[gd.FieldName] = "";
                                        row[gd1.FieldName] = "";
                                    }
                                    break;
                                case colPair:
                                    row[gd.FieldName] = SelectPair;
                                    break;

                                case colSpotDate:
                                    row[gd.FieldName] = SpotDate_Pair;
                                    break;
                                // Every band is European; band 1 shows the type argument and the
                                // others "Plain Vanilla", and only band 1's first column is
                                // registered as editable for Type.
                                case colType:
                                    row[gd.FieldName] = "European";
                                    row[gd1.FieldName] = i==1?type:"Plain Vanilla";
                                    if(i==1)
                                    {
                                        entity10.Add(gd.FieldName);
                                    }
                                    break;

                                // Band 1 shows FullMid while leg bands show the mid spot rounded
                                // to dps; all of them are registered as editable.
                                case colSpot:
                                    if (i == 1)
                                    {
                                        row[gd.FieldName] = FullMid;
                                        entity6.Add(gd.FieldName);
                                    }
                                    else
                                    {
                                        row[gd.FieldName] = toStr(po.Mid, dps);
                                        entity6.Add(gd.FieldName);
                                    }
                                    break;
                                case colExpireDate:
                                    // Leg bands default to the 6M tenor and its date, both
                                    // editable; band 1 is left empty.
                                    if(i!=1)
                                    {
                                        row[gd.FieldName] = "6M";
                                        row[gd1.FieldName] = days;

                                        entity7.Add(gd.FieldName);
                                        entity7.Add(gd1.FieldName);
                                    }
                                    
                                    break;

                                case "model":
                                    row[gd.FieldName] = "Black-Scholes";
                                    break;
                                case colVolSurface:
                                    row[gd.FieldName] = getVolSurface(SelectPair);
                                    break;

                                // Depo%1 cells take py.Rf and Depo%2 cells py.Rd, both rounded to
                                // dps; only the Depo%1 cells are collected into the list
                                // registered under colDepo.
                                case "Depo%1":
                                    if (i == 1)
                                    {
                                        row[gd.FieldName] = FullMid;
                                        entity2.Add(gd.FieldName);
                                    }
                                    else
                                    {
                                        row[gd.FieldName] = toStr(py.Rf, dps);
                                        entity2.Add(gd.FieldName);
                                    }
                                    break;
                                case "Depo%2":
                                    if (i == 1)
                                    {
                                        row[gd.FieldName] = FullMid;
                                    }
                                    else
                                    {
                                        row[gd.FieldName] =toStr(py.Rd,dps);
                                    }
                                    break;
                                case colPoints:
                                    if (i == 1)
                                    {
                                        row[gd.FieldName] = FullMid;
                                        entity.Add(gd.FieldName);
                                    }
                                    else
                                    {
                                        row[gd.FieldName] = random.NextDouble().ToString("N5");
                                        entity.Add(gd.FieldName);
                                    }
                                    break;
                                case colForward:
                                    if (i == 1)
                                    {
                                        row[gd.FieldName] = FullMid;
                                    }
                                    else
                                    {
                                        row[gd.FieldName] = random.NextDouble().ToString("N5");
                                        entity1.Add(gd.FieldName);
                                    }
                                    break;
                                case colVol:
                                    if(i!=1)
                                    {
                                        row[gd.FieldName] = random.NextDouble().ToString("N5");

                                        row[gd1.FieldName] = random.NextDouble().ToString("N5");
                                        entity3.Add(gd.FieldName);
                                        entity3.Add(gd1.FieldName);
                                    }
                                    
                                    break;
                                case colPrice:
                                    row[gd.FieldName] = random.NextDouble().ToString("N5");
                                    row[gd1.FieldName] = random.NextDouble().ToString("N5");
                                    if(i!=1)
                                    {
                                        entity4.Add(gd.FieldName);
                                        entity4.Add(gd1.FieldName);
                                    }

                                    break;
                                case colDelta:
                                    row[gd.FieldName] = random.NextDouble().ToString("N5");
                                    row[gd1.FieldName] = random.NextDouble().ToString("N5");
                                    if(i!=1)
                                    {
                                        entity8.Add(gd.FieldName);
                                        entity8.Add(gd1.FieldName);
                                    }

                                    break;
                                // The vol spread defaults to "1" on leg bands only, and those
                                // cells are editable.
                                case colVolSpreed:
                                    if(i!=1)
                                    {
                                        row[gd.FieldName] = "1";

                                        entity9.Add(gd.FieldName);
                                    }

                                    break;
                                // Any other row, such as the Greeks, Premium and Delta Amount,
                                // gets random values in both columns of every band, band 1
                                // included, and its cells are not added to any entity list here.
                                default:
                                    row[gd.FieldName] = random.NextDouble().ToString("N5");
                                    row[gd1.FieldName] = random.NextDouble().ToString("N5");
                                    break;
                            }
                        }

                        
                    }
                    // GroupName receives the int groupIndex, which the string-typed column stores
                    // as text.
                    row["GroupName"] = groupIndex;
                    dt.Rows.Add(row);
                }
                groupIndex++;
            }
            // These registrations must follow the row loop because the entity lists fill as rows
            // are built; colVol, colDeltaAmount and colVega all receive the same entity3 list, so
            // the Vol row's editable fields stand for all three, and every key must differ from
            // those added inside the loop since Dictionary.Add throws on a duplicate.
            dicEditInt.Add(colType, entity10);
            dicEditInt.Add(colVol, entity3);
            dicEditInt.Add(colPrice, entity4);
            dicEditInt.Add(colForward, entity1);
            dicEditInt.Add(colPoints, entity);
            dicEditInt.Add(colDepo, entity2);
            dicEditInt.Add(colDelta, entity8);
            dicEditInt.Add(colDeltaAmount, entity3);
            dicEditInt.Add(colVolSpreed, entity9);
            dicEditInt.Add(colSpot, entity6);
            dicEditInt.Add(colExpireDate, entity7);
            dicEditInt.Add(colVega, entity3);
            // The calculation chain runs on dt before it is bound: direction, forwards from rates,
            // points from forwards, strikes, vols, Greeks, vega, price, premium and delta amounts,
            // then CalFwd for the pair.
            ChanagedColumnEdit();

            setDirection();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllStrike();
            setAllVol();
            setGreeks("");
            setVega();
            setPrice(crcy2 + PriceType);
            setPremium(crcy2);
            setAllDeltaAmountByDeltaAndNotional(true);//运算初始化完成。
            CalFwd(SelectPair);
            // Bound through GridControl1 but refreshed through gridControl1; all groups are then
            // expanded so no section starts collapsed.
            GridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            bandedGridView1.ExpandAllGroups();



        }
        /// <summary>
        /// Resets editName1 and editName2; editName1 gets Pair, Spot, Vol Surface and Points, and
        /// editName2 stays empty.
        /// </summary>
        private void setDefaultEditColumn()
        {
            editName1 = new List<string>();
            editName2 = new List<string>();

            editName1.Add(colPair);
            editName1.Add(colSpot);
            editName1.Add(colVolSurface);
            editName1.Add(colPoints);


        }

        /// <summary>
        /// Draws merged cells over the grid on every paint so chosen column pairs appear as one
        /// cell; each dt row is matched to its on-screen handle through its position in dt.
        /// </summary>
        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is merged before the load handler has created the painter or while the view
            // has no bands.
            if (myGridPainter == null)
                return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0)
                return;

            int index = 0;
            foreach (DataRow row in dt.Rows)
            {
                string rowTitle = row["Name"].ToString();
                // index is the row's position in dt, so GetRowHandle turns that data-source index
                // into the view's row handle.
                int gridViewRowHandle = bandedGridView1.GetRowHandle(index);
                int j = bandedGridView1.Bands.Count;
                for (int i = j, k = 1; k < i; k++)
                {
                    // For each band from 1 upward, rows not in this list show one value spanning
                    // both of the band's columns, while the listed rows keep two separate cells,
                    // such as Strike type and level or Notional currency and amount.
                    if (rowTitle != colVolSpreed && rowTitle != colStrike && rowTitle != colNotional && rowTitle != colPricingDate && rowTitle != colDirection && rowTitle != colCallPut && rowTitle != colExpireDate && rowTitle != colType && rowTitle != colVol && rowTitle != colPrice && rowTitle != colPremium && rowTitle != colBarrier)
                    {
                        MyMergedCell colBidMergedCell = new MyMergedCell(gridViewRowHandle, bandedGridView1.Bands[k].Columns[0], bandedGridView1.Bands[k].Columns[1]);
                        this.myGridPainter.DrawMergedCell(colBidMergedCell, e);

                    }

                }

                // Band 0's two columns are merged for every row except Premium, Spot, Price,
                // Forward, Vol and Delta; these six are exactly the rows that get a Name1 editor
                // in CustomRowCellEdit, and the next block draws their two cells one by one, so
                // every row takes exactly one of the two branches.
                if (rowTitle != colPremium && rowTitle != colSpot && rowTitle != colPrice && rowTitle != colForward && rowTitle != colVol && rowTitle != colDelta)
                {
                    MyMergedCell colMergedCell = new MyMergedCell(gridViewRowHandle, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[1]);

                    this.myGridPainter.DrawMergedCell(colMergedCell, e);

                }
                if (rowTitle == colVol || rowTitle == colPremium || rowTitle == colPrice || rowTitle == colForward || rowTitle == colSpot || rowTitle == colDelta)
                {
                    MyMergedCell colMergedCell = new MyMergedCell(gridViewRowHandle, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[0]);
                    this.myGridPainter.DrawMergedCell(colMergedCell, e);
                    MyMergedCell colMergedCell1 = new MyMergedCell(gridViewRowHandle, bandedGridView1.Bands[0].Columns[1], bandedGridView1.Bands[0].Columns[1]);
                    this.myGridPainter.DrawMergedCell(colMergedCell1, e);
                }








                index++;
            }
        }

        /// <summary>
        /// Picks the in-place editor for each cell from the row's Name and the column's field name;
        /// cells matching no case keep the column's default editor.
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Negative handles are not data rows, and while tableChange is set no editor is
            // assigned at all.
            if (e.RowHandle < 0)
                return;
            if (tableChange)
                return;
            // Maps the handle back to its dt row so the label is read correctly even when the
            // view's order differs from dt.
            int index = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string fileName = dt.Rows[index]["Name"].ToString();
            // Leg columns get combos by row; Call/Put and Notional share the currency combo.
            if (e.Column.FieldName.Contains("Leg"))
            {
                switch (fileName)
                {
                    case colPair:
                        e.RepositoryItem = ricobPair;
                        break;
                    case colPricingDate:
                        e.RepositoryItem = ricobData;
                        break;
                    case colBarrierDirect:
                        e.RepositoryItem = ricobDirect;
                        break;
                    case colType:
                        e.RepositoryItem = ricobEuropean;
                        break;
                    case colExpireDate:
                        e.RepositoryItem = ricobTenors;
                        break;
                    case colDirection:
                        e.RepositoryItem = ricobSide;
                        break;
                    case colCallPut:
                    case colNotional:
                        e.RepositoryItem = ricobCurrency;
                        break;
                    case colVolSurface:
                        e.RepositoryItem = ricobVolSurface;
                        break;

                }
                // In Leg0, Spot, Forward, Points and every deposit row use the FullMid combo;
                // deposit rows match with Contains because their names carry a currency prefix.
                if(e.Column.FieldName=="Leg0")
                {
                    if (fileName == colPoints || fileName == colForward || fileName == colSpot)
                        e.RepositoryItem = ricobFullMid;
                    else if(fileName.Contains(colDepo))
                    {
                        e.RepositoryItem = ricobFullMid;

                    }
                        

                }
            }
            else if (e.Column.FieldName == "Name1")
            {
                // Spot, Forward and Vol get the refresh button whose image follows the theme
                // handler; Price, Premium and Delta get combos for their unit or delta type.
                switch (fileName)
                {
                    case colSpot:
                    case colForward:
                    case colVol:
                        e.RepositoryItem = riBtnRefresh;
                        break;
                    case colPrice :
                        e.RepositoryItem = ricobPrice;
                        break;
                    case colPremium:
                        e.RepositoryItem = ricobPremium;
                        break;
                    case colDelta:
                        e.RepositoryItem = ricobDeltaType;
                        break;
                }
            }
            else if (e.Column.FieldName.Contains("NGridColumn"))
            {
                switch (fileName)
                {
                    case colPricingDate:
                        e.RepositoryItem = riTime;
                        break;
                    case colCallPut:
                        e.RepositoryItem = ricobCallPut;
                        break;
                    case colExpireDate:
                        e.RepositoryItem = ricobData;
                        break;
                    case colType:
                        e.RepositoryItem = ricobType;
                        break;
                    case colDirection:
                        e.RepositoryItem = ricobCurrency;
                        break;
                    case colNotional:
                        e.RepositoryItem = riteNotional;
                        break;
                }
                // Outside Plain Vanilla, the Strike cell in NGridColumn0 gets the strike-type
                // combo; Strike has no case in the switch above, so nothing else is replaced.
                if(OptionType!="Plain Vanilla"&& e.Column.FieldName=="NGridColumn0")
                {
                    if(fileName==colStrike)
                    {
                        e.RepositoryItem = ricobStrikeType;
                    }
                }
            }


        }
    }
}
