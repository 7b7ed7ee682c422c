/*
 * Wraps the data-access services for the limit-order view and the YmClient table, plus a
 * choice-value lookup, and returns plain lists or numbers to callers. Each method builds or
 * receives a Condition, calls the matching DAL service and keeps the message body only when
 * WebServicesHelper.CheckResult accepts the header. Exceptions are caught and written to the
 * console or to LogHelper. A null result becomes an empty list, so the list-returning methods
 * never hand back null. The three collaborators are assigned through properties and must be set
 * before the methods that use them are called.
 */
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Foundation.Utils.Condition;
using Ats.DAL.Interface.YG;
using Ats.Model;
using Ats.Model.YG;
using System;
using System.Collections.Generic;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;

namespace Brivalin.YG.Plugin.Trading.LimitDeal.ClientLimitOrderLog
{
    public class ClientLimitOrderLogBLLService : Brivalin.Common.Core.BaseBLLService, IClientLimitOrderLogBLLService
    {
        /// <summary>
        /// Backing field for the limit-order view DAL service, which all four view queries use.
        /// </summary>
        private Ats.DAL.Interface.YG.IYgLimitorderViewDALServer iygLimitorderViewDALServer;
        public Ats.DAL.Interface.YG.IYgLimitorderViewDALServer IYgLimitorderViewDALServer
        {
            get { return iygLimitorderViewDALServer; }
            set { iygLimitorderViewDALServer = value; }
        }

        /// <summary>
        /// Used only by getsomethings to fetch choice values.
        /// </summary>
        private Brivalin.Common.Data.IAdbChoices iAdbChoices;
        public Brivalin.Common.Data.IAdbChoices IAdbChoices
        {
            get { return iAdbChoices; }
            set { iAdbChoices = value; }
        }

        /// <summary>
        /// Used only by the two YmClient lookups.
        /// </summary>
        public IYmClientDALServer IYmClientDALServer { get; set; }

        /// <summary>
        /// Sets only the table name and adds no filter or ordering, so it returns whatever rows the
        /// DAL yields for the whole view.
        /// </summary>
        public List<YgLimitorderView> SelectYgLimitorderView()
        {
            List<YgLimitorderView> r = new List<YgLimitorderView>();
            try
            {
                Condition con = new Condition();
                con.TableName = "YgLimitorderView";

                AtsMsg<List<YgLimitorderView>> msg = iygLimitorderViewDALServer.Select(con);
                if (Brivalin.Common.WebServicesHelper.CheckResult(msg.Header, true))
                {
                    r = msg.Body;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            // The body can be null even when CheckResult passes, so a null result is replaced
            // here; callers always get a list.
            if (r == null)
            {
                r = new List<YgLimitorderView>();
            }
            return r;
        }

        /// <summary>
        /// Returns 0 when CheckResult rejects the header, when an exception is thrown, or when the
        /// body has neither key.
        /// </summary>
        public int SelectYgLimitorderViewCount(Condition co)
        {
            int count = 0;

            try
            {
                AtsMsg<Dictionary<string, int>> msg = iygLimitorderViewDALServer.SelectCount(co);
                if (Brivalin.Common.WebServicesHelper.CheckResult(msg.Header, true))
                {
                    // The count key is looked up first as "Counts" and then as "COUNTS". For
                    // example, a body of {"COUNTS": 42} returns 42.
                    if (msg.Body.ContainsKey("Counts") == true)
                    {
                        count = msg.Body["Counts"];
                    }
                    else if (msg.Body.ContainsKey("COUNTS") == true)
                    {
                        count = msg.Body["COUNTS"];
                    }
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }

            return count;
        }

        /// <summary>
        /// Appends three sort orders to the caller's Condition before paging, so that Condition
        /// object is changed in place and keeps the added entries after the call.
        /// </summary>
        public List<YgLimitorderView> SelectYgLimitorderViewPage(Condition co)
        {
            List<YgLimitorderView> r = new List<YgLimitorderView>();

            try
            {
                // The orders are added in this sequence: TAKERID descending, then ORDERDATE
                // ascending, then ORDERTIME ascending.
                OrderInfo takeridOrder = new OrderInfo();
                takeridOrder.FieldName = "TAKERID";
                takeridOrder.OrderType = OrderType.Desc;
                co.OrderInfos.Add(takeridOrder);

                OrderInfo orderdateOrder = new OrderInfo();
                orderdateOrder.FieldName = "ORDERDATE";
                orderdateOrder.OrderType = OrderType.Ase;
                co.OrderInfos.Add(orderdateOrder);

                OrderInfo ordertimeOrder = new OrderInfo();
                ordertimeOrder.FieldName = "ORDERTIME";
                ordertimeOrder.OrderType = OrderType.Ase;
                co.OrderInfos.Add(ordertimeOrder);

                // Paging values come from the caller's Condition; this method adds only the sort
                // orders.
                AtsMsg<List<YgLimitorderView>> msg = iygLimitorderViewDALServer.SelectPage(co);
                if (Brivalin.Common.WebServicesHelper.CheckResult(msg.Header, true))
                {
                    r = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }
            if (r == null)
            {
                r = new List<YgLimitorderView>();
            }
            return r;
        }

        /// <summary>
        /// The argument is compared with the Execid column, not with a short-name column. A null or
        /// empty argument skips the query and returns null.
        /// </summary>
        public YgLimitorderView SelectYgLimitorderViewByShortName(string shortName)
        {
            YgLimitorderView r = null;
            List<YgLimitorderView> list = new List<YgLimitorderView>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition con = new Condition();
                    con.TableName = "YgLimitorderView";

                    con.AndCondition("Execid", shortName, ConditionOperator.Equal, false);

                    AtsMsg<List<YgLimitorderView>> msg = iygLimitorderViewDALServer.Select(con);
                    if (Brivalin.Common.WebServicesHelper.CheckResult(msg.Header, true))
                    {
                        list = msg.Body;
                    }
                }
                catch (Exception ex)
                {
                    Brivalin.Common.LogHelper.Error(ex.Message);
                }
            }

            // With several matching rows only the first is returned; with none, or on failure, the
            // result is null rather than an empty object.
            if (list != null && list.Count > 0)
            {
                r = list[0];
            }


            return r;
        }

        /// <summary>
        /// Forwards param unchanged to IAdbChoices.GetAdbchoicesvalues. A null result or an
        /// exception gives an empty list.
        /// </summary>
        public List<Ats.Model.Common.Adbchoicesvalues> getsomethings(string param)
        {
            List<Ats.Model.Common.Adbchoicesvalues> r = new List<Ats.Model.Common.Adbchoicesvalues>();

            try
            {
               r = iAdbChoices.GetAdbchoicesvalues(param);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            if (r == null)
            {
                r = new List<Ats.Model.Common.Adbchoicesvalues>();
            }

            return r;
        }

        /// <summary>
        /// Overload that passes the caller's Condition through unchanged, with no table name or
        /// ordering added, unlike the parameterless version and SelectYgLimitorderViewPage.
        /// </summary>
        public List<YgLimitorderView> SelectYgLimitorderView(Condition co)
        {
            List<Ats.Model.YG.YgLimitorderView> r = new List<Ats.Model.YG.YgLimitorderView>();
            try
            {
                AtsMsg<List<Ats.Model.YG.YgLimitorderView>> msg = iygLimitorderViewDALServer.Select(co);
                if (Brivalin.Common.WebServicesHelper.CheckResult(msg.Header, true))
                {
                    r = msg.Body;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            if (r == null)
            {
                r = new List<Ats.Model.YG.YgLimitorderView>();
            }
            return r;
        }

        /// <summary>
        /// Substring search on AccountName: "abc" becomes the pattern "%abc%". A null name
        /// concatenates to "%%", which matches every account name.
        /// </summary>
        public List<YmClient> getYmClient(string name)
        {
            List<YmClient> r = new List<YmClient>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YmClient";
                co.AndCondition("AccountName", "%" + name + "%", ConditionOperator.Like, false);
                // Goes through the auto-property IYmClientDALServer, not through a separate
                // backing field like the view service.
                AtsMsg<List<YmClient>> msg = IYmClientDALServer.Select(co);
                if (Brivalin.Common.WebServicesHelper.CheckResult(msg.Header, true))
                {
                    r = msg.Body;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            if (r == null)
            {
                r = new List<YmClient>();
            }
            return r;
        }

        /// <summary>
        /// Exact-match counterpart of getYmClient: it may return several rows when account names
        /// repeat, and an empty list when none match.
        /// </summary>
        public List<YmClient> getYmClientAccountName(string accountname)
        {
            List<YmClient> r = new List<YmClient>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YmClient";
                // Only YmClient rows whose AccountName equals the accountname argument are returned.
                co.AndCondition("AccountName", accountname, ConditionOperator.Equal, false);
                AtsMsg<List<YmClient>> msg = IYmClientDALServer.Select(co);
                if (Brivalin.Common.WebServicesHelper.CheckResult(msg.Header, true))
                {
                    r = msg.Body;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            if (r == null)
            {
                r = new List<YmClient>();
            }
            return r;
        }

    }
}
