/*
 * Gives the risk-manager screens a business layer over value-at-risk data. Each public method
 * builds a Condition with a table name, equality, IN, null and range filters, a sort order and
 * sometimes paging, then passes it to one of eight data-access servers. It returns the message
 * body only when WebServicesHelper.CheckResult accepts the header. Most queries are scoped to
 * LocalParams.LOCATION_PARAM, and the pair and type queries widen the confidence level into its
 * textual spellings so that stored values with or without a '.00' suffix both match.
 * Insert_Varposconfig and Update_Varposconfig keep a single current Varposconfig row by demoting
 * the old one before inserting. Every query and update method catches its exceptions and returns
 * false, null or a list instead.
 */
using System;
using System.Collections.Generic;

using Ats.Model;
using System.Windows.Forms;

using Brivalin.Common.Core;
using Ats.DAL.Interface.RiskManager;
using Ats.Foundation.Message;
using Brivalin.Common;
using Ats.Foundation.Utils;
using Ats.Model.RiskManager;
using Brivalin.Quariro.Utils.Constants;
using Ats.Foundation.Utils.Condition;
using Ats.Foundation.Condition;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    /// <summary>
    /// Implements IVarBLLService on top of BaseBLLService; it holds no state besides the
    /// data-access server references, so each call is independent and nothing is cached between
    /// calls.
    /// </summary>
    public class VarBLLService : BaseBLLService, IVarBLLService
    {
        /// <summary>
        /// Data-access servers, one per table or view queried below. Each stays null until its
        /// property is assigned, and a call that reaches a null server throws
        /// NullReferenceException inside the method's try block, which the catch turns into the
        /// method's default result.
        /// </summary>
        private IVarposreportDALServer ivarposreportDALServer;
        /// <summary>
        /// Serves the Varposconfig rows and also the cash-flow summary and detail calls at the end
        /// of this class.
        /// </summary>
        private IVarposconfigDALServer iVarposconfigDALServer;
        private IVarposDALServer iVarposDALServer;
        private IVarposSourceDALServer iVarposSourceDALServer;
        private IVarposBacktestingViewDALServer iVarposBacktestingViewDALServer;
        private IVarposOverviewViewDALServer iVarposOverviewViewDALServer;
        private IVarposPairandtypeofViewDALServer iVarposPairandtypeofViewDALServer;
        private IRevalfxdetailsDALServer iRevalfxdetailsDALServer;
        /// <summary>
        /// Plain get/set wrappers over the fields above; the class declares no constructor, so
        /// assigning these properties is the only way the servers are supplied.
        /// </summary>
        public IVarposreportDALServer IVarposreportDALServer
        {
            get { return ivarposreportDALServer; }
            set { ivarposreportDALServer = value; }
        }
        public IVarposconfigDALServer IVarposconfigDALServer
        {
            get { return iVarposconfigDALServer; }
            set { iVarposconfigDALServer = value; }
        }
        public IVarposDALServer IVarposDALServer
        {
            get { return iVarposDALServer; }
            set { iVarposDALServer = value; }
        }
        public IVarposSourceDALServer IVarposSourceDALServer
        {
            get { return iVarposSourceDALServer; }
            set { iVarposSourceDALServer = value; }
        }
        public IVarposBacktestingViewDALServer IVarposBacktestingViewDALServer
        {
            get { return iVarposBacktestingViewDALServer; }
            set { iVarposBacktestingViewDALServer = value; }
        }
        public IVarposOverviewViewDALServer IVarposOverviewViewDALServer
        {
            get { return iVarposOverviewViewDALServer; }
            set { iVarposOverviewViewDALServer = value; }
        }
        public IVarposPairandtypeofViewDALServer IVarposPairandtypeofViewDALServer
        {
            get { return iVarposPairandtypeofViewDALServer; }
            set { iVarposPairandtypeofViewDALServer = value; }
        }

        public IRevalfxdetailsDALServer IRevalfxdetailsDALServer
        {
            get { return iRevalfxdetailsDALServer; }
            set { iRevalfxdetailsDALServer = value; }
        }

        /// <summary>
        /// Returns true only when the demotion step succeeded and the insert passed CheckResult; if
        /// demotion fails, nothing is inserted. po is stored as given, so whether it becomes the
        /// current configuration depends on the Iscurrent value the caller set on it.
        /// </summary>
        public Boolean Insert_Varposconfig(Ats.Model.RiskManager.Varposconfig po)
        {
            Boolean result = false;
            try
            {
                //这里就是确保只有一个上一次计算结果的条件，这个时候再把当前的结果设置为
                Boolean judge = Update_Varposconfig(null);
                // Order matters: demoting first keeps at most one 'Y' row. Inserting first would
                // leave two rows marked current, and the later update, filtered on Iscurrent =
                // 'Y', would then also reach a new row inserted with 'Y'.
                if (judge)
                {
                    AtsMsg<Ats.Model.RiskManager.Varposconfig> msg = iVarposconfigDALServer.Insert(po);
                    if (WebServicesHelper.CheckResult(msg.Header, true))
                    {
                        result = true;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return result;
        }

        /// <summary>
        /// Demotes the current configuration: it reads the row SelectVarposconfig returns, sets its
        /// Iscurrent to 'N' and writes it back. Returns true when no current row exists or when the
        /// update passed CheckResult, and false otherwise, including on any exception, which is
        /// logged through LogHelper.
        /// </summary>
        public Boolean Update_Varposconfig(Ats.Model.RiskManager.Varposconfig po)
        {
            Boolean result = false;
            try
            {
                //需要两步，第一步是查，查之前的那个报告是什么
                Ats.Model.RiskManager.Varposconfig value = SelectVarposconfig();
                // A null value means no Iscurrent = 'Y' row was found, or the lookup failed and
                // SelectVarposconfig swallowed the error; both cases take the else branch and
                // report success.
                if (value != null)
                {
                    value.Iscurrent = "N";
                    Condition condition1 = new Condition();
                    condition1.TableName = "Varposconfig";
                    // The write is filtered by Iscurrent = 'Y' rather than by the row's key, so it
                    // targets every row still marked current, not only the one that was read.
                    condition1.AndCondition("Iscurrent", "Y", ConditionOperator.Equal, false);
                    AtsMsg<Ats.Model.RiskManager.Varposconfig> msgspt = iVarposconfigDALServer.Update(value, condition1);
                    if (WebServicesHelper.CheckResult(msgspt.Header, true))
                    {
                        result = true;
                    }
                }
                else
                { result = true; }

            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return result;
        }

        /// <summary>
        /// Returns the first Varposconfig row with Iscurrent = 'Y', or null when there is none, the
        /// check fails, or an exception occurs; the exception message goes to the console, not the
        /// log. No sort order is set, so if several rows are current, the data-access layer decides
        /// which one comes first.
        /// </summary>
        public Ats.Model.RiskManager.Varposconfig SelectVarposconfig()
        {
            Ats.Model.RiskManager.Varposconfig result = null;
            List<Ats.Model.RiskManager.Varposconfig> posList = new List<Ats.Model.RiskManager.Varposconfig>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Varposconfig";
                condition.AndCondition("Iscurrent", "Y", ConditionOperator.Equal, false);
                AtsMsg<List<Ats.Model.RiskManager.Varposconfig>> msg = iVarposconfigDALServer.Select(condition);
                // When CheckResult fails, posList stays the initial empty list and the method
                // returns null.
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }
                // The null test also covers a passing header that carries a null body.
                if (posList != null && posList.Count > 0)
                    result = posList[0];
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Returns every Varposconfig row with no filter or order. On a failed check the initial
        /// empty list comes back, but a passing body is returned as received, without the
        /// null-to-empty replacement the other list queries apply.
        /// </summary>
        public List<Ats.Model.RiskManager.Varposconfig> SelectAllVarposconfig()
        {
            List<Ats.Model.RiskManager.Varposconfig> posList = new List<Ats.Model.RiskManager.Varposconfig>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Varposconfig";
                AtsMsg<List<Ats.Model.RiskManager.Varposconfig>> msg = iVarposconfigDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return posList;
        }

        /// <summary>
        /// Returns all Varpos rows for the configured location, with no sort order.
        /// </summary>
        public List<Ats.Model.RiskManager.Varpos> SelectVarpos(string portfolio)
        {
            List<Varpos> posList = new List<Varpos>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Varpos";
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                AtsMsg<List<Varpos>> msg = iVarposDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // This guard runs after the catch as well, so callers can iterate the result without a
            // null check whichever way the query ended.
            if (posList == null)
            {
                posList = new List<Varpos>();
            }
            return posList;
        }

        /// <summary>
        /// Lists the reports whose ReportType is 'V', oldest Reporttime first, with no location
        /// filter; a caller that wants the latest report must take the last element.
        /// </summary>
        public List<Ats.Model.RiskManager.Varposreport> SelectVarposreport()
        {

            List<Ats.Model.RiskManager.Varposreport> posList = new List<Ats.Model.RiskManager.Varposreport>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Varposreport";
                condition.AndCondition("ReportType", "V", ConditionOperator.Equal, false);
                OrderInfo order = new OrderInfo();
                order.FieldName = "Reporttime";
                order.OrderType = OrderType.ASC;
                condition.OrderInfos.Add(order);
                AtsMsg<List<Ats.Model.RiskManager.Varposreport>> msg = ivarposreportDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (posList == null)
            {
                posList = new List<Varposreport>();
            }
            return posList;
        }

        /// <summary>
        /// Returns the source rows for one report id, highest OBS_SEQUENCEID first.
        /// </summary>
        public List<VarposSource> SelectVarposSource(string id)
        {
            //这是一个跟vargrid对应的，那么它就有一个id，这个时候需要找到

            List<VarposSource> posList = new List<VarposSource>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "VarposSource";
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                // Location and Portfolio are both compared with the same LOCATION_PARAM value, so
                // only rows whose portfolio equals that location code are returned.
                condition.AndCondition("Portfolio", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                condition.AndCondition("VarposreportId", id, ConditionOperator.Equal, false);


                OrderInfo order = new OrderInfo();
                order.FieldName = "OBS_SEQUENCEID";
                order.OrderType = OrderType.DESC;
                condition.OrderInfos.Add(order);
                AtsMsg<List<VarposSource>> msg = iVarposSourceDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (posList == null)
            {
                posList = new List<VarposSource>();
            }
            return posList;
        }
        /// <summary>
        /// Returns backtesting rows for the location, one sample size and one confidence level.
        /// Only rows with a non-null Bdate are kept, sorted by REVAL_DATE descending so the most
        /// recent revaluation comes first.
        /// </summary>
        public List<VarposBacktestingView> SelectVarposBacktestingView(string VarSamplesize, string VarConfidencelevel)
        {
            List<VarposBacktestingView> posList = new List<VarposBacktestingView>();
            try
            {
                List<string> list = new List<string>();
                Condition condition = new Condition();
                condition.TableName = "VarposBacktestingView";
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                // Portfolio1 and Portfolio2 must also both equal the location code.
                condition.AndCondition("Portfolio1", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                condition.AndCondition("Portfolio2", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                //这是下拉框带出来筛选的一部分
                condition.AndCondition("VarSamplesize", VarSamplesize, ConditionOperator.Equal, false);
                // The confidence level is matched as text, so it is expanded into the spellings it
                // may be stored under: '95.00' gives ['95.00', '95'], '95' gives ['95', '95.00'],
                // and '95.5' has a dot but no '.00' and stays ['95.5']. A null VarConfidencelevel
                // makes Contains throw, and the catch turns that into an empty result.
                list.Add(VarConfidencelevel);
                if (VarConfidencelevel.Contains(".00"))
                    list.Add(VarConfidencelevel.Replace(".00", ""));
                else if (!VarConfidencelevel.Contains("."))
                    list.Add(VarConfidencelevel + ".00");
                condition.AndCondition("VarConfidencelevel", list, ConditionOperator.In, false);
                condition.AndCondition("Bdate", "", ConditionOperator.IsNotNull, false);

                OrderInfo order = new OrderInfo();
                order.FieldName = "REVAL_DATE";
                order.OrderType = OrderType.DESC;
                condition.OrderInfos.Add(order);
                AtsMsg<List<VarposBacktestingView>> msg = iVarposBacktestingViewDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (posList == null)
            {
                posList = new List<VarposBacktestingView>();
            }
            return posList;
        }

        /// <summary>
        /// Returns overview rows for one report in the current location, keeping only rows with a
        /// non-null Portfolio; no order is set.
        /// </summary>
        public List<VarposOverviewView> SelectVarposOverviewView(string id)
        {
            //这是一个跟vargrid对应的，那么它就有一个id，这个时候需要找到

            List<VarposOverviewView> posList = new List<VarposOverviewView>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "VarposOverviewView";
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                condition.AndCondition("Portfolio", "", ConditionOperator.IsNotNull, true);
                condition.AndCondition("VarposreportId", id, ConditionOperator.Equal, false);
                AtsMsg<List<VarposOverviewView>> msg = iVarposOverviewViewDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (posList == null)
            {
                posList = new List<VarposOverviewView>();
            }
            return posList;
        }
        /// <summary>
        /// Uses the same confidence-level expansion as the backtesting query. Rows are narrowed to
        /// one report, the location and the sample size, and only those with a non-null Underlying
        /// are kept.
        /// </summary>
        public List<VarposPairandtypeofView> SelectVarposPairView(string Id, string VarSamplesize, string VarConfidencelevel)
        {
            //这是一个跟vargrid对应的，那么它就有一个id，这个时候需要找到

            List<VarposPairandtypeofView> posList = new List<VarposPairandtypeofView>();
            try
            {
                List<string> list = new List<string>();
                Condition condition = new Condition();
                condition.TableName = "VarposPairandtypeofView";
                condition.AndCondition("VarposreportId", Id, ConditionOperator.Equal, false);
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                condition.AndCondition("VarSamplesize", VarSamplesize, ConditionOperator.Equal, false);
                condition.AndCondition("Underlying", "", ConditionOperator.IsNotNull, true);
                list.Add(VarConfidencelevel);
                if (VarConfidencelevel.Contains(".00"))
                    list.Add(VarConfidencelevel.Replace(".00", ""));
                else if (!VarConfidencelevel.Contains("."))
                    list.Add(VarConfidencelevel + ".00");
                condition.AndCondition("VarConfidencelevel", list, ConditionOperator.In, false);
                AtsMsg<List<VarposPairandtypeofView>> msg = iVarposPairandtypeofViewDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (posList == null)
            {
                posList = new List<VarposPairandtypeofView>();
            }
            return posList;
        }

        /// <summary>
        /// Matches SelectVarposPairView except that the non-null filter is on Typeofinstrument
        /// instead of Underlying, so the two methods return different subsets of the same view.
        /// </summary>
        public List<VarposPairandtypeofView> SelectVarpostypeofView(string Id, string VarSamplesize, string VarConfidencelevel)
        {
            //这是一个跟vargrid对应的，那么它就有一个id，这个时候需要找到

            List<VarposPairandtypeofView> posList = new List<VarposPairandtypeofView>();
            try
            {
                List<string> list = new List<string>();
                Condition condition = new Condition();
                condition.TableName = "VarposPairandtypeofView";
                condition.AndCondition("VarposreportId", Id, ConditionOperator.Equal, false);
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                condition.AndCondition("VarSamplesize", VarSamplesize, ConditionOperator.Equal, false);
                //在公文流程中已确定：不再使用underlying分组，Typeofinstrument可直接分组，因为已有：权益类，债券类，现金，Swap，FX，外汇远程的分类指标。 By 0519
                condition.AndCondition("Typeofinstrument", "", ConditionOperator.IsNotNull, true);
                list.Add(VarConfidencelevel);
                if (VarConfidencelevel.Contains(".00"))
                    list.Add(VarConfidencelevel.Replace(".00", ""));
                else if (!VarConfidencelevel.Contains("."))
                    list.Add(VarConfidencelevel + ".00");
                condition.AndCondition("VarConfidencelevel", list, ConditionOperator.In, false);
                AtsMsg<List<VarposPairandtypeofView>> msg = iVarposPairandtypeofViewDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (posList == null)
            {
                posList = new List<VarposPairandtypeofView>();
            }
            return posList;
        }
        //--[] 获取现在看到的最新的revaldate
        public List<Revalfxdetails> SelectRevalfxdetails(string RevalDate)
        {

            //从远程接口中调出对应的类型字段
            List<Revalfxdetails> posList = new List<Revalfxdetails>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Revalfxdetails";
                // SelectPage with PageIndex 1 and PageSize 2 caps the result at the first two rows
                // of the sort set below.
                condition.PageIndex = 1;
                condition.PageSize = 2;
                DateTime dateTime = new DateTime();

                // RevalDate must be in a form DateExHelper.TryParseExact accepts for the window
                // below to be built from it.
                DateExHelper.TryParseExact(RevalDate, out dateTime);
                // The bounds are written as yyyyMMdd strings, whose text order matches date order.
                // For day D the window is D-2 through D, three calendar days, and AddDays carries
                // correctly across month and year boundaries.
                condition.AndCondition("REVAL_DATE", dateTime.ToString("yyyyMMdd"), ConditionOperator.LessOrEqual, false);
                condition.AndCondition("REVAL_DATE", dateTime.AddDays(-2).ToString("yyyyMMdd"), ConditionOperator.GreaterOrEqual, false);
                OrderInfo order = new OrderInfo();
                order.FieldName = "REVAL_DATE";
                order.OrderType = OrderType.ASC;
                condition.OrderInfos.Add(order);
                // REPORT_ID orders rows that share a REVAL_DATE, so rows on the same day come back
                // in a fixed sequence within the two-row page.
                OrderInfo order2 = new OrderInfo();
                order2.FieldName = "REPORT_ID";
                order2.OrderType = OrderType.ASC;
                condition.OrderInfos.Add(order2);
                AtsMsg<List<Revalfxdetails>> msg = iRevalfxdetailsDALServer.SelectPage(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (posList == null)
            {
                posList = new List<Revalfxdetails>();
            }
            return posList;
        }
        /// <summary>
        /// Variant of SelectVarposOverviewView keyed by revaluation date instead of report id. It
        /// returns rows for the location with a non-null Portfolio and a RevalDate equal to date,
        /// compared as given, so date must use the stored column's format.
        /// </summary>
        public List<VarposOverviewView> SelectVarposOverviewView2(string id, string date)
        {
            List<VarposOverviewView> posList = new List<VarposOverviewView>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "VarposOverviewView";
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                condition.AndCondition("Portfolio", "", ConditionOperator.IsNotNull, true);
                condition.AndCondition("RevalDate", date, ConditionOperator.Equal, false);
                AtsMsg<List<VarposOverviewView>> msg = iVarposOverviewViewDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (posList == null)
            {
                posList = new List<VarposOverviewView>();
            }
            return posList;
        }

        /// <summary>
        /// Date-keyed counterpart of SelectVarposPairView: it filters by location, sample size,
        /// expanded confidence level, non-null Underlying and RevalDate equal to date, with no
        /// report-id filter.
        /// </summary>
        public List<VarposPairandtypeofView> SelectVarposPairView2(string Id, string VarSamplesize, string VarConfidencelevel, string date)
        {
            List<VarposPairandtypeofView> posList = new List<VarposPairandtypeofView>();
            try
            {
                List<string> list = new List<string>();
                Condition condition = new Condition();
                condition.TableName = "VarposPairandtypeofView";
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                condition.AndCondition("VarSamplesize", VarSamplesize, ConditionOperator.Equal, false);
                condition.AndCondition("Underlying", "", ConditionOperator.IsNotNull, true);
                condition.AndCondition("RevalDate", date, ConditionOperator.Equal, false);
                list.Add(VarConfidencelevel);
                if (VarConfidencelevel.Contains(".00"))
                    list.Add(VarConfidencelevel.Replace(".00", ""));
                else if (!VarConfidencelevel.Contains("."))
                    list.Add(VarConfidencelevel + ".00");
                condition.AndCondition("VarConfidencelevel", list, ConditionOperator.In, false);
                AtsMsg<List<VarposPairandtypeofView>> msg = iVarposPairandtypeofViewDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (posList == null)
            {
                posList = new List<VarposPairandtypeofView>();
            }
            return posList;
        }

        /// <summary>
        /// Date-keyed counterpart of SelectVarpostypeofView; it differs from SelectVarposPairView2
        /// only in requiring a non-null Typeofinstrument instead of a non-null Underlying.
        /// </summary>
        public List<VarposPairandtypeofView> SelectVarpostypeofView2(string Id, string VarSamplesize, string VarConfidencelevel, string RevalDate)
        {
            List<VarposPairandtypeofView> posList = new List<VarposPairandtypeofView>();
            try
            {
                List<string> list = new List<string>();
                Condition condition = new Condition();
                condition.TableName = "VarposPairandtypeofView";
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                condition.AndCondition("VarSamplesize", VarSamplesize, ConditionOperator.Equal, false);
                //在公文流程中已确定：不再使用underlying分组，Typeofinstrument可直接分组，因为已有：权益类，债券类，现金，Swap，FX，外汇远程的分类指标。 By 0519
                condition.AndCondition("Typeofinstrument", "", ConditionOperator.IsNotNull, true);
                condition.AndCondition("RevalDate", RevalDate, ConditionOperator.Equal, false);
                list.Add(VarConfidencelevel);
                if (VarConfidencelevel.Contains(".00"))
                    list.Add(VarConfidencelevel.Replace(".00", ""));
                else if (!VarConfidencelevel.Contains("."))
                    list.Add(VarConfidencelevel + ".00");
                condition.AndCondition("VarConfidencelevel", list, ConditionOperator.In, false);
                AtsMsg<List<VarposPairandtypeofView>> msg = iVarposPairandtypeofViewDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (posList == null)
            {
                posList = new List<VarposPairandtypeofView>();
            }
            return posList;
        }
        /// <summary>
        /// Returns overview rows for one report whose Portfolio equals the location code, for an
        /// exact sample size and confidence level. Unlike the pair and type queries, the confidence
        /// level is not expanded here, so '95' does not match a stored '95.00'.
        /// </summary>
        public List<VarposOverviewView> getVarSum(string Id, string VarSamplesize, string VarConfidencelevel)
        {
            List<VarposOverviewView> posList = new List<VarposOverviewView>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "VarposOverviewView";
                condition.AndCondition("VarposreportId", Id, ConditionOperator.Equal, false);
                condition.AndCondition("Portfolio", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                condition.AndCondition("VarSamplesize", VarSamplesize, ConditionOperator.Equal, false);
                condition.AndCondition("VarConfidencelevel", VarConfidencelevel, ConditionOperator.Equal, false);
                AtsMsg<List<VarposOverviewView>> msg = iVarposOverviewViewDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    posList = msg.Body;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // The body is returned as received, without the null-to-empty replacement the other
            // list queries apply.
            return posList;
        }

        /// <summary>
        /// Passes req straight to the Varposconfig server's GetcashFlowSum and returns its
        /// statistics. It returns an empty list on a failed check, a null body or an exception, and
        /// errors here go to LogHelper rather than the console.
        /// </summary>
        public List<CashflowStatisticPo> getcashFlowSum(cashFlowSumReq req)
        {
            List<CashflowStatisticPo> result = new List<CashflowStatisticPo>();
            try
            {
                AtsMsg<List<CashflowStatisticPo>> msg = iVarposconfigDALServer.GetcashFlowSum(req);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    result = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
            if (result == null)
            {
                result = new List<CashflowStatisticPo>();
            }
            return result;
        }
        /// <summary>
        /// Follows the same flow as getcashFlowSum but calls GetcashFlowDetail. Both take the same
        /// cashFlowSumReq, so one request object can drive the summary and its detail.
        /// </summary>
        public List<CashflowDetailPo> getcashFlowDetail(cashFlowSumReq req)
        {
            List<CashflowDetailPo> result = new List<CashflowDetailPo>();
            try
            {
                AtsMsg<List<CashflowDetailPo>> msg = iVarposconfigDALServer.GetcashFlowDetail(req);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    result = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
            if (result == null)
            {
                result = new List<CashflowDetailPo>();
            }
            return result;
        }
    }
}
