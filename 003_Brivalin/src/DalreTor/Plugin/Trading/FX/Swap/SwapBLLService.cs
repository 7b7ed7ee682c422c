/*
 * Looks up swap deal rows through an injected DAL service and returns the first row whose Execid
 * matches the id, or null when none matches or the query fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.DX.Common;
using Ats.Foundation.Condition;
using Ats.Model;
using Ats.Pingo;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Message;
using Ats.Model.YG;

namespace Brivalin.DalreTor.Plugin.Trading.FX.Swap
{
    public class SwapBLLService : BaseBLLService, ISwapBLLService
    {
        /// <summary>
        /// If this is still null when the lookup runs, the exception is caught there and null is
        /// returned.
        /// </summary>
        IYgDealFxswapDALServer _IYgDealFxswapDALServer;
        /// <summary>
        /// 掉期
        /// </summary>
        public IYgDealFxswapDALServer IYgDealFxswapDALServer
        {
            get { return _IYgDealFxswapDALServer; }
            set { _IYgDealFxswapDALServer = value; }
        }    
    

    /// <summary>

    /// 通过掉期序号获取【掉期远端】
    /// </summary>

    public YgDealFxswap SelectYgDealFxswapByFatherID(string id)
    {
        YgDealFxswap model = null;

        List<YgDealFxswap> list = new List<YgDealFxswap>();

        // Any exception is written to the console and swallowed, so callers get the same null as
        // for no match.
        try { 
            Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
            condition.TableName = "YgDealFxswap";
            condition.AndCondition("Execid", id);
        
        AtsMsg<List<YgDealFxswap>> msg = _IYgDealFxswapDALServer.Select(condition);

        // The body is used only when the header passes CheckResult; otherwise list stays empty.
        if (WebServicesHelper.CheckResult(msg.Header))
        {
            list = msg.Body;
        }
}
catch (Exception ex)
{
    Console.WriteLine(ex.Message);
}

// Body itself may be null; with several matches only the first is returned.
if (list != null && list.Count != 0)
{
    model = list[0];
}

return model;
}


}
}
