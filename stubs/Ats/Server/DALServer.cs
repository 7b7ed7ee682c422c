// Stand-in for the Ats data server: the generic I...DALServer implementation on the in-memory Store
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    /// <summary>
    /// Works on the table Condition.TableName names, else typeof(T).Name. Replies carry Header.Code
    /// "0000" on success, another code and a message on failure. Custom servers derive from it and use
    /// the protected helpers on any table.
    /// </summary>
    public partial class DALServer<T> : IDALServer<T> where T : class, new()
    {
        public const string SuccessCode = "0000";
        public const string ErrorCode = "9999";
        public const string NotFoundCode = "0001";

        /// <summary>The store all servers share.</summary>
        protected Store Store { get { return Store.Instance; } }

        /// <summary>The table a condition addresses for T.</summary>
        protected string TableOf(Condition condition) { return Store.TableOf(typeof(T), condition); }

        public virtual AtsMsg<T> Insert(T po)
        {
            return Run(() => Ok(Store.Insert(TableOf(null), po), "1 row inserted"));
        }

        public virtual AtsMsg<T> Update(T po, Condition condition)
        {
            return Run(() =>
            {
                int n = Store.Update(TableOf(condition), po, condition);
                return Ok(Store.Copy(po), n + " row(s) updated");
            });
        }

        public virtual AtsMsg<T> Delete(Condition condition)
        {
            return Run(() => Ok<T>(null, Store.Delete(TableOf(condition), condition, typeof(T)) + " row(s) deleted"));
        }

        public virtual AtsMsg<List<T>> Select(Condition condition)
        {
            return Run(() => { var l = Store.Select<T>(TableOf(condition), condition); return Ok(l, l.Count + " row(s)"); });
        }

        public virtual AtsMsg<List<T>> SelectPage(Condition condition)
        {
            return Run(() => { var l = Store.SelectPage<T>(TableOf(condition), condition); return Ok(l, l.Count + " row(s)"); });
        }

        public virtual AtsMsg<Dictionary<string, int>> SelectCount(Condition condition)
        {
            return Run(() =>
            {
                int n = Store.Count(TableOf(condition), condition, typeof(T));
                return Ok(new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase) { { "Counts", n } }, n + " row(s)");
            });
        }

        public virtual AtsMsg<List<T>> UpdateBatch(List<T> list, Condition condition)
        {
            return Run(() => { var l = Store.UpdateBatch(TableOf(condition), list, condition); return Ok(l, l.Count + " row(s) saved"); });
        }

        public virtual AtsMsg<List<T>> DeleteBatch(List<T> list)
        {
            return Run(() => Ok(new List<T>(list ?? new List<T>()), Store.DeleteBatch(TableOf(null), list) + " row(s) deleted"));
        }

        // ---------- helpers for custom servers ----------

        /// <summary>A success reply.</summary>
        protected static AtsMsg<TBody> Ok<TBody>(TBody body, string message = "OK")
        {
            return new AtsMsg<TBody>(SuccessCode, message, body);
        }

        /// <summary>A failure reply with a code and message.</summary>
        protected static AtsMsg<TBody> Fail<TBody>(string message, string code = ErrorCode, TBody body = default(TBody))
        {
            return new AtsMsg<TBody>(code, message, body);
        }

        /// <summary>Runs a request; an exception becomes a failure reply carrying its message.</summary>
        protected static AtsMsg<TBody> Run<TBody>(Func<AtsMsg<TBody>> work)
        {
            try { return work(); }
            catch (Exception ex) { return Fail<TBody>(ex.Message); }
        }

        /// <summary>Rows of any type from its table (or the condition's).</summary>
        protected List<X> SelectOf<X>(Condition condition) where X : new() { return Store.Select<X>(condition); }

        /// <summary>Publishes a text on the in-process bus as field 3 of a MessageRecord, as the server's pushes carry it.</summary>
        protected static void Publish(string topic, string content)
        {
            com.adaptiveMQ2.LocalBus.Publish(topic, content);
        }

        /// <summary>Publishes a feed message as a server push: header Source "MQ" (and Action when given), its XML as field 3.</summary>
        protected static void Publish(string topic, Ats.Message.ATSFeedMessage msg, string action = null)
        {
            msg.SetHeaderField("Source", "MQ");
            if (action != null) msg.SetHeaderField("Action", action);
            if (msg.GetHeaderField("Code") == null) msg.SetHeaderField("Code", SuccessCode);
            Publish(topic, msg.ToXML());
        }
    }
}
