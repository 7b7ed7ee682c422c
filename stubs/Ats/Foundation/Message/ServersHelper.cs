// Stand-in for the Ats web-service call helper: serves "/ats/services/IXxxService" calls in process on the Store
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ats.Message;
using Ats.Pingo;
using Ats.Server;
using Newtonsoft.Json.Linq;

namespace Ats.Foundation.Message
{
    using Condition = Ats.Foundation.Condition.Condition;

    /// <summary>
    /// A call names a service ("IXxxService") and a method with serialised (MsgHelper) arguments. The
    /// generic methods select/selectPage/selectCount(condition), insert(po), update(po, condition),
    /// delete(condition), insertBatch/deleteBatch(list), updateBatch(list, condition) work on table Xxx
    /// (or the condition's table). Other methods are served by handlers registered with Register.
    /// </summary>
    public static partial class ServersHelper
    {
        static readonly Dictionary<string, Func<string[], object>> handlers = new Dictionary<string, Func<string[], object>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Serves service.method with a handler returning the body, an AtsMsg or an ATSFeedMessage.</summary>
        public static void Register(string service, string method, Func<string[], object> handler)
        {
            lock (handlers) handlers[service + "." + method] = handler;
        }

        public static AtsMsg<T> GetResultMSG<T>(string url, string service, string method, params string[] args)
        {
            return GetResultMSG<T>(url, service, method, false, args);
        }

        public static AtsMsg<T> GetResultMSG<T>(string url, string service, string method, bool flag, params string[] args)
        {
            try
            {
                object r = Call(service, method, args, typeof(T));
                if (r is AtsMsg<T>) return (AtsMsg<T>)r;
                return new AtsMsg<T>("0000", "OK", ConvertBody<T>(r));
            }
            catch (Exception ex)
            {
                return new AtsMsg<T>("9999", ex.Message, default(T));
            }
        }

        /// <summary>The call with its wait flags and timeout (served at once in process).</summary>
        public static AtsMsg<T> GetResultMSG<T>(string url, string service, string method, bool flag, bool wait, int timeout, params string[] args)
        {
            return GetResultMSG<T>(url, service, method, flag, args);
        }

        public static ATSFeedMessage GetResultAtsFeedMSG(string url, string service, string method, bool flag, params string[] args)
        {
            try
            {
                object r = Call(service, method, args, null);
                var m = r as ATSFeedMessage;
                if (m != null) return m;
                return ATSFeedMessage.FromObjects(r as IEnumerable ?? new[] { r });
            }
            catch (Exception ex)
            {
                return new ATSFeedMessage("9999", ex.Message);
            }
        }

        static object Call(string service, string method, string[] args, Type bodyType)
        {
            args = args ?? new string[0];
            Func<string[], object> h;
            lock (handlers) handlers.TryGetValue(service + "." + method, out h);
            if (h != null) return h(args);
            if (bodyType == null) throw new InvalidOperationException("No service " + service + "." + method);
            var list = bodyType.IsGenericType && bodyType.GetGenericTypeDefinition() == typeof(List<>);
            var e = list ? bodyType.GetGenericArguments()[0] : bodyType;
            var m = typeof(ServersHelper).GetMethod("Generic", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).MakeGenericMethod(e);
            try { return m.Invoke(null, new object[] { service, method, args, list }); }
            catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }

        static object Generic<E>(string service, string method, string[] args, bool list) where E : new()
        {
            string table = service ?? typeof(E).Name;
            if (table.StartsWith("I")) table = table.Substring(1);
            while (table.EndsWith("Service")) table = table.Substring(0, table.Length - 7);
            Func<int, Condition> cond = i =>
            {
                var c = args.Length > i ? MsgHelper.Deserialize<Condition>(args[i]) : null;
                if (c != null) foreach (var ci in c.ConditionInfos) ci.FieldValue = Plain(ci.FieldValue);
                return c;
            };
            Func<Condition, string> tab = c => c != null && !string.IsNullOrEmpty(c.TableName) ? c.TableName : table;
            var store = Store.Instance;
            switch (method.ToLowerInvariant())
            {
                case "select": { var c = cond(0); return store.Select<E>(tab(c), c); }
                case "selectpage": { var c = cond(0); return store.SelectPage<E>(tab(c), c); }
                case "selectcount": { var c = cond(0); return new Dictionary<string, int> { { "Counts", store.Count(tab(c), c, typeof(E)) } }; }
                case "insert": return store.Insert(table, MsgHelper.Deserialize<E>(args[0]));
                case "update": { var c = cond(1); var po = MsgHelper.Deserialize<E>(args[0]); store.Update(tab(c), po, c); return po; }
                case "delete": { var c = cond(0); store.Delete(tab(c), c, typeof(E)); return list ? (object)new List<E>() : default(E); }
                case "insertbatch": return MsgHelper.Deserialize<List<E>>(args[0]).Select(p => store.Insert(table, p)).ToList();
                case "updatebatch": { var c = cond(1); return store.UpdateBatch(tab(c), MsgHelper.Deserialize<List<E>>(args[0]), c); }
                case "deletebatch": { var l = MsgHelper.Deserialize<List<E>>(args[0]); store.DeleteBatch(table, l); return l; }
            }
            throw new InvalidOperationException("No service " + service + "." + method);
        }

        /// <summary>JSON tokens back to plain values (arrays to lists).</summary>
        static object Plain(object v)
        {
            var a = v as JArray;
            if (a != null) return a.Select(x => Plain(x)).ToList();
            var j = v as JValue;
            return j != null ? j.Value : v;
        }

        /// <summary>
        /// A handler's body as T: itself when it is one; store rows (or a feed message) as T's items with their
        /// fields matched to properties ignoring case and underscores; anything else through JSON.
        /// </summary>
        public static T ConvertBody<T>(object body)
        {
            if (body == null || body is T) return (T)body;
            var rows = body as IEnumerable<Dictionary<string, object>>;
            var feed = body as ATSFeedMessage ?? (rows != null ? PingoFeed.Message("Row", rows) : null);
            if (feed == null) return MsgHelper.Deserialize<T>(MsgHelper.Serializer(body));
            Type t = typeof(T);
            bool list = t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
            var item = list ? t.GetGenericArguments()[0] : t;
            var m = typeof(ATSFeedMessage).GetMethod(list ? "ToObjects" : "ToObject", Type.EmptyTypes).MakeGenericMethod(item);
            object r = m.Invoke(feed, null);
            if (!list) return (T)r;
            var l = (System.Collections.IList)Activator.CreateInstance(t);
            foreach (var o in (System.Collections.IEnumerable)r) l.Add(o);
            return (T)l;
        }
    }
}
