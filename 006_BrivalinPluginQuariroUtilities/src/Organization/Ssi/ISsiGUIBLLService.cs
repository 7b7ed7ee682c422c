/*
 * Exposes one query that returns choice values looked up by name, layered on IBaseBLLService.
 */
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Model.Common;
using Ats.Model.Blender;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Ssi
{
    public interface ISsiGUIBLLService:IBaseBLLService
    {
        #region 数据库操作

        #region Select OfrGrpg

        List<Adbchoicesvalues> SelectAdbchoicesvalues(string name);

        #endregion

        #endregion
    }
}
