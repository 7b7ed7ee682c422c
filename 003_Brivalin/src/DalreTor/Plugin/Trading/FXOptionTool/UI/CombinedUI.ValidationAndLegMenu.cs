/*
 * Handles the editor events of the option grid: it checks each typed cell value against a format
 * chosen by the row's "name" value and the focused column, and it writes combo and date choices
 * back into rows of dt before calling the repricing methods. It also adds and removes leg bands
 * from a right-click band menu. Grid row handles are turned into indexes into dt.Rows with
 * GetDataSourceRowIndex before any row is read. The right-click handler stores the clicked band in
 * selectGridBand, and the Add and Delete menu items act on that band. After a change that touches
 * the payoff, UIValueChanged is raised with getPayoffPo().
 */
using Brivalin.Frame;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Brivalin.UI;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using System.Text.RegularExpressions;
using Ats.Foundation.Utils;
using Brivalin.Common;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class CombinedUI : BasePricingUI
    {
        /// <summary>
        /// Puts the same price text in two places. The Price row's "name1" cell gets s plus
        /// PriceType, and the price combo gets two options, s with " %" and s with " Pips". For
        /// example, s = "1.25" gives the options "1.25 %" and "1.25 Pips".
        /// </summary>
        private void setComboxPrice(string s)
        {
            DataRow[] drs = InvokeRequired ? null : dt.Select("name='Price'");
            if (drs != null && drs.Count() > 0)
            {
                // The Price row is written only on the UI thread; a call from another thread
                // leaves it to the re-invoked call.
                drs[0]["name1"] = s + PriceType;
                setPrice(s + PriceType);
            }
            if (InvokeRequired)
            {
                Invoke(new Ats.Foundation.Utils.SimpleStr(setComboxPrice), s);
            }
            else
            {
                // The combo items are rebuilt only on the UI thread, so the Clear and Add calls
                // never touch the control from another thread.
                ricobPrice.Items.Clear();
                ricobPrice.Items.Add(s + " %");
                ricobPrice.Items.Add(s + " Pips");
            }
        }
        #region CombinedUI

        /// <summary>
        /// Passes the chosen combo text (for example "1.25 Pips") straight to setPrice, then
        /// redraws the grid so the new price shows.
        /// </summary>
        private void ricobPrice_EditValueChanged(object sender, EventArgs e)
        {
            string value = (sender as ComboBoxEdit).Text;
            setPrice(value);
            gridControl1.RefreshDataSource();

        }

        /// <summary>
        /// Per-cell input check. The row's "name" value picks a case, and inside the case the
        /// focused column decides whether a format applies and which one. Setting e.Valid to false
        /// with an ErrorText makes the grid reject the value and show the text. Every path that
        /// accepts the value sets iw to true, and every path that rejects it sets iw to false.
        /// Nothing is checked when the view has no selected row.
        /// </summary>
        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Only the first selected row is used. Its view handle is mapped to a data source
            // index so that dt.Rows[rowIndex] is the row being edited, even after sorting.
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int rowIndex = bandedGridView1.GetSelectedRows()[0];
                rowIndex = bandedGridView1.GetDataSourceRowIndex(rowIndex);
                // A null name becomes "", which falls to the default case and is accepted.
                string name = dt.Rows[rowIndex]["name"]?.ToString() ?? "";

                iw = false;

                // The edited value is read as text, and a null value becomes "". All the regex
                // checks below run on this string.
                string error = e.Value?.ToString() ?? "";

                GridColumn focuscol = bandedGridView1.FocusedColumn;

                switch (name)
                {

                    //Expire Date
                    case colExpireDate:
                        // Only the date columns, whose names contain "NGridColumn", are checked.
                        // The new date must be strictly later than the Leg0 date in the 'Spot
                        // Date' row, so a date equal to the spot date is rejected.
                        if (focuscol.FieldName.Contains("NGridColumn"))
                        {
                            var sprds = dt.Select("name ='Spot Date'");
                            DateTime spotdate = DateTime.Parse(sprds[0]["Leg0"]?.ToString() ?? "");
                            if (DateTime.Parse(error.ToString()) > spotdate)
                            {
                                iw = true;
                            }
                            else
                            {
                                e.ErrorText = "Expire date需满足‘expire date > spot date’";
                                e.Valid = false;
                                iw = false;
                            }
                        }
                        break;
                    //Strike
                    case colStrike:
                        // For a structured option type, the second column of the first leg band is
                        // accepted as typed, without any format check.
                        if (OptionType != "Plain Vanilla")
                            if (focuscol == bandedGridView1.Bands[1].Columns[1])
                            {
                                iw = true;
                                break;
                            }
                        // In Leg columns the strike must be a plain number with 1 to 10 integer
                        // digits and at most 6 decimals. "1.2345" passes, while "1.1234567" and
                        // "-1.2" fail.
                        if (focuscol.FieldName.Contains("Leg"))
                        {
                            Regex rg = new Regex("^(\\d){1,10}(\\.\\d{0,6}){0,1}$");
                            if (!rg.IsMatch(error))
                            {
                                e.ErrorText = "格式错误";
                                e.Valid = false;
                                iw = false;
                            }
                            else
                            {
                                iw = true;
                            }
                        }
                        else
                        {
                            // The other strike cells take one of four code forms, tried in order:
                            // four letters (r1), a number then % then four letters (r2), a number
                            // then one letter (r3), or three letters (r4). The number in r2 and r3
                            // is either 1 to 4 digits that don't start with 0, or up to 4 digits
                            // with 1 or 2 decimals.
                            Regex r1 = new Regex("^[A-Za-z]{4}$");
                            Regex r2 = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})%[A-Za-z]{4}$");
                            Regex r3 = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
                            Regex r4 = new Regex("^[A-Za-z]{3}$");
                            // The four-letter form must be ATM followed by F, S or D, in any case.
                            // "atmf" becomes "ATM" and "F" and is accepted, while "ATMX" is
                            // rejected.
                            if (r1.IsMatch(error))
                            {
                                string a = error.Substring(0, 3).ToUpper();
                                string b = error.Substring(3).ToUpper();
                                if (a == "ATM" && (b == "F" || b == "S" || b == "D"))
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
                            else if (r2.IsMatch(error))
                            {
                                // The text after '%' is split into a three-letter and a one-letter
                                // part. For "25%OTMS" that gives "OTM" and "S", which is accepted.
                                // Only ITM or OTM followed by F, S or D passes.
                                string a = error.Split('%')[1];
                                string b = a.Substring(0, 3).ToUpper();
                                string c = a.Substring(3).ToUpper();
                                if ((b == "ITM" || b == "OTM") && (c == "F" || c == "S" || c == "D"))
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
                            else if (r3.IsMatch(error))
                            {
                                // A number followed by a single letter passes only when the letter
                                // is D, so "25D" and "10.5d" pass and "25X" fails.
                                string a = error.Substring(error.Length - 1);
                                if (a.ToUpper() == "D")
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
                            else if (r4.IsMatch(error))
                            {
                                // Of all three-letter words, only DNS (in any case) is accepted.
                                if (error.ToUpper() == "DNS")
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
                        break;
                    //Spot
                    case colSpot:
                        // Every Spot column except Leg0 is checked. Leg0 is accepted as typed, and
                        // its stored value in the 'Spot' row decides through checkText whether one
                        // number or a "bid/offer" pair is expected.
                        if (focuscol.FieldName != "Leg0")
                        {
                            Regex r = new Regex("^(\\d){1,10}(\\.\\d{0,6}){0,1}$");
                            var sprds = dt.Select("name ='Spot'");
                            string months = sprds[0]["Leg0"]?.ToString() ?? "";
                            if (!checkText(months, error, r))
                            {
                                e.ErrorText = "格式错误";
                                e.Valid = false;
                                iw = false;
                            }
                            else
                                iw = true;
                        }
                        else
                            iw = true;
                        break;
                    //Notional
                    case colNotional:
                        // Thousands separators are removed first, so "1,000,000.50" is checked as
                        // "1000000.50".
                        error = error.Replace(",", "");

                        // Only the columns listed in dicEditInt for this row name are checked, and
                        // Leg0 is left out. A row name with no entry in dicEditInt is accepted.
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string rn in dicEditInt[name])
                            {
                                // Inside the loop, each listed column is compared with the focused
                                // one. A column that doesn't match sets the accepted state, and a
                                // matching one runs the regex.
                                if (bandedGridView1.Columns[rn] == focuscol && focuscol.FieldName != "Leg0")
                                {
                                    // Notional allows 1 to 20 integer digits and up to 2 decimals,
                                    // with no sign.
                                    Regex r = new Regex("^(\\d){1,20}(\\.\\d{0,2}){0,1}$");

                                    if (!r.IsMatch(error))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else
                                        iw = true;
                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                    //Points
                    case colPoints:
                        // Leg0 holds the mode for the Points row, so it is accepted without a
                        // check. The other listed columns are validated with that mode.
                        if (focuscol.FieldName == "Leg0")
                        {
                            iw = true;
                            break;
                        }
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string rn in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[rn] == focuscol)
                                {
                                    var sprds = dt.Select("name ='Points'");
                                    string months = sprds[0]["Leg0"]?.ToString() ?? "";

                                    // Points may carry a leading '-', '/' or '+' and have up to 5
                                    // integer digits and 6 decimals. In "Full" mode both halves of
                                    // "12.5/13.0" must match this.
                                    Regex r = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                    error = error.Replace(",", "");

                                    if (!checkText(months, error, r))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else
                                        iw = true;
                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;

                    //Vol
                    case colVol:
                    //Delta
                    case colDelta:

                        // Vol and Delta share one check. The listed columns accept an optional
                        // leading sign character, up to 5 integer digits and up to 6 decimals, for
                        // example "-0.25" or "+12.5".
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string rn in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[rn] == focuscol)
                                {
                                    Regex r = new Regex("^[-/+]{0,1}(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                    if (!r.IsMatch(error))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else
                                        iw = true;
                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                    //Price
                    case colPrice:
                        // Any row name containing "Depo%" is folded into the single "Depo%" key
                        // before the dicEditInt lookup, so all such rows share one list of
                        // columns.
                        error = error.Replace(",", "");

                        if (name.Contains("Depo%"))
                            name = "Depo%";
                        // Columns whose field name contains "Name" are accepted as typed.
                        if (focuscol.FieldName.Contains("Name"))
                        {
                            iw = true;
                            break;
                        }
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string rn in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[rn] == focuscol)
                                {
                                    // Price allows an optional leading sign character, up to 10
                                    // integer digits and up to 6 decimals.
                                    Regex r = new Regex(@"^[-/+]{0,1}(\d){1,10}(\.\d{0,6}){0,1}$");

                                    if (!r.IsMatch(error))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else
                                        iw = true;
                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;

                    //Forward
                    case colForward:
                        // As with Points, the Forward row's Leg0 cell is accepted as typed and
                        // holds the mode read by checkText for the other columns.
                        if (focuscol.FieldName == "Leg0")
                        {
                            iw = true;
                            break;
                        }
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string rn in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[rn] == focuscol)
                                {
                                    // Forward allows no sign, up to 5 integer digits and up to 6
                                    // decimals. In "Full" mode "1.1050/1.1060" is split and each
                                    // half must match.
                                    Regex r = new Regex(@"^(\d){1,5}(\.\d{0,6}){0,1}$");
                                    var sprds = dt.Select("name ='Forward'");
                                    string months = sprds[0]["Leg0"]?.ToString() ?? "";

                                    if (!checkText(months, error, r))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else
                                        iw = true;
                                }
                                else
                                {
                                    iw = true;

                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;

                    //Delta Amount
                    case colDeltaAmount:
                        // Delta Amount removes commas, then allows an optional leading sign
                        // character, up to 20 integer digits and up to 5 decimals.
                        error = error.Replace(",", "");

                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string rn in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[rn] == focuscol)
                                {
                                    Regex r = new Regex("^[-/+]{0,1}(\\d){1,20}(\\.\\d{0,5}){0,1}$");
                                    if (!r.IsMatch(error))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else
                                        iw = true;
                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;

                    //Vega
                    case colVega:
                        // The Vega format depends on the leg's direction. The direction is read
                        // from the first column of the focused column's band, in the colDirection
                        // row.
                        error = error.Replace(",", "");
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string rn in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[rn] == focuscol)
                                {
                                    var sprds = dt.Select(string.Format("name='{0}'", colDirection));
                                    GridColumn gc = bandedGridView1.Bands[getBandIndex(focuscol)].Columns[0];
                                    string fname1 = sprds[0][gc.FieldName]?.ToString() ?? "";

                                    // When the direction text contains "Sell", no sign is allowed.
                                    // Any other direction allows an optional leading '+' only. A
                                    // '-' is rejected either way.
                                    if (fname1.Contains("Sell"))
                                    {
                                        Regex r = new Regex("^(\\d){1,20}(\\.\\d{0,5}){0,1}$");
                                        if (!r.IsMatch(error))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            iw = false;
                                        }
                                        else
                                            iw = true;
                                    }
                                    else
                                    {
                                        Regex r = new Regex(@"^[+]{0,1}(\d){1,20}(\.\d{0,5}){0,1}$");
                                        if (!r.IsMatch(error))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            iw = false;
                                        }
                                        else
                                            iw = true;
                                    }

                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;

                    //vol blend
                    case colVolSpreed:
                        // Vol spread is checked only in Leg columns listed for this row, and it
                        // allows 1 to 4 integer digits and up to 5 decimals with no sign.
                        if (focuscol.FieldName.Contains("Leg"))
                        {
                            if (dicEditInt.ContainsKey(name))
                            {
                                foreach (string rn in dicEditInt[name])
                                {
                                    if (bandedGridView1.Columns[rn] == focuscol)
                                    {
                                        Regex r = new Regex("^(\\d){1,4}(\\.\\d{0,5}){0,1}$");
                                        if (!r.IsMatch(error))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            iw = false;
                                        }
                                        else
                                            iw = true;
                                    }
                                    else
                                    {
                                        iw = true;
                                    }
                                }
                            }
                            else
                            {
                                iw = true;
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                    default:

                        // The default case checks only rows whose name contains "Depo%". Every
                        // other name is accepted. For these rows the Leg0 cell is the mode cell
                        // and is accepted as typed.
                        if (name.Contains("Depo%"))
                        {
                            if (focuscol.FieldName == "Leg0")
                            {
                                iw = true;
                                break;
                            }
                            // The row name is narrowed to colDepo for the dicEditInt lookup when
                            // it contains colDepo.
                            if (name.Contains(colDepo))
                                name = colDepo;
                            if (dicEditInt.ContainsKey(name))
                            {
                                foreach (string rn in dicEditInt[name])
                                {
                                    if (bandedGridView1.Columns[rn] == focuscol)
                                    {
                                        Regex r = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                        // The edited row's own Leg0 value is passed to checkText
                                        // as the mode. If the selection is lost, the method
                                        // returns without setting iw or e.Valid.
                                        if (bandedGridView1.GetSelectedRows().Count() > 0)
                                        {
                                            DataRow row = dt.Rows[rowIndex];
                                            string type = row["Leg0"]?.ToString() ?? "";
                                            if (!checkText(type, error, r))
                                            {
                                                e.ErrorText = "格式错误";
                                                e.Valid = false;
                                                iw = false;
                                            }
                                            else
                                                iw = true;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        iw = true;
                                    }
                                }
                            }
                            else
                            {
                                iw = true;
                            }
                        }
                        else
                            iw = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Checks value against rg in one of two ways, chosen by type. With type "Full", the value
        /// must contain '/' and both the text before the first '/' and the text after it must
        /// match. Any other type, including "", matches the whole value once. For example,
        /// "1.10/1.12" passes in Full mode and "1.10" fails there, while "1.10" passes in the other
        /// mode.
        /// </summary>
        private bool checkText(String type, string value, Regex rg)
        {
            bool check = false;
            if (type == "Full")
            {
                // A single number without '/' is rejected straight away in "Full" mode.
                if (!value.Contains("/"))
                    return false;
                // Only the first two parts of the split are checked, so any text after a second
                // '/' is not looked at.
                string first = value.Split('/')[0];
                string second = value.Split('/')[1];
                if (!rg.IsMatch(first))
                {
                    check = false;
                    return check;
                }
                else
                    check = true;
                if (!rg.IsMatch(second))
                {
                    check = false;
                    return check;
                }
                else
                    check = true;
            }
            else
            {
                if (!rg.IsMatch(value))
                {
                    check = false;
                    return check;
                }
                else
                    check = true;
            }
            return check;
        }

        /// <summary>
        /// Runs when a date is picked in the date editor. Only the Expire Date row is handled: it
        /// fills the focused band's expiry label and date cells, then runs the repricing chain.
        /// </summary>
        private void ricobData_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int r = bandedGridView1.GetSelectedRows()[0];
                r = bandedGridView1.GetDataSourceRowIndex(r);
                DataRow row = dt.Rows[r];
                DateTime dat = (sender as DateEdit).DateTime;
                // If SpotDate_Pair can't be parsed, the TryParse below overwrites res with its
                // default and days stays 0.
                DateTime res = DateTime.Now;

                string name = row["name"]?.ToString() ?? "";

                if (name == colExpireDate)
                {
                    // The key is the date text in "yyyy/MM/dd" form followed by the part of
                    // SelectPair before '/'. The same format is used when the date is stored in
                    // the row.
                    string exper = dat.ToString("yyyy/MM/dd");
                    string expirty = "";

                    // A stored label for this date and pair is used as it is. Otherwise the label
                    // is the day count after the spot date plus "D", so a date 30 days after the
                    // spot date gives "30D". An unparseable spot date gives "0D".
                    if(dicExperityDate.ContainsKey(exper + SelectPair.Split('/')[0]))
                    {
                        expirty = dicExperityDate[exper + SelectPair.Split('/')[0]];
                    }
                    else
                    {
                        int days = 0;
                        if (DateTime.TryParse(SpotDate_Pair, out res))
                        {
                            days = (dat - res).Days;
                        }
                        expirty = days.ToString() + "D";
                    }

                    // The band of the focused column is the leg being edited. Its first column
                    // gets the label and its second column gets the date.
                    int k = getBandIndex(bandedGridView1.FocusedColumn);
                    GridColumn gc = bandedGridView1.Bands[k].Columns[0];
                    GridColumn gc1 = bandedGridView1.Bands[k].Columns[1];

                    row[gc.FieldName] = expirty;
                    row[gc1.FieldName] = dat.ToString("yyyy/MM/dd");

                    // These steps run in order because each uses the cells the one before it
                    // wrote: forward from rates, points from forward, then vol for band k, then
                    // greeks, vega, price, premium and the delta amounts.
                    setForwardByRdRf(k);
                    setPointsdByForward(k);
                    setVol(double.NaN, "", k);

                    // The band index is read again from the focused column for CalGreeks.
                    int ind = getBandIndex(bandedGridView1.FocusedColumn);
                    CalGreeks("", ind, "");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();

                    // Listeners get the new payoff only after the grid has been refreshed.
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                }

            }
        }

        /// <summary>
        /// The chosen mode text (for example "Full") is written into Leg0 of the selected row,
        /// which is the cell that checkText reads as the mode. setFullMidChanged is then told about
        /// the row. Spot and Points rows also call setForwordType.
        /// </summary>
        private void ricobFullMid_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int r = bandedGridView1.GetSelectedRows()[0];
                r = bandedGridView1.GetDataSourceRowIndex(r);
                DataRow row = dt.Rows[r];
                string name = row["name"]?.ToString() ?? "";
                string value = (sender as ComboBoxEdit).Text;
                row["Leg0"] = value;
                setFullMidChanged(name, value);
                if (name == colSpot || name == colPoints)
                    setForwordType(name, value);

                gridControl1.RefreshDataSource();
            }
        }

        private void bandedGridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {

        }

        /// <summary>
        /// Shortcut keys for the Notional row. M, K or B (in any case) is swallowed and replaced by
        /// 6, 3 or 9 typed zeros, so typing "5" then "m" gives "5000000". When the caret is at
        /// position 0 the letter is just dropped and no zeros are added.
        /// </summary>
        private void riteNotional_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int r = bandedGridView1.GetSelectedRows()[0];
                r = bandedGridView1.GetDataSourceRowIndex(r);
                GridColumn focuscol = bandedGridView1.FocusedColumn;

                string name = dt.Rows[r]["name"]?.ToString() ?? "";
                TextEdit txe = sender as TextEdit;

                //Notional
                if (name == colNotional)
                {
                    switch (e.KeyChar)
                    {
                        case 'M':
                        case 'm':
                            e.Handled = true;
                            if (txe.SelectionStart != 0)
                            {
                                // SendKeys.SendWait with "{0 6}" sends the '0' key six times to
                                // the focused editor, and those zeros pass through this handler as
                                // ordinary digits.
                                SendKeys.SendWait("{0 6}");
                            }
                            break;
                        case 'K':
                        case 'k':
                            e.Handled = true;
                            if (txe.SelectionStart != 0)
                            {
                                SendKeys.SendWait("{0 3}");
                            }
                            break;
                        case 'B':
                        case 'b':
                            e.Handled = true;
                            if (txe.SelectionStart != 0)
                            {
                                SendKeys.SendWait("{0 9}");
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Passes the chosen delta type to SetDelta, recomputes every delta amount, redraws the
        /// grid and reports the new payoff.
        /// </summary>
        private void ricobDeltaType_EditValueChanged(object sender, EventArgs e)
        {
            string value = (sender as ComboBoxEdit).Text;

            SetDelta(value);
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();

            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// Stores the chosen solve target. When it equals _advance, AdvanceForm opens modally with
        /// this UI as owner. rule is replaced only when the dialog returns OK, so Cancel keeps the
        /// earlier rules.
        /// </summary>
        private void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            SolveTarge = cobSolveTarget.Text;
            if (_advance.Equals(SolveTarge))
            {
                AdvanceForm af = new AdvanceForm(this);
                DialogResult dr = af.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    rule = af.GetRules();
                }
            }
        }

        /// <summary>
        /// The leg count is the size of legs, which Add and Delete change by one entry each.
        /// </summary>
        public override int LegNum()
        {
            return legs.Count;
        }

        public override Rules GetRules()
        {
            return rule;
        }
        /// <summary>
        /// Returns a detached copy of dt. Copy brings over the schema and rows, and Clear empties
        /// the rows. Each row's ItemArray is then added back in order, so the result has the same
        /// columns and values but new DataRow objects.
        /// </summary>
        public override DataTable getDataTable()
        {
            DataTable copy = dt.Copy();
            copy.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                copy.Rows.Add(dt.Rows[i].ItemArray);
            }
            return copy;
        }

        #region resource add/del

        /// <summary>
        /// The band menu opens only on a right-click over the band header panel, and not on the
        /// band named "gridBand1" or the band captioned "Leg0". The clicked band is kept in
        /// selectGridBand for the Add and Delete items.
        /// </summary>
        private void bandedGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            BandedGridHitInfo hitInfo = bandedGridView1.CalcHitInfo(e.Location);
            if (hitInfo == null)
                return;
            if (hitInfo.InBandPanel && e.Button == MouseButtons.Right && hitInfo.Band != null && hitInfo.Band.Name != "gridBand1" && hitInfo.Band.Caption != "Leg0")
            {
                selectGridBand = hitInfo.Band;
                popupMenu1.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// Removes the band picked from the menu, together with its two table columns. Then the
        /// remaining bands are regrouped, totals and prices are recomputed, and listeners are told.
        /// </summary>
        private void btndel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectGridBand != null)
            {
                if (bandedGridView1.Bands.Contains(selectGridBand))
                {
                    // Nothing is deleted when the view has 3 or fewer bands, so the last leg bands
                    // can't be removed.
                    if (bandedGridView1.Bands.Count <= 3)
                    {
                        return;
                    }
                    // legNum goes down by one and the last entry of legs is dropped, whichever
                    // band was clicked.
                    legNum--;
                    legs.RemoveAt(legs.Count - 1);
                    bandedGridView1.Bands.Remove(selectGridBand);
                    // The band's columns are removed from dt while selectGridBand still points at
                    // the band, because delDataTableColumn reads its field names from it. The next
                    // line clears it.
                    delDataTableColumn();
                    selectGridBand = null;
                    RegroupBanded();
                    // the totals count the legs that remain, repriced as Add Leg does
                    CalGreeks("", 2, "");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                }
            }
        }

        /// <summary>
        /// Removes from dt the columns named after the first two grid columns of selectGridBand,
        /// such as "Leg3" and "NGridColumn3". A name that isn't in dt is skipped.
        /// </summary>
        private void delDataTableColumn()
        {
            if (selectGridBand == null) return;
            GridColumn gc = selectGridBand.Columns[0];
            GridColumn gc1 = selectGridBand.Columns[1];
            if (dt.Columns.Contains(gc.FieldName))
            {
                dt.Columns.Remove(gc.FieldName);
            }
            if (dt.Columns.Contains(gc1.FieldName))
            {
                dt.Columns.Remove(gc1.FieldName);
            }
        }

        /// <summary>
        /// Adds a new leg band after the band picked from the menu. legNum and legs grow by one,
        /// and ColumnIndex is increased first, so after index 3 the new columns are named "Leg4"
        /// and "NGridColumn4".
        /// </summary>
        private void btnadd_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectGridBand != null)
            {
                legNum++;
                legs.Add(0);
                int legindex = 0;
                string name = "Leg" + (legindex = ++ColumnIndex).ToString();

                GridBand gb1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
                BandedGridColumn bgc1 = new BandedGridColumn();
                bgc1.Caption = name;
                bgc1.FieldName = name;
                bgc1.Name = name;
                bgc1.Visible = true;
                bgc1.Width = 90;
                // Both new columns are read-only, fixed in place, and can't be sorted, filtered,
                // hidden or merged.
                bgc1.OptionsColumn.AllowEdit = false;
                bgc1.AppearanceCell.Options.UseTextOptions = true;
                bgc1.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                bgc1.OptionsColumn.AllowEdit = false;
                bgc1.OptionsColumn.AllowMerge = DefaultBoolean.False;
                bgc1.OptionsColumn.AllowMove = false;
                bgc1.OptionsColumn.AllowShowHide = false;
                bgc1.OptionsColumn.AllowSort = DefaultBoolean.False;
                bgc1.OptionsFilter.AllowFilter = false;

                //增加新列
                BandedGridColumn bgc2 = new BandedGridColumn();
                bgc2.Visible = true;
                bgc2.FieldName = "NGridColumn" + legindex.ToString();
                bgc2.Caption = "NGridColumn" + legindex.ToString();
                bgc2.Name = "NGridColumn" + legindex.ToString();
                bgc2.OptionsColumn.AllowEdit = false;
                bgc2.Width = 123;
                bgc2.AppearanceCell.Options.UseTextOptions = true;
                bgc2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                bgc2.OptionsColumn.AllowEdit = false;
                bgc2.OptionsColumn.AllowMerge = DefaultBoolean.False;
                bgc2.OptionsColumn.AllowMove = false;
                bgc2.OptionsColumn.AllowShowHide = false;
                bgc2.OptionsColumn.AllowSort = DefaultBoolean.False;
                bgc2.OptionsFilter.AllowFilter = false;

                gb1.Width = 213;
                // the band is named as its leg columns: its prices are kept under the band's name
                gb1.Name = name;
                // The new columns are placed in the view's column list right after the selected
                // band's first column, at index+1 and index+2.
                GridColumn gc = selectGridBand.Columns[0];
                int index = bandedGridView1.Columns.IndexOf(gc);
                bandedGridView1.Columns.Insert(index + 1, bgc1);
                bandedGridView1.Columns.Insert(index + 2, bgc2);

                gb1.Columns.Add(bgc1);
                gb1.Columns.Add(bgc2);

                // The new band goes directly to the right of the clicked band.
                int hh = bandedGridView1.Bands.IndexOf(selectGridBand);
                bandedGridView1.Bands.Insert(hh + 1, gb1);

                // The table columns for the new leg are added before regrouping and refreshing, so
                // the grid has data fields for the new columns when it redraws.
                addDataTableColumn();
                RegroupBanded();
                gridControl1.RefreshDataSource();

                if (UIValueChanged != null)
                    UIValueChanged(getPayoffPo());

            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Raised with getPayoffPo() after expiry, delta type, band add and band delete changes.
        /// Each raise checks for null first, so nothing happens when there are no subscribers.
        /// </summary>
        public override event PricingUIValue UIValueChanged;
    }
}
