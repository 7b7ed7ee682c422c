// Stand-in for the Ats login special-settings service: saving a list of settings
using System.Collections.Generic;
using Ats.DAL.Interface.Validation;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.YM;

namespace Ats.Server
{
    public partial class YmLoginSpeSetDALServer : DALServer<YmLoginSpeSet>, IYmLoginSpeSetDALServer
    {
        /// <summary>Saves each setting: updates the stored row with its key, or adds it.</summary>
        public AtsMsg<List<YmLoginSpeSet>> UpdateList(List<YmLoginSpeSet> list, Condition condition)
        {
            return Run(() =>
            {
                string table = TableOf(condition);
                var saved = new List<YmLoginSpeSet>();
                lock (Store.SyncRoot)
                {
                    foreach (var po in list ?? new List<YmLoginSpeSet>())
                    {
                        if (Store.Update(table, po, new Condition { TableName = table }) == 0) saved.Add(Store.Insert(table, po));
                        else saved.Add(po);
                    }
                }
                return Ok(saved, saved.Count + " row(s) saved");
            });
        }
    }
}
