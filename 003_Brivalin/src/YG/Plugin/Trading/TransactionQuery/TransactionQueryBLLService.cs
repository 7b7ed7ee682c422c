/*
 * Query layer for the trading transaction screens: each public method builds a Condition that
 * names a table and any filters, passes it to one of the DAL server properties, and reads the
 * response Body only when WebServicesHelper.CheckResult accepts its Header. The DAL servers and
 * lookup helpers are supplied through property setters and shared by every method, so they have to
 * be set before any query runs. Apart from readFile, failures are caught and logged or written to
 * the console. On failure the list methods return an empty list, the count returns 0 and
 * single-item lookups return null. Rows from the paged position-detail query are also passed one
 * by one through DealConvertUtil.LoadSetQuotation, using a quotation from IYGPair.
 */
using Ats.Model.Common;
using Ats.Model.YG;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Brivalin.YG.Plugin.Trading.Utils;
using Ats.Foundation.Condition;
using Ats.Foundation.Utils.Condition;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Ats.Model.Order;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common.YG.BaseData;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.Model;
using Brivalin.UI;
using Brivalin.Frame.Utils;

namespace Brivalin.YG.Plugin.Trading.TransactionQuery
{
    public class TransactionQueryBLLService : BaseBLLService, ITransactionQueryBLLService
    {
        /// <summary>
        /// Position-detail DAL server behind the list, count, page, single-row, PDF and file-read
        /// queries. It is only assigned through the property below, so it stays null until a caller
        /// sets it.
        /// </summary>
        private Ats.DAL.Interface.YG.IYgPositiondetailViewDALServer iygPositiondetailViewDALServer;
        public Ats.DAL.Interface.YG.IYgPositiondetailViewDALServer IYgPositiondetailViewDALServer
        {
            get
            {
                return iygPositiondetailViewDALServer;
            }
            set
            {
                iygPositiondetailViewDALServer = value;
            }
        }


        private Ats.DAL.Interface.YG.IYgCurrencyDALServer iygCurrencyDALSercer;

        public Ats.DAL.Interface.YG.IYgCurrencyDALServer IYgCurrencyDALServer
        {
            get
            {
                return iygCurrencyDALSercer;
            }
            set
            {
                iygCurrencyDALSercer = value;
            }
        }

        private Ats.DAL.Interface.YG.IYgAccountDALServer iYgAccountDALServer;
        public Ats.DAL.Interface.YG.IYgAccountDALServer IYgAccountDALServer
        {
            get
            {
                return iYgAccountDALServer;
            }
            set
            {
                iYgAccountDALServer = value;
            }
        }

        private Ats.DAL.Interface.YG.IYgDealDALServer iYgDealDALServer;
        public Ats.DAL.Interface.YG.IYgDealDALServer IYgDealDALServer
        {
            get
            {
                return iYgDealDALServer;
            }
            set
            {
                iYgDealDALServer = value;
            }
        }


        private Brivalin.Common.Data.IAdbChoices iAdbChoices;
        public Brivalin.Common.Data.IAdbChoices IAdbChoices
        {
            get
            {
                return iAdbChoices;
            }
            set
            {
                iAdbChoices = value;
            }
        }


        private Brivalin.Common.YG.BaseData.IYGPair iYGPair;

        public IYGPair IYGPair { get => iYGPair; set => iYGPair = value; }
        public Ats.DAL.Interface.DataManager.StaticData.IYmClientDALServer IYmClientDALServer { get; set; }
        public Ats.DAL.Interface.Order.IYmAccountDALServer iYmAccountDALServer { get; set; }
        public Ats.DAL.Interface.StaticData.IATSGroupDALServer IATSGroupDALServer { get; set; }



        /// <summary>
        /// Loads every YgPositiondetailView row with no filter or paging. A rejected header or a
        /// caught exception leaves the initial empty list, and a null Body is also replaced by an
        /// empty list.
        /// </summary>
        public List<YgPositiondetailView> SelectYgPositiondetailView()
        {
            var ReList = new List<YgPositiondetailView>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgPositiondetailView";
                var dealdata = iygPositiondetailViewDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(dealdata.Header))
                {
                    ReList = dealdata.Body;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (ReList == null)
            {
                ReList = new List<YgPositiondetailView>();
            }
            return ReList;
        }


        /// <summary>
        /// Reads the row count for the caller's condition from the response dictionary under
        /// "Counts", or under "COUNTS" if the first key is absent. It stays 0 when neither key
        /// exists, the header check fails or the call throws.
        /// </summary>
        public int SelectYgPositiondetailViewCount(Condition co)
        {
            var ReCount = 0;
            try
            {
                var count = iygPositiondetailViewDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(count.Header))
                {
                    if (count.Body.ContainsKey("Counts"))
                    {
                        ReCount = count.Body["Counts"];
                    }
                    else if (count.Body.ContainsKey("COUNTS"))
                    {
                        ReCount = count.Body["COUNTS"];
                    }
                }
            }
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e.Message);
            }
            return ReCount;
        }

        public List<YgPositiondetailView> SelectYgPositiondetailViewPage(Condition co)
        {
            var ReList = new List<YgPositiondetailView>();
            try
            {
                var info = new OrderInfo();
                info.FieldName = "Execid";
                info.OrderType = OrderType.DESC;

                // Appends a descending Execid sort to the caller's own condition. Passing the same
                // Condition object in again adds a second identical sort entry.
                co.OrderInfos.Add(info);
                var dealdata = iygPositiondetailViewDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(dealdata.Header))
                {
                    ReList = dealdata.Body;
                }
            }
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e.Message);
            }
            if (ReList == null)
            {
                ReList = new List<YgPositiondetailView>();
            }
            // The quotation step runs outside the try block, so an exception from IYGPair or
            // LoadSetQuotation reaches the caller, and an empty page skips it. The output keeps
            // the page order and holds one LoadSetQuotation result per row.
            var LoadDealPriceMargin = new List<YgPositiondetailView>();
            foreach (var item in ReList)
            {
                LoadDealPriceMargin.Add(DealConvertUtil.LoadSetQuotation(item, getQuotation(item.Symbol)));
            }
            return LoadDealPriceMargin;
        }

        private int getQuotation(string symbol)
        {
            return IYGPair.GetQuotation(symbol);
        }

        /// <summary>
        /// The argument is matched against Execid by equality. Null or empty input skips the query
        /// and returns null, and when several rows match only the first is returned.
        /// </summary>
        public YgPositiondetailView SelectYgPositiondetailViewByShortName(string shortName)
        {
            YgPositiondetailView ygPositiondetail = null;
            var ReList = new List<YgPositiondetailView>();
            try
            {
                if (!string.IsNullOrEmpty(shortName))
                {
                    Condition condition = new Condition();
                    condition.TableName = "YgPositiondetailView";
                    condition.AndCondition("Execid", (object)shortName, Ats.Foundation.Condition.ConditionOperator.Equals);
                    var dealdata = iygPositiondetailViewDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(dealdata.Header))
                    {
                        ReList = dealdata.Body;
                    }
                }
            }
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e.Message);
            }
            if (ReList != null && ReList.Count > 0)
            {
                ygPositiondetail = ReList[0];
            }
            return ygPositiondetail;
        }

        /// <summary>
        /// Passes the key straight to IAdbChoices.GetAdbchoicesvalues and turns a null result or a
        /// caught exception into an empty list.
        /// </summary>
        public List<Adbchoicesvalues> getsomethings(string param)
        {
            var ReList = new List<Adbchoicesvalues>();

            try
            {
                ReList = IAdbChoices.GetAdbchoicesvalues(param);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (ReList == null)
            {
                ReList = new List<Adbchoicesvalues>();
            }
            return ReList;
        }

        public List<YmClient> SelectYmClientName(string name)
        {
            var ReList = new List<YmClient>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmClient";
                // The name is wrapped in percent signs before it is passed with the Ong operator,
                // so "abc" becomes "%abc%" and a null name becomes "%%".
                condition.AndCondition("AccountName", (object)("%" + name + "%"), Ats.Foundation.Condition.ConditionOperator.Ong);
                var dealdata = IYmClientDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(dealdata.Header))
                {
                    ReList = dealdata.Body;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (ReList == null)
            {
                ReList = new List<YmClient>();
            }
            return ReList;
        }


        /// <summary>
        /// Reads every YgAccount row, because the condition carries only the table name.
        /// </summary>
        public List<Ats.Model.YG.YgAccount> getYgDealaccount(string name)
        {
            var ReList = new List<YgAccount>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgAccount";
                var dealdata = iYgAccountDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(dealdata.Header))
                {
                    ReList = dealdata.Body;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (ReList == null)
            {
                ReList = new List<YgAccount>();
            }
            return ReList;
        }

        /// <summary>
        /// Lists YmAccount rows whose Account equals the logged-in user's GroupName, further
        /// filtered on ParentCode, through SelectParam rather than Select. The group name is read
        /// before the try block.
        /// </summary>
        public List<YmAccount> SelectParam()
        {
            string account = LocalEnv.UserInfo.GroupName;
            List<YmAccount> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmAccount";
                // Paging is switched on with a single page of 1,000,000,000 rows at index 1, so
                // one request returns every matching row up to that size.
                condition.Page = true;
                condition.PageSize = 1000000000;
                condition.PageIndex = 1;
                condition.AndCondition(new ConditionInfo("Account", account, Ats.Foundation.Condition.ConditionOperator.Equals));
                condition.AndCondition(new ConditionInfo("ParentCode", "", Ats.Foundation.Condition.ConditionOperator.Equals));
                var res = iYmAccountDALServer.SelectParam(condition);
                if (WebServicesHelper.CheckResult(res.Header, true))
                {
                    list = res.Body;
                }
            }
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e.Message);
            }
            if (list == null)
            {
                list = new List<YmAccount>();
            }
            return list;
        }

        /// <summary>
        /// Finds the position detail whose Execid equals dealid through selectPFD and returns the
        /// string Body on success. A rejected header or a caught exception yields null.
        /// </summary>
        public string selectPDF(string dealid)
        {
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgPositiondetailView";
                condition.AndCondition("Execid", (object)dealid, Ats.Foundation.Condition.ConditionOperator.Equals);
                var dealdata = iygPositiondetailViewDALServer.selectPFD(condition);
                if (WebServicesHelper.CheckResult(dealdata.Header))
                {
                    return dealdata.Body;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return null;
        }

        /// <summary>
        /// Wraps the single url in a one-element array for the DAL call. There is no try block
        /// here, so any exception propagates to the caller.
        /// </summary>
        public byte[] readFile(string url)
        {
            return iygPositiondetailViewDALServer.readFile(new string[]{url});
        }



        /// <summary>
        /// Fetches Atsgroup rows whose grouptype is "C". On success the Body is returned as
        /// received, otherwise a new empty list is returned.
        /// </summary>
        public List<Ats.Model.ATSGroup> selectAllClientGroup()
        {
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Atsgroup";
                condition.AndCondition("grouptype", (object)"C", Ats.Foundation.Condition.ConditionOperator.Equals);
                var dealdata = IATSGroupDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(dealdata.Header))
                {
                    return dealdata.Body;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return new List<Ats.Model.ATSGroup>();
        }
    }
}
