// Stand-in for the Ats bilateral order servers: order topic subscriptions, quote status requests and the RFQ orders between takers and dealers
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Ats.DAL.Interface.BilateralOrderSvr;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.DalreTor;
using Ats.Model.MO.Message;
using Ats.Model.YG;
using com.adaptiveMQ2.message;

namespace Ats.DAL.Interface.BilateralOrderSvr
{
    public partial interface IBilateralOrderSvrDALServer
    {
        /// <summary>An order (any product's inquiry or limit order) sent to the server; the reply's body is the order as the server took it.</summary>
        AtsMsg<object> SendOrder(object order);
    }
}

namespace Ats.Server
{
    /// <summary>
    /// Holds the order topics a client subscribed (unsubscribing with no topic drops them all); a quote
    /// status request is kept as the QuoteStatusReport row of its QuoteReqID and answered with it.
    /// SendOrder does the server's part of an RFQ on a copy of the order (as it would arrive over the wire) and
    /// pushes that copy, as field 0 of a MessageRecord, on every subscribed order topic (takers and dealers alike):
    /// Submit/New gives the request its Gid and trade date and hands it to the dealers; Pickup, Price (holding QuoteSeconds unless
    /// it says how long), Hold and the others pass between the sides; Reject, Withdraw and Close end it; Accept or Complete
    /// completes the deal (Action Complete, ExecInst 36; SubmitInput, a deal entered by the dealer, is given its Gid when it has none and
    /// completed at once), storing it as a YgPositiondetailView and an FXDealLog row
    /// built from the order by field name (a stored limit order it deals, its YgLimitorderView rows by Execid = Gid,
    /// get ExecInst 36 and the deal's price); Cancelled ends a stored limit order (its YgLimitorderView rows get
    /// ExecInst 40). A deal on a held forward, NDF or swap (its father) is followed on the same topics by the father as it now stands
    /// (ExecInst M, its remaining amounts lowered). An action on a request that has ended is refused with "0107|No MemDealObject".
    /// </summary>
    public partial class BilateralOrderSvrDALServer : DALServer<QuoteStatusReport>, IBilateralOrderSvrDALServer
    {
        /// <summary>The field of the pushed MessageRecord that carries the order.</summary>
        public const int OrderField = 0;

        /// <summary>How long a dealer's price holds when the dealer gives no time (seconds).</summary>
        public const int QuoteSeconds = 30;

        readonly HashSet<string> topics = new HashSet<string>();
        /// <summary>The requests still open (by Gid): not yet rejected, withdrawn, closed or dealt.</summary>
        readonly HashSet<string> open = new HashSet<string>();
        static long sequence;

        /// <summary>The topics subscribed so far.</summary>
        public string[] Topics { get { lock (topics) return topics.ToArray(); } }

        public void SubScribeBilateralOrderSvr(string[] topics)
        {
            lock (this.topics) foreach (var t in topics ?? new string[0]) this.topics.Add(t);
        }

        public void UnSubScribeBilateralOrderSvr(string[] topics)
        {
            lock (this.topics)
            {
                if (topics == null || topics.Length == 0) this.topics.Clear();
                else foreach (var t in topics) this.topics.Remove(t);
            }
        }

        public AtsMsg<QuoteStatusReport> commonReq(QuoteStatusReport req)
        {
            return Run(() =>
            {
                if (req == null || string.IsNullOrEmpty(req.QuoteReqID)) return Fail<QuoteStatusReport>("QuoteReqID is empty");
                var c = new Condition { TableName = "QuoteStatusReport" };
                c.AndCondition("QuoteReqID", req.QuoteReqID, ConditionOperator.Equal);
                lock (Store.SyncRoot)
                {
                    if (Store.Update("QuoteStatusReport", req, c) == 0) Store.Insert("QuoteStatusReport", req);
                    return Ok(Store.Select<QuoteStatusReport>("QuoteStatusReport", c).First());
                }
            });
        }

        public AtsMsg<object> SendOrder(object order)
        {
            return Run(() =>
            {
                if (order == null) return Fail<object>("no order");
                object o = Copy(order);
                string action = Convert.ToString(Get(o, "Action"));
                string gid = Get(o, "Gid") as string;
                DateTime now = DateTime.Now;
                object father = null;
                lock (open)
                {
                    switch (action)
                    {
                        case "Submit":
                        case "New":
                            if (string.IsNullOrEmpty(gid))
                            {
                                gid = now.ToString("yyyyMMddHHmmss") + (System.Threading.Interlocked.Increment(ref sequence) % 100000).ToString("00000");
                                Set(o, "Gid", gid);
                            }
                            Set(o, "TradeDate", now.ToString("yyyyMMdd"));
                            Set(o, "TransactTime", TransactTime(o, now));
                            open.Add(gid);
                            break;
                        case "SubmitInput":
                            // a deal the dealer enters (deal input, forced hedge) is dealt as it is sent; a forced hedge on a request that has ended (dealt already) is refused, as an Accept is
                            if (!string.IsNullOrEmpty(gid) && !open.Contains(gid)) return Fail<object>("0107|No MemDealObject");
                            if (string.IsNullOrEmpty(gid))
                            {
                                gid = now.ToString("yyyyMMddHHmmss") + (System.Threading.Interlocked.Increment(ref sequence) % 100000).ToString("00000");
                                Set(o, "Gid", gid);
                            }
                            Set(o, "Action", "Complete");
                            Set(o, "ExecInst", "36");
                            Set(o, "TradeDate", now.ToString("yyyyMMdd"));
                            Set(o, "TradeTime", now.ToString("HH:mm:ss"));
                            Set(o, "TransactTime", now.ToString("HH:mm:ss"));
                            father = StoreDeal(o, now);
                            open.Remove(gid);
                            break;
                        case "Cancelled":
                            CancelLimitOrder(o, gid, now);
                            break;
                        case "Pickup":
                        case "Price":
                        case "Hold":
                        case "Confirm":
                        case "Accept":
                        case "Complete":
                        case "Reject":
                        case "Withdraw":
                        case "Close":
                            if (string.IsNullOrEmpty(gid) || !open.Contains(gid)) return Fail<object>("0107|No MemDealObject");
                            if (action == "Accept" || action == "Complete")
                            {
                                Set(o, "Action", "Complete");
                                Set(o, "ExecInst", "36");
                                Set(o, "TradeDate", now.ToString("yyyyMMdd"));
                                Set(o, "TradeTime", now.ToString("HH:mm:ss"));
                                Set(o, "TransactTime", TransactTime(o, now));
                                father = StoreDeal(o, now);
                                open.Remove(gid);
                            }
                            else if (action == "Reject" || action == "Withdraw" || action == "Close")
                            {
                                open.Remove(gid);
                            }
                            else if (action == "Price" && Convert.ToInt32(Get(o, "TimeOut")) <= 0)
                            {
                                // a price holds for the taker 30 seconds (the ticket's countdown)
                                Set(o, "TimeOut", QuoteSeconds);
                            }
                            break;
                    }
                }
                Set(o, "UpdateTime", now.ToString("HH:mm:ss"));
                Push(o);
                // the father deal as it now stands follows the deal on it, as an update (ExecInst M) of the deal of its Gid
                if (father != null) Push(father);
                return Ok(o, action);
            });
        }

        /// <summary>An option order's (SecurityType OPT...) transact time is yyyyMMddHHmmssfff, as its maker panels read it; the others' HH:mm:ss.</summary>
        static string TransactTime(object order, DateTime now)
        {
            return Convert.ToString(Get(order, "SecurityType")).StartsWith("OPT") ? now.ToString("yyyyMMddHHmmssfff") : now.ToString("HH:mm:ss");
        }

        /// <summary>Pushes an order on every subscribed order topic.</summary>
        void Push(object order)
        {
            foreach (string topic in Topics)
            {
                var body = new MessageRecord();
                body.set(OrderField, Copy(order));
                com.adaptiveMQ2.LocalBus.Publish(new com.adaptiveMQ2.message.Message(topic, body));
            }
        }

        /// <summary>A limit order's cancel: its stored rows (by Execid = Gid) and the order get ExecInst 40.</summary>
        void CancelLimitOrder(object order, string gid, DateTime now)
        {
            if (string.IsNullOrEmpty(gid)) throw new InvalidOperationException("0107|No MemDealObject");
            var c = new Condition { TableName = "YgLimitorderView" };
            c.AndCondition("Execid", gid, ConditionOperator.Equal);
            lock (Store.SyncRoot)
            {
                var rows = Store.Select<YgLimitorderView>("YgLimitorderView", c);
                if (rows.Count == 0) throw new InvalidOperationException("0107|No MemDealObject");
                foreach (var row in rows)
                {
                    Set(row, "Execinst", "40");
                    Set(row, "Lastmodifydate", now.ToString("yyyyMMdd HH:mm:ss"));
                    Store.Update("YgLimitorderView", row, c);
                }
            }
            Set(order, "ExecInst", "40");
            Set(order, "LastModifyDate", now.ToString("yyyyMMdd HH:mm:ss"));
        }

        /// <summary>
        /// The completed deal as the position (YgPositiondetailView) and deal-log (FXDealLog) rows: each field is taken by
        /// name, ignoring case and underscores, from the deal the order converts to (ConvertTo), the order, then its first
        /// side (NoSides[0]); a few fields have the order's other names (Execid: Gid, Currency: the currency LastQty is in (an option's notional, LastQtyCurrency), Lastqty: OrderQty/Amount1, Settldate: an option's DeliveryDate, Settleccy: FixingCCY ...).
        /// A deal on a forward, NDF or swap father deal returns the father as it now stands (FatherOrder), to be pushed after the deal; else null.
        /// </summary>
        object StoreDeal(object order, DateTime now)
        {
            MethodInfo convert = order.GetType().GetMethod("ConvertTo", Type.EmptyTypes);
            object deal = convert == null ? null : convert.Invoke(order, null);
            IList sides = Get(order, "NoSides") as IList;
            object[] sources = new[] { deal, order, sides != null && sides.Count > 0 ? sides[0] : null }.Where(s => s != null).Distinct().ToArray();

            var view = Row<YgPositiondetailView>(sources);
            view.Execinst = "36";
            view.Tradedate = now.ToString("yyyyMMdd");
            view.Tradetime = now.ToString("HH:mm:ss");
            view.Transacttime = now.ToString("yyyyMMdd-HH:mm:ss");
            Store.Insert("YgPositiondetailView", view);
            // a limit order dealt through an inquiry on it ends as dealt, at the deal's price
            if (!string.IsNullOrEmpty(view.Execid)) Store.UpdateRows("YgLimitorderView", new Dictionary<string, object> { { "Execinst", "36" }, { "Lastpx", view.Lastpx }, { "Lastmodifydate", now.ToString("yyyyMMdd HH:mm:ss") } }, new Condition().AndCondition("Execid", view.Execid));
            // a forward or NDF deal also has its row in the forward deals, which its hedges read as their father
            if (view.Securitytype == "FXFWD" || view.Securitytype == "NDF") Store.Insert("YgDealFxfwd", Row<YgDealFxfwd>(sources));
            // a swap deal also has its row (with its far leg) in the swap deals, looked up by its deal number
            if (view.Securitytype == "FXSWAP") Store.Insert("YgDealFxswap", Row<YgDealFxswap>(sources));

            var log = Row<FXDealLog>(sources);
            log.EXECINST = "36";
            log.TRADEDATE = view.Tradedate;
            log.TRADETIME = view.Tradetime;
            log.TRANSACTTIME = now.ToString("yyyyMMddHHmmssfff");
            // an option's expiry (its side's MaturityMonthYear, yyyyMMdd) is the MATURITYDATE the deal log shows and reads back
            if (Convert.ToString(Get(order, "SecurityType")).StartsWith("OPT") && string.IsNullOrEmpty(log.MATURITYDATE)) log.MATURITYDATE = log.MATURITYMONTHYEAR;
            Store.Insert("FXDealLog", log);
            // an option's legs, each a row under the deal (Masterexecid), as the change-date maker panel reads them back
            foreach (object leg in (Get(order, "Legss") as IList) ?? new object[0])
                Store.Insert("DalretorDealFxoptionLegs", new Ats.Model.DalretorDealFxoptionLegs { Masterexecid = view.Execid, Legnum = Convert.ToString(Get(leg, "LegNum")), Maturitydate = Convert.ToString(Get(leg, "ExpireDate")), Premium = Convert.ToDecimal(Get(leg, "premium")), Strikevalue = Convert.ToDecimal(Get(leg, "StrikeValue")) });
            // a deal on a father deal (take-up, hedge, extension, stop) takes its amounts off the father's remaining amounts
            if (!string.IsNullOrEmpty(view.Fatherexecid))
            {
                YgPositiondetailView held = Remains<YgPositiondetailView>("YgPositiondetailView", view).FirstOrDefault();
                Remains<YgDealFxfwd>("YgDealFxfwd", view);
                Remains<FXDealLog>("FXDealLog", view);
                if (held != null && (held.Securitytype == "FXFWD" || held.Securitytype == "NDF" || held.Securitytype == "FXSWAP")) return FatherOrder(order, held);
            }
            return null;
        }

        /// <summary>
        /// The father deal as it now stands, as a new order of the deal's own kind (the kind of the order dealt on it, which the ticket
        /// built from the father) with one side, Action Complete and ExecInst M (an update of the deal of its Gid): each field of the
        /// order and of its side that the father's position row holds is taken from the row by name (ignoring case and underscores)
        /// or by the order's name in fatherNames; the amounts are the dealt currency's first (DealCCY 2: the row's counter amounts).
        /// </summary>
        static object FatherOrder(object order, YgPositiondetailView held)
        {
            object father = Activator.CreateInstance(order.GetType());
            object side = null;
            PropertyInfo sides = Store.Prop(order.GetType(), "NoSides");
            if (sides != null && sides.CanWrite && sides.PropertyType.IsGenericType)
            {
                IList list = (IList)Activator.CreateInstance(sides.PropertyType);
                list.Add(side = Activator.CreateInstance(sides.PropertyType.GetGenericArguments()[0]));
                sides.SetValue(father, list, null);
            }
            string dealCcy = held.Currency == Convert.ToString(held.Symbol).Split('/')[0] ? "1" : "2";
            foreach (object target in new[] { father, side }.Where(t => t != null))
            {
                foreach (var p in Store.Props(target.GetType()).Where(x => x.CanWrite))
                {
                    string key = Store.Key(p.Name);
                    string name;
                    if (!fatherNames.TryGetValue(key, out name)) name = p.Name;
                    if (dealCcy == "2" && counterNames.ContainsKey(Store.Key(name))) name = counterNames[Store.Key(name)];
                    object v = Get(held, name);
                    if (v == null) continue;
                    // a side is a number on the order (1: the client buying, "B")
                    if (key == "side" && p.PropertyType == typeof(int)) v = (string)v == "B" ? 1 : 2;
                    p.SetValue(target, Store.ConvertTo(v, p.PropertyType), null);
                }
                Set(target, "DealCCY", dealCcy);
            }
            Set(father, "Action", "Complete");
            Set(father, "ExecInst", "M");
            return father;
        }

        /// <summary>The position row's field of an order's field (by key) where the names differ.</summary>
        static readonly Dictionary<string, string> fatherNames = new Dictionary<string, string>
        {
            { "gid", "Execid" }, { "price", "Lastpx" },
            { "amount1", "Lastqty" }, { "amount2", "Calculatedccylastqty" }, { "nearamount1", "Lastqty" }, { "nearamount2", "Calculatedccylastqty" },
            { "faramount1", "Farlastqty" }, { "faramount2", "Farcalculatedccylastqty" }, { "remainlastqty", "Remaininglastqty" }, { "remaincallastqty", "Remainingcallastqty" },
            { "valuedate", "Settldate" }, { "valuedatetenor", "Maturitymonthyear" }, { "neardate", "Settldate" }, { "neardatetenor", "Maturitymonthyear" },
            { "fardate", "Farsettldate" }, { "fardatetenor", "Farmaturitymonthyear" },
            { "spotrate", "Lastspotrate" }, { "fwdpoint", "Lastforwardpoint" }, { "fwdpoint2", "Farlastforwardpoint" },
            // a swap's far price is the far all-in of its side
            { "bidprice", "Bidallin" }, { "askprice", "Askallin" }, { "bidprice2", "Farlastpx" }, { "askprice2", "Farlastpx" },
            { "bidspot", "Clientbid" }, { "askspot", "Clientask" }, { "bidvolumemargin", "Clientbidspread" }, { "askvolumemargin", "Clientaskspread" },
            { "bidforwardpoint", "Clientbidfwdpoints" }, { "askforwardpoint", "Clientaskfwdpoints" }, { "bidforwardpoint2", "Clientbidfwdpoints2" }, { "askforwardpoint2", "Clientaskfwdpoints2" },
            { "bidfwdspread", "Clientfwdbidspread" }, { "askfwdspread", "Clientfwdaskspread" }, { "bidfwdspread2", "Clientfwdbidspread2" }, { "askfwdspread2", "Clientfwdaskspread2" },
            { "mkbidspot", "Marketbid" }, { "mkaskspot", "Marketask" }, { "mkbidvolumemargin", "Marketbidspread" }, { "mkaskvolumemargin", "Marketaskspread" },
            { "mkbidforwardpoint", "Marketbidfwdpoints" }, { "mkaskforwardpoint", "Marketaskfwdpoints" }, { "mkbidforwardpoint2", "Marketbidfwdpoints2" }, { "mkaskforwardpoint2", "Marketaskfwdpoints2" },
            { "mkbidfwdspread", "Marketfwdbidspread" }, { "mkaskfwdspread", "Marketfwdaskspread" }, { "mkbidfwdspread2", "Marketfwdbidspread2" }, { "mkaskfwdspread2", "Marketfwdaskspread2" },
        };

        /// <summary>The row's amount in the other currency of each amount (a deal dealt in the counter currency).</summary>
        static readonly Dictionary<string, string> counterNames = new Dictionary<string, string>
        {
            { "lastqty", "Calculatedccylastqty" }, { "calculatedccylastqty", "Lastqty" }, { "farlastqty", "Farcalculatedccylastqty" }, { "farcalculatedccylastqty", "Farlastqty" },
            { "remaininglastqty", "Remainingcallastqty" }, { "remainingcallastqty", "Remaininglastqty" },
        };

        /// <summary>The amounts the child deals taken off the remaining amounts of the table's rows of its father (by ExecId): those rows as they now stand. A swap deals its far leg (a take-up or extension keeps the father's amount as its near leg), the others their LastQty and CalculatedCcyLastQty.</summary>
        List<T> Remains<T>(string table, YgPositiondetailView child) where T : new()
        {
            var c = new Condition { TableName = table };
            c.AndCondition("Execid", child.Fatherexecid, ConditionOperator.Equal);
            List<T> fathers = Store.Select<T>(table, c);
            foreach (T father in fathers)
            {
                Set(father, "Remaininglastqty", Convert.ToDecimal(Get(father, "Remaininglastqty")) - (child.Farlastqty ?? child.Lastqty ?? 0m));
                Set(father, "Remainingcallastqty", Convert.ToDecimal(Get(father, "Remainingcallastqty")) - (child.Farcalculatedccylastqty ?? child.Calculatedccylastqty ?? 0m));
                Store.Update(table, father, c);
            }
            return fathers;
        }

        static readonly Dictionary<string, string[]> otherNames = new Dictionary<string, string[]>
        {
            { "execid", new[] { "ExecID", "Gid" } },
            { "currency", new[] { "LastQtyCurrency", "Currency" } },
            { "side", new[] { "SideType", "Side" } },
            { "lastqty", new[] { "LastQty", "OrderQty", "Amount1", "NearAmount1" } },
            { "calculatedccylastqty", new[] { "CalculatedCcyLastQty", "OrderQty2", "Amount2", "NearAmount2" } },
            { "remaininglastqty", new[] { "LastQty", "OrderQty", "Amount1" } },
            { "remainingcallastqty", new[] { "CalculatedCcyLastQty", "OrderQty2", "Amount2" } },
            { "lastpx", new[] { "LastPx", "Price" } },
            { "settldate", new[] { "SettlDate", "ValueDate", "NearDate", "DeliveryDate", "EndDate" } },
            { "maturitydate", new[] { "MaturityDate", "EndDate" } },
            { "maturitymonthyear", new[] { "MaturityMonthYear", "ValueDateTenor", "NearDateTenor" } },
            { "settleccy", new[] { "Settleccy", "FixingCCY" } },
            // the client's and the market's rates the deal was dealt at, as the deal events on a held deal read them back
            { "clientbid", new[] { "BidSpot" } }, { "clientask", new[] { "AskSpot" } }, { "clientbidspread", new[] { "BidVolumeMargin" } }, { "clientaskspread", new[] { "AskVolumeMargin" } },
            { "clientbidfwdpoints", new[] { "BidForwardPoint" } }, { "clientaskfwdpoints", new[] { "AskForwardPoint" } }, { "clientbidfwdpoints2", new[] { "BidForwardPoint2" } }, { "clientaskfwdpoints2", new[] { "AskForwardPoint2" } },
            { "clientfwdbidspread", new[] { "BidFwdSpread" } }, { "clientfwdaskspread", new[] { "AskFwdSpread" } }, { "clientfwdbidspread2", new[] { "BidFwdSpread2" } }, { "clientfwdaskspread2", new[] { "AskFwdSpread2" } },
            { "marketbid", new[] { "MKBidSpot" } }, { "marketask", new[] { "MKAskSpot" } }, { "marketbidfwdpoints2", new[] { "MKBidForwardPoint2" } }, { "marketaskfwdpoints2", new[] { "MKAskForwardPoint2" } },
            { "marketbidfwdpoints", new[] { "MKBidForwardPoint" } }, { "marketaskfwdpoints", new[] { "MKAskForwardPoint" } },
        };

        static T Row<T>(object[] sources) where T : new()
        {
            var row = new T();
            foreach (var p in Store.Props(typeof(T)).Where(x => x.CanWrite))
            {
                string key = Store.Key(p.Name);
                string[] names;
                if (!otherNames.TryGetValue(key, out names)) names = new[] { p.Name };
                foreach (object source in sources)
                {
                    // a 0 is passed over for the next source, but for a client's or market's rate (a spot leg's 0 points)
                    object v = names.Select(n => Store.Prop(source.GetType(), n)).Where(sp => sp != null && sp.CanRead)
                        .Select(sp => sp.GetValue(source, null)).FirstOrDefault(x => x != null && !(x is string && (string)x == "") && (!IsZero(x) || key.StartsWith("client") || key.StartsWith("market")));
                    if (v == null) continue;
                    // a side given as a number: 1 is the client buying ("B"), else selling ("A")
                    if (key == "side" && p.PropertyType == typeof(string) && v is int) v = (int)v == 1 ? "B" : "A";
                    try
                    {
                        p.SetValue(row, Store.ConvertTo(v, p.PropertyType), null);
                        break;
                    }
                    catch (Exception) { }
                }
            }
            return row;
        }

        static bool IsZero(object v)
        {
            return (v is decimal && (decimal)v == 0m) || (v is int && (int)v == 0);
        }

        /// <summary>A deep copy of a serializable order (as the wire would carry it); an order that isn't serializable is passed as it is.</summary>
        static object Copy(object order)
        {
            if (order == null || !order.GetType().IsSerializable) return order;
            try
            {
                using (var ms = new MemoryStream())
                {
                    var f = new BinaryFormatter();
                    f.Serialize(ms, order);
                    ms.Position = 0;
                    return f.Deserialize(ms);
                }
            }
            catch (Exception)
            {
                return order;
            }
        }

        static object Get(object o, string name)
        {
            PropertyInfo p = o == null ? null : Store.Prop(o.GetType(), name);
            return p == null || !p.CanRead ? null : p.GetValue(o, null);
        }

        static void Set(object o, string name, object value)
        {
            PropertyInfo p = o == null ? null : Store.Prop(o.GetType(), name);
            if (p != null && p.CanWrite) p.SetValue(o, Store.ConvertTo(value, p.PropertyType), null);
        }
    }
}
