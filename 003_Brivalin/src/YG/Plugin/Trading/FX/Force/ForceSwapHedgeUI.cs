/*
 * Maker panel that prices a forced hedge of an existing FX swap position and writes the chosen
 * rates back into the order. Setting InquiryOrder drives everything: getDps reads the pair's
 * decimal settings, initSummary builds the summary rows, cal loads the prior position and seeds
 * the grid, and LoadData fills the deal summary. The grid has a market column, a client column
 * equal to market plus spread, and an all-in column. Value-changed handlers keep those sums in
 * step, using paired flags so a write to a partner control does not echo back. For the order's
 * side the handlers derive an offset point and a cost, and setOrder reads the controls back into
 * the order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Ats.DAL.Interface;
using Ats.Model.YG;
using Brivalin.Common.YG.BaseData;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.Calender;
using Ats.Foundation.Utils;
using DevExpress.XtraEditors;
using Brivalin.UI;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;

namespace Brivalin.YG.Plugin.Trading.FX.Force
{
	/// <summary>
	/// FX Swap 强制对冲用UI
	/// </summary>
	public partial class ForceSwapHedgeUI : DevExpress.XtraEditors.XtraUserControl, Brivalin.DalreTor.Plugin.Trading.Order.Maker.IMakerPanel
	{
		/// <summary>
		/// Backing field for IYGTerm. setValueDateDic reads every term from it, so it must be
		/// assigned before InquiryOrder is set.
		/// </summary>
		private IYGTerm iYGTerm;
		public IYGTerm IYGTerm
		{
			get
			{
				return iYGTerm;
			}
			set
			{
				iYGTerm = value;
			}
		}

		/// <summary>
		/// Backing field for IYGPair. getDps reads the spot, forward and conversion decimals and
		/// the quotation unit for order.Symbol from it, so it must be assigned before InquiryOrder
		/// is set.
		/// </summary>
		private IYGPair iYGPair;
		public IYGPair IYGPair
		{
			get
			{
				return iYGPair;
			}
			set
			{
				iYGPair = value;
			}
		}

        /// <summary>
        /// Backing field for IYGSymbolRtCache. getSymbolList uses it to resolve the order's symbol
        /// ID and then load every symbol in the same group.
        /// </summary>
        private IYGSymbolRtCache iYGSymbolRtCache;
        public IYGSymbolRtCache IYGSymbolRtCache
        {
            get
            {
                return iYGSymbolRtCache;
            }
            set
            {
                iYGSymbolRtCache = value;
            }
        }

		private IExtPrice iExtPrice;
        public IExtPrice IExtPrice
		{
			get
			{
				return iExtPrice;
			}
			set
			{
				iExtPrice = value;
			}
        }

		/// <summary>
		/// Backing field for ICalender. ValueDate uses it to roll the system date forward by a
		/// tenor.
		/// </summary>
		private ICalender iCalender;
		public ICalender ICalender
		{
			get
			{
				return iCalender;
			}
			set
			{
				iCalender = value;
			}
		}

        /// <summary>
        /// cal loads the prior position through this service by FatherExecId, and initSummary asks
        /// it for the client type and the instrument group name. It must therefore be assigned
        /// before InquiryOrder is set.
        /// </summary>
        public IFXCDealBLLService IFXCDealBLLService
		{
            get { return iFXCDealBLLService; }
            set { iFXCDealBLLService = value; }
		}

		/// <summary>
		/// Symbols sharing a group with the order's symbol, filled by cal through getSymbolList.
		/// setOrder calls Single on it, so exactly one entry must match order.Symbol or that call
		/// throws.
		/// </summary>
		private List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
		/// <summary>
		/// Terms loaded by setValueDateDic; their short names become the keys of ValueDateDic.
		/// </summary>
		private List<YgTerm> yt = new List<YgTerm>();
		/// <summary>
		/// Decimal places for spot prices, the code reads them once per order in getDps.
		/// RefreshPrice formats spot prices with SpotDps and InitControl copies it onto each price
		/// control.
		/// </summary>
		private int SpotDps = 0;
		private int FwdPointDps = 0;
		/// <summary>
		/// Exponent that converts forward points into rate units: a value of 4 gives a divisor of
		/// 10000, so 13.71 points add 0.001371 to a spot of 6.1288 and yield 6.130171.
		/// </summary>
		private int FwdToAllinDps = 0;
		/// <summary>
		/// Exponent that converts a volume margin into spot units: with 4, a margin of -5 shifts
		/// the spot by -0.0005.
		/// </summary>
		private int PointToSpotDps = 0;
		/// <summary>
		/// Quotation unit for the pair. changeTitlePrice divides by it when deriving the
		/// quote-currency far amount and multiplies by it when deriving the base-currency amount.
		/// </summary>
		private int Quotation = 0;
		/// <summary>
		/// Maps a tenor short name to its value date as "yyyy/MM/dd". After setValueDateDic the
		/// "SPOT" key is always present. Readers remove the slashes wherever they need yyyyMMdd.
		/// </summary>
		private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// Deal summary control. The Load handler places it in the 90-pixel top row that spans all
        /// four columns.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.UserControls.DealSummaryUI summaryUI = new Brivalin.Quariro.Utils.UI.UserControls.DealSummaryUI();
		/// <summary>
		/// Position detail of the deal being hedged, loaded in cal and read by LoadData.
		/// </summary>
		private YgPositiondetailView po = null;
		/// <summary>
		/// Trade date, far value date and far tenor of the prior deal, copied from po by LoadData
		/// in yyyyMMdd form.
		/// </summary>
		private string lastTradeDate = "";
		private string lastValueDate = "";
		private string lastTenor;
		/// <summary>
		/// Far rate of the prior deal, or 0 when the position has none. Every handler measures its
		/// gap against this rate, and setInputPL1 uses it for the profit or loss.
		/// </summary>
		private decimal lastpx = 0m;
        /// <summary>
        /// Composite format strings built by getDps, such as "{0:N4}" for four decimals.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;
        private bool first = true;
        /// <summary>
        /// Re-entry guards. Each flag is true only while its handler writes into a linked control,
        /// so that control's handler skips solving back. For example, pointControl1 sets
        /// ispoint1Changed while it updates pointControl4, and pointControl4's handler then leaves
        /// pointControl3 unchanged.
        /// </summary>
        private bool ispoint1Changed = false, ispoint2Changed = false, ispoint3Changed = false, ispoint4Changed = false, ispoint5Changed = false, ispoint6Changed = false;
        private bool ispoint7Changed = false, ispoint8Changed = false, ispoint9Changed = false, ispoint10Changed = false, ispoint11Changed = false, ispoint12Changed = false;
        private bool isPrice1Changed = false, isPrice2Changed = false, isPrice3Changed = false, isPrice4Changed = false, isMargin1Changed = false, isMargin2Changed = false;
        /// <summary>
        /// True while InitPrice seeds the market controls, so handlers that check it skip their
        /// cross-updates during seeding.
        /// </summary>
        private bool initFlag = false;
		/// <summary>
		/// The order being hedged. Most methods dereference it without a check and assume a
		/// non-null order with at least one entry in NoSides.
		/// </summary>
		private FXCSwapOrder order = null;
		private int orderHeight;

		public int OrderHeight
		{
			get
			{
				return orderHeight;
			}
			set
			{
				orderHeight = value;
			}
		}
		private int orderWidth;

		public int OrderWidth
		{
			get
			{
				return orderWidth;
			}
			set
			{
				orderWidth = value;
			}
		}

		/// <summary>
		/// Fixed identifier that the hosting order framework can use to tell this panel apart from
		/// the other maker panels.
		/// </summary>
		public string SecurityType
		{
            get { return "FXSWAPHedge"; }
		}

        /// <summary>
        /// Exposes the current order through the framework's inquiry-order interface.
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder InquiryOrder
		{
			get
			{
                return order;
			}
			// The steps run in a fixed order. getDps must come first because the others use the
			// decimal settings. initSummary runs before cal, so its value date is still the
			// order's own far date rather than the one getDeal writes. LoadData needs po and
			// ValueDateDic from cal. A value that is not an FXCSwapOrder becomes null and fails in
			// getDps.
			set
			{
				order = value as FXCSwapOrder;
				getDps();
				initSummary();
				cal();
				LoadData();
			}
		}

		/// <summary>
		/// Stays null until initSummary fills it. If initSummary throws partway, only the rows
		/// added before the failure remain.
		/// </summary>
		private List<Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow> _dealSummary = null;

		public IList<Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow> DealSummary
		{
			get
			{
				return _dealSummary;
			}
		}

        private string currentTitle;
		public event Brivalin.DalreTor.Plugin.Trading.Order.ChangedStrDel ChangeTitle;
		/// <summary>
		/// Records the title and raises ChangeTitle only when a handler is subscribed. With no
		/// subscriber, currentTitle keeps its previous value.
		/// </summary>
		private void changeTitle(string str)
		{
			if (ChangeTitle != null)
			{
				currentTitle = str;
				ChangeTitle(str);
			}
		}

		#region 下单界面控件监听

        /// <summary>
        /// Builds the designer layout and then subscribes to value changes on the editable
        /// controls: the four price controls, the two margin controls and pointControl1 through
        /// pointControl12. pointControl13 through pointControl18 get no handler, so they only
        /// display values.
        /// </summary>
        public ForceSwapHedgeUI()
		{
			InitializeComponent();
			this.priceControl1.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl1_PriceChanged);
			this.priceControl2.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl2_PriceChanged);
			this.priceControl3.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl3_PriceChanged);
			this.priceControl4.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl4_PriceChanged);
			this.marginControl1.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(marginControl1_ValueChanged);
			this.marginControl2.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(marginControl2_ValueChanged);
			this.pointControl1.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl1_ValueChanged);
			this.pointControl2.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl2_ValueChanged);
			this.pointControl3.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl3_ValueChanged);
			this.pointControl4.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl4_ValueChanged);
			this.pointControl5.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl5_ValueChanged);
			this.pointControl6.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl6_ValueChanged);
			this.pointControl7.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl7_ValueChanged);
			this.pointControl8.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl8_ValueChanged);
			this.pointControl9.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl9_ValueChanged);
			this.pointControl10.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl10_ValueChanged);
			this.pointControl11.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl11_ValueChanged);
			this.pointControl12.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl12_ValueChanged);
            // The summary control is added on Load rather than here, after the designer layout
            // exists.
            this.Load += ForceSwapHedgeUI_Load;
			((DevExpress.LookAndFeel.UserLookAndFeel)LookAndFeel).StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
			// Applies the initial skin colours right away. order is still null at this point, so
			// the side-specific colouring inside the handler is skipped.
			LookAndFeel_StyleChanged(null, null);
		}

		/// <summary>
		/// Recolours the header and date labels whenever the skin changes: grey tones for any skin
		/// whose name ends in "Dark", green otherwise.
		/// </summary>
		private void LookAndFeel_StyleChanged(object sender, System.EventArgs e)
		{
			if (((DevExpress.LookAndFeel.UserLookAndFeel)LookAndFeel).ActiveSkinName.EndsWith("Dark"))
			{
				labelControl1.BackColor = System.Drawing.Color.FromArgb(0x6b, 0x6b, 0x6b);
				lbPairM.BackColor = System.Drawing.Color.FromArgb(0x6b, 0x6b, 0x6b);
				lbPairC.BackColor = System.Drawing.Color.FromArgb(0x6b, 0x6b, 0x6b);
				labelControl2.BackColor = System.Drawing.Color.FromArgb(0x33, 0x33, 0x33);
				lbSpotDate.BackColor = System.Drawing.Color.FromArgb(0x33, 0x33, 0x33);
				lbSettlType.BackColor = System.Drawing.Color.FromArgb(0x33, 0x33, 0x33);
				lbValueDate.BackColor = System.Drawing.Color.FromArgb(0x33, 0x33, 0x33);
				lbPairA.BackColor = System.Drawing.Color.FromArgb(0x6b, 0x6b, 0x6b);
                lbSettlTypeLast.BackColor = System.Drawing.Color.FromArgb(0x33, 0x33, 0x33);
                lbValueDateLast.BackColor = System.Drawing.Color.FromArgb(0x33, 0x33, 0x33);
			}
			else
			{
				labelControl1.BackColor = System.Drawing.Color.FromArgb(0x45, 0xbd, 0x6c);
				lbPairM.BackColor = System.Drawing.Color.FromArgb(0x45, 0xbd, 0x6c);
				lbPairC.BackColor = System.Drawing.Color.FromArgb(0x45, 0xbd, 0x6c);
				labelControl2.BackColor = System.Drawing.Color.FromArgb(0x45, 0xbd, 0x6c);
				lbSpotDate.BackColor = System.Drawing.Color.FromArgb(0x45, 0xbd, 0x6c);
				lbSettlType.BackColor = System.Drawing.Color.FromArgb(0x45, 0xbd, 0x6c);
				lbValueDate.BackColor = System.Drawing.Color.FromArgb(0x45, 0xbd, 0x6c);
                lbPairA.BackColor = System.Drawing.Color.FromArgb(0x45, 0xbd, 0x6c);
                lbSettlTypeLast.BackColor = System.Drawing.Color.FromArgb(0x45, 0xbd, 0x6c);
                lbValueDateLast.BackColor = System.Drawing.Color.FromArgb(0x45, 0xbd, 0x6c);
			}
			// InitControl sets the side-specific colours, so they are reapplied after the skin
			// changes, but only once an order is loaded.
			if (this.order != null && order.NoSides[0] != null)
			{//皮肤改变触发下单界面控件样式变换的事件
				this.InitControl(order.NoSides[0].Side);
			}
		}

		/// <summary>
		/// Reads the pair's decimal settings for order.Symbol and builds the matching N-format
		/// strings. Every later rate calculation depends on these values, which is why the
		/// InquiryOrder setter calls this first.
		/// </summary>
		private void getDps()
		{
			SpotDps = IYGPair.GetDps(order.Symbol);
			FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
			FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
			PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);
            // With SpotDps 4 this yields "{0:N4}", which formats 6.12883 as "6.1288". N formats
            // also insert group separators for large values.
            spotDps = "{0:N" + SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps.ToString() + "}";
			Quotation = IYGPair.GetQuotation(order.Symbol);
		}

		/// <summary>
		/// Adds the deal summary control to tableLayoutPanel9, the top row of the layout.
		/// </summary>
		void ForceSwapHedgeUI_Load(object sender, EventArgs e)
		{
            this.tableLayoutPanel9.Controls.Add(summaryUI);
		}
		/// <summary>
		/// Market bid points changed. The client bid points in pointControl4 are recomputed as
		/// market points plus the spread in pointControl3. The flag makes pointControl4's handler
		/// skip solving the spread back. Nothing happens while InitPrice is seeding.
		/// </summary>
		void pointControl1_ValueChanged(string temp)
		{
			if (!initFlag)
			{
				ispoint1Changed = true;
				// Example: market 13.71 plus spread -5.00 gives 8.71 in pointControl4. PointValue
				// is used when set, otherwise the displayed Value.
				RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value)).ToString());
				ispoint1Changed = false;
			}
		}
		/// <summary>
		/// Same rule on the ask side: pointControl5 becomes pointControl2 plus the spread in
		/// pointControl6, and ispoint2Changed stops pointControl5 from solving the spread back.
		/// </summary>
		void pointControl2_ValueChanged(string temp)
		{
            if (!initFlag)
            {
                ispoint2Changed = true;
                RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value)).ToString());
                ispoint2Changed = false;
            }
		}

		/// <summary>
		/// Spread edited: the client bid points become spread plus market points, and the bid
		/// all-in rate is refreshed. This is skipped while pointControl4's own handler is writing
		/// the spread, which would otherwise loop.
		/// </summary>
		void pointControl3_ValueChanged(string temp)
		{
			if (!ispoint4Changed)
			{
				ispoint3Changed = true;
				RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());
				RefreshAllin("Bid");
				ispoint3Changed = false;
			}
		}

		/// <summary>
		/// Client bid points changed. Unless the change came from pointControl1 or pointControl3,
		/// the spread is solved back as client minus market points and the bid all-in rate is
		/// refreshed. For a side-1 order it then derives the offset point.
		/// </summary>
		void pointControl4_ValueChanged(string temp)
		{
            if (!initFlag)
            {
                if (!ispoint3Changed && !ispoint1Changed)
                {
				    ispoint4Changed = true;
				    RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
				    RefreshAllin("Bid");
				    ispoint4Changed = false;
                }
				// Side-1 step. The gap is lastpx minus the ask all-in of the offset leg. Only a
				// positive gap is folded in, converted to points and subtracted from the client
				// points. The adjusted all-in goes to labelControl4.
				if (order.Side == 1)
				{
                    // Power of ten that converts between points and rate units. It is computed as
                    // a double and parsed back through a string, so for 4 it yields 10000.
                    decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
					// Example: lastpx 6.1300 and lbAskAllInLast 6.1290 give a gap of 0.0010. With
					// a divisor of 10000 and 13.71 client points, pointControl16 shows 3.71,
					// OffsetPoint becomes 3.71 rounded to FwdPointDps, and labelControl4 shows the
					// bid all-in minus 0.0010.
					decimal temp2 = lastpx - decimal.Parse(lbAskAllInLast.Text);
					decimal temp3 = 0m;
					if (temp2 > 0)
					{
                        temp3 = decimal.Parse(lbBidAllIn.Text) - temp2;
						RefreshPoint(pointControl16, (decimal.Parse(temp) - temp2 * pow).ToString());
                        labelControl4.Text = (temp3).ToString();
						order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - temp2 * pow, FwdPointDps, MidpointRounding.AwayFromZero);
					}
					else
					{
						temp3 = decimal.Parse(lbBidAllIn.Text);
						RefreshPoint(pointControl16, decimal.Parse(temp).ToString());
                        labelControl4.Text = (temp3).ToString();
						// With no positive gap the offset point is the client points unchanged and
						// unrounded.
						order.NoSides[0].OffsetPoint = decimal.Parse(temp);
					}
					setInputPL1();
				}
			}
		}

		/// <summary>
		/// Ask-side mirror of pointControl4's handler. The spread in pointControl6 is solved back,
		/// the ask all-in is refreshed, and for a side-2 order the offset point is derived from the
		/// bid all-in of the offset leg.
		/// </summary>
		void pointControl5_ValueChanged(string temp)
		{
            if (!initFlag)
            {
                if (!ispoint6Changed && !ispoint2Changed)
                {
				    ispoint5Changed = true;
				    RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
				    RefreshAllin("Ask");
				    ispoint5Changed = false;
                }
				if (order.Side == 2)
				{
                    decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
					decimal temp2 = lastpx - decimal.Parse(lbBidAllInLast.Text);
					decimal temp3 = 0m;
					// Here only a negative gap, meaning lastpx below lbBidAllInLast, is folded in.
					// Subtracting a negative gap raises both the points in pointControl17 and the
					// all-in in labelControl5.
					if (temp2 < 0)
					{
                        temp3 = decimal.Parse(lbAskAllIn.Text) - temp2;
						RefreshPoint(pointControl17, (decimal.Parse(temp) - temp2 * pow).ToString());
                        labelControl5.Text = (temp3).ToString();
						order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - temp2 * pow, FwdPointDps, MidpointRounding.AwayFromZero);
					}
					else
					{
						temp3 = decimal.Parse(lbAskAllIn.Text);
						RefreshPoint(pointControl17, decimal.Parse(temp).ToString());
                        labelControl5.Text = (temp3).ToString();
						order.NoSides[0].OffsetPoint = decimal.Parse(temp);
					}
					setInputPL1();
				}
			}
		}

		/// <summary>
		/// Ask spread edited: pointControl5 is rebuilt as spread plus market ask points and the ask
		/// all-in is refreshed, unless pointControl5's handler is the writer.
		/// </summary>
		void pointControl6_ValueChanged(string temp)
		{
			if (!ispoint5Changed)
			{
				ispoint6Changed = true;
				RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());
				RefreshAllin("Ask");
				ispoint6Changed = false;
			}
		}

		/// <summary>
		/// Offset-leg row: the market offset bid points plus the spread in pointControl9 give the
		/// client offset bid points in pointControl10.
		/// </summary>
		void pointControl7_ValueChanged(string temp)
		{
			if (!initFlag)
			{
				ispoint7Changed = true;
				RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value)).ToString());
				ispoint7Changed = false;
            }

        }

		/// <summary>
		/// Offset-leg ask mirror: pointControl11 becomes pointControl8 plus the spread in
		/// pointControl12.
		/// </summary>
		void pointControl8_ValueChanged(string temp)
		{
            if (!initFlag)
            {
                ispoint8Changed = true;
                RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl12.PointValue != null ? pointControl12.PointValue : pointControl12.Value)).ToString());
                ispoint8Changed = false;
            }
		}

		/// <summary>
		/// Offset bid spread edited: pointControl10 is rebuilt as spread plus pointControl7. This
		/// handler does not check initFlag; it only checks that pointControl10's handler is not the
		/// writer.
		/// </summary>
		void pointControl9_ValueChanged(string temp)
		{
            if (!ispoint10Changed)
            {
                ispoint9Changed = true;
                RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl7.Value)).ToString());
                ispoint9Changed = false;
            }
		}

		/// <summary>
		/// Client offset bid points changed. The spread is solved back unless pointControl7 or
		/// pointControl9 caused the change. The offset bid all-in is then refreshed, and for side 2
		/// the offset point is rederived from it.
		/// </summary>
		void pointControl10_ValueChanged(string obj)
		{
            if (!initFlag)
            {
                if (!ispoint9Changed && !ispoint7Changed)
                {
                    ispoint10Changed = true;
                    RefreshPoint(pointControl9, (decimal.Parse(obj) - decimal.Parse(pointControl7.Value)).ToString());
                    ispoint10Changed = false;
                }
                int dps = order.NoSides[0].Dps;
                decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // The offset bid all-in uses the client spot in priceControl3. Example: 13.71
                // points / 10000 + 6.1288 gives 6.130171.
                lbBidAllInLast.Text = (decimal.Parse(obj) / pow + decimal.Parse(priceControl3.Price)).ToString();
                if (order.Side == 2)
                {
                    decimal temp2 = lastpx - decimal.Parse(lbBidAllInLast.Text);
                    decimal temp3 = 0m;
                    if (temp2 < 0)
                    {
                        temp3 = decimal.Parse(lbAskAllIn.Text) - temp2;
                        RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - temp2 * pow).ToString());
                        labelControl5.Text = (temp3).ToString();
                        order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - temp2 * pow, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        temp3 = decimal.Parse(lbAskAllIn.Text);
                        RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString());
                        labelControl5.Text = (temp3).ToString();
                        order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                    }
                    setInputPL1();
                }
            }
		}

		/// <summary>
		/// Client offset ask points changed. The spread in pointControl12 is solved back, the
		/// offset ask all-in is rebuilt on priceControl4's spot, and for side 1 the offset point is
		/// rederived because it depends on that all-in.
		/// </summary>
		void pointControl11_ValueChanged(string obj)
		{
            if (!initFlag)
            {
                if (!ispoint12Changed && !ispoint8Changed)
                {
                    ispoint11Changed = true;
                    RefreshPoint(pointControl12, (decimal.Parse(obj) - decimal.Parse(pointControl8.Value)).ToString());
                    ispoint11Changed = false;
                }
                decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                lbAskAllInLast.Text = (decimal.Parse(obj) / pow + decimal.Parse(priceControl4.Price)).ToString();
                if (order.Side == 1)
                {
                    decimal temp2 = lastpx - decimal.Parse(lbAskAllInLast.Text);
                    decimal temp3 = 0m;
                    if (temp2 > 0)
                    {
                        temp3 = decimal.Parse(lbBidAllIn.Text) - temp2;
                        RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - temp2 * pow).ToString());
                        labelControl4.Text = (temp3).ToString();
                        order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - temp2 * pow, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        temp3 = decimal.Parse(lbBidAllIn.Text);
                        RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString());
                        labelControl4.Text = (temp3).ToString();
                        order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                    }
                    setInputPL1();
                }
            }
		}

		/// <summary>
		/// Offset ask spread edited: pointControl11 is rebuilt as spread plus pointControl8, unless
		/// pointControl11's handler is the writer.
		/// </summary>
		void pointControl12_ValueChanged(string temp)
		{
			if (!ispoint11Changed)
			{
				ispoint12Changed = true;
				RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl8.Value)).ToString());
				ispoint12Changed = false;
			}
		}

		/// <summary>
		/// Market bid spot changed: the client spot in priceControl3 becomes market spot plus
		/// margin converted to spot units, formatted to SpotDps. Nothing happens while InitPrice is
		/// seeding.
		/// </summary>
		void priceControl1_PriceChanged(string obj)
		{
            if (!initFlag)
            {
                isPrice1Changed = true;
                decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // Example: market 6.1288, margin -5 and PointToSpotDps 4 give 6.1288 - 0.0005 =
                // 6.1283.
                RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(obj) + (decimal.Parse(marginControl1.Value) / pow)), SpotDps);
                isPrice1Changed = false;
            }
        }

		/// <summary>
		/// Ask mirror: the client spot in priceControl4 becomes the market ask spot plus
		/// marginControl2 converted to spot units.
		/// </summary>
		void priceControl2_PriceChanged(string obj)
		{
            if (!initFlag)
            {
                isPrice2Changed = true;
                decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps,decimal.Parse(obj) + (decimal.Parse(marginControl2.Value) / pow)), SpotDps);
                isPrice2Changed = false;
            }
		}

		/// <summary>
		/// Client spot in priceControl3 changed. Unless the margin handler caused it, the margin is
		/// solved back and the ask all-in is refreshed. In every case the offset bid all-in, which
		/// also uses this spot, is recomputed, and for side 2 the offset point follows.
		/// </summary>
		void priceControl3_PriceChanged(string obj)
		{
            decimal pow = 0m;
            pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
			if (!isMargin1Changed)
			{
				isPrice3Changed = true;

				decimal pow1 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
				// Example: client 6.1283 minus market 6.1288 is -0.0005; multiplied by 10000 that
				// gives a margin of "-5" (N0 rounds to whole units).
				decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * pow1;
				marginControl1.Value = string.Format("{0:N0}", temp);
				RefreshAllin("Ask");
				isPrice3Changed = false;
                
            }
            // This runs whether or not the margin flag is set, because a spot change from either
            // source alters the offset-leg all-in.
            lbBidAllInLast.Text = (decimal.Parse(pointControl10.Value) / pow + decimal.Parse(priceControl3.Price)).ToString();
            if (order.Side == 2)
            {
                decimal temp2 = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal temp3 = 0m;
                // As in the side-2 handlers for pointControl5 and pointControl10, only a negative
                // gap is folded in.
                if (temp2 < 0)
                {
                    temp3 = decimal.Parse(lbAskAllIn.Text) - temp2;
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - temp2 * pow, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl5.Text = (temp3).ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - temp2 * pow, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    temp3 = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl5.Text = (temp3).ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
                setInputPL1();
            }
		}

		/// <summary>
		/// Client spot in priceControl4 changed. The margin in marginControl2 is solved back and
		/// the bid all-in refreshed, then the offset ask all-in is rebuilt and, for side 1, the
		/// offset point is rederived.
		/// </summary>
		void priceControl4_PriceChanged(string obj)
		{
            decimal pow = 0m;
            pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (!isMargin2Changed)
			{
				isPrice4Changed = true;

				decimal pow1 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
				decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * pow1;
				marginControl2.Value = string.Format("{0:N0}", temp);
				RefreshAllin("Bid");
				isPrice4Changed = false;
            }
            lbAskAllInLast.Text = (decimal.Parse(pointControl11.Value) / pow + decimal.Parse(priceControl4.Price)).ToString();
            if (order.Side == 1)
            {
                decimal temp2 = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal temp3 = 0m;
                // As in the side-1 handlers for pointControl4 and pointControl11, only a positive
                // gap is folded in.
                if (temp2 > 0)
                {
                    temp3 = decimal.Parse(lbBidAllIn.Text) - temp2;
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value) - temp2 * pow, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = (temp3).ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - temp2 * pow, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    temp3 = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = (temp3).ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
                setInputPL1();
            }
		}

		/// <summary>
		/// Margin edited: the client spot becomes market spot plus margin in spot units, and the
		/// ask all-in, which uses that spot, is refreshed. This is skipped while priceControl3's
		/// handler is writing the margin.
		/// </summary>
		void marginControl1_ValueChanged(string temp)
		{
			if (!isPrice3Changed)
			{
				isMargin1Changed = true;
				decimal d = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
				RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(priceControl1.Price) + (decimal.Parse(temp) / d)), SpotDps);
				RefreshAllin("Ask");
				isMargin1Changed = false;
			}
		}

		/// <summary>
		/// Ask-margin mirror: priceControl4 is rebuilt from priceControl2 and the new margin, and
		/// the bid all-in is refreshed because it uses priceControl4's spot.
		/// </summary>
		void marginControl2_ValueChanged(string temp)
		{
			if (!isPrice4Changed)
			{
				isMargin2Changed = true;
				decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
				RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(priceControl2.Price) + (decimal.Parse(temp) / pow)), SpotDps);
				RefreshAllin("Bid");
				isMargin2Changed = false;
			}
		}

		void labelControl2_Click(object sender, EventArgs e)
		{
			labelControl2.Focus();
		}

		void lbSpotDate_Click(object sender, EventArgs e)
		{
			lbSpotDate.Focus();
		}

		void lbSettlType_Click(object sender, EventArgs e)
		{
			lbSettlType.Focus();
		}

		void lbValueDate_Click(object sender, EventArgs e)
		{
			lbValueDate.Focus();
		}

		void lbBidAllIn_Click(object sender, EventArgs e)
		{
			lbBidAllIn.Focus();
		}

		void lbAskAllIn_Click(object sender, EventArgs e)
		{
			lbAskAllIn.Focus();
		}

		/// <summary>
		/// Fires when RefreshAllin("Ask") or anything else changes the ask all-in text, so the
		/// side-2 offset and the cost stay in step with it.
		/// </summary>
		void lbAskAllIn_TextChanged(object sender, EventArgs e)
		{
			if (order.Side == 2)
			{
				decimal d = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
				decimal temp2 = lastpx - decimal.Parse(lbBidAllInLast.Text);
				decimal temp3 = 0m;
                // The ask all-in feeds the side-2 offset, so a change to it reruns the side-2
                // step of pointControl5's handler.
                if (temp2 < 0)
				{
					temp3 = decimal.Parse(lbAskAllIn.Text) - temp2;
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - temp2 * d).ToString());
                    labelControl5.Text = (temp3).ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - temp2 * d, FwdPointDps, MidpointRounding.AwayFromZero);
				}
				else
				{
					temp3 = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString());
                    labelControl5.Text = (temp3).ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
				}
				setInputPL1();
			}
		}

		/// <summary>
		/// Bid counterpart: a change to the bid all-in text reruns the side-1 offset and cost.
		/// </summary>
		void lbBidAllIn_TextChanged(object sender, EventArgs e)
		{
			if (order.Side == 1)
			{
				decimal d = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
				decimal temp2 = lastpx - decimal.Parse(lbAskAllInLast.Text);
				decimal temp3 = 0m;
                // The bid all-in feeds the side-1 offset, so a change to it reruns the side-1
                // step of pointControl4's handler.
                if (temp2 > 0)
				{
					temp3 = decimal.Parse(lbBidAllIn.Text) - temp2;
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - temp2 * d).ToString());
                    labelControl4.Text = (temp3).ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - temp2 * d, FwdPointDps, MidpointRounding.AwayFromZero);
				}
				else
				{
					temp3 = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString());
                    labelControl4.Text = (temp3).ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
				}
				setInputPL1();
			}
		}
		#endregion

		public bool ValidateValues(bool flag)
		{
			return true;
		}

        private delegate void SimpleBool(bool flag);
        /// <summary>
        /// May be called from any thread. When called off the UI thread it re-invokes itself on the
        /// control's thread before changing Enabled.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(SetEnable);
                this.Invoke(d, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }

		#region SummaryUI
		/// <summary>
		/// Fills the deal summary from the prior position. It needs po and ValueDateDic, so it must
		/// run after cal.
		/// </summary>
		private void LoadData()
		{
			decimal aFar = 0m;
			decimal aNear = 0m;
			decimal bFar = 0m;
			decimal cFar = 0m;
			// The quantity fields are read crosswise depending on whether the position currency is
			// the base currency of order.Symbol, so the a/b/c figures keep the same meaning for
			// either quoting direction. Missing quantities count as 0.
			if (order.Symbol.Split('/')[0] == po.Currency)//CNY/USD
			{
				aFar = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
				aNear = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
				bFar = po.Farlastqty.HasValue ? po.Farlastqty.Value : 0;
				cFar = po.Farcalculatedccylastqty.HasValue ? po.Farcalculatedccylastqty.Value : 0;
			}
			else//USD/CNY
			{
				aNear = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
				aFar = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
				cFar = po.Farlastqty.HasValue ? po.Farlastqty.Value : 0;
				bFar = po.Farcalculatedccylastqty.HasValue ? po.Farcalculatedccylastqty.Value : 0;
			}
			decimal cNear2 = 0m;
			decimal aNear2 = 0m;
			if (order.NoSides[0].DealCCY == "1")
			{
                cNear2 = aFar - order.NoSides[0].NearAmount1;
				aNear2 = cNear2 * lastpx;
			}
			else
			{
                aNear2 = aNear - order.NoSides[0].NearAmount2;
				if (lastpx != 0)
				{
                    cNear2 = aNear2 / lastpx;
				}
			}
			// Far rate of the prior deal as shown in the summary, 0 when missing.
			decimal lastpx2 = po.Farlastpx.HasValue ? po.Farlastpx.Value : 0;
			lastTradeDate = po.Tradedate;
			lastValueDate = po.Farsettldate;
			lastTenor = po.Farmaturitymonthyear;
			// po.Farsettldate must be exactly yyyyMMdd, otherwise ParseExact throws.
			string lastValueDate2 = DateTime.ParseExact(po.Farsettldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
			lbValueDateLast.Text = lastValueDate2;
			// The last settle type is the tenor whose current value date equals the prior far
			// date. If several tenors share that date, the last one enumerated wins. With no match
			// it shows "Broken".
			if (ValueDateDic.ContainsValue(DateTime.ParseExact(po.Farsettldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo)))
			{
				foreach (string key in ValueDateDic.Keys)
				{
					if (ValueDateDic[key].Equals(lastValueDate2))
					{
						lbSettlTypeLast.Text = key;
					}
				}
			}
			else
			{
				lbSettlTypeLast.Text = "Broken";
			}

            // The prior deal is shown with the opposite side code, "2" for a side-1 order and "1"
            // otherwise. The dealt currency is the base currency when DealCCY is "1", otherwise
            // the quote currency.
            summaryUI.SetDeal1(order.FatherExecId, lastTradeDate, lastValueDate, bFar, cFar, lastpx2
					, order.Symbol, order.NoSides[0].Side == 1 ? "2" : "1"
					, order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]);
			summaryUI.SetDeal(aFar, aNear);
		}
		#endregion

        /// <summary>
        /// Computes the profit or loss of closing at the offset-leg all-in rather than the prior
        /// far rate, and shows only a loss as the cost in inputBox1. It may be called from any
        /// thread.
        /// </summary>
        private void setInputPL1()
        {
            if (this.InvokeRequired)
            {
                Simple d = new Simple(setInputPL1);
                this.Invoke(d);
            }
            else
            {
                if (order.Side == 1)
                {
                    // Side 1 uses the offset bid all-in, side 2 the offset ask all-in. Example:
                    // NearAmount1 1,000,000 with 6.1290 against lastpx 6.1300 gives -1,000.
                    order.NoSides[0].Pl = order.NoSides[0].NearAmount1 * (decimal.Parse(lbBidAllInLast.Text) - lastpx);
                }
                else
                {
                    order.NoSides[0].Pl = order.NoSides[0].NearAmount1 * (decimal.Parse(lbAskAllInLast.Text) - lastpx);
                }
                decimal pl = order.NoSides[0].Pl.Value;
                // A loss is shown as its absolute value in N2 format, for example "1,000.00". A
                // gain or zero shows "0".
                inputBox1.EditValue = pl < 0 ? Math.Abs(pl).ToString("N2") : "0";
            }
        }

        /// <summary>
        /// Prepares the panel for a new order: value dates, prior position, title, the hedge's TOD
        /// legs, labels, prices, colours and the symbol group. The steps depend on each other in
        /// this order.
        /// </summary>
        private void cal()
        {
            // Runs first because getDeal reads the SPOT and TOD dates from ValueDateDic.
            setValueDateDic();
            if (order != null)
            {
                po = new YgPositiondetailView();
                // The position is looked up by the order's FatherExecId. lastpx falls back to 0
                // when the position has no far rate.
                po = iFXCDealBLLService.SelectYgPositiondetailViewByFatherID(order.FatherExecId);
                lastpx = po.Farlastpx.HasValue ? po.Farlastpx.Value : 0;
                FXCSwapOrder _order = this.order;
                Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap _noside = _order.NoSides[0];
                decimal quantity = _noside.NearAmount1;
                string ccy1 = _order.Symbol.Split('/')[0];
                string ccy2 = _order.Symbol.Split('/')[1];
                string tp1 = quantity.ToString("N2") + " " + ccy1;
                // The title is built from the order's original near date and tenor, before getDeal
                // rewrites them to TOD. Example: "Bank Sell 1,000,000.00 USD vs CNY <near
                // date>(<tenor>) @<price>".
                changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}",
                    _noside.Side == 1 ? "Sell" : "Buy",
                    tp1,
                    ccy2,
                    DateTime.ParseExact(_noside.NearDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "(" + _noside.NearDateTenor + ")",
                    _order.Price));
                getDeal();
                InitLable(order);
                FXCSwapOrder _tempOrder = order;
                InitPrice(_tempOrder);
                InitControl(_noside.Side);
                // Failures while loading the symbol group are logged and otherwise ignored, which
                // leaves symbolList as it was.
                try
                {
                    if (!string.IsNullOrEmpty(_noside.SymbolID))
                    {
                        getSymbolList(decimal.Parse(_noside.SymbolID));
                    }
                }
                catch (Exception ex)
                {
                    Brivalin.Common.LogHelper.Error(ex);
                }
            }
        }

        /// <summary>
        /// Turns the order into a hedge deal. The offset-leg fields take the opposite side of the
        /// existing second leg, so the offset ask points take the bid points, and the market fields
        /// start equal to the client fields.
        /// </summary>
        private void getDeal()
        {
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];
            noSide.offsetMKAskFwdPoint = noSide.BidForwardPoint2;
            noSide.offsetAskFwdPoint = noSide.offsetMKAskFwdPoint;
            noSide.offsetMKBidFwdPoint = noSide.AskForwardPoint2;
            noSide.offsetBidFwdPoint = noSide.offsetMKBidFwdPoint;
            noSide.offsetMKAskFwdSpread = noSide.BidFwdSpread2;
            noSide.offsetAskFwdSpread = noSide.offsetMKAskFwdSpread;
            noSide.offsetBidFwdSpread = noSide.AskFwdSpread2;
            noSide.offsetMKBidFwdSpread = noSide.offsetBidFwdSpread;
            // The market copies of spot, margin, points and spreads start equal to the client
            // values. InitPrice seeds the market column from them.
            noSide.MKBidSpot = noSide.BidSpot;
            noSide.MKAskSpot = noSide.AskSpot;
            noSide.MKAskVolumeMargin = noSide.AskVolumeMargin;
            noSide.MKBidVolumeMargin = noSide.BidVolumeMargin;
            noSide.MKBidForwardPoint2 = noSide.BidForwardPoint2;
            noSide.MKAskForwardPoint2 = noSide.AskForwardPoint2;
            noSide.MKAskFwdSpread2 = noSide.AskFwdSpread2;
            noSide.MKBidFwdSpread2 = noSide.BidFwdSpread2;
            // Marks the event type as "h" and moves both legs to TOD with today's local date as
            // the trade date.
            order.TypeOfEvent = "h";
            // ValueDateDic always holds "SPOT" after setValueDateDic, so this lookup does not
            // fail.
            noSide.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
            order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            noSide.NearDateTenor = "TOD";
            // When no "TOD" term exists, NearDate becomes null, and FarDate mirrors it below.
            noSide.NearDate = ValueDateDic.ContainsKey("TOD") ? ValueDateDic["TOD"].Replace("/", "") : null;
            noSide.FarDateTenor = noSide.NearDateTenor;
            noSide.FarDate = noSide.NearDate;
        }

		public void Lastest()
		{

		}

        private delegate void SimpleLable(object obj);
		/// <summary>
		/// Writes the pair, tenor, spot date and value date labels on the UI thread. For "USD/CNY"
		/// the pair labels read "USD.CNY-Market", "USD.CNY-Client" and "USD.CNY-All In".
		/// </summary>
		void InitLable(object obj)
		{
			if (this.InvokeRequired)
			{
				SimpleLable d = new SimpleLable(InitLable);
				this.Invoke(d, new object[] { obj });
			}
			else
			{
				FXCSwapOrder order = obj as FXCSwapOrder;
				Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noside = order.NoSides[0];
				lbPairM.Text = order.Symbol.Replace("/", ".") + "-Market";
				lbPairC.Text = order.Symbol.Replace("/", ".") + "-Client";
				lbPairA.Text = order.Symbol.Replace("/", ".") + "-All In";
				lbSettlType.Text = order.NoSides[0].FarDateTenor;
				// SpotDate and FarDate must be yyyyMMdd strings, as getDeal writes them, or
				// ParseExact throws.
				lbSpotDate.Text = DateTime.ParseExact(order.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
				lbValueDate.Text = DateTime.ParseExact(order.NoSides[0].FarDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
			}
		}

        private delegate void SimplePrice(object obj);
		/// <summary>
		/// Seeds the grid from the order on the UI thread. Market controls are set first under
		/// initFlag so their handlers do not overwrite the client column. Client controls are set
		/// after the flag clears. Any null source value shows as 0.
		/// </summary>
		void InitPrice(object obj)
		{
			if (this.InvokeRequired)
			{
				SimplePrice d = new SimplePrice(InitPrice);
				this.Invoke(d, new object[] { obj });
			}
			else
			{
                decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
				FXCSwapOrder order = obj as FXCSwapOrder;
				Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noside = order.NoSides[0];
                // The handlers for pointControl1, pointControl2, pointControl7, pointControl8,
                // priceControl1 and priceControl2 check this flag and do nothing while it is set.
                initFlag = true;
                if (noside.MKBidSpot != null)
                {
                    RefreshPrice(priceControl1, noside.MKBidSpot.ToString(), SpotDps);
                }
                else
                    RefreshPrice(priceControl1, "0", SpotDps);
                if (noside.MKAskSpot != null)
                {
                    RefreshPrice(priceControl2, noside.MKAskSpot.ToString(), SpotDps);
                }
                else
                    RefreshPrice(priceControl2, "0", SpotDps);

                if (noside.offsetMKBidFwdPoint != null)
                {
                    RefreshPoint(pointControl7, noside.offsetMKBidFwdPoint.ToString());
                }
                else
                    RefreshPoint(pointControl7, "0");
                if (noside.offsetMKAskFwdPoint != null)
                {
                    RefreshPoint(pointControl8, noside.offsetMKAskFwdPoint.ToString());
                }
                else
                    RefreshPoint(pointControl8, "0");
                if (noside.MKBidForwardPoint2 != null)
                {
                    RefreshPoint(pointControl1, noside.MKBidForwardPoint2.ToString());
                }
                else
                    RefreshPoint(pointControl1, "0");

                if (noside.MKAskForwardPoint2 != null)
                {
                    RefreshPoint(pointControl2, noside.MKAskForwardPoint2.ToString());
                }
                else
                    RefreshPoint(pointControl2, "0");
                initFlag = false;

                if (noside.BidSpot != null)
                {
                    // Client spot equals spot plus volume margin in spot units, the same rule the
                    // priceControl1 and priceControl2 handlers apply later.
                    RefreshPrice(priceControl3, (noside.BidSpot + (noside.BidVolumeMargin / pow)).ToString(), SpotDps);
                }
                else
                    RefreshPrice(priceControl3, "0", SpotDps);
                if (noside.AskSpot != null)
                {
                    RefreshPrice(priceControl4, (noside.AskSpot + (noside.AskVolumeMargin / pow)).ToString(), SpotDps);
                }
                else
                    RefreshPrice(priceControl4, "0", SpotDps);

                if (noside.offsetBidFwdPoint != null)
                {
                    // Client offset points and client points are stored as point plus spread,
                    // matching the sums the point handlers maintain.
                    RefreshPoint(pointControl10, (noside.offsetBidFwdPoint + noside.offsetBidFwdSpread).ToString());
                }
                else
                    RefreshPoint(pointControl10, "0");
                if (noside.offsetAskFwdPoint != null)
                {
                    RefreshPoint(pointControl11, (noside.offsetAskFwdPoint + noside.offsetAskFwdSpread).ToString());
                }
                else
                    RefreshPoint(pointControl11, "0");
                if (noside.BidForwardPoint2 != null)
                {
                    RefreshPoint(pointControl4, (noside.BidForwardPoint2 + noside.BidFwdSpread2).ToString());
                }
                else
                    RefreshPoint(pointControl4, "0");
                if (noside.AskForwardPoint2 != null)
                {
                    RefreshPoint(pointControl5, (noside.AskForwardPoint2 + noside.AskFwdSpread2).ToString());
                }
                else
                    RefreshPoint(pointControl5, "0");
			}
		}

        private delegate void PointDel(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl obj, string str);
		/// <summary>
		/// Writes a normalised point value into both PointValue and Value, on the UI thread. The
		/// handlers read PointValue first, so keeping the two equal avoids stale reads.
		/// </summary>
		private void RefreshPoint(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl, string str)
		{
			if (this.InvokeRequired)
			{
				PointDel d = new PointDel(RefreshPoint);
				this.Invoke(d, new object[] { pointControl, str });
			}
			else
			{
                str = DecimalToString(str);
				pointControl.PointValue = str;
				pointControl.Value = str;
			}
		}

		/// <summary>
		/// Parses and reformats with at most six decimals and no trailing zeros, using the current
		/// culture. Example: "13.7100" becomes "13.71", "5.00" becomes "5" and "0.0000001" becomes
		/// "0".
		/// </summary>
		public static string DecimalToString(string d)
		{
			return decimal.Parse(d).ToString("#0.######");
		}

        private delegate void AllInDel(string str);
        /// <summary>
        /// Recomputes one all-in label from the client column: "Bid" uses priceControl4's spot plus
        /// pointControl4's points, and "Ask" uses priceControl3's spot plus pointControl5's points,
        /// with points divided by 10^FwdToAllinDps. Any other string changes nothing.
        /// </summary>
        private void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel d = new AllInDel(RefreshAllin);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                if (str == "Bid")
                {
                    lbBidAllIn.Text = (decimal.Parse(priceControl4.Price) +
                                      (decimal.Parse(pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value) / pow)).ToString();
                }
                else if (str == "Ask")
                {
                    lbAskAllIn.Text = (decimal.Parse(priceControl3.Price) +
                                      (decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / pow)).ToString();
                }
            }
        }

        private delegate void SimpleDps(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 obj, string str1, int a);
        /// <summary>
        /// Formats a price to dps decimals and splits it into the two display parts of the price
        /// control, on the UI thread. The front part and the trailing digits are shown separately.
        /// </summary>
        private void RefreshPrice(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl, string price, int dps)
		{
			if (this.InvokeRequired)
			{
				SimpleDps d = new SimpleDps(RefreshPrice);
				this.Invoke(d, new object[] { priceControl, price, dps });
			}
			else
			{
                // N formatting uses the current culture, so the '.' split below assumes a culture
                // whose decimal separator is a point.
                price = string.Format("{0:N" + dps.ToString() + "}", decimal.Parse(price));
                priceControl.Price = price;
                // With fewer than two decimals the whole number is the front part. Value2 changes
                // only if the formatted price contains a point.
                if (dps < 2)
                {
                    priceControl.PriceMask = "N0";
                    if (price.Contains('.'))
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
                    // Otherwise the front part keeps dps-2 decimals and the last two digits go to
                    // Value2. Example: dps 4 with 6.128800 formats to "6.1288", giving Value1
                    // "6.12" and Value2 "88".
                    priceControl.PriceMask = "f" + (dps - 2).ToString();
                    if (price.Contains('.'))
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        string value2 = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(value2))
                        {
                            priceControl.Value2 = value2;
                        }
                        else
                        {
                            // A price with nothing left after the front part shows "00" as its
                            // trailing digits.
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
		/// 初始化界面，根据side定义 买绿卖红
		/// </summary>
		/// <param name="a"></param>
		private delegate void SimpleControl(int a);
		/// <summary>
		/// Sets decimals, colours and editability for each control according to the theme and the
		/// order side. Side 1 opens the client ask spot, ask margin, ask points and the offset bid
		/// points for editing. Any other side opens the bid-side counterparts.
		/// </summary>
		void InitControl(int a)
		{
			if (this.InvokeRequired)
			{
				SimpleControl d = new SimpleControl(InitControl);
				this.Invoke(d, new object[] { a });
			}
			else
			{
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;
                // Only "black" gets the dark palette. "white" and any other theme name fall
                // through to the light palette.
                switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        // Side 1 also reveals the bottom row with pointControl16 and
                        // labelControl4, where its offset result appears. The other side reveals
                        // pointControl17 and labelControl5.
                        if (a == 1)
                        {
                            priceControl1.Color = "51";
                            priceControl2.Color = "L";
                            priceControl3.Color = "51";
                            priceControl4.Color = "L";
                            priceControl4.EditEnable = true;
                            marginControl1.Color = "B";
                            marginControl2.Color = "B";
                            marginControl2.EditEnable = true;
                            pointControl1.Color = "L";
                            pointControl2.Color = "51";
                            pointControl3.Color = "B";
                            pointControl4.Color = "L";
                            pointControl5.Color = "51";
                            pointControl5.EditEnable = true;
                            pointControl6.Color = "B";
                            pointControl6.EditEnable = true;
                            lbBidAllIn.Appearance.BackColor = Color.Black;
                            lbAskAllIn.Appearance.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
                            pointControl7.Color = "51";
                            pointControl7.EditEnable = true;
                            pointControl8.Color = "L";
                            pointControl9.Color = "B";
                            pointControl9.EditEnable = true;
                            pointControl10.Color = "51";
                            pointControl10.EditEnable = true;
                            pointControl11.Color = "L";
                            pointControl12.Color = "B";
                            lbBidAllInLast.Appearance.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
                            lbAskAllInLast.Appearance.BackColor = Color.Black;
                            pointControl16.Color = "51";
                            labelControl4.Appearance.BackColor = Color.Black;
                            // This method only ever turns editing and visibility on, so calling it
                            // again for another side leaves the earlier side's controls enabled.
                            pointControl16.Visible = true;
                            labelControl4.Visible = true;
                        }
                        else
                        {
                            priceControl1.Color = "L";
                            priceControl2.Color = "51";
                            priceControl3.Color = "L";
                            priceControl3.EditEnable = true;
                            priceControl4.Color = "51";
                            marginControl1.Color = "B";
                            marginControl1.EditEnable = true;
                            marginControl2.Color = "B";
                            pointControl1.Color = "51";
                            pointControl2.Color = "L";
                            pointControl3.Color = "B";
                            pointControl3.EditEnable = true;
                            pointControl4.Color = "51";
                            pointControl4.EditEnable = true;
                            pointControl5.Color = "L";
                            pointControl6.Color = "B";
                            lbBidAllIn.Appearance.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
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
                            lbAskAllInLast.Appearance.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
                            pointControl17.Color = "51";
                            labelControl5.Appearance.BackColor = Color.Black;
                            pointControl17.Visible = true;
                            labelControl5.Visible = true;
                        }
                        break;
                    case "white":
                    default:
                        if (a == 1)
                        {
                            priceControl1.Color = "G";
                            priceControl2.Color = "Y";
                            priceControl3.Color = "G";
                            priceControl4.Color = "C";
                            priceControl4.EditEnable = true;
                            marginControl1.Color = "G";
                            marginControl2.Color = "C";
                            marginControl2.EditEnable = true;
                            pointControl1.Color = "Y";
                            pointControl2.Color = "G";
                            pointControl3.Color = "C";
                            pointControl4.Color = "C";
                            pointControl5.Color = "G";
                            pointControl5.EditEnable = true;
                            pointControl6.Color = "G2";
                            pointControl6.EditEnable = true;
                            lbBidAllIn.Appearance.BackColor = Color.OrangeRed;
                            lbAskAllIn.Appearance.BackColor = Color.LightGray;
                            pointControl7.Color = "G";
                            pointControl7.EditEnable = true;
                            pointControl8.Color = "Y";
                            pointControl9.Color = "G2";
                            pointControl9.EditEnable = true;
                            pointControl10.Color = "G";
                            pointControl10.EditEnable = true;
                            pointControl11.Color = "C";
                            pointControl12.Color = "C";
                            lbBidAllInLast.Appearance.BackColor = Color.LightGray;
                            lbAskAllInLast.Appearance.BackColor = Color.OrangeRed;
                            pointControl16.Color = "G";
                            labelControl4.Appearance.BackColor = Color.OrangeRed;
                            pointControl16.Visible = true;
                            labelControl4.Visible = true;
                        }
                        else
                        {
                            priceControl1.Color = "Y";
                            priceControl2.Color = "G";
                            priceControl3.Color = "C";
                            priceControl3.EditEnable = true;
                            priceControl4.Color = "G";
                            marginControl1.Color = "C";
                            marginControl1.EditEnable = true;
                            marginControl2.Color = "G";
                            pointControl1.Color = "G";
                            pointControl2.Color = "Y";
                            pointControl3.Color = "G2";
                            pointControl3.EditEnable = true;
                            pointControl4.Color = "G";
                            pointControl4.EditEnable = true;
                            pointControl5.Color = "C";
                            pointControl6.Color = "C";
                            lbBidAllIn.Appearance.BackColor = Color.LightGray;
                            lbAskAllIn.Appearance.BackColor = Color.OrangeRed;
                            pointControl7.Color = "Y";
                            pointControl8.Color = "G";
                            pointControl8.EditEnable = true;
                            pointControl9.Color = "C";
                            pointControl10.Color = "C";
                            pointControl11.Color = "G";
                            pointControl11.EditEnable = true;
                            pointControl12.Color = "G2";
                            pointControl12.EditEnable = true;
                            lbBidAllInLast.Appearance.BackColor = Color.OrangeRed;
                            lbAskAllInLast.Appearance.BackColor = Color.LightGray;
                            pointControl17.Color = "G";
                            labelControl5.Appearance.BackColor = Color.OrangeRed;
                            pointControl17.Visible = true;
                            labelControl5.Visible = true;
                        }
                        break;
                }
			}
		}

		/// <summary>
		/// Reads the controls into the order through setOrder, then derives the missing far amount
		/// from the side's second-leg price, rounded to two decimals.
		/// </summary>
		public void changeTitlePrice()
		{
            // setOrder must run first because the BidPrice2 and AskPrice2 used below are set there
            // from the controls.
            setOrder();
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];
			if (order != null)
			{
                string s = "{0:N2}";
                if (noSide.DealCCY == "1")
				{
                    // Example: FarAmount1 1,000,000 at BidPrice2 6.1301 with Quotation 1 gives
                    // "6,130,100.00". decimal.Parse accepts the group separators from the N2
                    // format.
                    noSide.FarAmount2 = decimal.Parse(string.Format(s, noSide.FarAmount1 * decimal.Parse(noSide.Side == 1 ? noSide.BidPrice2.ToString() : noSide.AskPrice2.ToString()) / Quotation));
				}
                else if ((noSide.Side == 1 ? noSide.BidPrice2.ToString() : noSide.AskPrice2.ToString()) != null && decimal.Parse(noSide.Side == 1 ? noSide.BidPrice2.ToString() : noSide.AskPrice2.ToString()) != 0)
				{
                    // The base-currency amount is the quote-currency near amount divided by the
                    // price and scaled by Quotation. A zero price skips this step and leaves
                    // FarAmount1 as it was.
                    noSide.FarAmount1 = decimal.Parse(string.Format(s, noSide.NearAmount2 / decimal.Parse(noSide.Side == 1 ? noSide.BidPrice2.ToString() : noSide.AskPrice2.ToString()) * Quotation));
				}
			}
		}

        private void getNewSpot()
        {
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];
            decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            Brivalin.Common.Price.PriceParas para = new Brivalin.Common.Price.PriceParas()
            {
                Date = ValueDateDic["SPOT"].Replace("/", ""),
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = false
            };
            Ats.Model.Pricing.ExtOfrPrice p = IExtPrice.GetNewPrice(para);
            if (p != null)
            {
                if (p.IsValid)
                {
                    noSide.MKBidSpot = p.Spot_Buy_Prc;
                    noSide.MKAskSpot = p.Spot_Sell_Prc;
                    if (noSide.MKBidSpot != null)
                    {
                        noSide.BidSpot = noSide.MKBidSpot.Value + (noSide.MKBidVolumeMargin / pow);
                    }
                    else
                        noSide.BidSpot = null;
                    if (noSide.MKAskSpot != null)
                    {
                        noSide.AskSpot = noSide.MKAskSpot.Value + (noSide.MKAskVolumeMargin / pow);
                    }
                    else
                        noSide.AskSpot = null;
                }
                else
                {
                    noSide.BidSpot = null;
                    noSide.AskSpot = null;
                    noSide.MKBidSpot = null;
                    noSide.MKAskSpot = null;
                }
            }
            else
            {
                noSide.BidSpot = null;
                noSide.AskSpot = null;
                noSide.MKBidSpot = null;
                noSide.MKAskSpot = null;
            }
        }

        private void getNewPoint()
        {
            Brivalin.Common.Price.PriceParas para = new Brivalin.Common.Price.PriceParas()
            {
                Date = order.NoSides[0].NearDate,
                Tenor = order.NoSides[0].NearDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].NearDateTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02",
                IsCache = false
            };
            Ats.Model.Pricing.ExtOfrPrice m = IExtPrice.GetNewPrice(para);
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];
            if (m != null)
            {
                if (m.IsValid)
                {
                    noSide.MKBidForwardPoint = m.Buy_Swppt_Num;
                    noSide.MKAskForwardPoint = m.Sell_Swppt_Num;
                    if (noSide.MKBidForwardPoint != null)
                    {
                        noSide.BidForwardPoint = noSide.MKBidForwardPoint.Value + noSide.MKBidFwdSpread;
                    }
                    else
                        noSide.BidForwardPoint = null;
                    if (noSide.MKAskForwardPoint != null)
                    {
                        noSide.AskForwardPoint = noSide.MKAskForwardPoint.Value + noSide.MKAskFwdSpread;
                    }
                    else
                        noSide.AskForwardPoint = null;

                    decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());

                    if (noSide.BidSpot != null && noSide.BidForwardPoint != null)
                    {
                        noSide.BidPrice = noSide.BidSpot + noSide.BidForwardPoint / pow;
                        noSide.MKBidPrice = noSide.MKBidSpot + noSide.MKBidForwardPoint / pow;
                    }
                    else
                    {
                        noSide.BidPrice = null;
                        noSide.MKBidPrice = null;
                    }


                    if (noSide.AskSpot != null && noSide.AskForwardPoint != null)
                    {
                        noSide.AskPrice = noSide.AskSpot + noSide.AskForwardPoint / pow;
                        noSide.MKAskPrice = noSide.MKAskSpot + noSide.MKAskForwardPoint / pow;
                    }
                    else
                    {
                        noSide.AskPrice = null;
                        noSide.MKAskPrice = null;
                    }
                }
                else
                {
                    noSide.BidForwardPoint = null;
                    noSide.AskForwardPoint = null;
                    noSide.MKBidForwardPoint = null;
                    noSide.MKAskForwardPoint = null;
                    noSide.BidPrice = null;
                    noSide.AskPrice = null;
                    noSide.MKBidPrice = null;
                    noSide.MKAskPrice = null;
                }
            }
            else
            {
                noSide.BidForwardPoint = null;
                noSide.AskForwardPoint = null;
                noSide.MKBidForwardPoint = null;
                noSide.MKAskForwardPoint = null;
                noSide.BidPrice = null;
                noSide.AskPrice = null;
                noSide.MKBidPrice = null;
                noSide.MKAskPrice = null;
            }
        }

        private void getOffsetPrice()
        {
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];
            string date;
            if (lastTenor != "Broken")
            {
                date = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                int tempDays = (DateTime.ParseExact(lastValueDate, "yyyyMMdd", null) - DateTime.ParseExact(lastTradeDate, "yyyyMMdd", null)).Days;
                DateTime dt2 = DateTime.Now;
                dt2 = dt2.AddDays(tempDays);
                date = dt2.ToString("yyyyMMdd");
            }
            Brivalin.Common.Price.PriceParas para = new Brivalin.Common.Price.PriceParas()
            {
                Date = date,
                Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02",
                IsCache = false
            };
            Ats.Model.Pricing.ExtOfrPrice m = IExtPrice.GetNewPrice(para);
            if (m != null)
            {
                if (m.IsValid)
                {
                    noSide.offsetMKBidFwdPoint = m.Buy_Swppt_Num;
                    noSide.offsetMKAskFwdPoint = m.Sell_Swppt_Num;
                    if (noSide.offsetMKBidFwdPoint != null)
                    {
                        noSide.offsetBidFwdPoint = noSide.offsetMKBidFwdPoint.Value + noSide.offsetMKBidFwdSpread;
                    }
                    else
                        noSide.offsetBidFwdPoint = null;
                    if (noSide.offsetMKAskFwdPoint != null)
                    {
                        noSide.offsetAskFwdPoint = noSide.offsetMKAskFwdPoint.Value + noSide.offsetMKAskFwdSpread;
                    }
                    else
                        noSide.offsetAskFwdPoint = null;
                }
                else
                {
                    noSide.offsetBidFwdPoint = null;
                    noSide.offsetAskFwdPoint = null;
                    noSide.offsetMKBidFwdPoint = null;
                    noSide.offsetMKAskFwdPoint = null;
                }
            }
            else
            {
                noSide.offsetBidFwdPoint = null;
                noSide.offsetAskFwdPoint = null;
                noSide.offsetMKBidFwdPoint = null;
                noSide.offsetMKAskFwdPoint = null;
            }
        }
        private IFXCDealBLLService iFXCDealBLLService;

        /// <summary>
        /// Rebuilds ValueDateDic from the current terms. "SPOT" is added first when no term has
        /// that short name, so the key always exists afterwards. A term whose short name repeats
        /// makes Add throw.
        /// </summary>
        private void setValueDateDic()
        {
            ValueDateDic.Clear();
            yt = IYGTerm.GetTerms();
            if (!yt.ToArray().Select(po => po.Shortname).Contains("SPOT"))
            {
                string vt = ValueDate(order.Symbol, "SPOT");
                ValueDateDic.Add("SPOT", vt);
            }
            foreach (YgTerm i in yt)
            {
                string vt = ValueDate(order.Symbol, i.Shortname);
                ValueDateDic.Add(i.Shortname, vt);
            }
        }

        /// <summary>
        /// Rolls the "SystemDate" environment value, parsed as an integer, forward by the given
        /// period for the pair through the calendar. The result is returned as "yyyy/MM/dd" in the
        /// invariant culture.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string vd = "";
            string date = "";
            date = Brivalin.Common.LocalEnv.SystemEnv.GetEnvironment("SystemDate");
            vd = ICalender.AdvanceDateSimple(pair, int.Parse(date), period, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            return vd;
        }

        /// <summary>
        /// Resolves the symbol's group and loads every symbol in it into symbolList.
        /// </summary>
        private void getSymbolList(decimal symbolId)
        {
            YgSymbolRt symbol = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(symbol.SymbolGroupId);
        }

        /// <summary>
        /// Builds the rows of the deal summary. Any failure is logged and leaves the rows added so
        /// far.
        /// </summary>
        private void initSummary()
        {
            try
            {
                decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // Read before cal runs, so this is the order's own far date. It must be yyyyMMdd
                // for the substring split below.
                string valueDate = order.NoSides[0].FarDate;
                _dealSummary = new List<Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow>();
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Client:", InquiryOrder.TakerID));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Client Group:", InquiryOrder.TakerGroup));
                // The client type row chooses one of two fixed labels depending on IsYmClients for
                // the taker.
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Client Type:", this.IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Trader:", Brivalin.Common.LocalEnv.UserInfo.UserName));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Trader Group:", Brivalin.Common.LocalEnv.UserInfo.GroupName));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Type:", "SWAP"));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("TypeOfEvent:", "Hedge"));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("", ""));
                // Reads "I Buy" for side 2 and "I Sell" otherwise, followed by the dealt currency
                // and its near amount in N2.
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Description:", string.Format("I {0} {1} {2}",
                                                        order.NoSides[0].Side == 2 ? "Buy" : "Sell",
                                                        order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1],
                                                        string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].NearAmount1 : order.NoSides[0].NearAmount2)
                                                        )));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Deal Amount:", string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].NearAmount1 : order.NoSides[0].NearAmount2)));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Instrument:", this.IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Spot:", order.NoSides[0].spotRate.ToString()));
                // All-in rate is spot plus the second-leg forward points in rate units. Example:
                // 6.1288 + 13.71 / 10000 gives 6.130171.
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("AllInRate:", (order.NoSides[0].spotRate + (order.NoSides[0].fwdPoint2 / pow)).ToString()));
                // Turns yyyyMMdd into yyyy/MM/dd followed by the tenor in parentheses.
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Value Date:", valueDate.Substring(0, 4) + "/" + valueDate.Substring(4, 2) + "/" + valueDate.Substring(6, 2) + "(" + order.NoSides[0].FarDateTenor + ")"));
            }
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e);
            }
        }

        /// <summary>
        /// Copies the editable grid back into the order for submission. Side 1 takes the ask spot
        /// and margin, the bid second-leg points and the offset ask points. The other side takes
        /// the bid-side mirror. It also sets the submit action.
        /// </summary>
        private void setOrder()
        {
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];
            decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            decimal pow2 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            if (noSide.Side == 1)
            {
                noSide.AskSpot = decimal.Parse(priceControl2.Price);
                noSide.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                noSide.BidForwardPoint2 = decimal.Parse(pointControl1.PointValue != null ? pointControl1.PointValue : pointControl1.Value);
                noSide.BidFwdSpread2 = decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value);
                // The offset ask points and spread are stored in both the offset fields and the
                // bid forward fields, which are later summed into fwdPoint.
                noSide.offsetAskFwdPoint = noSide.BidForwardPoint = decimal.Parse(pointControl8.PointValue != null ? pointControl8.PointValue : pointControl8.Value);
                noSide.BidFwdSpread = noSide.offsetAskFwdSpread = decimal.Parse(pointControl12.PointValue != null ? pointControl12.PointValue : pointControl12.Value);
                // BidPrice uses the offset points in pointControl11 and BidPrice2 the new-leg
                // points in pointControl4, both on priceControl4's spot. The order price is the
                // offset one.
                noSide.BidPrice = decimal.Parse(priceControl4.Price) + decimal.Parse((pointControl11.PointValue != null ? pointControl11.PointValue : pointControl11.Value)) / pow;
                noSide.BidPrice2 = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value) / pow;
                order.Price = noSide.BidPrice.ToString();
            }
            else
            {
                // Mirror for side 2: the bid spot and margin, the ask second-leg points, and the
                // offset bid points from pointControl7 and pointControl9.
                noSide.BidSpot = decimal.Parse(priceControl1.Price);
                noSide.BidVolumeMargin = decimal.Parse(marginControl1.Value);
                noSide.AskForwardPoint2 = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                noSide.AskFwdSpread2 = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);
                noSide.offsetBidFwdPoint = noSide.AskForwardPoint = decimal.Parse(pointControl7.PointValue != null ? pointControl7.PointValue : pointControl7.Value);
                noSide.offsetBidFwdSpread = noSide.AskFwdSpread = decimal.Parse(pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value);
                noSide.AskPrice = decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl10.PointValue != null ? pointControl10.PointValue : pointControl10.Value) / pow;
                noSide.AskPrice2 = decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / pow;
                order.Price = noSide.AskPrice.ToString();
            }
            // The spot rate includes the margin in spot units. Example: AskSpot 6.1299 plus margin
            // 5 / 10000 gives 6.1304.
            noSide.spotRate = noSide.Side == 1 ? (noSide.AskSpot + noSide.AskVolumeMargin / (pow2)) : (noSide.BidSpot + noSide.BidVolumeMargin / (pow2));
            // fwdPoint takes the offset leg and fwdPoint2 the new leg, both from the forward
            // fields the controls were read back into above (bid for side 1, ask for side 2).
            noSide.fwdPoint = noSide.Side == 2 ? (noSide.AskForwardPoint + noSide.AskFwdSpread) : (noSide.BidForwardPoint + noSide.BidFwdSpread);
            noSide.fwdPoint2 = noSide.Side == 2 ? (noSide.AskForwardPoint2 + noSide.AskFwdSpread2) : (noSide.BidForwardPoint2 + noSide.BidFwdSpread2);
            // symbolList must contain exactly one entry for order.Symbol, or Single throws.
            noSide.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            // Marks the order type as "W" and asks the framework to submit it.
            order.OrdType = "W";
            order.Action = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.SubmitInput;
        }
    }
}
