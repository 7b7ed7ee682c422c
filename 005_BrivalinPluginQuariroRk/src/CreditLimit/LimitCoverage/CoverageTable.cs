/*
 * Holds the descriptive string values of one coverage row and finds a row's position in a list by
 * comparing instruments. The static lookups match on the Instrument value alone, so two rows that
 * differ only in their other fields count as the same entry.
 */
namespace Brivalin.Plugin.Quariro.Rk.CreditLimit.LimitCoverage
{
    using System;
    using System.Collections.Generic;

    public class CoverageTable
    {
        private string m_Instrument;

        private string m_UserAmountFormula;

        private string m_Name;

        private string m_Type;

        private string m_IsMTM;

        private string m_DataSource;

        private string m_ValueDate;

        /// <summary>
        /// Backed by m_ValueDate; the property name and the field name differ.
        /// </summary>
        public string AtValueDate
        {
            get
            {
                return this.m_ValueDate;
            }

            set
            {
                this.m_ValueDate = value;
            }
        }

        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// 标的物
        /// </summary>
        public string Instrument
        {
            get { return m_Instrument; }
            set { m_Instrument = value; }
        }

        /// <summary>
        /// 用户额度占用
        /// </summary>
        public string UserAmountFormula
        {
            get { return m_UserAmountFormula; }
            set { m_UserAmountFormula = value; }
        }

        public string IsMTM
        {
            get { return m_IsMTM; }
            set { m_IsMTM = value; }
        }

        public string DataSource
        {
            get { return this.m_DataSource; }
            set { this.m_DataSource = value; }
        }

        /// <summary>
        /// The coverage argument must not be null, because its Instrument is read before the search
        /// starts.
        /// </summary>
        public static int IndexOf(List<CoverageTable> tableLsit, CoverageTable coverage)
        {
            return CoverageTable.IndexOf(tableLsit, coverage.Instrument);
        }

        /// <summary>
        /// Finds the first row whose Instrument is equal in a case-sensitive ordinal comparison, so
        /// a duplicate match returns the earliest one. An empty list or no match gives -1. For
        /// example, rows [null, "A", "A"] searched for "A" give 1.
        /// </summary>
        public static int IndexOf(List<CoverageTable> tableLsit, string Instrument)
        {
            int num = -1;

            foreach (CoverageTable item in tableLsit)
            {
                // Every row is counted, those with no instrument too, so the result is the list index.
                num++;

                // Rows without an instrument are skipped, so Equals is never called on null. A
                // null search value therefore never matches and returns -1.
                if (item.Instrument == null)
                {
                    continue;
                }

                if (item.Instrument.Equals(Instrument))
                {
                    return num;
                }
            }

            return -1;
        }
    }
}
