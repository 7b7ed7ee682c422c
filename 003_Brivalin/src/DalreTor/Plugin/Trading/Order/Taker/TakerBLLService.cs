/*
 * Offers two lookups for taker screens: getDps passes straight through to IYGPair, and
 * SelectAccount loads the accounts of the signed-in user's group.
 */
using System;
using System.Collections.Generic;
using Ats.DAL.Interface.StaticData;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Taker
{
    /// <summary>
    /// Taker-side data: a pair's price decimals and the trading accounts of the user's group at its location.
    /// </summary>
    public class TakerBLLService : BaseBLLService, ITakerBLLService
    {
        public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }

        public IDalreTorAccountDALServer IDalreTorAccountDALServer { get; set; }

        public int getDps(string symbol)
        {
            return IYGPair.GetDps(symbol);
        }

        public IList<Ats.Model.DalreTorAccount> SelectAccount()
        {
            IList<Ats.Model.DalreTorAccount> list = new List<Ats.Model.DalreTorAccount>();
            try
            {
                // Filters by the group name in LocalEnv and by the LOCATION_PARAM constant, so
                // users of different groups or locations get different lists.
                var msg = IDalreTorAccountDALServer.selectByAtsGroupShortname(LocalEnv.UserInfo.GroupName, LocalParams.LOCATION_PARAM);
                // A failed header, a null body or an exception yields an empty list, never null;
                // exceptions are logged through LogHelper.
                if (WebServicesHelper.CheckResult(msg.Header) && msg.Body != null)
                {
                    list = msg.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return list;
        }
    }
}
