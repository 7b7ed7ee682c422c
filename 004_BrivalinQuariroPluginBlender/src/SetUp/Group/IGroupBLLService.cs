/*
 * Declares a service contract for group setup that extends IBaseBLLService. It offers insert,
 * update, delete and query operations over many configuration table types, plus batch saves and
 * parameterless lookups of reference lists. Most write methods report their outcome as a bool,
 * while Insert_OfrGrpgTbl and Insert_OfrAcrsClcSetTbl return an entity instead. Queries return
 * lists filtered by group, scene, pair, feed or type arguments. Implementers must supply these
 * members and the IBaseBLLService ones together.
 */
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Model.Blender;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group
{
    public interface IGroupBLLService : IBaseBLLService
    {
        //OfrGrpgTbl
        OfrGrpgTbl Insert_OfrGrpgTbl(OfrGrpgTbl po);

        bool Delete_OfrGrpgTbl(OfrGrpgTbl po);

        bool Update_OfrGrpgTbl(OfrGrpgTbl po);

        /// <summary>
        /// Returns a single record rather than a list, so callers must handle whatever an
        /// implementation gives back when no short name matches.
        /// </summary>
        OfrGrpgTbl SelectOfrGrpgTblByShortName(string shortName);

        List<OfrGrpgTbl> SelectOfrGrpgTbls();

        //OfrGrpgDefTbl
        bool Select_OfrGrpgDefTbl(OfrGrpgDefTbl po);

        bool Insert_OfrGrpgDefTbl(OfrGrpgDefTbl po);

        bool Delete_OfrGrpgDefTbl(OfrGrpgDefTbl po);

        bool Update_OfrGrpgDefTbl(OfrGrpgDefTbl po);

        /// <summary>
        /// feedid is a decimal, the same type used for feed ids by GetRcvDataCfgTblsByFeedId and
        /// the DtsrStTbl methods.
        /// </summary>
        List<OfrGrpgDefTbl> GetOfrGrpgDefTblsByParams(string id, decimal feedid, string symbol, string tenor);

        //DtsrDefTbl
        List<DtsrDefTbl> SelectDtsrDefTbls();

        //RcvDataCfgTbl
        List<RcvDataCfgTbl> GetRcvDataCfgTblsByFeedId(decimal id);

        //ScnDefTbl
        List<ScnDefTbl> GetScnDefTblsByGroupId(string id, string type);

        List<ScnDefTbl> GetScnDefTblByParams(string groupId, string pair, string scene, string type);
        /// <summary>
        /// Accepts a list of scenes where GetScnDefTblByParams accepts a single scene string plus a
        /// type.
        /// </summary>
        List<ScnDefTbl> GetScnDefTblsByScenes(string groupId, string pair, List<string> scenelist);

        bool Insert_ScnDefTbl(ScnDefTbl po);

        bool Delete_ScnDefTbl(ScnDefTbl po);

        bool Update_ScnDefTbl(ScnDefTbl po);

        /// <summary>
        /// Passes groupId and type alongside the list, the same pair of arguments that
        /// GetScnDefTblsByGroupId takes.
        /// </summary>
        bool SaveBatch_ScnDefTbl(List<ScnDefTbl> scnDefTbls, string groupId, string type);

        //OfrScnDtsrTbl
        bool Insert_OfrScnDtsrTbl(OfrScnDtsrTbl po);

        bool Delete_OfrScnDtsrTbl(OfrScnDtsrTbl po);

        List<OfrScnDtsrTbl> GetOfrScnDtsrTblByParams(string scnId, decimal dtsrSn, string dtsrSnTp);

        //OfrTlrChkTbl
        bool Insert_OfrTlrChkTbl(OfrTlrChkTbl po);

        bool Delete_OfrTlrChkTbl(OfrTlrChkTbl po);

        bool Update_OfrTlrChkTbl(OfrTlrChkTbl po);

        List<OfrTlrChkTbl> GetOfrTlrChkTblByParams(string scnId, decimal dtsrSn);

        //OfrBldAlgrCfgTbl
        bool Insert_OfrBldAlgrCfgTbl(OfrBldAlgrCfgTbl po);

        bool Update_OfrBldAlgrCfgTbl(OfrBldAlgrCfgTbl po);

        List<OfrBldAlgrCfgTbl> GetOfrBldAlgrCfgTblByParams(string scnId);

        //OfrBldWgtPrmtbl
        bool Insert_OfrBldWgtPrmtbl(OfrBldWgtPrmtbl po);

        /// <summary>
        /// Batch update keyed by a scene id; Delete_OfrBldWgtPrmtbl below also takes only that id,
        /// not an entity.
        /// </summary>
        bool UpdateBatch_OfrBldWgtPrmtbl(List<OfrBldWgtPrmtbl> list, string scenid);

        bool Delete_OfrBldWgtPrmtbl(string scenid);

        List<OfrBldWgtPrmtbl> GetOfrBldWgtPrmtblByParams(string scnId);

        //OfrBldvwapWgtTbl
        bool Insert_OfrBldvwapWgtTbl(OfrBldvwapWgtTbl po);

        /// <summary>
        /// Same shape as the OfrBldWgtPrmtbl batch update and delete: a list plus a scene id.
        /// </summary>
        bool UpdateBatch_OfrBldvwapWgtTbl(List<OfrBldvwapWgtTbl> list, string scenid);

        bool Delete_OfrBldvwapWgtTbl(string scenid);

        List<OfrBldvwapWgtTbl> GetOfrBldvwapWgtTblByParams(string scnId);

        //OfrAcrsClcSetTbl
        OfrAcrsClcSetTbl Insert_OfrAcrsClcSetTbl(OfrAcrsClcSetTbl po);

        bool Update_OfrAcrsClcSetTbl(OfrAcrsClcSetTbl po);

        List<OfrAcrsClcSetTbl> GetOfrAcrsClcSetTblByParams(string scnId, string pair);

        /// <summary>
        /// The Ccy1 and Ccy2 queries share the same (groupId, pair) arguments.
        /// </summary>
        List<OfrAcrsClcSetTbl> GetOfrAcrsClcSetTblByCcy1(string groupId, string pair);

        List<OfrAcrsClcSetTbl> GetOfrAcrsClcSetTblByCcy2(string groupId, string pair);

        //SpotOfrPntdifSetTbl
        bool Insert_SpotOfrPntdifSetTbl(SpotOfrPntdifSetTbl po);

        bool Update_SpotOfrPntdifSetTbl(SpotOfrPntdifSetTbl po);

        List<SpotOfrPntdifSetTbl> GetSpotOfrPntdifSetTblByParams(string groupId, string scnId, string pair);

        //DataFrmtPrcCfgTbl
        bool Insert_DataFrmtPrcCfgTbl(DataFrmtPrcCfgTbl po);

        bool Update_DataFrmtPrcCfgTbl(DataFrmtPrcCfgTbl po);

        List<DataFrmtPrcCfgTbl> GetDataFrmtPrcCfgTblByParams(string groupId, string scnId, string pair, string type);

        //DataOvdCfgTbl
        bool Insert_DataOvdCfgTbl(DataOvdCfgTbl po);

        bool Update_DataOvdCfgTbl(DataOvdCfgTbl po);

        List<DataOvdCfgTbl> GetDataOvdCfgTblByParams(string groupId, string scnId, string pair, string type);

        //DataThrtCfgTbl
        bool Insert_DataThrtCfgTbl(DataThrtCfgTbl po);

        bool Update_DataThrtCfgTbl(DataThrtCfgTbl po);

        List<DataThrtCfgTbl> GetDataThrtCfgTblByParams(string groupId, string scnId, string pair, string type);

        //DtsrStTbl
        bool Insert_DtsrStTbl(DtsrStTbl po);

        /// <summary>
        /// Both delete and query identify DtsrStTbl rows by groupId and feedId rather than by an
        /// entity.
        /// </summary>
        bool Delete_DtsrStTbl(string groupId, decimal feedId);
        List<DtsrStTbl> GetDtsrStTblByParams(string groupId, decimal feedId);

        bool Delete_OtptDataCfgTbl(string pair, string groupId);

        /// <summary>
        /// Takes pair before groupId, the same order as Delete_OtptDataCfgTbl.
        /// </summary>
        List<OtptDataCfgTbl> getOtptDataCfgTbl(string pair, string groupId);

        /// <summary>
        /// These four lookups take no arguments and return whole lists.
        /// </summary>
        List<CcypairTbl> GetPairs();
        List<CcyTbl> GetCcys();
        List<UnitCnvCeftTbl> GetUnits();
        List<DdlnDefTbl> GetTenor();

        List<StmCdParvalTbl> GetStmCdParvalTblByParam(string param);

        List<OfrAcrsClcSetTbl> GetOfrAcrsClcSetTblAllByParams(string pair, string ofrId);

        bool updateBatchRlOfrGrpg(List<RlOfrGrpgTbl> rlList, string id, string location);
        List<RlOfrGrpgTbl> selectRlOfrGrpg(string id, string location);

        /// <summary>
        /// Each of these four queries takes an array of type values plus one scene id, unlike the
        /// single-type ByParams queries above.
        /// </summary>
        List<FwdSwapOfrPntdifSetTbl> getFwdSwapOfrPntdifSetTbl(string[] type, string scenid);
        List<DataFrmtPrcCfgTbl> getDataFrmPrcCfgTbl(string[] type, string scenid);
        List<DataThrtCfgTbl> getDataThrtCfgTbl(string[] type, string scenid);
        List<DataOvdCfgTbl> getDataOvdCfgTbl(string[] type, string scenid);

        /// <summary>
        /// These saves take only a list, with no group or scene argument.
        /// </summary>
        bool saveFwdSwap(List<FwdSwapOfrPntdifSetTbl> fwdSwapOfrPntdifSetTbl);
        bool saveDataFrmtPrcCfgTbl(List<DataFrmtPrcCfgTbl> dataFrmtPrcCfgTbl);
        bool saveDataThrtCfgTbl(List<DataThrtCfgTbl> dataThrtCfgTbl);
        bool saveDataOvdCfgTbl(List<DataOvdCfgTbl> dataOvdCfgTbl);
        bool insertRlOfrGrpg(List<RlOfrGrpgTbl> rlList);
        /// <summary>
        /// Takes scnId before groupId, the reverse of GetSpotOfrPntdifSetTblByParams(groupId,
        /// scnId, pair).
        /// </summary>
        bool updateBatchSpotOfrPntdifSetTbl(List<SpotOfrPntdifSetTbl> rlList, string scnId, string groupId, string pair);
    }
}   
