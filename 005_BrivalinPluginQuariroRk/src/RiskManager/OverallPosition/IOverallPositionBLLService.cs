/*
 * Declares the service contract for overall position reporting. It covers Multiposconfig
 * maintenance, Revalfxdetails and Revalirdetails queries filtered by folder, pair and part lists,
 * and revaluation history. It also reads and inserts Varposreport entries and looks up service
 * batches by report type.
 */
using Ats.Model;
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;

using Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition;
using Ats.Model.DataManager.StaticData;
using Ats.Model.RiskManager;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition
{
    public interface IOverallPositionBLLService : IBaseBLLService
    {

        bool Insert_Multiposconfig(Multiposconfig po);

        bool Delete_Multiposconfig(Multiposconfig po);

        bool Update_Multiposconfig(Multiposconfig po);

        /// <summary>
        /// Returns a single Multiposconfig rather than a list, while SelectMultiposconfigPage
        /// returns a list.
        /// </summary>
        Multiposconfig SelectMultiposconfig();

        int SelectMultiposconfigCount(Condition co);

        List<Multiposconfig> SelectMultiposconfigPage(Condition co);


        Multiposconfig SelectMultiposconfigByShortName(string shortName);

        /// <summary>
        /// Takes the same parameters and return type as SelectRevalfxdetails below: a report type
        /// and id, folder, pair and part filter lists, a delivery date as a string, and an
        /// isBalance flag.
        /// </summary>
        List<Revalfxdetails> SelectRevalfxdetails2(string reportType,string reportId, List<string> folders, List<string> pairs, List<string> parts,
            string deliverydate, bool isBalance);
        List<Revalfxdetails> SelectRevalfxdetails(string reportType,string reportId, List<string> folders, List<string> pairs, List<string> parts,
            string deliverydate, bool isBalance);


        List<Revalirdetails> SelectRevalirdetails(string reportType,string reportId,
            List<string> folder, List<string> pair, List<string> part, string deliverydate, bool isBalance);

        RevalFxDetailDataPo SelectRevalirHistory(RevalfxdetailsHistParam param);


        int SelectRevalfxdetailsCount(Condition co);

        List<Revalfxdetails> SelectRevalfxdetailsPage(Condition co);

        List<Varposreport> SelectVarposreport(string reportType, string dateShow);

        bool Insert_Varposreport(Varposreport po);     

        List<Varposreport> SelectVarposreportPage(Condition co);


        List<Servicebatch> SelectServiceBatch(string reportType);
    }
}
