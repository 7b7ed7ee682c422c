/*
 * Abstract forex deal that adds pair, spot, value date and brokerage fields to the base deal and
 * implements IOverView with summary properties. InitPairInfo looks up the pair's spot arrangement
 * in the DB cache and stores its quotation and points digit, which callers read through Quotation
 * and PointsDigit. Those two stay null until InitPairInfo runs with a 7 or 8 character Pair.
 * Subclasses supply the amounts, points, far margin and maturity date shown in the overview.
 */
using System;
using Brivalin.Common.Utils;
using Brivalin.Quariro.Utils.Managers;
using Brivalin.UI;
using Ats.Message;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
	public abstract class ForexDealsObject : DealsObject,IOverView
	{
        /// <summary>
        /// Internal so code in the same assembly can set these directly, bypassing InitPairInfo.
        /// </summary>
        internal decimal? m_quotation = null;
        internal decimal? m_pointsDigit = null;

		#region 基本属性


		public string IsCls;

		public string Pair;
				
		public string Currency_Split;
		
		public decimal? SpotRate;

		public decimal? SpotMargin;
		
		public string MarginSale;
		
		public decimal? ClientSpot;
				
		public string CapturedAmount;
		
		public decimal? LocalRate;
		
		public string ValueDate;

		public string ValueDateIslamic;
		
		public decimal? SplitRate;
		
		public string Pair_Split;
		
		public string Pair_Local;
		
		public int? ClearingModes_Id;
		
		public string Brokers_ShortName;
		
		public decimal? BrokerageAmount;
		
		public decimal? Brokerage_Coc;
		
		public string FwdSwapHedgeMethod;
		
		public string Currency_Brokerage;

        public decimal? Quotation
        {
            get
            {
                return m_quotation;
            }
        }
        public decimal? PointsDigit
        {
            get
            {
                return m_pointsDigit;
            }
        }

        /// <summary>
        /// Currency decimal places default to 2 for both currencies.
        /// </summary>
        internal int ccy1_nodecimal = 2;
        public int CCY1_Nodecimal
        {
            get
            {
                return ccy1_nodecimal;
            }
            set
            {
                ccy1_nodecimal = value;
            }
        }

        internal int ccy2_nodecimal = 2;

        public int CCY2_Nodecimal
        {
            get
            {
                return ccy2_nodecimal;
            }
            set
            {
                ccy2_nodecimal = value;
            }
        }

        /// <summary>
        /// If Pair is null or not 7 or 8 characters long, nothing is changed and Quotation and
        /// PointsDigit keep their earlier values.
        /// </summary>
        public void InitPairInfo()
        {

            int default_quotation = 1;
            int default_pointsDigit = 4;

            if (null != this.Pair
                && (this.Pair.Length == 7 || this.Pair.Length == 8))
            {

                // Single quotes in Pair are doubled before the name is placed inside the quoted
                // filter. The as-cast yields null when the cached result is not an ATSFeedMessage,
                // and the GetField call below then throws into the catch.
                ATSFeedMessage atsFeedMessage = DBCacheManager.Instance.GetCacheDate(CacheTables.ARRANGEMENT_SPOT, " SHORTNAME='" + this.Pair.Replace("'", "''") + "' ") as ATSFeedMessage;

                try
                {
                    // Any failure here, whether no message, no field or a failed conversion, falls
                    // back to the default of 1.
                    this.m_quotation = CommonUtils.ConvertToDecimal(atsFeedMessage.GetField("QUOTATION").GetFieldValue());
                }
                catch
                {
                    this.m_quotation = default_quotation;
                }

                try
                {
                    // Handled separately from the quotation, so one value can come from the cache
                    // while the other takes its default of 4.
                    this.m_pointsDigit = CommonUtils.ConvertToDecimal(atsFeedMessage.GetField("POINTSDIGIT").GetFieldValue());
                }
                catch
                {
                    this.m_pointsDigit = default_pointsDigit;
                }
            }
        }

		#endregion

		#region 
		public string OverView_DealId
		{
			// Both this and OverView_TypeOfEvent return an empty string whatever DealsId and
			// TypeOfEvent hold.
			get { return ""; }
		}

		public string OverView_TypeOfEvent
		{
			get { return ""; }
		}

		public string OverView_Pair
		{
			get { return this.Pair; }
		}

		public decimal OverView_SpotMargin
		{
			// A missing SpotMargin is shown as 0.
			get { return (this.SpotMargin.HasValue ? this.SpotMargin.Value : 0); }
		}

		public string OverView_Cpty
		{
			get { return this.Customer; }
		}

		public abstract decimal OverView_Amount2Cur1
		{
			get;
		}

		public abstract decimal OverView_Amount2Cur2
		{
			get;
		}

		public abstract decimal OverView_Points
		{
			get;
		} 

		public abstract decimal OverView_FarMargin
		{
			get;
		}

		public abstract string OverView_MatDate
		{
			get;
		}


		/// <summary>
		/// Starts as None until a caller sets it.
		/// </summary>
		private OverViewTypeEnum m_overViewType = OverViewTypeEnum.None;
		public OverViewTypeEnum OverViewType
		{
			get
			{
				return m_overViewType;
			}
			set
			{
				m_overViewType = value;
			}
		}
		#endregion

		protected ForexDealsObject()
		{
		}
	}
}
