using System.Collections.Generic;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common;

namespace Brivalin.Plugin.Quariro.Rk.NdfFixing
{
    /// <summary>NDF 定盘基础数据：the NDF pairs with their fixing source.</summary>
    public class NdfFixingBLLServices
    {
        /// <summary>Every NDF basis row; null when the service fails.</summary>
        public static List<Ndfbasis> SelectAllNdfbasis()
        {
            Condition condition = new Condition();
            condition.TableName = "Ndfbasis";
            AtsMsg<List<Ndfbasis>> result = ServersHelper.GetResultMSG<List<Ndfbasis>>("/ats/services/INdfbasisService?wsdl", "INdfbasisService", "select", MsgHelper.Serializer<Condition>(condition));
            return WebServicesHelper.CheckResult(result.Header, false) ? result.Body : null;
        }
    }
}
