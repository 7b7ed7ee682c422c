// Stand-in for the Ats XW customer relationship web service HrCustomerRelationshipDALServer
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.WebService.XW
{
    using System.Collections.Generic;
    using Ats.Foundation.Message;
    using Ats.Model.XW;
    using Ats.Pingo;
    using Ats.Server;
    using System.Linq;

    /// <summary>
    /// Stand-in for the small/micro-enterprise customer relationship service: customer groups (table Atsgroup),
    /// customers (Customer), role links (Custrolelink) and extensions (HrCustomerExtend), all by Shortname (links by Cust).
    /// </summary>
    public static partial class HrCustomerRelationshipDALServer
    {
        static AtsMsg<T> Ok<T>(T body) { return new AtsMsg<T> { Header = new Header("0000", "OK"), Body = body }; }
        static AtsMsg<T> Fail<T>(string m) { return new AtsMsg<T> { Header = new Header("9999", m) }; }

        /// <summary>The customers holding role args[0] (table Custrolelink).</summary>
        public static AtsMsg<List<Customer>> selectBelongManage(string[] args)
        {
            var names = new HashSet<string>(Store.Instance.RowsOf("Custrolelink", PingoFeed.Where("Custrole", PingoFeed.Arg(args, 0) ?? "")).Select(r => PingoFeed.Text(r, "Cust")));
            return Ok(Store.Instance.Select<Customer>("Customer", null).Where(c => names.Contains(c.Shortname)).ToList());
        }

        static void Each<T>(List<T> list, System.Action<string, T, Condition> act, string table, string key) where T : new()
        {
            if (list == null) return;
            foreach (var po in list)
            {
                var p = Store.Prop(typeof(T), key);
                act(table, po, new Condition().AndCondition(key, p == null ? null : p.GetValue(po, null)));
            }
        }

        static AtsMsg<HrCustomerRelationship> Apply(List<Atsgroup> groups, List<Customer> customers, List<Custrolelink> links, List<HrCustomerExtend> extends, int what)
        {
            try
            {
                var s = Store.Instance;
                if (what == 0 && customers != null)
                    foreach (var c in customers.Where(c => string.IsNullOrEmpty(c.AuditId))) c.AuditId = System.Guid.NewGuid().ToString("N");
                Each(groups, (t, po, c) => Do(s, t, po, c, what), "Atsgroup", "Shortname");
                Each(customers, (t, po, c) => Do(s, t, po, c, what), "Customer", "Shortname");
                Each(extends, (t, po, c) => Do(s, t, po, c, what), "HrCustomerExtend", "Shortname");
                Each(links, (t, po, c) => { c.AndCondition("Custrole", po.Custrole); Do(s, t, po, c, what); }, "Custrolelink", "Cust");
                return Ok(new HrCustomerRelationship());
            }
            catch (System.Exception ex) { return Fail<HrCustomerRelationship>(ex.Message); }
        }

        static void Do<T>(Store s, string table, T po, Condition c, int what) where T : new()
        {
            if (what == 0) s.Insert(table, po);
            else if (what == 1) { if (s.Update(table, po, c) == 0) s.Insert(table, po); }
            else s.Delete(table, c, typeof(T));
        }

        public static AtsMsg<HrCustomerRelationship> demergeInsert(List<Atsgroup> g, List<Customer> c, List<Custrolelink> l, List<HrCustomerExtend> e) { return Apply(g, c, l, e, 0); }
        public static AtsMsg<HrCustomerRelationship> demergeUpdate(List<Atsgroup> g, List<Customer> c, List<Custrolelink> l, List<HrCustomerExtend> e) { return Apply(g, c, l, e, 1); }
        public static AtsMsg<HrCustomerRelationship> demergeDelete(List<Atsgroup> g, List<Customer> c, List<Custrolelink> l, List<HrCustomerExtend> e) { return Apply(g, c, l, e, 2); }

        /// <summary>Stores the customer's group (its new Parentshortname) and the customer (its new Branchname) as given.</summary>
        public static AtsMsg<HrCustomerRelationship> changeManage(Atsgroup group, Customer customer)
        {
            if (group == null || customer == null) return Fail<HrCustomerRelationship>("No group or customer given");
            return Apply(new List<Atsgroup> { group }, new List<Customer> { customer }, null, null, 1);
        }
    }
}
