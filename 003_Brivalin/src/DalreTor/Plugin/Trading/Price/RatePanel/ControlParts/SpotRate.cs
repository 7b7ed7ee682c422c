/*
 * Shows a live spot quote and daily statistics for one currency pair and instrument group, and
 * saves the user's volume choices. SetGrpIdAndPair and the InstrGrpId property must be set before
 * initData. initData reads the pair's decimal places, starts a background statistics load, reads
 * client modifiers, and then, on a worker thread, fetches the latest price and subscribes so
 * pushed prices reach OnPrice. Statistics from InitLH or RefreshRateStatistic are merged under
 * mutexObj, and each result goes to OnCRateEntity. End cancels the price subscription.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.DataMemory;
using Brivalin.Common.Modifier;
using Brivalin.Common.Price;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.CRateControl;
using Ats.DAL.Interface.RateIntenal;
using Ats.Foundation.Message;
using Ats.Model.Pricing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.ControlParts
{
	public class SpotRate : CRatePanel, ISubScribePrice
	{

		#region 私有属性
		/// <summary>
		/// Keeps the thread-pool InitLH call and RefreshRateStatistic from running OnRateStatistic
		/// at the same time.
		/// </summary>
		object mutexObj = new object();
		private IRateInternalDALServer IRateInternalDALServer = null;
		private IPrice IPrice = null;
		private PriceParas paras = null;
		/// <summary>
		/// Added to every raw bid and ask in OnPrice; they stay zero until initModifier has run.
		/// </summary>
		decimal bidModifier = 0;
		decimal askModifier = 0;
		string ccyPair = null;
		string instrGrpId = null;
		IRic IRic;
		#endregion
		/// <summary>
		/// Replaced by the symbol's decimal places in initData.
		/// </summary>
		int dps = 4;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Sets the base panel's display options and resolves the memory store, statistics server
		/// and key lookup from the container.
		/// </summary>
		public SpotRate()
		{
			base.CWidth = 60;
			base.CCount = 0;
			base.IsShowDefaultVolume = true;
			base.IsShowLastest = false;
			base.IsShowLimit = true;

			//手数缓存
			this.IDataMemory = SpringHelper.GetObject<IDataMemory>("IDataMemory");
			IRateInternalDALServer = SpringHelper.GetObject<IRateInternalDALServer>("IRateInternalDALServer");
			IRic = SpringHelper.GetObject<IRic>("PricingRic");
		}

		public string RateSet { get; set; }
		public string Account { get; set; }

		public void SetGrpIdAndPair(string instrGrpId, string ccypair)
		{
			this.instrGrpId = instrGrpId;
			this.ccyPair = ccypair;
		}

		private void InitLH()
		{

			// For type "01", group "G1" and symbol "USD/CNY" the key is "01.G1.USD.CNY." because
			// the tenor is null; only the first statistic returned is used.
			string key = GetKey("01", InstrGrpId, CRateEntity.SymbolCode, null);
			string ric = IRic.GetRicByKey(key);

			AtsMsg<List<RateStatistic>> msg = IRateInternalDALServer.Request(ric, InstrGrpId);
			if (null != msg && null != msg.Body && msg.Body.Count > 0)
			{
				lock (mutexObj)
				{
					OnRateStatistic(msg.Body[0]);
				}
			}
		}
		public string InstrGrpId { get; set; }

		protected override void OnVolume1Add(string volume)
		{
			// Saves the full comma-joined volume list and the newly added volume, keyed by symbol
			// code and stored per user name.
			string volumes = string.Join(",", Volumes1.ToArray());
			IDataMemory.SetData("SpotRate" + CRateEntity.SymbolCode + "Volumes1", volumes,
				LocalParams.LOCATION_PARAM, LocalEnv.UserInfo.UserName);

			IDataMemory.SetData("SpotRate" + CRateEntity.SymbolCode + "Volume1", volume,
									LocalParams.LOCATION_PARAM, LocalEnv.UserInfo.UserName);
		}

		protected override void OnVolume2Add(string volume)
		{
			string volumes = string.Join(",", Volumes2.ToArray());
			IDataMemory.SetData("SpotRate" + CRateEntity.SymbolCode + "Volumes2", volumes,
				LocalParams.LOCATION_PARAM, LocalEnv.UserInfo.UserName);

			IDataMemory.SetData("SpotRate" + CRateEntity.SymbolCode + "Volume2", volume,
									LocalParams.LOCATION_PARAM, LocalEnv.UserInfo.UserName);
		}

		protected override void OnRateClick(Side side, decimal bid, decimal ask, string volume)
		{
			base.OnRateClick(side, bid, ask, volume);
			// A zero on either side means there is no market quote, so an error box is shown and
			// nothing more happens.
			if (bid.Equals(decimal.Zero) || ask.Equals(decimal.Zero))
			{
				string message = "市场无报价，无法交易";
				MsgBox.ErrorMsgBox(this, "", message, message);
				return;
			}

			Control control = this.Parent;
			while (!(control is RatePanelGUI))
			{
				control = control.Parent;
			}

		}

		protected override void OnLimitRateClick(Side side, decimal bid, decimal bidBps,
			decimal ask, decimal askBps, string volume)
		{
			base.OnLimitRateClick(side, bid, bidBps, ask, askBps, volume);
			if (bid.Equals(decimal.Zero) || ask.Equals(decimal.Zero))
			{
				string message = "市场无报价，无法交易";
				MsgBox.ErrorMsgBox(this, "", message, message);
				return;
			}

		}

		/// <summary>
		/// Reads the group name from instrGrpIdDic using the instrGrpId field, so SetGrpIdAndPair
		/// must have been called first.
		/// </summary>
		private void initModifier()
		{
			IModifier modifierImpl = SpringHelper.GetObject<IModifier>("IModifier");

			ModifierParams modifierParams = new ModifierParams
			{
				UserName = LocalEnv.UserInfo.UserName,
				Instrument = RatePanelStaticData.instrGrpIdDic[instrGrpId].OfrGrpgNm,
				CcyPair = this.ccyPair,
				ModifierType = ModifierType.CLIENT
			};
			Modifier modifier = modifierImpl.GetModifier(modifierParams);

			this.askModifier = modifier.AskModifier;
			this.bidModifier = modifier.BidModifier;
		}

		public void initData()
		{

			var symbol = SpringHelper.GetObject<ISymbol>("PairSymbol");
			CRateEntity.Dps = symbol.GetDps(CRateEntity.SymbolCode);
			dps = CRateEntity.Dps;

			IPrice = SpringHelper.GetObject<IPrice>("PricingHandler");

			// Runs on the thread pool, so statistics may arrive before or after the first price.
			ThreadPool.QueueUserWorkItem(new WaitCallback(o =>
			{
				InitLH();
			}));

			SubscribeRate();

			initModifier();

			paras = new PriceParas
			{
				Instrument = this.InstrGrpId,
				Symbol = this.CRateEntity.SymbolCode,
				Type = "01",
				IsCache = true
			};
			if (IPrice != null)
			{
				ThreadPool.QueueUserWorkItem(new WaitCallback((o) =>
				{
					// The snapshot is applied before subscribing, so the panel shows a price even
					// if no update is pushed.
					try
					{
						OfrRate price = IPrice.GetNewPrice(paras);
						if (price != null)
						{
							OnPrice(price);
						}
						// Checked again because End may have cleared IPrice while this worker was
						// running.
						if (IPrice != null) IPrice.SubScribePrice(paras, this);
					}
					catch (Exception ex)
					{
						// Failures are only logged, so the panel stays without a price and without
						// a subscription.
						LogHelper.Warn(string.Format("SpotRate catch Exception {0} during initData", ex.Message));
					}
				})
				   );
			}
		}

		private void SubscribeRate()
		{
		}

		public void RefreshRateStatistic(object obj)
		{
			// A message whose body is not a RateStatistic is ignored.
			AtsMsg<object> atsMsg = obj as AtsMsg<object>;
			RateStatistic rate = atsMsg.Body as RateStatistic;
			if (null == rate) return;
			lock (mutexObj)
			{
				OnRateStatistic(rate);
			}
		}

		private void OnRateStatistic(RateStatistic rate)
		{
			// Statistics for other pairs are dropped.
			if (!CRateEntity.SymbolCode.Equals(rate.CCYPAIR_ENGSHTNM))
				return;
			// Copies the current quote so that only the statistic fields differ; Dps changes only
			// when DPNBT is positive.
			CRateEntity crateEntity = new CRateEntity
			{
				TradeStatus = CRateEntity.TradeStatus,
				Ask = CRateEntity.Ask,
				AskIsVaild = CRateEntity.AskIsVaild,
				Bid = CRateEntity.Bid,
				BidIsVaild = CRateEntity.BidIsVaild,
				L = CRateEntity.L,
				H = CRateEntity.H,
			};
			if (rate.DPNBT > 0) crateEntity.Dps = rate.DPNBT;
			if (null != rate.NOMDENTRIES && rate.NOMDENTRIES.Count > 0)
			{
				foreach (RateStatistic.RateMDEntrie rateMDEntrie in rate.NOMDENTRIES)
				{
					// Only "1D" entries count: sell entries supply the low and last close, buy
					// entries supply the high, and both the copy and the panel's own entity are
					// updated.
					if ("1D".Equals(rateMDEntrie.TEXT))
					{
						if ("S".Equals(rateMDEntrie.BYSLDRC_CD) && rateMDEntrie.LWST_PRC.HasValue)
						{
							crateEntity.L = rateMDEntrie.LWST_PRC.Value;
							this.CRateEntity.L = rateMDEntrie.LWST_PRC.Value;
						}
						if ("B".Equals(rateMDEntrie.BYSLDRC_CD) && rateMDEntrie.HGST_PRC.HasValue)
						{
							crateEntity.H = rateMDEntrie.HGST_PRC.Value;
							this.CRateEntity.H = rateMDEntrie.HGST_PRC.Value;
						}
						if ("S".Equals(rateMDEntrie.BYSLDRC_CD) && rateMDEntrie.CLSQT_PRC.HasValue)
						{
							crateEntity.LastClose = rateMDEntrie.CLSQT_PRC.Value;
							this.CRateEntity.LastClose = rateMDEntrie.CLSQT_PRC.Value;
						}
					}
				}
			}

			// Example: Bid 7.1000 with LastClose 7.0000 gives Chg 0.1000 and Chgp 1.428571…
			// rounded to 1.43.
			if (!crateEntity.Bid.Equals(decimal.Zero) && !crateEntity.LastClose.Equals(decimal.Zero))
			{
				crateEntity.Chg = crateEntity.Bid - crateEntity.LastClose;
				crateEntity.Chgp = decimal.Round(crateEntity.Chg / crateEntity.LastClose * 100,
					2, MidpointRounding.AwayFromZero);
			}
			// Repeats the calculation on the panel's own entity so that its stored change matches.
			if (!CRateEntity.Bid.Equals(decimal.Zero) && !CRateEntity.LastClose.Equals(decimal.Zero))
			{
				CRateEntity.Chg = CRateEntity.Bid - CRateEntity.LastClose;
				CRateEntity.Chgp = decimal.Round(CRateEntity.Chg / CRateEntity.LastClose * 100,
					2, MidpointRounding.AwayFromZero);
			}

			OnCRateEntity(crateEntity);
		}

		private string GetKey(string type, string instrument, string symbol, string tenor)
		{
			// Slashes in the symbol become dots so that the key has only dot separators.
			return string.Format("{0}.{1}.{2}.{3}", type, instrument, symbol.Replace("/", "."), tenor);
		}

		/// <summary>
		/// Sets IPrice to null, which also stops a pending initData worker from subscribing.
		/// </summary>
		public void End()
		{
			if (IPrice != null)
			{
				IPrice.UnSubScribePrice(paras, this);
				IPrice = null;
			}
		}

		#region SubScribePrice
		public void OnPrice(OfrRate price)
		{
			CRateEntity crateEntity = new CRateEntity();
			decimal pips = Convert.ToDecimal(Math.Pow(10, dps));
			// Each side starts as invalid and becomes valid only when an entry for that side
			// carries a price.
			crateEntity.TradeStatus = "N";
			crateEntity.AskIsVaild = false;
			crateEntity.BidIsVaild = false;
			if (price.Dpnbt.HasValue) crateEntity.Dps = (int)price.Dpnbt.Value;
			crateEntity.LastClose = CRateEntity.LastClose;
			if (price.NOMDEntries != null)
			{
				foreach (MDEntrie item in price.NOMDEntries)
				{
					if (item.BySlDrc_Cd == "B")
					{
						if (item.Ofr_Prc.HasValue)
						{
							crateEntity.BidIsVaild = true;
							// Example: a raw bid of 7.1000 with a bid modifier of 0.0005 is shown
							// as 7.1005.
							crateEntity.Bid = item.Ofr_Prc.Value + bidModifier;
						}
					}
					if (item.BySlDrc_Cd == "S")
					{
						if (item.Ofr_Prc.HasValue)
						{
							crateEntity.AskIsVaild = true;
							crateEntity.Ask = item.Ofr_Prc.Value + askModifier;
						}
					}

				}
				// The high is the larger of the new ask and the stored high, and the low is the
				// smaller of the new bid and the stored low.
				crateEntity.H = crateEntity.Ask > CRateEntity.H ? crateEntity.Ask : CRateEntity.H;
				crateEntity.L = crateEntity.Bid < CRateEntity.L ? crateEntity.Bid : CRateEntity.L;
				// Nothing is published when the price has no entries list.
				OnCRateEntity(crateEntity);
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only when disposing explicitly, then lets the base
			// panel release its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

	}
}
