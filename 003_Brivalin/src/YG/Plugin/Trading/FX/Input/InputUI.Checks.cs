/*
 * Builds the deal summary and runs the pre-submit checks for the FX input form. initSummary1 fills
 * _dealSummary with label/value rows from the selected account, the current user, the form's trade
 * fields and the price, margin and point controls, choosing rows by the deal type in comboBoxType
 * and the tenor. checkOrder, checkSign and checkValueDate each return false on the first rule that
 * fails. checkOrder and checkValueDate show a message box when they fail. checkSign shows none,
 * and only sets isSwapFar for its caller to read. setStatus switches the editable controls between
 * read-only and editable from any thread, and btn1_Click closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Utils;
using DevExpress.XtraEditors;
using Brivalin.YG.Common.ComControl.AccountSelect;
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Ats.Pingo.Common;
using Ats.Model;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI : DevExpress.XtraEditors.XtraForm
    {
        #region 汇总
        /// <summary>
        /// Rebuilds _dealSummary from scratch on every call, in display order. Every exception is
        /// caught and logged, so a failure part-way leaves only the rows added before it. Examples
        /// are a pair with no match in symbolList, or a control value that decimal.Parse rejects.
        /// If comboBoxType holds none of the four known texts, no Type row and no rate rows are
        /// added.
        /// </summary>
        private void initSummary1()
        {
            try
            {
                // A new list replaces the old one, so rows from a previous summary never carry
                // over.
                _dealSummary = new List<SummaryRow>();
                _dealSummary.Add(new SummaryRow("Client:", accountUI.AccountNo));
                _dealSummary.Add(new SummaryRow("Client Group:", accountUI.ParentCode));
                // An empty accountType gives a blank value; "N" maps to individual client and any
                // other code maps to institutional client.
                _dealSummary.Add(new SummaryRow("Client Type:", string.IsNullOrEmpty(accountType) ? "" : accountType == "N" ? "个人客户" : "机构客户"));
                _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
                _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
                // An empty row acts as a spacer between the client block and the deal block.
                _dealSummary.Add(new SummaryRow("", ""));
                if (comboBoxType.Text == "FXSPOT/FXFWD" && tenor == "SPOT")
                {
                    _dealSummary.Add(new SummaryRow("Type:", "FXSPOT"));
                }
                else if (comboBoxType.Text == "FXSPOT/FXFWD" && tenor != "SPOT")
                {
                    _dealSummary.Add(new SummaryRow("Type:", "FXFWD"));
                    _dealSummary.Add(new SummaryRow("Event:", "远期"));
                }
                else if (comboBoxType.Text == "NDF")
                {
                    _dealSummary.Add(new SummaryRow("Type:", "FXFWD"));
                    _dealSummary.Add(new SummaryRow("Event:", "NDF"));
                }
                else if (comboBoxType.Text == "FXSWAP")
                {
                    _dealSummary.Add(new SummaryRow("Type:", "FXSWAP"));
                    _dealSummary.Add(new SummaryRow("Event:", "掉期"));
                }
                _dealSummary.Add(new SummaryRow("Symbol:", pair));
                // DealCCY "2" picks the quote currency, otherwise the base currency: for "EUR/USD"
                // that is "USD" or "EUR".
                _dealSummary.Add(new SummaryRow("Dealt Ccy:", (DealCCY == "2") ? pair.Split('/')[1] : pair.Split('/')[0]));

                // Single throws when zero or several symbols match the pair; the catch below then
                // logs it and the summary stops here.
                _dealSummary.Add(new SummaryRow("Instrument:", IFXCDealBLLService.getSymbolGroupNameByid(symbolList.Single(obj => pair.Equals(obj.Symbol)).SymbolGroupId)));

                _dealSummary.Add(new SummaryRow("Spot Date:", spotDate));
                // Only FXSPOT/FXFWD with a tenor other than SPOT, or NDF, show a single value
                // date; a swap shows both legs; a spot deal shows neither.
                if (((comboBoxType.Text == "FXSPOT/FXFWD" && tenor != "SPOT") || comboBoxType.Text == "NDF"))
                    _dealSummary.Add(new SummaryRow("Value Date:", date));
                else if (comboBoxType.Text == "FXSWAP")
                {
                    _dealSummary.Add(new SummaryRow("Near Date:", date));
                    _dealSummary.Add(new SummaryRow("Far Date:", date1));
                }
                if (comboBoxType.Text == "NDF")
                {
                    _dealSummary.Add(new SummaryRow("Fixing Date:", fixDate));
                    _dealSummary.Add(new SummaryRow("Settlement Ccy:", fixCCY));
                    _dealSummary.Add(new SummaryRow("Fixing Source:", fixSource));
                }
                if (comboBoxType.Text != "FXSWAP")
                {
                    // The sign shows the client's direction. With side 1, amount1 1000 and amount2
                    // 7100, the row reads "1,000.00/-7,100.00"; any other side flips it to
                    // "-1,000.00/7,100.00".
                    _dealSummary.Add(new SummaryRow("Deal Amount:", (side == 1 ? amount1.ToString("N2") + "/-" + amount2.ToString("N2") : "-" + amount1.ToString("N2") + "/" + amount2.ToString("N2"))));
                    // Any side other than 2 is described as Buy.
                    _dealSummary.Add(new SummaryRow("Description:", string.Format("Client {0} {1} {2} VS {3} {4}({5}) @{6}", side == 2 ? "Sell" : "Buy", amount1.ToString("N2"), pair.Split('/')[0], pair.Split('/')[1], date, tenor, price)));
                }
                else
                {
                    _dealSummary.Add(new SummaryRow("Near Amount:", (side == 1 ? amount1.ToString("N2") + "/-" + amount2.ToString("N2") : "-" + amount1.ToString("N2") + "/" + amount2.ToString("N2"))));
                    // The far leg carries the opposite signs to the near leg, because a swap
                    // reverses direction on the far date.
                    _dealSummary.Add(new SummaryRow("Far Amount:", (side == 1 ? "-" + amount1Far.ToString("N2") + "/" + amount2Far.ToString("N2") : amount1Far.ToString("N2") + "/-" + amount2Far.ToString("N2"))));
                    // Tenors and prices of both legs are joined with "/" as near/far.
                    _dealSummary.Add(new SummaryRow("Description:", string.Format("Client {0} {1} {2} VS {3} {4}  @{5}", side == 2 ? "Sell/Buy" : "Buy/Sell", amount1.ToString(), pair.Split('/')[0], pair.Split('/')[1], tenor + "/" + tenor1, price + "/" + price1)));
                }
                // 合情合理 FXSPOT/FXFWD 且是即期 现汇交易
                if (comboBoxType.Text == "FXSPOT/FXFWD" && tenor == "SPOT")
                {
                    // Side 2 reads the sell-side controls (priceControl1, marginControl1,
                    // priceControl3); any other side reads the buy-side controls 2 and 4.
                    _dealSummary.Add(new SummaryRow("Spot Rate:", side == 2 ? priceControl1.Price : priceControl2.Price));
                    _dealSummary.Add(new SummaryRow("Spot Spread:", side == 2 ? marginControl1.Value : marginControl2.Value));
                    _dealSummary.Add(new SummaryRow("Client Spot Rate:", side == 2 ? priceControl3.Price : priceControl4.Price));
                }
                // FXWD
                else if ((comboBoxType.Text == "FXSPOT/FXFWD" && tenor != "SPOT") || comboBoxType.Text == "NDF")
                {
                    _dealSummary.Add(new SummaryRow("Spot Rate:", side == 2 ? priceControl1.Price : priceControl2.Price));
                    _dealSummary.Add(new SummaryRow("Client Spot Rate:", side == 2 ? priceControl3.Price : priceControl4.Price));
                    // Parsing to decimal and back normalises the displayed text. For a sell it
                    // joins the spot margin with pointControl3, for a buy with pointControl6.
                    _dealSummary.Add(new SummaryRow("Spot/Fwd Spread:", (side == 2 ? decimal.Parse(marginControl1.Value).ToString() + "/" + decimal.Parse(pointControl3.Value).ToString() : decimal.Parse(marginControl2.Value).ToString() + "/" + decimal.Parse(pointControl6.Value).ToString())));
                    _dealSummary.Add(new SummaryRow("PTS:", side == 2 ? pointControl1.Value : pointControl2.Value));
                    _dealSummary.Add(new SummaryRow("Allin Rate:", price.ToString()));
                }
                else if (comboBoxType.Text == "FXSWAP")
                {
                    _dealSummary.Add(new SummaryRow("Spot Rate:", side == 2 ? priceControl1.Price : priceControl2.Price));
                    _dealSummary.Add(new SummaryRow("Spot Spread:", side == 2 ? marginControl1.Value : marginControl2.Value));
                    _dealSummary.Add(new SummaryRow("Client Spot Rate:", side == 2 ? priceControl3.Price : priceControl4.Price));
                    // Near leg uses pointControl3 or pointControl6, far leg uses pointControl12 or
                    // pointControl9, depending on side.
                    _dealSummary.Add(new SummaryRow("Near/Far Spread:", (side == 2 ? decimal.Parse(pointControl3.Value).ToString() + "/" + decimal.Parse(pointControl12.Value).ToString() : decimal.Parse(pointControl6.Value).ToString() + "/" + decimal.Parse(pointControl9.Value).ToString())));
                    _dealSummary.Add(new SummaryRow("Near/Far PTS:", (side == 2 ? decimal.Parse(pointControl1.Value).ToString() + "/" + decimal.Parse(pointControl8.Value).ToString() : decimal.Parse(pointControl2.Value).ToString() + "/" + decimal.Parse(pointControl7.Value).ToString())));
                    _dealSummary.Add(new SummaryRow("Near/Far Allin Rate:", price + "/" + price1));
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
        }

        #endregion

        #region 检查
        /// <summary>
        /// The checks run in order: client chosen, client allowed to deal, spot quote present,
        /// amounts non-zero. Each failure shows an info message and returns false at once.
        /// </summary>
        private bool checkOrder()
        {
            //客户必选
            if (string.IsNullOrEmpty(accountUI.AccountNo))
            {
                MsgBox.InfoMsgBox(this, "请选择对应客户");
                return false;
            }
            else if (!haveDealPower)
            {
                MsgBox.InfoMsgBox(this, "请选择可以做交易的客户");
                return false;
            }
            // bid 或 ask有一个为decimal.Zero视为什么都没有拿到
            else if (((radioBuy.Checked && decimal.Parse(priceControl2.Price).Equals(decimal.Zero)) || (radioSell.Checked && decimal.Parse(priceControl1.Price).Equals(decimal.Zero))))
            {
                MsgBox.InfoMsgBox(this, "未获取到即期报价,不允许交易!");
                return false;
            }
            else
            {
                if (comboBoxType.Text == "FXSWAP")
                {
                    // A swap needs all four leg amounts, near and far, to be non-zero.
                    if ((amount1 == decimal.Zero || amount2 == decimal.Zero || amount1Far == decimal.Zero || amount2Far == decimal.Zero))
                    {
                        MsgBox.InfoMsgBox(this, "9518");
                        return false;
                    }
                }
                else
                {
                    if ((amount1 == decimal.Zero || amount2 == decimal.Zero))
                    {
                        MsgBox.InfoMsgBox(this, "9518");
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// A true flag makes the deal inputs editable, and a false flag locks them.
        /// </summary>
        private void setStatus(bool flag)
        {
            // Control properties must be set on the UI thread, so a call from another thread
            // re-invokes this method through the SimpleBool delegate with the same flag.
            if (InvokeRequired)
            {
                SimpleBool b = new SimpleBool(setStatus);
                Invoke(b, flag);
            }
            else
            {

                //是否只读
                comboBoxEdit2.Properties.ReadOnly = !flag;
                tsbLastest.Enabled = flag;
                comboBoxPair.Properties.ReadOnly = !flag;
                comboBoxType.Properties.ReadOnly = !flag;
                radioBuy.Enabled = flag;
                radioSell.Enabled = flag;

                tableLayoutPanel8.Enabled = flag;
                // im and imp are optional, so each is updated only when present.
                if (im != null) im.setReadOnly(!flag);
                if (imp != null) imp.valueChange(ControlAction.setStatus, flag);
            }
        }
        /// <summary>
        /// Checks that the spreads have the sign allowed for the trade direction. A sell needs
        /// margin and forward points at or below zero, and a buy needs them at or above zero. For
        /// example, a sell with marginControl1 at 0.0002 fails.
        /// </summary>
        private bool checkSign()
        {
            // Reset on every call, so a true value after returning always comes from this run's
            // far-leg check.
            isSwapFar = false;
            if (comboBoxType.Text == "FXSPOT/FXFWD" || comboBoxType.Text == "NDF")
            {
                if (radioSell.Checked)
                {
                    if (decimal.Parse(marginControl1.Value) > 0)
                    {
                        return false;
                    }
                    // A spot FXSPOT/FXFWD deal has no forward points, so only the margin is
                    // checked.
                    if (comboBoxType.Text == "FXSPOT/FXFWD" && tenor == "SPOT")
                    {
                    }
                    else
                    {
                        // A typed PointValue takes precedence over the control's Value.
                        if (decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value) > 0)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (decimal.Parse(marginControl2.Value) < 0)
                    {
                        return false;
                    }
                    if (comboBoxType.Text == "FXSPOT/FXFWD" && tenor == "SPOT")
                    {
                    }
                    else
                    {
                        if (decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value) < 0)
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                // Every type other than FXSPOT/FXFWD and NDF is checked as a swap here.
                if (radioSell.Checked)
                {
                    if (decimal.Parse(marginControl1.Value) > 0)
                    {
                        return false;
                    }
                    if (tenor != "SPOT")
                    {
                        if (decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value) > 0)
                        {
                            return false;
                        }
                    }
                    // The far leg runs opposite to the near leg, so a sell requires far points at
                    // or above zero. The failure is flagged through isSwapFar.
                    if (decimal.Parse(pointControl12.PointValue != null ? pointControl12.PointValue : pointControl12.Value) < 0)
                    {
                        isSwapFar = true;
                        return false;
                    }
                }
                else
                {
                    if (decimal.Parse(marginControl2.Value) < 0)
                    {
                        return false;
                    }
                    if (tenor != "SPOT")
                    {
                        if (decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value) < 0)
                        {
                            return false;
                        }
                    }
                    // For a buy the far points must be at or below zero.
                    if (decimal.Parse(pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value) > 0)
                    {
                        isSwapFar = true;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false with a message if the value date is before the server's current date or
        /// falls on a holiday for the pair. For a swap, the far date is also checked for a holiday.
        /// It is not compared with the trade date.
        /// </summary>
        private bool checkValueDate()
        {
            // DateTime.Parse throws if date is empty or unparsable; nothing here catches it.
            var valueDate = DateTime.Parse(date);
            if (DateTime.Compare(valueDate, DateTimeEx.ServerTime.Date) < 0)
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "ValueDate应大于等于TradeDate");
                return false;
            }
            else
            {
                // The date string has its slashes removed and is parsed as an integer, so a
                // "yyyy/MM/dd" string becomes yyyyMMdd. Any other separator makes int.Parse throw.
                if (CommonServer.IsHoliday(pair, int.Parse((date).Replace("/", ""))))
                {
                    // The message names the near date for swaps and the single maturity date for
                    // other types.
                    if (comboBoxType.Text != "FXSWAP") Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "到期日不能是节假日");
                    else Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "近端到期日不能是节假日");

                    return false;
                }
                else
                {
                    if (comboBoxType.Text == "FXSWAP")
                    {
                        if (CommonServer.IsHoliday(pair, int.Parse((date1).Replace("/", ""))))
                        {
                            Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "远端到期日不能是节假日");
                            return false;
                        }

                    }
                }


                return true;
            }

        }
        #endregion

        #region 展现
        /// <summary>
        /// Closes the form when the button is clicked.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

    }
}
