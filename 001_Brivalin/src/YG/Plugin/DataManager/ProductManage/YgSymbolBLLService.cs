/*
 * Manages symbol records and their related tables through injected data-access servers:
 * single-table insert, update, delete and selects for symbols, plus lookups for symbol groups,
 * terms, pairs, grouping and scene definition tables, FX rows, FX movement rows and deals. The
 * combined Insert, Update and Delete write a symbol, its FX row and its movement rows as three
 * separate calls keyed by SymbolId, and report success only when all three response headers pass
 * WebServicesHelper.CheckResult. Every method builds an Ats condition with the table name and
 * filters, calls the data access, and catches exceptions, returning false, 0, null or an empty
 * list in their place.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using Brivalin.Common;
using Ats.Model.YG;
using Ats.Model;
using Brivalin.Common.Core;
using Ats.DAL.Interface.YG;
using Ats.Model.Blender;
using Ats.DAL.Interface.Blender;
using static Brivalin.YG.Plugin.DataManager.ProductManage.YgSymbolpo;

namespace Brivalin.YG.Plugin.DataManager.ProductManage
{
   public class YgSymbolBLLService : BaseBLLService, IYgSymbolBLLService
   {
        /// <summary>
        /// Each DAL server is supplied through its public property and read through the backing
        /// field; a server left unset makes its methods throw inside their try blocks and return
        /// their failure value.
        /// </summary>
        private IYgSymbolDALServer iygSymbolDALServer;

        public IYgSymbolDALServer IYgSymbolDALServer
        {
            get { return iygSymbolDALServer; }
            set { iygSymbolDALServer = value; }
        }

        /// <summary>
        /// Written by the combined Insert, Update and Delete, and read by SelectYgSymbolFx.
        /// </summary>
        private IYgSymbolFxDALServer iYgSymbolFxDALServer;

        public IYgSymbolFxDALServer IYgSymbolFxDALServer
        {
            get { return iYgSymbolFxDALServer; }
            set { iYgSymbolFxDALServer = value; }
        }
        /// <summary>
        /// Receives the batch updates from Insert and Update, the delete from Delete, and the
        /// lookup in SelectYgSymbolFxmv.
        /// </summary>
        private IYgSymbolFxmvDALServer iYgSymbolFxmvDALServer;
        public IYgSymbolFxmvDALServer IYgSymbolFxmvDALServer
        {
            get { return iYgSymbolFxmvDALServer; }
            set { iYgSymbolFxmvDALServer = value; }
        }

        /// <summary>
        /// Used by SelectYgSymbolGroup and Update_YgSymbolGroup.
        /// </summary>
        private IYgSymbolGroupDALServer iYgSymbolGroupDALServer;
        public IYgSymbolGroupDALServer IYgSymbolGroupDALServer
        {
            get { return iYgSymbolGroupDALServer; }
            set { iYgSymbolGroupDALServer = value; }
        }

        /// <summary>
        /// Read only by SelectYgTerm.
        /// </summary>
        private IYgTermDALServer iYgTermDALServer;
        public IYgTermDALServer IYgTermDALServer
        {
            get { return iYgTermDALServer; }
            set { iYgTermDALServer = value; }
        }

        /// <summary>
        /// Read only by SelectYgPair, filtered by short name.
        /// </summary>
        private IYgPairDALServer iYgPairDALServer;
        public IYgPairDALServer IYgPairDALServer
        {
            get { return iYgPairDALServer; }
            set { iYgPairDALServer = value; }
        }

        /// <summary>
        /// Read only by SelectOfrGrpgTbl, which returns the whole table.
        /// </summary>
        private IOfrGrpgTblDALServer iOfrGrpgTblDALServer;

        public IOfrGrpgTblDALServer IOfrGrpgTblDALServer
        {
            get { return iOfrGrpgTblDALServer; }
            set { iOfrGrpgTblDALServer = value; }
        }
        /// <summary>
        /// Read only by SelectScnDefTbl.
        /// </summary>
        private IScnDefTblDALServer iScnDefTblDALServer;

        public IScnDefTblDALServer IScnDefTblDALServer
        {
            get { return iScnDefTblDALServer; }
            set { iScnDefTblDALServer = value; }
        }
        /// <summary>
        /// Read only by SelectOfrGrpgDefTbl.
        /// </summary>
        private IOfrGrpgDefTblDALServer iOfrGrpgDefTblDALServer;

        public IOfrGrpgDefTblDALServer IOfrGrpgDefTblDALServer
        {
            get { return iOfrGrpgDefTblDALServer; }
            set { iOfrGrpgDefTblDALServer = value; }
        }

        /// <summary>
        /// Read by SelectYgDeal through its property rather than the field, which reaches the same
        /// object.
        /// </summary>
        private IYgDealDALServer iYgDealDALServer;

        public IYgDealDALServer IYgDealDALServer
        {
            get { return iYgDealDALServer; }
            set { iYgDealDALServer = value; }
        }

        /// <summary>
        /// 新增YgSymbol
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Insert_YgSymbol(YgSymbol po)
        {
            bool result = false;
            try
            {
                // Inserts only the symbol row; the combined Insert also writes the FX and movement
                // rows.
                var IResult = iygSymbolDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(IResult.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions here are logged as the full exception object, while the select
                // methods log only ex.Message or write it to the console.
                LogHelper.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// 删除YgSymbol
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Delete_YgSymbol(YgSymbol po)
        {
            bool result = false;
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgSymbol";
                // Only po.SymbolId is read, and every symbol row with that id is deleted; the
                // combined Delete instead updates the symbol row.
                co.AndCondition("SymbolId", po.SymbolId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var IResult = iygSymbolDALServer.Delete(co);
                if (WebServicesHelper.CheckResult(IResult.Header, true))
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
        /// 修改YgSymbol
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Update_YgSymbol(YgSymbol po)
        {
            bool result = false;
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgSymbol";
                // Matches on SymbolId alone, so unlike the combined Update it does not restrict
                // the change to rows whose AuditCurrent is Y.
                co.AndCondition("SymbolId", po.SymbolId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var IResult = iygSymbolDALServer.Update(po, co);
                if (WebServicesHelper.CheckResult(IResult.Header, true))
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
        /// 查询
        /// </summary>     
        /// <returns></returns>
        public List<YgSymbol> SelectYgSymbol()
        {
            // Starts as an empty list, so a failing header or a caught exception returns an empty
            // list rather than null.
            List<YgSymbol> bodyList = new List<YgSymbol>();
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                // No filter is added, so every symbol row is returned; failures go to the console
                // rather than LogHelper.
                co.TableName = "YgSymbol";
                var tempResult = iygSymbolDALServer.Select(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    bodyList = tempResult.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (bodyList == null)
            {
                bodyList = new List<YgSymbol>();
            }
            return bodyList;
        }

        /// <summary>
        /// 查询记录条数
        /// </summary>    
        /// <param name="co"></param>
        /// <returns></returns>
        public int SelectYgSymbolCount(Ats.Foundation.Condition.Condition co)
        {
            int result = 0;
            try
            {
                var tempResult = iygSymbolDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    // The count is read under Counts first and then COUNTS, so either key casing
                    // from the data layer is accepted; if neither key is present, result stays 0,
                    // as it does when the header fails or the call throws.
                    if (tempResult.Body.ContainsKey("Counts"))
                    {
                        result = tempResult.Body["Counts"];
                    }
                    else if (tempResult.Body.ContainsKey("COUNTS"))
                    {
                        result = tempResult.Body["COUNTS"];
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 查询分页列表
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public List<YgSymbol> SelectYgSymbolPage(Ats.Foundation.Condition.Condition co)
        {
            List<YgSymbol> bodyList = new List<YgSymbol>();
            try
            {
                // The caller's condition carries the paging and filters; this method adds none.
                var tempResult = iygSymbolDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    bodyList = tempResult.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (bodyList == null)
            {
                bodyList = new List<YgSymbol>();
            }
            return bodyList;
        }

        /// <summary>
        /// 查询记录通过短名
        /// </summary>     
        /// <param name="shortName"></param>
        /// <returns></returns>
        public YgSymbol SelectYgSymbolByShortName(string shortName)
        {
            YgSymbol result = null;
            List<YgSymbol> list = new List<YgSymbol>();
            // Null or empty names return null without querying.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                    co.TableName = "YgSymbol";
                    // Unlike the posting lookup, the name is matched against the Symbol column;
                    // only the first matching row is returned.
                    co.AndCondition("Symbol", shortName, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                    var tempResult = iygSymbolDALServer.Select(co);
                    if (WebServicesHelper.CheckResult(tempResult.Header, true))
                    {
                        list = tempResult.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }

            if (list != null && list.Count > 0)
            {
                result = list[0];
            }
            return result;
        }

        /// <summary>
        /// 查询条件
        /// </summary>     
        /// <param name="co"></param>
        /// <returns></returns>
        public List<YgSymbol> SelectYgSymbol(Ats.Foundation.Condition.Condition co)
        {
            List<YgSymbol> bodyList = new List<YgSymbol>();
            try
            {
                // No table name or filter is added here, so the condition is used exactly as the
                // caller built it.
                var tempResult = iygSymbolDALServer.Select(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    bodyList = tempResult.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (bodyList == null)
            {
                bodyList = new List<YgSymbol>();
            }
            return bodyList;
        }

        /// <summary>
        /// 查询ygsymbolgroup
        /// </summary>     
        /// <returns></returns>
        public List<YgSymbolGroup> SelectYgSymbolGroup()
        {
            List<YgSymbolGroup> bodyList = new List<YgSymbolGroup>();
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgSymbolGroup";
                // Returns every symbol group row; failures are written to the console and give an
                // empty list.
                var tempResult = iYgSymbolGroupDALServer.Select(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    bodyList = tempResult.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (bodyList == null)
            {
                bodyList = new List<YgSymbolGroup>();
            }
            return bodyList;
        }

        /// <summary>
        /// 查询ygterm
        /// </summary>     
        /// <returns></returns>
        public List<YgTerm> SelectYgTerm()
        {
            List<YgTerm> bodyList = new List<YgTerm>();
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgTerm";
                // Returns every term row with no filter; a null body or a failure gives an empty
                // list.
                var tempResult = iYgTermDALServer.Select(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    bodyList = tempResult.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (bodyList == null)
            {
                bodyList = new List<YgTerm>();
            }
            return bodyList;
        }

        /// <summary>
        /// 查询组机构定义表
        /// </summary>     
        /// <returns></returns>
        public List<OfrGrpgTbl> SelectOfrGrpgTbl()
        {
            List<OfrGrpgTbl> bodyList = new List<OfrGrpgTbl>();
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "OfrGrpgTbl";
                // Reads the whole grouping table with no filter.
                var tempResult = iOfrGrpgTblDALServer.Select(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    bodyList = tempResult.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (bodyList == null)
            {
                bodyList = new List<OfrGrpgTbl>();
            }
            return bodyList;
        }

        /// <summary>
        /// 查询场景定义
        /// </summary>     
        /// <returns></returns>
        public List<ScnDefTbl> SelectScnDefTbl(string OfrGrpgId)
        {
            List<ScnDefTbl> bodyList = new List<ScnDefTbl>();
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "ScnDefTbl";
                // Only rows whose ScnTpcd equals "02" and whose OfrGrpgId matches the argument are
                // returned; the two filters are joined with AND.
                co.AndCondition("ScnTpcd", "02", Ats.Foundation.Condition.ConditionOperator.Equal, false);
                co.AndCondition("OfrGrpgId", OfrGrpgId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var tempResult = iScnDefTblDALServer.Select(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    bodyList = tempResult.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (bodyList == null)
            {
                bodyList = new List<ScnDefTbl>();
            }
            return bodyList;
        }

        /// <summary>
        /// 查询组机构定义表
        /// </summary>     
        /// <returns></returns>
        public List<OfrGrpgDefTbl> SelectOfrGrpgDefTbl(string OfrGrpgId)
        {
            List<OfrGrpgDefTbl> bodyList = new List<OfrGrpgDefTbl>();
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "OfrGrpgDefTbl";
                // Filters the grouping definition rows by the given group id only.
                co.AndCondition("OfrGrpgId", OfrGrpgId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var tempResult = iOfrGrpgDefTblDALServer.Select(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    bodyList = tempResult.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (bodyList == null)
            {
                bodyList = new List<OfrGrpgDefTbl>();
            }
            return bodyList;
        }

        /// <summary>
        /// 查询YgPair
        /// </summary>     
        /// <returns></returns>
        public List<YgPair> SelectYgPair(string Shortname)
        {
            List<YgPair> bodyList = new List<YgPair>();
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgPair";
                // Pairs are matched on the Shortname column; unlike the symbol lookup, there is no
                // guard against a null or empty name before the query.
                co.AndCondition("Shortname", Shortname, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var tempResult = iYgPairDALServer.Select(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    bodyList = tempResult.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (bodyList == null)
            {
                bodyList = new List<YgPair>();
            }
            return bodyList;
        }

        /// <summary>
        /// 新增YgSymbol
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Insert(YgSymbol po, YgSymbolFx po2, List<YgSymbolFxmv> list)
        {
            bool result = false;
            try
            {
                // The three writes run in sequence even if an earlier one reports failure, so a
                // false result may come after some rows were already written.
                var IResult = iygSymbolDALServer.Insert(po);
                var IResult2 = iYgSymbolFxDALServer.Insert(po2);
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgSymbolFxmv";
                // The movement list is handed to UpdateBatch together with a condition on the
                // symbol's id in its string form, not to an insert call.
                co.AndCondition("SymbolId", po.SymbolId.ToString()??"", Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var IResult3 = iYgSymbolFxmvDALServer.UpdateBatch(list,co);
                // All three headers must pass; the && chain stops checking at the first failing
                // one, but by then all three writes have already run.
                if (WebServicesHelper.CheckResult(IResult.Header, true) && WebServicesHelper.CheckResult(IResult2.Header, true) && WebServicesHelper.CheckResult(IResult3.Header, true))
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
        /// 修改YgSymbol
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Update(YgSymbol po, YgSymbolFx po2, List<YgSymbolFxmv> list)
        {
            bool result = false;
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgSymbol";
                co.AndCondition("SymbolId", po.SymbolId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                // The symbol update is limited to the row with this SymbolId whose AuditCurrent is
                // Y, so rows with any other AuditCurrent value keep their old data.
                co.AndCondition("AuditCurrent", "Y", Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var IResult = iygSymbolDALServer.Update(po, co);

                Ats.Foundation.Condition.Condition co2 = new Ats.Foundation.Condition.Condition();
                co2.TableName = "YgSymbolFx";
                // The FX row is matched by the id's string form, while the movement condition
                // below passes the id as it is.
                co2.AndCondition("SymbolId", po.SymbolId.ToString()??"", Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var IResult2 = iYgSymbolFxDALServer.Update(po2,co2);
                Ats.Foundation.Condition.Condition co3 = new Ats.Foundation.Condition.Condition();
                co3.TableName = "YgSymbolFxmv";
                co3.AndCondition("SymbolId", po.SymbolId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                // The whole movement list is written through UpdateBatch under the SymbolId
                // condition; as in Insert, all three calls run before any header is checked.
                var IResult3 = iYgSymbolFxmvDALServer.UpdateBatch(list,co3);
                if (WebServicesHelper.CheckResult(IResult.Header, true) && WebServicesHelper.CheckResult(IResult2.Header, true) && WebServicesHelper.CheckResult(IResult3.Header, true))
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
        /// 删除YgSymbol
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Delete(YgSymbol po)
        {
            // The symbol row itself is updated with po rather than deleted, while its FX row and
            // movement rows are physically deleted. The result is true only when all three calls
            // succeed, and there is no transaction across them.
            bool result = false;
            try
            {

                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgSymbol";
                co.AndCondition("SymbolId", po.SymbolId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var IResult = iygSymbolDALServer.Update(po,co);
                Ats.Foundation.Condition.Condition co2 = new Ats.Foundation.Condition.Condition();
                co2.TableName = "YgSymbolFx";
                co2.AndCondition("SymbolId", po.SymbolId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                // The FX and movement deletes pass po.SymbolId as it is, not in the string form
                // that Update uses for the FX row.
                var IResult2 = iYgSymbolFxDALServer.Delete(co2);
                Ats.Foundation.Condition.Condition co3 = new Ats.Foundation.Condition.Condition();
                co3.TableName = "YgSymbolFxmv";
                co3.AndCondition("SymbolId", po.SymbolId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var IResult3 = iYgSymbolFxmvDALServer.Delete(co3);
                if (WebServicesHelper.CheckResult(IResult.Header, true) && WebServicesHelper.CheckResult(IResult2.Header, true) && WebServicesHelper.CheckResult(IResult3.Header, true))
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
        /// 查询YgSymbolFx
        /// </summary>     
        /// <param name="SymbolId"></param>
        /// <returns></returns>
        public List<YgSymbolFx> SelectYgSymbolFx(string SymbolId)
        {
            List<YgSymbolFx> bodyList = new List<YgSymbolFx>();
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgSymbolFx";
                // SymbolId arrives as a string here, the same form Update uses in its FX
                // condition.
                co.AndCondition("SymbolId", SymbolId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var tempResult = iYgSymbolFxDALServer.Select(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    bodyList = tempResult.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (bodyList == null)
            {
                bodyList = new List<YgSymbolFx>();
            }
            return bodyList;
        }

        /// <summary>
        /// 查询YgSymbolFxmv
        /// </summary>     
        /// <param name="SymbolId"></param>
        /// <returns></returns>
        public List<YgSymbolFxmv> SelectYgSymbolFxmv(decimal SymbolId)
        {
            List<YgSymbolFxmv> bodyList = new List<YgSymbolFxmv>();
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgSymbolFxmv";
                // Takes the id as a decimal, unlike SelectYgSymbolFx, and returns every movement
                // row for that symbol or an empty list.
                co.AndCondition("SymbolId", SymbolId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var tempResult = iYgSymbolFxmvDALServer.Select(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    bodyList = tempResult.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (bodyList == null)
            {
                bodyList = new List<YgSymbolFxmv>();
            }
            return bodyList;
        }

        /// <summary>
        /// 修改YgSymbolGroup
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Update_YgSymbolGroup(YgSymbolGroup po)
        {
            bool result = false;
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgSymbolGroup";
                // Matches on SymbolGroupId, with po supplying the new values.
                co.AndCondition("SymbolGroupId", po.SymbolGroupId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var IResult = iYgSymbolGroupDALServer.Update(po, co);
                if (WebServicesHelper.CheckResult(IResult.Header, true))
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
        /// Fourteen EXECINST codes that SelectYgDeal excludes; the list is an instance field, and
        /// nothing in this class modifies it.
        /// </summary>
        List<string> dealstatus = new List<string>()
        {
           "5","37","38","39","41","42","43","45","46","47","50","52","61","62"
        };
        public List<YgDeal> SelectYgDeal(decimal symbolid)
        {
            List<YgDeal> result = new List<YgDeal>();
            if (string.IsNullOrEmpty(symbolid.ToString() ?? "")) return result;
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgDeal";
                // Deals are matched on the symbol id's string form, and the NotIn condition drops
                // any deal whose EXECINST is one of the dealstatus codes.
                co.AndCondition("SymbolId", ((symbolid).ToString() ?? ""), Ats.Foundation.Condition.ConditionOperator.Equal, false);
                co.AndCondition("EXECINST", dealstatus,Ats.Foundation.Condition.ConditionOperator.NotIn);                
                var tempResult = IYgDealDALServer.Select(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    result = tempResult.Body;
                }
                // A null body, a failing header and a caught exception all leave an empty list, so
                // the result is never null.
                if (result == null) result = new List<YgDeal>();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return result;
        }
    }
}
