/*
 * Handles edits in the combined option pricing grid and repaints its cells. On each change the
 * handler finds the selected row's name and records the edited field in dicCellChanged. It then
 * runs a fixed chain of recalculation calls chosen by that row and by solveTarge, and usually ends
 * with RefreshDataSource and the UIValueChanged event carrying getPayoffPo(). In Advance mode,
 * ApplyRule uses the per-leg sides from GetChangeFiled to push a rule value onto a target leg.
 * setPricePo turns typed quote text into a PricPo stored by addPricPo, and CustomDrawCell reads
 * solveTarge and dicCellChanged to color the solve row and each edited cell.
 */
using DevExpress.XtraGrid.Views.BandedGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using System.Text.RegularExpressions;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class CombinedUI : BasePricingUI
    {
        /// <summary>
        /// Combined的修改值的列的传递
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The row used below is the first selected row, not e.RowHandle, so without a
            // selection there is no row to act on and the edit is ignored.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            // Edits made while LoadStatus is set, or while iw is false, return before anything is
            // recorded or recalculated, so programmatic grid filling does not start the
            // recalculation chains.
            if (LoadStatus) return;
            if (!iw) return;
            // The UI is disabled for the whole switch and re-enabled at the end of the method;
            // every case falls through to that final setUIStatus(true).
            this.setUIStatus(false);
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            // The view's row handle is turned into a data source index because dt is indexed by
            // source position, which can differ from the visible order when the grid is sorted or
            // filtered.
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow dr = dt.Rows[rowHandle];
            string name = dr["name"]?.ToString() ?? "";
            int maxbands = this.bandedGridView1.Bands.Count;
            int dps = this.IFxoPricingToolBLLService.getDps(SelectPair);
            // A zero from getDps is treated as "not found" and replaced by 5, so setPricePo below
            // always rounds to at least some digits.
            dps = dps == 0 ? 5 : dps;//不查到小数位数 默认为5位
            // Leg bands start at index 2: band 0 holds the row labels and band 1 holds the
            // combined values that the pricing date and Price cases write, so loops over legs run
            // from here to the band count.
            int startIndex = 2;
            // currentBindIndex is the band of the edited column, while focusBandIndex below is the
            // band of the focused column; CalGreeks receives the focused one and most set* calls
            // receive the edited one.
            int currentBindIndex = getBandIndex(e.Column);//当前列在哪列的引索
            string bandName = bandedGridView1.Bands[currentBindIndex].Name;
            List<ChangePo> listChangePO = GetChangeFiled();
            // Every edited field is remembered per row name, with duplicates skipped, so that
            // CustomDrawCell can keep highlighting each cell the user has changed until
            // dicCellChanged is cleared elsewhere.
            if (!dicCellChanged.ContainsKey(name))
            {
                List<string> strList = new List<string>();
                strList.Add(e.Column.FieldName);
                dicCellChanged.Add(name, strList);
            }
            else
            {
                List<string> strList = dicCellChanged[name];
                if (!strList.Contains(e.Column.FieldName))
                    strList.Add(e.Column.FieldName);
            }
            int focusBandIndex = getBandIndex(bandedGridView1.FocusedColumn);//焦点在哪列
            switch (name)
            {
                #region ******  case 表数据加前缀        ******
                // Strike edits are acted on only in leg bands (index above 1); edits in bands 0
                // and 1 fall through to break with nothing recalculated.
                case colStrike:
                    //strike 直接给行权价赋值  不用进行计算  如果改动的是vol那么更细行权价
                    if (currentBindIndex > 1)
                    {
                        StrikePriceOrType(e);
                        string value = (e.Value).ToString().ToLower();
                        // The text is lowered before matching, so "DNS" and "dns" both count. The
                        // pattern accepts a whole number from 1 to 9999 without a leading zero, or
                        // up to four digits with one or two decimals, followed by exactly one
                        // letter, for example "25d" or "10.5p". Matches skip setAllVol and call
                        // setSumDelta after CalGreeks; any other text runs setAllVol before
                        // CalGreeks.
                        Regex regex = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
                        //行权价输入DNS 或者带有大于3个数字加一个字母的 不修改波动愿而是去查帮他查vol
                        if (value == "dns" || regex.IsMatch(value))
                        {
                            //计算维加跟价格
                            this.CalGreeks("", focusBandIndex);
                            setSumDelta();//计算汇总的TotalDelta
                        }
                        else
                        {
                            //计算波动率 维加 跟价格
                            setAllVol();
                            this.CalGreeks("", focusBandIndex);
                        }
                        // The follow-up depends on solveTarge: DeltaAmount and any unlisted mode
                        // both recompute all delta amounts, Notional derives notional from the
                        // delta amount of this band, and Volatility solves the vol of this band
                        // from the column returned by getShowGridColumn.
                        if (solveTarge == SolveTargeType.DeltaAmount)
                        {
                            setAllDeltaAmountByDeltaAndNotional();
                        }
                        else if (solveTarge == SolveTargeType.Notional)
                        {
                            setNotionalByDetlaAmount(currentBindIndex);
                        }
                        else if (solveTarge == SolveTargeType.Volatility)
                        {
                            GridColumn gridColumn = getShowGridColumn(currentBindIndex);
                            setVolByStrikeOrP(currentBindIndex, gridColumn);
                        }
                        else
                        {
                            setAllDeltaAmountByDeltaAndNotional();
                        }
                        // setVega and setPrice run after the solve step so they see its results,
                        // and ApplyRule runs after them in Advance mode, before setPremium, so the
                        // premium reflects the rule's adjustments.
                        setVega();
                        setPrice();
                        if (solveTarge == SolveTargeType.Advance)
                        {
                            ApplyRule(currentBindIndex);
                        }
                        setPremium();
                        this.gridControl1.RefreshDataSource();
                        // Listeners of UIValueChanged get a fresh payoff object after the grid has
                        // been refreshed; the event is skipped when nobody is subscribed.
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                case colSpot:
                    // The Leg0 column is excluded for Spot, Points and Forward. Elsewhere in this
                    // file it holds the row's quote format flag, which setPricePo reads.
                    if (e.Column.FieldName != "Leg0")
                    {
                        // The key passed to setPricePo is the band name followed by the row name,
                        // so each leg keeps its own spot quote.
                        setPricePo(Convert.ToString(e.Value), bandName + colSpot, rowHandle, e.Column, dps);
                        // The spot chain reruns strike, barriers, forward from points, and vol,
                        // passing NaN and an empty mode to setVol, before the greeks, vega, price,
                        // premium and delta amounts. Later calls read values written by earlier
                        // ones, so the order matters.
                        setStrike(currentBindIndex);
                        setAllBarrier();
                        setForwardByPoints(currentBindIndex);
                        setVol(Double.NaN, "", currentBindIndex);
                        this.CalGreeks("", focusBandIndex);
                        setVega();
                        setPrice();
                        setPremium();
                        setAllDeltaAmountByDeltaAndNotional();
                        this.gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                case colNotional:
                    //修改NOtional时 汇总的NOtional也跟着变  即NGridColumn3-4
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        // Only the NGridColumn fields react to a notional edit. The value is
                        // stored with two decimals before any dependent call reads it back from
                        // the row.
                        dr[e.Column.FieldName] = toFormat(e.Value, 2);
                        // In DeltaAmount mode all delta amounts are recomputed from the new
                        // notional. In Strike mode delta is derived from delta amount and
                        // notional, and strike, vol, greeks, vega and price follow from it.
                        // Advance does nothing in this branch, and any other mode recomputes only
                        // this band's delta amount.
                        if (solveTarge == SolveTargeType.DeltaAmount)
                            setAllDeltaAmountByDeltaAndNotional();
                        else if (solveTarge == SolveTargeType.Strike)
                        {
                            setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column));//notional变化后 deltaamount已经变化了 根据deltaAmount计算Delta
                            setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                            setVol(Double.NaN, "", currentBindIndex);
                            this.CalGreeks("", focusBandIndex);
                            setVega();
                            setPrice();
                        }
                        else if (solveTarge == SolveTargeType.Advance)
                        {
                            //做高级 方案用的
                        }
                        else
                            setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column));
                        // Advance mode repeats the Strike-style chain only when a rule is set,
                        // then calls ApplyRule; with no rule, only premium and vega are refreshed.
                        if (solveTarge == SolveTargeType.Advance)
                        {
                            if (rule != null)//做高级方案用的
                            {
                                setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column));//notional变化后 deltaamount已经变化了 根据deltaAmount计算Delta
                                setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                                setVol(Double.NaN, "", currentBindIndex);
                                setPrice();
                                ApplyRule(currentBindIndex);
                            }
                        }
                        setPremium();
                        setVega();
                        this.gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                case colPricingDate:

                    #region ******  colPricingDate case 表数据加前缀        ******
                    // 直接把主列表下的时间赋值下去
                    GridColumn date = bandedGridView1.Bands[1].Columns[0];
                    // The pricing date row is edited only in band 1. Its column 0 holds the date
                    // and column 1 the time, and the edited column is compared by reference to
                    // choose which one to write.
                    GridColumn dateTime = bandedGridView1.Bands[1].Columns[1];
                    DateTime dtc = DateTime.Now;
                    // Text that does not parse as a date leaves the cell unchanged. In a .NET
                    // custom format string, "/" is replaced by the current culture's date
                    // separator.
                    if (e.Column == date)
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out dtc))
                        {
                            dr[date.FieldName] = dtc.ToString("yyyy/MM/dd");
                        }
                    }
                    else
                    {
                        // Any pricing date edit outside column 0 is treated as a time and stored
                        // as 24-hour "HH:mm", so the date part is dropped.
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out dtc))
                        {
                            dr[dateTime.FieldName] = dtc.ToString("HH:mm");
                            this.gridControl1.RefreshDataSource();
                        }
                    }
                    #endregion

                    break;

                case colExpireDate:
                    DateTime dt2 = DateTime.Now;
                    if (DateTime.TryParse(e.Value?.ToString() ?? "", out dt2))
                    {
                        // An expiry edit is normalized and written to column 1 of the edited band,
                        // whichever column of that band was edited.
                        GridColumn gridColumn = bandedGridView1.Bands[currentBindIndex].Columns[1];
                        dr[gridColumn.FieldName] = dt2.ToString("yyyy/MM/dd");
                        this.gridControl1.RefreshDataSource();
                    }
                    break;

                case colPoints:
                    //Ric改变后期权价格的bid ask也需要变化 行权价的strike也需要跟着变化
                    if (e.Column.FieldName != "Leg0")
                    {
                        // Points and Forward are kept consistent in opposite directions: a points
                        // edit recomputes the forward, and a forward edit recomputes the points.
                        // Both then reset the strike from the forward and rerun greeks, vega,
                        // premium, price and delta amounts.
                        setPricePo(Convert.ToString(e.Value), bandName + colPoints, rowHandle, e.Column, dps);
                        setForwardByPoints(currentBindIndex);
                        setStrikePriceByForward(currentBindIndex);
                        this.CalGreeks("", focusBandIndex);
                        setVega();
                        setPremium();
                        setPrice();
                        setAllDeltaAmountByDeltaAndNotional();
                        this.gridControl1.RefreshDataSource();
                    }
                    break;
                case colForward:
                    if (e.Column.FieldName != "Leg0")
                    {
                        setPricePo(Convert.ToString(e.Value), bandName + colForward, rowHandle, e.Column, dps);
                        // Neither Points nor Forward raises UIValueChanged, unlike most other
                        // cases.
                        setPointsdByForward(currentBindIndex);
                        setStrikePriceByForward(currentBindIndex);
                        this.CalGreeks("", focusBandIndex);
                        setVega();
                        setPremium();
                        setPrice();
                        setAllDeltaAmountByDeltaAndNotional();
                        this.gridControl1.RefreshDataSource();
                    }
                    break;

                case colVol:
                    // The vol is stored rounded to 5 places, while ChangeVol receives the value
                    // parsed with 7 places.
                    dt.Rows[rowHandle][e.Column.FieldName] = toFormat(e.Value, 5);
                    ChangeVol(currentBindIndex, toDouble(e.Value, 7), e.Column);
                    // Strike mode solves the strike from the new vol. Every mode other than Strike
                    // and Advance updates the vol spread instead, and Advance changes neither
                    // here.
                    if (solveTarge == SolveTargeType.Strike)
                    {
                        setStrikeByPOrVol(currentBindIndex, e.Column);
                    }
                    else if (solveTarge != SolveTargeType.Advance)
                    {
                        setVolSpreadbyVol(e.Column, toDouble(e.Value, 5));
                    }
                        
                    // In Advance mode ApplyRule takes the place of the CalGreeks, setVega and
                    // setPrice calls that the other modes make here.
                    if (solveTarge == SolveTargeType.Advance)
                    {                        
                        ApplyRule(currentBindIndex);
                    }
                    else
                    {
                        this.CalGreeks("", focusBandIndex);
                        setVega();                        
                        setPrice();
                    }
                        
                    setPremium();
                    setAllDeltaAmountByDeltaAndNotional();
                    this.gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                #endregion
                #region ******  P价格      ******
                case colPrice:
                    #region ******  改变P价格计算    ******
                    // Price edits count only in leg columns and NGridColumn columns. The combined
                    // price in band 1 is rebuilt from all legs each time, not adjusted by the
                    // edited amount.
                    if (e.Column.FieldName.Contains("Leg") || e.Column.FieldName.Contains("NGridColumn"))
                    {
                        //修改taker的价格时 判断带需要计算maker价格
                        //修改maker的价格时 带需要计算taker价格    扩展Payoff用的,如果没有加 bid/ask表示只有一个值  增加以后方便后面的计算
                        bool b = false;
                        // Rows whose name1 contains "Pips" go through toFormat and all others
                        // through toStr, both to 5 places, and the same choice is used for the
                        // band 1 totals below.
                        if (dt.Rows[rowHandle]["name1"].ToString().Contains("Pips"))
                            b = true;//pips 、V%、Vega $ 、U.PayOff 都是5位小数  V%时需要*100计算 
                        dt.Rows[rowHandle][e.Column.FieldName] = b ? toFormat(e.Value, 5) : toStr(e.Value, 5);
                        //找到最左边的方形 && 键值对中最小的那个值
                        double min = 0;//方向为buy时price taker 和price maker值相同
                        double max = 0;
                        // sideRow[0] is read for every leg, so a row named Direction has to exist
                        // in dt; each leg's side is taken from its column 0 in that row.
                        DataRow[] sideRow = dt.Select("name='Direction'");
                        string name3 = "";
                        // Each leg adds to or subtracts from the running min and max depending on
                        // its side and customerType. Bank with Buy adds column 0 to min and column
                        // 1 to max; Bank with Sell subtracts column 1 from min and column 0 from
                        // max; Client swaps the columns. Example for Bank: leg 2 Buy 1.20/1.30 and
                        // leg 3 Sell 0.50/0.60 give min = 1.20 - 0.60 = 0.60 and max = 1.30 - 0.50
                        // = 0.80.
                        for (int i = startIndex; i < maxbands; i++)
                        {
                            GridColumn gu1 = bandedGridView1.Bands[i].Columns[0];
                            GridColumn gu2 = bandedGridView1.Bands[i].Columns[1];
                            double v1 = 0;
                            double v2 = 0;
                            string sss = sideRow[0][gu1.FieldName]?.ToString() ?? "";
                            double.TryParse(dr[gu1.FieldName]?.ToString() ?? "", out v1);
                            double.TryParse(dr[gu2.FieldName]?.ToString() ?? "", out v2);
                            // Only the first leg decides the label: Buy for Bank or Sell for
                            // Client gives "Bid", and every other combination gives "Sell". Cells
                            // that do not parse count as 0.
                            if (i == startIndex)
                            {
                                if (sss.Contains("Buy") && customerType == "Bank" || (sss.Contains("Sell") && customerType == "Client"))
                                {
                                    name3 = "Bid";
                                }
                                else
                                {
                                    name3 = "Sell";
                                }
                            }
                            if (customerType == "Bank")
                            {
                                if (sss.Contains("Buy"))
                                {
                                    min += v1;
                                    max += v2;
                                }
                                else
                                {
                                    min -= v2;
                                    max -= v1;
                                }
                            }
                            else
                            {
                                if (sss.Contains("Buy"))
                                {
                                    min += v2;
                                    max += v1;
                                }
                                else
                                {
                                    min -= v1;
                                    max -= v2;
                                }
                            }
                        }
                        // For "Sell" the totals go to band 1 as max then min; otherwise as min
                        // then max. In the Bank example above, leg 2 is Buy, so band 1 column 0
                        // gets 0.60 and column 1 gets 0.80.
                        if (name3 == "Sell")
                        {
                            dr[bandedGridView1.Bands[1].Columns[0].FieldName] = b ? toFormat(max, 5) : toStr(max, 5);
                            dr[bandedGridView1.Bands[1].Columns[1].FieldName] = b ? toFormat(min, 5) : toStr(min, 5);
                        }
                        else
                        {
                            dr[bandedGridView1.Bands[1].Columns[0].FieldName] = b ? toFormat(min, 5) : toStr(min, 5);
                            dr[bandedGridView1.Bands[1].Columns[1].FieldName] = b ? toFormat(max, 5) : toStr(max, 5);
                        }

                        // setPByPrice runs before the solve step so that the strike or vol solvers
                        // see the new price. Strike mode solves the strike, Volatility mode solves
                        // the vol, and every other mode, Advance included, calls
                        // setVolAndStrikePriceByP.
                        setPByPrice(currentBindIndex, e.Column);
                        //标价联动中 如果有行权价改变则只需要将行权价跟价格联动  如果用是实战的化  则改变价格后 分情况 联动vol  行权价  因为这3个值都会影响到价格
                        if (solveTarge == SolveTargeType.Strike)
                        {
                            setStrikeByPOrVol(currentBindIndex, e.Column);
                        }
                        else if (solveTarge == SolveTargeType.Volatility)
                        {
                            setVolByStrikeOrP(currentBindIndex, getShowGridColumn(currentBindIndex));
                        }
                        else
                        {
                            setVolAndStrikePriceByP(currentBindIndex, e.Column);
                        }
                        // Advance mode hands over to ApplyRule, which itself ends with
                        // CalGreeks("P", ...). Other modes call CalGreeks with "P" and the focused
                        // band.
                        if (solveTarge == SolveTargeType.Advance)
                        {
                            //改变的行的值即为期权价格值 不能当成波动率方式
                            //做高级方案用的
                            ApplyRule(currentBindIndex);
                        }
                        else
                        {
                            //改变Price以后需要改变用户修改后的Greeks
                            this.CalGreeks("P", focusBandIndex);
                        }
                        setVega();
                        setPremium();
                        setAllDeltaAmountByDeltaAndNotional();
                        this.gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    #endregion
                    break;
                #endregion
                #region ******  Delta 价格  *改变Delta后  将对应的Delta的Amount的数值改变过去      ******
                case colDelta:
                    // Delta is typed as a percentage: an entry of 25 reaches setVol as 0.25 with
                    // mode "D", and the strike and option type are then derived from that delta
                    // before the greeks, price and this band's delta amount are recomputed.
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dt.Rows[rowHandle][e.Column.FieldName] = toFormat(e.Value, 5);
                        DataRow[] rows111 = dt.Select(string.Format("name='{0}'  or name='{1}' or name='{2}' or name ='{3}' ", colExpireDate, colStrike, colCallPut, colVolSpreed));
                        double cell0 = 0;
                        double.TryParse(e.Value?.ToString() ?? "", out cell0);
                        setVol(cell0 / 100, "D", getBandIndex(e.Column));
                        setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                        this.CalGreeks("", focusBandIndex);
                        setVega();
                        setPrice();
                        setPremium();
                        setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column));
                        this.gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                #endregion
                #region ******  DeltaAmount 价格      ******
                case colDeltaAmount:
                    //选择Delta数值 将数值改变到对应的DeltaAmount上
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        // Text that does not parse as a number is stored as 0 formatted to 5
                        // places, and that value then drives notional or strike.
                        double cell0 = 0;
                        double.TryParse(e.Value?.ToString() ?? "", out cell0);
                        dt.Rows[rowHandle][e.Column.FieldName] = toFormat(cell0, 5);
                        //当改变值后 notional 和行权价做相应的改变
                        if (solveTarge == SolveTargeType.Notional)
                            setNotionalByDetlaAmount(getBandIndex(e.Column));
                        else if (solveTarge == SolveTargeType.Strike)
                        {
                            setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column));
                            setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                            setAllVol();
                            this.CalGreeks("", focusBandIndex);
                            setVega();
                            setPrice();
                        }
                        else
                        {
                            //计算notional
                            setNotionalByDetlaAmount(getBandIndex(e.Column));
                        }
                        // Passing false to setAllDeltaAmountByDeltaAndNotional differs from the
                        // no-argument calls used by the other cases.
                        setAllDeltaAmountByDeltaAndNotional(false);//改变delta时 notional和strike也要变化

                        // In Advance mode, delta, strike, vol and price are recomputed for this
                        // band before ApplyRule, which needs them to be current.
                        if (solveTarge == SolveTargeType.Advance)//高级方案用的 主要addinfo是先改变一个amount的值，得到notional和deltaAmount ,price为1%
                        {
                            setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column));//notional变化后 deltaamount已经变化了 根据deltaAmount计算Delta
                            setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                            setVol(Double.NaN, "", currentBindIndex);
                            setPrice();
                            ApplyRule(currentBindIndex);
                        }
                        setPremium();
                        this.gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                #endregion
                #region ******  Vega 价格 汇总的Vega也要跟着变       ******
                case colVega:
                    // Vega edits count only in leg columns. For every option type except "Plain
                    // Vanilla", column 0 of each leg band in this row is summed into Leg0, with
                    // thousands commas stripped first: legs of "1,200.5" and "300" give 1500.5,
                    // and a zero total is written as "0".
                    if (e.Column.FieldName.Contains("Leg")) //左右两行的Vega数值一样
                    {
                        dt.Rows[rowHandle][e.Column.FieldName] = toFormat(e.Value, 5);
                        double sumVega = 0;//总的vega 只有双限的时候才有值
                        if (OptionType != "Plain Vanilla")
                        {
                            for (int i = startIndex; i < maxbands; i++)
                            {
                                double cell4 = 0;
                                GridColumn column = bandedGridView1.Bands[i].Columns[0];
                                double.TryParse((dt.Rows[rowHandle][column.FieldName]?.ToString() ?? "").Replace(",", ""), out cell4);
                                sumVega += cell4;
                            }
                            dt.Rows[rowHandle]["Leg0"] = (sumVega == 0 ? "0" : toFormat(sumVega, 5));
                        }
                        //计算notional
                        setNotionalByVega(getBandIndex(e.Column));
                        // Notional is derived from the edited vega first, so the delta amounts and
                        // premium that follow use the new notional.
                        setAllDeltaAmountByDeltaAndNotional();//改变Delta时 notional和strike也要变化
                        setPremium();
                        this.gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                #endregion
                #region ******  volSpread 价格      ******
                case colVolSpreed:
                    dr[e.Column.FieldName] = toFormat(e.Value, 5);
                    // A vol spread edit changes the vol of its band through setVolByVolSpread, and
                    // the usual greeks, vega, price, premium and delta amount chain follows.
                    setVolByVolSpread(getBandIndex(e.Column));
                    this.CalGreeks("", focusBandIndex);
                    setVega();
                    setPrice();
                    setPremium();
                    setAllDeltaAmountByDeltaAndNotional();
                    this.gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                #endregion
                // Any row name not matched above is handled only if it contains "Depo%" and the
                // edited column is not Leg0; all other rows are ignored here apart from being
                // recorded in dicCellChanged.
                default:
                    //stress Depo  Depo Ric 用户改变数值后 输出PayoffPo的Stress数值
                    if (name.Contains("Depo%") && e.Column.FieldName != "Leg0")
                    {
                        // The raw text is stored first, then setPricePo parses and may rewrite it.
                        // The forward is rebuilt from the rates before the points are derived from
                        // that forward, and strike, barriers, vol and greeks follow.
                        dt.Rows[rowHandle][e.Column.FieldName] = e.Value?.ToString() ?? "";
                        setPricePo(Convert.ToString(e.Value), bandName + name, rowHandle, e.Column, dps);
                        setForwardByRdRf(currentBindIndex);//当Depo%和Dom%发生变化后 Pricing date列的Forword 和 points对应的forword也要发生变化
                        setPointsdByForward(currentBindIndex);
                        setStrike(currentBindIndex);
                        setAllBarrier();
                        setVol(Double.NaN, "", currentBindIndex);
                        this.CalGreeks("", focusBandIndex);
                        setVega();
                        setPrice();
                        setPremium();
                        this.gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
            }
            // The UI is re-enabled only here, after whichever case ran.
            this.setUIStatus(true);
        }

        //做高级方案用的 高级方案只能对带定的列进行改变，即是列的前几个做动过数据格式变化的列
        //改变行权价时 vol用相应的vol吧 改变价格(addInfo)/vol/Delta时  strike 用delta 的strike
        private void ApplyRule(int bandIndex)
        {
            // ApplyRule does nothing without a rule. With one, it acts only when GetTargetLegIndex
            // returns a positive index and the edited band is not the rule's target band. It then
            // spreads the rule's total value so that the other legs keep their values and the
            // target leg takes the remainder. CalGreeks("P", targetIndex) runs in every case where
            // a rule exists.
            if (rule != null)
            {
                string bandName = bandedGridView1.Bands[bandIndex].Name;
                List<ChangePo> listChangePO = GetChangeFiled();

                int targetIndex = GetTargetLegIndex(rule.targetIndex);
                if (targetIndex > 0)
                {
                    if (bandName != rule.targetIndex)//当前列不是目标列  需要将值改变过来
                    {
                        // The first leg's side is remapped: -1 becomes 1 and anything else becomes
                        // 0. This 0/1 value is the side index passed to setAdvancePrice and
                        // GetTargetLegColumn.
                        int side = listChangePO[0].side;
                        if (side < 0)
                            side = 1;
                        else
                            side = 0;
                        int rulePosition = -1;//之前做规则的时候 是根据左侧选择对应的数据的 如果有数据变化的话 就需要将相应的列变化
                        // rulePosition is the index of the first _changeField entry that contains
                        // rule.changeField. Position 0 runs the price branch, position 1 runs the
                        // delta branch, and any other position, including -1 for no match, changes
                        // nothing before the final CalGreeks.
                        for (int i = 0; i < _changeField.Count; i++)
                        {
                            if (!(_changeField[i].IndexOf(rule.changeField) < 0))
                            {
                                rulePosition = i;
                                break;
                            }
                        }
                        if (rulePosition == 0)//对应的为addinfo
                        {
                            // The rule value is first written to band 1 as the combined price with
                            // 4 decimals, then each non-target leg's stored price is summed. A
                            // side of -1 contributes minus its Ask, and any other side contributes
                            // Bid times side.
                            setAdvancePrice(toFormat(rule.changeFieldValue, 4), side, 1, colPrice);
                            double value = 0;
                            for (int i = 2; i < bandedGridView1.Bands.Count; i++)//k可能只有一个双限 或者是有多个双限的情况
                            {
                                if (!(targetIndex == i))
                                {
                                    PricPo po = getPricPo(colPrice + i);
                                    if (po != null)
                                    {
                                        // listChangePO holds one entry per band starting at band
                                        // 2, so band i maps to entry i - 2.
                                        ChangePo changePo = listChangePO[i - 2];
                                        if (changePo.side == -1)//买方 参考价格信息的卖方
                                        {
                                            value += po.Ask * changePo.side;
                                        }
                                        else
                                        {
                                            value += po.Bid * changePo.side;
                                        }
                                    }
                                }
                            }
                            // The target leg gets the absolute remainder. Example: a rule value of
                            // 0.0200 and one other leg with side 1 and Bid 0.0150 give 0.0050; if
                            // that leg had side -1 and Ask 0.0150, the sum would be -0.0150 and
                            // the target would get 0.0350.
                            value = toDouble(rule.changeFieldValue, 4) - value;
                            value = Math.Abs(value);

                            setAdvancePrice(toFormat(value, 4), side, targetIndex, colPrice);
                            GridColumn gridColumn = GetTargetLegColumn(rule.targetIndex, side);
                            setPByPrice(targetIndex, gridColumn);
                            // After the target price is set and converted through setPByPrice, the
                            // Strike target solves the strike and the Volatility target solves the
                            // vol. Notional and other targets only keep the new price. Any
                            // exception from the strike solve is discarded.
                            if (rule.targetField == SolveTargeType.Strike)
                            {
                                try
                                {
                                    setStrikeByPOrVol(targetIndex, gridColumn);
                                }
                                catch { }//为了避免优化策略  总是会调用一次
                            }
                            else if (rule.targetField != SolveTargeType.Notional)
                            {
                                if (rule.targetField == SolveTargeType.Volatility)
                                {
                                    setVolByStrikeOrP(targetIndex, getShowGridColumn(targetIndex));
                                }
                            }
                        }
                        else if (rulePosition == 1)//Approx BS Delta Left/right要对调一下顺序
                        {
                            // The delta branch works like the price branch without any side
                            // weighting: the rule value is written to band 1 as delta, and the Mid
                            // of each other leg's delta PricPo is summed.
                            setAdvancePrice(toFormat(rule.changeFieldValue, 2), 0, 1, colDelta);
                            double value = 0;
                            for (int i = 2; i < bandedGridView1.Bands.Count; i++)//需求变更 以前根据成交类型 判断是否加1 照需求变更 是其它值不变应该不需要判断
                            {
                                if (!(targetIndex == i))
                                {
                                    PricPo po = getPricPo(colDelta + i);
                                    if (po != null)
                                    {
                                        ChangePo changePo = listChangePO[i - 2];
                                        value += po.Mid; //改变' Approx BS Delta % '时 不需要判断是否加1
                                    }
                                }
                            }
                            // The remainder goes straight into the target leg's delta PricPo Mid.
                            // getPricPo must return an object for the target band here, because
                            // this line is outside the try. The remainder is then shown multiplied
                            // by 100 with 2 decimals.
                            value = toDouble(rule.changeFieldValue, 2) - value;
                            PricPo pricp = getPricPo(colDelta + targetIndex);
                            pricp.Mid = value;
                            setAdvancePrice(toFormat(value * 100, 2), 0, targetIndex, colDelta);
                            GridColumn gridColumn = GetTargetLegColumn(rule.targetIndex, side);
                            try
                            {
                                // For the Strike target the strike and type are derived from the
                                // new delta. For the Volatility target the delta, divided by 100,
                                // goes to setVol in "D" mode. Both then recompute all delta
                                // amounts, and any exception is discarded.
                                if (rule.targetField == SolveTargeType.Strike)
                                {
                                    setStrikePriceAndTypeByDelta(targetIndex);
                                    setAllDeltaAmountByDeltaAndNotional();
                                }
                                else if (rule.targetField != SolveTargeType.Notional)
                                {
                                    if (rule.targetField == SolveTargeType.Volatility)
                                    {
                                        setVol(value / 100, "D", targetIndex);
                                        setAllDeltaAmountByDeltaAndNotional();
                                    }
                                }
                            }
                            catch { }//为了避免优化策略  总是会调用一次
                        }

                    }
                }
                this.CalGreeks("P",targetIndex);
            }

        }

        //获取所有双向的Buy/Sell
        private List<ChangePo> GetChangeFiled()
        {
            // Builds one ChangePo per leg band, starting at band 2, from the Price, Delta % and
            // Direction rows: bid and ask from the price row's columns 0 and 1, delta from column
            // 0, and side from the direction text. With no matching rows the list is empty, and
            // callers that index entry 0 would then fail.
            List<ChangePo> list = new List<ChangePo>();
            DataRow[] rows = dt.Select("name='Price' or name='Delta %' or name='Direction'");//取出Price,delta,Direction列的值  用于高级方案的Apply
            if (rows == null || rows.Length == 0) return list;
            string c1 = "";
            string c2 = "";
            string nameValue = "";
            string sideStr = "";
            for (int i = 2; i < bandedGridView1.Bands.Count; i++)
            {
                ChangePo changePO = new ChangePo();
                c1 = bandedGridView1.Bands[i].Columns[0].FieldName;
                c2 = bandedGridView1.Bands[i].Columns[1].FieldName;
                foreach (DataRow dataRow in rows)
                {
                    nameValue = dataRow["name"]?.ToString() ?? "";
                    if (colPrice == nameValue)
                    {
                        changePO.BidPrice = Convert.ToDouble(dataRow[c1]?.ToString() ?? "");
                        changePO.AskPrice = Convert.ToDouble(dataRow[c2]?.ToString() ?? "");
                    }
                    else if (colDelta == nameValue)
                    {
                        changePO.Delta = Convert.ToDouble(dataRow[c1]?.ToString() ?? "");
                    }
                    else if (colDirection == nameValue)
                    {
                        sideStr = (dataRow[c1] ?? "").ToString();
                        // The side is 1 when the direction text contains Sides[0] and -1
                        // otherwise. A cell that is neither, such as an empty one, therefore
                        // counts as -1.
                        changePO.side = (sideStr.IndexOf(Sides[0]) >= 0 ? 1 : -1);
                    }
                }
                list.Add(changePO);
            }
            return list;
        }

        /// <summary>
        /// Parses a typed quote for row index and column gc, rewrites the cell in normalized form,
        /// and stores the parsed PricPo under the given name through addPricPo. The row's Leg0 cell
        /// decides the format: "Full" expects "bid/ask" text, and anything else is read as a single
        /// value.
        /// </summary>
        private void setPricePo(String Value, String name, int index, GridColumn gc, int dps)
        {
            String PriceFormat = dt.Rows[index]["Leg0"]?.ToString() ?? "";//Leg[0] 用于判断改价格表示bps PP等  还是Full
            PricPo pricePo = new PricPo();
            if (PriceFormat == "Full")
            {
                // With "Full", text of "1.1000/1.1020" and dps 4 gives Bid 1.1, Ask 1.102 and Mid
                // 1.101, and the cell is rewritten through toStr to dps places. Text without "/"
                // leaves the PricPo as constructed, but it is still stored below.
                if (Value.Contains("/"))
                {
                    String bd = Value.Split('/')[0];
                    String ak = Value.Split('/')[1];
                    Double.TryParse(bd, out pricePo.Bid);
                    Double.TryParse(ak, out pricePo.Ask);
                    pricePo.Mid = toDouble((pricePo.Ask + pricePo.Bid) / 2, dps);
                    dt.Rows[index][gc.FieldName] = toStr(pricePo.Bid, dps) + "/" + toStr(pricePo.Ask, dps);
                }
            }
            else
            {
                // A single value that does not parse leaves Bid as constructed. Ask and Mid are
                // both set to Bid rounded to dps, so single-value quotes have no spread.
                Double.TryParse(Value, out pricePo.Bid);
                pricePo.Ask = pricePo.Mid = toDouble(pricePo.Bid, dps);
                dt.Rows[index][gc.FieldName] = toStr(pricePo.Mid, dps);
            }
            addPricPo(name, pricePo);
        }
        /// <summary>
        /// Colors cells on each paint. The row whose name matches the current solveTarge is shown
        /// white on red. Cells for which isEditBool returns false get CStyle.BackColor. Cells
        /// recorded in dicCellChanged are then painted teal with white text, which overrides the
        /// earlier colors.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative row handles are not data rows in a DevExpress grid, so they have no row in
            // dt to look up.
            if (e.RowHandle < 0) return;
            GridColumn gc = bandedGridView1.Bands[0].Columns[0];//底下两个值不能修改
            GridColumn gc1 = bandedGridView1.Bands[0].Columns[1];
            int index = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string value = dt.Rows[index]["name"]?.ToString() ?? "";
            // The two columns of band 0 keep their default look for the solve and editability
            // rules, though an edited cell there can still get the teal highlight below.
            if (gc != e.Column && gc1 != e.Column)
            {
                //选择哪种solve模式就将哪种模式的选择框颜色置红
                if (solveTarge == SolveTargeType.Strike && value == colStrike)
                {
                    e.Appearance.ForeColor = Color.White;//先设置value 因为是找个固定的控件，如果后设置行权价的话 返回的对象就不是value单元格的对象
                    e.Appearance.BackColor = Color.Red;
                }
                else if (solveTarge == SolveTargeType.DeltaAmount && value == colDeltaAmount)
                {
                    e.Appearance.ForeColor = Color.White;//先设置value 因为是找个固定的控件，如果后设置行权价的话 返回的对象就不是value单元格的对象
                    e.Appearance.BackColor = Color.Red;
                }
                else if (solveTarge == SolveTargeType.Notional && value == colNotional)
                {
                    e.Appearance.ForeColor = Color.White;//先设置value 因为是找个固定的控件，如果后设置行权价的话 返回的对象就不是value单元格的对象
                    e.Appearance.BackColor = Color.Red;
                }

                else if (solveTarge == SolveTargeType.Volatility && value == colVol)
                {
                    e.Appearance.ForeColor = Color.White;//先设置value 因为是找个固定的控件，如果后设置行权价的话 返回的对象就不是value单元格的对象
                    e.Appearance.BackColor = Color.Red;
                }
                else if (!isEditBool(index, e.Column))//增加用户的颜色
                {
                    e.Appearance.BackColor = CStyle.BackColor;                   
                }                
            }
            // The highlight matches on row name plus column field name, the same pair recorded at
            // the start of the cell-changed handler.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(value))
                {
                    List<string> strList = dicCellChanged[value];
                    foreach (string str in strList)
                    {
                        if (e.Column.FieldName == str)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }
            }
        }
    }
}
