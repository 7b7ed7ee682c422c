namespace Brivalin.Quariro.Plugin.Blender.Monitor.FeedStatus
{
    using System.Collections.Generic;
    using Brivalin.Common.Core;
    using Ats.Model.Blender;
    using Ats.Model.Common;
    using Ats.Model.DataManager.StaticData;

    /// <summary>
    /// Feed status monitor BLL: reference data for the monitor, the feed state rows of each offer
    /// group, and the push subscription of feed status/rate messages.
    /// </summary>
    public interface IFeedStatusMonitorBLLService : IBaseBLLService
    {
        List<CcypairTbl> GetPairs();

        List<CcyTbl> GetCcys();

        List<DdlnDefTbl> GetTenor();

        List<StmCdParvalTbl> GetStmCdParvalTblByParam(string param);

        List<string> GetOfrGrpgDefTblsByParams(string id);

        List<DtsrDefTbl> SelectDtsrDefTbls(List<string> shortName);

        List<DtsrDefTbl> SelectDtsrDefTbls();

        List<OfrGrpgTbl> SelectOfrGrpgTbls();

        List<DtsrStTbl> GetDtsrStTblByParams();

        bool Update_DtsrStTbl(DtsrStTbl po);

        void SubScribe(string srvId, string topic);

        void UnSubScribe(string srvId, string[] topic);
    }
}
