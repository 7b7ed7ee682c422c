/*
 * Service contract for the feed setup pages, extending IBaseBLLService. It covers create, read,
 * update and delete of feed definitions (DtsrDefTbl) and of their receive-data rows
 * (RcvDataCfgTbl). It also supplies the lookup lists for input adapters, currency pairs and
 * tenors. DefinitionUI treats the bool results as success or failure of the save or delete.
 */
using System.Collections.Generic;
using Ats.Model.Blender;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common.Core;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Feed
{
    /// <summary>
    /// Feed BLL接口：数据源(DtsrDefTbl)与其接收数据配置(RcvDataCfgTbl)的增删改查
    /// </summary>
    public interface IFeedDefinitionBLLService : IBaseBLLService
    {
        //DtsrDefTbl
        bool Insert_DtsrDefTbl(DtsrDefTbl po);

        bool Delete_DtsrDefTbl(DtsrDefTbl po);

        bool Update_DtsrDefTbl(DtsrDefTbl po);

        DtsrDefTbl SelectDtsrDefTblByShortName(string shortName);

        List<DtsrDefTbl> SelectDtsrDefTbls();

        //RcvDataCfgTbl
        List<RcvDataCfgTbl> GetRcvDataCfgTblsById(decimal id, string adaptername, string servicename, string symbol, string tenor, string identificationId);

        /// <summary>
        /// Takes the feed id as a string, unlike GetRcvDataCfgTblsById; DefinitionUI passes
        /// FeedId.Value.ToString().
        /// </summary>
        List<RcvDataCfgTbl> GetRcvDataCfgTblsByIdentificationId(string feedId, string identificationId);

        bool Insert_RcvDataCfgTbl(RcvDataCfgTbl po);

        bool Delete_RcvDataCfgTbl(RcvDataCfgTbl po);

        bool Update_RcvDataCfgTbl(RcvDataCfgTbl po);

        bool Select_RcvDataCfgTbl(RcvDataCfgTbl po);

        /// <summary>
        /// DefinitionUI passes the parameter name "InputAdapter" and shows each result's ParmNm.
        /// </summary>
        List<StmCdParvalTbl> GetInputAdapterByParam(string param);

        List<CcypairTbl> GetPairs();

        List<DdlnDefTbl> GetTenor();
    }
}
