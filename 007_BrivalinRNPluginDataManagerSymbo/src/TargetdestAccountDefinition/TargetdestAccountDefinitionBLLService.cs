/*
 * Wraps five data-layer servers behind business methods for customers, trading target accounts,
 * target destinations, venues and symbols. Each method builds a Condition from a table name and
 * equality filters, calls the matching DAL server, and uses the reply only when
 * WebServicesHelper.CheckResult accepts its header. Exceptions thrown by those calls are caught
 * and logged, or written to the console, and the method returns a default instead: false, 0, null
 * or an empty list. The five DAL references are the only state. They are set through public
 * properties and must be assigned before any method is called; an unset one causes a
 * NullReferenceException that is caught, so the method returns its default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.RN;
using Ats.Model.RN;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;

namespace Brivalin.RN.Plugin.DataManager.Symbol.TargetdestAccountDefinition
{
    /// <summary>
    /// 交易目标账户配置 BLLService接口实现
    /// </summary>
    public class TargetdestAccountDefinitionBLLService : BaseBLLService, ITargetdestAccountDefinitionBLLService
    {
        #region 交易客户表  RonaCustomer
        /// <summary>
        /// 交易客户表  RonaCustomer.
        /// </summary>
        private IRonaCustomerDALServer ironaCustomerDALServer;
        /// <summary>
        /// 交易客户表  RonaCustomer 数据层接口
        /// </summary>
        public IRonaCustomerDALServer IRonaCustomerDALServer
        {
            get { return ironaCustomerDALServer; }
            // The backing field stays null until this setter runs, and every customer method below
            // then returns its default value instead of querying.
            set { ironaCustomerDALServer = value; }
        }

        /// <summary>
        /// 添加记录.
        /// </summary>
        /// <param name="po">实体</param>
        /// <returns>成功True/失败False</returns>
        public bool Insert_RonaCustomer(RonaCustomer po)
        {
            // Starting at false means any outcome other than an accepted reply reports failure,
            // whether that is a rejected header or an exception.
            bool result = false;
            try
            {
                // The entity is passed on unchanged and no Condition is built, so this method
                // checks none of po's fields itself.
                AtsMsg<RonaCustomer> msg = ironaCustomerDALServer.Insert(po);
                // Only the header decides the boolean; the body echoed back in msg is not read.
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // The whole exception goes to LogHelper here, while the query methods further down
                // log only ex.Message.
                LogHelper.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// 根据条件删除多个数据记录.
        /// </summary>
        /// <param name="po">实体</param>
        /// <returns>成功</returns>
        public bool Delete_RonaCustomer(RonaCustomer po)
        {
            bool result = false;
            try
            {
                Condition co = new Condition();
                co.TableName = "RonaCustomer";
                // Delete matches on Shortname alone, so every RonaCustomer row with that short
                // name is targeted. A null po throws inside the try and the method returns false.
                co.AndCondition("Shortname", po.Shortname, ConditionOperator.Equal);

                AtsMsg<RonaCustomer> msg = ironaCustomerDALServer.Delete(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return result;
        }
        /// <summary>
        /// 根据条件更新记录，condition为更新条件.
        /// </summary>
        /// <param name="po">更新条件实体</param>
        /// <returns>更新成功为T/失败为F</returns>
        public bool Update_RonaCustomer(RonaCustomer po)
        {
            bool result = false;
            try
            {
                Condition co = new Condition();
                co.TableName = "RonaCustomer";
                // The same single Shortname filter used by Delete picks which rows receive po's
                // values, so po.Shortname must hold the key of the existing record.
                co.AndCondition("Shortname", po.Shortname, ConditionOperator.Equal);

                AtsMsg<RonaCustomer> msg = ironaCustomerDALServer.Update(po, co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return result;
        }
        /// <summary>
        /// 查询所有记录
        /// </summary>
        public List<RonaCustomer> SelectRonaCustomer()
        {
            // Starting with an empty list gives callers a non-null result even if the call throws
            // before msg is read.
            List<RonaCustomer> result = new List<RonaCustomer>();
            try
            {
                Condition co = new Condition();
                co.TableName = "RonaCustomer";
                // This Condition has a table name but no AndCondition filters, so the select is
                // not narrowed to any column value.
                AtsMsg<List<RonaCustomer>> msg = ironaCustomerDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    // If an accepted reply carries a null Body, the check after the try turns it
                    // into an empty list.
                    result = msg.Body;
                }
            }
            catch (Exception ex)
            {
                // The exception message goes to the console through Console.WriteLine instead of
                // LogHelper, so it does not show up where the other methods log.
                Console.WriteLine(ex.Message);
            }
            if (result == null)
                result = new List<RonaCustomer>();
            return result;
        }

        /// <summary>
        /// 查询总数.
        /// </summary>
        /// <param name="co">条件</param>
        /// <returns>总数</returns>
        public int SelectRonaCustomerCount(Condition co)
        {
            // A return of 0 can mean a rejected reply, a caught exception or a true count of zero,
            // and callers cannot tell these apart.
            int result = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> msg = ironaCustomerDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    // The total is read from the "Counts" key. If the dictionary lacks that key,
                    // the indexer throws KeyNotFoundException, and a null Body throws
                    // NullReferenceException. Both are caught below and leave the result at 0.
                    result = msg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 根据条件分页查询记录.
        /// </summary> 
        public List<RonaCustomer> SelectRonaCustomerPage(Condition co)
        {
            List<RonaCustomer> result = new List<RonaCustomer>();
            try
            {
                // co is passed through unchanged. Its table name, filters and paging settings are
                // whatever the caller set on it, because this method adds nothing.
                AtsMsg<List<RonaCustomer>> msg = ironaCustomerDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    result = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (result == null)
                result = new List<RonaCustomer>();
            return result;
        }
        /// <summary>
        /// 通过客户获取交易客户
        /// </summary>
        public RonaCustomer SelectRonaCustomerByShortName(string shortName)
        {
            // null means not found. It is returned for a null or empty shortName, for a failed or
            // rejected query, and for zero matches.
            RonaCustomer result = null;
            List<RonaCustomer> lstResult = new List<RonaCustomer>();
            // Blank input skips the DAL call entirely, so no query runs for it.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "RonaCustomer";
                    condition.AndCondition("Shortname", shortName, ConditionOperator.Equal);
                    AtsMsg<List<RonaCustomer>> msg = ironaCustomerDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(msg.Header))
                    {
                        lstResult = msg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // Only the first match is returned. For example, if two rows share the short name
            // "ABC", lstResult holds two entries and the one at index 0 is returned, in whatever
            // order the DAL supplied them.
            if (lstResult != null && lstResult.Count > 0)
                result = lstResult[0];
            return result;
        }
        #endregion

        #region 交易目标账户 的数据方法
        private IRonaTargetdestAccoutDALServer ironaTargetdestAccoutDALServer;
        /// <summary>
        /// 交易目标账户 数据层接口
        /// </summary>
        public IRonaTargetdestAccoutDALServer IRonaTargetdestAccoutDALServer
        {
            get { return ironaTargetdestAccoutDALServer; }
            // As with the customer server, this reference must be assigned before the account
            // methods can do anything but return their defaults.
            set { ironaTargetdestAccoutDALServer = value; }
        }

        /// <summary>
        /// 添加记录.
        /// </summary>
        /// <param name="po">实体</param>
        /// <returns>成功True/失败False</returns>
        public bool Insert_RonaTargetdestAccout(RonaTargetdestAccout po)
        {
            bool result = false;
            try
            {
                AtsMsg<RonaTargetdestAccout> msg = ironaTargetdestAccoutDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // The full exception is logged and the caller only sees false.
                LogHelper.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// 根据条件删除多个数据记录.
        /// </summary>
        /// <param name="po">实体</param>
        /// <returns>成功</returns>
        public bool Delete_RonaTargetdestAccout(RonaTargetdestAccout po)
        {
            bool result = false;
            try
            {
                Condition co = new Condition();
                co.TableName = "RonaTargetdestAccout";
                // All three filters are ANDed, so only rows matching this exact account,
                // destination short name and customer short name are deleted.
                co.AndCondition("Accout", po.Accout, ConditionOperator.Equal);
                co.AndCondition("TargetdestShortName", po.TargetdestShortName, ConditionOperator.Equal);
                co.AndCondition("CustomerShortname", po.CustomerShortname, ConditionOperator.Equal);

                AtsMsg<RonaTargetdestAccout> msg = ironaTargetdestAccoutDALServer.Delete(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return result;
        }
        /// <summary>
        /// 根据条件更新记录，condition为更新条件.
        /// </summary>
        /// <param name="po">更新条件实体</param>
        /// <returns>更新成功为T/失败为F</returns>
        public bool Update_RonaTargetdestAccout(RonaTargetdestAccout po)
        {
            bool result = false;
            try
            {
                Condition co = new Condition();
                co.TableName = "RonaTargetdestAccout";
                co.AndCondition("Accout", po.Accout, ConditionOperator.Equal);
                // Update filters on account and customer short name only, without
                // TargetdestShortName. If account "A1" for customer "CUST" exists under
                // destinations "D1" and "D2", both rows satisfy this condition.
                co.AndCondition("CustomerShortname", po.CustomerShortname, ConditionOperator.Equal);

                AtsMsg<RonaTargetdestAccout> msg = ironaTargetdestAccoutDALServer.Update(po, co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return result;
        }
        /// <summary>
        /// 查询所有记录
        /// </summary>
        public List<RonaTargetdestAccout> SelectRonaTargetdestAccout()
        {
            List<RonaTargetdestAccout> result = new List<RonaTargetdestAccout>();
            try
            {
                Condition co = new Condition();
                co.TableName = "RonaTargetdestAccout";
                // As in SelectRonaCustomer, no column filters are added to this Condition.
                AtsMsg<List<RonaTargetdestAccout>> msg = ironaTargetdestAccoutDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    result = msg.Body;
                }
            }
            catch (Exception ex)
            {
                // Like SelectRonaCustomer, this method writes the error to the console rather than
                // to LogHelper.
                Console.WriteLine(ex.Message);
            }
            if (result == null)
                result = new List<RonaTargetdestAccout>();
            return result;
        }

        /// <summary>
        /// 查询总数.
        /// </summary>
        /// <param name="co">条件</param>
        /// <returns>总数</returns>
        public int SelectRonaTargetdestAccoutCount(Condition co)
        {
            int result = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> msg = ironaTargetdestAccoutDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    // This reads the same "Counts" key as SelectRonaCustomerCount. A missing key
                    // or a null Body ends in the catch block, with 0 returned.
                    result = msg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 根据条件分页查询记录.
        /// </summary> 
        public List<RonaTargetdestAccout> SelectRonaTargetdestAccoutPage(Condition co)
        {
            List<RonaTargetdestAccout> result = new List<RonaTargetdestAccout>();
            try
            {
                // The caller's Condition decides the table, filters and page, exactly as in
                // SelectRonaCustomerPage.
                AtsMsg<List<RonaTargetdestAccout>> msg = ironaTargetdestAccoutDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    result = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (result == null)
                result = new List<RonaTargetdestAccout>();
            return result;
        }
        /// <summary>
        /// 条件查询
        /// </summary>
        public RonaTargetdestAccout SelectRonaTargetdestAccoutByParamPO(string accountName,string dest,string customerName)
        {
            RonaTargetdestAccout result = null;
            List<RonaTargetdestAccout> lstResult = new List<RonaTargetdestAccout>();
            // All three arguments must be non-empty. If any one is null or "", the method returns
            // null without querying.
            if (!string.IsNullOrEmpty(accountName) && !string.IsNullOrEmpty(dest) && !string.IsNullOrEmpty(customerName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "RonaTargetdestAccout";
                    // These are the same three filters as Delete_RonaTargetdestAccout, so the row
                    // found here belongs to the set that delete would remove.
                    condition.AndCondition("Accout", accountName, ConditionOperator.Equal);
                    condition.AndCondition("TargetdestShortName", dest, ConditionOperator.Equal);
                    condition.AndCondition("CustomerShortname", customerName, ConditionOperator.Equal);
                    AtsMsg<List<RonaTargetdestAccout>> msg = ironaTargetdestAccoutDALServer.Select(condition);
                  
                    if (WebServicesHelper.CheckResult(msg.Header))
                    {
                        lstResult = msg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // When several rows match all three fields, only the one at index 0 is returned and
            // the rest are dropped.
            if (lstResult != null && lstResult.Count > 0)
                result = lstResult[0];
            return result;
        }
        /// <summary>
        /// 根据客户查询多个
        /// </summary>
        public List<RonaTargetdestAccout> SelectRonaTargetdestAccoutByCustomer(string customer)
        {
            // Nothing checks customer here, so a null or empty value goes straight into
            // AndCondition, unlike the two three-argument lookups.
            List<RonaTargetdestAccout> lstResult = new List<RonaTargetdestAccout>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestAccout";
                // Only the customer short name filters the rows, so accounts under every
                // destination for that customer come back together.
                condition.AndCondition("CustomerShortname", customer, ConditionOperator.Equal);
                AtsMsg<List<RonaTargetdestAccout>> msg = ironaTargetdestAccoutDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    lstResult = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // Callers always get a list. A null Body from an accepted reply is replaced with an
            // empty list.
            if (lstResult == null)
                lstResult = new List<RonaTargetdestAccout>();
            return lstResult;
        }
        /// <summary>
        /// 条件查询多个
        /// </summary>
        public List<RonaTargetdestAccout> SelectRonaTargetdestAccoutByParams(string accountName, string dest, string customerName)
        {
            List<RonaTargetdestAccout> lstResult = new List<RonaTargetdestAccout>();
            // The guard matches SelectRonaTargetdestAccoutByParamPO, but a blank argument returns
            // an empty list here instead of null.
            if (!string.IsNullOrEmpty(accountName) && !string.IsNullOrEmpty(dest) && !string.IsNullOrEmpty(customerName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "RonaTargetdestAccout";
                    condition.AndCondition("Accout", accountName, ConditionOperator.Equal);
                    condition.AndCondition("TargetdestShortName", dest, ConditionOperator.Equal);
                    condition.AndCondition("CustomerShortname", customerName, ConditionOperator.Equal);
                    AtsMsg<List<RonaTargetdestAccout>> msg = ironaTargetdestAccoutDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(msg.Header))
                    {
                        // Every matching row is kept, not just the first, so a caller can tell
                        // whether more than one row shares the three-field key by checking Count >
                        // 1.
                        lstResult = msg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // This null replacement only matters when an accepted reply carries a null Body,
            // because the list starts out empty.
            if (lstResult == null)
                lstResult = new List<RonaTargetdestAccout>();
            return lstResult;
        }
        #endregion

        #region 交易目标类型 的数据方法
        private IRonaTargetDestinationDALServer iRonaTargetDestinationDALServer;
        /// <summary>
        /// 交易目标类型 数据层接口
        /// </summary>
        public IRonaTargetDestinationDALServer IRonaTargetDestinationDALServer
        {
            get { return iRonaTargetDestinationDALServer; }
            // The destination lookup depends on this reference alone, so leaving it unset makes
            // selectRonaTargetDestination return an empty list.
            set { iRonaTargetDestinationDALServer = value; }
        }

        /// <summary>
        /// 查询交易类型所有记录
        /// </summary>
        public List<RonaTargetDestination> selectRonaTargetDestination()
        {
            List<RonaTargetDestination> result = new List<RonaTargetDestination>();
            try
            {
                Condition co = new Condition();
                co.TableName = "RonaTargetDestination";
                // With no filters on the Condition, the select is not narrowed by any column.
                AtsMsg<List<RonaTargetDestination>> msg = iRonaTargetDestinationDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    result = msg.Body;
                }
            }
            catch (Exception ex)
            {
                // As in the other unfiltered list methods, the error goes to the console and an
                // empty list is returned.
                Console.WriteLine(ex.Message);
            }
            if (result == null)
                result = new List<RonaTargetDestination>();
            return result;
        }
        #endregion

        #region 交易目标账户报价渠道关系表 的数据方法
        private IRonaTargetdestVenueDALServer iRonaTargetdestVenueDALServer;
        /// <summary>
        /// 交易目标账户报价渠道关系表  RonaTargetdestVenue 数据层接口
        /// 维护交易目标账户中可选择的报价渠道
        /// </summary>
        public IRonaTargetdestVenueDALServer IRonaTargetdestVenueDALServer
        {
            get { return iRonaTargetdestVenueDALServer; }
            // Until this is set, SelectRonaTargetdestVenueByTargetDest catches the
            // NullReferenceException and returns an empty list.
            set { iRonaTargetdestVenueDALServer = value; }
        }
        /// <summary>
        /// 查询交易目标账户报价所有记录
        /// </summary>
        public List<RonaTargetdestVenue> SelectRonaTargetdestVenueByTargetDest(string targetDest)
        {
            List<RonaTargetdestVenue> result = new List<RonaTargetdestVenue>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestVenue";
                // Rows are narrowed by destination short name only. targetDest is not checked for
                // null or empty before it reaches AndCondition.
                condition.AndCondition("TargetdestShortName", targetDest, ConditionOperator.Equal);
                AtsMsg<List<RonaTargetdestVenue>> msg = iRonaTargetdestVenueDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    // An accepted reply's Body becomes the result, and the check after the try
                    // replaces a null one.
                    result = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (result == null)
                result = new List<RonaTargetdestVenue>();
            return result;
        }
        #endregion

        #region 交易目标账户可操作交易品种 的数据方法
        private IRonaTargetdestSymbolDALServer iRonaTargetdestSymbolDALServer;
        /// <summary>
        ///交易目标类别账户报价交易品种 数据层接口 维护交易目标账户的可交易品种
        /// </summary>
        public IRonaTargetdestSymbolDALServer IRonaTargetdestSymbolDALServer
        {
            get { return iRonaTargetdestSymbolDALServer; }
            // Until this is set, SelectRonaTargetdestSymbolByTargetDest returns an empty list
            // through the caught NullReferenceException.
            set { iRonaTargetdestSymbolDALServer = value; }
        }
        /// <summary>
        /// 查询交易目标账户产品所有记录
        /// </summary>
        public List<RonaTargetdestSymbol> SelectRonaTargetdestSymbolByTargetDest(string targetDest)
        {
            List<RonaTargetdestSymbol> result = new List<RonaTargetdestSymbol>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestSymbol";
                // This follows the venue lookup, filtering RonaTargetdestSymbol by
                // TargetdestShortName alone with no check on targetDest.
                condition.AndCondition("TargetdestShortName", targetDest, ConditionOperator.Equal);
                AtsMsg<List<RonaTargetdestSymbol>> msg = iRonaTargetdestSymbolDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    result = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // An empty list comes back for a failed call, a rejected header, a null Body or no
            // matching rows, so callers cannot tell these cases apart.
            if (result == null)
                result = new List<RonaTargetdestSymbol>();
            return result;
        }
        #endregion
    }
}
