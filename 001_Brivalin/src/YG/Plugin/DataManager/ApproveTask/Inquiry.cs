/*
 * Holds one fund-flow record as mutable properties, nearly all strings. OperateTime and OrderTime
 * store whatever text is set. On read, they pass any value without a slash through toDateTime and
 * write the formatted result back into the field, so later reads return it unchanged.
 */
using System;

namespace Brivalin.YG.Plugin.DataManager.ApproveTask
{
    /// <summary>
    /// 资金流水model
    /// </summary>
    public class Inquiry
    {
        private decimal? logId;
        /// <summary>
        /// 账户流水号
        /// </summary>
        public decimal? LogId
        {
            get { return logId; }
            set { logId = value; }
        }

        private string account;
        /// <summary>
        /// 账号
        /// </summary>
        public string Account
        {
            get { return account; }
            set { account = value; }
        }

        private string accountType;
        /// <summary>
        /// 账户类型
        /// </summary>
        public string AccountType
        {
            get { return accountType; }
            set { accountType = value; }
        }

        private string type;
        /// <summary>
        /// 类型
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// This is separate from OutAccountNo below because C# names are case-sensitive, so each
        /// keeps its own value.
        /// </summary>
        public string Outaccountno { get; set; }
        public string AccountSubNo { get; set; }
        public string Side { get; set; }

        public string InOut { get { return inOut; } set { inOut = value; } }
        public string OutAccountNo { get; set; }
        /// <summary>
        /// 发生额
        /// </summary>
        public string Amount { get; set; }
        /// <summary>
        /// 币种
        /// </summary>
        public string Ccy { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string Statue { get; set; }
        /// <summary>
        /// 手续费
        /// </summary>
        public string FeeAmount { get; set; }
        private string operateTime;
        /// <summary>
        /// 交易时间
        /// </summary>
        public string OperateTime
        {
            get {
                // The slash test doubles as an "already formatted" check: once toDateTime has
                // inserted slashes, later reads skip conversion. A null value stays null.
                if (operateTime != null && !operateTime.Contains("/"))
                {
                    operateTime = operateTime.Replace("/", "").Replace("-", "");
                    operateTime = toDateTime(operateTime);
                }
                return operateTime;
            }
            set { operateTime = value; }
        }

        private string orderTime;
        /// <summary>
        /// 记账时间
        /// </summary>
        public string OrderTime
        {
            get{
                // Same lazy conversion as OperateTime, caching the formatted text back in
                // orderTime.
                if (orderTime != null && !orderTime.Contains("/"))
                {
                       orderTime = orderTime.Replace("/", "").Replace("-", "");      
                    orderTime = toDateTime(orderTime);
                }
                return orderTime;
            }
            set{orderTime = value;}
        }

        private string inOut;

        private string toDateTime(string date)
        {
            string datestr = "";
            // Null, empty or shorter than seven characters yields an empty string, which the
            // getters then store.
            if (string.IsNullOrEmpty(date) || date.Length<7)
                return "";
            date = date.Replace("/", "").Replace("-", "");
            // Exactly eight characters are read as a date only, so "12345678" becomes
            // "1234/56/78".
            if (date.Length > 7 && date.Length <= 8)
                datestr = date.Insert(4, "/").Insert(7, "/");
            //时间转换 
            else if (date.Length > 14)
            {
                // For values longer than 14 characters, the last three are dropped before
                // formatting, so a 17-digit value keeps only its first 14.
                string datemiao = date.Substring(0, date.Length - 3);
                datestr = datemiao.Insert(4, "/").Insert(7, "/").Insert(10, " ").Insert(13, ":").Insert(16, ":");
            }
            else
            {
                // Remaining lengths are formatted as date and time; the 14 digits "12345678901234"
                // become "1234/56/78 90:12:34".
                datestr = date.Insert(4, "/").Insert(7, "/").Insert(10, " ").Insert(13, ":").Insert(16, ":");
            }
            return datestr;
        }
    }
}
