/*
 * Shows a hedge order for an earlier FX position detail and lets the trader adjust it. It lays the
 * market and client spot and forward points for the new deal beside the re-offset points of the
 * earlier deal, and writes the results back into the order. Assigning InquiryOrder drives the
 * load. initSummary builds the summary rows, cal reads decimal places, value dates and the earlier
 * position, moves the order to a TOD value date and fills the grid, and loadData fills the summary
 * panel. After that the grid is kept consistent by ValueChanged and PriceChanged handlers: each
 * derived cell is the sum of two others, and paired bool flags stop a derived write from being
 * written back into its source. Side-specific steps compare the earlier deal's price with the
 * re-offset all-in and store the adjusted offset point, price and loss in the order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.Common;
using Ats.Model.YG;
using DevExpress.XtraEditors;
using Brivalin.Common.YG.BaseData;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;


using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.FX;
using Brivalin.Quariro.Utils;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.Calender;
using System.Linq;


namespace Brivalin.YG.Plugin.Trading.FX.Force
{
	public partial class ForceSpotHedgeUI1 : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
	{
		/// <summary>
		/// These services must be set before InquiryOrder is assigned, because its setter reaches
		/// IYGPair, IYGTerm, ICalender, IYGSymbolRtCache and IFXCDealBLLService straight away;
		/// IExtPrice is needed only when Lastest refetches quotes.
		/// </summary>
		public IExtPrice IExtPrice { get; set; }
		public ICalender ICalender { get; set; }
		public IYGTerm IYGTerm { get; set; }
		public IYGPair IYGPair { get; set; }

		public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
		/// <summary>
		/// Backing field for IFXCDealBLLService; cal calls through the field and initSummary
		/// through the property, so both reach the same object.
		/// </summary>
		private IFXCDealBLLService iFXCDealBLLService;

		public IFXCDealBLLService IFXCDealBLLService
		{
			get { return iFXCDealBLLService; }
			set { iFXCDealBLLService = value; }
		}

		/// <summary>
		/// Rates in the same symbol group as the order's symbol, loaded by getSymbolList; the quote
		/// builders and setOrder pick the order's symbol out of it with Single, so it must contain
		/// that symbol exactly once.
		/// </summary>
		List<YgSymbolRt> symbolList = new List<YgSymbolRt>();

		/// <summary>
		/// Terms from IYGTerm, refilled by setValueDateDic; getNewPoint and getOffsetPrice turn a
		/// tenor short name into its TrmCd with Single, so each short name used must match exactly
		/// one term.
		/// </summary>
		List<YgTerm> yt = new List<YgTerm>();
		/// <summary>
		/// Maps a tenor short name to its value date as yyyy/MM/dd; setValueDateDic guarantees a
		/// SPOT key, and callers strip the slashes when they need yyyyMMdd.
		/// </summary>
		Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

		/// <summary>
		/// Placed in the 90-pixel top row on Load and filled by loadData with the earlier deal and
		/// the remaining quantities.
		/// </summary>
		DealSummaryUI summaryUI = new DealSummaryUI();

		/// <summary>
		/// Counts read by getDps for the order's symbol: SpotDps sets the places of spot prices,
		/// FwdPointDps rounds offset points, and FwdToAllinDps and PointToSpotDps are powers of ten
		/// that scale points down into price units. Forward points use FwdToAllinDps to reach an
		/// all-in, and margins use PointToSpotDps to reach a spot.
		/// </summary>
		private int SpotDps = 0;
		private int FwdPointDps = 0;
		private int FwdToAllinDps = 0;
		private int PointToSpotDps = 0;
		private int Quotation = 0;
		/// <summary>
		/// Composite format strings built from the counts above, for example SpotDps 4 gives
		/// "{0:N4}", which prints 6.13 as 6.1300.
		/// </summary>
		private string spotDps;
		private string fwdPointDps;
		private string fwdToAllinDps;
		private string pointToSpotDps;

		/// <summary>
		/// Position detail of the earlier deal, fetched in cal by the order's FatherExecId;
		/// loadData reads its quantities and dates, and lastpx is taken from it.
		/// </summary>
		private YgPositiondetailView po = null;

		//上一次的成交日期
		private string lastTradeDate = "";
		//上一次的起息日期
		private string lastValueDate = "";

		//上一次的成交价格
		private decimal lastpx = 0;

		// 上一个期限
		private string lastTenor;

		private bool first = true;

		/// <summary>
		/// Raised by InitPrice while it writes the market cells, so the handlers that return on it
		/// skip deriving client cells from half-loaded values.
		/// </summary>
		private bool initFlag = false;
		/// <summary>
		/// Each ispointN flag is true only while control N's handler writes a derived control, and
		/// the handler of that control reads it to avoid writing back. The pairs are 1 and 3 into
		/// 4, 4 back into 3, 2 and 6 into 5, 5 back into 6, 7 and 9 into 10, and 8 and 12 into 11.
		/// </summary>
		private bool ispoint1Changed = false;
		private bool ispoint2Changed = false;
		private bool ispoint3Changed = false;
		private bool ispoint4Changed = false;
		private bool ispoint5Changed = false;
		private bool ispoint6Changed = false;
		private bool ispoint7Changed = false;
		private bool ispoint8Changed = false;
		private bool ispoint9Changed = false;
		private bool ispoint10Changed = false;
		private bool ispoint11Changed = false;
		private bool ispoint12Changed = false;
		/// <summary>
		/// The same guard for prices and margins: isPrice3 and isMargin1 keep priceControl3 and
		/// marginControl1 from rewriting each other, and isPrice4 and isMargin2 do the same for
		/// priceControl4 and marginControl2.
		/// </summary>
		private bool isPrice1Changed = false;
		private bool isPrice2Changed = false;
		private bool isPrice3Changed = false;
		private bool isPrice4Changed = false;
		private bool isMargin1Changed = false;
		private bool isMargin2Changed = false;

		/// <summary>
		/// Stored only so the host can read back the size it set through IMakerPanel.
		/// </summary>
		int orderHeight;
		int orderWidth;


		/// <summary>
		/// The order being hedged, set through InquiryOrder; every handler reads order.Side and
		/// order.NoSides[0], so none of them may fire before it is set.
		/// </summary>
		FXCSpotOrder order = null;


		/// <summary>
		/// Wires handlers on price controls 1 to 4, both margins and point controls 1 to 12. Point
		/// controls 13 to 18 and labelControl4 and labelControl5 are written only by code. The
		/// style handler is called once with nulls to paint the initial header colours; order is
		/// still null at that point, so InitControl is skipped.
		/// </summary>
		public ForceSpotHedgeUI1()
		{
			InitializeComponent();

			priceControl1.PriceChanged += new PriceControl1.PriceChangedDel(priceControl1_PriceChanged);
			priceControl2.PriceChanged += new PriceControl1.PriceChangedDel(priceControl2_PriceChanged);
			priceControl3.PriceChanged += new PriceControl1.PriceChangedDel(priceControl3_PriceChanged);
			priceControl4.PriceChanged += new PriceControl1.PriceChangedDel(priceControl4_PriceChanged);

			marginControl1.ValueChanged += new MarginControl.ValueChangedDel(marginControl1_ValueChanged);
			marginControl2.ValueChanged += new MarginControl.ValueChangedDel(marginControl2_ValueChanged);

			pointControl1.ValueChanged += new PointControl.ValueChangedDel(pointControl1_ValueChanged);
			pointControl2.ValueChanged += new PointControl.ValueChangedDel(pointControl2_ValueChanged);
			pointControl3.ValueChanged += new PointControl.ValueChangedDel(pointControl3_ValueChanged);
			pointControl4.ValueChanged += new PointControl.ValueChangedDel(pointControl4_ValueChanged);
			pointControl5.ValueChanged += new PointControl.ValueChangedDel(pointControl5_ValueChanged);
			pointControl6.ValueChanged += new PointControl.ValueChangedDel(pointControl6_ValueChanged);
			pointControl7.ValueChanged += new PointControl.ValueChangedDel(pointControl7_ValueChanged);
			pointControl8.ValueChanged += new PointControl.ValueChangedDel(pointControl8_ValueChanged);
			pointControl9.ValueChanged += new PointControl.ValueChangedDel(pointControl9_ValueChanged);
			pointControl10.ValueChanged += new PointControl.ValueChangedDel(pointControl10_ValueChanged);
			pointControl11.ValueChanged += new PointControl.ValueChangedDel(pointControl11_ValueChanged);
			pointControl12.ValueChanged += new PointControl.ValueChangedDel(pointControl12_ValueChanged);

			Load += new EventHandler(ForceSpotHedgeUI1_Load);
			LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
			LookAndFeel_StyleChanged(null, null);
		}

		/// <summary>
		/// Repaints the header and date labels when the skin changes, then redraws the price grid.
		/// </summary>
		void LookAndFeel_StyleChanged(object sender, EventArgs e)
		{
			// Any skin whose name ends in "Dark" gets two grey shades: a lighter grey for the pair
			// headers and a darker grey for the date and tenor labels. Every other skin uses a
			// single green.
			if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
			{
				labelControl1.BackColor = Color.FromArgb(107, 107, 107);
				lbPairM.BackColor = Color.FromArgb(107, 107, 107);
				lbPairC.BackColor = Color.FromArgb(107, 107, 107);
				labelControl2.BackColor = Color.FromArgb(51, 51, 51);
				lbSpotDate.BackColor = Color.FromArgb(51, 51, 51);
				lbSettlType.BackColor = Color.FromArgb(51, 51, 51);
				lbValueDate.BackColor = Color.FromArgb(51, 51, 51);
				lbPairA.BackColor = Color.FromArgb(107, 107, 107);
				lbSettlTypeLast.BackColor = Color.FromArgb(51, 51, 51);
				lbValueDateLast.BackColor = Color.FromArgb(51, 51, 51);
			}
			else
			{
				labelControl1.BackColor = Color.FromArgb(69, 189, 108);
				lbPairM.BackColor = Color.FromArgb(69, 189, 108);
				lbPairC.BackColor = Color.FromArgb(69, 189, 108);
				labelControl2.BackColor = Color.FromArgb(69, 189, 108);
				lbSpotDate.BackColor = Color.FromArgb(69, 189, 108);
				lbSettlType.BackColor = Color.FromArgb(69, 189, 108);
				lbValueDate.BackColor = Color.FromArgb(69, 189, 108);
				lbPairA.BackColor = Color.FromArgb(69, 189, 108);
				lbSettlTypeLast.BackColor = Color.FromArgb(69, 189, 108);
				lbValueDateLast.BackColor = Color.FromArgb(69, 189, 108);
			}
			// Runs only once an order with a first side is loaded. InitControl picks its colours
			// from ThemeAndMainColor.Theme rather than from the skin name.
			if (order != null && order.NoSides[0] != null)
			{
				InitControl(order.NoSides[0].Side);
			}
		}
		/// <summary>
		/// Reads the four decimal counts and the quotation for order.Symbol and builds the matching
		/// format strings; cal calls this first, so order must already be set.
		/// </summary>
		private void getDps()
		{
			SpotDps = IYGPair.GetDps(order.Symbol);
			FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
			FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
			PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);
			spotDps = "{0:N" + SpotDps.ToString() + "}";
			fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
			fwdToAllinDps = "{0:N" + FwdToAllinDps.ToString() + "}";
			pointToSpotDps = "{0:N" + PointToSpotDps.ToString() + "}";
			Quotation = IYGPair.GetQuotation(order.Symbol);
		}

		/// <summary>
		/// Adds the summary panel when the control loads rather than in the constructor.
		/// </summary>
		void ForceSpotHedgeUI1_Load(object sender, EventArgs e)
		{
			tableLayoutPanel9.Controls.Add(summaryUI);
		}

		/// <summary>
		/// Keeps client bid points equal to market points plus spread: pointControl4 = this value +
		/// pointControl3, using PointValue when set, else Value. For example 10 + 5 gives 15.
		/// </summary>
		void pointControl1_ValueChanged(string temp)
		{
			if (initFlag)
				return;
			// Tells pointControl4_ValueChanged not to recompute pointControl3 from the value being
			// written.
			ispoint1Changed = true;
			RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse((pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value))).ToString());
			ispoint1Changed = false;
		}

		/// <summary>
		/// Same rule on the ask row: pointControl5 = this value + pointControl6.
		/// </summary>
		void pointControl2_ValueChanged(string temp)
		{
			if (initFlag)
				return;
			ispoint2Changed = true;
			RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse((pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value))).ToString());
			ispoint2Changed = false;
		}

		/// <summary>
		/// Spread cell: recomputes pointControl4 as spread + market points and refreshes the bid
		/// all-in. Because it has no initFlag check, it also runs while InitPrice is writing.
		/// </summary>
		void pointControl3_ValueChanged(string temp)
		{
			// Skipped when pointControl4's handler is the one writing this spread, which ends the
			// loop between the two cells.
			if (ispoint4Changed == false)
			{
				ispoint3Changed = true;
				RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());
				RefreshAllin("Bid");
				ispoint3Changed = false;
			}
		}

		/// <summary>
		/// Client bid points edited: the spread is rederived so that pointControl4 still equals
		/// pointControl1 + pointControl3. For example, 20 entered with market points 13 gives a
		/// spread of 7. On side 2 it then works out the final bid.
		/// </summary>
		void pointControl4_ValueChanged(string temp)
		{
			if (initFlag)
				return;
			if (ispoint3Changed == false && ispoint1Changed == false)
			{
				ispoint4Changed = true;
				RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
				RefreshAllin("Bid");
				ispoint4Changed = false;
			}
			// The side 2 final price compares the earlier deal's price lastpx with the re-offset
			// ask all-in and moves the bid all-in by the gap.
			if (order.Side == 2)
			{
				// 10 to the power FwdToAllinDps, built as a double, printed and parsed back to a
				// decimal; with 4 places this is 10000, so 20 points equal 0.0020.
				decimal multuall = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
				// A positive change means the re-offset ask all-in is below lastpx.
				decimal change = lastpx - decimal.Parse(lbAskAllInLast.Text);
				decimal allin2;
				// Example: lastpx 6.1300 and ask last 6.1280 give a change of 0.0020. A bid all-in
				// of 6.1310 becomes 6.1290, and the offset point drops by 0.0020 × 10000 = 20
				// points.
				if (change > 0)
				{
					allin2 = decimal.Parse(lbBidAllIn.Text) - change;
					RefreshPoint(pointControl16, (decimal.Parse(temp) - change * multuall).ToString());
					labelControl4.Text = allin2.ToString();
					// Rounded to FwdPointDps places with ties away from zero; with 2 places,
					// 12.345 becomes 12.35.
					order.NoSides[0].OffsetPoint = Decimal.Round(decimal.Parse(temp) - change * multuall, FwdPointDps, MidpointRounding.AwayFromZero);
					order.NoSides[0].BidAllIn = allin2;
					order.Price = allin2.ToString();
				}
				else
				{
					allin2 = decimal.Parse(lbBidAllIn.Text);
					RefreshPoint(pointControl16, (decimal.Parse(temp)).ToString());
					labelControl4.Text = allin2.ToString();
					order.Price = allin2.ToString();
					order.NoSides[0].OffsetPoint = decimal.Parse(temp);
				}

				// Recomputes the loss against lastpx now that the price has moved.
				setInputPL1();

			}
		}

		/// <summary>
		/// Client ask points edited: the spread becomes this value minus market points, the ask
		/// all-in is refreshed, and on side 1 the final ask is worked out.
		/// </summary>
		void pointControl5_ValueChanged(string temp)
		{
			if (initFlag)
				return;
			if (ispoint6Changed == false && ispoint2Changed == false)
			{
				ispoint5Changed = true;
				RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
				RefreshAllin("Ask");
				ispoint5Changed = false;
			}

			// Mirror of the side 2 step. change = lastpx minus the re-offset bid all-in, and a
			// negative change raises the ask all-in by its size. Example: lastpx 6.1250 and bid
			// last 6.1270 give −0.0020, so an ask all-in of 6.1300 becomes 6.1320 and the point
			// rises by 20.
			if (order.Side == 1)
			{
				decimal multuall = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
				decimal change = lastpx - decimal.Parse(lbBidAllInLast.Text);
				decimal allin2;
				if (change < 0)
				{
					allin2 = decimal.Parse(lbAskAllIn.Text) - change;
					RefreshPoint(pointControl17, (decimal.Parse(temp) - change * multuall).ToString());
					labelControl5.Text = lbAskAllIn.Text;
					order.NoSides[0].OffsetPoint = Decimal.Round(decimal.Parse(temp) - change * multuall, FwdPointDps, MidpointRounding.AwayFromZero);
					order.NoSides[0].AskAllIn = allin2;
					order.Price = allin2.ToString();
				}
				else
				{
					allin2 = decimal.Parse(lbAskAllIn.Text);
					RefreshPoint(pointControl17, (decimal.Parse(temp)).ToString());
					labelControl5.Text = allin2.ToString();
					order.Price = allin2.ToString();
					order.NoSides[0].OffsetPoint = decimal.Parse(temp);
				}

				setInputPL1();

			}
		}
		/// <summary>
		/// Ask spread edited: pointControl5 = spread + pointControl2, and the ask all-in follows;
		/// it is skipped while pointControl5's handler writes the spread.
		/// </summary>
		void pointControl6_ValueChanged(string temp)
		{
			if (ispoint5Changed == false)
			{
				ispoint6Changed = true;
				RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());
				RefreshAllin("Ask");
				ispoint6Changed = false;
			}
		}
		/// <summary>
		/// Offset market points on the ask-last row feed pointControl10 = this + pointControl9.
		/// </summary>
		void pointControl7_ValueChanged(string temp)
		{
			if (initFlag)
				return;
			ispoint7Changed = true;
			RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse((pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value))).ToString());
			ispoint7Changed = false;
		}
		/// <summary>
		/// Offset market points on the bid-last row feed pointControl11 = this + pointControl12.
		/// </summary>
		void pointControl8_ValueChanged(string temp)
		{
			if (initFlag)
				return;
			ispoint8Changed = true;
			RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse((pointControl12.PointValue != null ? pointControl12.PointValue : pointControl12.Value))).ToString());
			ispoint8Changed = false;
		}

		/// <summary>
		/// Offset spread: recomputes pointControl10 only; the re-offset all-in label is refreshed
		/// by pointControl10's own handler.
		/// </summary>
		void pointControl9_ValueChanged(string temp)
		{
			if (ispoint10Changed == false)
			{
				ispoint9Changed = true;
				RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl7.Value)).ToString());
				ispoint9Changed = false;
			}
		}

		/// <summary>
		/// Client offset points: the spread is rederived so that pointControl10 = pointControl7 +
		/// pointControl9. The bid-last all-in is then rebuilt on the client ask spot, and on side 1
		/// the final ask is worked out.
		/// </summary>
		void pointControl10_ValueChanged(string obj)
		{
			if (initFlag)
				return;
			if (ispoint9Changed == false && ispoint7Changed == false)
			{

				ispoint10Changed = true;
				RefreshPoint(pointControl9, (decimal.Parse(obj) - decimal.Parse(pointControl7.Value)).ToString());
				ispoint10Changed = false;
			}

			int pipAmount = order.NoSides[0].Dps;

			decimal multuall = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());

			// Re-offset all-in = points scaled down + client spot; for example 25 points at 10000
			// on 6.1300 gives 6.1325.
			lbBidAllInLast.Text = ((decimal.Parse(obj)) / multuall + decimal.Parse(priceControl4.Price)).ToString();

			// The same side 1 step as in pointControl5_ValueChanged, reading the client ask points
			// from pointControl5.Value.
			if (order.Side == 1)
			{
				decimal change = lastpx - decimal.Parse(lbBidAllInLast.Text);
				decimal allin1;
				if (change < 0)
				{
					allin1 = decimal.Parse(lbAskAllIn.Text) - change;
					RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - change * multuall).ToString());
					labelControl5.Text = lbAskAllIn.Text;
					order.NoSides[0].OffsetPoint = Decimal.Round(decimal.Parse(pointControl5.Value) - change * multuall, FwdPointDps, MidpointRounding.AwayFromZero);
					order.NoSides[0].AskAllIn = allin1;
					order.Price = allin1.ToString();
				}
				else
				{
					allin1 = decimal.Parse(lbAskAllIn.Text);
					RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value)).ToString());
					labelControl5.Text = allin1.ToString();
					order.Price = allin1.ToString();
					order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
				}

				setInputPL1();

			}
		}
		/// <summary>
		/// Bid-last offset points: the spread is rederived from pointControl8, and the ask-last
		/// all-in is rebuilt on priceControl3's spot; on side 2 the final bid follows, using
		/// pointControl4.Value.
		/// </summary>
		void pointControl11_ValueChanged(string obj)
		{
			if (initFlag)
				return;
			if (ispoint12Changed == false && ispoint8Changed == false)
			{
				ispoint11Changed = true;
				RefreshPoint(pointControl12, (decimal.Parse(obj) - decimal.Parse(pointControl8.Value)).ToString());
				ispoint11Changed = false;
			}


			decimal multuall = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());

			lbAskAllInLast.Text = ((decimal.Parse(obj)) / multuall + decimal.Parse(priceControl3.Price)).ToString();

			if (order.Side == 2)
			{
				decimal change = lastpx - decimal.Parse(lbAskAllInLast.Text);
				decimal allin2;
				if (change > 0)
				{
					allin2 = decimal.Parse(lbBidAllIn.Text) - change;
					RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - change * multuall).ToString());
					labelControl4.Text = allin2.ToString();
					order.NoSides[0].OffsetPoint = Decimal.Round(decimal.Parse(pointControl4.Value) - change * multuall, FwdPointDps, MidpointRounding.AwayFromZero); ;
					order.NoSides[0].BidAllIn = allin2;
					order.Price = allin2.ToString();
				}
				else
				{
					allin2 = decimal.Parse(lbBidAllIn.Text);
					RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value)).ToString());
					labelControl4.Text = allin2.ToString();
					order.Price = allin2.ToString();
					order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
				}

				setInputPL1();

			}
		}
		/// <summary>
		/// Bid-last spread: pointControl11 = spread + pointControl8, skipped while pointControl11's
		/// handler writes the spread.
		/// </summary>
		void pointControl12_ValueChanged(string temp)
		{
			if (ispoint11Changed == false)
			{
				ispoint12Changed = true;
				RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl8.Value)).ToString());
				ispoint12Changed = false;
			}


		}

		/// <summary>
		/// Market bid spot: priceControl3 = spot + margin / 10^PointToSpotDps, formatted with
		/// spotDps; for example 6.1288 + 5 / 10000 gives 6.1293.
		/// </summary>
		void priceControl1_PriceChanged(string obj)
		{
			if (initFlag)
				return;
			isPrice1Changed = true;
			decimal multuall = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
			RefreshPrice(priceControl3, string.Format(spotDps, (decimal.Parse(obj) + decimal.Parse(marginControl1.Value) / multuall)), SpotDps);
			isPrice1Changed = false;
		}

		/// <summary>
		/// Market ask spot: priceControl4 = spot + marginControl2 scaled the same way.
		/// </summary>
		void priceControl2_PriceChanged(string obj)
		{
			if (initFlag)
				return;
			isPrice2Changed = true;
			decimal multuall = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
			RefreshPrice(priceControl4, string.Format(spotDps, (decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / multuall)), SpotDps);
			isPrice2Changed = false;
		}

		/// <summary>
		/// Client bid spot edited: the margin is rederived in whole points, then the ask-last
		/// all-in built on this spot is refreshed, and on side 2 the final bid follows.
		/// </summary>
		void priceControl3_PriceChanged(string obj)
		{
			decimal multuall = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
			if (isMargin1Changed == false)
			{
				isPrice3Changed = true;
				decimal multuall2 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
				decimal change = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * multuall2;
				// N0 rounds to whole points and groups thousands; for example (6.1293 − 6.1288) ×
				// 10000 prints "5".
				marginControl1.Value = string.Format("{0:N0}", change);
				RefreshAllin("Bid");
				isPrice3Changed = false;
			}

			// Runs whether the change came from the margin or from the price, so the ask-last
			// all-in always tracks this spot.
			lbAskAllInLast.Text = ((decimal.Parse(pointControl11.Value)) / multuall + decimal.Parse(priceControl3.Price)).ToString();

			if (order.Side == 2)
			{
				decimal change = lastpx - decimal.Parse(lbAskAllInLast.Text);

				decimal allin2;
				if (change > 0)
				{
					allin2 = decimal.Parse(lbBidAllIn.Text) - change;
					RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - change * multuall).ToString());
					labelControl4.Text = allin2.ToString();
					order.NoSides[0].OffsetPoint = Decimal.Round(decimal.Parse(pointControl4.Value) - change * multuall, FwdPointDps, MidpointRounding.AwayFromZero);
					order.NoSides[0].BidAllIn = allin2;
					order.Price = allin2.ToString();
				}
				else
				{
					allin2 = decimal.Parse(lbBidAllIn.Text);
					RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value)).ToString());
					labelControl4.Text = allin2.ToString();
					order.Price = allin2.ToString();
					order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
				}

				setInputPL1();

			}
		}
		/// <summary>
		/// Client ask spot edited: marginControl2 and the ask all-in follow, the bid-last all-in
		/// built on this spot is refreshed, and on side 1 the final ask follows.
		/// </summary>
		void priceControl4_PriceChanged(string obj)
		{
			decimal multuall = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
			if (isMargin2Changed == false)
			{
				isPrice4Changed = true;
				decimal multuall2 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
				decimal change = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * multuall2;
				marginControl2.Value = string.Format("{0:N0}", change);
				RefreshAllin("Ask");
				isPrice4Changed = false;
			}

			lbBidAllInLast.Text = ((decimal.Parse(pointControl10.Value)) / multuall + decimal.Parse(priceControl4.Price)).ToString();

			if (order.Side == 1)
			{
				decimal change = lastpx - decimal.Parse(lbBidAllInLast.Text);
				decimal allin1;
				if (change < 0)
				{
					allin1 = decimal.Parse(lbAskAllIn.Text) - change;
					RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - change * multuall).ToString());
					labelControl5.Text = lbAskAllIn.Text;
					order.NoSides[0].OffsetPoint = Decimal.Round(decimal.Parse(pointControl5.Value) - change * multuall, FwdPointDps, MidpointRounding.AwayFromZero);
					order.NoSides[0].AskAllIn = allin1;
					order.Price = allin1.ToString();
				}
				else
				{
					allin1 = decimal.Parse(lbAskAllIn.Text);
					RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value)).ToString());
					labelControl5.Text = allin1.ToString();
					order.Price = allin1.ToString();
					order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
				}

				setInputPL1();

			}
		}

		/// <summary>
		/// Margin edited: priceControl3 = market spot + margin / 10^PointToSpotDps, then the bid
		/// all-in; skipped while priceControl3's handler writes this margin.
		/// </summary>
		void marginControl1_ValueChanged(string temp)
		{
			if (isPrice3Changed == false)
			{
				isMargin1Changed = true;
				decimal multuall = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
				RefreshPrice(priceControl3, string.Format(spotDps, (decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / multuall)), SpotDps);
				RefreshAllin("Bid");
				isMargin1Changed = false;
			}
		}

		/// <summary>
		/// Ask margin: priceControl4 and the ask all-in follow; skipped while priceControl4's
		/// handler writes it.
		/// </summary>
		void marginControl2_ValueChanged(string temp)
		{
			if (isPrice4Changed == false)
			{
				isMargin2Changed = true;
				decimal multuall = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
				RefreshPrice(priceControl4, string.Format(spotDps, (decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / multuall)), SpotDps);
				RefreshAllin("Ask");
				isMargin2Changed = false;
			}
		}
		/// <summary>
		/// The click handlers for the labels only move focus to the clicked label.
		/// </summary>
		private void labelControl2_Click(object sender, EventArgs e)
		{
			labelControl2.Focus();
		}

		private void lbSpotDate_Click(object sender, EventArgs e)
		{
			lbSpotDate.Focus();
		}

		private void lbSettlType_Click(object sender, EventArgs e)
		{
			lbSettlType.Focus();
		}

		private void lbValueDate_Click(object sender, EventArgs e)
		{
			lbValueDate.Focus();
		}

		private void lbBidAllIn_Click(object sender, EventArgs e)
		{
			lbBidAllIn.Focus();
		}

		private void lbAskAllIn_Click(object sender, EventArgs e)
		{
			lbAskAllIn.Focus();
		}

		/// <summary>
		/// Runs whenever RefreshAllin("Ask") rewrites the label, so side 1 repeats the final ask
		/// step here as well. The initial designer text is assigned before this handler is
		/// attached, so it does not fire during InitializeComponent.
		/// </summary>
		private void lbAskAllIn_TextChanged(object sender, EventArgs e)
		{

			if (order.Side == 1)
			{
				decimal multuall = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());

				decimal change = lastpx - decimal.Parse(lbBidAllInLast.Text);
				decimal allin1;
				if (change < 0)
				{
					allin1 = decimal.Parse(lbAskAllIn.Text) - change;
					RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - change * multuall).ToString());
					labelControl5.Text = lbAskAllIn.Text;
					order.NoSides[0].OffsetPoint = Decimal.Round(decimal.Parse(pointControl5.Value) - change * multuall, FwdPointDps, MidpointRounding.AwayFromZero);
					order.NoSides[0].AskAllIn = allin1;
					order.Price = allin1.ToString();
				}
				else
				{
					allin1 = decimal.Parse(lbAskAllIn.Text);
					RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value)).ToString());
					labelControl5.Text = allin1.ToString();
					order.Price = allin1.ToString();
					order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
				}

				setInputPL1();

			}
			// side 2 sends the all-in shown (setOrder): the final price shows it
			else labelControl5.Text = lbAskAllIn.Text;
		}

		/// <summary>
		/// Side 2 counterpart for the bid all-in; this handler leaves labelControl4 alone when the
		/// side is not 2.
		/// </summary>
		private void lbBidAllIn_TextChanged(object sender, EventArgs e)
		{
			if (order.Side == 2)
			{
				decimal multuall = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());

				decimal change = lastpx - decimal.Parse(lbAskAllInLast.Text);

				decimal allin2;
				if (change > 0)
				{
					allin2 = decimal.Parse(lbBidAllIn.Text) - change;
					RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - change * multuall).ToString());
					labelControl4.Text = allin2.ToString();
					order.NoSides[0].OffsetPoint = Decimal.Round(decimal.Parse(pointControl4.Value) - change * multuall, FwdPointDps, MidpointRounding.AwayFromZero);
					order.NoSides[0].BidAllIn = allin2;
					order.Price = allin2.ToString();
				}
				else
				{
					allin2 = decimal.Parse(lbBidAllIn.Text);
					RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value)).ToString());
					labelControl4.Text = allin2.ToString();
					order.Price = allin2.ToString();
					order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
				}

				setInputPL1();

			}
		}

		#region interface

		public int OrderHeight
		{
			get { return orderHeight; }
			set
			{
				orderHeight = value;
			}
		}

		public int OrderWidth
		{
			get { return orderWidth; }
			set
			{
				orderWidth = value;
			}
		}

		/// <summary>
		/// Constant name of the security types this panel handles.
		/// </summary>
		public string SecurityType
		{
			get { return "FXSPOT/FXFWD"; }
		}

		/// <summary>
		/// The setter order matters. initSummary runs first, so the summary shows the incoming
		/// price and value date before getDeal replaces them with TOD. cal loads po and lastpx,
		/// which loadData then reads. A value that is not an FXCSpotOrder becomes null through as.
		/// </summary>
		public IInquiryOrder InquiryOrder
		{
			get
			{
				return order;
			}
			set
			{
				order = value as FXCSpotOrder;
				initSummary();
				cal();
				loadData();
			}
		}
		/// <summary>
		/// Rebuilt by initSummary for each order assigned.
		/// </summary>
		List<SummaryRow> _dealSummary = null;

		public IList<SummaryRow> DealSummary
		{
			get { return _dealSummary; }
		}

		/// <summary>
		/// Fills the summary panel and the last tenor and date labels from the earlier position.
		/// </summary>
		private void loadData()
		{
			decimal bscl = 0;
			decimal tcl = 0;
			decimal bscl2 = 0;
			decimal tcl2 = 0;

			decimal bscl3 = 0;
			decimal tcl3 = 0;
			// The quantity fields are split by which currency po is held in. If the base currency
			// before the slash matches po.Currency, the plain quantities are base amounts;
			// otherwise the two pairs swap roles.
			if (order.Symbol.Split('/')[0] == po.Currency)
			{
				bscl = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
				tcl = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
				bscl2 = po.Lastqty.HasValue ? po.Lastqty.Value : 0;
				tcl2 = po.Calculatedccylastqty.HasValue ? po.Calculatedccylastqty.Value : 0;

			}
			else
			{
				tcl = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
				bscl = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
				tcl2 = po.Lastqty.HasValue ? po.Lastqty.Value : 0;
				bscl2 = po.Calculatedccylastqty.HasValue ? po.Calculatedccylastqty.Value : 0;
			}

			//对冲方向

			if (order.NoSides[0].DealCCY == "1")
			{
				// Remaining base after this hedge, with its term value at lastpx; the other branch
				// starts from the term side and divides back.
				bscl3 = bscl - order.NoSides[0].Amount1;
				tcl3 = bscl3 * lastpx;
			}
			else
			{
				tcl3 = tcl - order.NoSides[0].Amount2;
				// With no earlier price, lastpx is 0 and bscl3 stays 0 rather than dividing by
				// zero.
				if (lastpx != 0)
				{
					bscl3 = tcl3 / lastpx;
				}
			}
			// lastpx as cal read it: a missing Lastpx is 0.
			decimal nowPrice = lastpx;
			//上一次的成交日期
			lastTradeDate = po.Tradedate;
			//上一次的起息日期
			lastValueDate = po.Settldate;
			//上一个期限
			lastTenor = po.Maturitymonthyear;



			// Reformatted with the invariant culture so that it compares equal to the strings
			// ValueDateDic stores.
			string valueDateLast = DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);


			//期限表示在 YG_Term中存的值
			lbValueDateLast.Text = valueDateLast;
			// Reverse lookup of the tenor from the settle date: if several tenors share the date,
			// the last key enumerated wins, and a date that matches none is shown as "Broken".
			if (ValueDateDic.ContainsValue(DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo)))
			{
				foreach (string key in ValueDateDic.Keys)
				{
					if (ValueDateDic[key].Equals(valueDateLast))
					{
						lbSettlTypeLast.Text = key;
					}
				}
			}
			else
			{
				lbSettlTypeLast.Text = "Broken";
			}

			// The earlier deal goes in with its own trade and value dates, its original
			// quantities, lastpx, the side, and the dealt currency: the base when DealCCY is "1",
			// otherwise the term. SetDeal then receives the remaining quantities.
			summaryUI.SetDeal1(order.FatherExecId,
				lastTradeDate,
				lastValueDate,
				bscl2,
				tcl2,
				nowPrice,
				order.Symbol,
				order.NoSides[0].Side.ToString(),
				order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]
				);

			summaryUI.SetDeal(bscl, tcl);
		}


		/// <summary>
		/// Loss of the re-offset against the earlier price, written to the order and the cost box
		/// on the UI thread.
		/// </summary>
		private void setInputPL1()
		{
			if (this.InvokeRequired)
			{
				Ats.Foundation.Utils.Simple s = new Ats.Foundation.Utils.Simple(
			   setInputPL1);

				this.Invoke(s);
			}
			else
			{
				// Pl = Amount1 × (re-offset all-in − lastpx), taken from the bid-last row on side
				// 1 and the ask-last row on side 2.
				if (order.Side == 1)
					order.NoSides[0].Pl = order.NoSides[0].Amount1 * ((decimal.Parse(lbBidAllInLast.Text)) - lastpx);
				else
					order.NoSides[0].Pl = order.NoSides[0].Amount1 * ((decimal.Parse(lbAskAllInLast.Text)) - lastpx);

				decimal pl = order.NoSides[0].Pl.Value;

				// Only a loss is shown. For example Amount1 1,000,000, all-in 6.1200 and lastpx
				// 6.1250 give −5000, which is shown as "5,000.00"; a gain shows "0".
				inputBox1.EditValue = pl < 0 ? (Math.Abs(pl).ToString("N2")) : "0";
			}

		}

		/// <summary>
		/// Builds the fixed label and value rows from the incoming order and the logged-in user.
		/// </summary>
		private void initSummary()
		{
			string valueDate = order.NoSides[0].ValueDate;
			_dealSummary = new List<SummaryRow>();
			_dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
			_dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
			// IsYmClients picks between the two client type texts.
			_dealSummary.Add(new SummaryRow("Client Type:", this.IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));

			_dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
			_dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
			_dealSummary.Add(new SummaryRow("Type:", "FWD"));
			_dealSummary.Add(new SummaryRow("TypeOfEvent:", "Hedge"));
			_dealSummary.Add(new SummaryRow("", ""));
			// Side 2 reads "Buy" and side 1 "Sell", followed by the dealt currency and its amount
			// formatted N2.
			_dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1], string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].Amount1 : order.NoSides[0].Amount2))));
			_dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
			_dealSummary.Add(new SummaryRow("Deal Amount:", order.NoSides[0].DealCCY == "1" ? string.Format("{0:N2}", order.NoSides[0].Amount1) : string.Format("{0:N2}", order.NoSides[0].Amount2)));
			_dealSummary.Add(new SummaryRow("Instrument:", this.IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
			_dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].spotRate.ToString()));
			_dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
			// ValueDate must be at least 8 characters in yyyyMMdd form; it is sliced into
			// yyyy/MM/dd with the tenor in brackets.
			_dealSummary.Add(new SummaryRow("Value Date:", valueDate.Substring(0, 4) + "/" + valueDate.Substring(4, 2) + "/" + valueDate.Substring(6, 2) + "(" + order.NoSides[0].ValueDateTenor + ")"));
		}


		/// <summary>
		/// Loads everything the grid needs. The order of steps is fixed: decimal counts and value
		/// dates first, then the earlier position, then getDeal, which moves the order to TOD, then
		/// labels, prices and colours, and last the symbol list.
		/// </summary>
		private void cal()
		{
			getDps();
			setValueDateDic();
			if (order != null)
			{
				// Replaced straight away by the service result, which loadData later dereferences.
				po = new YgPositiondetailView();
				po = iFXCDealBLLService.SelectYgPositiondetailViewByFatherID(order.FatherExecId);
				// A missing earlier price becomes 0.
				lastpx = po.Lastpx.HasValue ? po.Lastpx.Value : 0;
				var no = order.NoSides[0];
				string amountTemp = string.Format("{0:N2}", no.Amount1);
				string ccy1 = order.Symbol.Split('/')[0];
				string ccy2 = order.Symbol.Split('/')[1];
				ccy1 = ccy1 + " " + amountTemp;
				// Built before getDeal, so the title carries the incoming value date and tenor and
				// the incoming price, for example "Bank Sell USD 1,000,000.00 vs CNY @…".
				changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}", no.Side == 1 ? "Sell" : "Buy", ccy1, ccy2, DateTime.ParseExact(no.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "(" + no.ValueDateTenor + ")", order.Price));
				// getDeal needs ValueDateDic filled; InitLable then reads the SpotDate and
				// ValueDate that getDeal sets.
				getDeal();

				InitLable(order);
				InitPrice(order);
				InitControl(no.Side);

				// A symbol id that is not a number is logged rather than thrown, which leaves
				// symbolList as it was.
				try
				{

					if (!string.IsNullOrEmpty(no.SymbolID))
					{
						getSymbolList(decimal.Parse(no.SymbolID));
					}
				}
				catch (Exception eee)
				{
					LogHelper.Error(eee);
				}
			}
		}


		/// <summary>
		/// Finds the order's symbol record, then loads every symbol in its group into symbolList.
		/// </summary>
		private void getSymbolList(decimal symbolId)
		{
			YgSymbolRt item = IYGSymbolRtCache.selectBySymbolID(symbolId);
			symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(item.SymbolGroupId);
		}

		/// <summary>
		/// Seeds the side fields so InitPrice can draw the grid before any fresh quote arrives. The
		/// offset ask points and spread take the bid forward values, and the offset bid takes the
		/// ask ones. The MK fields copy the current spot, margin, point and spread values.
		/// </summary>
		private void getDeal()
		{
			var no = order.NoSides[0];

			no.offsetMKAskFwdPoint = no.offsetAskFwdPoint = no.BidForwardPoint;
			no.offsetMKBidFwdPoint = no.offsetBidFwdPoint = no.AskForwardPoint;
			no.offsetMKAskFwdSpread = no.offsetAskFwdSpread = no.BidFwdSpread;
			no.offsetBidFwdSpread = no.offsetMKBidFwdSpread = no.AskFwdSpread;
			no.MKBidSpot = no.BidSpot;
			no.MKAskSpot = no.AskSpot;
			no.MKAskVolumeMargin = no.AskVolumeMargin;
			no.MKBidVolumeMargin = no.BidVolumeMargin;
			no.MKBidForwardPoint = no.BidForwardPoint;
			no.MKAskForwardPoint = no.AskForwardPoint;
			no.MKAskFwdSpread = no.AskFwdSpread;
			no.MKBidFwdSpread = no.BidFwdSpread;
			order.TypeOfEvent = "h";
			// The spot date comes from the server-time calendar, while TradeDate uses the local
			// clock.
			no.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
			order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
			no.ValueDateTenor = "TOD";
			// With no TOD term the value date becomes null.
			no.ValueDate = ValueDateDic.ContainsKey("TOD") ? ValueDateDic["TOD"].Replace("/", "") : null;
		}


		/// <summary>
		/// Writes the pair headers, for example "USD/CNY" becomes "USD.CNY-Market", plus the tenor,
		/// spot date and value date, on the UI thread.
		/// </summary>
		private void InitLable(object obj)
		{
			if (this.InvokeRequired)
			{
				SimpleLable s = new SimpleLable(
			   InitLable);

				this.Invoke(s, new object[] { obj });
			}
			else
			{
				FXCSpotOrder tobj = obj as FXCSpotOrder;
				var no = tobj.NoSides[0];

				lbPairM.Text = tobj.Symbol.Replace("/", ".") + "-Market";
				lbPairC.Text = tobj.Symbol.Replace("/", ".") + "-Client";
				lbPairA.Text = tobj.Symbol.Replace("/", ".") + "-All In";

				lbSettlType.Text = tobj.NoSides[0].ValueDateTenor;
				lbSpotDate.Text = DateTime.ParseExact(tobj.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
				lbValueDate.Text = DateTime.ParseExact(tobj.NoSides[0].ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
			}
		}

		/// <summary>
		/// Fills the grid from the order on the UI thread. Side 2 uses the bid spot, points, margin
		/// and spread with the offset ask points; side 1 uses the ask values with the offset bid
		/// points. A missing value is shown as "0".
		/// </summary>
		private void InitPrice(object obj)
		{
			if (this.InvokeRequired)
			{
				SimplePrice s = new SimplePrice(
			   InitPrice);

				this.Invoke(s, new object[] { obj });
			}
			else
			{
				decimal multuall = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
				FXCSpotOrder tobj = obj as FXCSpotOrder;
				var no = tobj.NoSides[0];

				// The market inputs are written under initFlag so their handlers don't derive the
				// client cells. Those are then set directly: client spot = spot + margin /
				// 10^PointToSpotDps.
				if (no.Side == 2)
				{
					initFlag = true;
					if (no.BidSpot.HasValue)
						RefreshPrice(priceControl2, no.BidSpot.ToString(), SpotDps);
					else RefreshPrice(priceControl2, "0", SpotDps);

					if (no.BidForwardPoint.HasValue)
						RefreshPoint(pointControl2, (no.BidForwardPoint).ToString());
					else RefreshPoint(pointControl2, "0");

					if (no.offsetMKAskFwdPoint.HasValue)
						RefreshPoint(pointControl7, (no.offsetAskFwdPoint).ToString());
					else RefreshPoint(pointControl7, "0");

					initFlag = false;

					if (no.BidSpot.HasValue)
					{
						RefreshPrice(priceControl4, (no.BidSpot.Value + no.BidVolumeMargin / multuall).ToString(), SpotDps);
					}
					else RefreshPrice(priceControl4, "0", SpotDps);

					// Raised so that priceControl4_PriceChanged, if it fires while the margin text
					// changes, doesn't rederive the margin from the price.
					isMargin2Changed = true;
					marginControl2.Value = string.Format("{0:N0}", no.BidVolumeMargin);
					isMargin2Changed = false;

					RefreshPoint(pointControl6, no.BidFwdSpread.ToString());
					if (no.offsetAskFwdPoint.HasValue)
						RefreshPoint(pointControl10, ((no.offsetAskFwdPoint + no.offsetAskFwdSpread)).ToString());
					else RefreshPoint(pointControl10, "0");
				}
				else
				{
					initFlag = true;
					if (no.AskSpot.HasValue)
						RefreshPrice(priceControl2, no.AskSpot.ToString(), SpotDps);
					else RefreshPrice(priceControl2, "0", SpotDps);
					if (no.AskForwardPoint.HasValue)
						RefreshPoint(pointControl2, (no.AskForwardPoint).ToString());
					else RefreshPoint(pointControl2, "0");
					if (no.offsetMKBidFwdPoint.HasValue)
						RefreshPoint(pointControl7, (no.offsetBidFwdPoint).ToString());
					else RefreshPoint(pointControl7, "0");
					initFlag = false;

					if (no.AskSpot.HasValue)
					{
						RefreshPrice(priceControl4, (no.AskSpot.Value + no.AskVolumeMargin / multuall).ToString(), SpotDps);
					}
					else RefreshPrice(priceControl4, "0", SpotDps);
					isMargin2Changed = true;
					marginControl2.Value = string.Format("{0:N0}", no.AskVolumeMargin);
					isMargin2Changed = false;
					RefreshPoint(pointControl6, no.AskFwdSpread.ToString());

					if (no.offsetBidFwdPoint.HasValue)
						RefreshPoint(pointControl10, ((no.offsetBidFwdPoint + no.offsetBidFwdSpread)).ToString());
					else RefreshPoint(pointControl10, "0");
				}
			}

		}

		/// <summary>
		/// Normalises the number, then writes Value and PointValue together so that handlers
		/// preferring PointValue read the same number.
		/// </summary>
		private void RefreshPoint(PointControl pointControl, string str)
		{
			if (this.InvokeRequired)
			{
				PointDel s = new PointDel(
			   RefreshPoint);

				this.Invoke(s, new object[] { pointControl, str });
			}
			else
			{
				str = DecimalToString(str);
				pointControl.Value = str;
				pointControl.PointValue = str;
			}
		}

		/// <summary>
		/// Up to six decimals, trailing zeros dropped: "5.00" gives "5", "-5.00" gives "-5", and
		/// "13.7100" gives "13.71".
		/// </summary>
		public static string DecimalToString(string d)
		{
			return Decimal.Parse(d).ToString("#0.######");
		}

		/// <summary>
		/// All-in = client spot + client points / 10^FwdToAllinDps. Bid uses priceControl3 and
		/// pointControl4, and Ask uses priceControl4 and pointControl5; for example 6.1300 + 20 /
		/// 10000 gives 6.1320.
		/// </summary>
		private void RefreshAllin(string str)
		{
			if (this.InvokeRequired)
			{
				AllInDel s = new AllInDel(
			   RefreshAllin);

				this.Invoke(s, new object[] { str });
			}
			else
			{
				decimal multuall = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
				if (str == "Bid")
				{
					lbBidAllIn.Text = ((decimal.Parse(priceControl3.Price)) + (decimal.Parse((pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value)) / multuall)).ToString();
				}
				else if (str == "Ask")
				{
					lbAskAllIn.Text = ((decimal.Parse(priceControl4.Price)) + (decimal.Parse((pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value)) / multuall)).ToString();
				}
			}

		}

		/// <summary>
		/// Formats the price to dps places and splits it into the two parts the price control
		/// shows.
		/// </summary>
		private void RefreshPrice(PriceControl1 priceControl, string price, int dps)
		{
			if (this.InvokeRequired)
			{
				SimpleDps s = new SimpleDps(
			   RefreshPrice);

				this.Invoke(s, new object[] { priceControl, price, dps });
			}
			else
			{
				price = string.Format("{0:N" + dps.ToString() + "}", decimal.Parse(price));
				priceControl.Price = price;
				// With under 2 places the price splits at the decimal point, and Value2 keeps its
				// old text when there is no fraction.
				if (dps < 2)
				{
					priceControl.PriceMask = "N0";
					if (price.Contains("."))
					{
						priceControl.Value1 = price.Split('.')[0];
						priceControl.Value2 = price.Split('.')[1];
					}
					else
					{
						priceControl.Value1 = price;
					}

				}
				else
				{
					// With dps 4 the mask is "f2". "6.1288" gives Value1 "6.12", and the text left
					// after removing Value1, "88", becomes Value2; an empty remainder shows "00".
					priceControl.PriceMask = "f" + (dps - 2).ToString();
					if (price.Contains("."))
					{
						priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
						string temp = price.Replace(priceControl.Value1, "");
						if (!string.IsNullOrEmpty(temp))
						{
							priceControl.Value2 = temp;
						}
						else
						{
							priceControl.Value2 = "00";
						}
					}
					else
					{
						priceControl.Value1 = price;
						priceControl.Value2 = "00";
					}
				}
			}
		}




		/// <summary>
		/// Sets the spot places on the four price controls and colours the grid by theme. In both
		/// themes the same cells become editable: client ask spot, its margin, client ask points
		/// and spread, and the offset points, spread and client offset points. The final ask cells
		/// are made visible in both themes as well.
		/// </summary>
		private void InitControl(int a)
		{
			if (this.InvokeRequired)
			{
				SimpleControl s = new SimpleControl(
			   InitControl);

				this.Invoke(s, new object[] { a });
			}
			else
			{
				priceControl1.Dps = SpotDps;
				priceControl2.Dps = SpotDps;
				priceControl3.Dps = SpotDps;
				priceControl4.Dps = SpotDps;
				// "black" gets its own colour set; any other theme falls through to the "white"
				// set.
				switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
				{
					case "black":
						priceControl1.Color = "51";
						priceControl2.Color = "L";
						priceControl3.Color = "51";
						priceControl4.Color = "L";
						priceControl4.EditEnable = true;
						marginControl1.Color = "B";
						marginControl2.Color = "B";
						marginControl2.EditEnable = true;
						pointControl1.Color = "51";
						pointControl2.Color = "L";
						pointControl3.Color = "B";
						pointControl4.Color = "51";
						pointControl5.Color = "L";
						pointControl5.EditEnable = true;
						pointControl6.Color = "B";
						pointControl6.EditEnable = true;
						lbBidAllIn.Appearance.BackColor = Color.FromArgb(51, 51, 51);
						lbAskAllIn.Appearance.BackColor = Color.Black;
						pointControl7.Color = "L";
						pointControl7.EditEnable = true;
						pointControl8.Color = "51";
						pointControl9.Color = "B";
						pointControl9.EditEnable = true;
						pointControl10.Color = "L";
						pointControl10.EditEnable = true;
						pointControl11.Color = "51";
						pointControl12.Color = "B";
						lbBidAllInLast.Appearance.BackColor = Color.Black;
						lbAskAllInLast.Appearance.BackColor = Color.FromArgb(51, 51, 51);
						pointControl17.Color = "51";
						labelControl5.Appearance.BackColor = Color.Black;
						pointControl17.Visible = true;
						labelControl5.Visible = true;
						break;
					case "white":
					default:
						priceControl1.Color = "G";
						priceControl2.Color = "Y";
						priceControl3.Color = "G";
						priceControl4.Color = "C";
						priceControl4.EditEnable = true;
						marginControl1.Color = "G";
						marginControl2.Color = "C";
						marginControl2.EditEnable = true;
						pointControl1.Color = "G";
						pointControl2.Color = "Y";
						pointControl3.Color = "G2";
						pointControl4.Color = "G";
						pointControl5.Color = "C";
						pointControl5.EditEnable = true;
						pointControl6.Color = "C";
						pointControl6.EditEnable = true;
						lbBidAllIn.Appearance.BackColor = Color.LightGray;
						lbAskAllIn.Appearance.BackColor = Color.OrangeRed;
						pointControl7.Color = "Y";
						pointControl7.EditEnable = true;
						pointControl8.Color = "G";
						pointControl9.Color = "C";
						pointControl9.EditEnable = true;
						pointControl10.Color = "C";
						pointControl10.EditEnable = true;
						pointControl11.Color = "G";
						pointControl12.Color = "G2";
						lbBidAllInLast.Appearance.BackColor = Color.OrangeRed;
						lbAskAllInLast.Appearance.BackColor = Color.LightGray;
						pointControl17.Color = "G";
						labelControl5.Appearance.BackColor = Color.OrangeRed;
						pointControl17.Visible = true;
						labelControl5.Visible = true;
						break;
				}
			}
		}
		/// <summary>
		/// Reports valid for any flag.
		/// </summary>
		public bool ValidateValues(bool flag)
		{
			return true;
		}

		/// <summary>
		/// Marshals to the UI thread before enabling or disabling the whole panel.
		/// </summary>
		public void SetEnable(bool flag)
		{

			if (InvokeRequired)
			{
				SimpleBool s = new SimpleBool(
				  SetEnable);
				Invoke(s, new object[] { flag });
			}
			else
			{
				Enabled = flag;
			}
		}



		public event ChangedStrDel ChangeTitle;
		string currentTitle;
		private void changeTitle(string str)
		{
			if (ChangeTitle != null)
			{
				// The title is stored only when a listener is attached.
				this.currentTitle = str;
				ChangeTitle(str);
			}
		}
		#endregion

		/// <summary>
		/// Copies the grid into the order, then derives the other amount from the dealt one at the
		/// order price rounded to 2 places. For example 1,000,000 at 6.13 with Quotation 1 gives
		/// 6,130,000.00, and the reverse divides.
		/// </summary>
		public void changeTitlePrice()
		{
			setOrder();
			if (order != null)
			{
				NoSideSpot noSide = order.NoSides[0];
				string dps = "{0:N2}";
				if (noSide.DealCCY == "1")
				{
					noSide.Amount2 = decimal.Parse(string.Format(dps, noSide.Amount1 * decimal.Parse(order.Price) / (decimal)Quotation));
				}
				else
				{
					noSide.Amount1 = decimal.Parse(string.Format(dps, noSide.Amount2 / decimal.Parse(order.Price) * (decimal)Quotation));
				}
			}
		}

		/// <summary>
		/// Spot must come first, because getNewPoint adds the new points to the BidSpot and AskSpot
		/// it sets. The offset quote follows, and InitPrice redraws the grid from the refreshed
		/// order.
		/// </summary>
		public void Lastest()
		{
			getNewSpot();
			getNewPoint();
			getOffsetPrice();
			InitPrice(order);
		}

		/// <summary>
		/// Requests a cached spot quote for the SPOT value date and the symbol's OfrGrpgId.
		/// </summary>
		private void getNewSpot()
		{
			var no = order.NoSides[0];
			decimal multuall2 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
			var r = new Brivalin.Common.Price.PriceParas
			{
				Date = ValueDateDic["SPOT"].Replace("/", ""),
				Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
				Symbol = this.InquiryOrder.Symbol,
				Type = "01",
				IsCache = true
			};
			var r2 = IExtPrice.GetNewPrice(r);
			if (r2 != null)
			{
				if (r2.IsValid)
				{
					no.MKBidSpot = r2.Spot_Buy_Prc;
					no.MKAskSpot = r2.Spot_Sell_Prc;
					no.BidVolumeMargin = no.MKBidVolumeMargin = r2.Buy_Spreed ?? 0;
					no.AskVolumeMargin = no.MKAskVolumeMargin = r2.Sell_Spreed ?? 0;
					// Client spot = market spot + spread / 10^PointToSpotDps; for example 6.1288 +
					// 5 / 10000 gives 6.1293, and no market spot gives null.
					no.BidSpot = no.MKBidSpot.HasValue ? (no.MKBidSpot + no.MKBidVolumeMargin / multuall2) : null;
					no.AskSpot = no.MKAskSpot.HasValue ? (no.MKAskSpot + no.MKAskVolumeMargin / multuall2) : null;
				}
				else
				{
					// An invalid quote or no quote clears the spots and zeroes the margins, so
					// InitPrice draws "0".
					no.BidSpot = no.MKBidSpot = null;
					no.AskSpot = no.MKAskSpot = null;
					no.BidVolumeMargin = no.MKBidVolumeMargin = 0;
					no.AskVolumeMargin = no.MKAskVolumeMargin = 0;
				}
			}
			else
			{
				no.BidSpot = no.MKBidSpot = null;
				no.AskSpot = no.MKAskSpot = null;
				no.BidVolumeMargin = no.MKBidVolumeMargin = 0;
				no.AskVolumeMargin = no.MKAskVolumeMargin = 0;
			}
		}

		//对冲价位
		private void getNewPoint()
		{
			var r = new Brivalin.Common.Price.PriceParas
			{
				Date = order.NoSides[0].ValueDate,
				Tenor = order.NoSides[0].ValueDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals(obj.Shortname)).TrmCd,
				Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
				Symbol = order.Symbol,
				Type = "02",
				IsCache = true
			};
			var r2 = IExtPrice.GetNewPrice(r);

			var no = order.NoSides[0];
			if (r2 != null)
			{
				if (r2.IsValid)
				{

					no.MKBidForwardPoint = r2.Buy_Swppt_Num;
					no.MKAskForwardPoint = r2.Sell_Swppt_Num;

					no.BidFwdSpread = no.MKBidFwdSpread = r2.Buy_Spreed ?? 0;
					no.AskFwdSpread = no.MKAskFwdSpread = r2.Sell_Spreed ?? 0;

					// Points include the spread, and each all-in price is the spot plus the points
					// scaled down.
					no.BidForwardPoint = no.MKBidForwardPoint.HasValue ? no.MKBidForwardPoint + no.MKBidFwdSpread : null;
					no.AskForwardPoint = no.MKAskForwardPoint.HasValue ? (no.MKAskForwardPoint + no.MKAskFwdSpread) : null;

					decimal multuall = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
					// For example a BidSpot of 6.1293 with 150 points at 10000 gives 6.1443; the
					// price is null if either part is missing.
					no.BidPrice = no.BidSpot.HasValue && no.BidForwardPoint.HasValue ?
						(no.BidSpot + (no.BidForwardPoint / multuall)) : null;

					no.MKBidPrice = no.BidSpot.HasValue && no.BidForwardPoint.HasValue ?
						(no.MKBidSpot + (no.MKBidForwardPoint / multuall)) : null;

					no.AskPrice = no.AskSpot.HasValue && no.AskForwardPoint.HasValue ?
						(no.AskSpot + (no.AskForwardPoint / multuall)) : null;

					no.MKAskPrice = no.AskSpot.HasValue && no.AskForwardPoint.HasValue ?
						(no.MKAskSpot + (no.MKAskForwardPoint / multuall)) : null;
				}
				else
				{
					no.BidForwardPoint = no.AskForwardPoint = null;
					no.BidFwdSpread = no.AskFwdSpread = no.MKBidFwdSpread = no.MKAskFwdSpread = 0;
					no.MKBidForwardPoint = no.MKAskForwardPoint = null;
					no.BidPrice = no.AskPrice = no.MKBidPrice = no.MKAskPrice = null;
				}
			}
			else
			{
				no.BidForwardPoint = no.AskForwardPoint = null;
				no.BidFwdSpread = no.AskFwdSpread = no.MKBidFwdSpread = no.MKAskFwdSpread = 0;
				no.MKBidForwardPoint = no.MKAskForwardPoint = null;
				no.BidPrice = no.AskPrice = no.MKBidPrice = no.MKAskPrice = null;
			}

		}

		/// <summary>
		/// Requests current forward points for the earlier deal's tenor, which the offset cells
		/// use.
		/// </summary>
		private void getOffsetPrice()
		{

			var no = order.NoSides[0];
			string date;
			if (lastTenor != "Broken")
			{
				// A named tenor uses today's value date for that tenor, so lastTenor must be a key
				// of ValueDateDic.
				date = ValueDateDic[lastTenor].Replace("/", "");
			}
			else
			{
				// A broken date keeps the earlier deal's length: a value date 36 days after its
				// trade date becomes today plus 36 days.
				int dayCount = (DateTime.ParseExact(lastValueDate, "yyyyMMdd", null) - DateTime.ParseExact(lastTradeDate, "yyyyMMdd", null)).Days;
				date = DateTime.Now.AddDays(dayCount).ToString("yyyyMMdd");
			}
			var r = new Brivalin.Common.Price.PriceParas
			{
				Date = date,
				Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd,
				Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
				Symbol = order.Symbol,
				Type = "02",
				IsCache = true
			};
			var r2 = IExtPrice.GetNewPrice(r);
			if (r2 != null)
			{
				if (r2.IsValid)
				{
					no.offsetMKBidFwdPoint = r2.Buy_Swppt_Num;
					no.offsetMKAskFwdPoint = r2.Sell_Swppt_Num;
					no.offsetMKBidFwdSpread = no.offsetBidFwdSpread = r2.Buy_Spreed ?? 0;
					no.offsetMKAskFwdSpread = no.offsetAskFwdSpread = r2.Sell_Spreed ?? 0;

					// Offset points include the spread, as the forward points do in getNewPoint.
					no.offsetBidFwdPoint = no.offsetMKBidFwdPoint.HasValue ? no.offsetMKBidFwdPoint + no.offsetMKBidFwdSpread : null;
					no.offsetAskFwdPoint = no.offsetMKAskFwdPoint.HasValue ? no.offsetMKAskFwdPoint + no.offsetMKAskFwdSpread : null;
				}
				else
				{
					no.offsetBidFwdPoint = no.offsetAskFwdPoint = null;
					no.offsetMKBidFwdSpread = no.offsetBidFwdSpread = no.offsetMKAskFwdSpread = no.offsetAskFwdSpread = 0;
					no.offsetMKBidFwdPoint = no.offsetMKAskFwdPoint = null;
				}
			}
			else
			{
				no.offsetBidFwdPoint = no.offsetAskFwdPoint = null;
				no.offsetMKBidFwdSpread = no.offsetBidFwdSpread = no.offsetMKAskFwdSpread = no.offsetAskFwdSpread = 0;
				no.offsetMKBidFwdPoint = no.offsetMKAskFwdPoint = null;
			}


		}

		/// <summary>
		/// Rebuilds the tenor to value date map from the current terms.
		/// </summary>
		private void setValueDateDic()
		{
			ValueDateDic.Clear();

			yt = IYGTerm.GetTerms();
			// SPOT is added here only when no term carries that short name, so the key always
			// exists and Add never meets it twice. Two terms sharing a short name would still make
			// Add throw.
			if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
			{
				string value = ValueDate(order.Symbol, "SPOT");
				ValueDateDic.Add("SPOT", value);
			}
			foreach (YgTerm item in yt)
			{
				string value = ValueDate(order.Symbol, item.Shortname);
				ValueDateDic.Add(item.Shortname, value);
			}
		}

		/// <summary>
		/// Asks the calendar for the date a period after today's server date and returns it as
		/// invariant yyyy/MM/dd.
		/// </summary>
		private string ValueDate(string pair, string period)
		{
			string date = "";
			string value = "";
			date = DateTimeEx.ServerTime.ToString("yyyyMMdd");
			value = ICalender.AdvanceDateSimple(pair, int.Parse(date), period, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
			return value;
		}


		/// <summary>
		/// Copies the edited cells back into the first side and marks the order for submission.
		/// Side 1 fills the ask fields and the offset bid; side 2 fills the bid fields and the
		/// offset ask.
		/// </summary>
		private void setOrder()
		{
			NoSideSpot noSide = order.NoSides[0];
			decimal multuall = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
			decimal multuall2 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

			if (noSide.Side == 1)
			{
				noSide.AskSpot = decimal.Parse(priceControl2.Price);
				noSide.AskVolumeMargin = decimal.Parse(marginControl2.Value);
				noSide.AskForwardPoint = decimal.Parse((pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value));
				noSide.AskFwdSpread = decimal.Parse((pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value));
				noSide.offsetBidFwdPoint = decimal.Parse((pointControl7.PointValue != null ? pointControl7.PointValue : pointControl7.Value));
				noSide.offsetBidFwdSpread = decimal.Parse((pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value));
				noSide.AskPrice = decimal.Parse(priceControl4.Price) + (decimal.Parse((pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value)) / multuall);
				// the side 1 handlers add the margin again (the earlier leg's all-in already holds it): the order takes the all-in shown
				order.Price = noSide.AskPrice.ToString();

			}
			else
			{
				noSide.BidSpot = decimal.Parse(priceControl2.Price);
				noSide.BidVolumeMargin = decimal.Parse(marginControl2.Value);
				noSide.BidForwardPoint = decimal.Parse((pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value));
				noSide.BidFwdSpread = decimal.Parse((pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value));
				noSide.offsetAskFwdPoint = decimal.Parse((pointControl7.PointValue != null ? pointControl7.PointValue : pointControl7.Value));
				noSide.offsetAskFwdSpread = decimal.Parse((pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value));
				noSide.BidPrice = decimal.Parse(priceControl4.Price) + (decimal.Parse((pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value)) / multuall);
				// the side 2 handlers price on the bid row, which this panel doesn't fill: the order takes the all-in shown
				order.Price = noSide.BidPrice.ToString();
			}
			// spotRate = spot + margin / 10^PointToSpotDps, and fwdPoint = points + spread, both
			// on the side's own fields.
			noSide.spotRate = noSide.Side == 1 ? noSide.AskSpot + (noSide.AskVolumeMargin / multuall2) : noSide.BidSpot + (noSide.BidVolumeMargin / multuall2);
			noSide.fwdPoint = noSide.Side == 1 ? noSide.AskForwardPoint + noSide.AskFwdSpread : noSide.BidForwardPoint + noSide.BidFwdSpread;
			// Needs symbolList to hold the order's symbol exactly once.
			noSide.SymbolID = (symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId).ToString();
			order.OrdType = "W";
			order.Action = InquiryOrderAction.SubmitInput;
		}



		#region mydelegate

		/// <summary>
		/// Delegates whose signatures match the methods that re-invoke themselves through Invoke
		/// when called off the UI thread.
		/// </summary>
		private delegate void AllInDel(string str);

		private delegate void PointDel(PointControl obj, string str);
		private delegate void SimpleBool(bool flag);

		private delegate void SimpleControl(int a);

		private delegate void SimpleDps(PriceControl1 obj, string str1, int a);

		private delegate void SimpleLable(object obj);


		private delegate void SimplePrice(object obj);

		#endregion

	}
}
