/*
 * Serves the overall-position risk screens. It keeps a current row in Multiposconfig, reads
 * revaluation detail rows for FX and interest-rate deals, reads VaR position reports and service
 * batch runs, and adds deal data to revaluation rows. Each query builds a Condition that names a
 * table and its AND-ed filters, then passes it to an injected DAL server; a result counts only
 * when WebServicesHelper.CheckResult accepts its header. Most methods catch exceptions, log or
 * print them, and return false, zero or an empty list instead of throwing. The enrichment methods
 * take rows already loaded by the detail queries, collect their distinct deal ids, fetch deal rows
 * in batches of at most 1000 ids, and write deal fields back onto the same row objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Model.RiskManager;
using Ats.DAL.Interface.RiskManager;
using Ats.Model.DataManager.StaticData;
using Brivalin.Plugin.Quariro.DealCapture.FxOption.DAL;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.DAL.Interface.DealCapture;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Foundation.Utils.Condition;
using Ats.Model.DealCapture;
using Ats.Model.Order;
using Brivalin.Common;
using Brivalin.Common.Core;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition
{
	/// <summary>
	/// Its only fields are the injected DAL servers, so calls can come in any order. The exception
	/// is the enrichment methods, which change the row objects passed to them.
	/// </summary>
	public class OverallPositionBLLService : BaseBLLService, IOverallPositionBLLService
    {
        #region  Data members

        /// <summary>
        /// The Multiposconfig methods read this backing field directly. It stays null until the
        /// matching property is set, and until then every Multiposconfig call throws inside its try
        /// block and returns its default.
        /// </summary>
        private IMultiposconfigDALServer imultiposconfigDALServer = null;

        /// <summary>
        /// Backing field for the FX revaluation DAL. SelectRevalirHistory calls it outside any try
        /// block, so a null here reaches that caller as an exception.
        /// </summary>
        private IRevalfxdetailsDALServer irevalfxdetailsDALServer = null;
        /// <summary>
        /// Backing field for the VaR position report DAL, used by the Varposreport select, page and
        /// insert methods.
        /// </summary>
        private IVarposreportDALServer ivarposreportDALServer = null;
        
        /// <summary>
        /// Each property carrying this attribute is a dependency meant to be filled by injection.
        /// The public setters also let a caller or a test assign the servers by hand.
        /// </summary>
        [Dependency(IsUseObjectMother = false)]
        public IMultiposconfigDALServer IMultiposconfigDALServer
        {
            set { imultiposconfigDALServer = value; }
            get { return imultiposconfigDALServer; }
        }
        [Dependency(IsUseObjectMother = false)]
        public IRevalfxdetailsDALServer IRevalfxdetailsDALServer
        {
            set { irevalfxdetailsDALServer = value; }
            get { return irevalfxdetailsDALServer; }
        }
        [Dependency(IsUseObjectMother = false)]
        public IVarposreportDALServer IVarposreportDALServer
        {
            set { ivarposreportDALServer = value; }
            get { return ivarposreportDALServer; }
        }
        /// <summary>
        /// SelectServiceBatch is the only user of this DAL; it reads batch runs for one service
        /// name, newest first.
        /// </summary>
        [Dependency(IsUseObjectMother = false)]
        public Ats.DAL.Interface.DataManager.StaticData.IServicebatchDALServer IServicebatchDALServer { get; set; }

        /// <summary>
        /// Interest-rate revaluation DAL. It supplies the Revalirdetails rows that the detail,
        /// count and page methods read alongside FX rows.
        /// </summary>
        [Dependency(IsUseObjectMother = false)]
        public Ats.DAL.Interface.RiskManager.IRevalirdetailsDALServer IRevalirdetailsDALServer { get; set; }

        /// <summary>
        /// This interface comes from the FX option plugin namespace, not from
        /// Ats.DAL.Interface.DealCapture, so whatever is injected here must implement the plugin's
        /// ISpotdealsDALServer.
        /// </summary>
        [Dependency(IsUseObjectMother = false)]
        public  Brivalin.Plugin.Quariro.DealCapture.FxOption.DAL.ISpotdealsDALServer ISpotdealsDALServer { get; set; }

        /// <summary>
        /// Forward deal DAL, queried batch by batch by the private SelectForwarddeals helper.
        /// </summary>
        [Dependency(IsUseObjectMother = false)]
        public Ats.DAL.Interface.DealCapture.IForwarddealsDALServer IForwarddealsDALServer { get; set; }

        /// <summary>
        /// FX swap deal DAL, queried batch by batch by the private SelectFxswapdeals helper.
        /// </summary>
        [Dependency(IsUseObjectMother = false)]
        public Ats.DAL.Interface.DealCapture.IFxswapdealsDALServer IFxswapdealsDALServer { get; set; }

        /// <summary>
        /// FX option deal DAL, read only inside this class by the option enrichment helper.
        /// </summary>
        [Dependency(IsUseObjectMother = false)]
        private IFxoptionsdealsDALServer IFxoptionsdealsDALServer { get; set; }

        /// <summary>
        /// NDF fixing rows are fetched with the forward deal ids, because the lookup filters
        /// fixings on their ForwarddealsId column.
        /// </summary>
        [Dependency(IsUseObjectMother = false)]
        private Ats.DAL.Interface.DataManager.StaticData.INdffixingDALServer INdffixingDALServer { get; set; }

        /// <summary>
        /// Swap leg DAL. The public SelectSwapleg and the swap enrichment use it to load every leg
        /// of the requested swap deals.
        /// </summary>
        [Dependency(IsUseObjectMother = false)]
        private Ats.DAL.Interface.DealCapture.ISwaplegDALServer ISwaplegDALServer { get; set; }

        /// <summary>
        /// Swap deal DAL, read by the private SelectSwapdeals helper to obtain trade dates for
        /// interest-rate rows.
        /// </summary>
        [Dependency(IsUseObjectMother = false)]
        private Ats.DAL.Interface.DealCapture.ISwapdealsDALServer ISwapdealsDALServer { get; set; }

        #endregion

        #region   OverallPosition
        //插入
        public bool Insert_Multiposconfig(Ats.Model.RiskManager.Multiposconfig po)
        {
            // Moves the current flag before writing. The new row is inserted only when
            // Update_Multiposconfig returns true; otherwise nothing is written and false is
            // returned. The row is stored exactly as given, so for SelectMultiposconfig to find it
            // afterwards the caller must set its Iscurrent to "Y".
            bool tag = false;
            try
            {
                // Step one flags the configuration that is current now as not current. This keeps
                // the previous row from competing with the new one in SelectMultiposconfig, which
                // returns only the first current row.
                bool rst = Update_Multiposconfig(null);
                if (rst)
                {
                    AtsMsg<Multiposconfig> result = imultiposconfigDALServer.Insert(po);
                    // Only an accepted header counts as success. A rejected insert returns false
                    // without undoing the demotion done in step one.
                    if (WebServicesHelper.CheckResult(result.Header))
                    {
                        tag = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
            return tag;
        }
        //删除
        public bool Delete_Multiposconfig(Ats.Model.RiskManager.Multiposconfig po)
        {
            // Deletes by the Id of the given row; no other field of po is used. A null po throws
            // inside the try block, is logged, and yields false.
            bool tag = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Multiposconfig";
                condition.AndCondition("Id", po.Id);
                AtsMsg<Multiposconfig> result = imultiposconfigDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    tag = true;
                }
            }
            catch (System.Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
            return tag;
        }
        //修改
        public bool Update_Multiposconfig(Multiposconfig po)
        {
            // Loads the current configuration, sets its flag to "N", and sends it to the DAL with
            // the condition Iscurrent = "Y". The update therefore targets whichever rows are
            // flagged current at that moment. Returns true only when the DAL header is accepted.
            bool tag = false;
            try
            {

                // SelectMultiposconfig returns a new blank object, not null, when nothing is
                // current or the query fails, so in those cases this branch still runs.
                Multiposconfig _po = SelectMultiposconfig();
                if (_po != null)
                {
                    _po.Iscurrent = "N";
                    Condition condition = new Condition();
                    condition.TableName = "Multiposconfig";
                    condition.AndCondition("Iscurrent", "Y");
                    AtsMsg<Multiposconfig> result = imultiposconfigDALServer.Update(_po, condition);
                    if (WebServicesHelper.CheckResult(result.Header))
                    {
                        tag = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
            return tag;
        }

        public Ats.Model.RiskManager.Multiposconfig SelectMultiposconfig()
        {
            // Returns the first row with Iscurrent = "Y". When the query fails, throws or finds
            // nothing, it returns a new blank Multiposconfig, so callers cannot test for null to
            // detect a missing configuration. Errors go to the console, not to LogHelper.
            Ats.Model.RiskManager.Multiposconfig po = new Multiposconfig();
            List<Multiposconfig> list = new List<Multiposconfig>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Multiposconfig";
                condition.AndCondition("Iscurrent", "Y");
                AtsMsg<List<Multiposconfig>> result = imultiposconfigDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    // If several rows are flagged current, the first one in DAL order wins. No
                    // ordering is requested here.
                    list = result.Body;
                    if (list != null && list.Count > 0)
                        po = list[0];
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return po;
        }


        /// <summary>
        /// Reads the row count from the "Counts" key of the DAL's dictionary, using the caller's
        /// condition unchanged. A rejected header leaves 0. A missing key throws
        /// KeyNotFoundException, which is logged and also yields 0.
        /// </summary>
        public int SelectMultiposconfigCount(Condition co)
        {
            int totalCount = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> result = imultiposconfigDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    totalCount = result.Body["Counts"];
                }
            }
            catch (System.Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }
            return totalCount;
        }

        /// <summary>
        /// Passes the caller's condition, including its table name and paging settings, straight to
        /// the DAL. A null body, a rejected header or any exception gives an empty list, never
        /// null.
        /// </summary>
        public List<Multiposconfig> SelectMultiposconfigPage(Condition co)
        {
            List<Ats.Model.RiskManager.Multiposconfig> data = new List<Multiposconfig>();
            try
            {
                AtsMsg<List<Multiposconfig>> result = imultiposconfigDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    data = result.Body;
                }
            }
            catch (System.Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }
            if (data == null)
            {
                data = new List<Multiposconfig>();
            }
            return data;
        }
        #endregion



		//根据shortName查询
        public Multiposconfig SelectMultiposconfigByShortName(string shortName)
        {
            // Matches the given text against the Id column and returns the first row found. A null
            // or empty argument skips the query and returns null, and so does an empty, null or
            // failed result.
            Multiposconfig resultPo = null;
            List<Multiposconfig> list = new List<Multiposconfig>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "Multiposconfig";
                    condition.AndCondition("Id", shortName);
                    AtsMsg<List<Multiposconfig>> result = imultiposconfigDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(result.Header))
                    {
                        list = result.Body;
                    }
                }
                catch (System.Exception ex)
                {
                    Brivalin.Common.LogHelper.Error(ex.Message);
                }
            }
            if (list != null && list.Count != 0)
            {
                resultPo = list[0];
            }
            return resultPo;
        }

        /// <summary>
        /// Builds two conditions with identical filters, the first on Revalfxdetails and the second
        /// on Revalirdetails, in that order. Report type and report id are always applied. The
        /// folder, pair and counterparty lists each add an IN filter only when non-empty, so an
        /// empty list means no filter rather than no rows. The lists must not be null, because
        /// Count is read directly.
        /// </summary>
        private List<Condition> GetCondition(string reportType, string reportId, List<string> folder, List<string> pair, List<string> part, string deliverydate, bool isBalance)
        {
            List<Condition> listCondition = new List<Condition>();
            //FX
            Condition condition = new Condition();
            condition.TableName = "Revalfxdetails";
            condition.AndCondition("RevalType", reportType);//计算类型
            condition.AndCondition("ReportId", reportId);//报告Id
            if (folder.Count > 0)
                condition.AndCondition("Folder", folder, ConditionOperator.In);//folder
            if (pair.Count > 0)
                condition.AndCondition("Underlying", pair, ConditionOperator.In);//货币对
            if (part.Count > 0)
                condition.AndCondition("Counterparty", part, ConditionOperator.In);//交易对手
            if (isBalance)
            {
                // Delivery date is matched with LIKE and only when isBalance is true; otherwise
                // the deliverydate argument has no effect.
                condition.AndCondition("Deliverydate", deliverydate, ConditionOperator.Like);
            }
            listCondition.Add(condition);

            Condition condition2 = new Condition();
            condition2.TableName = "Revalirdetails";
            condition2.AndCondition("RevalType", reportType);//计算类型
            condition2.AndCondition("ReportId", reportId);//报告Id
            if (folder.Count > 0)
                condition2.AndCondition("Folder", folder, ConditionOperator.In);//folder
            if (pair.Count > 0)
                condition2.AndCondition("Underlying", pair, ConditionOperator.In);//货币对
            if (part.Count > 0)
                condition2.AndCondition("Counterparty", part, ConditionOperator.In);//交易对手
            if (isBalance)
            {
                condition2.AndCondition("Deliverydate", deliverydate, ConditionOperator.Like);
            }
            listCondition.Add(condition2);

            return listCondition;
        }

        /// <summary>
        /// Runs the sensitivity query. Report type "E" reads SENS_ANAL, and any other type, null
        /// included, reads SCEN_ANAL. Column names here are upper-case, unlike the other detail
        /// queries, and the filter rules match GetCondition. The header is not checked: any
        /// non-null body is returned, while a null result, a null body or an exception gives an
        /// empty list.
        /// </summary>
        public List<Revalfxdetails> SelectRevalfxdetails2(string reportType, string reportId, List<string> folder, List<string> pair, List<string> part, string deliverydate, bool isBalance)
        {
            List<Condition> listCondition = new List<Condition>();
            //FX
            List<Revalfxdetails> list = new List<Revalfxdetails>();
            
            try
            {
                Condition condition = new Condition();
                if ("E".Equals(reportType))
                {
                    condition.TableName = "SENS_ANAL";
                }
                else
                {
                    condition.TableName = "SCEN_ANAL";
                }
                condition.AndCondition("REVAL_TYPE", reportType);//计算类型
                condition.AndCondition("REPORT_ID", reportId);//报告Id
                if (folder.Count > 0)
                    condition.AndCondition("FOLDER", folder, ConditionOperator.In);//folder
                if (pair.Count > 0)
                    condition.AndCondition("UNDERLYING", pair, ConditionOperator.In);//货币对
                if (part.Count > 0)
                    condition.AndCondition("COUNTERPARTY", part, ConditionOperator.In);//交易对手
                // As in the other detail queries, the LIKE filter on delivery date is added only
                // for balance requests.
                if (isBalance)
                {
                    condition.AndCondition("DELIVERYDATE", deliverydate, ConditionOperator.Like);
                }
                listCondition.Add(condition);
               AtsMsg<List<Revalfxdetails>>  result = irevalfxdetailsDALServer.SensitivityAnalysis(listCondition);
               if(result != null && result.Body != null)
               {
                   return result.Body;
               }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return list;
        }

        /// <summary>
        /// Fetches history without a try block, so DAL exceptions reach the caller, including the
        /// one thrown when the server was never set. A rejected header returns a new empty
        /// RevalFxDetailDataPo; an accepted one returns the body as it is, and that body may be
        /// null.
        /// </summary>
        public RevalFxDetailDataPo SelectRevalirHistory(RevalfxdetailsHistParam param)
        {
            RevalFxDetailDataPo resultPo = new RevalFxDetailDataPo();
            AtsMsg<RevalFxDetailDataPo> result = irevalfxdetailsDALServer.SelectHistory(param);
            if (WebServicesHelper.CheckResult(result.Header))
            {
                return result.Body;
            }
            return resultPo;
        }

        /// <summary>
        /// Reads FX revaluation rows through SelectDetailsAll, which takes a list of conditions;
        /// only the FX condition is added here. Like the sensitivity query, it returns any non-null
        /// body without checking the header, and returns an empty list on a null result or an
        /// exception.
        /// </summary>
        public List<Revalfxdetails> SelectRevalfxdetails(string reportType, string reportId, List<string> folder, List<string> pair, List<string> part, string deliverydate, bool isBalance)
        {
            List<Condition> listCondition = new List<Condition>();
            //FX
            List<Revalfxdetails> list = new List<Revalfxdetails>();
            
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Revalfxdetails";
                condition.AndCondition("RevalType", reportType);//计算类型
                condition.AndCondition("ReportId", reportId);//报告Id
                if (folder.Count > 0)
                    condition.AndCondition("Folder", folder, ConditionOperator.In);//folder
                if (pair.Count > 0)
                    condition.AndCondition("Underlying", pair, ConditionOperator.In);//货币对
                if (part.Count > 0)
                    condition.AndCondition("Counterparty", part, ConditionOperator.In);//交易对手
                if (isBalance)
                {
                    condition.AndCondition("Deliverydate", deliverydate, ConditionOperator.Like);
                }
                listCondition.Add(condition);
                AtsMsg<List<Revalfxdetails>> result = irevalfxdetailsDALServer.SelectDetailsAll(listCondition);
                if(result != null && result.Body != null)
                {
                    return result.Body;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            if (list == null)
            {
                list = new List<Revalfxdetails>();
            }
            return list;
        }

        /// <summary>
        /// Reads interest-rate revaluation rows with the same filter rules as the FX query. It then
        /// passes the list to SelectSwapdeals, which writes trade dates and leg data onto these
        /// same objects before they are returned.
        /// </summary>
        public List<Revalirdetails> SelectRevalirdetails(string reportType, string reportId, List<string> folder, List<string> pair, List<string> part, string deliverydate, bool isBalance)
        {
            List<Revalirdetails> list = new List<Revalirdetails>();
            //定息pv01
            try
            {
                Condition condition2 = new Condition();
                condition2.TableName = "Revalirdetails";
                condition2.AndCondition("RevalType", reportType);//计算类型
                condition2.AndCondition("ReportId", reportId);//报告Id
                if (folder.Count > 0)
                    condition2.AndCondition("Folder", folder, ConditionOperator.In);//folder
                if (pair.Count > 0)
                    condition2.AndCondition("Underlying", pair, ConditionOperator.In);//货币对
                if (part.Count > 0)
                    condition2.AndCondition("Counterparty", part, ConditionOperator.In);//交易对手
                if (isBalance)
                {
                    condition2.AndCondition("Deliverydate", deliverydate, ConditionOperator.Like);
                }
                AtsMsg<List<Revalirdetails>> result2 = IRevalirdetailsDALServer.Select(condition2);
                // Enrichment runs only on an accepted header. If the body is null, SelectSwapdeals
                // throws and logs inside its own try block, and the null check below still turns
                // the result into an empty list.
                if (WebServicesHelper.CheckResult(result2.Header))
                {
                    list = result2.Body;
                    SelectSwapdeals(list);
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            if (list == null)
            {
                list = new List<Revalirdetails>();
            }
            return list;
        }

        /// <summary>
        /// Maps each interest-rate row to an FX-shaped row, so both kinds can share one list in
        /// SelectRevalfxdetailsPage. Several FX columns carry IR values: Strategies holds
        /// Dfindiscurfor, Vegaccy1 holds Futurevalue, Thetaccy1 holds Premiumloc and Notionalccy1
        /// holds Notional, while Fixingrate and Fixedrate both take Fixedrate. A null element or a
        /// null Legtype throws NullReferenceException, which ends the loop; the caller catches it.
        /// </summary>
        private List<Revalfxdetails> ConvertList(List<Revalirdetails> li)
        {
            List<Revalfxdetails> list = new List<Revalfxdetails>();
            foreach (Revalirdetails po in li)
            {
                // Dv01 is divided by Strike and negated for receive legs ("R"). For example, Dv01
                // 500 with Strike 2 gives -250 on an "R" leg and 250 on any other leg; a null Dv01
                // stays null. Strategies uses format "N2", two decimals with group separators in
                // the current culture, so 1234.5 becomes "1,234.50" under en-US. DealLeg is "PAY"
                // only for "P"; every other value, including null, becomes "RECEIVE".
                Revalfxdetails revalfxdetailsPo = new Revalfxdetails
                                                      {
                                                          ReportId = po.ReportId,
                                                          RevalDate = po.RevalDate,
                                                          RevalType = po.RevalType,
                                                          ScenarioShortname = po.ScenarioShortname,
                                                          Strategies =
                                                              po.Dfindiscurfor == null
                                                                  ? null
                                                                  : po.Dfindiscurfor.Value.ToString("N2"),
                                                          Strike = po.Strike,
                                                          Typeofinstrument = po.Typeofinstrument,
                                                          Underlying = po.Underlying,
                                                          Variable1Value = po.Variable1Value,
                                                          Variable2Value = po.Variable2Value,
                                                          Location = po.Location,
                                                          Folder = po.Folder,
                                                          DetailsId = po.DetailsId,
                                                          Deliverydate = po.Deliverydate,
                                                          DealIdFather = po.DealIdFather,
                                                          DealId = po.DealId,
                                                          Counterparty = po.Counterparty,
                                                          Branch = po.Branch,
                                                          Accruedinterest = po.Accruedinterest,
                                                          Futurevalueloc = null,
                                                          Notionalccy1 = po.Notional,
                                                          Futurevalue = null,
                                                          Martketvalueloc = po.Marketvalueloc,
                                                          Cashflowloc = po.Cashflowloc,
                                                          Npv = po.Npvloc,
                                                          Dv01 =
                                                              po.Legtype.Equals("R")
                                                                  ? (po.Dv01 == null
                                                                         ? (decimal?)null
                                                                         : po.Dv01.Value*-1/po.Strike) : (po.Dv01==null?(decimal?)null:po.Dv01.Value / po.Strike),
                                                          Vegaccy1 = po.Futurevalue,
                                                          Thetaccy1 = po.Premiumloc,
                                                          DealLeg = po.Legtype == "P" ? "PAY" : "RECEIVE",
                                                          Nominalexchange = po.Nominalexchange,
                                                          Tradedate = po.Tradedate,
                                                          Startdate = po.Startdate,
                                                          Maturitydate = po.Maturitydate,
                                                          Principalamount = po.Principalamount,
                                                          Ratecalctype = po.Ratecalctype,
                                                          Fixingrate = po.Fixedrate,
                                                          FloatingratesShortname = po.FloatingratesShortname,
                                                          Frequency = po.Frequency,
                                                          Fixingfrequency = po.Fixingfrequency,
                                                          Fixedrate = po.Fixedrate,
                                                      };
                list.Add(revalfxdetailsPo);
            }
            return list;
        }

        /// <summary>
        /// Returns FX revaluation rows whose instrument type is SWAP, optionally restricted to the
        /// given deal ids. An empty idlist adds no id filter, so every SWAP row of the report comes
        /// back. This query has no delivery date filter, and a null body or any failure yields an
        /// empty list.
        /// </summary>
        public List<Revalfxdetails> SelectSWAPRevalfxdetails(List<string> idlist, string reportType, string reportId, List<string> folder, List<string> pair, List<string> part)
        {
            //FX
            List<Revalfxdetails> list = new List<Revalfxdetails>();
            
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Revalfxdetails";
                condition.AndCondition("RevalType", reportType);//计算类型
                condition.AndCondition("ReportId", reportId);//报告Id
                if (idlist.Count > 0)
                    condition.AndCondition("DealId", idlist, ConditionOperator.In);//交易Id号
                if (folder.Count > 0)
                    condition.AndCondition("Folder", folder, ConditionOperator.In);//folder
                if (pair.Count > 0)
                    condition.AndCondition("Underlying", pair, ConditionOperator.In);//货币对
                if (part.Count > 0)
                    condition.AndCondition("Counterparty", part, ConditionOperator.In);//交易对手
                // The SWAP filter is always applied, on top of whatever list filters were added
                // above.
                condition.AndCondition("Typeofinstrument", "SWAP");
                AtsMsg<List<Revalfxdetails>> result = irevalfxdetailsDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return list != null ? list : new List<Revalfxdetails>();
        }

        /// <summary>
        /// Counts FX rows and, only if that count succeeds, adds the interest-rate count for the
        /// same condition, to match the mixed pages built by SelectRevalfxdetailsPage. For example,
        /// 120 FX rows and 30 IR rows give 150. The caller's condition is modified: this method
        /// sets its table name to Revalfxdetails, SelectRrevalfxdetailsCount then sets it to
        /// Revalirdetails, and it keeps that last value after return.
        /// </summary>
        public int SelectRevalfxdetailsCount(Condition co)
        {
            int totalCount = 0;
            try
            {
                // This overwrites whatever table the caller set. The remaining filters are reused
                // unchanged, so they are applied to both tables.
                co.TableName = "Revalfxdetails";
                AtsMsg<Dictionary<string, int>> result = irevalfxdetailsDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    totalCount = result.Body["Counts"];
                    // If the IR count fails, it contributes 0 and the FX count is still returned.
                    int count = SelectRrevalfxdetailsCount(co);
                    totalCount += count;
                }
            }
            catch (System.Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }
            return totalCount;
        }

        /// <summary>
        /// Counts interest-rate rows after forcing the condition's table name to Revalirdetails. It
        /// returns 0 on a rejected header, a missing "Counts" key or any exception.
        /// </summary>
        public int SelectRrevalfxdetailsCount(Condition co)
        {
            int totalCount = 0;
            try
            {
                co.TableName = "Revalirdetails";
                AtsMsg<Dictionary<string, int>> result = IRevalirdetailsDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    totalCount = result.Body["Counts"];
                }
            }
            catch (System.Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }
            return totalCount;
        }

        /// <summary>
        /// Fetches a page of FX rows, then a page of interest-rate rows with the same condition,
        /// converts the IR rows through ConvertList and appends them after the FX rows. The IR page
        /// is read only when the FX header is accepted. If ConvertList throws, only the FX rows
        /// already assigned are returned. If the FX body is null while IR rows exist, AddRange
        /// throws, the exception is logged and an empty list is returned.
        /// </summary>
        public List<Revalfxdetails> SelectRevalfxdetailsPage(Condition co)
        {
            List<Revalfxdetails> data = new List<Revalfxdetails>();
            try
            {
                co.TableName = "Revalfxdetails";
                AtsMsg<List<Revalfxdetails>> result = irevalfxdetailsDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    data = result.Body;
                    // This call sets the shared condition's table name to Revalirdetails, and the
                    // caller's object keeps that value after return.
                    List<Revalirdetails> list2 = SelectRevalirdetailsPage(co);
                   
                    if (list2 != null && list2.Count > 0)
                    {
                        List<Revalfxdetails> fxlist = ConvertList(list2);
                        data.AddRange(fxlist);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }
            return data != null?data:new List<Revalfxdetails>();
        }

        /// <summary>
        /// Reads one interest-rate page after forcing the condition's table name to Revalirdetails,
        /// which stays set on the caller's object. A null body or any failure gives an empty list.
        /// </summary>
        public List<Revalirdetails> SelectRevalirdetailsPage(Condition co)
        {
            List<Revalirdetails> data = new List<Revalirdetails>();
            try
            {
                co.TableName = "Revalirdetails";
                AtsMsg<List<Revalirdetails>> result = IRevalirdetailsDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    data = result.Body;
                }
            }
            catch (System.Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }
            return data != null ? data : new List<Revalirdetails>();
        }

        /// <summary>
        /// Returns VaR position reports of the given type, newest Reporttime first. The RevalDate
        /// equality filter is added only when dateShow is non-empty, so an empty or null date
        /// returns reports for every date.
        /// </summary>
        public List<Varposreport> SelectVarposreport(string reportType, string dateShow)
        {
            List<Varposreport> list = new List<Varposreport>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "Varposreport";
                condition.AndCondition("ReportType", reportType);
                if (!string.IsNullOrEmpty(dateShow))
                {
                    condition.AndCondition("RevalDate", dateShow);
                }
                condition.OrderInfos.Add(new OrderInfo { FieldName = "Reporttime", OrderType = OrderType.DESC });
                AtsMsg<List<Varposreport>> result = ivarposreportDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            if (list == null)
            {
                list = new List<Varposreport>();
            }
            return list;
        
        }
        //插入
        public bool Insert_Varposreport(Varposreport po)
        {
            // Inserts the report row exactly as given. Returns true only when the DAL header is
            // accepted; exceptions are logged and give false.
            bool tag = false;
            try
            {
                AtsMsg<Varposreport> result = ivarposreportDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    tag = true;
                }
            }
            catch (System.Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
            return tag;
        }

        /// <summary>
        /// Passes the caller's condition unchanged to the paging call. A null body or any failure
        /// gives an empty list.
        /// </summary>
        public List<Varposreport> SelectVarposreportPage(Condition co)
        {
            List<Varposreport> data = new List<Varposreport>();
            try
            {
                AtsMsg<List<Varposreport>> result = ivarposreportDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    data = result.Body;
                }
            }
            catch (System.Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }
            if (data == null)
            {
                data = new List<Varposreport>();
            }
            return data;
        }

        /// <summary>
        /// The reportType argument is matched against the Servicename column. Rows come back newest
        /// Updatedate first, so the first element is the latest batch run for that service.
        /// </summary>
        public List<Servicebatch> SelectServiceBatch(string reportType)
        {
            List<Servicebatch> list = new List<Servicebatch>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Servicebatch";
                condition.AndCondition("Servicename", reportType);
                condition.OrderInfos.Add(new OrderInfo { FieldName = "Updatedate", OrderType = OrderType.DESC });
                AtsMsg<List<Servicebatch>> result = IServicebatchDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            if (list == null)
            {
                list = new List<Servicebatch>();
            }
            return list;
        }

        /// <summary>
        /// Adds spot deal data to FX revaluation rows in place. Deal ids are de-duplicated as
        /// strings, parsed to decimals, fetched in batches, and matched back by comparing each
        /// row's DealId with the deal's SpotdealsId turned into text by ToString. A null or
        /// non-numeric DealId makes decimal.Parse throw before any query, so no row changes and the
        /// error is logged.
        /// </summary>
        public void SelectSpotdetails(List<Revalfxdetails> list)
        {
            try
            {
                // Distinct works on the strings, so "123" and "0123" both survive and both parse
                // to 123. Only "123" can match a deal afterwards, because 123 prints as "123".
                List<string> ids = list.Select(po => po.DealId).Distinct().ToList();
                List<decimal> decimals = ids.Select(s => decimal.Parse(s)).ToList();
                // An empty input list produces no ids, and no query is sent.
                if (decimals.Count > 0)
                {
                    List<Spotdeals> s = SelectSpotdetails(decimals);
                    if (s.Count > 0)
                    {
                        foreach (Revalfxdetails po in list)
                        {
                            List<Spotdeals> temp =
                                s.Where(m => po.DealId == m.SpotdealsId.ToString()).Distinct().ToList();
                            // Only a row with exactly one matching deal changes. Rows with no
                            // match keep their previous values.
                            if (temp.Count == 1)
                            {
                                Spotdeals model = temp[0];
                                // The points and VAbs fields are also set from Clientspot, so for
                                // spot rows they equal SpotRate.
                                po.SpotRate = model.Clientspot;
                                po.clientpts = model.Clientspot;
                                po.VAbs = model.Clientspot;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Queries Spotdeals once per batch returned by GetIds and concatenates the bodies. A
        /// rejected or empty batch is skipped, but an exception stops the remaining batches and
        /// returns what was collected so far.
        /// </summary>
        private List<Spotdeals> SelectSpotdetails(List<decimal> list)
        {
            List<Spotdeals> resultpos = new List<Spotdeals>();
            try
            {
                IEnumerable<List<decimal>> ids = GetIds(list);
                foreach (List<decimal> decimals in ids)
                {
                    if (decimals.Count > 0)
                    {
                        Condition condition5 = new Condition
                        {
                            TableName = "Spotdeals",
                        };
                        condition5.AndCondition("SpotdealsId", decimals, ConditionOperator.In);
                        AtsMsg<List<Spotdeals>> result5 = ISpotdealsDALServer.Select(condition5);
                        if (WebServicesHelper.CheckResult(result5.Header) && result5.Body != null && result5.Body.Count > 0)
                        {
                            resultpos.AddRange(result5.Body);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return resultpos;
        }

        /// <summary>
        /// Upper bound on the number of ids that GetIds puts into one IN clause.
        /// </summary>
        private const int ListMax = 1000;
        /// <summary>
        /// Splits ids into consecutive batches of at most ListMax, keeping their order. For
        /// example, 2500 ids give batches of 1000, 1000 and 500, exactly 1000 ids give one batch,
        /// and an empty list gives none, so no batch is ever empty. The input is copied first, so
        /// the caller's list is untouched; a null input throws ArgumentNullException from ToList.
        /// </summary>
        private IEnumerable<List<decimal>> GetIds(List<decimal> idList)
        {
            List<decimal> tempList = idList.ToList();
            List<List<decimal>> result = new List<List<decimal>>();
            while (tempList != null && tempList.Count > 0)
            {
                // Below the limit, the remainder is copied into a new list and the working list is
                // cleared, which ends the loop.
                if (tempList.Count < ListMax)
                {
                    var array = new List<decimal>(tempList);
                    tempList.Clear();
                    result.Add(array);
                }
                else
                {
                    // GetRange copies the first ListMax ids before RemoveRange drops them, so the
                    // stored batch does not change with the working list.
                    result.Add(tempList.GetRange(0, ListMax));
                    tempList.RemoveRange(0, ListMax);
                }
            }
            return result;
        }

        /// <summary>
        /// Adds forward deal and NDF fixing data to FX rows in place; both are fetched with the
        /// same distinct deal ids. For each row, a single matching forward deal supplies spot,
        /// points, client forward rate, liquidation date and liquidation currency, and a single
        /// matching fixing supplies Fixingrate. The two matches are independent, so a row can get
        /// one without the other. Parsing and failure handling follow SelectSpotdetails.
        /// </summary>
        public void SelectForwarddeals(List<Revalfxdetails> list)
        {
            try
            {
                List<string> ids = list.Select(po => po.DealId).Distinct().ToList();
                List<decimal> decimals = ids.Select(s => decimal.Parse(s)).ToList();
                if (decimals.Count > 0)
                {
                    List<Forwarddeals> s = SelectForwarddeals(decimals);
                    // Fixings are looked up by ForwarddealsId, so the forward deal ids serve as
                    // keys for both tables.
                    List<Ndffixing> ndffixings = SelectNdffixing(decimals);
                    
                    foreach (Revalfxdetails po in list)
                    {
                        List<Forwarddeals> temp =
                            s.Where(m => po.DealId == m.ForwarddealsId.ToString()).Distinct().ToList();
                        List<Ndffixing> temp2 =
                            ndffixings.Where(m => po.DealId == m.ForwarddealsId.ToString()).Distinct().ToList();
                        // Zero matches, or more than one, leave the forward fields of the row
                        // unchanged.
                        if (temp.Count == 1)
                        {
                            Forwarddeals model = temp[0];
                            po.SpotRate = model.Clientspot;
                            po.clientpts = model.Clientpts;
                            po.VAbs = model.Clientfwd;
                            po.Liquidationdate =model.Liquidationdate;
                            po.CurrencyLiq = model.CurrencyLiq;
                        }
                        if (temp2.Count == 1)
                        {
                            Ndffixing model2 = temp2[0];
                            po.Fixingrate = model2.Fixingrate;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Queries Forwarddeals once per id batch and concatenates accepted, non-empty bodies. An
        /// exception stops the remaining batches and returns what was gathered so far.
        /// </summary>
        private List<Forwarddeals> SelectForwarddeals(List<decimal> list)
        {
            List<Forwarddeals> resultpos = new List<Forwarddeals>();
            try
            {
                IEnumerable<List<decimal>> ids = GetIds(list);
                foreach (List<decimal> decimals in ids)
                {
                    if (decimals.Count > 0)
                    {
                        Condition condition5 = new Condition
                                                   {
                                                       TableName = "Forwarddeals",
                                                   };
                        condition5.AndCondition("ForwarddealsId", decimals, ConditionOperator.In);
                        AtsMsg<List<Forwarddeals>> result5 = IForwarddealsDALServer.Select(condition5);
                        if (WebServicesHelper.CheckResult(result5.Header) && result5.Body != null && result5.Body.Count > 0)
                        {
                            resultpos.AddRange(result5.Body);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return resultpos;
        }

        /// <summary>
        /// Same batching as the forward deal fetch, but on the Ndffixing table, filtered by each
        /// fixing's ForwarddealsId.
        /// </summary>
        private List<Ndffixing> SelectNdffixing(List<decimal> list)
        {
            List<Ndffixing> resultpos = new List<Ndffixing>();
            try
            {
                IEnumerable<List<decimal>> ids = GetIds(list);
                foreach (List<decimal> decimals in ids)
                {
                    if (decimals.Count > 0)
                    {
                        Condition condition5 = new Condition
                        {
                            TableName = "Ndffixing",
                        };
                        condition5.AndCondition("ForwarddealsId", decimals, ConditionOperator.In);
                        AtsMsg<List<Ndffixing>> result5 = INdffixingDALServer.Select(condition5);
                        if (WebServicesHelper.CheckResult(result5.Header) && result5.Body != null && result5.Body.Count > 0)
                        {
                            resultpos.AddRange(result5.Body);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return resultpos;
        }

        /// <summary>
        /// Adds FX swap data to rows in place: spot rate and near points come from the swap deal.
        /// VAbs takes the near forward rate when the row's DealLeg is "N", and the far forward rate
        /// for any other leg, including null. Only rows with exactly one matching deal change.
        /// </summary>
        public void SelectFxswapdeals(List<Revalfxdetails> list)
        {
            try
            {
                List<string> ids = list.Select(po => po.DealId).Distinct().ToList();
                List<decimal> decimals = ids.Select(s => decimal.Parse(s)).ToList();
                if (decimals.Count > 0)
                {
                    List<Fxswapdeals> s = SelectFxswapdeals(decimals);
                    foreach (Revalfxdetails po in list)
                    {
                        List<Fxswapdeals> temp =
                            s.Where(m => po.DealId == m.FxswapdealsId.ToString()).Distinct().ToList();
                        if (temp.Count == 1)
                        {
                            Fxswapdeals model = temp[0];
                            po.SpotRate = model.Clientspot;
                            po.clientpts = model.Nearpts;
                            po.VAbs = "N".Equals(po.DealLeg)?model.Clientnearfwd:model.Clientfarfwd;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Unlike the spot and forward helpers, this loop does not test for an empty batch. That
        /// has no effect, because GetIds never yields one.
        /// </summary>
        private List<Fxswapdeals> SelectFxswapdeals(List<decimal> list)
        {
            List<Fxswapdeals> resultpos = new List<Fxswapdeals>();
            try
            {
                IEnumerable<List<decimal>> ids = GetIds(list);
                foreach (List<decimal> decimals in ids)
                {
                    Condition condition5 = new Condition
                    {
                        TableName = "Fxswapdeals",
                    };
                    condition5.AndCondition("FxswapdealsId", decimals, ConditionOperator.In);
                    AtsMsg<List<Fxswapdeals>> result5 = IFxswapdealsDALServer.Select(condition5);
                    if (WebServicesHelper.CheckResult(result5.Header)&&result5.Body!=null && result5.Body.Count>0)
                    {
                            resultpos.AddRange(result5.Body);
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return resultpos;
        }

        /// <summary>
        /// Adds FX option data to rows in place and turns codes into display text. Each row with
        /// exactly one matching deal gets the trade date, spot rate and both notionals from the
        /// deal. Dealtype "S" becomes "Sell", and any other non-null code becomes "Buy". Settlement
        /// codes F, N and C become FULL, NETTING and CASH; any other code leaves the row's
        /// settlement mode as it was.
        /// </summary>
        public void SelectFxoptionsdeals(List<Revalfxdetails> list,string deliverydate)
        {
            try
            {
                List<string> ids = list.Select(po => po.DealId).Distinct().ToList();
                List<decimal> decimals = ids.Select(s => decimal.Parse(s)).ToList();
                if (decimals.Count > 0)
                {
                    List<Fxoptionsdeals> s = SelectFxoptionsdeals(decimals);
                    foreach (Revalfxdetails po in list)
                    {
                        List<Fxoptionsdeals> temp =
                            s.Where(m => po.DealId == m.FxoptionsdealsId.ToString()).Distinct().ToList();
                        if (temp.Count == 1)
                        {
                            Fxoptionsdeals model = temp[0];
                            if (model.Dealtype != null) po.Dealtype = model.Dealtype == "S" ? "Sell" : "Buy";
                            po.Tradedate = model.Tradedate;
                            po.SpotRate = model.Spotrate;
                            po.Notionalccy1 = model.Notionalamount1;
                            po.Notionalccy2 = model.Notionalamount2;
                            switch (model.Settlementmode)
                            {
                                case "F":
                                    po.Settlementmode = "FULL";
                                    break;
                                case "N":
                                    po.Settlementmode = "NETTING";
                                    break;
                                case "C":
                                    po.Settlementmode = "CASH";
                                    break;
                            }

                            // Call/put is rewritten from the row's own value: "C" becomes "Call",
                            // and everything else, including "Call" itself, becomes "Put". This
                            // method must therefore run only once on a given list.
                            po.Callput = "C".Equals(po.Callput) ? "Call" : "Put";
                            // Dates are compared as ordinal strings, which follows date order when
                            // the text is fixed-width and year-first, such as yyyyMMdd. If
                            // RevalDate is on or after Liquidationdate and before Maturitydate,
                            // the market value is kept. Otherwise it becomes Premiunloc times
                            // Discountfactor minus the current value: premium 1000, factor 0.98
                            // and value 50 give 930. A second run flips it back, since 980 minus
                            // 930 is 50.
                            if (string.Compare(model.Liquidationdate, po.RevalDate, StringComparison.Ordinal) <= 0 && string.Compare(model.Maturitydate, po.RevalDate, StringComparison.Ordinal) > 0)
                            {
                                po.Martketvalueloc = po.Martketvalueloc;
                            }
                            else
                            {
                                po.Martketvalueloc = ((po.Premiunloc*po.Discountfactor) - po.Martketvalueloc);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Fetches option deals by id, one query per batch from GetIds. Only accepted, non-empty
        /// bodies are kept, and an exception ends the loop early.
        /// </summary>
        private List<Fxoptionsdeals> SelectFxoptionsdeals(List<decimal> list)
        {
            List<Fxoptionsdeals> resultpos = new List<Fxoptionsdeals>();
            try
            {
                IEnumerable<List<decimal>> ids = GetIds(list);
                foreach (List<decimal> decimals in ids)
                {
                    Condition condition5 = new Condition
                    {
                        TableName = "Fxoptionsdeals",
                    };
                    condition5.AndCondition("FxoptionsdealsId", decimals, ConditionOperator.In);
                    AtsMsg<List<Fxoptionsdeals>> result5 = IFxoptionsdealsDALServer.Select(condition5);
                    if (WebServicesHelper.CheckResult(result5.Header) && result5.Body != null && result5.Body.Count > 0)
                    {
                        resultpos.AddRange(result5.Body);
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return resultpos;
        }

        /// <summary>
        /// Adds swap data to interest-rate rows in place. The swap deal supplies the trade date.
        /// The swap leg whose SwapdealsId and Legtype both match the row supplies the notional
        /// exchange flag, start and maturity dates, principal, fixed rate, floating index and
        /// frequencies. Legs are fetched only when at least one swap deal was found. Each part
        /// applies only on exactly one match.
        /// </summary>
        public void SelectSwapdeals(List<Revalirdetails> list)
        {
            try
            {
                List<string> ids = list.Select(po => po.DealId).Distinct().ToList();
                List<decimal> decimals = ids.Select(s => decimal.Parse(s)).ToList();
                if (decimals.Count > 0)
                {
                    List<Swapdeals> s = SelectSwapdeals(decimals);
                    if (s.Count > 0)
                    {
                        List<Swapleg> sl = SelectSwapleg(decimals);
                        foreach (Revalirdetails po in list)
                        {
                            // Deals are matched by id alone. Legs also need the row's Legtype,
                            // because one swap deal has a separate leg row for each leg type.
                            List<Swapdeals> temp =
                                s.Where(m => po.DealId == m.SwapdealsId.ToString()).Distinct().ToList();
                            List<Swapleg> tempAll =
                                sl.Where(m => po.DealId == m.SwapdealsId.ToString()&&po.Legtype==m.Legtype).Distinct().ToList();
                            if (temp.Count == 1)
                            {
                                Swapdeals model = temp[0];
                                po.Tradedate = model.Tradedate;
                            }
                            if (tempAll.Count == 1)
                            {
                                Swapleg model = tempAll[0];
                                po.Nominalexchange = model.Nominalexchange;
                                po.Startdate = model.Startdate;
                                po.Maturitydate = model.Maturitydate;
                                po.Principalamount = model.Principalamount;
                                po.Legtype = model.Legtype;
                                po.Fixedrate = model.Fixedrate;
                                po.FloatingratesShortname = model.FloatingratesShortname;
                                po.Frequency = model.Frequency;
                                po.Fixingfrequency = model.Fixingfrequency;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Queries Swapdeals once per id batch and concatenates accepted, non-empty bodies. An
        /// exception stops further batches and returns what was collected.
        /// </summary>
        private List<Swapdeals> SelectSwapdeals(List<decimal> list)
        {
            List<Swapdeals> resultpos = new List<Swapdeals>();
            try
            {
                IEnumerable<List<decimal>> ids = GetIds(list);
                foreach (List<decimal> decimals in ids)
                {
                    Condition condition5 = new Condition
                    {
                        TableName = "Swapdeals",
                    };
                    condition5.AndCondition("SwapdealsId", decimals, ConditionOperator.In);
                    AtsMsg<List<Swapdeals>> result5 = ISwapdealsDALServer.Select(condition5);
                    if (WebServicesHelper.CheckResult(result5.Header) && result5.Body != null && result5.Body.Count > 0)
                    {
                        resultpos.AddRange(result5.Body);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return resultpos;
        }

        /// <summary>
        /// Public batch fetch of swap legs by swap deal id. Leg type is not filtered here, so every
        /// leg row of each requested deal is returned, and callers must match the leg themselves.
        /// </summary>
        public List<Swapleg> SelectSwapleg(List<decimal> list)
        {
            List<Swapleg> resultpos = new List<Swapleg>();
            try
            {
                IEnumerable<List<decimal>> ids = GetIds(list);
                foreach (List<decimal> decimals in ids)
                {
                    Condition condition5 = new Condition
                    {
                        TableName = "Swapleg",
                    };
                    condition5.AndCondition("SwapdealsId", decimals, ConditionOperator.In);
                    AtsMsg<List<Swapleg>> result5 = ISwaplegDALServer.Select(condition5);
                    if (WebServicesHelper.CheckResult(result5.Header) && result5.Body != null && result5.Body.Count > 0)
                    {
                        resultpos.AddRange(result5.Body);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return resultpos;
        }
	}
}
