/*
 * Abstract base for deal records, holding a flat set of public fields shared by all deal kinds
 * while each subclass supplies its XML form through ToXml. CompareTo uses that XML as the deal's
 * identity: two deals compare as 0 only when their DealsObjectType matches and both ToXml strings
 * are identical, and every other case gives -1. Many string fields start as empty strings, Inf0
 * starts as "DC", and the remaining string fields start as null.
 */
using System;
using Brivalin.Quariro.Utils.Managers;
using Ats.Message;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
	/// <summary>
	/// 交易简要信息集合
	/// </summary>
	public abstract class DealsObject : IToXml, IComparable<DealsObject>
	{
		/// <summary>
		/// CompareTo checks this first, so deals of different types never match even when their XML
		/// is the same.
		/// </summary>
		public DealsObjectEnum DealsObjectType;
		public int? DealsId;
		public string DealStatus;
		public string InputMode;
		public string TradeDate;
		public string TypeOfEvent;
		public string BlockNumber;
		public string Comments;
		public string OriginalId;
		public string DownloadKey;
		public string Folder;
		public string BatchFlag;
		public string TypeOfInstr;
		public string Customer;
		public string Allocation;
		public int? CompoundProducts_Id_From;
		public string Purpose;
		public string CaptureDate;
		public string ExpireDate;
		public string PremiumDate;
		public DateTime? LastModifDate;
		public string TimeStamp;
		public string Codifier;
		public string User_Name;
		public string User_Last;
		public string Location;
		public string AtsGroup_ShortName;
		public decimal? Val0;
		public decimal? Val1;
		public decimal? Val2;
		public decimal? Val3;
		public decimal? Val4;
		public decimal? Val5;
		/// <summary>
		/// Unlike the nullable Val0 to Val5 amounts, GroupNumber is a plain decimal and reads 0
		/// until assigned.
		/// </summary>
		public decimal GroupNumber;
		public string BranchName;
		public decimal? Price;
		public decimal? Quantity;
		public string Side;
		public string TraderShortname;
		public decimal? DealAmount;
		public decimal? RebatefeeAmount;
		public decimal? BrokerfeeAmount;
		public string FuturesCodeShortname;
		public string Market;
		public string Product;
		public string PricingType;
		public decimal? Strike;
		public decimal? PremiumAmount1;
		public decimal? PremiumAmount2;
		public decimal? NotionalAmount1;
		public string DeliverDate;
		public string OptionType;
		public string ExerciceType;
		public int? OptionId;
		public string DownloadKeyFuture;
		public string Masteroptiontype;
		public decimal? Barrier;
		public decimal? BarrierDown;
		public string BarrierKiKo;
		public decimal? Rebate;
		public decimal? RebateDown;
		public string BeginDate;
		public string EndDate;
		public string OpenClose;

		/// <summary>
		/// CompareTo relies on this output, so any field a subclass leaves out of its XML is
		/// ignored when two deals are matched.
		/// </summary>
		public abstract string ToXml();

		public string Tag7
		{
			get
			{
				return m_tag7;
			}
			set
			{
				m_tag7 = value;
			}
		}



		public string Currency
		{
			get { return _currency; }
			set { _currency = value; }
		}

		/// <summary>
		/// 关联到期平仓交易编号
		/// </summary>
		public string CloseId { get; set; }

		public string Tradingmode
		{
			get { return _tradingmode; }
			set { _tradingmode = value; }
		}

		public string Inf0
		{
			get { return m_inf0; }
			set { m_inf0 = value; }
		}

		public bool isInternal = false;
		public string DataSource = "";

		public string Tag1 = "";

		public string Tag4 = "";

		public string Tag5 = "";
		public string Tag6 = "";

		public string Netschema = "";

		public string Settlementmethod = "";

		public string Settlementcenter = "";
		private string m_tag7 = "";
		private string _currency = "";
		public string Inf1 = "";
		public string Inf2 = "";
		public string Inf3 = "";
		public string Inf4 = "";
		public string Relegation = "";

		public bool isCheckValueDate = false;
		public bool isCheckMaturityDate = false;

		/// <summary>
		/// Inf0 reads "DC" until set, while Inf1 to Inf4 start empty.
		/// </summary>
		private string m_inf0 = "DC";

		/// <summary>
		/// Works as a match test rather than an ordering, since it never returns a positive value.
		/// For example, two deals of the same type whose ToXml both return the same string give 0,
		/// while that same XML under different types gives -1.
		/// </summary>
		public int CompareTo(DealsObject other)
		{
			if (other.DealsObjectType == this.DealsObjectType)
			{
				// Both deals are serialised on every call, so each comparison costs two ToXml
				// runs.
				if (other.ToXml() == this.ToXml())
				{
					return 0;
				}
			}
			return -1;
		}
		private string _tradingmode = string.Empty;

		protected DealsObject()
		{
		}

	}
}
