using System;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Brivalin.Common;
using Ats.DAL.Interface;

namespace Brivalin.Plugin.Quariro.Rk.CreditLimit.LimitDefinition
{
    /// <summary>
    /// 记录行
    /// </summary>
    public class Record
    {
        /// <summary>
        /// Every field except ID starts as an empty string, so a new row never yields null text,
        /// while ID stays null until assigned. Amounts, dates and flags are all kept as text, and
        /// nothing here parses or checks them.
        /// </summary>
        public string ID;

        /// <summary>
        /// 交易对方
        /// </summary>
        public string Counterparty = "";

        /// <summary>
        /// 额度编号
        /// </summary>
        public string Folder = "";
        /// <summary>
        /// 币种覆盖
        /// </summary>
        public string CurrencyCoverage = "";

        /// <summary>
        /// 币种
        /// </summary>
        public string Currency = "";

        /// <summary>
        /// 额度覆盖
        /// </summary>
        public string LimitCoverage = "";

        /// <summary>
        /// 分配金额
        /// </summary>
        public string AllocationAmount = "";

        public string User = "";

        /// <summary>
        /// 最大拒绝交易
        /// </summary>
        public string RejectDealifexceedmaximum = "";

        /// <summary>
        /// 限额性质
        /// </summary>
        public string IsFinite = "";

        /// <summary>
        /// 锁定
        /// </summary>
        public string Locked = "";

        /// <summary>
        /// 分配日期
        /// </summary>
        public string AllocationDate = "";

        /// <summary>
        /// 开始日期
        /// </summary>
        public string BeginDate = "";

        /// <summary>
        /// 结束日期
        /// </summary>
        public string EndDate = "";

        /// <summary>
        /// 对手方参考模式
        /// </summary>
        public string CptyRefmode = "";

        public string UserRefmode = "";

        /// <summary>
        /// 使用履约保证品
        /// </summary>
        public string UseCollateral = "";

        /// <summary>
        /// EMIR
        /// </summary>
        public string SpecialAttention = "";

        /// <summary>
        /// 备注
        /// </summary>
        public string NOTE = "";

        /// <summary>
        /// 所属机构
        /// </summary>
        public string Branch = "";
    }

    /// <summary>
    /// 履约保证品明细Sum
    /// </summary>
    [Serializable()]
    public class CollateralSum
    {
        #region "构造函数"

        /// <summary>
        /// XmlSerializer rebuilds objects through a public parameterless constructor, and the
        /// fields keep the defaults below until set.
        /// </summary>
        public CollateralSum()
        { }

        #endregion

        #region "属性"

        /// <summary>
        /// 客户简称
        /// </summary>
        public virtual string CustomerShortname
        {
            get
            {
                return m_CustomerShortname;
            }
            set
            {
                m_CustomerShortname = value;
            }
        }
        /// <summary>
        /// 履约保证品币种
        /// </summary>
        public virtual string Currency
        {
            get
            {
                return m_Currency;
            }
            set
            {
                m_Currency = value;
            }
        }
        /// <summary>
        /// 履约保证品市价
        /// </summary>
        public virtual decimal SumAmount
        {
            get
            {
                return m_SumAmount;
            }
            set
            {
                m_SumAmount = value;
            }
        }

        /// <summary>
        /// Null means no update date has been recorded. Unlike the other members, it has no
        /// non-null default.
        /// </summary>
        private DateTime? m_UpdateDate;
        /// <summary>
        /// 更新日期
        /// </summary>
        public virtual DateTime? UpdateDate
        {
            get { return m_UpdateDate; }
            set { m_UpdateDate = value; }
        }

        #endregion

        #region "私有变量成员"

        /// <summary>
        /// A new sum reads as "" and 0 until filled. The setters accept null and store it as given.
        /// </summary>
        private string m_CustomerShortname = "";
        private string m_Currency = "";
        private decimal m_SumAmount = 0M;
        #endregion
    }
}
