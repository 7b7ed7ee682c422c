// Stand-in for the Ats settlement server (SettlementSvr): runs a settlement batch's tasks on the store and pushes their progress on "YM.S.*"
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Ats.DAL.Interface.SettlementSvr;
using Ats.Foundation.Message;
using Ats.Model.Settlement;
using Ats.Model.YG;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    /// <summary>
    /// OpenStl starts a batch (YM_STL_BATCH, status R) for the trade date and runs the tasks of
    /// YM_STL_BATCH_TASK in TASK_SEQ order on a worker thread, recording each in YM_STL_TASK_CONTROL
    /// (E running, S done, F failed, I ignored). A failed task waits for Operation: flag 1 runs it again
    /// (if its Retry is Y), flag 2 ignores it (if its Ignore is Y). The batch ends S, or E when a task
    /// was ignored. Every change is published as a StlTaskControl (XML, field 3) on YM.S.BATCH,
    /// YM.S.TASK or YM.S.MSG; while a channel is subscribed, the pushes received on it are raised as
    /// StlTaskChanage.
    /// Tasks by TaskClassName: PostingCheck counts the trade date's postings; BalanceCheck fails while
    /// an account balance (YgAccountbalance.Total) is negative; TradeDateSwitch moves YmSystemStatus's
    /// trade date to the next weekday after the batch's.
    /// </summary>
    public partial class SettlementSvrDALServer : DALServer<YmStlBatch>, ISettlementSvrDALServer
    {
        /// <summary>A push received on a subscribed channel (a StlTaskControl).</summary>
        public event Action<object> StlTaskChanage;

        readonly object gate = new object();
        readonly Dictionary<string, int> channels = new Dictionary<string, int>();
        YmStlBatch running;
        decimal failedSeq = -1;
        int operation;

        public void SubScribeSettlementSvr(string[] channel)
        {
            foreach (string c in channel ?? new string[0])
            {
                lock (gate)
                {
                    int n;
                    channels.TryGetValue(c, out n);
                    channels[c] = n + 1;
                    if (n > 0) continue;
                }
                com.adaptiveMQ2.LocalBus.Subscribe(c, OnPush);
            }
        }

        public void UnSubScribeSettlementSvr(string[] channel)
        {
            foreach (string c in channel ?? new string[0])
            {
                lock (gate)
                {
                    int n;
                    if (!channels.TryGetValue(c, out n)) continue;
                    if (n > 1) { channels[c] = n - 1; continue; }
                    channels.Remove(c);
                }
                com.adaptiveMQ2.LocalBus.Unsubscribe(c, OnPush);
            }
        }

        void OnPush(com.adaptiveMQ2.message.Message msg)
        {
            var stl = MsgHelper.Deserialize<StlTaskControl>(msg.MessageBody.getString(3));
            var h = StlTaskChanage;
            if (h == null || stl == null) return;
            // each listener on its own, so one that fails does not keep the push from the others
            foreach (Action<object> listener in h.GetInvocationList())
            {
                try { listener(stl); }
                catch (Exception ex) { Console.Error.WriteLine("SettlementSvr push listener failed: " + ex.Message); }
            }
        }

        public AtsMsg<Back> OpenStl(Batch batch)
        {
            DateTime date;
            if (batch == null || !DateTime.TryParseExact(batch.tradedate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return Ok(new Back { code = "1004", msg = "交易日格式应为 yyyyMMdd" });
            lock (gate)
            {
                if (running != null) return Ok(new Back { code = "1004", msg = "批次 " + running.BatchId + " 结算中" });
                decimal id = Store.Select<YmStlBatch>("YmStlBatch", null).Select(b => b.BatchId).DefaultIfEmpty(0).Max() + 1;
                running = Store.Insert("YmStlBatch", new YmStlBatch { BatchId = id, TradeDate = batch.tradedate, StlBatchStatus = "R" });
                failedSeq = -1;
            }
            var worker = new Thread(RunBatch) { IsBackground = true, Name = "SettlementSvr" };
            worker.Start(running);
            return Ok(new Back { code = SuccessCode, msg = "批次 " + running.BatchId + " 开始结算" });
        }

        public AtsMsg<Back> Operation(StlTask stl)
        {
            lock (gate)
            {
                if (stl == null || running == null || failedSeq < 0 || stl.taskSeq != failedSeq || (stl.flag != 1 && stl.flag != 2))
                    return Ok(new Back { code = "1004", msg = "没有等待处理的失败任务" });
                YmStlBatchTask task = Tasks().First(t => t.TaskSeq == failedSeq);
                if ((stl.flag == 1 ? task.Retry : task.Ignore) != "Y")
                    return Ok(new Back { code = "1005", msg = task.TaskName });
                operation = stl.flag;
                Monitor.PulseAll(gate);
            }
            return Ok(new Back { code = SuccessCode, msg = "" });
        }

        List<YmStlBatchTask> Tasks()
        {
            return Store.Select<YmStlBatchTask>("YmStlBatchTask", null).OrderBy(t => t.TaskSeq).ToList();
        }

        void RunBatch(object o)
        {
            var batch = (YmStlBatch)o;
            Push("YM.S.BATCH", new StlTaskControl { YM_STL_BATCH = batch });
            bool ignored = false;
            foreach (YmStlBatchTask task in Tasks())
            {
                while (true)
                {
                    var control = new YmStlTaskControl { StlBatchId = batch.BatchId, TradeDate = batch.TradeDate, TaskSeq = task.TaskSeq, TaskStatus = "E", TaskInfo = "" };
                    Save(control);
                    string info;
                    bool ok = RunTask(task, batch, out info);
                    control.TaskStatus = ok ? "S" : "F";
                    control.TaskInfo = info;
                    Save(control);
                    if (!string.IsNullOrEmpty(info)) Push("YM.S.MSG", new StlTaskControl { TASKMSG = new TaskMsg { msg = task.TaskName + "：" + info } });
                    if (ok) break;
                    int op;
                    lock (gate)
                    {
                        failedSeq = task.TaskSeq;
                        operation = 0;
                        while (operation == 0) Monitor.Wait(gate);
                        op = operation;
                        failedSeq = -1;
                    }
                    if (op == 2)
                    {
                        control.TaskStatus = "I";
                        Save(control);
                        ignored = true;
                        break;
                    }
                }
            }
            batch.StlBatchStatus = ignored ? "E" : "S";
            var c = new Condition { TableName = "YmStlBatch" };
            c.AndCondition("BatchId", batch.BatchId);
            Store.Update("YmStlBatch", batch, c);
            lock (gate) running = null;
            Push("YM.S.BATCH", new StlTaskControl { YM_STL_BATCH = batch });
        }

        /// <summary>Records a task's state (one row per batch and task) and pushes it.</summary>
        void Save(YmStlTaskControl control)
        {
            var c = new Condition { TableName = "YmStlTaskControl" };
            c.AndCondition("StlBatchId", control.StlBatchId);
            c.AndCondition("TaskSeq", control.TaskSeq);
            Store.UpdateBatch("YmStlTaskControl", new List<YmStlTaskControl> { control }, c);
            Push("YM.S.TASK", new StlTaskControl { YM_STL_TASK_CONTROL = Store.Copy(control) });
        }

        void Push(string topic, StlTaskControl stl)
        {
            Publish(topic, MsgHelper.Serializer(stl, Ats.Foundation.Message.Serializer.MsgSerializerType.Xml));
        }

        bool RunTask(YmStlBatchTask task, YmStlBatch batch, out string info)
        {
            switch (task.TaskClassName)
            {
                case "PostingCheck":
                {
                    var c = new Condition { TableName = "YmPostingMnu" };
                    c.AndCondition("TradeDate", batch.TradeDate);
                    info = "交易日 " + batch.TradeDate + " 资金调整 " + Store.Count("YmPostingMnu", c, typeof(YmPostingMnu)) + " 笔";
                    return true;
                }
                case "BalanceCheck":
                {
                    var negative = Store.Select<YgAccountbalance>("YgAccountbalance", null).Where(b => b.Total < 0).ToList();
                    info = negative.Count == 0 ? "账户资金均不为负"
                        : "资金为负的账户：" + string.Join("，", negative.Select(b => b.Account + " " + b.Total.ToString("N2", CultureInfo.InvariantCulture)));
                    return negative.Count == 0;
                }
                case "TradeDateSwitch":
                {
                    DateTime d = DateTime.ParseExact(batch.TradeDate, "yyyyMMdd", CultureInfo.InvariantCulture).AddDays(1);
                    while (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday) d = d.AddDays(1);
                    var status = Store.Select<YmSystemStatus>("YmSystemStatus", null).LastOrDefault() ?? new YmSystemStatus();
                    status.TradeDate = d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                    Store.UpdateBatch("YmSystemStatus", new List<YmSystemStatus> { status }, null);
                    info = "下一交易日 " + status.TradeDate;
                    return true;
                }
            }
            info = "未知任务类 " + task.TaskClassName;
            return false;
        }
    }
}
