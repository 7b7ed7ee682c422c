/*
 * Holds one instrument's descriptive strings (instrument, time band, currency, pair, risk factor
 * and related codes) as a plain property bag with no logic or validation.
 */
namespace Brivalin.Plugin.Quariro.Rk.SettleLimit.LimitCoverag
{
	public class InstrumentPo
	{
		/// <summary>
		/// Unlike the other backing fields, this one has no initializer, so ID reads as null until
		/// it is assigned.
		/// </summary>
		private string id;
		public string ID
		{
			get { return id; }
			set { id = value; }
		}
		public string Instrument
		{
			get { return _Instrument; }
			set { _Instrument = value; }
		}
		/// <summary>
		/// 时段
		/// </summary>
		public string TimeBand
		{
			get { return _TimeBand; }
			set { _TimeBand = value; }
		}
		/// <summary>
		/// 币种
		/// </summary>
		public string Currency
		{
			get { return _Currency; }
			set { _Currency = value; }
		}

		public string UnTimeBand
		{
			get { return _UnTimeBand; }
			set { _UnTimeBand = value; }
		}
		
		/// <summary>
		/// 货币对
		/// </summary>
		public string Pair
		{
			get { return _Pair; }
			set { _Pair = value; }
		}

		/// <summary>
		///  RiskFactor 风险因子
		/// </summary>
		public string RiskFactor
		{
			get { return _RiskFactor; }
			set { _RiskFactor = value; }
		}
		
		/// <summary>
		/// 线性标志
		/// </summary>
		public string Linear
		{
			get { return _Linear; }
			set { _Linear = value; }
		}
		/// <summary>
		/// 期限因子
		/// </summary>
		public string EndFactor
		{
			get { return _EndFactor; }
			set { _EndFactor = value; }
		}
		
		/// <summary>
		/// 风险因子简称
		/// </summary>
		public string IrfShortName
		{
			get { return _IrfShortName; }
			set { _IrfShortName = value; }
		}

		/// <summary>
		/// Each of these fields starts as an empty string, so an unset property reads as "" rather
		/// than null; the setters do not stop a caller from storing null.
		/// </summary>
		private string _Instrument = "";
		private string _TimeBand = "";
		private string _Currency = "";
		private string _UnTimeBand = "";
		private string _Pair = "";
		private string _RiskFactor = "";
		private string _Linear = "";
		private string _EndFactor = "";
		private string _IrfShortName = "";

	}
}
