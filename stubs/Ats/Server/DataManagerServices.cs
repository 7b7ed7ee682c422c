// Stand-in for the Ats server services the data manager relies on: the ATS user list web service, the holiday table's id sequence
using System.Linq;
using Ats.Foundation.Message;
using Ats.Model;
using Ats.Model.DataManager.StaticData;

namespace Ats.Server
{
    public static partial class DataManagerServices
    {
        /// <summary>Runs when Ats loads: the web services are served.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start()
        {
            ServersHelper.Register("IUserManagementService", "selectAtsUser", a => Store.Instance.Select<ATSUser>("ATSUser", null));
        }
    }

    /// <summary>A holiday inserted without a CalenderId gets the next number, as the server's sequence gives it.</summary>
    public partial class YmCalenderDALServer
    {
        public override AtsMsg<YmCalender> Insert(YmCalender po)
        {
            return Run(() =>
            {
                lock (Store.SyncRoot)
                {
                    YmCalender row = Store.Copy(po);
                    if (string.IsNullOrEmpty(row.CalenderId))
                    {
                        long id;
                        row.CalenderId = (Store.Select<YmCalender>(TableOf(null), null).Select(c => long.TryParse(c.CalenderId, out id) ? id : 0).DefaultIfEmpty(0).Max() + 1).ToString();
                    }
                    return Ok(Store.Insert(TableOf(null), row), "1 row inserted");
                }
            });
        }
    }
}
