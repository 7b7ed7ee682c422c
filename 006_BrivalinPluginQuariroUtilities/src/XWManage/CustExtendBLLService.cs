/*
 * Wraps a customer-extension data-access server with insert, delete, update, count and select,
 * keying single-record work by Shortname. Each call checks the response header with
 * WebServicesHelper.CheckResult and catches exceptions, logging them and returning a neutral value
 * instead of throwing. The server must be injected through the property before use, because the
 * field starts null and nothing here resolves it. Full, paged and by-name reads share the private
 * Select helper.
 */
using System;
using System.Collections.Generic;
using Ats.Foundation.Message;
using Ats.Foundation.Condition;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.XW;
using Ats.Model.XW;

namespace Brivalin.Plugin.Quariro.Utilities.XWManage
{
    /// <summary>
    /// 客户扩展信息（HR_CUSTOMER_EXTEND，按公司编码 Shortname）的服务，失败时记日志并返回 false、空表、0 或 null。
    /// </summary>
    public class CustExtendBLLService : BaseBLLService, ICustExtendBLLService
    {
        private IHrCustomerExtendDALServer ihrCustomerExtendDALServer = null;
        public IHrCustomerExtendDALServer IHrCustomerExtendDALServer
        {
            get { return ihrCustomerExtendDALServer; }
            set { ihrCustomerExtendDALServer = value; }
        }

        /// <summary>
        /// One equality filter on Shortname used by delete, update and the by-name lookup, so all
        /// three address the same rows.
        /// </summary>
        private static Condition ByShortName(string shortName)
        {
            Condition ct = new Condition();
            ct.TableName = "HR_CUSTOMER_EXTEND";
            ct.AndCondition("Shortname", shortName, ConditionOperator.Equal);
            return ct;
        }

        /// <summary>
        /// 新增
        /// </summary>
        public bool Insert_HrCustomerExtend(HrCustomerExtend po)
        {
            try
            {
                return WebServicesHelper.CheckResult(ihrCustomerExtendDALServer.Insert(po).Header, true);
            }
            catch (Exception e)
            {
                // The whole exception is logged here, while the count and select paths log only
                // its message.
                LogHelper.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool Delete_HrCustomerExtend(HrCustomerExtend po)
        {
            try
            {
                // Only po.Shortname is used; every row with that short name matches the delete
                // condition.
                return WebServicesHelper.CheckResult(ihrCustomerExtendDALServer.Delete(ByShortName(po.Shortname)).Header, true);
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 修改
        /// </summary>
        public bool Update_HrCustomerExtend(HrCustomerExtend po)
        {
            try
            {
                // The whole object is written to the rows matching its own Shortname.
                return WebServicesHelper.CheckResult(ihrCustomerExtendDALServer.Update(po, ByShortName(po.Shortname)).Header, true);
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 全查
        /// </summary>
        public List<HrCustomerExtend> SelectHrCustomerExtend()
        {
            Condition ct = new Condition();
            ct.TableName = "HR_CUSTOMER_EXTEND";
            return Select(ct, false);
        }

        /// <summary>
        /// 统计条数
        /// </summary>
        public int SelectHrCustomerExtendCount(Condition co)
        {
            try
            {
                AtsMsg<Dictionary<string, int>> msg = ihrCustomerExtendDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    // A missing "Counts" key or a null body throws, which is caught and yields 0.
                    return msg.Body["Counts"];
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return 0;
        }

        /// <summary>
        /// 分页
        /// </summary>
        public List<HrCustomerExtend> SelectHrCustomerExtendPage(Condition co)
        {
            return Select(co, true);
        }

        private List<HrCustomerExtend> Select(Condition co, bool page)
        {
            List<HrCustomerExtend> result = null;
            try
            {
                // The flag picks SelectPage or Select on the same condition.
                AtsMsg<List<HrCustomerExtend>> msg = page ? ihrCustomerExtendDALServer.SelectPage(co) : ihrCustomerExtendDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    result = msg.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            // A failed check, an exception or a null body all give an empty list, never null.
            return result ?? new List<HrCustomerExtend>();
        }

        /// <summary>
        /// 根据公司编码查询
        /// </summary>
        public HrCustomerExtend SelectHrCustomerExtendByShortName(string shortName)
        {
            // A null or empty short name returns null without any query.
            if (string.IsNullOrEmpty(shortName))
            {
                return null;
            }
            List<HrCustomerExtend> list = Select(ByShortName(shortName), false);
            // With several rows sharing the short name only the first is returned; with none the
            // result is null.
            return list.Count != 0 ? list[0] : null;
        }
    }
}
