/*
 * Holds one settlement-limit row: allocated and used amounts, plus coverage and reference fields,
 * exposed as display strings. The getters derive the usage percentage and the remaining margin
 * from the two amounts, and they write these results back into their fields. An Id of "-1" marks a
 * row without figures: its amount getters return "" and its percentage is "#DIV/0". The amount
 * getters call Id.Equals, so Id must be set before they are read. CompareTo sorts rows by usage
 * percentage, highest first, and puts rows without a percentage last.
 */
using System;
using System.Globalization;

namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.SettlementLimit.Objects
{
    [Serializable]
    public class LimitRecord : IComparable
    {
        private string m_Id;
        private string m_currencyShortname;
        private decimal m_allocatedamount;
        private decimal m_usedamount = new decimal();
        private string m_customerShortnameCoverage;
        private string m_settlementlimitcoverageSn;
        private string m_folderShortnameCoverage;
        private string m_refModeCustomer;
        private decimal m_usedLimit = new decimal();
        private decimal m_remainingMargin;
        private string m_riskDate;

        public string Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }

        public string CurrencyShortname
        {
            set { m_currencyShortname = value; }
            get
            {
                // The text getters return "" in place of null or empty values, so callers never
                // receive null from them.
                if (string.IsNullOrEmpty(m_currencyShortname))
                {
                    return "";
                }
                else return m_currencyShortname;
            }
        }

        public string CustomerShortnameCoverage
        {
            set { m_customerShortnameCoverage = value; }
            get
            {
                if (string.IsNullOrEmpty(m_customerShortnameCoverage))
                {
                    return "";
                }
                else return m_customerShortnameCoverage;
            }
        }

        public string SettlementlimitcoverageSn
        {
            set { m_settlementlimitcoverageSn = value; }
            get
            {
                if (string.IsNullOrEmpty(m_settlementlimitcoverageSn))
                {
                    return "";
                }
                else return m_settlementlimitcoverageSn;
            }
        }

        public string FolderShortnameCoverage
        {
            set { m_folderShortnameCoverage = value; }
            get
            {
                if (string.IsNullOrEmpty(m_folderShortnameCoverage))
                {
                    return "";
                }
                else return m_folderShortnameCoverage;
            }
        }

        public string RefmodeCustomer
        {
            set { m_refModeCustomer = value; }
            get
            {
                string fullValue = "";
                // Code "E" maps to the entity label and "H" to the hierarchy label. The labels are
                // simplified Chinese under the zh-CN or zh-CHS UI culture and English under any
                // other culture. Null, empty or other codes give "".
                if (CultureInfo.CurrentUICulture.Name == "zh-CN" || CultureInfo.CurrentUICulture.Name == "zh-CHS")
                {
                    if (!string.IsNullOrEmpty(m_refModeCustomer) && m_refModeCustomer.Equals("E"))
                    {
                        fullValue = "单一实体";
                    }
                    else if (!string.IsNullOrEmpty(m_refModeCustomer) && m_refModeCustomer.Equals("H"))
                    {
                        fullValue = "所有层级";
                    }
                }
                else
				{
					if (!string.IsNullOrEmpty(m_refModeCustomer) && m_refModeCustomer.Equals("E"))
					{
						fullValue = "Entity";
					}
					else if (!string.IsNullOrEmpty(m_refModeCustomer) && m_refModeCustomer.Equals("H"))
					{
						fullValue = "Hierarchy";
					}
				}
                return fullValue;
            }
        }

        public string UsedLimit
        {
            // The TryParse setters keep the previous value when the text does not parse. A
            // percentage set here is replaced the next time the getter computes one.
            set { decimal temp = decimal.Zero; if (decimal.TryParse(value, out temp)) { m_usedLimit = temp; } }
            get
            {
                // A null Id makes this call throw NullReferenceException. Rows with Id "-1" and
                // rows with zero allocation both report "#DIV/0" instead of dividing.
                if (Id.Equals("-1"))
                {
                    return "#DIV/0";
                }
                else if (m_allocatedamount.Equals(Decimal.Zero))
                {
                    return "#DIV/0";
                }
                else
                {
                    // Used 2,500 against allocated 10,000 gives 25. Math.Round on a decimal rounds
                    // midpoints to even, so 12.5 becomes 12. The result is cached in m_usedLimit
                    // for CompareTo.
                    m_usedLimit = Math.Round(m_usedamount / m_allocatedamount * 100, 0);
                    return m_usedLimit.ToString();
                }
            }
        }

        public string Usedamount
        {
            set { decimal temp = decimal.Zero; if (decimal.TryParse(value, out temp)) { m_usedamount = temp; } }
            get
            {
                if (Id.Equals("-1"))
                {
                    return "";
                }
                else
                    return string.Format("{0:N}", m_usedamount);
            }
        }

        public string Allocatedamount
        {
            set { decimal temp = decimal.Zero; if (decimal.TryParse(value, out temp)) { m_allocatedamount = temp; } }
            get
            {
                if (Id.Equals("-1"))
                {
                    return "";
                }
                else
                    return string.Format("{0:N}", m_allocatedamount);
            }
        }
        public string RemainingMargin
        {
            set
            {
                decimal temp = decimal.Zero;
                if (decimal.TryParse(value, out temp))
                {
                    m_remainingMargin = temp;
                }
            }
            get
            {
                if (Id.Equals("-1"))
                {
                    return "";
                }
                else
                {
                    // The margin is recomputed on every read, so a value given to the setter is
                    // never returned. Allocated 10,000 with used 12,000 gives -2,000, formatted
                    // under en-US as "-2,000.00".
                    m_remainingMargin = (m_allocatedamount - m_usedamount);

                    return string.Format("{0:N}", m_remainingMargin);
                }
            }
        }
        public string RiskDate
        {
            set
            {
                m_riskDate = value;
            }
            get
            {
                if (string.IsNullOrEmpty(m_riskDate))
                {
                    return "";
                }
                else return m_riskDate;
            }
        }
		#region Implementation of IComparable

		/// <summary>
		/// The argument is compared against this record, so higher usage sorts first. A null or
		/// non-LimitRecord argument, or one without a percentage while this record has one, sorts
		/// this record ahead of it.
		/// </summary>
		public int CompareTo(object obj)
		{
			LimitRecord record = obj as LimitRecord;
			if (record == null)
			{
				return -1;
			} else if(record.UsedLimit.Equals("#DIV/0")) {
				// When both records lack a percentage they compare equal.
				return this.UsedLimit.Equals("#DIV/0") ? 0 : -1;
			} else if(this.UsedLimit.Equals("#DIV/0")) {
				return 1;
			}
			// By this point the UsedLimit getters of both records have run, which refreshes each
			// m_usedLimit. Comparing the argument against this record reverses the natural order,
			// so 80 sorts ahead of 25.
			return record.m_usedLimit.CompareTo(this.m_usedLimit);
		}

		#endregion
	}	
}
