// Stand-in for the Ats position-detail server: a deal's confirmation document and reading it
using System.IO;
using System.Linq;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Message;
using Ats.Model.YG;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    /// <summary>
    /// A deal's confirmation document is the file confirm/&lt;Execid&gt;.pdf beside the starting rows;
    /// selectPFD answers its path for the deal the condition picks, readFile its bytes.
    /// </summary>
    public partial class YgPositiondetailViewDALServer : DALServer<YgPositiondetailView>, IYgPositiondetailViewDALServer
    {
        public AtsMsg<string> selectPFD(Condition condition)
        {
            return Run(() =>
            {
                var deal = Store.Select<YgPositiondetailView>(TableOf(condition), condition).FirstOrDefault();
                if (deal == null) return Fail<string>("成交不存在", NotFoundCode);
                string path = Path.Combine(Path.Combine(Path.GetDirectoryName(Store.DataFile), "confirm"), deal.Execid + ".pdf");
                if (!File.Exists(path)) return Fail<string>("成交确认书不存在", NotFoundCode);
                return Ok(path);
            });
        }

        /// <summary>The bytes of the first of the files that exists (null when none does).</summary>
        public byte[] readFile(string[] urls)
        {
            var path = (urls ?? new string[0]).FirstOrDefault(u => !string.IsNullOrEmpty(u) && File.Exists(u));
            return path == null ? null : File.ReadAllBytes(path);
        }
    }
}
