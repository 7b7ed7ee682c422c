/*
 * Drives an FX option taker panel around one FXOptionOrder and one IOptionTerms control chosen by
 * option type. An order arrives through the InquiryOrder setter or OnNewPrice, which pick the
 * terms control and run cal(); for combined orders cal() prices each leg through
 * IFxoPricingToolBLLService and IFxOptionPricing, caching spot per symbol and rates and quotes per
 * leg index. Single options instead ask IOptionBLLService.getCCYMark in SetParameter when pair,
 * side, type or refresh changes. Buttons raise events with the order and change their actions only
 * on code "0000"; the host's On* calls move the panel between states.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.DX.Common.Option;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.UI.ValuationControl;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Terms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DX;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

#endregion

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Taker
{
	public partial class OTakerUI : DevExpress.XtraEditors.XtraUserControl, ITakerPanel
	{
		/// <summary>
		/// Builds the designer controls, runs the style handler once by hand so the first look
		/// matches later style changes, and then puts the buttons into the Submit/Close starting
		/// state through initBtn.
		/// </summary>
		public OTakerUI()
		{
			InitializeComponent();
			LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
			LookAndFeel_StyleChanged(null, null);
			initBtn();
		}

		/// <summary>
		/// Must be assigned before any pricing runs: cal(), InitPrice, CalStrike, CalRfRf, getVol,
		/// calVol and the first getMidPric overload all call it without checking for null.
		/// </summary>
		public FXOptionTool.IFxoPricingToolBLLService IFxoPricingToolBLLService { get; set; }
		private IOptionBLLService ioptionBLLService;
		/// <summary>
		/// Supplies the pair list in bindPair, the getCCYMark quotes used by SetParameter and the
		/// prices read by the second getMidPric overload, so it has to be set before the control's
		/// Load event fires.
		/// </summary>
		public IOptionBLLService IOptionBLLService 
		{
			get
			{
				return ioptionBLLService;
			}
			set
			{
				ioptionBLLService = value;
			}
		}

		private int orderHeight;
		/// <summary>
		/// While a terms control is hosted its height is reported; the stored value only counts
		/// before setCureentOptionTerms has chosen one.
		/// </summary>
		public int OrderHeight
		{
			get
			{
				int result = orderHeight;
				if (_currentOptionTerms != null)
				{
					result = _currentOptionTerms.OrderHeight;
				}
				return result;
			}
			set
			{
				orderHeight = value;
			}
		}

		private int orderWidth;
		/// <summary>
		/// Same rule as OrderHeight: the hosted terms control's width wins over the stored value.
		/// </summary>
		public int OrderWidth
		{
			get
			{
				int result = orderWidth;
				if (_currentOptionTerms != null)
				{
					result = _currentOptionTerms.OrderWidth;
				}
				return result;
			}
			set
			{
				orderWidth = value;
			}
		}
		/// <summary>
		/// Candidate terms controls, matched by their Type against the order type; it must be
		/// assigned before the InquiryOrder setter or a type change runs, since
		/// setCureentOptionTerms loops over it and reads its Count.
		/// </summary>
		public List<IOptionTerms> OptionTermsList { get; set; }

		/// <summary>
		/// Local time plus the server offset, read afresh on each use, so value dates start from
		/// the day of the call.
		/// </summary>
		private static DateTime DBTime { get { return new DateTime(DateTime.Now.Ticks + LocalParams.ADD_ServerTimeTicks); } }

		/// <summary>
		/// The terms control now placed in tlpOptionTerms; the InquiryOrder getter takes its
		/// FXOptionOrder as the current order, so edits in that control reach the order when the
		/// getter is read.
		/// </summary>
		private IOptionTerms _currentOptionTerms = null;

		/// <summary>
		/// Bid, ask and mid per leg index from InitPrice, stored only the first time an index is
		/// seen; later cal() runs price again but leave the stored entry as it was.
		/// </summary>
		private Dictionary<int, PricPo> dicPreminum = new Dictionary<int, PricPo>();

		/// <summary>
		/// Mid spot per symbol, fetched once by CalStrike and then reused for every later strike on
		/// that symbol for the life of this panel.
		/// </summary>
		private Dictionary<string, PricPo> dicPrice = new Dictionary<string, PricPo>();
		/// <summary>
		/// Set from order.Symbol when combined pricing starts; calPrice and calPremium split it on
		/// '/' to get the base currency, and calVol and getGreeks(int) price against it.
		/// </summary>
		private string SelectPair = "";

		/// <summary>
		/// Rates per leg index, in percent, filled by CalStrike on first use; InitPrice and calVol
		/// read them back, so for each leg CalStrike has to run before those two, which is the
		/// order cal() keeps.
		/// </summary>
		private Dictionary<int, InterestRate> dicRdRf = new Dictionary<int, InterestRate>();
		/// <summary>
		/// Latest getCCYMark result; SetParameter reads its first row for the greeks after
		/// whichever branch ran.
		/// </summary>
		private List<Brivalin.DalreTor.Plugin.Trading.FXOption.Model.CCYMkrt> list1 = null;

        /// <summary>
        /// True while cal() pushes values into the controls and while a type change reloads
        /// parameters; spinPremium_EditValueChanged then skips its zero-premium error.
        /// </summary>
        private bool trigger = false;
		/// <summary>
		/// 处理Spin的事件
		/// </summary>
		private bool temp = false;
		/// <summary>
		/// Change type passed to the last OnChange; Submit copies it onto the order, where "N"
		/// turns btn1 into Print and marks the order Complete, and it is cleared after a submit
		/// that returns "0000".
		/// </summary>
		private string execType = "";
		/// <summary>
		/// 是否正在初始化
		/// </summary>
		private bool isInit = false;
		/// <summary>
		/// The order shown in the panel, replaced by the InquiryOrder setter and getter and by
		/// OnNewPrice; many handlers read order.NoSides[0] without a null check, so an order with
		/// one side has to be in place before user input arrives.
		/// </summary>
		private FXOptionOrder order = null;

		/// <summary>
		/// English and Chinese text of the error set on spinPremium when a single option's premium
		/// or premium amount is zero.
		/// </summary>
		private LanguageObject clientError1 = new LanguageObject("Premium orPremiumAmt must be greater than zero", "期权费率和期权费不能等于零");

		delegate void SimpleLable(object obj);

		#region Pricing
		/// <summary>
		/// Prices one vanilla leg twice, once with DealDirection.Buy for the bid and once with Sell
		/// for the ask, using the leg's spot, strike, expiry and notional and the rates cached for
		/// that leg index.
		/// </summary>
		private PricPo InitPrice(int key)
		{
			Legs leg = order.NoSides[0].Legss[key];
			FxArguments args = new FxArguments();
			args.OptionType = OptionType.Vanilla;
			args.Type = leg.CallPut;
			args.TradeDate = DateTime.Now.ToString("yyyyMMdd");
			args.ExpiryDate = leg.ExpireDate.Replace("/", "").Replace("-", "");
			args.K = Convert.ToDouble(leg.Strike);
			args.Pair = order.Symbol;
			IFxOptionPricing iFxOptionPricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
			PricPo pricPo = new PricPo();
			args.DealDirection = DealDirection.Buy;
			args.S = leg.spot;
			// Returns null before any rate has been cached, so callers must have run CalStrike for
			// the leg first; cal() does so on the line before it calls this.
			if (dicRdRf.Count == 0) return null;
			InterestRate rate = dicRdRf[key];
			if (rate == null) return null;

			// getVol picks its direction from leg.Direction, not from args.DealDirection, so both
			// passes price with the volatility for the leg's own direction and only the deal
			// direction differs.
			args.V = getVol(args, leg, rate);
			// Cached rates are in percent and the pricer takes fractions, so 3.1235 becomes
			// 0.031235.
			args.rd = rate.Rd / 100d;
			args.rf = rate.Rf / 100d;
			args.NotionalAmount = Convert.ToDouble(leg.Notionals);
			FxGreeks greeks = iFxOptionPricing.CalAll(args);
			double bid = greeks.P;

			args.DealDirection = DealDirection.Sell;
			args.S = leg.spot;
			args.V = getVol(args, leg, rate);
			greeks = iFxOptionPricing.CalAll(args);
			double ask = greeks.P;

			pricPo.Bid = bid;
			pricPo.Ask = ask;
			// Mid is the plain average, e.g. bid 0.0120 and ask 0.0130 give 0.0125.
			pricPo.Mid = (pricPo.Ask + pricPo.Bid) / 2d;
			// Combined orders also carry the fractional rates on their side as text, e.g. rd
			// 0.031235 is stored as "0.031235".
			if (order.isCombined)
			{
				order.NoSides[0].rhod = args.rd.ToString();
				order.NoSides[0].rhof = args.rf.ToString();
			}
			return pricPo;
		}

		/// <summary>
		/// Looks up the implied volatility by pair for the leg's direction; a direction text
		/// holding neither "Buy" nor "Sell" returns 0. Pair is read through the Pair property,
		/// which goes through the InquiryOrder getter.
		/// </summary>
		private double getVol(FxArguments fx, Legs leg, InterestRate ir)
		{
			double vol = 0d;
			if (leg.Direction.Contains("Buy"))
			{
				vol = IFxoPricingToolBLLService.GetImpliedVolByPair(Pair, DealDirection.Buy, leg.CallPut, leg.spot, ir.Rd / 100d, ir.Rf / 100d, double.Parse(leg.Strike), fx.TradeDate, fx.ExpiryDate, "S");
			}
			else if (leg.Direction.Contains("Sell"))
			{
				vol = IFxoPricingToolBLLService.GetImpliedVolByPair(Pair, DealDirection.Sell, leg.CallPut, leg.spot, ir.Rd / 100d, ir.Rf / 100d, double.Parse(leg.Strike), fx.TradeDate, fx.ExpiryDate, "S");
			}
			return vol;
		}

		/// <summary>
		/// Reads the newest quote for the pair for today; Bid and Ask come from the "B" and "S"
		/// entries rounded to four places, and Mid is the sum of every entry's price halved, so
		/// with one B of 6.5000 and one S of 6.5020 the mid is 6.5010.
		/// </summary>
		private PricPo getMidPric(string CurrencyPair)
		{
			double middle = 0d;
			PricPo retPrice = new PricPo();
			string date = DateTime.Now.ToString("yyyy/MM/dd");
			Brivalin.Common.Price.PriceParas paras = toPric(date, CurrencyPair);
			Ats.Model.Pricing.OfrRate newPrice = IFxoPricingToolBLLService.GetNewPrice(paras);
			if (newPrice != null)
			{
				foreach (var m in newPrice.NOMDEntries)
				{
					LogHelper.Info(m.BySlDrc_Cd);
					middle += (double)m.Ofr_Prc.Value;
					if (m.BySlDrc_Cd == "B")
					{
						retPrice.Bid = Math.Round((double)m.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
					}
					else if (m.BySlDrc_Cd == "S")
					{
						retPrice.Ask = Math.Round((double)m.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
					}
				}
				// Mid is set only when the summed prices are positive; with no quote or no entries
				// the returned PricPo keeps its defaults.
				if (middle > 0d)
				{
					middle = Math.Round(middle / 2d, 4, MidpointRounding.AwayFromZero);
					retPrice.Mid = middle;
				}
			}
			return retPrice;
		}

		/// <summary>
		/// Looks up the vol surface for the order symbol and reads Rf from its first-currency
		/// deposit curve and Rd from its second-currency curve, from today to the leg's expiry,
		/// returning both in percent.
		/// </summary>
		private InterestRate CalRfRf(int key)
		{
			DxVolsurface volsurface = IFxoPricingToolBLLService.GetVolsurfaceByPair(order.Symbol);
			InterestRate rate = new InterestRate();
			if (volsurface != null)
			{
				string ccy1Curve = volsurface.Ccy1depocurve;
				string ccy2Curve = volsurface.Ccy2depocurve;
				int startDate = 0;
				int endDate = 0;
				int.TryParse(DateTime.Now.ToString("yyyyMMdd"), out startDate);
				string expireDate = order.NoSides[0].Legss[key].ExpireDate;
				// A leg without an expiry date gets one from its tenor through CalExpireDate, so
				// the rate still runs to a real end date.
				if (expireDate == null)
				{
					expireDate = CalExpireDate(order.Symbol, order.NoSides[0].Legss[key].ExpireTenor).ToString("yyyy/MM/dd");
				}
				// Slashes and dashes are stripped before parsing; text that still does not parse
				// leaves endDate at 0.
				int.TryParse(expireDate.Replace("/", "").Replace("-", ""), out endDate);
				try
				{
					rate.Rf = IFxoPricingToolBLLService.GetFloatingRate(ccy1Curve, startDate, endDate);
					rate.Rd = IFxoPricingToolBLLService.GetFloatingRate(ccy2Curve, startDate, endDate);
				}
				catch (Exception ex)
				{
					LogHelper.Error(ex);
					rate.Rf = double.NaN;
					rate.Rd = double.NaN;
				}
				// Rates are rounded to six places and then scaled to percent, e.g. 0.0312345678
				// becomes 0.031235 and then 3.1235. Without a vol surface the InterestRate is
				// returned unfilled.
				rate.Rf = Math.Round(rate.Rf, 6, MidpointRounding.AwayFromZero);
				rate.Rd = Math.Round(rate.Rd, 6, MidpointRounding.AwayFromZero);
				rate.Rd = rate.Rd * 100d;
				rate.Rf = rate.Rf * 100d;
			}
			return rate;
		}

		/// <summary>
		/// Starts from DBTime, the current server-adjusted clock. A dot in the currency text is
		/// turned into a slash for the calendar lookup.
		/// </summary>
		private string calValueDate(string tenor, string ccy)
		{
			DateTime valueDate = DBTime;
			int date = 0;
			int.TryParse(valueDate.ToString("yyyyMMdd"), out date);
			// The start date goes to the calendar service as a yyyyMMdd integer and comes back
			// advanced by the tenor, e.g. "SPOT" when called from CalExpireDate, then leaves as a
			// yyyy/MM/dd string.
			valueDate = IFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), date, tenor);
			return valueDate.ToString("yyyy/MM/dd");
		}

		/// <summary>
		/// Computes the leg's strike from its strike type and call/put flag, using the cached mid
		/// spot of the symbol and the leg's cached rates; as a side effect it writes the spot onto
		/// the side and the percent rates onto the leg.
		/// </summary>
		private double CalStrike(int key)
		{
			Legs leg = order.NoSides[0].Legss[key];
			string tradeDate = DateTime.Now.ToString("yyyyMMdd");
			if (!dicPrice.ContainsKey(order.Symbol))
			{
				PricPo midPrice = getMidPric(order.Symbol);
				// getMidPric always returns an object, so a pair with no quote is cached with a
				// zero mid and every later strike on that pair uses it.
				if (midPrice == null) return 0d;
				dicPrice.Add(order.Symbol, midPrice);
			}
			double spot = dicPrice[order.Symbol].Mid;
			order.NoSides[0].Spot = spot.ToString();
			InterestRate rate = null;
			// Rates for a leg index are computed once and kept in dicRdRf, so later calls for the
			// same index reuse them even after the expiry changes.
			if (dicRdRf.ContainsKey(key))
			{
				rate = dicRdRf[key];
			}
			else
			{
				rate = CalRfRf(key);
				dicRdRf.Add(key, rate);
			}
			leg.Rhod = rate.Rd;
			leg.Rhof = rate.Rf;
			string expireDate = CalExpireDate(order.Symbol, leg.ExpireTenor).ToString("yyyyMMdd");
			// The expiry is recomputed from the tenor here rather than read from the leg, and the
			// percent rates are turned back into fractions for the strike calculation.
			return IFxoPricingToolBLLService.CalStrikeByType(leg.StrikeType, leg.CallPut, spot, rate.Rd / 100d, rate.Rf / 100d, 0d, tradeDate, expireDate);
		}

		/// <summary>
		/// Converts a premium per unit into the quote style named by ccy. When ccy holds the base
		/// currency of SelectPair: with "Pips" P/spot*10^4/strike, otherwise P/spot*100. Else: with
		/// "Pips" P*10^4, otherwise P/strike*100. For P 0.05, spot 6.5, strike 6.6 these give about
		/// 11.655, 0.769, 500 and 0.758.
		/// </summary>
		private double calPrice(double P, string ccy, double spot, double strike)
		{
			double price = 0d;
			string baseCcy = SelectPair.Split('/')[0];
			if (ccy.Contains(baseCcy))
			{
				if (ccy.Contains("Pips"))
				{
					price = P / spot * Math.Pow(10d, 4d) / strike;
				}
				else
				{
					price = P / spot * 100d;
				}
			}
			else
			{
				if (ccy.Contains("Pips"))
				{
					price = P * Math.Pow(10d, 4d);
				}
				else
				{
					price = P / strike * 100d;
				}
			}
			return price;
		}

		/// <summary>
		/// The expiry starts from the spot value date of the pair's base currency and is then
		/// advanced by the tenor on the full pair's calendar.
		/// </summary>
		private DateTime CalExpireDate(string pair, string tenor)
		{
			string ccy = pair.Split('/')[0];
			string spotDate = calValueDate("SPOT", ccy);
			return IFxoPricingToolBLLService.AdvanceDate(pair, timeToInt(spotDate), tenor);
		}

		/// <summary>
		/// Turns a date string into a yyyyMMdd integer: slashes and dashes are removed and anything
		/// past eight characters is cut off, so a trailing time part is dropped; null, empty or
		/// unparsable text gives 0.
		/// </summary>
		private int timeToInt(string time)
		{
			if (!string.IsNullOrEmpty(time))
			{
				if (time.Contains("/")) time = time.Replace("/", "");
				if (time.Contains("-")) time = time.Replace("-", "");
				if (time.Length > 8) time = time.Substring(0, 8);
			}
			int result = 0;
			int.TryParse(time, out result);
			return result;
		}

		/// <summary>
		/// Turns a premium per unit into an amount rounded to cents. With ccy equal to the base
		/// currency, P/spot is applied to the notional, or to notional/strike when the notional is
		/// in the other currency; otherwise P itself is. For P 0.05, spot 6.5 and a base notional
		/// of 1,000,000 that is 7,692.31, or 50,000.00 when ccy is not the base.
		/// </summary>
		private double calPremium(double P, string ccy, string notionalccy, double notional, double spot, double strike)
		{
			double premium = 0d;
			string baseCcy = SelectPair.Split('/')[0];
			if (ccy == baseCcy)
			{
				if (notionalccy == baseCcy)
				{
					premium = P / spot * notional;
				}
				else
				{
					premium = P / spot * (notional / strike);
				}
			}
			else
			{
				if (notionalccy == baseCcy)
				{
					premium = P * notional;
				}
				else
				{
					premium = P * (notional / strike);
				}
			}
			premium = Math.Round(premium, 2, MidpointRounding.AwayFromZero);
			return premium;
		}

		/// <summary>
		/// Implied volatility for the leg's own direction, priced against SelectPair with the rates
		/// CalStrike cached for this index; a null cached rate returns 0.
		/// </summary>
		private double calVol(int key)
		{
			Legs leg = order.NoSides[0].Legss[key];
			double spot = leg.spot;
			InterestRate rate = dicRdRf[key];
			if (rate == null) return 0d;
			DealDirection direction = leg.Direction.Contains("Buy") ? DealDirection.Buy : DealDirection.Sell;
			return IFxoPricingToolBLLService.GetImpliedVolByPair(SelectPair, direction, leg.CallPut, spot, rate.Rd / 100d, rate.Rf / 100d, Convert.ToDouble(leg.Strike), DateTime.Now.ToString("yyyyMMdd"), leg.ExpireDate.Replace("/", "").Replace("-", ""), "S");
		}
		#endregion

		/// <summary>
		/// Starting state for a new request: panel editable, btn1 as Submit and btn2 as Close, both
		/// enabled. Visibility of the buttons is not touched here.
		/// </summary>
		private void initBtn()
		{
			SetEnable(true);
			setbtn1Enable(true);
			setbtn2Enable(true);
			btn1.InquiryOrderAction = InquiryOrderAction.Submit;
			btn2.InquiryOrderAction = InquiryOrderAction.Close;
		}

		#region Taker UI
		/// <summary>
		/// Fixed security type this taker panel answers for.
		/// </summary>
		public string SecurityType
		{
			get { return "OPT"; }
		}

		#region Taker event
		/// <summary>
		/// Raised by the button handlers with the current order; only a returned CheckResult.Code
		/// of "0000" moves the buttons on.
		/// </summary>
		public event InquiryTakerPannelEventHandler Accept;
		public event InquiryTakerPannelEventHandler Reject;

		public event InquiryTakerPannelEventHandler Submit;
		public event InquiryTakerPannelEventHandler Withdraw;

		public event InquiryTakerPannelEventHandler Close;

		public event InquiryTakerPannelEventHandler Exercised;

		public event InquiryTakerPannelEventHandler Expiry;
		#endregion

		#region UI Update
		/// <summary>
		/// Host callback for an exercisable order: locks the panel, hides btn1 and btn2 and shows
		/// btn3 and btn4. A delta-hedged order first lets the terms control finish through its
		/// OnComplete.
		/// </summary>
		public void OnExercised(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
		{
			if(order.NoSides[0].IsDeltaHedge)
			{
				_currentOptionTerms.OnComplete();
			}

			SetEnable(false);
			setbtnVisible(btn1, false);
			setbtnVisible(btn2, false);
			setbtnEnable(btn3, true);
			setbtnEnable(btn4, true);
			// An order already Exercised or Expired only offers Print and Close; any other action
			// offers Exercised and Expiry on btn3 and btn4.
			if (InquiryOrderAction.Exercised.Equals(inquiryOrder.Action) ||InquiryOrderAction.Expiry.Equals(inquiryOrder.Action))
			{
				btn3.InquiryOrderAction = InquiryOrderAction.Print;
				btn4.InquiryOrderAction = InquiryOrderAction.Close;
			}
			else
			{
				btn3.InquiryOrderAction = InquiryOrderAction.Exercised;
				btn4.InquiryOrderAction = InquiryOrderAction.Expiry;
			}
			setbtnVisible(btn3, true);
			setbtnVisible(btn4, true);
			RefreshTableLayoutPanel(tableLayoutPanel2);
		}

		/// <summary>
		/// Remembers the change type for the next Submit, locks pair, type, side and premium
		/// controls through ChangeStatus, and offers Submit and Close again.
		/// </summary>
		public void OnChange(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder, string changeType)
		{
			execType = changeType;
			ChangeStatus();
			btn1.InquiryOrderAction = InquiryOrderAction.Submit;
			btn2.InquiryOrderAction = InquiryOrderAction.Close;
			setbtn1Enable(true);
			setbtn2Enable(true);
		}

		/// <summary>
		/// Marshals to the UI thread when needed; errors from Invoke or Refresh are logged and not
		/// passed on.
		/// </summary>
		private void RefreshTableLayoutPanel(TableLayoutPanel tlp)
		{
			try
			{
				if(this.InvokeRequired)
				{
					Action<TableLayoutPanel> d = RefreshTableLayoutPanel;
					Invoke(d, tlp);
				}
				else
				{
					tlp.Refresh();
				}
			}
			catch(Exception e)
			{
				LogHelper.Error(e);
			}
		}

		/// <summary>
		/// Host callback that locks the panel and disables both main buttons until another callback
		/// frees them.
		/// </summary>
		public void OnHold(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
		{
			SetEnable(false);
			setbtn1Enable(false);
			setbtn2Enable(false);
		}

		/// <summary>
		/// Locks the panel but leaves both buttons enabled, with btn1 as Withdraw and btn2 as
		/// Close.
		/// </summary>
		public void OnWithDraw(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
		{
			SetEnable(false);
			setbtn1Enable(true); 
			setbtn2Enable(true);
			btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
			btn2.InquiryOrderAction = InquiryOrderAction.Close;
		}

		/// <summary>
		/// A quote arrived: the order is replaced, btn1 and btn2 become Accept and Reject, and the
		/// combined legs are priced again. An argument that is not an FXOptionOrder leaves order
		/// null and the buttons as they were.
		/// </summary>
		public void OnNewPrice(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
		{
            order = inquiryOrder as FXOptionOrder;
            if (order != null)
            {
                changeCurrentTitle();
                setbtn1Enable(true);
                setbtn2Enable(true);
                btn1.InquiryOrderAction = InquiryOrderAction.Accept;
                btn2.InquiryOrderAction = InquiryOrderAction.Reject;
                cal();
            }

		}


		/// <summary>
		/// Code "9503" reopens the panel for editing with Submit and Close; any other code locks
		/// the panel and leaves only btn2 enabled as Close.
		/// </summary>
		public void OnClose(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
		{
			if (inquiryOrder.Code != "9503")
			{
				btn2.InquiryOrderAction = InquiryOrderAction.Close;
				SetEnable(false);
				setbtn1Enable(false);
				setbtn2Enable(true);
			} else {
				btn1.InquiryOrderAction = InquiryOrderAction.Submit;
				btn2.InquiryOrderAction = InquiryOrderAction.Close;
				SetEnable(true);
				setbtn1Enable(true);
				setbtn2Enable(true);
			}
		}

		/// <summary>
		/// Locks the panel and leaves btn1 as Print and btn2 as Close, showing those two and hiding
		/// btn3 and btn4; a delta-hedged order first completes its terms control.
		/// </summary>
		public void OnComplete(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
		{
			if(order.NoSides[0].IsDeltaHedge)
			{
				_currentOptionTerms.OnComplete();
			}

			SetEnable(false);
			btn1.InquiryOrderAction = InquiryOrderAction.Print;
			btn2.InquiryOrderAction = InquiryOrderAction.Close;
			setbtn1Enable(true);
			setbtn2Enable(true);
			setbtnVisible(btn1, true);
			setbtnVisible(btn2, true);
			setbtnVisible(btn3, false);
			setbtnVisible(btn4, false);
			RefreshTableLayoutPanel(tableLayoutPanel2);
		}

		private string pair;
		/// <summary>
		/// Reads InquiryOrder, whose getter may swap order for the terms control's order or create
		/// one, and returns that order's Symbol when it has one.
		/// </summary>
		public string Pair
		{
			get
			{
				var pair = this.pair;
				if (InquiryOrder != null)
				{
					pair = InquiryOrder.Symbol;
				}
				return pair;
			}
			set { this.pair = value; }
		}
		#endregion

		#region InquiryOrder
		/// <summary>
		/// Hands out the terms control's order when one is hosted, so callers get the values the
		/// user last edited; with no order at all a blank one with a single NoSideOption is
		/// created, so the getter does not return null.
		/// </summary>
		public Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder InquiryOrder
		{
			get
			{
				//Write current terms UI element values to InquiryOrder object.
				if (_currentOptionTerms != null)
				{
					order = _currentOptionTerms.FXOptionOrder;
				}
				if (order == null)
				{
					order = new FXOptionOrder();
					order.NoSides = new List<NoSideOption>();
					NoSideOption nsOption = new NoSideOption();
					order.NoSides.Add(nsOption);
				}
				return order;
			}
			set
			{
				// this is not a deep clone 
				if (value != null)
                {
                    order =value as FXOptionOrder;
                    if (order != null)
                    {
                        // Picks the terms control for the order type and prices with isInit set,
                        // so cal() keeps the strikes and expiry dates the order already carries
                        // instead of writing computed ones.
                        setCureentOptionTerms(order.OrdType);
                        isInit = true;
                        cal();
                        isInit = false;
                        if (_currentOptionTerms != null)
                        {
                            _currentOptionTerms.FXOptionOrder = order;
                        }
                        // A new request starts on Submit and Close (a new ticket's panel was first refreshed through
                        // OnExercised, which locks it and offers exercise).
                        if (order.Action == InquiryOrderAction.None)
                        {
                            initBtn();
                            setbtnVisible(btn1, true);
                            setbtnVisible(btn2, true);
                            setbtnVisible(btn3, false);
                            setbtnVisible(btn4, false);
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Prices combined orders leg by leg and then refreshes pair, title, side and pricing
		/// controls. Any exception is logged and stops the rest of the run, including the control
		/// refresh.
		/// </summary>
		private void cal()
		{
			try 
			{
				if(order != null )
				{
                    if(order.isCombined)
					{   
                        if(order.NoSides[0].Legss !=null)
						{
							// Orders whose side is flagged isLog skip leg pricing and only get the
							// control refresh below.
							if(!(order.NoSides[0].isLog))
							{
								SelectPair = order.Symbol;
								int i = 0;      
								foreach (var item in order.NoSides[0].Legss) 
								{
									// The strike is always computed, because that also caches spot
									// and rates that InitPrice needs, but it is only written onto
									// the leg outside initialisation.
									string strike = CalStrike(i).ToString();
									if(!isInit)
									{
										item.Strike = strike;
										item.ExpireDate = CalExpireDate(order.Symbol, item.ExpireTenor).ToString("yyyy/MM/dd");
									}
									PricPo pricpo = InitPrice(i);
									if(!dicPreminum.ContainsKey(i))
										dicPreminum.Add(i, pricpo);
									// Buy legs take the bid and all other legs take the ask.
									double pri = pricpo.Ask;
									if (item.Direction.Contains("Buy")) pri = pricpo.Bid;
									double spo = Convert.ToDouble(item.spot);
									item.price = calPrice(pri, order.NoSides[0].PriceType, spo, Convert.ToDouble(item.Strike)).ToString();
									item.premium = calPremium(pri, order.NoSides[0].DirectionCcy, order.NoSides[0].NotionalCcy, Convert.ToDouble(item.Notionals), spo, Convert.ToDouble(item.Strike));
									item.Vol = calVol(i);
									FxGreeks ret = getGreeks(i);
									// setSumPrice starts from the price already on the side, so
									// each leg adds or subtracts onto whatever value the side held
									// before this loop; order.Price then mirrors the running
									// total.
									order.NoSides[0].Price = setSumPrice(order.NoSides[0].Price, item).ToString();
									order.Price = order.NoSides[0].Price;
									i++;
								}

							}
						
                        }
                    }
					setPair();
					changeCurrentTitle();
					bindBidAsk();
					// setPricing writes into spinPremium, and the flag keeps that write from
					// raising the zero-premium error.
					trigger = true;
					setPricing();
					trigger = false;
				}
			}
			catch(Exception e) 
			{
				LogHelper.Error(e);
			}
		}
        
        
		/// <summary>
		/// Adds the leg price for buy legs and subtracts it otherwise, starting from the given
		/// total or 0 when it is null, e.g. "1.5" with a buy leg at "0.3" gives 1.8 and with a sell
		/// leg 1.2.
		/// </summary>
		private double setSumPrice(string orderPrice, Legs leg)
		{
			double price = 0;
			if(orderPrice != null) price = Convert.ToDouble(orderPrice); 
			if (leg.Direction.Contains("Buy")) 
			{
				price = price + Convert.ToDouble(leg.price);
			} else 
			{
				price = price - Convert.ToDouble(leg.price);
			}
			return price;
		}

		private void setbtn1Enable(bool flag)
		{
			if (this.InvokeRequired)
			{
				// Create a delegate that points to the method.
				SimpleBool d = setbtn1Enable;
				// Synchronously execute the method on the UI thread.
				Invoke(d, new object[] { flag });
			}
			else
			{
				// Safe to update the control.
				btn1.Enabled = flag;
			}
		}

		private void setbtn2Enable(bool flag)
		{
			if (this.InvokeRequired)
			{
				// Create a delegate that points to the method.
				SimpleBool d = setbtn2Enable;
				// Synchronously execute the method on the UI thread.
				Invoke(d, new object[] { flag });
			}
			else
			{
				// Safe to update the control.
				btn2.Enabled = flag;
			}
		}

		/// <summary>
		/// Shared enable setter for btn3 and btn4; re-enters itself on the UI thread when called
		/// from another thread.
		/// </summary>
		private void setbtnEnable(Control ctl, bool flag)
		{
			if (this.InvokeRequired)
			{
				// Create a delegate that points to the method.
				Action<Control, bool> d = setbtnEnable;
				// Synchronously execute the method on the UI thread.
				Invoke(d, new object[] { ctl, flag });
			}
			else
			{
				// Safe to update the control.
				ctl.Enabled = flag;
			}
		}

		private void setbtnVisible(Control ctl, bool flag)
		{
			if (this.InvokeRequired)
			{
				// Create a delegate that points to the method.
				Action<Control, bool> d = setbtnVisible;
				// Synchronously execute the method on the UI thread.
				Invoke(d, new object[] { ctl, flag });
			}
			else
			{
				// Safe to update the control.
				ctl.Visible = flag;
			}
		}
		#endregion

		#endregion


		#region set UI Pannel
		public void OnTimeOut(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
		{
		}

		public void OnNew(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
		{
		}

		public void OnTips(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder, string tipsCode)
		{
		}

		/// <summary>
		/// Returns true when submission should stop: it starts from the terms control's result and
		/// then adds the zero-premium rule. btn1_Click submits only when this returns false.
		/// </summary>
		public bool ValidateValues(bool flag)
		{
			bool flagRes = false;
			if (_currentOptionTerms != null)
			{
				flagRes = _currentOptionTerms.ValidateValues(true);
			}
			dxErrorProvider1.ClearErrors();

			// An empty or zero premium amount, read after dropping the leading "+", only counts
			// when the order has a price; strategies and combined orders return false here, single
			// options return true and mark spinPremium.
			if (string.IsNullOrEmpty(lcPremiumAmt.Text) || decimal.Parse(lcPremiumAmt.Text.Replace("+", "")) == decimal.Zero)
			{
				if (order.Price != null)
				{
					if (order.isCombined || order.OrdType == "Risk Reversal" || order.OrdType == "Strangle" || order.OrdType == "Straddle" || order.OrdType == "Call/Put Spread" || order.OrdType== "Butterfly")
					{
						flagRes = false;
					}
					else
					{
						flagRes = true;
						dxErrorProvider1.SetError(spinPremium, clientError1.DisplayCaption);
					}
				}
			}
			return flagRes;
		}

		#endregion


		#region UI private method
		/// <summary>
		/// Enables or disables the pair, premium and delta-hedge panels together with the hosted
		/// terms control; the thread check uses tlpOpenDelta since all of these share the control's
		/// thread.
		/// </summary>
		public void SetEnable(bool flag)
		{
			if(tlpOpenDelta.InvokeRequired)
			{
				SimpleBool b = SetEnable;
				Invoke(b, new object[] {flag});
			}
			else
			{

				tlpOpenDelta.Enabled = flag;
				tlpPremium.Enabled = flag;
				tlpOptionTerms.Enabled = flag;

				if(_currentOptionTerms != null)
				{
					_currentOptionTerms.setEnable(flag);
				}
			}

		}

		/// <summary>
		/// Locks premium, delta hedge, type, pair and side controls while an order is changed, but
		/// leaves tlpOptionTerms itself enabled and lets the terms control decide its own fields
		/// through OnChange.
		/// </summary>
		public void ChangeStatus()
		{
			if(this.InvokeRequired)
			{
				Simple s = ChangeStatus;
				this.Invoke(s, null);
			}
			else 
			{
				tlpOpenDelta.Enabled = false;
				tlpPremium.Enabled = false;
				comboType.Enabled = false;
				comboPair.Enabled = false;
				rgBidAsk.Enabled = false;
				if(_currentOptionTerms != null)
				{
					_currentOptionTerms.OnChange();
				}
			}
		}

		public event ChangedStrDel ChangeTitle;

		/// <summary>
		/// Both the host's title and labelControl3 change only when someone subscribes to
		/// ChangeTitle.
		/// </summary>
		private void changeTitle(string str)
		{
			if (ChangeTitle != null)
			{
				ChangeTitle(str);
				setTitle(str);
			}
		}

		private void setTitle(string str)
		{
			if (this.InvokeRequired)
			{
				Action<string> d = setTitle;
				Invoke(d, new object[] { str });
			}
			else
			{
				labelControl3.Text = str;
			}
		}

		/// <summary>
		/// Titles come from the terms control and only once it holds an order.
		/// </summary>
		private void changeCurrentTitle()
		{
			if (_currentOptionTerms != null && _currentOptionTerms.FXOptionOrder != null)
			{
				changeTitle(_currentOptionTerms.Title);
			}
		}

		#endregion

		#region bind 

		/// <summary>
		/// Load-time binding of the type, pair, side, premium and volatility controls from the
		/// current order.
		/// </summary>
		private void bind()
		{
			bindOptionType();
			bindPair();
			bindBidAsk();
			bindPrenium();
			bindVolatility();
			// Either way the premium currency label takes the first three characters of the pair
			// text, e.g. "USD/CNY" gives "USD", so the pair text needs at least three characters
			// here.
			if (string.IsNullOrEmpty(order.NoSides[0].LastQtyCurrency))
				setLcPremiumAmtCurByLanguage(comboPair.Text.Trim().Substring(0, 3));
			else
				setLcPremiumAmtCurByLanguage(comboPair.Text.Trim().Substring(0, 3));

			// Setting Checked can raise ceOpenDeltaHedge_CheckedChanged, which only ever sets the
			// flag to true.
			ceOpenDeltaHedge.Checked = order.NoSides[0].IsDeltaHedge;
		}

		/// <summary>
		/// 设置页面参数 Vol/SpotRate/权利金/期权费
		/// </summary>
		/// <param name="change">触发的动作</param>
		private void SetParameter(string change)
		{
			if (this.InvokeRequired)
			{
				// Create a delegate that points to the method.
				SimpleStr d = SetParameter;
				// Synchronously execute the method on the UI thread.
				Invoke(d, new object[] { change });
			}
			else
			{
				// Safe to update the control.
				if (change == "PairChange")
				{
					// For combined orders selection 0 sets every leg to "Buy" and the side to 2,
					// selection 1 sets "Sell" and side 1; each leg is quoted in turn, so the
					// controls end up showing the last leg's values.
					if(order.isCombined)
					{
                        int i = 0;
                        foreach(Legs item in order.NoSides[0].Legss)
						{
							if (rgBidAsk.SelectedIndex == 0)
							{
							  item.Direction = "Buy";
							  order.NoSides[0].Side = 2;
							}
							else
							{
							  item.Direction = "Sell";
							  order.NoSides[0].Side = 1;
							}
							
                        	list1 = IOptionBLLService.getCCYMark(getCombinePo(i), getGreeks());
							
							// Selection 0 shows the negated bid and selection 1 the ask, both to
							// four places, e.g. a bid of 0.0125 shows as -0.0125.
							if (rgBidAsk.SelectedIndex == 0)
							{
								spinPremium.Text = (-list1[0].Bid).ToString("N4");
							}
							else
							{
								spinPremium.Text = (list1[0].Ask).ToString("N4");
							}
							teSpotRate.Text = (list1[0].Spot).ToString("N4");
							teVolatilty.Text = (list1[0].Volatility).ToString("N4");
							item.Vol = Convert.ToDouble(list1[0].Volatility);
							i++;

							
						}
					}
					else 
					{
						// Single options map selection 0 to side 1 and selection 1 to side 2
						// before asking for the quote.
						if (rgBidAsk.SelectedIndex == 0)
						{
							order.NoSides[0].Side = 1;
						}
						else
						{
							order.NoSides[0].Side = 2;
						}
						
                        list1 = IOptionBLLService.getCCYMark(getPo1(), getGreeks());
						if (rgBidAsk.SelectedIndex == 0)
						{
							spinPremium.Text = (-list1[0].Bid).ToString("N4");
						}
						else
						{
							spinPremium.Text = (list1[0].Ask).ToString("N4");
						}

						teSpotRate.Text = (list1[0].Spot).ToString("N4");
                        // The stored spot and volatility are the four-place rounded values shown,
                        // parsed back into decimals.
                        order.NoSides[0].LastSpotRate = decimal.Parse(list1[0].Spot.ToString("N4"));
						teVolatilty.Text = (list1[0].Volatility).ToString("N4");
						order.NoSides[0].Volatility = decimal.Parse(list1[0].Volatility.ToString("N4"));

					}
				}
				else if (change == "first")
				{
                    decimal spot = new decimal();
                    if (order.isCombined)
                    {
						int i = 0;
                        foreach(Legs item in order.NoSides[0].Legss)
                        {
                            list1 = IOptionBLLService.getCCYMark(getCombinePo(i), getGreeks());
                            spot += list1[0].Spot;
							i++;
                        }
                    }
                    else
                    {
                        list1 = IOptionBLLService.getCCYMark(getPo1(), getGreeks());
                        spot = list1[0].Spot;
                    }

                    teSpotRate.Text = spot.ToString("N4");
                    order.NoSides[0].LastSpotRate = decimal.Parse(list1[0].Spot.ToString("N4"));
				}
				else 
				{
                    if (order.isCombined)
                    {
						int i = 0;
						foreach(Legs item in order.Legss)
						{
							if (rgBidAsk.SelectedIndex == 0)
							{
							  item.Direction = "Buy";
							}
							else
							{
							  item.Direction = "Sell";
							}
							
							list1 = IOptionBLLService.getCCYMark(getCombinePo(i), getGreeks());
							
							if (rgBidAsk.SelectedIndex == 0)
							{
								spinPremium.Text = (-list1[0].Bid).ToString("N4");
							}
							else
							{
								spinPremium.Text = (list1[0].Ask).ToString("N4");
							}
							teSpotRate.Text = (list1[0].Spot).ToString("N4");
							teVolatilty.Text = (list1[0].Volatility).ToString("N4");
							item.Vol = Convert.ToDouble(list1[0].Volatility);
							i++;
						}
					}
					else 
					{
						if (rgBidAsk.SelectedIndex == 0)
						{
							order.NoSides[0].Side = 1;
						}
						else
						{
							order.NoSides[0].Side = 2;
						}
						
                        list1 = IOptionBLLService.getCCYMark(getPo1(), getGreeks());
						if (rgBidAsk.SelectedIndex == 0)
						{
							spinPremium.Text = (-list1[0].Bid).ToString("N4");
						}
						else
						{
							spinPremium.Text = (list1[0].Ask).ToString("N4");
						}

						teSpotRate.Text = (list1[0].Spot).ToString("N4");
                        order.NoSides[0].LastSpotRate = decimal.Parse(list1[0].Spot.ToString("N4"));
						teVolatilty.Text = (list1[0].Volatility).ToString("N4");
						order.NoSides[0].Volatility = decimal.Parse(list1[0].Volatility.ToString("N4"));

					}
				}

				// Greeks from the first row go onto the side as four-place text whichever branch
				// ran.
				order.NoSides[0].delta = string.Format("{0:N4}", list1[0].Delta);
				// Gamma and vega are negated when the order-level Side is 2; delta, theta and the
				// rhos keep the service's sign.
				order.NoSides[0].gamma = string.Format("{0:N4}", (order.Side == 2 ? -list1[0].Gamma : list1[0].Gamma));
				order.NoSides[0].rhod = string.Format("{0:N4}", list1[0].Rho_d);
				order.NoSides[0].rhof = string.Format("{0:N4}",list1[0].Rho_f);
				order.NoSides[0].theta = string.Format("{0:N4}", list1[0].Theta);
				order.NoSides[0].vega = string.Format("{0:N4}", order.Side == 2 ? -list1[0].Vega : list1[0].Vega);
				// Rates are rounded to six places through N6 text and parsed back, e.g. 3.1234567
				// becomes 3.123457.
				order.NoSides[0].InterestRd = decimal.Parse(string.Format("{0:N6}",list1[0].InterestRd));
				order.NoSides[0].InterestRf = decimal.Parse(
					string.Format("{0:N6}", list1[0].InterestRf));


			}

		}


		/// <summary>
		/// Only moves to the UI thread; on that thread nothing is updated, so the Date and pair
		/// paths that call it change no control through it.
		/// </summary>
		private void bindSpot()
		{
			if (this.InvokeRequired)
			{
				// Create a delegate that points to the method.
				Simple d = bindSpot;
				// Synchronously execute the method on the UI thread.
				Invoke(d, null);
			}
			else
			{
			}
		}
        
		private void bindOptionType()
		{
		}

        private void setTradeType()
        {
        }

		/// <summary>
		/// Shows the order's side in rgBidAsk with temp raised, so rgBidAsk_SelectedIndexChanged
		/// returns at once instead of flipping legs again. Side 0 leaves the selection alone.
		/// </summary>
		private void bindBidAsk()
		{
			if (this.InvokeRequired)
			{
				// Create a delegate that points to the method.
				Simple d = bindBidAsk;
				// Synchronously execute the method on the UI thread.
				Invoke(d, null);
			}
			else
			{
				// Safe to update the control.
				if (order != null && order.Side != 0)
				{
					temp = true;
					if(order.isCombined)
					{
						if(order.NoSides[0].Legss == null)
						{
							rgBidAsk.SelectedIndex = order.Side - 1;
							return;
						}
						// Combined orders take the selection from the first leg's direction: "Buy"
						// in it selects 0, anything else 1.
						string str = "Buy";
						foreach(Legs item in order.NoSides[0].Legss)
						{
							str = item.Direction;
							break;
						}

						if(str.Contains("Buy"))
						{
							rgBidAsk.SelectedIndex = 0;
						} else 
						{
							rgBidAsk.SelectedIndex = 1;
						}

					} else 
					{
						// Side 1 selects item 0 and side 2 selects item 1.
						rgBidAsk.SelectedIndex = order.Side - 1;
					}
					temp = false;
				}
			}
		}

		/// <summary>
		/// Shows the stored premium amount to cents, with a leading "+" when positive; a zero
		/// amount leaves the label as it was.
		/// </summary>
		private void bindPrenium()
		{
			if (this.InvokeRequired)
			{
				// Create a delegate that points to the method.
				Simple d = bindPrenium;
				// Synchronously execute the method on the UI thread.
				Invoke(d, null);
			}
			else
			{
				// Safe to update the control.
				if (order != null && order.NoSides[0].StrikeValue != decimal.Zero)
				{
					if (order.NoSides[0].StrikeValue > decimal.Zero)
						lcPremiumAmt.Text = "+" + order.NoSides[0].StrikeValue.ToString("N2");
					else
						lcPremiumAmt.Text = order.NoSides[0].StrikeValue.ToString("N2");
				}
			}
		}

		/// <summary>
		/// A zero stored volatility leaves the volatility box as it was.
		/// </summary>
		private void bindVolatility()
		{
			if (this.InvokeRequired)
			{
				// Create a delegate that points to the method.
				Simple d = bindVolatility;
				// Synchronously execute the method on the UI thread.
				Invoke(d, null);
			}
			else
			{
				// Safe to update the control.
				if (order != null && order.NoSides[0].Volatility != decimal.Zero)
				{
					teVolatilty.Text = order.NoSides[0].Volatility.ToString("N4");
				}
			}
		}

		/// <summary>
		/// Adds the pairs from the service to the combo on each call and then selects the order's
		/// pair; a null list leaves the combo untouched.
		/// </summary>
		private void bindPair()
		{
			string[] pairs = IOptionBLLService.GetPairs();
			if (pairs != null)
			{
				comboPair.Properties.Items.AddRange(pairs);
				setPair();
			}
		}
        
		/// <summary>
		/// Shows the order's symbol, or selects the first pair when there is none; a selection
		/// change raises comboPair_SelectedIndexChanged.
		/// </summary>
		private void setPair()
		{
			if (this.InvokeRequired)
			{
				Simple d = setPair;
				Invoke(d, null);
			}
			else
			{
				if (order != null && !string.IsNullOrEmpty(order.Symbol))
				{
					comboPair.Text = order.Symbol;
				}
				else
				{
					comboPair.SelectedIndex = 0;
				}
			}
		}
        
		/// <summary>
		/// Pushes the order's pricing into the premium, spot, volatility and premium amount
		/// controls. Combined orders show leg totals: price and volatility are summed, the spot is
		/// the last leg's, and premiums add for calls and subtract for puts.
		/// </summary>
		private void setPricing()
		{
			if (this.InvokeRequired)
			{
				Simple d = setPricing;
				Invoke(d, null);
			}
			else
			{
				if (order != null)
				{
					double price = 0.00;
					double teSoptRate = 0;
					double spinStrikeValue = 0;

					double volatility = 0;
					if(order.isCombined)
					{
						if(order.NoSides[0].Legss == null) return;
						foreach(Legs item in order.NoSides[0].Legss)
						{
							price += Convert.ToDouble(item.price);
							if("Call".Equals(item.CallPut))
							{
								spinStrikeValue += item.premium;
							}
							else 
							{
								spinStrikeValue -= item.premium;
							}
							teSoptRate = item.spot;
							volatility += item.Vol;
						}
					}
					// An existing non-zero order price wins over the summed leg price, and the
					// amount becomes price times OrderQty to cents, e.g. "0.0125" and 1,000,000
					// give 12,500.00.
					if (!string.IsNullOrEmpty(order.Price) && !"0.0000".Equals(order.Price))
					{
						temp = true;
						spinPremium.Text = order.Price.ToString();
						order.NoSides[0].StrikeValue = decimal.Parse((decimal.Parse(order.Price) * order.NoSides[0].OrderQty).ToString("N2"));
						temp = false;
					}
					else
					{
						temp = true;
						spinPremium.Text = price.ToString("N4");
						temp = false;
					}
					if(order.isCombined)
					{
						teSpotRate.Text = teSoptRate.ToString("N4");
						teVolatilty.Text = volatility.ToString("N4");
						// Combined orders show the amount without sign, e.g. call premium 1,200
						// and put premium 500 show 700.00, and StrikeValue is replaced by that
						// rounded figure, overriding the value set from order.Price just above.
						lcPremiumAmt.Text = Math.Abs(spinStrikeValue).ToString("N2");
						order.NoSides[0].StrikeValue = Convert.ToDecimal(lcPremiumAmt.Text.Replace("+", ""));
					}
					else 
					{
						teSpotRate.Text = order.NoSides[0].LastSpotRate.ToString("N4");
						teVolatilty.Text = order.NoSides[0].Volatility.ToString("N4");
						// Single options show the stored amount with a "+" when positive and its
						// own sign otherwise.
						if (order.NoSides[0].StrikeValue > decimal.Zero)
						{
           
							lcPremiumAmt.Text = "+" + order.NoSides[0].StrikeValue.ToString("N2");
						}
						else
						{
							lcPremiumAmt.Text = order.NoSides[0].StrikeValue.ToString("N2");
						}
					}

				}
			}
		}
		#endregion

		#region Method

		#region Style

		/// <summary>
		/// Called once from the constructor and on each style change; it changes nothing at
		/// present.
		/// </summary>
		private void LookAndFeel_StyleChanged(object sender, System.EventArgs e)
		{

		}

		private void ChangeBackColor()
		{
		}

		#endregion

		private bool first = true;

		/// <summary>
		/// Backing value for CanSelected, which only the host reads and writes.
		/// </summary>
		private bool canSelected = true;

		/// <summary>
		/// Chooses the terms control whose Type equals the given type, falling back to the first in
		/// OptionTermsList, and swaps it into tlpOptionTerms with its TermsValueChanged
		/// subscription.
		/// </summary>
		private void setCureentOptionTerms(string type)
		{
			Brivalin.DalreTor.Plugin.Trading.FXOption.Terms.IOptionTerms newOptionTerms = null;
			if(!string.IsNullOrEmpty(type))
			{
				foreach(Brivalin.DalreTor.Plugin.Trading.FXOption.Terms.IOptionTerms item in OptionTermsList)
				{
					if(type == item.Type)
					{
						newOptionTerms = item;
						break;
					}
				}
			}
			if(newOptionTerms == null && OptionTermsList.Count > 0) newOptionTerms = OptionTermsList[0];
			if(newOptionTerms != null)
			{
				// The old control is unsubscribed before it is removed so its value changes stop
				// reaching this panel; the previous terms control keeps its own order reference.
				Control control = _currentOptionTerms as Control;
				if (control != null)
				{
					_currentOptionTerms.TermsValueChanged -= _currentOptionTerms_TermsValueChanged;
					tlpOptionTerms.Controls.Remove(control);
				}
				_currentOptionTerms = newOptionTerms;
				ceOpenDeltaHedge.Visible = _currentOptionTerms.IsShowDeltaHedge;
				control = _currentOptionTerms as Control;
				_currentOptionTerms.TermsValueChanged += _currentOptionTerms_TermsValueChanged;
				_currentOptionTerms.FXOptionOrder = order;
				if (control != null)
				{
					control.Dock = DockStyle.Fill;
					tlpOptionTerms.Controls.Add(control, 0, 1);
				}

				// The host first gets "1" as a title and then, through changeCurrentTitle, the new
				// control's own title when it already holds an order.
				if(ChangeTitle != null)
				{
					ChangeTitle("1");
				}

				changeCurrentTitle();
			}

		}

		/// <summary>
		/// Reacts to edits in the terms control: title refreshes for most changes, premium
		/// recalculation for notional, pricing refresh when legs change.
		/// </summary>
		private void _currentOptionTerms_TermsValueChanged(ChangedType ct, object value)
		{
			switch (ct)
			{
				case ChangedType.PutOrCallCur:

					changeCurrentTitle();
					break;
				case ChangedType.NotionalCur:
                    // A currency change reloads quotes only for single options, then relabels the
                    // premium currency and stores it as the strike currency in every case.
                    if (order.isCombined || order.OrdType == "Risk Reversal" || order.OrdType == "Strangle" || order.OrdType == "Straddle" || order.OrdType == "Call/Put Spread" || order.OrdType== "Butterfly")
                    {
                    }
                    else
                    {
                        SetParameter(value.ToString());
                    }
					setLcPremiumAmtCurByLanguage(value.ToString());
					break;
				case ChangedType.Notional:
					// A new notional changes the premium amount, which is price times quantity for
					// single options.
					calPremiumAmount();
					changeCurrentTitle();
					break;
				case ChangedType.PutOrCall:
					changeCurrentTitle();
					break;
				case ChangedType.Strike:
					changeCurrentTitle();
					break;
				case ChangedType.Date:
					bindSpot();

					break;
				case ChangedType.Leg:
					setPricing();

					break;
			}
		}

		/// <summary>
		/// Writes the chosen pair onto the order read through the InquiryOrder getter, passes it to
		/// the terms control and, for single options, reloads the quote; nothing happens before a
		/// terms control is hosted.
		/// </summary>
		private void comboPair_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (_currentOptionTerms != null)
			{
				InquiryOrder.Symbol = comboPair.Text;
				if(order.isCombined)
				{
				   // Combined orders also get the symbol on order itself.
				   order.Symbol = comboPair.Text;
				}
				_currentOptionTerms.onPairChanged(InquiryOrder.Symbol);
				changeCurrentTitle();
				bindSpot();
				if (order.isCombined || order.OrdType == "Risk Reversal" || order.OrdType == "Strangle" || order.OrdType == "Straddle" || order.OrdType == "Call/Put Spread" || order.OrdType== "Butterfly")
				{
				}
				else
				{
					SetParameter("PairChange");
				}
			}
		}

		/// <summary>
		/// User change of side; programmatic changes return at once while temp is set. Strategies
		/// and combined orders flip legs and set the side here, single options go through
		/// SetParameter.
		/// </summary>
		private void rgBidAsk_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (temp)
			{
				return;
			}
			if (order.isCombined || order.OrdType == "Risk Reversal" || order.OrdType == "Strangle" || order.OrdType == "Straddle" || order.OrdType == "Call/Put Spread" || order.OrdType== "Butterfly")
			{
				// Either selection flips every leg, e.g. a "Buy" direction becomes "Sell" and
				// "Sell" becomes "Buy", so the legs keep their relative directions.
				if(order.isCombined)
				{
					foreach(Legs item in order.NoSides[0].Legss)
					{
						if (rgBidAsk.SelectedIndex == 0)
						{
							if(item.Direction.Contains("Buy"))
							{
								item.Direction = item.Direction.Replace("Buy", "Sell");
							}else 
							{
								item.Direction = item.Direction.Replace("Sell", "Buy");
							}
						}
						else
						{
							if(item.Direction.Contains("Sell"))
							{
								item.Direction = item.Direction.Replace("Sell", "Buy");
							}else 
							{
								item.Direction = item.Direction.Replace("Buy", "Sell");
							}
						}

					}
				}
				
				// For strategies and combined orders selection 0 means side 1 and selection 1 side
				// 2.
				if (rgBidAsk.SelectedIndex == 0)
				{
					order.NoSides[0].Side = 1;
				}
				else
				{
					order.NoSides[0].Side = 2;
				}
			}
			else
			{
				SetParameter(order.NoSides[0].LastQtyCurrency);
			}
			// Afterwards the premium amount, title, terms control direction and spot binding
			// follow the new side for every order type.
			calPremiumAmount();
			changeCurrentTitle();
			onDirectionChanged(rgBidAsk.Text);
			bindSpot();
		}

		private void onDirectionChanged(string direction)
		{
			if (_currentOptionTerms != null)
			{
				_currentOptionTerms.onDirectionChanged(direction);
			}
		}
		/// <summary>
		/// Stores a user-entered premium on the order and recalculates the premium amount; a zero
		/// premium marks an error for single options.
		/// </summary>
		private void spinPremium_EditValueChanged(object sender, System.EventArgs e)
		{
			// Errors are cleared first, even when temp makes the handler return, so a programmatic
			// write also removes an earlier zero-premium mark.
			dxErrorProvider1.ClearErrors();
			if (temp)
			{
				return;
			}
			if (_currentOptionTerms != null && _currentOptionTerms.FXOptionOrder != null)
			{
				if (spinPremium.EditValue != null)
				{
					// The price is kept as four-place text, e.g. 0.01257 is stored as "0.0126"; an
					// empty editor clears the price.
					decimal d = decimal.Parse(spinPremium.EditValue.ToString());
					order.Price = d.ToString("N4");
				}
				else
				{
					order.Price = null;
				}


			}
			calPremiumAmount();
			changeCurrentTitle();

			// During cal() and type changes the zero check is skipped so a freshly loaded zero
			// price is not marked.
			if (trigger) return;
			if(spinPremium.EditValue != null && decimal.Parse(spinPremium.EditValue.ToString()) == decimal.Zero )
			{
				if (order.isCombined || order.OrdType == "Risk Reversal" || order.OrdType == "Strangle" || order.OrdType == "Straddle" || order.OrdType == "Call/Put Spread" || order.OrdType== "Butterfly")
				{
					return;
				}
				dxErrorProvider1.SetError(spinPremium, clientError1.DisplayCaption);
			}


		}

		/// <summary>
		/// Strategies and combined orders let the terms control reload itself; single options fetch
		/// a new quote through SetParameter with the last quantity currency. The premium amount is
		/// recomputed afterwards in both cases.
		/// </summary>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			if (order != null && order.OrdType != null && (order.isCombined || order.OrdType == "Risk Reversal" || order.OrdType == "Strangle" || order.OrdType == "Straddle" || order.OrdType == "Call/Put Spread" || order.OrdType== "Butterfly"))
			{
				_currentOptionTerms.reflash();
			}
			else
			{
				if (order != null && order.NoSides != null && order.NoSides.Count > 0)
				{
					SetParameter(order.NoSides[0].LastQtyCurrency);
				}
			}
			calPremiumAmount();
		}
		/// <summary>
		/// Derives the premium amount from order.Price; nothing changes without a terms control
		/// holding an order or without a price.
		/// </summary>
		private void calPremiumAmount()
		{
			if (_currentOptionTerms != null && _currentOptionTerms.FXOptionOrder != null)
			{
				if (order.Price != null)
				{
					//1M * 1.9498 / 10000 = 194.98USD
					if(order.isCombined)
					{
						decimal price = decimal.Zero;
						if (order.NoSides[0].Legss == null) return;
						foreach (Legs leg in order.NoSides[0].Legss) 
						{
							// Each leg's notional is multiplied by the same order price and scaled
							// by 10,000, and the leg results are summed.
							price += (decimal.Parse(order.Price) * Convert.ToDecimal(leg.Notionals)) / 10000;
						}

						lcPremiumAmt.Text = string.Format("{0:N2}", price);
				        order.NoSides[0].StrikeValue = price;

					} else 
					{
						// Single options use price times OrderQty with no scaling, e.g. "0.0125"
						// and 1,000,000 give +12,500.00; a positive result gets a leading "+".
						decimal StrikeValue = decimal.Parse(order.Price) * order.NoSides[0].OrderQty;
						if (StrikeValue > decimal.Zero)
						{
							lcPremiumAmt.Text = "+" + string.Format("{0:N2}", StrikeValue);
						}
						else
						{
							lcPremiumAmt.Text = string.Format("{0:N2}", StrikeValue);
						}
				        order.NoSides[0].StrikeValue = StrikeValue;
					}
				} 
			}
		}

		/// <summary>
		/// Pricing arguments for one combined leg; the volatility is NaN, and only slashes are
		/// removed from the expiry date.
		/// </summary>
		private Ats.Foundation.Common.FxOptionPricing.Model.FxArguments getCombinePo(int key)
        {
            Ats.Foundation.Common.FxOptionPricing.Model.FxArguments ret = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();
            Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Legs leg = order.NoSides[0].Legss[key];
            ret.ExpiryDate = leg.ExpireDate.Replace("/", "");
            ret.Pair = order.Symbol;
            ret.TradeDate = System.DateTime.Now.ToString("yyyyMMdd");
            ret.Type = leg.CallPut;
			ret.DealDirection = (leg.Direction.Contains("Buy") ? DealDirection.Buy : DealDirection.Sell);
            ret.OptionType = OptionType.VanillaCombinedStock;
            ret.K = Convert.ToDouble(leg.Strike);
            ret.S = leg.spot;
            ret.V = double.NaN;
            return ret;
		}
		/// <summary>
		/// Pricing arguments for a single option: option kind from OrdType, barriers H and L for
		/// barrier and touch kinds, put/call from "P", and side 1 as buy.
		/// </summary>
		private Ats.Foundation.Common.FxOptionPricing.Model.FxArguments getPo1()
        {
            Ats.Foundation.Common.FxOptionPricing.Model.FxArguments Po = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();
			Po.ExpiryDate = order.NoSides[0].MaturityMonthYear;
            Po.Pair = order.Symbol;
            Po.TradeDate = System.DateTime.Now.ToString("yyyyMMdd");
            Po.Type = (order.NoSides[0].PutOrCall == "P" ? "Put" : "Call");
            Po.DealDirection = (order.Side == 1 ? DealDirection.Buy : DealDirection.Sell);
            if (order.OrdType == "Plain Vanilla")
            {
                Po.OptionType = OptionType.Vanilla;
            }
            else if (order.OrdType == "Knock In")
            {
                Po.OptionType = OptionType.SingleBarrierKnockInEuropean;
                Po.H = (double)(order.NoSides[0].Barrier);
            }
            else if (order.OrdType == "Reverse Knock In")
            {
                Po.OptionType = OptionType.SingleBarrierKnockInReverse;
                Po.H = (double)(order.NoSides[0].Barrier);
            }
            else if (order.OrdType == "Knock Out")
            {
                Po.OptionType = OptionType.SingleBarrierKnockOutEuropean;
                Po.H = (double)(order.NoSides[0].Barrier);
            }
            else if (order.OrdType == "Reverse Knock Out")
            {
                Po.OptionType = OptionType.SingleBarrierKnockOutReverse;
                Po.H = (double)(order.NoSides[0].Barrier);
            }
            else if (order.OrdType == "Double Knock In")
            {
				Po.OptionType = OptionType.DoubleBarrierKnockInEuropean;
				Po.H = (double)(order.NoSides[0].Barrier);
				Po.L = (double)(order.NoSides[0].BarrierDown);
            }
            else if (order.OrdType == "Double Knock Out")
            {
				Po.OptionType = OptionType.DoubleBarrierKnockOutEuropean;
				Po.H = (double)(order.NoSides[0].Barrier);
				Po.L = (double)(order.NoSides[0].BarrierDown);
            }
            else if (order.OrdType == "Knock In – Knock Out")
            {
                Po.OptionType = OptionType.KICODoubleBarrier;
				Po.H = (double)(order.NoSides[0].Barrier);
				Po.L = (double)(order.NoSides[0].BarrierDown);
            }
            else if (order.OrdType == "European Digital")
            {
                Po.OptionType = OptionType.EuropeanDigital;
                Po.H = (double)((order.NoSides[0].Barrier));
            }
            else if (order.OrdType == "Double No Touch")
            {
                Po.OptionType = OptionType.DoubleNoTouch;
                Po.H = (double)(order.NoSides[0].Barrier);
				Po.L = (double)(order.NoSides[0].BarrierDown);
            }
            else if (order.OrdType == "No Touch")
            {
                Po.OptionType = OptionType.NoTouch;
                Po.H = (double)(order.NoSides[0].Barrier);
            }
            else if (order.OrdType == "One Touch")
            {
                Po.OptionType = OptionType.OneTouch;
                Po.H = (double)(order.NoSides[0].Barrier);
            }
            else if (order.OrdType == "Risk Reversal")
            {
                Po.OptionType = OptionType.Vanilla;
            }
            else if (order.OrdType == "Call/Put Spread")
            {
                Po.OptionType = OptionType.Vanilla;
            }
            else if (order.OrdType == "Straddle")
            {
                Po.OptionType = OptionType.Vanilla;
            }
            else if (order.OrdType == "Strangle")
            {
                Po.OptionType = OptionType.Vanilla;
            }
            else if (order.OrdType == "Butterfly") 
            {
                Po.OptionType = OptionType.Vanilla;
            }
            else if( order.isCombined)
            {
                Po.OptionType = OptionType.VanillaCombinedStock;
            }


			// Strike and rebate are set only when non-zero; otherwise the FxArguments defaults
			// stay.
			if (!order.NoSides[0].StrikePrice.Equals(decimal.Zero))
            {
                Po.K = double.Parse(order.NoSides[0].StrikePrice.ToString());
            }

            // A non-zero stored spot or volatility sets S or V to NaN rather than to the stored
            // value; when they are zero the defaults stay.
            if (!order.NoSides[0].LastSpotRate.Equals(decimal.Zero))
            {
                Po.S = double.NaN;
            }
            if (!order.NoSides[0].Volatility.Equals(decimal.Zero))
            {
                Po.V = double.NaN;
            }
            if (!order.NoSides[0].BarrierRebate.Equals(decimal.Zero))
            {
                Po.Rebate = double.Parse(order.NoSides[0].BarrierRebate.ToString());
            } 

            return Po;
		}

		/// <summary>
		/// An empty greeks object passed alongside the arguments to getCCYMark.
		/// </summary>
		private Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks getGreeks()
		{
            Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks fxg = new Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks();
			return fxg;
		}

		

		/// <summary>
		/// Prices one leg with the vanilla model and stores gamma, theta, vega, volga and rho on it
		/// as text; rates and volatility are taken straight from the leg as stored.
		/// </summary>
		private Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks getGreeks(int key)
		{
			Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Legs item = order.NoSides[0].Legss[key];
            Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks fxg = new Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks();
			Ats.Foundation.Common.FxOptionPricing.Model.FxArguments arg = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();
			arg.OptionType = OptionType.Vanilla;
			arg.Type = item.CallPut;
			arg.TradeDate = System.DateTime.Now.ToString("yyyyMMdd");
			arg.ExpiryDate = item.ExpireDate.Replace("/", "").Replace("-", "");
			arg.K = Convert.ToDouble(item.Strike);
			arg.S = item.spot;
			arg.Pair = SelectPair;
			arg.rd = item.Rhod;
			arg.rf = item.Rhof;
			arg.V = item.Vol;
            IFxOptionPricing iFxOptionPricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
			fxg = iFxOptionPricing.CalAll(arg);
			item.gamma = fxg.Gamma.ToString();
			item.theta = fxg.Theta.ToString();
			item.vega = fxg.Vega.ToString();
			item.volga = fxg.Volga.ToString();
			item.rho = fxg.Rho.ToString();

			return fxg;
		}

		#region setByLanguage
		/// <summary>
		/// Stores ccy as the strike currency and updates the premium currency label only for
		/// Chinese and US English; other languages keep the old label text.
		/// </summary>
		private void setLcPremiumAmtCurByLanguage(String ccy)
		{
			order.NoSides[0].StrikeCurrency = ccy;
			switch (EnvDef.CurrentLanguageType)
			{
				case LanguageType.zh_CN:
					lcPremiumAmtCur.Text = "期权费(" + ccy + "):";
					break;
				case LanguageType.en_US:
					lcPremiumAmtCur.Text = "Premium Amt(" + ccy + "):";
					break;
			}

		}
		#endregion

		#endregion

		#region javaDone
		/// <summary>
		/// Reject on "0000" offers Withdraw and Close; Close on "0000" resets the panel through
		/// initBtn. With no subscriber nothing happens.
		/// </summary>
		private void btn2_Click(object sender, EventArgs e)
		{
			CheckResult checkRsult = null;
			switch (btn2.InquiryOrderAction)
			{
				case InquiryOrderAction.Close:
					if (Close != null)
					{
						checkRsult = Close(order);
						if (checkRsult.Code == "0000")
						{
							initBtn();
						}
					}
					break;
				case InquiryOrderAction.Reject:
					if (Reject != null)
					{
						checkRsult = Reject(order);
						if (checkRsult.Code == "0000")
						{
							setbtn1Enable(true);
							setbtn2Enable(true);
							btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
							btn2.InquiryOrderAction = InquiryOrderAction.Close;
						}
					}
					break;
			}
		}

		/// <summary>
		/// Dispatches on btn1's current action: Submit, Withdraw or Accept; other actions such as
		/// Print do nothing here.
		/// </summary>
		private void btn1_Click(object sender, EventArgs e)
		{
			CheckResult checkResult = null;
			switch (btn1.InquiryOrderAction)
			{
				case InquiryOrderAction.Submit:
					if (Submit != null)
					{
						try
						{
							if (!ValidateValues(false))
							{
								// Only single options check the premium editor for zero; a zero
								// there stops the submit with the error already shown.
								if (!(order.isCombined))
								{
									if( checkPremium()){
										return;
									}
								}
								// OrderQty2 is the quantity in the other currency: times the
								// strike when the strike currency is the pair's base, otherwise
								// divided by it, e.g. 1,000,000 at 6.5 gives 6,500,000 or about
								// 153,846.15.
								if (order.NoSides[0].StrikeCurrency == order.Symbol.Split('/')[0])
								{
									order.NoSides[0].OrderQty2 = order.NoSides[0].OrderQty * order.NoSides[0].StrikePrice;
								}
								else
								{
									order.NoSides[0].OrderQty2 = order.NoSides[0].OrderQty / order.NoSides[0].StrikePrice;
								}
								order.NoSides[0].RemainLastQty = order.NoSides[0].OrderQty;
								order.NoSides[0].RemainCalLastQty = order.NoSides[0].OrderQty2;
								// Two-leg strategies copy the whole remaining amounts onto both
								// legs, so each leg carries the full quantity.
								if (order.OrdType == "Risk Reversal" || order.OrdType == "Strangle" || order.OrdType == "Straddle" || order.OrdType == "Call/Put Spread")
								{
									if(order.NoSides[0].Legss != null)
									{
										order.NoSides[0].Legss[0].CalQty = order.NoSides[0].RemainCalLastQty;
										order.NoSides[0].Legss[1].CalQty = order.NoSides[0].RemainCalLastQty;
										order.NoSides[0].Legss[0].RemainLastQty = order.NoSides[0].RemainLastQty;
										order.NoSides[0].Legss[0].RemainCalLastQty = order.NoSides[0].RemainCalLastQty;
										order.NoSides[0].Legss[1].RemainLastQty = order.NoSides[0].RemainLastQty;
										order.NoSides[0].Legss[1].RemainCalLastQty = order.NoSides[0].RemainCalLastQty;
									}
								}
								else if(order.OrdType == "Butterfly")
								{
									if(order.NoSides[0].Legss != null)
									{
										order.NoSides[0].Legss[0].CalQty = order.NoSides[0].RemainCalLastQty / 2m;
										order.NoSides[0].Legss[1].CalQty = order.NoSides[0].RemainCalLastQty / 2m;
										order.NoSides[0].Legss[2].CalQty = order.NoSides[0].RemainCalLastQty / 2m;
										order.NoSides[0].Legss[3].CalQty = order.NoSides[0].RemainCalLastQty / 2m;
										order.NoSides[0].Legss[0].RemainLastQty = order.NoSides[0].RemainLastQty / 2m;
										order.NoSides[0].Legss[0].RemainCalLastQty = order.NoSides[0].RemainCalLastQty / 2m;
										order.NoSides[0].Legss[1].RemainLastQty = order.NoSides[0].RemainLastQty / 2m;
										order.NoSides[0].Legss[1].RemainCalLastQty = order.NoSides[0].RemainCalLastQty / 2m;
										order.NoSides[0].Legss[2].RemainLastQty = order.NoSides[0].RemainLastQty / 2m;
										order.NoSides[0].Legss[2].RemainCalLastQty = order.NoSides[0].RemainCalLastQty / 2m;
										order.NoSides[0].Legss[3].RemainLastQty = order.NoSides[0].RemainLastQty / 2m;
										order.NoSides[0].Legss[3].RemainCalLastQty = order.NoSides[0].RemainCalLastQty / 2m;

									}
								}
								order.ExecType = execType;
								checkResult = Submit(order);
								if (checkResult.Code == "0000")
								{
									SetEnable(false);
									// A change of type "N" completes on submit, so btn1 moves to
									// Print; other submits leave btn1 as Withdraw.
									if ("N".Equals(execType))
									{
										btn1.InquiryOrderAction = InquiryOrderAction.Print;
										order.Action = InquiryOrderAction.Complete;
									}
									else
									{
										btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
									}
									execType = "";
								}
							}

						}
						catch (Exception ex)
						{
							LogHelper.Error(ex);
						}
					}
					break;
				// A withdrawn order becomes editable again with Submit on btn1.
				case InquiryOrderAction.Withdraw:
					if (Withdraw != null)
					{
						checkResult = Withdraw(order);
						if (checkResult.Code == "0000")
						{
							SetEnable(true);
							btn1.InquiryOrderAction = InquiryOrderAction.Submit;
						}
					}
					break;
				// After an accepted quote both buttons stay disabled until a host callback frees
				// them.
				case InquiryOrderAction.Accept:
					if (Accept != null)
					{
						checkResult = Accept(order);
						if (checkResult.Code == "0000")
						{
							setbtn1Enable(false);
							setbtn2Enable(false);
						}
					}
					break;
			}
		}

		#endregion

		#region Load
		/// <summary>
		/// Type list first, so the terms control and title exist, then the remaining controls are
		/// bound from the order.
		/// </summary>
		private void OTakerUI_Load(object sender, EventArgs e)
		{
			setType();
			bind();
		}
		#endregion

		#region 增加打开函数
		/// <summary>
		/// Checking marks the order for delta hedging; unchecking does not reset the flag.
		/// </summary>
		private void ceOpenDeltaHedge_CheckedChanged(object sender, EventArgs e)
		{
			if(ceOpenDeltaHedge.Checked)
			{
				order.NoSides[0].IsDeltaHedge = true;
			}
		}

		#endregion

		/// <summary>
		/// Reads the newest quote through IOptionBLLService into a Pricing object; unlike the other
		/// overload Bid and Sell are not rounded, and the mid is the summed prices halved to four
		/// places when positive.
		/// </summary>
		private Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model.Pricing getMidPric(string date, string CurrencyPair)
        {
            Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model.Pricing retPrice = new Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model.Pricing();
            decimal middle = 0;
            Brivalin.Common.Price.PriceParas paras = toPric(date, CurrencyPair);
            var midPric = IOptionBLLService.GetNewPrice(paras);
            if (midPric != null)
            {
                var middleprice = midPric.NOMDEntries;
                foreach (var m in middleprice)
                {
                    LogHelper.Info(m.BySlDrc_Cd);
                    middle += m.Ofr_Prc.Value;
                    if (m.BySlDrc_Cd == "B")
                    {
                        retPrice.Bid = (double)m.Ofr_Prc.Value;
                    }
                    else if (m.BySlDrc_Cd == "S")
                    {
                        retPrice.Sell = (double)m.Ofr_Prc.Value;
                    }
                }
                if (middle > 0)
                {
                    middle = Math.Round(middle / 2, 4, MidpointRounding.AwayFromZero);
                    retPrice.MidSpot = middle;
                }

            }
            return retPrice;
        }

        /// <summary>
        /// Builds the price request from the date without slashes, the pair, fixed instrument and
        /// type values, cache use, and the user's group, role and location.
        /// </summary>
        private Brivalin.Common.Price.PriceParas toPric(string date, string CurrencyPair)
        {
            Brivalin.Common.Price.PriceParas priceParas = new Brivalin.Common.Price.PriceParas();
            priceParas.Date = date.Replace("/", "");
            priceParas.Instrument = "1";
            priceParas.Symbol = CurrencyPair;
            priceParas.IsCache = true;
            priceParas.Type = "01";
            priceParas.UserGroup = Brivalin.Common.LocalEnv.UserInfo.GroupName;
            priceParas.UserLocation = LocalParams.LOCATION_PARAM;
            priceParas.UserRole = Brivalin.Common.LocalEnv.UserInfo.RoleName;
            return priceParas;
        }

		/// <summary>
		/// Parses the spot box into LastSpotRate and passes it to the terms control, which is
		/// assumed to be hosted; the Text writes in setPricing and SetParameter change this value
		/// as well.
		/// </summary>
		private void teSpotRate_EditValueChanged(object sender, EventArgs e)
		{
			order.NoSides[0].LastSpotRate = decimal.Parse(teSpotRate.EditValue.ToString());
			_currentOptionTerms.onSpotChange(order.NoSides[0].LastSpotRate);


		}

		/// <summary>
		/// Adds a "+" in front of positive premiums for strategies and combined orders, and for
		/// single options on side 2; other values keep the editor's own text. Parse errors are
		/// logged.
		/// </summary>
		private void spinPremium_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
		{
			if (e.Value == null || string.IsNullOrEmpty(spinPremium.Properties.EditMask)) return;
			try
			{
				// The number of decimals is read from the edit mask by blanking 'n', so a mask
				// like "n4" gives 4 and the format "{0:N4}".
				decimal lnum = decimal.Parse(spinPremium.Properties.EditMask.Replace('n',' '));
				if (order != null) 
				{
                    if(order.isCombined || order.OrdType == "Risk Reversal" || order.OrdType == "Strangle" || order.OrdType == "Straddle" || order.OrdType == "Call/Put Spread" || order.OrdType== "Butterfly")
					{
						if (double.Parse(e.Value.ToString()) > 0)
						{
						
							// Group separators become spaces, e.g. 1234.5 shows as "+1 234.5000"
							// where the culture groups with commas.
							e.DisplayText = "+" + string.Format("{0:N" + lnum.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',',' ');
						}
					} else 
					{
						if (order.Side == 2)
						{
							if (double.Parse(e.Value.ToString()) > 0)
							{
								
								e.DisplayText = "+" + string.Format("{0:N" + lnum.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',',' ');
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Ats.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ex.Message, ex);
			}
		}

		#region Header
		/// <summary>
		/// Fills the type combo from the built-in lists and selects the order's type, or "Plain
		/// Vanilla" without one.
		/// </summary>
		private void setType()
		{
            List<Ats.Model.DataManager.StaticData.FxoType> listType = getListType();
            List<Ats.Model.DataManager.StaticData.FxoGroup> listGroup = getListGroup();
			// The change handler is attached before FxoTypeName is assigned, so a change event
			// raised by that assignment already reaches valuationCombox1_ValueChanaged.
			comboType.ValueChanaged += new ValuationCombox.EditValue(valuationCombox1_ValueChanaged);
			List<Ats.Model.DataManager.StaticData.FxoType> tem = new List<Ats.Model.DataManager.StaticData.FxoType>();
            foreach (Ats.Model.DataManager.StaticData.FxoType item in listType)
			{
				// "Combined" and "Combineds" are not offered, leaving 17 of the 19 types.
				if(item.FxoTypeName != "Combined" && item.FxoTypeName != "Combineds")
				{
					tem.Add(item);
				}
			}

			comboType.setUIValue(tem, listGroup);


            if (order != null && !string.IsNullOrEmpty(order.OrdType))
            {
                comboType.FxoTypeName = order.OrdType;
            }
            else
            {
                comboType.FxoTypeName = "Plain Vanilla";
            }
        }

		/// <summary>
		/// 类型改变
		/// </summary>
		/// <param name="fxoTypeName">类型名字</param>
		private void valuationCombox1_ValueChanaged(string fxoTypeName)
		{
			// Swaps in the terms control for the chosen type before anything else reads
			// _currentOptionTerms.
			setCureentOptionTerms(comboType.FxoTypeName);
            if (order.isCombined || order.OrdType == "Risk Reversal" || order.OrdType == "Strangle" || order.OrdType == "Straddle" || order.OrdType == "Call/Put Spread" || order.OrdType== "Butterfly")
            {
            }
            else
            {

                trigger = true;
                dxErrorProvider1.ClearErrors();
                // An order without a Gid gets its first spot through SetParameter("first");
                // trigger is raised around it so the zero-premium rule is not applied.
                if (string.IsNullOrEmpty(order.Gid))
                {
                    SetParameter("first");
                }
                trigger = false;
            }
		}

        /// <summary>
        /// Static list of 19 option types in display order; types with an empty group short name
        /// stand outside the three groups.
        /// </summary>
        private List<Ats.Model.DataManager.StaticData.FxoType> getListType()
		{
            List<Ats.Model.DataManager.StaticData.FxoType> retList = new List<Ats.Model.DataManager.StaticData.FxoType>();
            Ats.Model.DataManager.StaticData.FxoType FxoTypeOne = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeOne.FxoGroupShortname = "";
			FxoTypeOne.FxoTypeName = "Plain Vanilla";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeTwo = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeTwo.FxoGroupShortname = "Barrier";
			FxoTypeTwo.FxoTypeName = "Knock In";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeThree = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeThree.FxoGroupShortname = "Barrier";
			FxoTypeThree.FxoTypeName = "Knock Out";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeFour = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeFour.FxoGroupShortname = "Vanilla Strategy";
			FxoTypeFour.FxoTypeName = "Risk Reversal";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeSix = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeSix.FxoGroupShortname = "Vanilla Strategy";
			FxoTypeSix.FxoTypeName = "Strangle";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeSeven = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeSeven.FxoGroupShortname = "Vanilla Strategy";
			FxoTypeSeven.FxoTypeName = "Straddle";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeEight = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeEight.FxoGroupShortname = "Vanilla Strategy";
			FxoTypeEight.FxoTypeName = "Call/Put Spread";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeNight = new Ats.Model.DataManager.StaticData.FxoType();
            FxoTypeNight.FxoGroupShortname = "Vanilla Strategy";
            FxoTypeNight.FxoTypeName = "Butterfly";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeFive = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeFive.FxoGroupShortname = "Barrier";
			FxoTypeFive.FxoTypeName = "Reverse Knock In";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeNine = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeNine.FxoGroupShortname = "Barrier";
			FxoTypeNine.FxoTypeName = "Reverse Knock Out";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeTen = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeTen.FxoGroupShortname = "Barrier";
			FxoTypeTen.FxoTypeName = "Double Knock In";

            Ats.Model.DataManager.StaticData.FxoType FxoTyleEleven = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTyleEleven.FxoGroupShortname = "Barrier";
			FxoTyleEleven.FxoTypeName = "Double Knock Out";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeTwelve = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeTwelve.FxoGroupShortname = "Barrier";
			FxoTypeTwelve.FxoTypeName = "Knock In – Knock Out";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeThirteen = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeThirteen.FxoGroupShortname = "Touches";
			FxoTypeThirteen.FxoTypeName = "One Touch";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeFourteen = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeFourteen.FxoGroupShortname = "Touches";
			FxoTypeFourteen.FxoTypeName = "No Touch";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeFifteen = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeFifteen.FxoGroupShortname = "Touches";
			FxoTypeFifteen.FxoTypeName = "Double No Touch";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeSixtieen = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeSixtieen.FxoGroupShortname = "";
			FxoTypeSixtieen.FxoTypeName = "European Digital";

            Ats.Model.DataManager.StaticData.FxoType FxoTypeSevinteen = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeSevinteen.FxoGroupShortname = "";
			FxoTypeSevinteen.FxoTypeName = "Combined";
            
            Ats.Model.DataManager.StaticData.FxoType FxoTypeBasket = new Ats.Model.DataManager.StaticData.FxoType();
			FxoTypeBasket.FxoGroupShortname = "";
			FxoTypeBasket.FxoTypeName = "Combineds";

			retList.Add(FxoTypeOne);
			retList.Add(FxoTypeTwo);
			retList.Add(FxoTypeThree);
			retList.Add(FxoTypeFour);
			retList.Add(FxoTypeSix);
			retList.Add(FxoTypeSeven);
			retList.Add(FxoTypeEight);
			retList.Add(FxoTypeNight);
			retList.Add(FxoTypeFive);
			retList.Add(FxoTypeNine);
			retList.Add(FxoTypeTen);
			retList.Add(FxoTyleEleven);
			retList.Add(FxoTypeTwelve);
			retList.Add(FxoTypeThirteen);
			retList.Add(FxoTypeFourteen);
			retList.Add(FxoTypeFifteen);
			retList.Add(FxoTypeSixtieen);
			retList.Add(FxoTypeSevinteen);
			retList.Add(FxoTypeBasket);
			return retList;
		}

        /// <summary>
        /// The three type groups referred to by the group short names in getListType.
        /// </summary>
        private List<Ats.Model.DataManager.StaticData.FxoGroup> getListGroup()
		{
            List<Ats.Model.DataManager.StaticData.FxoGroup> retList = new List<Ats.Model.DataManager.StaticData.FxoGroup>();
            Ats.Model.DataManager.StaticData.FxoGroup groupOne = new Ats.Model.DataManager.StaticData.FxoGroup();
			groupOne.FxoGroupShortname = "Barrier";
			groupOne.FxoGroupName = "Barrier";

			Ats.Model.DataManager.StaticData.FxoGroup groupTwo = new Ats.Model.DataManager.StaticData.FxoGroup();
			groupTwo.FxoGroupShortname = "Touches";
			groupTwo.FxoGroupName = "Touches";

			Ats.Model.DataManager.StaticData.FxoGroup groupThree = new Ats.Model.DataManager.StaticData.FxoGroup();
			groupThree.FxoGroupShortname = "Vanilla Strategy";
			groupThree.FxoGroupName = "Vanilla Strategy";

			retList.Add(groupOne);
			retList.Add(groupTwo);
			retList.Add(groupThree);

			return retList;
		}

		/// <summary>
		/// Returns true and marks spinPremium when its value is zero for a single option;
		/// strategies and combined orders return false. A null edit value throws here, which
		/// btn1_Click catches and logs.
		/// </summary>
		private bool checkPremium(){
			bool flagRes = false;
			dxErrorProvider1.ClearErrors();

			if(decimal.Parse(spinPremium.EditValue.ToString()) == decimal.Zero )
			{
				if (order.isCombined || order.OrdType == "Risk Reversal" || order.OrdType == "Strangle" || order.OrdType == "Straddle" || order.OrdType == "Call/Put Spread" || order.OrdType== "Butterfly")
				{
					return false;
				}
				dxErrorProvider1.SetError(spinPremium, clientError1.DisplayCaption);
				flagRes = true;
			}
			return flagRes;
		}

        /// <summary>
        /// 刷新
        /// </summary>
        public void RefreshPrice()
        {
            // Same path as a click on the refresh button.
            btnRefresh_Click(null, null);
        }
        #endregion

        /// <summary>
        /// Flag stored for the host; nothing in this class reads it.
        /// </summary>
        public bool CanSelected
        {
            get
            {
                return canSelected;
            }
            set
            {
                canSelected = value;
            }
        }

        #region 平仓和到期操作
        /// <summary>
        /// Exercise on "0000" turns btn3 and btn4 into Print and Close but leaves both disabled
        /// until a host callback such as OnExercised enables them.
        /// </summary>
        private void btn3_Click(object sender, EventArgs e)
        {
            CheckResult ret = null;
            switch (btn3.InquiryOrderAction)
            {
                case InquiryOrderAction.Exercised:
                    if (Exercised != null)
                    {
                        ret = Exercised(order);
						if(ret.Code == "0000")
						{
							btn3.InquiryOrderAction = InquiryOrderAction.Print;
							btn4.InquiryOrderAction = InquiryOrderAction.Close;
							setbtnEnable(btn3, false);
							setbtnEnable(btn4, false);
						}
                    }
                    break;
            }
        }

        /// <summary>
        /// Expiry on "0000" behaves like exercise in btn3_Click; Close on "0000" resets the panel
        /// through initBtn.
        /// </summary>
        private void btn4_Click(object sender, EventArgs e)
        {
            CheckResult ret = null;
            switch (btn4.InquiryOrderAction)
            {
                case InquiryOrderAction.Expiry:
                    if (Expiry != null)
                    {
                        ret = Expiry(order);
						if(ret.Code == "0000")
						{
							btn3.InquiryOrderAction = InquiryOrderAction.Print;
							btn4.InquiryOrderAction = InquiryOrderAction.Close;
							setbtnEnable(btn3, false);
							setbtnEnable(btn4, false);
						}
                    }
                    break;
                case InquiryOrderAction.Close:
                    if (Close != null)
                    {
                        ret = Close(order);
                        if (ret.Code == "0000")
                        {
                            initBtn();
                        }
                    }
                    break;

            }
        }

        #endregion

		#region 自定义快捷键转换
		/// <summary>
		/// Amount shortcuts: m, k and b are swallowed and replaced by six, three or nine zeros
		/// typed through SendKeys, so typing "5m" gives 5000000.
		/// </summary>
		private void m_ctlInbAmountCur1_KeyPress(object sender, KeyPressEventArgs e)
		{



			if (e.KeyChar == 'm' || e.KeyChar == 'M')
			{
				e.Handled = true;
				SendKeys.SendWait("{0 6}");

			}
			else if (e.KeyChar == 'k' || e.KeyChar == 'K')
			{
				e.Handled = true;
				SendKeys.SendWait("{0 3}");
			}
			else if (e.KeyChar == 'b' || e.KeyChar == 'B')
			{
				e.Handled = true;
				SendKeys.SendWait("{0 9}");
			}
			// The control's own key press handling runs afterwards with the same event arguments.
			base.OnKeyPress(e);

		}
		#endregion

		private void m_ctlInbAmountCur1_EditValueChanged(object sender, EventArgs e)
		{
		}
	}


}
