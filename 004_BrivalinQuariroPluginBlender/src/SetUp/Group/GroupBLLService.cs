/*
 * Acts as the business layer behind the offer group setup: each public method turns its arguments
 * into a Condition that names a table and its column filters, passes it with any records to one of
 * the data access servers held in the fields below, and accepts the reply only when
 * WebServicesHelper.CheckResult approves its header. The servers are assigned through the matching
 * properties, so every server a method uses must be set before that method runs; otherwise the
 * call fails inside its try block and returns its failure value. Exceptions inside the methods are
 * caught and logged, and failures reach the caller as false, null or an empty list rather than as
 * an exception.
 */
using Ats.DAL.Interface.Blender;
using Ats.DAL.Interface.Common;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.Blender;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common;
using Brivalin.Common.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Brivalin.UI;
using DevExpress.XtraEditors.Controls;
using System.Data.Common;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group
{
    /// <summary>
    /// Group BLL接口实现类
    /// </summary>
    public class GroupBLLService : BaseBLLService, IGroupBLLService
    {
        /// <summary>
        /// Server for RlOfrGrpgTbl, used by selectRlOfrGrpg, updateBatchRlOfrGrpg and
        /// insertRlOfrGrpg; it starts null, so those three methods fall into their catch blocks
        /// until the property below assigns it.
        /// </summary>
        IRlOfrGrpgTblDALServer iRlOfrGrpgTblDALServer = null;

        /// <summary>
        /// Injection point for the field above: the setter stores the reference as given, with no
        /// null check, so assigning null sends every method that uses it back into its failure
        /// path.
        /// </summary>
        public IRlOfrGrpgTblDALServer IRlOfrGrpgTblDALServer
        {
            get { return iRlOfrGrpgTblDALServer; }
            set { iRlOfrGrpgTblDALServer = value; }
        }

        /// <summary>
        /// Server for OfrGrpgTbl, used by Insert_OfrGrpgTbl, Delete_OfrGrpgTbl, Update_OfrGrpgTbl,
        /// SelectOfrGrpgTblByShortName and SelectOfrGrpgTbls.
        /// </summary>
        IOfrGrpgTblDALServer iofrGrpgTblDALServer = null;
        public IOfrGrpgTblDALServer IOfrGrpgTblDALServer
        {
            get { return iofrGrpgTblDALServer; }
            set { iofrGrpgTblDALServer = value; }
        }

        /// <summary>
        /// Server for OfrGrpgDefTbl, used by Select_OfrGrpgDefTbl, Insert_OfrGrpgDefTbl,
        /// Delete_OfrGrpgDefTbl, Update_OfrGrpgDefTbl and GetOfrGrpgDefTblsByParams.
        /// </summary>
        IOfrGrpgDefTblDALServer iOfrGrpgDefTblDALServer = null;
        public IOfrGrpgDefTblDALServer IOfrGrpgDefTblDALServer
        {
            get { return iOfrGrpgDefTblDALServer; }
            set { iOfrGrpgDefTblDALServer = value; }
        }

        /// <summary>
        /// Server for DtsrDefTbl, read by SelectDtsrDefTbls.
        /// </summary>
        IDtsrDefTblDALServer idtsrDefTblDALServer = null;
        public IDtsrDefTblDALServer IDtsrDefTblDALServer
        {
            get { return idtsrDefTblDALServer; }
            set { idtsrDefTblDALServer = value; }
        }

        /// <summary>
        /// Server for RcvDataCfgTbl, read by GetRcvDataCfgTblsByFeedId.
        /// </summary>
        IRcvDataCfgTblDALServer ircvDataCfgTblDALServer = null;
        public IRcvDataCfgTblDALServer IRcvDataCfgTblDALServer
        {
            get { return ircvDataCfgTblDALServer; }
            set { ircvDataCfgTblDALServer = value; }
        }

        /// <summary>
        /// Server for ScnDefTbl, used by the three scene queries, Insert_ScnDefTbl,
        /// Delete_ScnDefTbl and Update_ScnDefTbl; SaveBatch_ScnDefTbl reaches it through the
        /// property instead of the field.
        /// </summary>
        IScnDefTblDALServer iScnDefTblDALServer = null;
        public IScnDefTblDALServer IScnDefTblDALServer
        {
            get { return iScnDefTblDALServer; }
            set { iScnDefTblDALServer = value; }
        }

        /// <summary>
        /// Server for CcypairTbl, read by GetPairs.
        /// </summary>
        ICcypairTblDALServer iCcypairTblDALServer = null;
        public ICcypairTblDALServer ICcypairTblDALServer
        {
            get { return iCcypairTblDALServer; }
            set { iCcypairTblDALServer = value; }
        }

        /// <summary>
        /// Server for DdlnDefTbl, read by GetTenor.
        /// </summary>
        IDdlnDefTblDALServer iDdlnDefTblDALServer = null;
        public IDdlnDefTblDALServer IDdlnDefTblDALServer
        {
            get { return iDdlnDefTblDALServer; }
            set { iDdlnDefTblDALServer = value; }
        }

        /// <summary>
        /// Server for StmCdParvalTbl, read by GetStmCdParvalTblByParam through its SelectByParam
        /// call rather than a Condition.
        /// </summary>
        IStmCdParvalTblDALServer iStmCdParvalTblDALServer = null;
        public IStmCdParvalTblDALServer IStmCdParvalTblDALServer
        {
            get { return iStmCdParvalTblDALServer; }
            set { iStmCdParvalTblDALServer = value; }
        }

        /// <summary>
        /// Server for OfrScnDtsrTbl, used by Insert_OfrScnDtsrTbl, Delete_OfrScnDtsrTbl and
        /// GetOfrScnDtsrTblByParams.
        /// </summary>
        IOfrScnDtsrTblDALServer iOfrScnDtsrTblDALServer = null;
        public IOfrScnDtsrTblDALServer IOfrScnDtsrTblDALServer
        {
            get { return iOfrScnDtsrTblDALServer; }
            set { iOfrScnDtsrTblDALServer = value; }
        }

        /// <summary>
        /// Server for OfrTlrChkTbl, used by its insert, delete, update and query methods, all keyed
        /// by ScnId and DtsrSn.
        /// </summary>
        IOfrTlrChkTblDALServer iOfrTlrChkTblDALServer = null;
        public IOfrTlrChkTblDALServer IOfrTlrChkTblDALServer
        {
            get { return iOfrTlrChkTblDALServer; }
            set { iOfrTlrChkTblDALServer = value; }
        }

        /// <summary>
        /// Server for OfrBldAlgrCfgTbl, used by its insert, update and query methods; no delete for
        /// this table goes through this class.
        /// </summary>
        IOfrBldAlgrCfgTblDALServer iOfrBldAlgrCfgTblDALServer = null;
        public IOfrBldAlgrCfgTblDALServer IOfrBldAlgrCfgTblDALServer
        {
            get { return iOfrBldAlgrCfgTblDALServer; }
            set { iOfrBldAlgrCfgTblDALServer = value; }
        }
       
        /// <summary>
        /// Server for OfrBldWgtPrmtbl, used by its insert, batch update, delete and query methods,
        /// all scoped by ScnId.
        /// </summary>
        IOfrBldWgtPrmtblDALServer iOfrBldWgtPrmtblDALServer = null;
        public IOfrBldWgtPrmtblDALServer IOfrBldWgtPrmtblDALServer
        {
            get { return iOfrBldWgtPrmtblDALServer; }
            set { iOfrBldWgtPrmtblDALServer = value; }
        }

        /// <summary>
        /// Server for OfrBldvwapWgtTbl, used in the same four ways as the server above and with the
        /// same ScnId scoping.
        /// </summary>
        IOfrBldvwapWgtTblDALServer iOfrBldvwapWgtTblDALServer = null;
        public IOfrBldvwapWgtTblDALServer IOfrBldvwapWgtTblDALServer
        {
            get { return iOfrBldvwapWgtTblDALServer; }
            set { iOfrBldvwapWgtTblDALServer = value; }
        }

        /// <summary>
        /// Server for OfrAcrsClcSetTbl, used by its insert and update methods and by the four
        /// queries that filter it by scene, group, pair or pair leg.
        /// </summary>
        IOfrAcrsClcSetTblDALServer iOfrAcrsClcSetTblDALServer = null;
        public IOfrAcrsClcSetTblDALServer IOfrAcrsClcSetTblDALServer
        {
            get { return iOfrAcrsClcSetTblDALServer; }
            set { iOfrAcrsClcSetTblDALServer = value; }
        }

        /// <summary>
        /// Server for CcyTbl, read by GetCcys.
        /// </summary>
        ICcyTblDALServer iCcyTblDALServer = null;
        public ICcyTblDALServer ICcyTblDALServer
        {
            get { return iCcyTblDALServer; }
            set { iCcyTblDALServer = value; }
        }

        /// <summary>
        /// Server for UnitCnvCeftTbl, read by GetUnits.
        /// </summary>
        IUnitCnvCeftTblDALServer iUnitCnvCeftTblDALServer = null;
        public IUnitCnvCeftTblDALServer IUnitCnvCeftTblDALServer
        {
            get { return iUnitCnvCeftTblDALServer; }
            set { iUnitCnvCeftTblDALServer = value; }
        }

        /// <summary>
        /// Server for SpotOfrPntdifSetTbl, used by Insert_SpotOfrPntdifSetTbl,
        /// Update_SpotOfrPntdifSetTbl, GetSpotOfrPntdifSetTblByParams and
        /// updateBatchSpotOfrPntdifSetTbl.
        /// </summary>
        ISpotOfrPntdifSetTblDALServer iSpotOfrPntdifSetTblDALServer = null;
        public ISpotOfrPntdifSetTblDALServer ISpotOfrPntdifSetTblDALServer
        {
            get { return iSpotOfrPntdifSetTblDALServer; }
            set { iSpotOfrPntdifSetTblDALServer = value; }
        }

        /// <summary>
        /// Server for DataFrmtPrcCfgTbl, used both by the lower-case get/save pair that works on
        /// transaction code lists and by the Insert, Update and GetByParams methods that work on
        /// one code.
        /// </summary>
        IDataFrmtPrcCfgTblDALServer iDataFrmtPrcCfgTblDALServer = null;
        public IDataFrmtPrcCfgTblDALServer IDataFrmtPrcCfgTblDALServer
        {
            get { return iDataFrmtPrcCfgTblDALServer; }
            set { iDataFrmtPrcCfgTblDALServer = value; }
        }

        /// <summary>
        /// Server for DtsrStTbl, used by its insert, delete and query methods, keyed by OfrGrpgId
        /// and DtsrSn.
        /// </summary>
        IDtsrStTblDALServer iDtsrStTblDALServer = null;
        public IDtsrStTblDALServer IDtsrStTblDALServer
        {
            get { return iDtsrStTblDALServer; }
            set { iDtsrStTblDALServer = value; }
        }

        /// <summary>
        /// Server for OtptDataCfgTbl, used by getOtptDataCfgTbl and Delete_OtptDataCfgTbl.
        /// </summary>
        IOtptDataCfgTblDALServer iOtptDataCfgTblDALServer = null;
        public IOtptDataCfgTblDALServer IOtptDataCfgTblDALServer
        {
            get { return iOtptDataCfgTblDALServer; }
            set { iOtptDataCfgTblDALServer = value; }
        }

        /// <summary>
        /// Server for DataOvdCfgTbl, used by getDataOvdCfgTbl, saveDataOvdCfgTbl and the Insert,
        /// Update and GetByParams methods for that table.
        /// </summary>
        IDataOvdCfgTblDALServer iDataOvdCfgTblDALServer = null;
        public IDataOvdCfgTblDALServer IDataOvdCfgTblDALServer
        {
            get { return iDataOvdCfgTblDALServer; }
            set { iDataOvdCfgTblDALServer = value; }
        }

        /// <summary>
        /// Server for DataThrtCfgTbl, used in the same five ways as the DataOvdCfgTbl server above.
        /// </summary>
        IDataThrtCfgTblDALServer iDataThrtCfgTblDALServer = null;
        public IDataThrtCfgTblDALServer IDataThrtCfgTblDALServer
        {
            get { return iDataThrtCfgTblDALServer; }
            set { iDataThrtCfgTblDALServer = value; }
        }

        /// <summary>
        /// Server for FwdSwapOfrPntdifSetTbl, used by getFwdSwapOfrPntdifSetTbl and saveFwdSwap.
        /// </summary>
        IFwdSwapOfrPntdifSetTblDALServer iFwdSwapOfrPntdifSetTblDALServer = null;
        public IFwdSwapOfrPntdifSetTblDALServer IFwdSwapOfrPntdifSetTblDALServer
        {
            get { return iFwdSwapOfrPntdifSetTblDALServer; }
            set { iFwdSwapOfrPntdifSetTblDALServer = value; }
        }

        /// <summary>
        /// Reads OtptDataCfgTbl rows for a currency pair and group, where each argument that is
        /// null or empty adds no filter: getOtptDataCfgTbl(null, "G1") filters on OfrGrpgId alone,
        /// and two empty arguments send a condition that names the table with no column filter.
        /// </summary>
        public List<OtptDataCfgTbl> getOtptDataCfgTbl(string pair, string groupId)
        {
            List<OtptDataCfgTbl> lstOtptData = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OtptDataCfgTbl";

                if (!string.IsNullOrEmpty(pair))
                    condition.AndCondition(new ConditionInfo("CcypairEngshtnm", pair));
                if (!string.IsNullOrEmpty(groupId))
                    condition.AndCondition(new ConditionInfo("OfrGrpgId", groupId));

                AtsMsg<List<OtptDataCfgTbl>> result = iOtptDataCfgTblDALServer.Select(condition);
                // CheckResult judges the reply by its header alone and the body is taken as it
                // comes, so a passing header with a null body still leaves lstOtptData null for
                // the guard below.
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    lstOtptData = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            // One guard covers a failed header, a null body and a caught exception alike, so the
            // caller receives a list it can enumerate without a null test in every case.
            if (lstOtptData == null)
            {
                lstOtptData = new List<OtptDataCfgTbl>();
            }

            return lstOtptData;
        }

        /// <summary>
        /// Fetches FwdSwapOfrPntdifSetTbl rows whose ExrtTxnTpcd is any code in type and whose
        /// ScnId equals scenid, the read side of saveFwdSwap. An empty type array or an empty
        /// scenid skips the query and yields an empty list; a null type array throws on Length
        /// inside the try, is logged, and also yields an empty list.
        /// </summary>
        public List<FwdSwapOfrPntdifSetTbl> getFwdSwapOfrPntdifSetTbl(string[] type, string scenid)
        {
            List<FwdSwapOfrPntdifSetTbl> lstFwdSwap = null;
            try
            {
                if (type.Length != 0 && !string.IsNullOrEmpty(scenid))
                {
                    Condition condition = new Condition();
                    condition.TableName = "FwdSwapOfrPntdifSetTbl";

                    // The In operator takes the whole array, so type {"02", "03"} matches rows
                    // carrying either code, and a one-element array behaves like an equality test.
                    condition.AndCondition( new ConditionInfo("ExrtTxnTpcd", type, ConditionOperator.In) );
                    condition.AndCondition( new ConditionInfo("ScnId", scenid));

                    AtsMsg<List<FwdSwapOfrPntdifSetTbl>> result = iFwdSwapOfrPntdifSetTblDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(result.Header))
                    {
                        lstFwdSwap = result.Body;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (lstFwdSwap == null)
            {
                lstFwdSwap = new List<FwdSwapOfrPntdifSetTbl>();
            }

            return lstFwdSwap;
        }

        /// <summary>
        /// Same filter shape as getFwdSwapOfrPntdifSetTbl applied to DataFrmtPrcCfgTbl: both type
        /// and scenid are required, and any failure, skipped query or null body ends in an empty
        /// list; saveDataFrmtPrcCfgTbl writes back to the same ExrtTxnTpcd and ScnId scope.
        /// </summary>
        public List<DataFrmtPrcCfgTbl> getDataFrmPrcCfgTbl(string[] type, string scenid)
        {
            List<DataFrmtPrcCfgTbl> lstDataFrmtPrc = null;
            try
            {
                // Guarding here keeps an empty In list from being sent to the server; an empty
                // array simply returns no rows.
                if (type.Length != 0 && !string.IsNullOrEmpty(scenid))
                {
                    Condition condition = new Condition();
                    condition.TableName = "DataFrmtPrcCfgTbl";

                    condition.AndCondition(new ConditionInfo("ExrtTxnTpcd", type, ConditionOperator.In));
                    condition.AndCondition(new ConditionInfo("ScnId", scenid));

                    AtsMsg<List<DataFrmtPrcCfgTbl>> result = iDataFrmtPrcCfgTblDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(result.Header))
                    {
                        lstDataFrmtPrc = result.Body;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (lstDataFrmtPrc == null)
            {
                lstDataFrmtPrc = new List<DataFrmtPrcCfgTbl>();
            }

            return lstDataFrmtPrc;
        }

        /// <summary>
        /// Reads DataThrtCfgTbl rows for a scene and a set of transaction codes; with type {"02"}
        /// and scenid "S1" the condition is ExrtTxnTpcd in ("02") and ScnId equal to "S1". Missing
        /// arguments return an empty list without a call.
        /// </summary>
        public List<DataThrtCfgTbl> getDataThrtCfgTbl(string[] type, string scenid)
        {
            List<DataThrtCfgTbl> lstThrtData = null;
            try
            {
                if (type.Length != 0 && !string.IsNullOrEmpty(scenid))
                {
                    Condition condition = new Condition();
                    condition.TableName = "DataThrtCfgTbl";

                    condition.AndCondition(new ConditionInfo("ExrtTxnTpcd", type, ConditionOperator.In));
                    condition.AndCondition(new ConditionInfo("ScnId", scenid));

                    AtsMsg<List<DataThrtCfgTbl>> result = iDataThrtCfgTblDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(result.Header))
                    {
                        lstThrtData = result.Body;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (lstThrtData == null)
            {
                lstThrtData = new List<DataThrtCfgTbl>();
            }

            return lstThrtData;
        }

        /// <summary>
        /// Reads DataOvdCfgTbl rows for a scene and a set of transaction codes, following the same
        /// required-argument rule and empty-list fallback as the three readers above;
        /// saveDataOvdCfgTbl is its write counterpart.
        /// </summary>
        public List<DataOvdCfgTbl> getDataOvdCfgTbl(string[] type, string scenid)
        {
            List<DataOvdCfgTbl> lstOverdata = null;
            try
            {
                if (type.Length != 0 && !string.IsNullOrEmpty(scenid))
                {
                    Condition condition = new Condition();
                    condition.TableName = "DataOvdCfgTbl";

                    condition.AndCondition(new ConditionInfo("ExrtTxnTpcd", type, ConditionOperator.In));
                    condition.AndCondition(new ConditionInfo("ScnId", scenid));

                    AtsMsg<List<DataOvdCfgTbl>> result = iDataOvdCfgTblDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(result.Header))
                    {
                        lstOverdata = result.Body;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (lstOverdata == null)
            {
                lstOverdata = new List<DataOvdCfgTbl>();
            }

            return lstOverdata;
        }

        /// <summary>
        /// Sends the whole list to UpdateBatch in one call, together with a condition on
        /// ExrtTxnTpcd codes "02" and "03" and the ScnId of the first item. A null or empty list
        /// returns false without contacting the server, and a failed header or an exception also
        /// returns false.
        /// </summary>
        public bool saveFwdSwap(List<FwdSwapOfrPntdifSetTbl> fwdSwapOfrPntdifSetTbl)
        {
            bool result = false;
            try
            {
                if (fwdSwapOfrPntdifSetTbl != null && fwdSwapOfrPntdifSetTbl.Count > 0)
                {
                    // The codes are fixed here instead of read from the items, so the condition
                    // covers both codes even when every item in the list carries only one of them.
                    string[] type = { "02", "03" };
                    Condition condition = new Condition();
                    condition.TableName = "FwdSwapOfrPntdifSetTbl";

                    condition.AndCondition( new ConditionInfo("ExrtTxnTpcd", type, ConditionOperator.In) );
                    // Only the first item supplies ScnId, so the list is expected to hold rows of
                    // a single scene; items with another ScnId are still sent, but the condition
                    // names just the first scene.
                    condition.AndCondition( new ConditionInfo("ScnId", fwdSwapOfrPntdifSetTbl[0].ScnId) );

                    AtsMsg<List<FwdSwapOfrPntdifSetTbl>> r =  iFwdSwapOfrPntdifSetTblDALServer.UpdateBatch(fwdSwapOfrPntdifSetTbl, condition);

                    if (WebServicesHelper.CheckResult(r.Header))
                    {
                        result = true;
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
        /// Batch save for DataFrmtPrcCfgTbl built like saveFwdSwap: the condition spans codes "02"
        /// and "03" for the first item's scene, an empty or null list returns false at once, and
        /// success depends on the reply header alone.
        /// </summary>
        public bool saveDataFrmtPrcCfgTbl(List<DataFrmtPrcCfgTbl> dataFrmtPrcCfgTbl)
        {
            bool result = false;
            try
            {
                if (dataFrmtPrcCfgTbl != null && dataFrmtPrcCfgTbl.Count > 0)
                {
                    // Kept identical to the code list in the other save methods, so rows read with
                    // getDataFrmPrcCfgTbl using these two codes fall inside the scope written back
                    // here.
                    string[] type = { "02", "03" };

                    Condition condition = new Condition();
                    condition.TableName = "DataFrmtPrcCfgTbl";

                    condition.AndCondition(new ConditionInfo("ExrtTxnTpcd", type, ConditionOperator.In));
                    condition.AndCondition(new ConditionInfo("ScnId", dataFrmtPrcCfgTbl[0].ScnId));

                    AtsMsg<List<DataFrmtPrcCfgTbl>> r = iDataFrmtPrcCfgTblDALServer.UpdateBatch(dataFrmtPrcCfgTbl, condition);

                    if (WebServicesHelper.CheckResult(r.Header))
                    {
                        result = true;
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
        /// Batch save for DataThrtCfgTbl; the scope is ExrtTxnTpcd in "02" and "03" plus the first
        /// item's ScnId, so a list of rows for scene "S1" is sent with the condition ScnId equal to
        /// "S1".
        /// </summary>
        public bool saveDataThrtCfgTbl(List<DataThrtCfgTbl> dataThrtCfgTbl)
        {
            bool result = false;
            try
            {
                if (dataThrtCfgTbl != null && dataThrtCfgTbl.Count > 0)
                {
                    string[] type = { "02", "03" };

                    Condition condition = new Condition();
                    condition.TableName = "DataThrtCfgTbl";

                    condition.AndCondition( new ConditionInfo("ExrtTxnTpcd", type, ConditionOperator.In) );
                    // Reading index 0 is safe only because the guard above has already rejected a
                    // null or empty list.
                    condition.AndCondition( new ConditionInfo("ScnId", dataThrtCfgTbl[0].ScnId) );

                    AtsMsg<List<DataThrtCfgTbl>> r = iDataThrtCfgTblDALServer.UpdateBatch(dataThrtCfgTbl, condition);

                    if (WebServicesHelper.CheckResult(r.Header))
                    {
                        result = true;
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
        /// Batch save for DataOvdCfgTbl with the same fixed code pair and first-item scene as the
        /// other save methods; false comes back for an empty list, a failed header or a caught
        /// exception alike.
        /// </summary>
        public bool saveDataOvdCfgTbl(List<DataOvdCfgTbl> dataOvdCfgTbl)
        {
            bool result = false;
            try
            {
                if (dataOvdCfgTbl != null && dataOvdCfgTbl.Count > 0)
                {
                    string[] type = { "02", "03" };

                    Condition condition = new Condition();
                    condition.TableName = "DataOvdCfgTbl";

                    condition.AndCondition( new ConditionInfo("ExrtTxnTpcd", type, ConditionOperator.In) );
                    condition.AndCondition( new ConditionInfo("ScnId", dataOvdCfgTbl[0].ScnId) );

                    AtsMsg<List<DataOvdCfgTbl>> r = iDataOvdCfgTblDALServer.UpdateBatch(dataOvdCfgTbl, condition);

                    if (WebServicesHelper.CheckResult(r.Header))
                    {
                        result = true;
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
        /// GroupTbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>新增后的记录</returns>
        public OfrGrpgTbl Insert_OfrGrpgTbl(OfrGrpgTbl po)
        {
            OfrGrpgTbl item = null;
            try
            {
                AtsMsg<OfrGrpgTbl> result = iofrGrpgTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    item = result.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return item;
        }

        /// <summary>
        /// GroupTbl 删除
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Delete_OfrGrpgTbl(OfrGrpgTbl po)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrGrpgTbl";
                condition.AndCondition("OfrGrpgId", po.OfrGrpgId);
                AtsMsg<OfrGrpgTbl> result = iofrGrpgTblDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// GroupTbl 修改
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Update_OfrGrpgTbl(OfrGrpgTbl po)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrGrpgTbl";
                condition.AndCondition("OfrGrpgId", po.OfrGrpgId);
                AtsMsg<OfrGrpgTbl> result = iofrGrpgTblDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 通过短名称查询OfrGrpgTbl
        /// </summary>
        /// <param name="shortName">短名称</param>
        /// <returns>第一条记录</returns>
        public OfrGrpgTbl SelectOfrGrpgTblByShortName(string shortName)
        {
            OfrGrpgTbl item = null;
            List<OfrGrpgTbl> lstItems = new List<OfrGrpgTbl>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "OfrGrpgTbl";
                    condition.AndCondition("OfrGrpgNm", shortName);

                    AtsMsg<List<OfrGrpgTbl>> result = iofrGrpgTblDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(result.Header))
                    {
                        lstItems = result.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }

            // The null test is needed because a passing header can still carry a null body, which
            // replaces the initial empty list.
            if (lstItems != null && lstItems.Count != 0)
            {
                item = lstItems[0];
            }

            return item;
        }

        /// <summary>
        /// 获取列表根据角色、位置
        /// </summary>
        public List<OfrGrpgTbl> SelectOfrGrpgTbls()
        {
            List<OfrGrpgTbl> lstItems = new List<OfrGrpgTbl>();

            try
            {
                AtsMsg<List<OfrGrpgTbl>> result = iofrGrpgTblDALServer.selectByRolesLocation();
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    lstItems = result.Body;
                }
            }
            catch (Exception ex)
            {
                // Errors in this method go to Console.WriteLine instead of LogHelper, so they do
                // not appear with the entries the other methods write.
                Console.WriteLine(ex.Message);
            }

            if (lstItems == null)
            {
                lstItems = new List<OfrGrpgTbl>();
            }

            return lstItems;
        }

        /// <summary>
        /// OfrGrpgDefTbl 按照外汇目录编号查询
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否存在</returns>
        public bool Select_OfrGrpgDefTbl(OfrGrpgDefTbl po)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrGrpgDefTbl";
                condition.AndCondition("ExrtfxofrCtlgId", po.ExrtfxofrCtlgId);
                AtsMsg<List<OfrGrpgDefTbl>> result = iOfrGrpgDefTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
                if (result.Body.Count < 1)
                {
                    r = false;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// OfrGrpgDefTbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Insert_OfrGrpgDefTbl(OfrGrpgDefTbl po)
        {
            bool r = false;
            try
            {
                AtsMsg<OfrGrpgDefTbl> result = iOfrGrpgDefTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// OfrGrpgDefTbl 删除
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Delete_OfrGrpgDefTbl(OfrGrpgDefTbl po)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrGrpgDefTbl";
                condition.AndCondition("ExrtfxofrCtlgId", po.ExrtfxofrCtlgId);
                // The flag is "S" when TrmCd is null or empty and "F" otherwise, so a row with no
                // term code is deleted with "S" and a row whose TrmCd holds any text with "F"; its
                // effect is decided by the server.
                AtsMsg<OfrGrpgDefTbl> result = iOfrGrpgDefTblDALServer.Delete(condition,string.IsNullOrEmpty(po.TrmCd)?"S":"F");
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// OfrGrpgDefTbl 修改
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Update_OfrGrpgDefTbl(OfrGrpgDefTbl po)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrGrpgDefTbl";
                condition.AndCondition("ExrtfxofrCtlgId", po.ExrtfxofrCtlgId);
                AtsMsg<OfrGrpgDefTbl> result = iOfrGrpgDefTblDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 通过id、数据来源Id、货币对、期限查询OfrGrpgDefTbl
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>列表</returns>
        public List<OfrGrpgDefTbl> GetOfrGrpgDefTblsByParams(string id, decimal feedid, string symbol, string tenor)
        {
            List<OfrGrpgDefTbl> result = new List<OfrGrpgDefTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrGrpgDefTbl";

                if (!string.IsNullOrEmpty(id))
                {
                    condition.AndCondition("OfrGrpgId", id, ConditionOperator.Equal);
                }
                // Zero doubles as "no feed", so a feed whose DtsrSn really is zero cannot be
                // selected through this method.
                if (feedid != 0)
                {
                    condition.AndCondition("DtsrSn", feedid, ConditionOperator.Equal);
                }
                if (!string.IsNullOrEmpty(symbol))
                {
                    condition.AndCondition("CcypairEngshtnm",symbol, ConditionOperator.Equal);
                }
                if (!string.IsNullOrEmpty(tenor))
                {
                    // The tenor SPOT is matched by an Is test against null on TrmCd instead of
                    // equality, so spot rows are those with no term code rather than rows storing
                    // the text SPOT; this mirrors the empty TrmCd branch in Delete_OfrGrpgDefTbl.
                    if (tenor == "SPOT")
                    {
                        condition.AndCondition("TrmCd", null, ConditionOperator.Is, true);
                    }
                    else
                    {
                        condition.AndCondition("TrmCd", tenor, ConditionOperator.Equal);
                    }
                    
                }


                AtsMsg<List<OfrGrpgDefTbl>> message = iOfrGrpgDefTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<OfrGrpgDefTbl>();
            }

            return result;
        }

        /// <summary>
        /// 获取数据来源列表
        /// </summary>
        public List<DtsrDefTbl> SelectDtsrDefTbls()
        {
            List<DtsrDefTbl> lstItems = new List<DtsrDefTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "DtsrDefTbl";

                AtsMsg<List<DtsrDefTbl>> result = idtsrDefTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    lstItems = result.Body;
                }
            }
            catch (Exception ex)
            {
                // As in SelectOfrGrpgTbls, the error goes to the console instead of LogHelper.
                Console.WriteLine(ex.Message);
            }

            if (lstItems == null)
            {
                lstItems = new List<DtsrDefTbl>();
            }

            return lstItems;
        }

        /// <summary>
        /// RcvDataCfgTbl
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>列表</returns>
        public List<RcvDataCfgTbl> GetRcvDataCfgTblsByFeedId(decimal id)
        {
            List<RcvDataCfgTbl> result = new List<RcvDataCfgTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "RcvDataCfgTbl";

                condition.AndCondition("DtsrSn", id, ConditionOperator.Equal);

                AtsMsg<List<RcvDataCfgTbl>> message = ircvDataCfgTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<RcvDataCfgTbl>();
            }

            return result;
        }

        /// <summary>
        /// 通过点击查询列表OfrGrpgId、ScnTpcd
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="type">外汇交易类型</param>
        /// <returns>列表</returns>
        public List<ScnDefTbl> GetScnDefTblsByGroupId(string id, string type)
        {
            List<ScnDefTbl> result = new List<ScnDefTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "ScnDefTbl";

                condition.AndCondition("OfrGrpgId", id, ConditionOperator.Equal);
                if (!string.IsNullOrEmpty(type))
                {
                    condition.AndCondition("ScnTpcd", type, ConditionOperator.Equal);
                }

                AtsMsg<List<ScnDefTbl>> message = iScnDefTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<ScnDefTbl>();
            }

            return result;
        }

        /// <summary>
        /// 通过点击查询列表OfrGrpgId 货币名称、场景名称、ScnTpcd
        /// </summary>
        /// <param name="groupId">id</param>
        /// <param name="pair">货币名称</param>
        /// <param name="scene">场景名称</param>
        /// <param name="type">外汇交易类型</param>
        /// <returns>列表</returns>
        public List<ScnDefTbl> GetScnDefTblByParams(string groupId, string pair, string scene, string type)
        {
            List<ScnDefTbl> result = new List<ScnDefTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "ScnDefTbl";

                condition.AndCondition("OfrGrpgId", groupId, ConditionOperator.Equal);
                if (!string.IsNullOrEmpty(pair))
                {
                    condition.AndCondition("CcypairEngshtnm", pair, ConditionOperator.Equal);
                }
                if (!string.IsNullOrEmpty(scene))
                {
                    condition.AndCondition("ScnNm", scene, ConditionOperator.Equal);
                }
                condition.AndCondition("ScnTpcd", type, ConditionOperator.Equal);

                AtsMsg<List<ScnDefTbl>> message = iScnDefTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<ScnDefTbl>();
            }

            return result;
        }

        /// <summary>
        /// 通过OfrGrpgId 场景Id查询列表
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="pair"></param>
        /// <param name="scenelist"></param>
        /// <returns></returns>
        public List<ScnDefTbl> GetScnDefTblsByScenes(string groupId, string pair, List<string> scenelist)
        {
            List<ScnDefTbl> result = new List<ScnDefTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "ScnDefTbl";

                condition.AndCondition("OfrGrpgId", groupId, ConditionOperator.Equal);
                condition.AndCondition("CcypairEngshtnm", pair, ConditionOperator.Equal);
                condition.AndCondition("ScnId", scenelist, ConditionOperator.In);

                AtsMsg<List<ScnDefTbl>> message = iScnDefTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<ScnDefTbl>();
            }

            return result;
        }

        /// <summary>
        /// ScnDefTbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Insert_ScnDefTbl(ScnDefTbl po)
        {
            bool r = false;
            try
            {
                AtsMsg<ScnDefTbl> result = iScnDefTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// ScnDefTbl 删除
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Delete_ScnDefTbl(ScnDefTbl po)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "ScnDefTbl";
                condition.AndCondition("OfrGrpgId", po.OfrGrpgId);
                condition.AndCondition("CcypairEngshtnm", po.CcypairEngshtnm);
                condition.AndCondition("ScnNm", po.ScnNm);
                condition.AndCondition("ScnTpcd", po.ScnTpcd);

                AtsMsg<ScnDefTbl> result = iScnDefTblDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// ScnDefTbl 修改
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Update_ScnDefTbl(ScnDefTbl po)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "ScnDefTbl";
                // Update uses ScnId as the key while Delete_ScnDefTbl matches on group, pair, name
                // and type, so po needs ScnId set for this call but not for a delete.
                condition.AndCondition("ScnId", po.ScnId);
                AtsMsg<ScnDefTbl> result = iScnDefTblDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// Hands the list, groupId and type straight to the server's SaveBatch with no Condition,
        /// so how existing rows of that group and type are treated is decided there; it reads the
        /// server through the property, which returns the same field.
        /// </summary>
        public bool SaveBatch_ScnDefTbl(List<ScnDefTbl> scnDefTbls, string groupId, string type)
        {
            bool r = false;
            try
            {
                AtsMsg<List<ScnDefTbl>> result = IScnDefTblDALServer.SaveBatch(scnDefTbls, groupId, type);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// OfrScnDtsrTbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Insert_OfrScnDtsrTbl(OfrScnDtsrTbl po)
        {
            bool r = false;
            try
            {
                AtsMsg<OfrScnDtsrTbl> result = iOfrScnDtsrTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// OfrScnDtsrTbl 删除
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Delete_OfrScnDtsrTbl(OfrScnDtsrTbl po)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrScnDtsrTbl";
                condition.AndCondition("ScnId", po.ScnId);
                condition.AndCondition("DtsrSn", po.DtsrSn);
                AtsMsg<OfrScnDtsrTbl> result = iOfrScnDtsrTblDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 通过场景Id、数据来源Id、数据来源类型查询OfrScnDtsrTbl
        /// </summary>
        /// <param name="scnId">场景Id</param>
        /// <param name="dtsrSn">数据来源Id</param>
        /// <param name="dtsrSnTP">数据来源类型</param>
        /// <returns>列表</returns>
        public List<OfrScnDtsrTbl> GetOfrScnDtsrTblByParams(string scnId, decimal dtsrSn, string dtsrSnTP)
        {
            List<OfrScnDtsrTbl> result = new List<OfrScnDtsrTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrScnDtsrTbl";

                if (!string.IsNullOrEmpty(scnId))
                {
                    condition.AndCondition("ScnId", scnId, ConditionOperator.Equal);
                }
                if (dtsrSn != 0)
                {
                    condition.AndCondition("DtsrSn", dtsrSn, ConditionOperator.Equal);
                }
                if (!string.IsNullOrEmpty(dtsrSnTP))
                    condition.AndCondition("DtsrSnTp", dtsrSnTP, ConditionOperator.Equal);
               
                AtsMsg<List<OfrScnDtsrTbl>> message = iOfrScnDtsrTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<OfrScnDtsrTbl>();
            }

            return result;
        }

        /// <summary>
        /// OfrTlrChkTbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Insert_OfrTlrChkTbl(OfrTlrChkTbl po)
        {
            bool r = false;
            try
            {
                AtsMsg<OfrTlrChkTbl> result = iOfrTlrChkTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// OfrTlrChkTbl 删除
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Delete_OfrTlrChkTbl(OfrTlrChkTbl po)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrTlrChkTbl";
                condition.AndCondition("ScnId", po.ScnId);
                condition.AndCondition("DtsrSn", po.DtsrSn);
                AtsMsg<OfrTlrChkTbl> result = iOfrTlrChkTblDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// OfrTlrChkTbl 修改
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Update_OfrTlrChkTbl(OfrTlrChkTbl po)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrTlrChkTbl";
                condition.AndCondition("ScnId", po.ScnId);
                condition.AndCondition("DtsrSn", po.DtsrSn);
                AtsMsg<OfrTlrChkTbl> result = iOfrTlrChkTblDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 通过场景Id、数据来源Id查询OfrTlrChkTbl
        /// </summary>
        /// <param name="scnId">场景Id</param>
        /// <param name="dtsrSn">数据来源Id</param>
        /// <returns>列表</returns>
        public List<OfrTlrChkTbl> GetOfrTlrChkTblByParams(string scnId, decimal dtsrSn)
        {
            List<OfrTlrChkTbl> result = new List<OfrTlrChkTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrTlrChkTbl";

                condition.AndCondition("ScnId", scnId, ConditionOperator.Equal);
                if (dtsrSn != 0)
                {
                    condition.AndCondition("DtsrSn", dtsrSn, ConditionOperator.Equal);
                }

                AtsMsg<List<OfrTlrChkTbl>> message = iOfrTlrChkTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<OfrTlrChkTbl>();
            }

            return result;
        }

        /// <summary>
        /// OfrBldAlgrCfgTbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Insert_OfrBldAlgrCfgTbl(OfrBldAlgrCfgTbl po)
        {
            bool r = false;
            try
            {
                AtsMsg<OfrBldAlgrCfgTbl> result = iOfrBldAlgrCfgTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }



        /// <summary>
        /// OfrBldAlgrCfgTbl 修改
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Update_OfrBldAlgrCfgTbl(OfrBldAlgrCfgTbl po)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrBldAlgrCfgTbl";
                condition.AndCondition("ScnId", po.ScnId);
                AtsMsg<OfrBldAlgrCfgTbl> result = iOfrBldAlgrCfgTblDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 通过场景Id查询OfrBldAlgrCfgTbl
        /// </summary>
        /// <param name="scnId">场景Id</param>
        /// <returns>列表</returns>
        public List<OfrBldAlgrCfgTbl> GetOfrBldAlgrCfgTblByParams(string scnId)
        {
            List<OfrBldAlgrCfgTbl> result = new List<OfrBldAlgrCfgTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrBldAlgrCfgTbl";

                condition.AndCondition("ScnId", scnId, ConditionOperator.Equal);

                AtsMsg<List<OfrBldAlgrCfgTbl>> message = iOfrBldAlgrCfgTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<OfrBldAlgrCfgTbl>();
            }

            return result;
        }

        /// <summary>
        /// OfrBldWgtPrmtbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Insert_OfrBldWgtPrmtbl(OfrBldWgtPrmtbl po)
        {
            bool r = false;
            try
            {
                AtsMsg<OfrBldWgtPrmtbl> result = iOfrBldWgtPrmtblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// OfrBldWgtPrmtbl 修改
        /// </summary>
        /// <param name="list"></param>
        /// <param name="scenid">场景Id</param>
        /// <returns>是否成功</returns>
        public bool UpdateBatch_OfrBldWgtPrmtbl(List<OfrBldWgtPrmtbl> list, string scenid)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrBldWgtPrmtbl";
                condition.AndCondition("ScnId", scenid);
                AtsMsg<List<OfrBldWgtPrmtbl>> result = iOfrBldWgtPrmtblDALServer.UpdateBatch(list, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// OfrBldWgtPrmtbl 删除
        /// </summary>
        /// <param name="scenid">场景Id</param>
        /// <returns>是否成功</returns>
        public bool Delete_OfrBldWgtPrmtbl(string scenid)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrBldWgtPrmtbl";
                condition.AndCondition("ScnId", scenid);
                AtsMsg<OfrBldWgtPrmtbl> result = iOfrBldWgtPrmtblDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 通过场景Id查询OfrBldWgtPrmtbl
        /// </summary>
        /// <param name="scnId">场景Id</param>
        /// <returns>列表</returns>
        public List<OfrBldWgtPrmtbl> GetOfrBldWgtPrmtblByParams(string scnId)
        {
            List<OfrBldWgtPrmtbl> result = new List<OfrBldWgtPrmtbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrBldWgtPrmtbl";

                condition.AndCondition("ScnId", scnId, ConditionOperator.Equal);

                AtsMsg<List<OfrBldWgtPrmtbl>> message = iOfrBldWgtPrmtblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<OfrBldWgtPrmtbl>();
            }

            return result;
        }

        /// <summary>
        /// OfrBldvwapWgtTbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Insert_OfrBldvwapWgtTbl(OfrBldvwapWgtTbl po)
        {
            bool r = false;
            try
            {
                AtsMsg<OfrBldvwapWgtTbl> result = iOfrBldvwapWgtTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// OfrBldvwapWgtTbl 修改
        /// </summary>
        /// <param name="list"></param>
        /// <param name="scenid">场景Id</param>
        /// <returns>是否成功</returns>
        public bool UpdateBatch_OfrBldvwapWgtTbl(List<OfrBldvwapWgtTbl> list, string scenid)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrBldvwapWgtTbl";
                condition.AndCondition("ScnId", scenid);
                AtsMsg<List<OfrBldvwapWgtTbl>> result = iOfrBldvwapWgtTblDALServer.UpdateBatch(list, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// OfrBldvwapWgtTbl 删除
        /// </summary>
        /// <param name="scenid">场景Id</param>
        /// <returns>是否成功</returns>
        public bool Delete_OfrBldvwapWgtTbl(string scenid)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrBldvwapWgtTbl";
                condition.AndCondition("ScnId", scenid);
                AtsMsg<OfrBldvwapWgtTbl> result = iOfrBldvwapWgtTblDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 通过场景Id查询OfrBldvwapWgtTbl
        /// </summary>
        /// <param name="scnId">场景Id</param>
        /// <returns>列表</returns>
        public List<OfrBldvwapWgtTbl> GetOfrBldvwapWgtTblByParams(string scnId)
        {
            List<OfrBldvwapWgtTbl> result = new List<OfrBldvwapWgtTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrBldvwapWgtTbl";

                condition.AndCondition("ScnId", scnId, ConditionOperator.Equal);

                AtsMsg<List<OfrBldvwapWgtTbl>> message = iOfrBldvwapWgtTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<OfrBldvwapWgtTbl>();
            }

            return result;
        }

        /// <summary>
        /// OfrAcrsClcSetTbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>新增后的记录</returns>
        public OfrAcrsClcSetTbl Insert_OfrAcrsClcSetTbl(OfrAcrsClcSetTbl po)
        {
            OfrAcrsClcSetTbl item = null;
            try
            {
                AtsMsg<OfrAcrsClcSetTbl> result = iOfrAcrsClcSetTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    item = result.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            if (item == null)
                item = new OfrAcrsClcSetTbl() { };

            return item;
        }

        /// <summary>
        /// OfrAcrsClcSetTbl 修改
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Update_OfrAcrsClcSetTbl(OfrAcrsClcSetTbl po)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrAcrsClcSetTbl";
                condition.AndCondition("SeqNo", po.SeqNo);
                AtsMsg<OfrAcrsClcSetTbl> result = iOfrAcrsClcSetTblDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 通过场景Id、货币对查询OfrAcrsClcSetTbl
        /// </summary>
        /// <param name="scnId">场景Id</param>
        /// <param name="pair">货币对</param>
        /// <returns>列表</returns>
        public List<OfrAcrsClcSetTbl> GetOfrAcrsClcSetTblByParams(string scnId, string pair)
        {
            List<OfrAcrsClcSetTbl> result = new List<OfrAcrsClcSetTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrAcrsClcSetTbl";

                condition.AndCondition("ScnId", scnId, ConditionOperator.Equal);
                condition.AndCondition("CcypairEngshtnm", pair, ConditionOperator.Equal);


                AtsMsg<List<OfrAcrsClcSetTbl>> message = iOfrAcrsClcSetTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<OfrAcrsClcSetTbl>();
            }

            return result;
        }
        /// <summary>
        /// 通过自定义货币对Id查询OfrAcrsClcSetTbl
        /// </summary>
        /// <param name="pair">货币对</param>
        /// <param name="ofrId">ofrId组合</param>
        /// <returns>列表</returns>
        public List<OfrAcrsClcSetTbl> GetOfrAcrsClcSetTblAllByParams(string pair, string ofrId)
        {
            List<OfrAcrsClcSetTbl> result = new List<OfrAcrsClcSetTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrAcrsClcSetTbl";

                condition.AndCondition("OfrGrpgId", ofrId, ConditionOperator.Equal);
                condition.AndCondition("CcypairEngshtnm", pair, ConditionOperator.Equal);


                AtsMsg<List<OfrAcrsClcSetTbl>> message = iOfrAcrsClcSetTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<OfrAcrsClcSetTbl>();
            }

            return result;
        }
        /// <summary>
        /// 通过ccypair1查询OfrAcrsClcSetTbl
        /// </summary>
        /// <param name="groupId">OfrGrpgId</param>
        /// <param name="pair">pair1</param>
        /// <returns>列表</returns>
        public List<OfrAcrsClcSetTbl> GetOfrAcrsClcSetTblByCcy1(string groupId, string pair)
        {
            List<OfrAcrsClcSetTbl> result = new List<OfrAcrsClcSetTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrAcrsClcSetTbl";

                condition.AndCondition("OfrGrpgId", groupId, ConditionOperator.Equal);
                condition.AndCondition("Ccypair1Engshtnm", pair, ConditionOperator.Equal);


                AtsMsg<List<OfrAcrsClcSetTbl>> message = iOfrAcrsClcSetTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<OfrAcrsClcSetTbl>();
            }

            return result;
        }
        /// <summary>
        /// 通过ccypair2查询OfrAcrsClcSetTbl
        /// </summary>
        /// <param name="groupId">OfrGrpgId</param>
        /// <param name="pair">pair2</param>
        /// <returns>列表</returns>
        public List<OfrAcrsClcSetTbl> GetOfrAcrsClcSetTblByCcy2(string groupId, string pair)
        {
            List<OfrAcrsClcSetTbl> result = new List<OfrAcrsClcSetTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "OfrAcrsClcSetTbl";

                condition.AndCondition("OfrGrpgId", groupId, ConditionOperator.Equal);
                condition.AndCondition("Ccypair2Engshtnm", pair, ConditionOperator.Equal);


                AtsMsg<List<OfrAcrsClcSetTbl>> message = iOfrAcrsClcSetTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<OfrAcrsClcSetTbl>();
            }

            return result;
        }

        /// <summary>
        /// SpotOfrPntdifSetTbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Insert_SpotOfrPntdifSetTbl(SpotOfrPntdifSetTbl po)
        {
            bool r = false;
            try
            {
                AtsMsg<SpotOfrPntdifSetTbl> result = iSpotOfrPntdifSetTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// SpotOfrPntdifSetTbl 修改
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Update_SpotOfrPntdifSetTbl(SpotOfrPntdifSetTbl po)
        {
            bool r = false;
            try
            {
                List<SpotOfrPntdifSetTbl> li = new List<SpotOfrPntdifSetTbl>();
                li.Add(po);

                Condition condition = new Condition();
                condition.TableName = "SpotOfrPntdifSetTbl";

                condition.AndCondition("ScnId", po.ScnId);
                AtsMsg<List<SpotOfrPntdifSetTbl>> result = iSpotOfrPntdifSetTblDALServer.UpdateBatch(li, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 通过OfrGrpgId、场景Id、货币对查询SpotOfrPntdifSetTbl
        /// </summary>
        /// <param name="groupId">OfrGrpgId</param>
        /// <param name="scnId">场景Id</param>
        /// <param name="pair">货币对</param>
        /// <returns>列表</returns>
        public List<SpotOfrPntdifSetTbl> GetSpotOfrPntdifSetTblByParams(string groupId, string scnId, string pair)
        {
            List<SpotOfrPntdifSetTbl> result = new List<SpotOfrPntdifSetTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "SpotOfrPntdifSetTbl";

                // Calling ToString on the string scnId gives the same text but throws when scnId
                // is null; the exception is caught below, so a null scene id yields an empty list
                // without a query.
                condition.AndCondition("ScnId", scnId.ToString(), ConditionOperator.Equal);
                condition.AndCondition("OfrGrpgId", groupId, ConditionOperator.Equal);
                condition.AndCondition("CcypairEngshtnm", pair, ConditionOperator.Equal);


                AtsMsg<List<SpotOfrPntdifSetTbl>> message = iSpotOfrPntdifSetTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<SpotOfrPntdifSetTbl>();
            }

            return result;
        }

        /// <summary>
        /// DataFrmtPrcCfgTbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Insert_DataFrmtPrcCfgTbl(DataFrmtPrcCfgTbl po)
        {
            bool r = false;
            try
            {
                AtsMsg<DataFrmtPrcCfgTbl> result = iDataFrmtPrcCfgTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// DataFrmtPrcCfgTbl 修改
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Update_DataFrmtPrcCfgTbl(DataFrmtPrcCfgTbl po)
        {
            bool r = false;
            try
            {
                List<DataFrmtPrcCfgTbl> li = new List<DataFrmtPrcCfgTbl>();
                li.Add(po);

                Condition condition = new Condition();
                condition.TableName = "DataFrmtPrcCfgTbl";

                condition.AndCondition("ScnId", po.ScnId);
                condition.AndCondition("ExrtTxnTpcd", po.ExrtTxnTpcd);
                AtsMsg<List<DataFrmtPrcCfgTbl>> result = iDataFrmtPrcCfgTblDALServer.UpdateBatch(li, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 通过OfrGrpgId、场景Id、货币对、外汇交易类型查询DataFrmtPrcCfgTbl
        /// </summary>
        /// <param name="groupId">OfrGrpgId</param>
        /// <param name="scnId">场景Id</param>
        /// <param name="pair">货币对</param>
        /// <param name="type">外汇交易类型</param>
        /// <returns>列表</returns>
        public List<DataFrmtPrcCfgTbl> GetDataFrmtPrcCfgTblByParams(string groupId, string scnId, string pair, string type)
        {
            List<DataFrmtPrcCfgTbl> result = new List<DataFrmtPrcCfgTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "DataFrmtPrcCfgTbl";

                condition.AndCondition("ScnId", scnId.ToString(), ConditionOperator.Equal);
                condition.AndCondition("OfrGrpgId", groupId, ConditionOperator.Equal);
                condition.AndCondition("CcypairEngshtnm", pair, ConditionOperator.Equal);
                condition.AndCondition("ExrtTxnTpcd", type, ConditionOperator.Equal);


                AtsMsg<List<DataFrmtPrcCfgTbl>> message = iDataFrmtPrcCfgTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<DataFrmtPrcCfgTbl>();
            }

            return result;
        }

        /// <summary>
        /// DataOvdCfgTbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Insert_DataOvdCfgTbl(DataOvdCfgTbl po)
        {
            bool r = false;
            try
            {
                AtsMsg<DataOvdCfgTbl> result = iDataOvdCfgTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// DataOvdCfgTbl 修改
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Update_DataOvdCfgTbl(DataOvdCfgTbl po)
        {
            bool r = false;
            try
            {
                List<DataOvdCfgTbl> li = new List<DataOvdCfgTbl>();
                li.Add(po);

                Condition condition = new Condition();
                condition.TableName = "DataOvdCfgTbl";

                condition.AndCondition("ScnId", po.ScnId);
                condition.AndCondition("ExrtTxnTpcd", po.ExrtTxnTpcd);
                AtsMsg<List<DataOvdCfgTbl>> result = iDataOvdCfgTblDALServer.UpdateBatch(li, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 通过OfrGrpgId、场景Id、货币对、外汇交易类型查询DataOvdCfgTbl
        /// </summary>
        /// <param name="groupId">OfrGrpgId</param>
        /// <param name="scnId">场景Id</param>
        /// <param name="pair">货币对</param>
        /// <param name="type">外汇交易类型</param>
        /// <returns>列表</returns>
        public List<DataOvdCfgTbl> GetDataOvdCfgTblByParams(string groupId, string scnId, string pair, string type)
        {
            List<DataOvdCfgTbl> result = new List<DataOvdCfgTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "DataOvdCfgTbl";

                condition.AndCondition("ScnId", scnId.ToString(), ConditionOperator.Equal);
                condition.AndCondition("OfrGrpgId", groupId, ConditionOperator.Equal);
                condition.AndCondition("CcypairEngshtnm", pair, ConditionOperator.Equal);
                condition.AndCondition("ExrtTxnTpcd", type, ConditionOperator.Equal);


                AtsMsg<List<DataOvdCfgTbl>> message = iDataOvdCfgTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<DataOvdCfgTbl>();
            }

            return result;
        }

        /// <summary>
        /// DataThrtCfgTbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Insert_DataThrtCfgTbl(DataThrtCfgTbl po)
        {
            bool r = false;
            try
            {
                AtsMsg<DataThrtCfgTbl> result = iDataThrtCfgTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// DataThrtCfgTbl 修改
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Update_DataThrtCfgTbl(DataThrtCfgTbl po)
        {
            bool r = false;
            try
            {
                List<DataThrtCfgTbl> li = new List<DataThrtCfgTbl>();
                li.Add(po);

                Condition condition = new Condition();
                condition.TableName = "DataThrtCfgTbl";

                condition.AndCondition("ScnId", po.ScnId);
                condition.AndCondition("ExrtTxnTpcd", po.ExrtTxnTpcd);
                AtsMsg<List<DataThrtCfgTbl>> result = iDataThrtCfgTblDALServer.UpdateBatch(li, condition);

                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 通过OfrGrpgId、场景Id、货币对、外汇交易类型查询DataThrtCfgTbl
        /// </summary>
        /// <param name="groupId">OfrGrpgId</param>
        /// <param name="scnId">场景Id</param>
        /// <param name="pair">货币对</param>
        /// <param name="type">外汇交易类型</param>
        /// <returns>列表</returns>
        public List<DataThrtCfgTbl> GetDataThrtCfgTblByParams(string groupId, string scnId, string pair, string type)
        {
            List<DataThrtCfgTbl> result = new List<DataThrtCfgTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "DataThrtCfgTbl";

                condition.AndCondition("ScnId", scnId.ToString(), ConditionOperator.Equal);
                condition.AndCondition("OfrGrpgId", groupId, ConditionOperator.Equal);
                condition.AndCondition("CcypairEngshtnm", pair, ConditionOperator.Equal);
                condition.AndCondition("ExrtTxnTpcd", type, ConditionOperator.Equal);


                AtsMsg<List<DataThrtCfgTbl>> message = iDataThrtCfgTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<DataThrtCfgTbl>();
            }

            return result;
        }

        /// <summary>
        /// DtsrStTbl 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns>是否成功</returns>
        public bool Insert_DtsrStTbl(DtsrStTbl po)
        {
            bool r = false;
            try
            {
                AtsMsg<DtsrStTbl> result = iDtsrStTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// DtsrStTbl 删除
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="feedId"></param>
        /// <returns>是否成功</returns>
        public bool Delete_DtsrStTbl(string groupId, decimal feedId)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DtsrStTbl";
                condition.AndCondition("OfrGrpgId", groupId);
                condition.AndCondition("DtsrSn", feedId);

                AtsMsg<DtsrStTbl> result = iDtsrStTblDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 通过OfrGrpgId、组合数据来源Id查询DtsrStTbl
        /// </summary>
        /// <param name="groupId">OfrGrpgId</param>
        /// <param name="feedId">组合数据来源Id</param>
        /// <returns>列表</returns>
        public List<DtsrStTbl> GetDtsrStTblByParams(string groupId, decimal feedId)
        {
            List<DtsrStTbl> result = new List<DtsrStTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "DtsrStTbl";

                condition.AndCondition("OfrGrpgId", groupId, ConditionOperator.Equal);
                condition.AndCondition("DtsrSn", feedId, ConditionOperator.Equal);

                AtsMsg<List<DtsrStTbl>> message = iDtsrStTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(message.Header))
                {
                    result = message.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (result == null)
            {
                result = new List<DtsrStTbl>();
            }

            return result;
        }

        /// <summary>
        /// 删除 OtptDataCfgTbl
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="groupId"></param>
        /// <returns>是否成功</returns>
        public bool Delete_OtptDataCfgTbl(string pair, string groupId)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "OtptDataCfgTbl";
                condition.AndCondition("CcypairEngshtnm", pair);
                condition.AndCondition("OfrGrpgId", groupId);

                AtsMsg<OtptDataCfgTbl> result = iOtptDataCfgTblDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 获取货币对列表
        /// </summary>
        public List<CcypairTbl> GetPairs()
        {
            List<CcypairTbl> lstItems = new List<CcypairTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "CcypairTbl";

                AtsMsg<List<CcypairTbl>> result = iCcypairTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    lstItems = result.Body;
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }

            if (lstItems == null)
            {
                lstItems = new List<CcypairTbl>();
            }

            return lstItems;
        }

        /// <summary>
        /// 获取货币列表
        /// </summary>
        public List<CcyTbl> GetCcys()
        {
            List<CcyTbl> lstItems = new List<CcyTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "CcyTbl";

                AtsMsg<List<CcyTbl>> result = iCcyTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    lstItems = result.Body;
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }

            if (lstItems == null)
            {
                lstItems = new List<CcyTbl>();
            }

            return lstItems;
        }

        /// <summary>
        /// 获取单位列表
        /// </summary>
        public List<UnitCnvCeftTbl> GetUnits()
        {
            List<UnitCnvCeftTbl> lstItems = new List<UnitCnvCeftTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "UnitCnvCeftTbl";

                AtsMsg<List<UnitCnvCeftTbl>> result = iUnitCnvCeftTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    lstItems = result.Body;
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }

            if (lstItems == null)
            {
                lstItems = new List<UnitCnvCeftTbl>();
            }

            return lstItems;
        }

        /// <summary>
        /// 获取日历期限列表
        /// </summary>
        public List<DdlnDefTbl> GetTenor()
        {
            List<DdlnDefTbl> lstItems = new List<DdlnDefTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "DdlnDefTbl";

                AtsMsg<List<DdlnDefTbl>> result = iDdlnDefTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    lstItems = result.Body;
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }

            if (lstItems == null)
            {
                lstItems = new List<DdlnDefTbl>();
            }

            return lstItems;
        }

        /// <summary>
        /// 获取系统代码参数表
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public List<StmCdParvalTbl> GetStmCdParvalTblByParam(string param)
        {
            List<StmCdParvalTbl> datalist = new List<StmCdParvalTbl>();
            try
            {
                AtsMsg<List<StmCdParvalTbl>> result = iStmCdParvalTblDALServer.SelectByParam(param);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    datalist = result.Body;
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }

            if (datalist == null)
            {
                datalist = new List<StmCdParvalTbl>();
            }

            return datalist;
        }

        /// <summary>
        /// 获取角色-分组定义表
        /// </summary>
        /// <param name="id">角色Id</param>
        /// <param name="location">位置</param>
        /// <returns></returns>
        public List<RlOfrGrpgTbl> selectRlOfrGrpg(string id, string location)
        {
            List<RlOfrGrpgTbl> lstItems = new List<RlOfrGrpgTbl>();

            try
            {
                Condition condition = new Condition();
                condition.TableName = "RlOfrGrpgTbl";
                condition.AndCondition(new ConditionInfo("RoleShortname", id));
                condition.AndCondition(new ConditionInfo("Location", location));
                AtsMsg<List<RlOfrGrpgTbl>> result = iRlOfrGrpgTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    lstItems = result.Body;
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }

            if (lstItems == null)
            {
                lstItems = new List<RlOfrGrpgTbl>();
            }

            return lstItems;
        }

        /// <summary>
        /// 修改角色-分组定义表
        /// </summary>
        /// <param name="rlList"></param>
        /// <param name="id">角色Id</param>
        /// <param name="location">位置</param>
        /// <returns></returns>
        public bool updateBatchRlOfrGrpg(List<RlOfrGrpgTbl> rlList, string id, string location)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RlOfrGrpgTbl";
                condition.AndCondition(new ConditionInfo("RoleShortname", id));
                condition.AndCondition(new ConditionInfo("Location", location));
                AtsMsg<List<RlOfrGrpgTbl>> result = iRlOfrGrpgTblDALServer.UpdateBatch(rlList, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 新增角色-分组定义表
        /// </summary>
        /// <param name="rlList"></param>
        /// <returns></returns>
        public bool insertRlOfrGrpg(List<RlOfrGrpgTbl> rlList)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                bool ok = true;
                foreach (RlOfrGrpgTbl rl in rlList)
                {
                    AtsMsg<RlOfrGrpgTbl> result = iRlOfrGrpgTblDALServer.Insert(rl);
                    // Rows inserted before the failing one are not removed by this method, so
                    // after a false result the table may hold the first part of the list.
                    if (!WebServicesHelper.CheckResult(result.Header))
                    {
                        ok = false;
                        break;
                    }
                }
                r = ok;
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }

        /// <summary>
        /// 修改 SpotOfrPntdifSetTbl
        /// </summary>
        /// <param name="rlList"></param>
        /// <param name="scnId">场景Id</param>
        /// <param name="groupId">OfrGrpgId</param>
        /// <param name="pair">货币对</param>
        /// <returns>是否成功</returns>
        public bool updateBatchSpotOfrPntdifSetTbl(List<SpotOfrPntdifSetTbl> rlList, string scnId, string groupId, string pair)
        {
            bool r = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SpotOfrPntdifSetTbl";
                condition.AndCondition("ScnId", scnId);
                condition.AndCondition("OfrGrpgId", groupId);
                condition.AndCondition("CcypairEngshtnm", pair);

                AtsMsg<List<SpotOfrPntdifSetTbl>> result = iSpotOfrPntdifSetTblDALServer.UpdateBatch(rlList, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    r = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }

            return r;
        }
    }
}
