/*
 * Implements the posting-adjustment service by turning caller filters into Condition queries, or
 * passing raw dictionaries, to the DAL and cash-server objects held in its public properties. A
 * DAL response is accepted only when WebServicesHelper.CheckResult passes on its header, and its
 * body is then returned. The insert and select methods catch exceptions and return false, zero or
 * an empty list instead of throwing. ModifyPosting, BatchPosting, Get and GetAdbchoicesvalues let
 * exceptions reach the caller. The manual-posting page, count and export queries share one filter
 * set, so their rows and totals agree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.CashSvr;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.DAL.Interface.Order;
using Ats.DAL.Interface.Settlement;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Utils.Condition;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Order;
using Ats.Model.Settlement;
using Ats.Model.YG;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Data;
using Brivalin.Common.YG.SystemStatus;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.YG.Plugin.Settlement.PostingAdj
{
    public class YmStlPostingBLLService : BaseBLLService, IYmStlPostingBLLService
    {
        /// <summary>
        /// Backing field for the IYmStlPostingDALServer property. Insert reads this field directly,
        /// so the posting DAL must be assigned through that property before insert is called.
        /// </summary>
        private IYmStlPostingDALServer iymStlPostingDALServer;
        public IYmStlPostingDALServer IYmStlPostingDALServer
        {
            get
            {
                return iymStlPostingDALServer;
            }
            set
            {
                this.iymStlPostingDALServer = value;
            }
        }

        /// <summary>
        /// Handles inserts, paged reads and counts against YM_POSTING_MNU for isnert_YmPostingMnu,
        /// selectPage, selectEPage and selectCount.
        /// </summary>
        public IYmPostingMnuDALServer iYmPostingMnuDALServer { get; set; }

        public IAdbChoices iAdbChoices { get; set; }

        public IYmClientRtDALServer iYmClientRtDALServer { get; set; }

        public IYmMemberRtDALServer iYmMemberRtDALServer { get; set; }

        /// <summary>
        /// Used by ModifyPosting and BatchPosting, which hand their dictionaries to it unchanged.
        /// </summary>
        public ICashSvrDALServer iCashSvrDALServer { get; set; }

        public ISystemStatus iSystemStatus { get; set; }

        public IYmBankAccountDALServer iYmBankAccountDALServer{ get; set; }

        public IYgCurrencyDALServer iYgCurrencyDALServer { get; set; }

        /// <summary>
        /// Returns true only when the DAL call completes and CheckResult accepts the response
        /// header. A failed check or any exception yields false, including one caused by an unset
        /// DAL property, and the exception message is logged.
        /// </summary>
        public bool insert(YmStlPosting po)
        {
            bool result = false;
            try
            {
                var resp = iymStlPostingDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(resp.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return result;
        }

        /// <summary>
        /// Uses the same success rule as insert, but writes to the manual-posting store through
        /// iYmPostingMnuDALServer.
        /// </summary>
        public bool isnert_YmPostingMnu(YmPostingMnu po)
        {
            bool result = false;
            try
            {
                var resp = iYmPostingMnuDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(resp.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return result;
        }

        /* 返回分页结果集 */
        public List<YmPostingMnu> selectPage(int pageSize, int pageIndex, string startTime, string endttime, string account, string feetype)
        {
            // Stays null unless the DAL call succeeds, so the null check after the try turns every
            // failure into an empty list rather than null.
            List<YmPostingMnu> result = null;
            try
            {
                Condition condition = new Condition();
                condition.Page = true;
                condition.PageIndex = pageIndex;
                condition.PageSize = pageSize;
                condition.TableName = "YM_POSTING_MNU";

                // Rows are sorted by operate time, then by account, so rows sharing a timestamp
                // keep a fixed order across pages.
                OrderInfo orderInfo = new OrderInfo();
                orderInfo.FieldName = "OPERATE_TIME";
                orderInfo.OrderType = OrderType.Asc;

                condition.OrderInfos.Add(orderInfo);

                OrderInfo orderInfo1 = new OrderInfo();
                orderInfo1.FieldName = "ACCOUNT";
                orderInfo1.OrderType = OrderType.Asc;
                condition.OrderInfos.Add(orderInfo1);

                // The time range is applied only when both bounds are given. With only one bound
                // set, no time filter is added at all.
                if (!string.IsNullOrEmpty(startTime)&& !string.IsNullOrEmpty(endttime))
                {
                    condition.AndCondition(new ConditionInfo("OPERATE_TIME", startTime, ConditionOperator.GreatEqual));
                    condition.AndCondition(new ConditionInfo("OPERATE_TIME", endttime, ConditionOperator.LessEqual));
                }

                if (!string.IsNullOrEmpty(account))
                {
                    condition.AndCondition(new ConditionInfo("ACCOUNT", account));
                }

                if (!string.IsNullOrEmpty(feetype))
                {
                    condition.AndCondition(new ConditionInfo("FEE_TYPE", feetype));
                }

                // Rows operated by RiskMonitorSvr are excluded here, and the count and export
                // queries exclude them too.
                condition.AndCondition(new ConditionInfo("OPERATED_BY", "RiskMonitorSvr", ConditionOperator.NotEqual));

                var resp = iYmPostingMnuDALServer.SelectPage(condition);
                if (WebServicesHelper.CheckResult(resp.Header, true))
                {
                    result = resp.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }


            if (result == null)
            {
                result = new List<YmPostingMnu>();
            }

            return result;
        }

        /* 返回结果集的总数量 */
        public int selectCount(string startTime, string endTime, string account, string feeType)
        {
            var result = 0;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YM_POSTING_MNU";

                // Uses the same filters as selectPage, without paging or ordering, so the count
                // matches the rows selectPage pages through. For example, 45 rows at a page size
                // of 20 span three pages.
                if (!string.IsNullOrEmpty(startTime) && !string.IsNullOrEmpty(endTime))
                {
                    condition.AndCondition(new ConditionInfo("OPERATE_TIME", startTime, ConditionOperator.GreatEqual));
                    condition.AndCondition(new ConditionInfo("OPERATE_TIME", endTime, ConditionOperator.LessEqual));
                }
                if (!string.IsNullOrEmpty(account))
                {
                    condition.AndCondition(new ConditionInfo("ACCOUNT", account));
                }
                if (!string.IsNullOrEmpty(feeType))
                {
                    condition.AndCondition(new ConditionInfo("FEE_TYPE", feeType));
                }
                condition.AndCondition(new ConditionInfo("OPERATED_BY", "RiskMonitorSvr", ConditionOperator.NotEqual));
                var resp = iYmPostingMnuDALServer.SelectCount(condition);
                if (WebServicesHelper.CheckResult(resp.Header, true))
                {
                    // The total is read from the COUNTS entry of the body. On a failed check or an
                    // exception it stays 0, which callers cannot tell apart from no rows.
                    result = resp.Body["COUNTS"];
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return result;
        }

        public List<Adbchoicesvalues> GetAdbchoicesvalues(string key)
        {
            // There is no try/catch here, so exceptions from iAdbChoices reach the caller.
            List<Adbchoicesvalues> list = iAdbChoices.GetAdbchoicesvalues(key);
            return list;
        }

        public List<YmClientRt> select_YmClientRt(List<string> account)
        {
            List<YmClientRt> result = null;

            Condition condition = new Condition();

            condition.TableName = "YmClientRt";

            int WHEREIN_MaxCount = 1000;// 最大in值默认为1000

            // The split applies from 1000 accounts up. Below that, a single In condition is used.
            if (account != null && account.Count >= WHEREIN_MaxCount)
            {
                // Ceiling division: 2500 accounts give size 2 with remainder 500, so size becomes
                // 3.
                int size = account.Count / WHEREIN_MaxCount;
                int avg = account.Count % WHEREIN_MaxCount;

                if (avg != 0)
                {
                    size++;
                }
                for (int i = 0; i < size; i++)
                {
                    List<string> newTradeOrderNo = new List<string>();
                    // j walks the source list from i*1000 and k caps the chunk at 1000. The loop
                    // also stops at the end of the list, so the last chunk holds only the
                    // remainder, indices 2000 to 2499 in the example.
                    for (int j = i * WHEREIN_MaxCount, k = 0; j < account.Count && k < WHEREIN_MaxCount; j++, k++)
                    {
                        newTradeOrderNo.Add(account[j]);
                    }

                    // Each chunk is added with its own GroupName, "0", "1", "2" and so on, taken
                    // from the chunk index.
                    condition.AndCondition(new ConditionInfo("Account", newTradeOrderNo, ConditionOperator.In) { GroupName = i + "" });
                }
            }
            else
            {
                // A null or empty account list adds no account filter, so every row matching
                // AuditCurrent "Y" is returned.
                if (account != null && account.Count > 0)
                {
                    condition.AndCondition(new ConditionInfo("Account", account, ConditionOperator.In));
                }
            }

            // Only rows flagged AuditCurrent "Y" are returned, whatever the account list holds.
            condition.AndCondition(new ConditionInfo("AuditCurrent", "Y"));

            try
            {
                var resp = iYmClientRtDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resp.Header, true))
                {
                    result = resp.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }

            if (result == null)
            {
                result = new List<YmClientRt>();
            }

            return result;
        }

        /// <summary>
        /// Uses the same chunking and AuditCurrent rule as select_YmClientRt, applied to
        /// YmMemberRt.
        /// </summary>
        public List<YmMemberRt> select_YmMemberRt(List<string> account)
        {
            List<YmMemberRt> result = null;

            Condition condition = new Condition();

            condition.TableName = "YmMemberRt";

            int WHEREIN_MaxCount = 1000;// 最大in值默认为1000

            if (account != null && account.Count >= WHEREIN_MaxCount)
            {
                int size = account.Count / WHEREIN_MaxCount;
                int avg = account.Count % WHEREIN_MaxCount;

                if (avg != 0)
                {
                    size++;
                }
                for (int i = 0; i < size; i++)
                {
                    List<string> newTradeOrderNo = new List<string>();
                    for (int j = i * WHEREIN_MaxCount, k = 0; j < account.Count && k < WHEREIN_MaxCount; j++, k++)
                    {
                        newTradeOrderNo.Add(account[j]);
                    }

                    condition.AndCondition(new ConditionInfo("Account", newTradeOrderNo, ConditionOperator.In) { GroupName = i + "" });
                }
            }
            else
            {
                if (account != null && account.Count > 0)
                {
                    condition.AndCondition(new ConditionInfo("Account", account, ConditionOperator.In));
                }
            }

            condition.AndCondition(new ConditionInfo("AuditCurrent", "Y"));

            try
            {
                var resp = iYmMemberRtDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resp.Header, true))
                {
                    result = resp.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }

            if (result == null)
            {
                result = new List<YmMemberRt>();
            }

            return result;
        }
        
        /// <summary>
        /// Uses the same chunking but has no AuditCurrent filter. A null or empty account list
        /// therefore returns every bank account row.
        /// </summary>
        public List<YmBankAccount> select_YmBankAccount(List<string> account)
        {
            List<YmBankAccount> result = null;

            Condition condition = new Condition();

            condition.TableName = "YmBankAccount";

            int WHEREIN_MaxCount = 1000;// 最大in值默认为1000

            if (account != null && account.Count >= WHEREIN_MaxCount)
            {
                int size = account.Count / WHEREIN_MaxCount;
                int avg = account.Count % WHEREIN_MaxCount;

                if (avg != 0)
                {
                    size++;
                }
                for (int i = 0; i < size; i++)
                {
                    List<string> newTradeOrderNo = new List<string>();
                    for (int j = i * WHEREIN_MaxCount, k = 0; j < account.Count && k < WHEREIN_MaxCount; j++, k++)
                    {
                        newTradeOrderNo.Add(account[j]);
                    }

                    condition.AndCondition(new ConditionInfo("Account", newTradeOrderNo, ConditionOperator.In) { GroupName = i + "" });
                }
            }
            else
            {
                if (account != null && account.Count > 0)
                {
                    condition.AndCondition(new ConditionInfo("Account", account, ConditionOperator.In));
                }
            }

            try
            {
                var resp = iYmBankAccountDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resp.Header, true))
                {
                    result = resp.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }

            if (result == null)
            {
                result = new List<YmBankAccount>();
            }

            return result;
        }
        
        /// <summary>
        /// Forwards the dictionary unchanged. When the header check fails, the caller gets a new,
        /// empty posting rather than null.
        /// </summary>
        public posting ModifyPosting(Dictionary<string, object> dic)
        {
            posting pos = new posting();

            var resp = iCashSvrDALServer.ModifyPosting(dic);
            if (WebServicesHelper.CheckResult(resp.Header, true))
            {
                pos = resp.Body;
            }

            return pos;
        }
        
        /// <summary>
        /// Returns whatever iSystemStatus.Get() produces, null included, without checking or
        /// catching anything.
        /// </summary>
        public YmSystemStatus Get()
        {
            YmSystemStatus order = new YmSystemStatus();

            order = iSystemStatus.Get();

            return order;
        }
        
        /// <summary>
        /// Follows the ModifyPosting pattern. A failed header check yields a new, empty
        /// postingBatch, and exceptions are not caught.
        /// </summary>
        public postingBatch BatchPosting(Dictionary<string, object> dic)
        {
            postingBatch postingBatch = new postingBatch();

            var resp = iCashSvrDALServer.BatchPosting(dic);
            if (WebServicesHelper.CheckResult(resp.Header, true))
            {
                postingBatch = resp.Body;
            }

            return postingBatch;
        }

        /* 带入账号返回对应的银行账户 */
        public List<YmBankAccount> select_BankAccount(string account)
        {
            List<YmBankAccount> result = null;

            Condition condition = new Condition();

            condition.TableName = "YmBankAccount";

            // The exact-match Account filter is always added, even when account is null or empty.
            // select_YmBankAccount instead drops the filter in that case.
            condition.AndCondition(new ConditionInfo("Account", account));

            try
            {
                var resp = iYmBankAccountDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resp.Header, true))
                {
                    result = resp.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }

            if (result == null)
            {
                result = new List<YmBankAccount>();
            }

            return result;
        }

        /* 导出到excel页面，查询数据库的数据 */
        public List<YmPostingMnu> selectEPage(int pageSize, int pageIndex, string startTime, string endttime, string account, string feetype)
        {
            // Builds the same query as selectPage, so for the same page number, size and filters
            // the export gets the same rows in the same order.
            List<YmPostingMnu> result = null;
            try
            {
                Condition condition = new Condition();
                condition.Page = true;
                condition.PageIndex = pageIndex;
                condition.PageSize = pageSize;
                condition.TableName = "YM_POSTING_MNU";

                OrderInfo orderInfo = new OrderInfo();
                orderInfo.FieldName = "OPERATE_TIME";
                orderInfo.OrderType = OrderType.Asc;

                condition.OrderInfos.Add(orderInfo);

                OrderInfo orderInfo1 = new OrderInfo();
                orderInfo1.FieldName = "ACCOUNT";
                orderInfo1.OrderType = OrderType.Asc;
                condition.OrderInfos.Add(orderInfo1);

                if (!string.IsNullOrEmpty(startTime) && !string.IsNullOrEmpty(endttime))
                {
                    condition.AndCondition(new ConditionInfo("OPERATE_TIME", startTime, ConditionOperator.GreatEqual));
                    condition.AndCondition(new ConditionInfo("OPERATE_TIME", endttime, ConditionOperator.LessEqual));
                }

                if (!string.IsNullOrEmpty(account))
                {
                    condition.AndCondition(new ConditionInfo("ACCOUNT", account));
                }

                if (!string.IsNullOrEmpty(feetype))
                {
                    condition.AndCondition(new ConditionInfo("FEE_TYPE", feetype));
                }

                condition.AndCondition(new ConditionInfo("OPERATED_BY", "RiskMonitorSvr", ConditionOperator.NotEqual));

                var resp = iYmPostingMnuDALServer.SelectPage(condition);
                if (WebServicesHelper.CheckResult(resp.Header, true))
                {
                    result = resp.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }


            if (result == null)
            {
                result = new List<YmPostingMnu>();
            }

            return result;
        }

        /// <summary>
        /// Matches on both short name and the local location parameter, so the same short name
        /// under another location is not returned. A null or empty name adds no short-name
        /// filter, so every currency of the location is returned.
        /// </summary>
        public List<YgCurrency> SelectYgCurrencyName(string name)
        {
            // Starts as an empty list, but resp.Body can replace it with null, so the null check
            // after the try still matters.
            List<YgCurrency> result = new List<YgCurrency>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgCurrency";
                if (!string.IsNullOrEmpty(name))
                {
                    condition.AndCondition("Shortname", name);
                }
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM);
                var resp = iYgCurrencyDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resp.Header, true))
                {
                    result = resp.Body;
                }
            }
            catch (Exception e)
            {
                // Exceptions here are written to console output rather than through LogHelper, so
                // they do not appear alongside the other methods' logged errors.
                Console.WriteLine(e.Message);
            }

            if (result == null)
            {
                result = new List<YgCurrency>();
            }

            return result;
        }
    }

}
