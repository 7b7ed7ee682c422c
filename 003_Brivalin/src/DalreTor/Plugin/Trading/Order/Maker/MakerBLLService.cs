/*
 * Reads every YgAccount row through IYgAccountDALServer and returns them as a list that is never
 * null.
 */
using System;
using System.Collections.Generic;
using Ats.Foundation.Condition;
using Brivalin.Common;
using Brivalin.Common.Core;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Maker
{
    /// <summary>
    /// Maker-side data access for accounts.
    /// </summary>
    public class MakerBLLService : BaseBLLService, IMakerBLLService
    {
        public Ats.DAL.Interface.YG.IYgAccountDALServer IYgAccountDALServer { get; set; }

        public List<Ats.Model.YG.YgAccount> SelectAccount()
        {
            var list = new List<Ats.Model.YG.YgAccount>();
            try
            {
                // The condition names only the table, so no filter narrows the rows.
                Condition condition = new Condition();
                condition.TableName = "YgAccount";
                var msg = IYgAccountDALServer.Select(condition);
                // A failed header check or a null body leaves the empty list; an exception is
                // printed to the console and also yields the empty list.
                if (WebServicesHelper.CheckResult(msg.Header) && msg.Body != null)
                {
                    list = msg.Body;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return list;
        }
    }
}
