/*
 * Business-layer service for multi-position scenario groups, scenarios and scenario details, plus
 * read-only loaders for volatility surfaces, yield curve properties, swap curves and currency
 * pairs. Each method builds a Condition that names a table and its filter columns, passes it to
 * the matching DAL server, and trusts the result only when WebServicesHelper.CheckResult accepts
 * the response header. Exceptions are caught inside every method, so callers get false, 0, null or
 * an empty list instead of an exception. The DAL servers are injected through the public
 * properties and must be set before the related methods run. Scenarios and groups are keyed by
 * Shortname, and detail rows by scenario short name plus market date class and sub-class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model;
using Ats.DAL.Interface.RiskManager;
using Ats.Model.RiskManager;
using Ats.Model.DX;
using Ats.DAL.Interface.StaticData;
using System.Windows.Forms;
using System.Data;
using Ats.DAL.Interface.DX;
namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ScenarioAnalysis
{
    public class ScenarioAnalysisBLLService : BaseBLLService, IScenarioAnalysisBLLService
    {
        #region server 对象

        /// <summary>
        /// DAL server for the Multiposscenariogroup table, used by the group insert, delete,
        /// update, select, count and page methods. If it is never assigned, each of those calls
        /// throws a NullReferenceException inside its try block, which is logged, and the method
        /// returns false, 0, null or an empty list.
        /// </summary>
        private IMultiposscenariogroupDALServer imultiposscenariogroupDALServer;

        public IMultiposscenariogroupDALServer IMultiposscenariogroupDALServer
        {
            get { return imultiposscenariogroupDALServer; }
            set { imultiposscenariogroupDALServer = value; }
        }

        /// <summary>
        /// DAL server for the Multiposscenario table, read and written by the scenario methods
        /// below. The same null rule applies: an unset server turns every scenario call into a
        /// logged failure.
        /// </summary>
        private IMultiposscenarioDALServer imultiposscenarioDALServer;

        public IMultiposscenarioDALServer IMultiposscenarioDALServer
        {
            get { return imultiposscenarioDALServer; }
            set { imultiposscenarioDALServer = value; }
        }

        /// <summary>
        /// DAL server for the MultiposscenarioDetails table, used by the single insert, batch
        /// update, select and delete of detail rows.
        /// </summary>
        private IMultiposscenarioDetailsDALServer imultiposscenarioDetailsDALServer;

        public IMultiposscenarioDetailsDALServer IMultiposscenarioDetailsDALServer
        {
            get { return imultiposscenarioDetailsDALServer; }
            set { imultiposscenarioDetailsDALServer = value; }
        }

        /// <summary>
        /// DAL server for volatility surfaces, read only through SelectDxVolsurface.
        /// </summary>
        private IDxVolsurfaceDALServer idxVolsurfaceDALServer;

        public IDxVolsurfaceDALServer IDxVolsurfaceDALServer
        {
            get { return idxVolsurfaceDALServer; }
            set { idxVolsurfaceDALServer = value; }
        }
        /// <summary>
        /// DAL server for yield curve properties, read only through SelectDxYieldcurveProperty.
        /// </summary>
        private IDxYieldcurvePropertyDALServer idxYieldcurvePropertyDALServer;
        public IDxYieldcurvePropertyDALServer IDxYieldcurvePropertyDALServer
        {
            get { return idxYieldcurvePropertyDALServer; }
            set { idxYieldcurvePropertyDALServer = value; }
        }
        /// <summary>
        /// DAL server for swap curves, read only through SelectDxSwapcurve.
        /// </summary>
        private IDxSwapcurveDALServer idxSwapcurveDALServer;
        public IDxSwapcurveDALServer IDxSwapcurveDALServer
        {
            get { return idxSwapcurveDALServer; }
            set { idxSwapcurveDALServer = value; }
        }
        /// <summary>
        /// DAL server for currency pairs, read only through SelectPairs with its fixed audit,
        /// location and enable filters.
        /// </summary>
        private IPairDALServer pairDALServer;
        public IPairDALServer IPairDALServer
        {
            get { return pairDALServer; }
            set { pairDALServer = value; }
        }

        #endregion



       

        /// <summary>
        /// insert
        /// </summary>
        public bool Insert_Multiposscenariogroup(Multiposscenariogroup po)
        {
            // The flag stays false unless the DAL call returns and its header passes the check, so
            // a thrown exception and a rejected header both give false.
            bool flag = false;
            try
            {
                AtsMsg<Multiposscenariogroup> info =
                    imultiposscenariogroupDALServer.Insert(po);
                // Success is judged from the header alone. The returned body is not inspected.
                if (WebServicesHelper.CheckResult(info.Header, true))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex);
            }
            return flag;
        }

        /// <summary>
        ///Delete 
        /// </summary>
        public bool Delete_Multiposscenariogroup(Multiposscenariogroup po)
        {
            bool flag = false;
            try
            {
                // The delete is keyed by Shortname only, so every group row with that short name
                // matches. A null po throws inside the try and the method returns false.
                Condition condition = new Condition();

                condition.TableName = "Multiposscenariogroup";
                condition.AndCondition("Shortname", po.Shortname, ConditionOperator.Equal);


                AtsMsg<Multiposscenariogroup> info =
                   imultiposscenariogroupDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(info.Header, true))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return flag;
        }

        /// <summary>
        ///Update
        /// </summary>
        public bool Update_Multiposscenariogroup(Multiposscenariogroup po)
        {
            bool flag = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Multiposscenariogroup";
                // The row to update is found by the Shortname on the incoming object. A renamed
                // object therefore matches rows that already have the new name, not the row that
                // had the old one.
                condition.AndCondition("Shortname", po.Shortname, ConditionOperator.Equal);

                AtsMsg<Multiposscenariogroup> info =
                   imultiposscenariogroupDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(info.Header, true))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex);
            }
            return flag;
        }

        /// <summary>
        ///  select 所有Multiposscenariogroup
        /// </summary>
        public List<Multiposscenariogroup> SelectMultiposscenariogroup()
        {

            List<Multiposscenariogroup> listdata = new List<Multiposscenariogroup>();

            try
            {

                Condition condition = new Condition();
                // Only the table name is set, with no filter columns, so the whole table is
                // requested.
                condition.TableName = "Multiposscenariogroup";

                AtsMsg<List<Multiposscenariogroup>> msg = imultiposscenariogroupDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    listdata = msg.Body;
                }

            }
            catch (Exception ex)
            {
                // Unlike the write methods, this failure is written to the console instead of
                // LogHelper, and the caller still receives an empty list.
                Console.WriteLine(ex.Message);
            }
            // Even after a successful header check the body can be null. It is replaced with an
            // empty list so callers can enumerate without a null check.
            if (listdata == null)
            {
                listdata = new List<Multiposscenariogroup>();
            }
            return listdata;

        }

        /// <summary>
        /// select count
        /// </summary>
        public int SelectMultiposscenariogroupCount(Condition co)
        {
            int cnt = 0;
            try
            {
                // The caller's condition is passed through unchanged, so it must already carry the
                // table name and any filters.
                AtsMsg<Dictionary<string, int>> msg = imultiposscenariogroupDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    // The count comes from the "Counts" entry of the returned dictionary. If that
                    // key is missing, the KeyNotFoundException is caught and logged, and 0 is
                    // returned, which looks the same as an empty table.
                    cnt = msg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return cnt;
        }

        /// <summary>
        /// SelectMultiposscenariogroupPage
        /// </summary>
        public List<Multiposscenariogroup> SelectMultiposscenariogroupPage(Condition co)
        {
            List<Multiposscenariogroup> list = new List<Multiposscenariogroup>();
            try
            {
                // Paging and filtering are defined entirely by the caller's condition. This method
                // only forwards it and replaces a null body with an empty list.
                AtsMsg<List<Multiposscenariogroup>> msg = imultiposscenariogroupDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    list = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<Multiposscenariogroup>();
            }
            return list;
        }
        /// <summary>
        /// SelectMultiposscenariogroupByshortname
        /// </summary>
        public Multiposscenariogroup SelectMultiposscenariogroupByShortName(string shortName)
        {
            Multiposscenariogroup data = null;
            List<Multiposscenariogroup> mapping = new List<Multiposscenariogroup>();
            // A null or empty short name skips the DAL call entirely. mapping stays an empty list
            // and the method returns null.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "Multiposscenariogroup";
                    condition.AndCondition("Shortname", shortName, ConditionOperator.Equal);

                    AtsMsg<List<Multiposscenariogroup>> msg = imultiposscenariogroupDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(msg.Header, true))
                    {
                        mapping = msg.Body;
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // Only the first matching row is returned. If several rows share the short name, which
            // one comes first depends on the order the DAL returns them in.
            if (mapping != null && mapping.Count > 0)
            {
                data = mapping[0];

            }
            return data;
        }


        /// <summary>
        ///  select 所有Multiposscenario
        /// </summary>
        public List<Multiposscenario> SelectMultiposscenario()
        {

            List<Multiposscenario> listdata = new List<Multiposscenario>();
            try
            {

                Condition condition = new Condition();
                // Like the group select, this sends no filter and loads every scenario row.
                condition.TableName = "Multiposscenario";

                AtsMsg<List<Multiposscenario>> msg = imultiposscenarioDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    listdata = msg.Body;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (listdata == null)
            {
                listdata = new List<Multiposscenario>();
            }
            return listdata;

        }

        /// <summary>
        /// SelectMultiposscenarioByShortName
        /// </summary>
        public Multiposscenario SelectMultiposscenarioByShortName(string shortName)
        {
            Multiposscenario data = null;
            List<Multiposscenario> mapping = new List<Multiposscenario>();
            // As with the group lookup, a null or empty name returns null without querying.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "Multiposscenario";
                    condition.AndCondition("Shortname", shortName, ConditionOperator.Equal);

                    AtsMsg<List<Multiposscenario>> msg = imultiposscenarioDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(msg.Header, true))
                    {
                        mapping = msg.Body;
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // The first row wins if the short name is not unique. An empty result, a failed header
            // check or an exception all return null.
            if (mapping != null && mapping.Count > 0)
            {
                data = mapping[0];

            }
            return data;
        }

        /// <summary>
        /// insert Multiposscenario
        /// </summary>
        public bool Insert_Multiposscenario(Multiposscenario po)
        {
            // The whole po is handed to the DAL insert. The result is true only when the response
            // header passes the check.
            bool flag = false;
            try
            {
                AtsMsg<Multiposscenario> info =
                    imultiposscenarioDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(info.Header, true))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex);
            }
            return flag;
        }

        /// <summary>
        ///Delete Multiposscenario
        /// </summary>
        public bool Delete_Multiposscenario(Multiposscenario po)
        {
            bool flag = false;
            try
            {
                // All scenario rows with the given Shortname are deleted. The detail rows keyed by
                // that name are not touched here; Delete_MultiposscenarioDetails removes them
                // separately.
                Condition condition = new Condition();

                condition.TableName = "Multiposscenario";
                condition.AndCondition("Shortname", po.Shortname, ConditionOperator.Equal);


                AtsMsg<Multiposscenario> info =
                   imultiposscenarioDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(info.Header, true))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return flag;
        }

        /// <summary>
        ///Update Multiposscenario
        /// </summary>
        public bool Update_Multiposscenario(Multiposscenario po)
        {
            bool flag = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Multiposscenario";
                // The match is on the incoming Shortname, as in the group update, so the short
                // name itself cannot be changed through this call.
                condition.AndCondition("Shortname", po.Shortname, ConditionOperator.Equal);

                AtsMsg<Multiposscenario> info =
                   imultiposscenarioDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(info.Header, true))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex);
            }
            return flag;
        }

        /// <summary>
        /// Loads every volatility surface row with no filter. Failure is written to the console and
        /// gives an empty list.
        /// </summary>
        public List<DxVolsurface> SelectDxVolsurface()
        {

            List<DxVolsurface> listdata = new List<DxVolsurface>();
            try
            {

                Condition condition = new Condition();
                condition.TableName = "DxVolsurface";

                AtsMsg<List<DxVolsurface>> msg = idxVolsurfaceDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    listdata = msg.Body;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (listdata == null)
            {
                listdata = new List<DxVolsurface>();
            }
            return listdata;

        }
        /// <summary>
        /// Loads every yield curve property row with no filter. A null body or an exception yields
        /// an empty list.
        /// </summary>
        public List<DxYieldcurveProperty> SelectDxYieldcurveProperty()
        {

            List<DxYieldcurveProperty> listdata = new List<DxYieldcurveProperty>();
            try
            {

                Condition condition = new Condition();
                condition.TableName = "DxYieldcurveProperty";

                AtsMsg<List<DxYieldcurveProperty>> msg = idxYieldcurvePropertyDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    listdata = msg.Body;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (listdata == null)
            {
                listdata = new List<DxYieldcurveProperty>();
            }
            return listdata;

        }
        /// <summary>
        /// Loads every swap curve row with no filter, using the same fallback to an empty list.
        /// </summary>
        public List<DxSwapcurve> SelectDxSwapcurve()
        {

            List<DxSwapcurve> listdata = new List<DxSwapcurve>();
            try
            {

                Condition condition = new Condition();
                condition.TableName = "DxSwapcurve";

                AtsMsg<List<DxSwapcurve>> msg = idxSwapcurveDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    listdata = msg.Body;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (listdata == null)
            {
                listdata = new List<DxSwapcurve>();
            }
            return listdata;

        }
        public List<Pair> SelectPairs()
        {
            List<Pair> mapping = new List<Pair>();
            try
            {
                // Four AND filters keep only pairs whose audit record is current, whose last audit
                // action is not DELETE, whose Location equals the local location parameter, and
                // whose Isenable is "1".
                Condition condition = new Condition();
                condition.TableName = "Pair";
                condition.AndCondition("AuditCurrent", "Y", ConditionOperator.Equal);
                condition.AndCondition("AuditAction", "DELETE", ConditionOperator.NotEqual);
                condition.AndCondition("Location", Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, ConditionOperator.Equal);
                condition.AndCondition("Isenable", "1", ConditionOperator.Equal);
              
                AtsMsg<List<Pair>> msg = pairDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    mapping = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (mapping == null)
            {
                mapping = new List<Pair>();
            }
            // The sort runs after the null check, so it always works on a list, which may be
            // empty. string.CompareTo is culture-sensitive, and List.Sort is not stable, so pairs
            // with equal short names may come back in any order.
            mapping.Sort(delegate (Pair x, Pair y)
            {

                return x.Shortname.CompareTo(y.Shortname);
            });//按照Shortname升序排序

            return mapping;
        }

        /// <summary>
        /// insert MultiposscenarioDetails
        /// </summary>
        public bool Insert_MultiposscenarioDetails(MultiposscenarioDetails po)
        {
            // A single detail row is inserted as given. Success again depends only on the response
            // header.
            bool flag = false;
            try
            {
                AtsMsg<MultiposscenarioDetails> info =
                    imultiposscenarioDetailsDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(info.Header, true))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex);
            }
            return flag;
        }

        /// <summary>
        /// Updates a set of detail rows in one DAL call. The update condition is built from the
        /// first element only, which assumes every item shares that scenario, market date class and
        /// sub-class.
        /// </summary>
        public bool updateBatch_MultiposscenarioDetails(List<MultiposscenarioDetails> list)
        {
            bool flag = false;
            try
            {

                // A null or empty list returns false before any DAL call, so false here does not
                // mean the server rejected anything.
                if (list == null || list.Count == 0) return flag;
                string sShortname = "";
                string sMarketdateclass = "";
                string sMarketdateclassSub = "";
                // The key is copied from list[0]. For example, if the first item has
                // ScenarioShortname "S1", Marketdateclass "FX" and MarketdateclassSub "SPOT", the
                // batch is applied where those three columns equal "S1", "FX" and "SPOT", whatever
                // values later items carry.
                sShortname = list[0].ScenarioShortname;
                sMarketdateclass = list[0].Marketdateclass;
                sMarketdateclassSub = list[0].MarketdateclassSub;
                Condition condition = new Condition();
                condition.TableName = "MultiposscenarioDetails";

                condition.AndCondition(new ConditionInfo("ScenarioShortname", sShortname, ConditionOperator.Equal));
                condition.AndCondition(new ConditionInfo("Marketdateclass", sMarketdateclass, ConditionOperator.Equal));
                condition.AndCondition(new ConditionInfo("MarketdateclassSub", sMarketdateclassSub, ConditionOperator.Equal));

                AtsMsg<List<MultiposscenarioDetails>> info = imultiposscenarioDetailsDALServer.UpdateBatch(list, condition);
                if (WebServicesHelper.CheckResult(info.Header, true))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex);
            }
            return flag;
        }
        /// <summary>
        /// Returns every detail row for one scenario short name, across all market date classes.
        /// Unlike the ByShortName lookups, the name is not checked for null or empty before it goes
        /// into the condition.
        /// </summary>
        public List<MultiposscenarioDetails> SelectMultiposscenarioDetails(string shortName)
        {

            List<MultiposscenarioDetails> listdata = new List<MultiposscenarioDetails>();
            try
            {

                Condition condition = new Condition();
                condition.TableName = "MultiposscenarioDetails";

                // Only ScenarioShortname is filtered. Callers that need one market date class must
                // filter the returned list themselves.
                condition.AndCondition(new ConditionInfo("ScenarioShortname", shortName, ConditionOperator.Equal));

                AtsMsg<List<MultiposscenarioDetails>> msg = imultiposscenarioDetailsDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    listdata = msg.Body;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // A null body or a caught exception leaves the caller with an empty list, so "no
            // details" and "query failed" look the same.
            if (listdata == null)
            {
                listdata = new List<MultiposscenarioDetails>();
            }
            return listdata;

        }
        /// <summary>
        ///Delete MultiposscenarioDetails
        /// </summary>
        public bool Delete_MultiposscenarioDetails(string Shortname, string Market, string MarketSub, bool b)
        {
            bool flag = false;
            try
            {
                Condition condition = new Condition();

                condition.TableName = "MultiposscenarioDetails";
                condition.AndCondition("ScenarioShortname", Shortname, ConditionOperator.Equal);
                // In the narrowed case all three columns must match. For example, ("S1", "FX",
                // "SPOT", true) removes only the S1 FX/SPOT rows, while ("S1", "FX", "SPOT",
                // false) removes every S1 detail row and ignores the last two names.
                if (b)
                {
                    condition.AndCondition("Marketdateclass", Market, ConditionOperator.Equal);
                    condition.AndCondition("MarketdateclassSub", MarketSub, ConditionOperator.Equal);

                }

                AtsMsg<MultiposscenarioDetails> info =
                   imultiposscenarioDetailsDALServer.Delete(condition);
                // True means the delete request was accepted by the header check. It does not
                // confirm that any rows matched.
                if (WebServicesHelper.CheckResult(info.Header, true))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return flag;
        }
    }
}
