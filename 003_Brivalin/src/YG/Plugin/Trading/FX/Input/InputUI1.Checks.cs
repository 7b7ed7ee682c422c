/*
 * Builds a label/value summary of an FX deal from the form's fields and controls, in Chinese
 * labels when m_language is 0 and English otherwise, and validates a deal before it goes further.
 * The checks cover a chosen client allowed to deal, a nonzero spot price, nonzero amounts, spread
 * signs that match the client's side, and value dates that are neither past nor holidays. Every
 * step branches on comboBoxType.Text ("FXSPOT/FXFWD", "NDF", "FXSWAP") together with tenor, so
 * those fields and the price controls must already hold the deal's values when these methods run.
 * setStatus toggles editability on the UI thread, and checkSign leaves isSwapFar set when only the
 * swap far leg's sign fails.
 */
using Brivalin.Quariro.Utils.UI.Dialog;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Ats.Foundation.Utils;
using System.Linq;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.Common;
using Ats.Pingo.Common;
using Ats.Model.YG;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Brivalin.YG.Common.ComControl.AccountSelect;
using Brivalin.YG.Common;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.Frame;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI1 : XtraForm
    {
        /// <summary>
        /// Rebuilds _dealSummary from scratch. Any exception (a pair without '/', Single matching
        /// zero or several symbols, decimal.Parse on blank control text) is logged and swallowed,
        /// leaving the list holding only the rows added before the failure.
        /// </summary>
        private void initSummary1()
        {
            try
            {
                // A new list drops the rows of any earlier build, so repeated calls never
                // duplicate rows.
                _dealSummary = new List<SummaryRow>();
                // A value of 0 selects Chinese labels and any other value selects English; both
                // branches add the same rows in the same order.
                if (m_language == 0)
                {
                    _dealSummary.Add(new SummaryRow("客户:", accountUI.AccountNo));
                    _dealSummary.Add(new SummaryRow("客户组:", accountUI.ParentCode));
                    // A null or empty accountType gives a blank value, "N" gives one label, and
                    // any other non-empty code gives the other.
                    _dealSummary.Add(new SummaryRow("客户类型:", string.IsNullOrEmpty(accountType) ? "" : (accountType == "N" ? "个人客户" : "机构客户")));
                    _dealSummary.Add(new SummaryRow("交易员:", LocalEnv.UserInfo.UserName));
                    _dealSummary.Add(new SummaryRow("交易员所在组:", LocalEnv.UserInfo.GroupName));
                    // The blank row separates the client and trader block from the deal block.
                    _dealSummary.Add(new SummaryRow("", ""));
                    // FXSPOT/FXFWD with tenor SPOT is shown as FXSPOT with no event row, and any
                    // other tenor as FXFWD. If the combo text matches none of the types, no type
                    // row is added.
                    if (comboBoxType.Text == "FXSPOT/FXFWD" && this.tenor == "SPOT")
                    {
                        _dealSummary.Add(new SummaryRow("交易类型:", "FXSPOT"));
                    }
                    else if (comboBoxType.Text == "FXSPOT/FXFWD" && this.tenor != "SPOT")
                    {
                        _dealSummary.Add(new SummaryRow("交易类型:", "FXFWD"));
                        _dealSummary.Add(new SummaryRow("交易事件:", "远期"));
                    }
                    else if (comboBoxType.Text == "NDF")
                    {
                        _dealSummary.Add(new SummaryRow("交易类型:", "FXFWD"));
                        _dealSummary.Add(new SummaryRow("交易事件:", "NDF"));
                    }
                    else if (comboBoxType.Text == "FXSWAP")
                    {
                        _dealSummary.Add(new SummaryRow("交易类型:", "FXSWAP"));
                        _dealSummary.Add(new SummaryRow("交易事件:", "掉期"));
                    }
                    _dealSummary.Add(new SummaryRow("货币对:", pair));
                    // DealCCY "2" picks the second currency of the pair and anything else,
                    // including null, picks the first; for "EUR/USD" with "2" this gives "USD".
                    _dealSummary.Add(new SummaryRow("交易货币:", DealCCY == "2" ? pair.Split('/')[1] : pair.Split('/')[0]));
                    // Single throws unless exactly one entry in symbolList has Symbol equal to
                    // pair, which ends the build through the catch below.
                    _dealSummary.Add(new SummaryRow("产品分组:", IFXCDealBLLService.getSymbolGroupNameByid(symbolList.Single(obj => pair.Equals(obj.Symbol)).SymbolGroupId)));
                    _dealSummary.Add(new SummaryRow("即期起息日:", spotDate));
                    // && binds tighter than ||, so this reads (FXSPOT/FXFWD and not SPOT) or NDF;
                    // spot deals get no maturity row.
                    if (comboBoxType.Text == "FXSPOT/FXFWD" && this.tenor != "SPOT" || comboBoxType.Text == "NDF")
                        _dealSummary.Add(new SummaryRow("到期日:", date));
                    else if (comboBoxType.Text == "FXSWAP")
                    {
                        _dealSummary.Add(new SummaryRow("近段到期日:", date));
                        _dealSummary.Add(new SummaryRow("远端到期日:", date1));
                    }
                    // Only NDF deals carry the fixing date, settlement currency and fixing source
                    // rows.
                    if (comboBoxType.Text == "NDF")
                    {
                        _dealSummary.Add(new SummaryRow("定价日:", fixDate));
                        _dealSummary.Add(new SummaryRow("结算货币:", fixCCY));
                        _dealSummary.Add(new SummaryRow("定价源:", fixSource));
                    }
                    if (comboBoxType.Text != "FXSWAP")
                    {
                        // Side 1 shows amount1 positive and amount2 negative, and every other side
                        // value flips both signs. Side 1 with 1000000 and 7100000 gives
                        // "1,000,000.00/-7,100,000.00", with separators from the current culture.
                        _dealSummary.Add(new SummaryRow("交易量:", this.side == 1 ? amount1.ToString("N2") + "/-" + amount2.ToString("N2") : "-" + amount1.ToString("N2") + "/" + amount2.ToString("N2")));
                        // Side 2 selects the sell wording and any other side value the buy
                        // wording; the description uses date, tenor and price of the single leg.
                        _dealSummary.Add(new SummaryRow("描述:", string.Format("{0} {1} {2} VS {3} {4}({5}) @{6}",
                                                                       this.side == 2 ? "客户卖" : "客户买",
                                                                       this.amount1.ToString("N2"), pair.Split('/')[0], pair.Split('/')[1],
                                                                       this.date, this.tenor, this.price)));
                    }
                    else
                    {
                        _dealSummary.Add(new SummaryRow("近端交易量:", this.side == 1 ?
                            amount1.ToString("N2") + "/-" + amount2.ToString("N2") : "-" + amount1.ToString("N2") + "/" + amount2.ToString("N2")));
                        // The far leg's signs are the reverse of the near leg's: with side 1 the
                        // far amount1Far is shown negative and amount2Far positive.
                        _dealSummary.Add(new SummaryRow("远端交易量:", this.side == 1 ? "-" + amount1Far.ToString("N2") + "/" + amount2Far.ToString("N2") :
                        amount1Far.ToString("N2") + "/-" + amount2Far.ToString("N2")));
                        // The swap description prints amount1 with plain ToString rather than N2,
                        // and joins the near and far tenors and prices with "/".
                        _dealSummary.Add(new SummaryRow("描述:", string.Format("Client {0} {1} {2} VS {3} {4}  @{5}",
                        this.side == 2 ? "Sell/Buy" : "Buy/Sell",
                        amount1.ToString(), pair.Split('/')[0], pair.Split('/')[1], this.tenor + "/" + this.tenor1, this.price + "/" + this.price1)));
                    }
                    // The pricing rows depend on the same type and tenor split as the type rows
                    // above.
                    if (comboBoxType.Text == "FXSPOT/FXFWD" && this.tenor == "SPOT")
                    {
                        _dealSummary.Add(new SummaryRow("即期价格:", priceControl2.Price));
                        _dealSummary.Add(new SummaryRow("即期点差:", marginControl2.Value));
                        _dealSummary.Add(new SummaryRow("客户即期全价:", priceControl4.Price));
                    }
                    else if (comboBoxType.Text == "FXSPOT/FXFWD" && this.tenor != "SPOT" || comboBoxType.Text == "NDF")
                    {
                        _dealSummary.Add(new SummaryRow("即期价格:", priceControl2.Price));
                        _dealSummary.Add(new SummaryRow("客户即期全价:", priceControl4.Price));
                        // decimal.Parse normalises the control text before joining; blank or
                        // non-numeric text throws and ends the build.
                        _dealSummary.Add(new SummaryRow("即期/远期 点差:", decimal.Parse(marginControl2.Value) + "/" + decimal.Parse(pointControl6.Value)));
                        _dealSummary.Add(new SummaryRow("远期点:", pointControl2.Value));
                        _dealSummary.Add(new SummaryRow("全价:", this.price.ToString()));
                    }
                    else if (comboBoxType.Text == "FXSWAP")
                    {
                        _dealSummary.Add(new SummaryRow("即期价格:", priceControl2.Price));
                        _dealSummary.Add(new SummaryRow("即期点差:", marginControl2.Value));
                        _dealSummary.Add(new SummaryRow("客户即期全价:", priceControl4.Price));
                        // For swaps pointControl6 holds the near spread and pointControl9 the far
                        // spread, matching the legs that checkSign tests.
                        _dealSummary.Add(new SummaryRow("近端/远端 点差:", decimal.Parse(pointControl6.Value) + "/" + decimal.Parse(pointControl9.Value)));
                        _dealSummary.Add(new SummaryRow("近端/远端 远期点:", decimal.Parse(pointControl2.Value) + "/" + decimal.Parse(pointControl7.Value)));
                        _dealSummary.Add(new SummaryRow("近端/远端 全价:", this.price + "/" + this.price1));
                    }
                }
                else
                {
                    // The English branch mirrors the Chinese one; the client type and event values
                    // are the same strings as in the Chinese branch.
                    _dealSummary.Add(new SummaryRow("Client:", accountUI.AccountNo));
                    _dealSummary.Add(new SummaryRow("Client Group:", accountUI.ParentCode));
                    _dealSummary.Add(new SummaryRow("Client Type:", string.IsNullOrEmpty(accountType) ? "" : (accountType == "N" ? "个人客户" : "机构客户")));
                    _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
                    _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
                    _dealSummary.Add(new SummaryRow("", ""));
                    if (comboBoxType.Text == "FXSPOT/FXFWD" && this.tenor == "SPOT")
                    {
                        _dealSummary.Add(new SummaryRow("Type:", "FXSPOT"));
                    }
                    else if (comboBoxType.Text == "FXSPOT/FXFWD" && this.tenor != "SPOT")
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

                    _dealSummary.Add(new SummaryRow("Dealt Ccy:", DealCCY == "2" ? pair.Split('/')[1] : pair.Split('/')[0]));
                    _dealSummary.Add(new SummaryRow("Instrument:", IFXCDealBLLService.getSymbolGroupNameByid(symbolList.Single(obj => pair.Equals(obj.Symbol)).SymbolGroupId)));
                    _dealSummary.Add(new SummaryRow("Spot Date:", spotDate));
                    if (comboBoxType.Text == "FXSPOT/FXFWD" && this.tenor != "SPOT" || comboBoxType.Text == "NDF")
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
                        _dealSummary.Add(new SummaryRow("Deal Amount:", this.side == 1 ? amount1.ToString("N2") + "/-" + amount2.ToString("N2") : "-" + amount1.ToString("N2") + "/" + amount2.ToString("N2")));
                        _dealSummary.Add(new SummaryRow("Description:", string.Format("Client {0} {1} {2} VS {3} {4}({5}) @{6}",
                                                                       this.side == 2 ? "Sell" : "Buy",
                                                                       this.amount1.ToString("N2"), pair.Split('/')[0], pair.Split('/')[1],
                                                                       this.date, this.tenor, this.price)));
                    }
                    else
                    {
                        _dealSummary.Add(new SummaryRow("Near Amount:", this.side == 1 ?
                            amount1.ToString("N2") + "/-" + amount2.ToString("N2") : "-" + amount1.ToString("N2") + "/" + amount2.ToString("N2")));
                        _dealSummary.Add(new SummaryRow("Far Amount:", this.side == 1 ? "-" + amount1Far.ToString("N2") + "/" + amount2Far.ToString("N2") :
                        amount1Far.ToString("N2") + "/-" + amount2Far.ToString("N2")));
                        _dealSummary.Add(new SummaryRow("Description:", string.Format("Client {0} {1} {2} VS {3} {4}  @{5}",
                        this.side == 2 ? "Sell/Buy" : "Buy/Sell",
                        amount1.ToString(), pair.Split('/')[0], pair.Split('/')[1], this.tenor + "/" + this.tenor1, this.price + "/" + this.price1)));
                    }
                    if (comboBoxType.Text == "FXSPOT/FXFWD" && this.tenor == "SPOT")
                    {
                        _dealSummary.Add(new SummaryRow("Spot Rate:", priceControl2.Price));
                        _dealSummary.Add(new SummaryRow("Spot Spread:", marginControl2.Value));
                        _dealSummary.Add(new SummaryRow("Client Spot Rate:", priceControl4.Price));
                    }
                    else if (comboBoxType.Text == "FXSPOT/FXFWD" && this.tenor != "SPOT" || comboBoxType.Text == "NDF")
                    {
                        _dealSummary.Add(new SummaryRow("Spot Rate:", priceControl2.Price));
                        _dealSummary.Add(new SummaryRow("Client Spot Rate:", priceControl4.Price));
                        _dealSummary.Add(new SummaryRow("Spot/Fwd Spread:", decimal.Parse(marginControl2.Value) + "/" + decimal.Parse(pointControl6.Value)));
                        _dealSummary.Add(new SummaryRow("PTS:", pointControl2.Value));
                        _dealSummary.Add(new SummaryRow("Allin Rate:", this.price.ToString()));
                    }
                    else if (comboBoxType.Text == "FXSWAP")
                    {
                        _dealSummary.Add(new SummaryRow("Spot Rate:", priceControl2.Price));
                        _dealSummary.Add(new SummaryRow("Spot Spread:", marginControl2.Value));
                        _dealSummary.Add(new SummaryRow("Client Spot Rate:", priceControl4.Price));
                        _dealSummary.Add(new SummaryRow("Near/Far Spread:", decimal.Parse(pointControl6.Value) + "/" + decimal.Parse(pointControl9.Value)));
                        _dealSummary.Add(new SummaryRow("Near/Far PTS:", decimal.Parse(pointControl2.Value) + "/" + decimal.Parse(pointControl7.Value)));
                        _dealSummary.Add(new SummaryRow("Near/Far Allin Rate:", this.price + "/" + this.price1));
                    }
                }

            }
            catch (Exception ex)
            {
                // Only logs; the caller is not told the summary is incomplete.
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 检查信息
        /// </summary>
        /// <returns></returns>
        private bool checkOrder()
        {
            // The checks run in order and stop at the first failure, which shows a message box and
            // returns false.
            if (string.IsNullOrEmpty(accountUI.AccountNo))
            {
                MsgBox.InfoMsgBox(this, "请选择对应客户");
                return false;
            }
            if (!haveDealPower)
            {
                MsgBox.InfoMsgBox(this, "请选择可以做交易的客户");
                return false;
            }
            // decimal.Parse is not guarded here, so blank or non-numeric price text throws to the
            // caller instead of returning false.
            if (decimal.Parse(priceControl2.Price).Equals(decimal.Zero))
            {
                MsgBox.InfoMsgBox(this, "未获取到即期报价,不允许交易!");
                return false;
            }
            // A swap needs all four leg amounts nonzero, while the other types need only the near
            // pair. Only zero is rejected; negative amounts pass.
            if (comboBoxType.Text == "FXSWAP")
            {
                if (amount1 == 0 || amount2 == 0 || amount1Far == 0 || amount2Far == 0)
                {
                    // The same message text is used for the swap and non-swap amount failures.
                    MsgBox.InfoMsgBox(this, "9518");
                    return false;
                }
            }
            else
            {
                if (amount1 == 0 || amount2 == 0)
                {
                    MsgBox.InfoMsgBox(this, "9518");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 设置状态可增加修改状态
        /// </summary>
        /// <param name="flag">true：可修改 false：不可修改</param>
        private void setStatus(bool flag)
        {
            // Off the UI thread the method re-enters itself through Invoke with the same flag,
            // which blocks until the UI thread has run the else branch.
            if (InvokeRequired)
            {
                SimpleBool job = new SimpleBool(setStatus);
                object[] obj = new object[] { flag };
                Invoke(job, obj);
            }
            else
            {
                // Each control gets read-only or disabled as the negation of flag, so true unlocks
                // editing and false locks it.
                comboBoxEdit2.Properties.ReadOnly = !flag;
                tsbLastest.Enabled = flag;
                comboBoxPair.Properties.ReadOnly = !flag;
                comboBoxType.Properties.ReadOnly = !flag;
                radioBuy.Enabled = flag;
                radioSell.Enabled = flag;
                tableLayoutPanel8.Enabled = flag;
                // im and imp are optional and are only updated when present.
                if (im != null) im.setReadOnly(!flag);
                if (imp != null) imp.valueChange(ControlAction.setStatus, flag);
            }
        }


        /// <summary>
        /// 点差符号检查
        /// </summary>
        /// <returns></returns>
        private bool checkSign()
        {
            // Reset first so a true left by an earlier call cannot survive; it is set again only
            // when the far-leg check fails.
            isSwapFar = false;
            // A client sell needs spreads at or below zero and a buy needs them at or above zero;
            // zero always passes. A sell with a spread of "0.0005" returns false.
            if (comboBoxType.Text == "FXSPOT/FXFWD" || comboBoxType.Text == "NDF")
            {
                if (radioSell.Checked)
                {
                    if (decimal.Parse(marginControl2.Value) > decimal.Zero)
                    { return false; }
                    // A spot deal has no forward spread, so pointControl6 is not checked.
                    if (comboBoxType.Text == "FXSPOT/FXFWD" && this.tenor == "SPOT") { }
                    else
                    {
                        // PointValue is used when not null, otherwise Value; either must parse as
                        // a decimal or this throws.
                        if (decimal.Parse(pointControl6.PointValue ?? pointControl6.Value) > decimal.Zero)

                        { return false; }
                    }
                }
                else
                {
                    if (decimal.Parse(marginControl2.Value) < decimal.Zero)
                    { return false; }
                    if (comboBoxType.Text == "FXSPOT/FXFWD" && this.tenor == "SPOT") { }
                    else
                    {
                        if (decimal.Parse(pointControl6.PointValue ?? pointControl6.Value) < decimal.Zero)

                        { return false; }
                    }
                }
            }
            else
            {
                // This branch covers every other combo text, FXSWAP included.
                if (radioSell.Checked)
                {
                    if (decimal.Parse(marginControl2.Value) > decimal.Zero)
                    { return false; }
                    // The near leg's forward spread is checked unless the near tenor is SPOT.
                    if (this.tenor != "SPOT")
                    {
                        if (decimal.Parse(pointControl6.PointValue ?? pointControl6.Value) > decimal.Zero)

                        { return false; }
                    }
                    // The far leg's sign rule is the opposite of the near leg's: on a sell a
                    // negative far spread fails, and on a buy a positive one does.
                    if (decimal.Parse(pointControl9.PointValue ?? pointControl9.Value) < decimal.Zero)
                    {
                        // Set before returning so the caller can tell a far-leg sign failure apart
                        // from the others, since no message is shown here.
                        this.isSwapFar = true;
                        return false;
                    }
                }
                else
                {
                    if (decimal.Parse(marginControl2.Value) < decimal.Zero)
                    { return false; }
                    if (this.tenor != "SPOT")
                    {
                        if (decimal.Parse(pointControl6.PointValue ?? pointControl6.Value) < decimal.Zero)

                        { return false; }
                    }
                    if (decimal.Parse(pointControl9.PointValue ?? pointControl9.Value) > decimal.Zero)
                    {
                        this.isSwapFar = true;
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// 检查起息日时候合理
        /// </summary>
        /// <returns></returns>
        private bool checkValueDate()
        {
            // The local date hides the date field; DateTime.Parse reads the text with the current
            // culture and throws on text it cannot read.
            DateTime date = DateTime.Parse(this.date);
            // Only the date part of the server time is compared, so a value date of today passes
            // and an earlier one fails.
            if (DateTime.Compare(date, DateTimeEx.ServerTime.Date) < 0)
            {
                MsgBox.InfoMsgBox(this, "ValueDate应大于等于TradeDate");
                return false;
            }

            // Slashes are removed and the rest is read as an integer, so "yyyy/MM/dd" becomes
            // yyyyMMdd; any other separator makes int.Parse throw.
            if (CommonServer.IsHoliday(pair, int.Parse(this.date.Replace("/", ""))))
            {
                // The message names the near date for swaps and the maturity date for other types.
                if (comboBoxType.Text != "FXSWAP") MsgBox.InfoMsgBox(this, "到期日不能是节假日");
                else MsgBox.InfoMsgBox(this, "近端到期日不能是节假日");
                return false;

            }
            // Only swaps check the far date, and only for holidays; it is not compared with the
            // trade date.
            if (comboBoxType.Text == "FXSWAP")
            {
                if (CommonServer.IsHoliday(pair, int.Parse(this.date1.Replace("/", ""))))
                {
                    MsgBox.InfoMsgBox(this, "远端到期日不能是节假日");
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 点击后关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 获取本地化文字
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string getCN_Description(string text)
        {
            // Translation happens only for language 0 and only for the three exact, case-sensitive
            // captions; anything else comes back unchanged.
            if (m_language == 0)
            {
                if (text == "Confirm")
                    return "确认";
                else if (text == "Print")
                    return "打印";
                else if (text == "Close")
                    return "关闭";
            }
            return text;
        }
    }
}
