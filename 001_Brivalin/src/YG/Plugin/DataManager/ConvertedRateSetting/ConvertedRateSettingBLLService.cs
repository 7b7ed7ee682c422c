/*
 * Wraps a data-access server for YgConvertRate records with insert, delete, update, list, count,
 * paged list, lookup-by-type and batch update operations. Each method builds a Condition (mostly
 * against the YgConvertRate table), calls the matching server method and treats the call as
 * successful only when WebServicesHelper.CheckResult accepts the reply header. Exceptions are
 * caught and logged, so callers receive false, zero, null or an empty list rather than an
 * exception. The server reference must be assigned through the property before any call; otherwise
 * the resulting null dereference is caught and turned into a failure result.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface;
using Ats.DAL.Interface.YG;
using Ats.Foundation;
using Ats.Foundation.Message;
using Ats.Foundation.Utils.Condition;
using Ats.Model.Common;
using Ats.Model.YG;
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Foundation.Condition;

namespace Brivalin.YG.Plugin.DataManager.ConvertedRateSetting
{
    public class ConvertedRateSettingBLLService : BaseBLLService, IConvertedRateSettingBLLService
    {
        /// <summary>
        /// The only state the methods share; nothing here assigns it, so it stays null until the
        /// property setter is used.
        /// </summary>
        IYgConvertRateDALServer iygConvertRateDALServer = null;

        public IYgConvertRateDALServer IYgConvertRateDALServer
        {
            get
            {
                return iygConvertRateDALServer;
            }
            set
            {
                iygConvertRateDALServer = value;
            }
        }
        /// <summary>
        /// 插入换算率
        /// </summary>
        /// <param name="po">换算率</param>
        /// <returns></returns>
        public bool Insert_YgConvertRate(YgConvertRate po)
        {
            bool isSucess = false;
            try
            {
                // The reply body is ignored; only the header decides the result.
                AtsMsg<YgConvertRate> retInfo = iygConvertRateDALServer.Insert(po);
                //如果接口返回信息正确，并且保存成功，则返回 true
                if (WebServicesHelper.CheckResult(retInfo.Header))
                {
                    isSucess = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isSucess;
        }
        /// <summary>
        /// 删除换算率对象
        /// </summary>
        /// <param name="po">换算率</param>
        /// <returns></returns>
        public bool Delete_YgConvertRate(YgConvertRate po)
        {
            bool isSucess = false;
            try
            {
                // Matches rows on ConvertType alone, so every row sharing po's ConvertType is
                // deleted, not just one record.
                Condition co = new Condition();

                co.TableName = "YgConvertRate";
                co.AndCondition("ConvertType", po.ConvertType);
                AtsMsg<YgConvertRate> retInfo = iygConvertRateDALServer.Delete(co);
                //如果接口返回信息正确，并且保存成功，则返回 true
                if (WebServicesHelper.CheckResult(retInfo.Header))
                {
                    isSucess = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isSucess;
        }
        /// <summary>
        /// 更新换算率对象
        /// </summary>
        /// <param name="po">换算率</param>
        /// <returns></returns>
        public bool Update_YgConvertRate(YgConvertRate po)
        {
            bool isSucess = false;
            try
            {
                Condition co = new Condition();
                co.TableName = "YgConvertRate";
                // The update is matched on the ConvertType carried by po.
                co.AndCondition("ConvertType", po.ConvertType);
                // Unlike Delete, po itself is passed as the new values, and the condition selects
                // which rows receive them.
                AtsMsg<YgConvertRate> retInfo = iygConvertRateDALServer.Update(po, co);
                //如果接口返回信息正确，并且保存成功，则返回 true
                if (WebServicesHelper.CheckResult(retInfo.Header))
                {
                    isSucess = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isSucess;
        }
        /// <summary>
        /// 得到一个对象实体的集合
        /// </summary>
        public List<YgConvertRate> SelectYgConvertRate()
        {
            List<YgConvertRate> list = new List<YgConvertRate>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YgConvertRate";
                // Sorts the full list by the Sorting field in ascending order; no filter is added,
                // so all rows are returned.
                OrderInfo oitemp = new OrderInfo();
                oitemp.FieldName = "Sorting";
                oitemp.OrderType = OrderType.Asc;
                co.OrderInfos.Add(oitemp);
                AtsMsg<List<YgConvertRate>> retInfo = iygConvertRateDALServer.Select(co);

                if (WebServicesHelper.CheckResult(retInfo.Header))
                {
                    list = retInfo.Body;
                }
            }
            catch (Exception ex)
            {
                // Errors here go only to the console, not to LogHelper as in the other methods.
                Console.WriteLine(ex.Message);
            }

            // Guards against a successful header with a null body, so callers always get a
            // non-null list.
            if (list == null)
            {
                list = new List<YgConvertRate>();
            }
            return list;
        }



        /// <summary>
        /// 得到一个对象实体的总数量
        /// </summary>
        public int SelectYgConvertRateCount(Condition co)
        {
            int totalCount = 0;
            try
            {
                // The caller's Condition is passed through unchanged, so it must already name the
                // table and any filters.
                AtsMsg<Dictionary<string, int>> selectRet = iygConvertRateDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(selectRet.Header))
                {
                    // A body without a "Counts" key throws KeyNotFoundException, which the catch
                    // below turns into a count of 0.
                    totalCount = selectRet.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return totalCount;
        }

        /// <summary>
        /// 分页得到一个对象实体的集合
        /// </summary>
        public List<YgConvertRate> SelectYgConvertRatePage(Condition co)
        {
            List<YgConvertRate> list = new List<YgConvertRate>();

            try
            {
                // Paging details come entirely from the caller's Condition; this method adds
                // nothing to it.
                AtsMsg<List<YgConvertRate>> AdData = iygConvertRateDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(AdData.Header))
                {
                    list = AdData.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<YgConvertRate>();
            }
            return list;
        }

        /// <summary>
        /// Looks up by ConvertType and returns the first match, or null when shortName is null or
        /// empty, nothing matches, or the call fails.
        /// </summary>
        public YgConvertRate SelectYgConvertRateByShortName(string shortName)
        {
            YgConvertRate item = null;
            List<YgConvertRate> list = new List<YgConvertRate>();

            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition co = new Condition();
                    co.TableName = "YgConvertRate";
                    co.AndCondition("ConvertType", shortName);

                    AtsMsg<List<YgConvertRate>> retInfo = iygConvertRateDALServer.Select(co);

                    if (WebServicesHelper.CheckResult(retInfo.Header))
                    {
                        list = retInfo.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }

            if (list != null && list.Count > 0)
            {
                // With several rows sharing the ConvertType, only the first one returned is used;
                // no ordering is requested.
                item = list[0];
            }

            return item;
        }

        /// <summary>
        /// Sends the whole list in one UpdateBatch call, so success or failure covers the entire
        /// batch.
        /// </summary>
        public bool UpdateYgConvertRateByConvertRate(List<YgConvertRate> list)
        {
            bool isSucess = false;
            try
            {
                Condition co = new Condition();
                co.TableName = "YgConvertRate";
                // The filter value is fixed at "M" whatever the list contains, so the batch
                // applies only to rows whose ConvertType is "M".
                co.AndCondition("ConvertType", "M");

                AtsMsg<List<YgConvertRate>> result = iygConvertRateDALServer.UpdateBatch(list, co);
                //如果接口返回信息正确，并且保存成功，则返回 true
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    isSucess = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isSucess;
        }

    }
}
