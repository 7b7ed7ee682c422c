/*
 * Looks up FX forward deal records and advances calendar dates, delegating to an injected calendar
 * and an injected data-access server. Both are set through properties and must be assigned before
 * either method is called. The lookup builds a query condition, checks the response header, and
 * reduces the result to a single record or null.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Utils;
using Brivalin.Common.Calender;

using Ats.Foundation.Message;
using Ats.Foundation.Condition;

using Ats.Model;
using Ats.Model.DataManager.StaticData;

using Ats.DAL;
using Ats.DAL.Interface;
using Ats.DAL.Interface.DataManager.StaticData;

namespace Brivalin.DalreTor.Plugin.Trading.FX.Fwd
{
    public class FwdBLLService:BaseBLLService, IFwdBLLService
    {
        private ICalender iCalender;
        private IDalretorDealFxfwdDALServer idalretorDealFxfwdDALServer;


        /// <summary>
        /// Must be set before AdvanceDate is called, since AdvanceDate uses the field directly.
        /// </summary>
        public ICalender ICalender {set{iCalender = value;}get{return iCalender;}}

        public DateTime AdvanceDate(string ccy, int startdate, string period)
        {
            return iCalender.AdvanceDateSimple(ccy, startdate, period, 2);
        }


        public IDalretorDealFxfwdDALServer IDalretorDealFxfwdDALServer { set { idalretorDealFxfwdDALServer = value; } get { return idalretorDealFxfwdDALServer; } }
        /// <summary>
        /// Matches id against the Execid column. Returns null when nothing matches, when the header
        /// check fails, or when the query throws.
        /// </summary>
        public DalretorDealFxfwd SelectDalretorDealFxfwdByFatherID(string id)
        {
            DalretorDealFxfwd model = null;
            List<DalretorDealFxfwd> list = new List<DalretorDealFxfwd>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DalretorDealFxfwd";
                condition.AndCondition("Execid", id, ConditionOperator.Equal, false);
                AtsMsg<List<DalretorDealFxfwd>> r = idalretorDealFxfwdDALServer.Select(condition);
                // If the header check fails, list stays the empty list created above, so the
                // method returns null.
                if (WebServicesHelper.CheckResult(r.Header, true))
                {
                    list = r.Body;
                }
            }
            catch (Exception ex)
            {
                // The exception is written to the console and swallowed, so callers see a null
                // result rather than an error.
                Console.WriteLine(ex.Message);
            }
            // Also guards against a null Body from a response that passed the header check.
            if (list != null && list.Count != 0)
            {
                // If several rows match, only the first one returned by the data-access call is
                // used.
                model = list[0];
            }
            return model;
        }
    }
}
