/*
 * Holds one row of member fee export data as settable properties with no logic: account details
 * plus two parallel commission groups, D and W, each with a type, a value and optional bounds.
 */
using System;
using Brivalin.YG.Plugin.DataManager.Properties;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Brivalin.YG.Plugin.DataManager.MemFlowFeeManager
{
    /// <summary>
    /// 会员费导出
    /// </summary>
    internal class ExportPo
    {
        public String Name { set; get; }

        public string Bank { set; get; }

        public String Ccy { set; get; }

        public String Account { set; get; }


        public String BorderType { set; get; }

        public String DCommissionType { set; get; }

        /// <summary>
        /// The commission value is a string, unlike the decimal bounds, so nothing here parses it
        /// as a number.
        /// </summary>
        public String DCommissionValue { set; get; }

        /// <summary>
        /// Null means no bound was supplied.
        /// </summary>
        public Decimal? DMaxCommission { set; get; }

        public Decimal? DMinCommission { set; get; }

        public String WCommissionType { set; get; }

        public String WCommissionValue { set; get; }

        public Decimal? WMaxCommission { set; get; }

        public Decimal? WMinCommission { set; get; }

    }
}
