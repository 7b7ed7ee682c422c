/*
 * Receives price messages from an MQ client connection or a local simulation tool. Each message
 * whose topic maps to a known key becomes an MQMessageBo, which is cached and handed to
 * RateManagerHelper.EnterQuery on a pool thread. The constructor starts two pool loops: initDealMq
 * drains mqQueue, which onMessage fills, and DealSubScribe drains queueTopic, which SubScribe and
 * ReScribeTopic fill; each loop sleeps on an AutoResetEvent while its queue is empty. A static
 * gate, IsOpenUIing, starts true and holds both loops and every delivery worker while the UI is
 * built. StartMQ or a 30-second timeout opens it, and OpenUIFalse then wakes everything that was
 * waiting. topicCache and failTopic record subscribed and failed topics, so each login success can
 * replay them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using com.adaptiveMQ2.client;
using com.adaptiveMQ2.message;
using com.adaptiveMQ2.event_c;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Interface;
using com.adaptiveMQ2.transport;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.Common;
using Ats.Foundation.Message.Utils;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.BLL;


namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager
{
    /// <summary>
    /// The gate flag, the four events and the parked-worker queue are static, so every instance
    /// answers to one IsOpenUIing; the queues, caches and connection belong to each instance.
    /// </summary>
    public class MQMessageHelper : IEventListener, IMessageListener, IDisposable
    {
        // 初始化界面的标志位第二分支
        public static bool IsChangedSize
        {
            // This property is write-only, and it acts only after StartMQ has set isInit and only
            // when the value differs from the gate. False opens the gate and wakes waiters. True
            // closes the gate but, unlike IsOpenUIing, leaves isInit set.
            set
            {
                if (isInit)
                {
                    if (value != isOpenUIing)
                    {
                        if (value == false)
                        {

                            OpenUIFalse();
                            DalretorLogHelper.Info((value.ToString() + "isInit=true,isChangedSize=false"), "IsChangedSize");
                        }
                        DalretorLogHelper.Info("isOpenUIing=" + isOpenUIing.ToString(), "IsChangedSize");
                        isOpenUIing = value;
                    }
                }
                else
                {
                    DalretorLogHelper.Info("isInit=false", "IsChangedSize");
                }
            }
        }

        /// <summary>
        /// This wakes everything the gate holds: the subscribe loop (are3), the message loop (are2)
        /// and each parked delivery worker. Each parked event is set and then closed, and update
        /// catches the ObjectDisposedException this can cause.
        /// </summary>
        private static void OpenUIFalse()
        {

            are3.Set();
            are2.Set();

            lock (areQueue.SyncRoot)
            {
                // The count is read once, so only events queued before this point are drained.
                int count = areQueue.Count;
                for (int i = 0; i < count; i++)
                {
                    AutoResetEvent autoResetEventTemp = areQueue.Dequeue() as AutoResetEvent;
                    if (autoResetEventTemp != null)
                    {
                        autoResetEventTemp.Set();
                        autoResetEventTemp.Close();
                        DalretorLogHelper.Info("are set", "OpenUIFalse");
                    }
                }
            }
        }

        // 控制线程的标志位第一分支
        private static bool isOpenUIing = true;

        /// <summary>
        /// This event wakes the message loop after a message is enqueued, and being static it is
        /// shared by every instance.
        /// </summary>
        private static AutoResetEvent are1 = new AutoResetEvent(false);

        /// <summary>
        /// This event wakes DealSubScribe after SubScribeBySync queues a topic.
        /// </summary>
        private static AutoResetEvent are4 = new AutoResetEvent(false);
        // 初始化界面的线程批量等待
        private static AutoResetEvent are2 = new AutoResetEvent(false);
        // 订阅MQ线程批量等待
        private static AutoResetEvent are3 = new AutoResetEvent(false);

        /// <summary>
        /// This is the upper bound in milliseconds (30 s) on every gate wait. After it, a loop
        /// opens the gate itself and a parked worker delivers anyway.
        /// </summary>
        private static int openUiTimeOut = 30000;

        /// <summary>
        /// StartMQ sets this and IsOpenUIing=true clears it; IsChangedSize only logs while it is
        /// false.
        /// </summary>
        private static bool isInit = false;

        /// <summary>
        /// This holds one event for each delivery worker that found the gate closed.
        /// </summary>
        private static Queue areQueue = Queue.Synchronized(new Queue());

        public static bool IsOpenUIing
        {
            get
            {
                return isOpenUIing;
            }
            set
            {
                // Only a change acts here. False opens the gate and wakes waiters. True closes the
                // gate and clears isInit, so IsChangedSize stays inert until StartMQ runs again.
                if (value != isOpenUIing)
                {
                    if (value == false)
                    {
                        OpenUIFalse();
                        DalretorLogHelper.Info("isOpenUIing=false", "IsOpenUIing");
                    }
                    else
                    {
                      
                        isInit = false;
                        DalretorLogHelper.Info("isOpenUIing=true", "IsOpenUIing");
                        DalretorLogHelper.Info("isInit=false", "IsOpenUIing");
                    }
                    isOpenUIing = value;
                }
                else
                {
                    DalretorLogHelper.Info("value!=isOpenUIing:" + value.ToString(), "IsOpenUIing");
                }
            }
        }

        /// <summary>
        /// isInit is set before the gate opens, so IsChangedSize works from here on; if the gate is
        /// already open, the setter only logs.
        /// </summary>
        public static void StartMQ()
        {
            DalretorLogHelper.Info("StartMQ", "StartMQ");
            isInit = true;
            IsOpenUIing = false;
        }

        /// <summary>
        /// update hands every delivery to this object through EnterQuery.
        /// </summary>
        private RateManagerHelper _Helper = null;

        /// <summary>
        /// 停止线程
        /// </summary>
        private bool stop = false;

  
        private string moduleName = "MQ"; //日志模块名

        /// <summary>
        /// 已订阅topic缓存
        /// </summary>
        List<string> topicCache = new List<string>();

        /// <summary>
        /// 订阅失败topic缓存
        /// </summary>
        List<string> failTopic = new List<string>();

        /// <summary>
        /// This is fixed in the constructor; when it is true, connection and subscription go to the
        /// simulation tool and conn stays null.
        /// </summary>
        bool isEnableSimulate = false; //是否启用本地模拟

        /// <summary>
        /// initMQ replaces this on each reconnect, and Subscribe treats a null or disconnected
        /// value as a failed subscription.
        /// </summary>
        IClientConnection conn = null;  //version : 2011.08 MQ client <= 3.0

        /// <summary>
        /// Only initMQ3 sets this handler.
        /// </summary>
        MQIII.MessageHandler handler = null; //version : mq3 client >= 4.0

        /// <summary>
        /// 执行线程数
        /// </summary>
        private volatile int tcount = 0;

        private int maxcount = 100;

        #region 线程同步队列

        /// <summary>
        /// onMessage and handler_MQMessage fill this queue, and only the initDealMq loop drains it.
        /// </summary>
        private  Queue mqQueue = Queue.Synchronized(new Queue());
        /// <summary>
        /// SubScribeBySync fills this queue with topics waiting to be subscribed, and only
        /// DealSubScribe drains it.
        /// </summary>
        private Queue queueTopic = Queue.Synchronized(new Queue());
          
        #endregion

        /// <summary>
        /// The connection starts on a pool thread, so it may not be up when the constructor
        /// returns. A topic processed before then lands in failTopic, and the login-success event
        /// replays it.
        /// </summary>
        public MQMessageHelper(RateManagerHelper _Helper)
        {
            DalretorLogHelper.Info(string.Format("{0}", "MQ 构造函数"), moduleName);
            this._Helper = _Helper;

            if (DalretorSimulateToolHelper.Instance != null&& DalretorSimulateToolHelper.Instance.IsEnable)
                isEnableSimulate = true;            

            //启动mq连接
            if (isEnableSimulate)
                DalretorSimulateToolHelper.Instance.Start();
            else
                initMQBySync();    

            //队列处理线程启动
            ThreadPool.QueueUserWorkItem(initDealMq);
            ThreadPool.QueueUserWorkItem(DealSubScribe);
        }

        /// <summary>
        /// 消息连接异步启动
        /// </summary>
        private void initMQBySync()
        {
            // initMQ runs on a pool thread here, so callers such as onEvent do not block on the
            // connect.
            ThreadPool.QueueUserWorkItem((o) =>
                {
                    //连接服务器
                    initMQ();
                });
        }

        /// <summary>
        /// 初始化消息资源(MQ连接)
        /// version : 2011.08 MQ client <= 3.0
        /// </summary>
        private void initMQ()
        {
          
            // Host, port and protocol come from the server entry named "MQ", and the credentials
            // are the current user's.
            ServerInfo si = LocalEnv.GetServerInfo("MQ");

            ClientInfo ci = new ClientInfo();
            // The protocol is matched case-insensitively through ToUpper; any other value, such as
            // "tcp" or an empty string, selects plain TCP.
            switch (si.Protocal.ToUpper())
            {
                case "PROTOCOL_TCPS":
                    {
                        ci.Protocol = Protocol.PROTOCOL_TCPS;
                    }
                    break;
                case "PROTOCOL_HTTP":
                    {
                        ci.Protocol = Protocol.PROTOCOL_HTTP;
                    }
                    break;
                case "PROTOCOL_HTTPS":
                    {
                        ci.Protocol = Protocol.PROTOCOL_HTTPS;
                    }
                    break;
                default:
                    {
                        ci.Protocol = Protocol.PROTOCOL_TCP;
                    }
                    break;
            }

            ci.setUser(LocalEnv.UserInfo.UserName, LocalEnv.UserInfo.Password);
            // The port must be an integer string, and int.Parse runs before the try below.
            ci.setAddress(si.Host, int.Parse(si.Port));

            try
            {
                conn = ClientConnectionFactory.createConnection(ci);
                // The listener is registered before start, so onEvent receives the login-success
                // event that replays topics.
                conn.addEventListener(this);
                conn.start();  
            }
            catch (System.Exception e)
            {
                // If creation fails, conn keeps its previous value, which is null on the first
                // attempt.
                DalretorLogHelper.Error(e);
            }
          
        }

        /// <summary>
        /// 初始化消息资源(MQ连接)
        /// version : mq3 client >= 4.0
        /// </summary>
        private void initMQ3()
        {
            handler = MQIII.MQIIIManager.Instance.MQHandler;
            handler.MQMessage += new MQIII.MessageHandler.OnMQMessageDelegate(handler_MQMessage);
        }

        /// <summary>
        /// Messages from the MQ3 handler take the same path as onMessage: they are enqueued, then
        /// the message loop is woken.
        /// </summary>
        private void handler_MQMessage(string app, string topic, Message msg)
        {
            mqQueue.Enqueue(msg);
            are1.Set();
        }

        /// <summary>  
        /// 消息处理线程
        /// 批量处理
        /// </summary>
        private void initDealMq(Object o)
        {
            //mq 数据处理线程
            while (!(stop))
            {
                // While the gate is closed, this loop waits on are2 until OpenUIFalse runs or the
                // timeout passes. It then opens the gate itself, which also releases parked
                // workers.
                if (IsOpenUIing)
                {
                    DalretorLogHelper.Info(string.Format("{0}", "initDealMq 正在初始化界面，休息中，等待界面初始化完成"), moduleName);
                    are2.Reset();
                    are2.WaitOne(openUiTimeOut, false);
                    DalretorLogHelper.Info(string.Format("{0}", "initDealMq 完成初始化界面"), moduleName);
                    IsOpenUIing = false;
                }

                // Messages that arrive during this pass are found by the emptiness check below and
                // handled on the next pass.
                DealMQMessage();

                //bo队列空时线程挂起
                if (mqQueue.Count.Equals(0))
                {
                    // Reset before waiting drops any stale signal; the count is read again after
                    // it, so a message enqueued in between is not left waiting.
                    are1.Reset();
                    if (mqQueue.Count.Equals(0))
                        are1.WaitOne();
                }
            }
        }


        /// <summary>
        /// MQ client 事件处理
        /// </summary>
        /// <param name="nCode"></param>
        public override void onEvent(int nCode)
        {
            // Only the connection-closed and login-success codes are handled; any other code is
            // ignored.
            switch (nCode)
            {
                case Events.CONNECTION_CLOSED:
                    {
                        // The 2-second pause runs on the thread that raised the event, before the
                        // reconnect is queued.
                        Thread.Sleep(2000);
                        DalretorLogHelper.Info(string.Format("{0}", 
                            "Event: CONNECTION_CLOSED"), moduleName);
                        DalretorLogHelper.Info(string.Format("{0}",
                            "Retry to connect server......."), moduleName);
                        initMQBySync();
                    }
                    break;
                case Events.CONNECTION_LOGIN_SUCCESS:
                    {
                        DalretorLogHelper.Info(string.Format("{0}", 
                            "Event: CONNECTION_LOGIN_SUCCESS"), moduleName);
                        // This runs on every login, the first included, so topics that failed
                        // while the connection was down are retried.
                        ReScribeTopic();
                    }
                    break;
            }
        }

        /// <summary>
        /// 掉线后重订阅
        /// </summary>
        public void ReScribeTopic()
        {
            List<string> cached;
            List<string> failed;
            // Both lists are copied under the same lock that Subscribe takes to add to them, so
            // the loops below enumerate stable copies.
            lock (topicCache)
            {
                cached = new List<string>(topicCache);
                failed = new List<string>(failTopic);
            }

            foreach (var topic in cached)
            {
                SubScribeBySync(topic);
            }

            foreach (var ftopic in failed)
            {
                // A topic that failed and later succeeded sits in both lists, and this check
                // queues it once. For example, cached {A, B} and failed {B, C} queue A, B, then C.
                if (!cached.Contains(ftopic))
                {
                    SubScribeBySync(ftopic);
                }
            }
        }

        /// <summary>
        /// MQ client 消息接收
        /// </summary>
        /// <param name="msg"></param>
        public void onMessage(Message msg)
        {
            //bo数据入列
            mqQueue.Enqueue(msg);
            // The message is enqueued before Set, so the woken loop finds it.
            are1.Set();          
        }

        /// <summary>
        /// 激活MQ数据处理
        /// </summary>
        private void DealMQMessage()
        {
            try
            {
                for (int i = 0; i < mqQueue.Count; i++)
                {
                    // If the gate closes mid-batch, the remaining messages stay queued.
                    if (IsOpenUIing) return;

                    Message msgTemp = mqQueue.Dequeue() as Message;
                    if (msgTemp != null)
                    {
                        string topic = msgTemp.Destination ?? "";
                        // "CALPUB.X" gives ric "X"; Replace removes every "CALPUB." in the string,
                        // and a null destination gives an empty ric.
                        string ric = topic.Replace("CALPUB.", "");
                        string key = RICTopicMappingHelper.getKeyByRic(ric);

                        // An empty key means the ric is not in the mapping, so the message is
                        // dropped.
                        if (!string.IsNullOrEmpty(key))//对key进行检查措施
                        {
            //bo解析

                            //解析单条PUB类型的brc数据(MQ)
                            MQMessageBo mqb = new MQMessageBo();
                            mqb.Topic = topic;
                            mqb.Ric = ric;
                            mqb.Key = key;
                            // The return value replaces mqb, so only the returned object is
                            // checked and cached.
                            mqb = msgTemp.MQ2MessageToObject(mqb);

                            // Valid messages are cached even when no panel listens, and a work
                            // item is queued only when one is registered. Each message gets its
                            // own work item, so two updates for one key can reach panels in either
                            // order.
                            if (mqb.IsValid)
                            {
                                //bo数据本地缓存
                                DalretorDataCache.Set(mqb);
                                //bo数据查询
                                if (RateManagerHelper.Instant.getListenersCount(mqb.Key) > 0)
                                {
                                    ThreadPool.QueueUserWorkItem(update, mqb);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // An exception ends this batch, and the loop comes back on its next pass.
                DalretorLogHelper.Error(e);
            }
        }

        /// <summary>  
        /// 数据查询线程  
        /// args传递MQMessageBo对象
        /// </summary>  
        private void update(Object o)
        {
            // tcount counts workers in progress and is only logged.
            tcount++;
            DalretorLogHelper.Info(string.Format("Increment:{0},IsOpenUIing:{1}", tcount, IsOpenUIing), moduleName);

            MQMessageBo mqb = o as MQMessageBo;
            DalretorLogHelper.Info(string.Format("工作线程启动:{0},tcount:{1},IsOpenUIing:{2}", Thread.CurrentThread.GetHashCode(),tcount,IsOpenUIing), moduleName);
            // A worker that finds the gate closed parks on its own event in areQueue. It delivers
            // once OpenUIFalse sets that event or the timeout passes, whichever comes first.
            if (IsOpenUIing)
            {
                DalretorLogHelper.Info(string.Format("{0}:{1}", "工作线程，休息中，等待界面初始化完成", System.Threading.Thread.CurrentContext.GetHashCode()), moduleName);
                // 等待自身唤醒，让init先工作
                AutoResetEvent are = new AutoResetEvent(false);
                areQueue.Enqueue(are);
                try
                {
                    are.WaitOne(openUiTimeOut, false);
                }
                catch (ObjectDisposedException)
                {
                    // The event was already set and closed by OpenUIFalse.
                }
                DalretorLogHelper.Info(string.Format("{0}:{1}", "工作线程，工作中，初始化界面已完成", System.Threading.Thread.CurrentContext.GetHashCode()), moduleName);
            }
            DalretorLogHelper.Info(string.Format("Process IsOpenUIing:{0}", IsOpenUIing), moduleName);
            // Delivery happens whether the worker was released or timed out.
            _Helper.EnterQuery(mqb);

            tcount--;
        }

        public void Dispose()
        {
            // Both loops check stop only at the top of a pass, so a loop blocked on an empty queue
            // waits until it is signalled.
            stop = true;
        }

        /// <summary>
        /// topic缓存
        /// topic订阅
        /// </summary>
        /// <param name="value"></param>
        public void SubScribe(string value)
        {
            // Topics already subscribed or already failed are not queued again here, and failed
            // ones are retried only by ReScribeTopic. A topic still in queueTopic is in neither
            // list, so two quick calls queue it twice.
            if (!topicCache.Contains(value) && !failTopic.Contains(value))
            {
                //订阅主题
                SubScribeBySync(value);
            }           
        }

        /// <summary>
        /// 同步订阅(激活线程)
        /// </summary>
        public void SubScribeBySync(string value)
        {
            // No duplicate check is made here, which lets ReScribeTopic replay topics that are
            // already cached.
            queueTopic.Enqueue(value);
            are4.Set();
        }

        /// <summary>
        /// 注册处理线程启动
        /// </summary>
        private void DealSubScribe(Object o)
        {
            while(!stop)
            {
                // This is the same gate as in initDealMq, but the loop waits on are3.
                if (IsOpenUIing)
                {
                    DalretorLogHelper.Info(string.Format("{0}",
                        "DealSubScribe 正在初始化界面，休息中，等待界面初始化完成"), moduleName);
                    are3.Reset();
                    are3.WaitOne(openUiTimeOut, false);
                    DalretorLogHelper.Info(string.Format("{0}",
                        "DealSubScribe 完成初始化界面"), moduleName);
                    IsOpenUIing = false;
                }

                //double-check 订阅
                Subscribe();

                //queue topic 空时线程挂起
                if (queueTopic.Count.Equals(0))
                {
                    // After the reset the count is read again, so a topic queued in between does
                    // not sit until the next signal.
                    are4.Reset();
                    if (queueTopic.Count.Equals(0))
                        are4.WaitOne();
                }
            }
        }

        /// <summary>
        /// 消息订阅 version : 2011.08 MQ client <= 3.0
        /// 节点:
        /// 1.重订阅
        /// 2.冗余订阅               
        /// </summary>
        private void Subscribe()
        {
            for(int i = 0;i < queueTopic.Count;i++)
            {
                // A closed gate leaves the remaining topics queued.
                if (IsOpenUIing) return;

                string value = queueTopic.Dequeue() as string; 
                // A null or empty entry ends this pass. The topics behind it run on the next pass,
                // because the queue is then not empty.
                if (string.IsNullOrEmpty(value)) return;

                IClientSession session = null;
                string defaultTopic = "";
                try
                {
                    //启动本地模拟
                    if (isEnableSimulate)
                        DalretorSimulateToolHelper.Instance.Subscribe(value);      
                    else//启动MQ订阅
                    {
                        // Each topic gets a new session. A null or disconnected connection throws,
                        // so the catch below records the topic as failed.
                        if (conn != null && conn.Connected)
                        {
                            session = conn.createSession();
                        }
                        else
                            throw new Exception("ClientConnection is null!");

                        defaultTopic = value;
                        List<string> topics = new List<string>();
                        topics.Add(defaultTopic);
                        //订阅默认主题
                        session.subscribe(topics, this);
                    }

                    //记录topic key 后续查询缓存数据
                if (!topicCache.Contains(value))
                {
                    // The Contains check runs outside the lock and the add runs inside it; a topic
                    // replayed after a reconnect is already present and is not added again.
                    lock (topicCache)
                    {
                        topicCache.Add(value);
                    }
                }               
                }
                catch
                {
                    // A cached topic that fails on replay stays in topicCache and is not added to
                    // failTopic, so the next login replays it again.
                    if (!topicCache.Contains(value) && !failTopic.Contains(value))
                    {
                        lock (topicCache)
                        {
                            failTopic.Add(value);
                        }
                    }
                }
            }
        }
    }
}
