/*
 * Handles the confirm click of a manual FX trade entry form. It runs the order checks, then builds
 * a spot/forward, NDF or swap order from the form's price, margin and point controls, and passes
 * it to sendDeal. Each order holds a one-element side list whose bid and ask figures are filled
 * the same way in every branch. The chosen spot rate and forward points are also written back to
 * the form fields spotrate, fwdpoint and fwdpoint2. Any exception, including a parse failure, ends
 * in one generic error message.
 */
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.YG.Plugin.Trading.FX.NDF.Model;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Ats.Model.YG;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI : DevExpress.XtraEditors.XtraForm
    {
    	private void btn2_Click(object sender, EventArgs e)
        {
        	try {
						// Nothing happens unless the button currently reads "Confirm"; any other
						// text skips the whole method.
						if (btn2.Text == "Confirm") {
							if (!checkOrder())
							return;
							// When checkSign fails, the user is asked whether to enter the trade
							// anyway. The warning text depends on whether Sell is checked and on
							// isSwapFar. Only an explicit Yes lets entry continue.
							if (!checkSign()) {
								var d = MsgBox.InfoMsgBox("", new string[] { "", radioSell.Checked ? (isSwapFar ? "ask端点差小于零，是否录入交易" : "bid端点差大于零，是否录入交易") : (isSwapFar ? "bid端点差大于零，是否录入交易" : "ask端点差小于零，是否录入交易") }, MessageBoxButtons.YesNo);
								if (d == DialogResult.None || d == DialogResult.No || d == DialogResult.Cancel)
								return;
							}
							// The value date check comes after the sign prompt, so a declined
							// prompt never reaches it.
							if (!checkValueDate())
							return;
							if (!(symbolList.Count > 0)) {
		        					MsgBox.InfoMsgBox(this, "未加载到symbol数据，请重新加载手工录入界面");
		        				}  
							// The branch is picked by the combo box text: "FXSPOT/FXFWD", "NDF",
							// and anything else is treated as a swap.
							if (comboBoxType.Text == "FXSPOT/FXFWD") {
								FXCSpotOrder order = new FXCSpotOrder();
								NoSideSpot ns = new NoSideSpot();
								List<NoSideSpot> l = new List<NoSideSpot>();
								l.Add(ns);
								order.NoSides = l;
								order.Action = InquiryOrderAction.SubmitInput;
								// Dates arrive as yyyy/MM/dd and are sent with the slashes removed
								// (yyyyMMdd).
								ns.SpotDate = this.spotDate.Replace("/", "");
								ns.ValueDate = this.date.Replace("/", "");
								ns.ValueDateTenor = this.tenor;
								order.Symbol = this.pair;
								order.SecurityType = comboBoxType.Text;
								ns.Side = radioBuy.Checked ? 1 : 2;
								// Single throws if the pair matches no symbol or more than one, so
								// a missing symbol list ends in the catch below.
								ns.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
								order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
								ns.Amount1 = amount1;
								ns.Amount2 = amount2;
								ns.DealCCY = DealCCY;
								// The taker comes from the selected account and the maker from the
								// logged-in user.
								order.TakerID = accountUI.AccountNo;
								order.TakerGroup = accountUI.ParentCode;
								order.MakerGroup = LocalEnv.UserInfo.GroupName;
								order.MakerID = LocalEnv.UserInfo.UserName;
								order.Location = LocalEnv.SystemEnv.GetEnvironment("Location");

								// The scale is 10 raised to the decimal-place count, built through
								// double, string and decimal. For example, FwdToAllinDps = 4 gives
								// 10000, so 25 forward points add 0.0025 to an all-in price.
								decimal alldps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
								decimal spotdps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
								// Each MK field is given the same value as its plain counterpart.
								ns.MKAskSpot = ns.AskSpot = decimal.Parse(priceControl2.Price);
								ns.MKAskVolumeMargin = ns.AskVolumeMargin = decimal.Parse(marginControl2.Value);
								// A point control's PointValue is used when it is set; otherwise
								// its Value text is parsed.
								ns.MKAskForwardPoint = ns.AskForwardPoint = decimal.Parse(pointControl2.PointValue == null ? pointControl2.Value : pointControl2.PointValue);
								ns.MKAskFwdSpread = ns.AskFwdSpread = decimal.Parse(pointControl6.PointValue == null ? pointControl6.Value : pointControl6.PointValue);
								// All-in ask is the price from priceControl4 plus points scaled
								// down. For example, 7.1000 + 25 / 10000 = 7.1025.
								ns.AskPrice = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue == null ? pointControl5.Value : pointControl5.PointValue) / alldps;
								ns.MKBidSpot = ns.BidSpot = decimal.Parse(priceControl1.Price);
								ns.MKBidVolumeMargin = ns.BidVolumeMargin = decimal.Parse(marginControl1.Value);
								ns.MKBidForwardPoint = ns.BidForwardPoint = decimal.Parse(pointControl1.PointValue == null ? pointControl1.Value : pointControl1.PointValue);
								ns.MKBidFwdSpread = ns.BidFwdSpread = decimal.Parse(pointControl3.PointValue == null ? pointControl3.Value : pointControl3.PointValue);
								ns.BidPrice = decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl4.PointValue == null ? pointControl4.Value : pointControl4.PointValue) / alldps;
								// Side 1 (buy) is priced from the ask side and side 2 from the bid
								// side.
								if (ns.Side == 1) {
									// For a SPOT tenor the price is spot plus margin scaled by
									// spotdps instead of the all-in price. For example, 7.1000 + 5
									// / 10000 = 7.1005.
									if (tenor == "SPOT") {
										order.Price = (ns.AskSpot + ns.AskVolumeMargin / spotdps).ToString();
									}else
									order.Price = ns.AskPrice.ToString();
								} else {
									if (tenor == "SPOT") {
										order.Price = (ns.BidSpot + ns.BidVolumeMargin / spotdps).ToString();
									}else
									order.Price = ns.BidPrice.ToString();
								}
								// The stored spot rate and forward points follow the same side
								// rule as the price: bid fields for a sell, ask fields for a buy.
								spotrate = ns.spotRate = ns.Side != 1 ? ns.BidSpot + ns.BidVolumeMargin / spotdps : ns.AskSpot + ns.AskVolumeMargin / spotdps;
								fwdpoint = ns.fwdPoint = ns.Side != 1 ? ns.BidForwardPoint + ns.BidFwdSpread : ns.AskForwardPoint + ns.AskFwdSpread;
								// Remaining quantities start at the full dealt amounts.
								ns.RemainLastQty = ns.Amount1;
								ns.RemainCalLastQty = ns.Amount2;
								sendDeal (order);
							} else if (comboBoxType.Text == "NDF") {
								// The fixing date is turned into a yyyyMMdd integer for the
								// holiday lookup on this pair. A holiday aborts entry before any
								// order is built.
								if (Ats.Pingo.Common.CommonServer.IsHoliday(pair, Convert.ToInt32(fixDate.Replace("/", "")))) {
									MsgBox.InfoMsgBox(this, "定价日不能是节假日，请重新选择");
									return;
								}
								NDFOrder order = new NDFOrder();
								NoSideNDF ns = new NoSideNDF();
								List<NoSideNDF> l = new List<NoSideNDF>();
								l.Add(ns);
								order.NoSides = l;
								// The NDF order carries fixed codes "N" and "F"; the other order
								// types set neither.
								order.OrdType = "N";
                                order.TypeOfEvent = "F";
								order.Action = InquiryOrderAction.SubmitInput;
								ns.SpotDate = this.spotDate.Replace("/", "");
								ns.ValueDate = this.date.Replace("/", "");
								ns.ValueDateTenor = this.tenor;
								order.Symbol = this.pair;
								order.SecurityType = comboBoxType.Text;
								ns.Side = radioBuy.Checked ? 1 : 2;
								ns.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
								order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
								ns.Amount1 = amount1;
								ns.Amount2 = amount2;
								ns.DealCCY = DealCCY;
								ns.FixingDate = this.fixDate.Replace("/", "");
								ns.FixingDateTenor = this.fixTenor;
								ns.FixingSource = this.fixSource;
								// The settlement currency is coded "1" when the fixing currency
								// equals the part of the pair before '/'. Otherwise it is "2". For
								// example, pair "USD/CNY" with fixCCY "USD" gives "1".
								ns.SettlementCCY = fixCCY == pair.Split('/')[0] ? "1" : "2";
								order.TakerID = accountUI.AccountNo;
								order.TakerGroup = accountUI.ParentCode;
								order.MakerGroup = LocalEnv.UserInfo.GroupName;
								order.MakerID = LocalEnv.UserInfo.UserName;
								order.Location = LocalEnv.SystemEnv.GetEnvironment("Location");
								decimal alldps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
								decimal spotdps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
								ns.MKAskSpot = ns.AskSpot = decimal.Parse(priceControl2.Price);
								ns.MKAskVolumeMargin = ns.AskVolumeMargin = decimal.Parse(marginControl2.Value);
								ns.MKAskForwardPoint = ns.AskForwardPoint = decimal.Parse(pointControl2.PointValue == null ? pointControl2.Value : pointControl2.PointValue);
								ns.MKAskFwdSpread = ns.AskFwdSpread = decimal.Parse(pointControl6.PointValue == null ? pointControl6.Value : pointControl6.PointValue);
								ns.AskPrice = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue == null ? pointControl5.Value : pointControl5.PointValue) / alldps;
								ns.MKBidSpot = ns.BidSpot = decimal.Parse(priceControl1.Price);
								ns.MKBidVolumeMargin = ns.BidVolumeMargin = decimal.Parse(marginControl1.Value);
								ns.MKBidForwardPoint = ns.BidForwardPoint = decimal.Parse(pointControl1.PointValue == null ? pointControl1.Value : pointControl1.PointValue);
								ns.MKBidFwdSpread = ns.BidFwdSpread = decimal.Parse(pointControl3.PointValue == null ? pointControl3.Value : pointControl3.PointValue);
								ns.BidPrice = decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl4.PointValue == null ? pointControl4.Value : pointControl4.PointValue) / alldps;
								// Unlike the spot branch, NDF always uses the all-in price
								// whatever the tenor.
								if (ns.Side == 1) {
									order.Price = ns.AskPrice.ToString();
								} else {
									order.Price = ns.BidPrice.ToString();
								}
								spotrate = ns.spotRate = ns.Side != 1 ? ns.BidSpot + ns.BidVolumeMargin / spotdps : ns.AskSpot + ns.AskVolumeMargin / spotdps;
								fwdpoint = ns.fwdPoint = ns.Side != 1 ? ns.BidForwardPoint + ns.BidFwdSpread : ns.AskForwardPoint + ns.AskFwdSpread;
								ns.RemainLastQty = ns.Amount1;
								ns.RemainCalLastQty = ns.Amount2;
								sendDeal (order);
							} else {
								// Both swap dates must parse exactly as yyyy/MM/dd; another format
								// throws into the catch.
								DateTime dt1 = DateTime.ParseExact(this.date, "yyyy/MM/dd", CultureInfo.InvariantCulture);
								DateTime dt2 = DateTime.ParseExact(this.date1, "yyyy/MM/dd", CultureInfo.InvariantCulture);
								// The near date must be strictly earlier than the far date; equal
								// dates are rejected too.
								if (DateTime.Compare(dt1, dt2) >= 0) {
									MsgBox.InfoMsgBox(this, "近端交易期限应小于远端交易期限");
									return;
								}
								
								FXCSwapOrder order = new FXCSwapOrder();
								NoSideSwap ns = new NoSideSwap();
								List<NoSideSwap> l = new List<NoSideSwap>();
								l.Add(ns);
								order.NoSides = l;
								order.Action = InquiryOrderAction.SubmitInput;
								ns.SpotDate = this.spotDate.Replace("/", "");
								// The swap keeps separate near and far dates and tenors. The near
								// leg reuses the date and tenor fields that the other branches use
								// as the value date.
								ns.NearDate = this.date.Replace("/", "");
								ns.NearDateTenor = this.tenor;
								ns.FarDate = this.date1.Replace("/", "");
								ns.FarDateTenor = this.tenor1;
								order.Symbol = this.pair;
								order.SecurityType = comboBoxType.Text;
								ns.Side = radioBuy.Checked ? 1 : 2;
								ns.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
								order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
								ns.NearAmount1 = amount1;
								ns.NearAmount2 = amount2;
								ns.FarAmount1 = amount1Far;
								ns.FarAmount2 = amount2Far;
								ns.DealCCY = DealCCY;
								order.TakerID = accountUI.AccountNo;
								order.TakerGroup = accountUI.ParentCode;
								order.MakerGroup = LocalEnv.UserInfo.GroupName;
								order.MakerID = LocalEnv.UserInfo.UserName;
								order.Location = LocalEnv.SystemEnv.GetEnvironment("Location");
								decimal alldps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
								decimal spotdps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
								ns.MKAskSpot = ns.AskSpot = decimal.Parse(priceControl2.Price);
								ns.MKAskVolumeMargin = ns.AskVolumeMargin = decimal.Parse(marginControl2.Value);
								ns.MKAskForwardPoint = ns.AskForwardPoint = decimal.Parse(pointControl2.PointValue == null ? pointControl2.Value : pointControl2.PointValue);
								ns.MKAskFwdSpread = ns.AskFwdSpread = decimal.Parse(pointControl6.PointValue == null ? pointControl6.Value : pointControl6.PointValue);
								ns.AskPrice = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue == null ? pointControl5.Value : pointControl5.PointValue) / alldps;
								ns.MKBidSpot = ns.BidSpot = decimal.Parse(priceControl1.Price);
								ns.MKBidVolumeMargin = ns.BidVolumeMargin = decimal.Parse(marginControl1.Value);
								ns.MKBidForwardPoint = ns.BidForwardPoint = decimal.Parse(pointControl1.PointValue == null ? pointControl1.Value : pointControl1.PointValue);
								ns.MKBidFwdSpread = ns.BidFwdSpread = decimal.Parse(pointControl3.PointValue == null ? pointControl3.Value : pointControl3.PointValue);
								ns.BidPrice = decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl4.PointValue == null ? pointControl4.Value : pointControl4.PointValue) / alldps;
								// Far-leg points and spreads come from a second set of point
								// controls (7 to 12) and are stored as the "2" fields.
								ns.MKBidForwardPoint2 = ns.BidForwardPoint2 = decimal.Parse(pointControl7.PointValue == null ? pointControl7.Value : pointControl7.PointValue);
								ns.MKBidFwdSpread2 = ns.BidFwdSpread2 = decimal.Parse(pointControl9.PointValue == null ? pointControl9.Value : pointControl9.PointValue);
								ns.BidPrice2 = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl10.PointValue == null ? pointControl10.Value : pointControl10.PointValue) / alldps;
								ns.MKAskForwardPoint2 = ns.AskForwardPoint2 = decimal.Parse(pointControl8.PointValue == null ? pointControl8.Value : pointControl8.PointValue);
								ns.MKAskFwdSpread2 = ns.AskFwdSpread2 = decimal.Parse(pointControl12.PointValue == null ? pointControl12.Value : pointControl12.PointValue);
								ns.AskPrice2 = decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl11.PointValue == null ? pointControl11.Value : pointControl11.PointValue) / alldps;
								
								spotrate = ns.spotRate = ns.Side != 1 ? ns.BidSpot + ns.BidVolumeMargin / spotdps : ns.AskSpot + ns.AskVolumeMargin / spotdps;
								fwdpoint = ns.fwdPoint = ns.Side != 1 ? ns.BidForwardPoint + ns.BidFwdSpread : ns.AskForwardPoint + ns.AskFwdSpread;							
								// The far leg takes the opposite side to the near leg. A buy (Side
								// 1) uses the far bid points, and a sell uses the far ask points.
								fwdpoint2 = ns.fwdPoint2 = ns.Side != 2 ? ns.BidForwardPoint2 + ns.BidFwdSpread2 : ns.AskForwardPoint2 + ns.AskFwdSpread2;
								// For a swap the remaining quantities are seeded from the far-leg
								// amounts, not the near ones.
								ns.RemainLastQty = ns.FarAmount1;
								ns.RemainCalLastQty = ns.FarAmount2;

								// Price and Price2 follow the same opposite-side rule. A buy sends
								// the near ask price with the far bid price, and a sell sends the
								// near bid price with the far ask price.
								if (ns.Side == 1) {
									order.Price = ns.AskPrice.ToString();
									ns.Price2 = ns.BidPrice2;
								} else {
									order.Price = ns.BidPrice.ToString();
									ns.Price2 = ns.AskPrice2;
								}
								sendDeal (order);
							}
							// The summary is reset and the data refreshed only after a branch has
							// sent its order. Any early return above skips both.
							initSummary1();
							refreshDataSource();
						}
					} catch (Exception) {
						// Every failure in the block, such as an unparsable control value or a
						// failed symbol lookup, lands here with one generic message and nothing
						// further is sent.
						MsgBox.InfoMsgBox(this, "交易录入出错，请重新加载手工录入界面");
          }
        }  
    }
	}
