/*
 * Declares a read and a batch update of RlOfrGrpgTbl rows, both keyed by the same id and location,
 * plus a listing of all OfrGrpgTbl rows.
 */
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Model.DataManager.StaticData;
using Ats.Foundation.Condition;
using Ats.Model.Common;
using Ats.Model.Blender;

namespace Brivalin.Plugin.Quariro.Utilities.UserManagement
{
    public interface IGroupBLLService : IBaseBLLService
    {
        #region 数据库操作

        #region Update

        /// <summary>
        /// Takes the same id and location keys as selectRlOfrGrpg, together with the list of rows
        /// to apply.
        /// </summary>
        bool updateBatchRlOfrGrpg(List<RlOfrGrpgTbl> rlList,string id,string location);

        #endregion

        #region Select OfrGrpg

        List<RlOfrGrpgTbl> selectRlOfrGrpg(string id,string location);
        List<OfrGrpgTbl> SelectOfrGrpgTbls();

        #endregion

        #endregion
    }
}
