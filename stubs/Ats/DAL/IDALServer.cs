// Stand-in for the Ats generic data-access interface every I...DALServer extends
using System.Collections.Generic;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface
{
    public partial interface IDALServer<T>
    {
        AtsMsg<T> Insert(T po);
        AtsMsg<T> Update(T po, Condition condition);
        AtsMsg<T> Delete(Condition condition);
        AtsMsg<List<T>> Select(Condition condition);
        AtsMsg<List<T>> SelectPage(Condition condition);
        /// <summary>Body["Counts"] = number of rows matching.</summary>
        AtsMsg<Dictionary<string, int>> SelectCount(Condition condition);
        /// <summary>Replaces the rows matching condition by list.</summary>
        AtsMsg<List<T>> UpdateBatch(List<T> list, Condition condition);
        /// <summary>Deletes the rows equal to the given ones (all non-null public properties equal).</summary>
        AtsMsg<List<T>> DeleteBatch(List<T> list);
    }
}
