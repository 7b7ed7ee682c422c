// Stand-in for the Ats XW customer extension web service HrCustomerExtendDALServer
namespace Ats.DAL.WebService.XW
{
    using System.Collections.Generic;
    using Ats.Foundation.Message;
    using Ats.Model.XW;
    using Ats.Pingo;
    using Ats.Server;
    using System.Linq;

    /// <summary>Stand-in for the customer extension service: the members of a customer group with their names and roles.</summary>
    public static partial class HrCustomerExtendDALServer
    {
        /// <summary>
        /// The companies of customer args[0] at location args[1] (HrCustomerExtend rows whose ParentShortname is the customer), with
        /// their group, Customer, role and extension fields, and Bname the name of the branch their group belongs to.
        /// </summary>
        public static AtsMsg<List<CustPlus>> selectCustPlus(string[] args)
        {
            var s = Store.Instance;
            var list = new List<CustPlus>();
            foreach (var e in s.RowsOf("HrCustomerExtend", PingoFeed.Where("ParentShortname", PingoFeed.Arg(args, 0) ?? "")))
            {
                string sn = PingoFeed.Text(e, "Shortname");
                var row = new Dictionary<string, object>();
                foreach (var t in new[] { "Atsgroup", "Customer" })
                    foreach (var kv in s.RowsOf(t, PingoFeed.Where("Shortname", sn, "Location", PingoFeed.Arg(args, 1))).SelectMany(r => r)) row[kv.Key] = kv.Value;
                if (!row.ContainsKey("location")) continue;
                var branch = s.RowsOf("Customer", PingoFeed.Where("Shortname", PingoFeed.Text(row, "Parentshortname"))).FirstOrDefault();
                if (branch != null) row["bname"] = PingoFeed.Text(branch, "Name");
                foreach (var kv in e) row[kv.Key] = kv.Value;
                var link = s.RowsOf("Custrolelink", PingoFeed.Where("Cust", sn)).FirstOrDefault();
                if (link != null) row["custrole"] = PingoFeed.Text(link, "Custrole");
                var po = new CustPlus();
                foreach (var p in Store.Props(typeof(CustPlus)))
                    if (row.TryGetValue(Store.Key(p.Name), out object v) && p.CanWrite) p.SetValue(po, Store.ConvertTo(v, p.PropertyType), null);
                list.Add(po);
            }
            return new AtsMsg<List<CustPlus>> { Header = new Header("0000", "OK"), Body = list };
        }
    }
}
