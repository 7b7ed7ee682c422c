// Stand-in for the Ats data-access interface IDataFrmtPrcCfgTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IDataFrmtPrcCfgTblDALServer : IDALServer<Ats.Model.Blender.DataFrmtPrcCfgTbl> { }
}

namespace Ats.Server { public partial class DataFrmtPrcCfgTblDALServer : DALServer<Ats.Model.Blender.DataFrmtPrcCfgTbl>, Ats.DAL.Interface.Blender.IDataFrmtPrcCfgTblDALServer { } }
