using System;
using System.Collections.Generic;


namespace Brivalin.Plugin.Quariro.Rk.SettleLimit.LimitCoverage
{
	/// <summary>
	/// Every property here has no initial value and is null until assigned.
	/// </summary>
	public class CoverageTable
	{

		/// <summary>
		/// 计算日
		/// </summary>
		public string AtValueDate
		{
			get
			{
				return m_ValueDate;
			}
			set
			{
				m_ValueDate = value;
			}
		}

		private string m_ValueDate;
		public string Type
		{
			get
			{
				return m_Type;
			}
			set
			{
				m_Type = value;
			}
		}

		private string m_Name;
		/// <summary>
		/// 名称
		/// </summary>
		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		private string m_Type;
		private string m_Instrument;
		public string Instrument
		{
			get
			{
				return m_Instrument;
			}
			set
			{
				m_Instrument = value;
			}
		}
		private string m_UserAmountFormula;
		public string UserAmountFormula
		{
			get
			{
				return m_UserAmountFormula;
			}
			set
			{
				m_UserAmountFormula = value;
			}

		}
		/// <summary>
		/// 是否进行市值剔除	
		/// </summary>
		private string m_IsMTM;
		public string IsMTM
		{
			get
			{
				return m_IsMTM;
			}
			set
			{
				m_IsMTM = value;
			}

		}

		/// <summary>
		/// 是否是表
		/// </summary>
		private string m_DataSource;
		public string DataSource
		{
			get
			{
				return m_DataSource;
			}
			set
			{
				m_DataSource = value;
			}

		}

		/// <summary>
		/// A null coverage argument throws NullReferenceException.
		/// </summary>
		public static int IndexOf(List<CoverageTable> tableLsit, CoverageTable coverage)
		{
			return IndexOf(tableLsit, coverage.Instrument);
		}
		/// <summary>
		/// Returns the list index of the first match by case-sensitive ordinal comparison. Entries
		/// with a null Instrument are counted but never match. A null Instrument argument never
		/// matches and gives -1.
		/// </summary>
		public static int IndexOf(List<CoverageTable> tableLsit, string Instrument)
		{
			int i = -1;
			foreach (CoverageTable tbl in tableLsit)
			{
				i++;
				if (tbl.Instrument == null)
				{
					continue;
				}
				if (tbl.Instrument.Equals(Instrument))
				{
					return i;
				}
			}

			return -1;
		}
	}
}
