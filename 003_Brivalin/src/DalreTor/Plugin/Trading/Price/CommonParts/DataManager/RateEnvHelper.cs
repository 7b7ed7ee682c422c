/*
 * RateEnvDef holds the shared UI constants for the rate panels: fonts, colours, minimum sizes,
 * spread units and the tenor regex. RateManagerHelper is a singleton that links the panels to the
 * price feed and to the pricing services. Panels register by key: each key becomes a
 * "CALPUB.<ric>" topic through RICTopicMappingHelper, MQMessageHelper subscribes to it, and
 * incoming messages return through EnterQuery to every panel registered under that key. The
 * spread, feed and start/stop calls each queue a pool work item that calls
 * SpotRateMonitorBLLService or FwdRateMonitorBLLService and prints any exception to the console.
 * InitSpotRateDBSource and InitFWDRateDBSource push a snapshot to the panels through OnWebService,
 * then call MQMessageHelper.StartMQ.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Interface;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.BLL;
using Brivalin.Common;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager
{
    public class RateEnvDef
    {
        public static string FamilyName = "宋体";
        public static float FamilyNameSize = 0.7F;

        // 滚动字段－报价期限Tenor
        public static Regex RegexRicTenor = new Regex(@"([1-9]{1}[DMY]{1})|([12]{1}[0-9]{1}[DMY]{1})");

        // 滚动字段－路径解析
        public static Char[] StrRicTypeSpilt = new Char[] { '=' };

        //rateCell        
        public static Font RateCell_Font_Title_Min = new Font("Verdana", 10, FontStyle.Bold);
        /// <summary>
        /// These Font objects are created once and shared by every caller, so disposing one breaks
        /// every later use.
        /// </summary>
        public static Font RateCell_Font_Rate_Min = new Font("Verdana", 10, FontStyle.Bold);
        public static Font RateCell_Font_Point_Min = new Font("Verdana", 20, FontStyle.Bold);
        public static Font RateCell_Font_Vaild_Min = new Font("Verdana", 20);

        public static Font RateCell_Font_Title_Max = new Font("Verdana", 10, FontStyle.Bold);
        public static Font RateCell_Font_Rate_Max = new Font("Verdana", 40, FontStyle.Bold);
        public static Font RateCell_Font_Point_Max = new Font("Verdana", 80, FontStyle.Bold);

        public static readonly Color RateCell_Color_Title = Color.Black;
        public static readonly Color RateCell_Color_Rate = Color.Black;
        public static readonly Color RateCell_Color_Point = Color.Red;

        /// <summary>
        /// The RateViewTable minimums below are derived from these cell minimums.
        /// </summary>
        public static readonly int RateViewCell_MinWidth = 92;
        public static readonly int RateViewCell_MinHeight = 55;

        public static readonly int FxMarginRateViewTable_MinWidth = 220;
        public static readonly int FxMarginRateViewTable_MinHeight = 80;

        /// <summary>
        /// (92 * 3) + 7 = 283, which fits three minimum-width cells plus 7.
        /// </summary>
        public static readonly int RateViewTable_MinWidth = (RateViewCell_MinWidth * 3) + 7;
        /// <summary>
        /// 55 + 45 = 100.
        /// </summary>
        public static readonly int RateViewTable_MinHeight = (RateViewCell_MinHeight + 45);

        //RateModify      
        public static readonly int RateModifyTable_MinWidth = 320;
        public static readonly int RateModifyTable_MinHeight = 180;

        public static readonly Color RateModifyTable_Color_Markert = Color.LimeGreen;
        public static readonly Color RateModifyTable_Color_Base = Color.DarkRed;

        public static Font RateModify_Font_Def = new Font("Verdana", 8.5F, FontStyle.Bold);
        public static Font RateModify_Font_Rate1_Min = new Font("Verdana", 10, FontStyle.Bold);
        public static Font RateModify_Font_Rate2_Min = new Font("Verdana", 10, FontStyle.Bold);

        //SpotRateTrade Spread设置单位
        public static int SpotRateModify_Unit = 1; //单位：BP 测试默认 1  生产默认 5
        //FwdRateTrade Spread设置单位
        public static int FwdRateModify_Unit = 1; //单位：BP 测试默认 1  生产默认 5

        //RateTitle color标识数据流状态
        public static readonly Color RateColor_Title_Start = Color.LimeGreen;
        public static readonly Color RateColor_Title_Stop = Color.Red;

        // Spot SpotRatePanel
        public static readonly int SpotRatePanel_MinWidth = 360;
        public static readonly int SpotRatePanel_MinHeight = 120;

        public static readonly int SpotRate_MinWidth = 200;
        public static readonly int SpotRate_MinHeight = 152;

        // Fwd FwdRatePanel
        public static readonly int FwdRatePanel_StaticHeight = 60;

        public static readonly int FwdRatePanel_MinWidth = 320;        
    }

    /// <summary>
    /// 报价组件数据调度接口
    /// </summary>
    public class RateManagerHelper
    {
        private static RateManagerHelper _RateManagerHelper;
        /// <summary>
        /// Two threads that both see null each build an instance, but CompareExchange stores only
        /// the first and both threads return the stored one.
        /// </summary>
        public static RateManagerHelper Instant
        {
            get
            {
                if (_RateManagerHelper == null)
                {
                    RateManagerHelper newobj = new RateManagerHelper();
                    System.Threading.Interlocked.CompareExchange(ref _RateManagerHelper, newobj, null);
                }

                return _RateManagerHelper;
            }
        }

        //定价系统WCF数据服务代理
        //查询结果转换      
        SpotRateMonitorBLLService DataSource = new SpotRateMonitorBLLService();
        //对冲
        FwdRateMonitorBLLService FwdDataSource = new FwdRateMonitorBLLService();

        string moduleName = "RateManagerHelper";//日志模块名
        //私有字段
        private MQMessageHelper mq = null;
        /// <summary>
        /// The map goes from key to the panels registered for it. It is written on the UI thread
        /// and read on delivery threads, always under the lock o.
        /// </summary>
        private Dictionary<string, List<IMQRateListener>> _MQRateListeners = null;

        object o = new object();
        /// <summary>
        /// 私有构造
        /// </summary>
        private RateManagerHelper()
        {
            // Creating the MQ helper here starts its connection attempt and both of its worker
            // loops at once.
            mq = new MQMessageHelper(this);
            _MQRateListeners = new Dictionary<string, List<IMQRateListener>>();
        }

        /// <summary>
        /// 获取Mq实例
        /// </summary>
        public MQMessageHelper Mq
        {
            get { return this.mq; }
        }

        /// <summary>
        /// 遍历RIC主题订阅
        /// </summary>
        /// <param name="listener">注册的报价组件</param> 
        public void RegisterIMQRateListener(IMQRateListener listener)
        {
            // Each key is subscribed and bound in turn, and an exception is printed and stops the
            // keys after it.
            try
            {
                #region 遍历RIC主题订阅

                if (listener.RicKey.Keys != null)
                {
                    foreach (var ric in listener.RicKey.Keys)
                    {
                        DalretorLogHelper.Info(string.Format("注册{0}\"报价组件\" Begin", ric), moduleName);
                        //订阅主题
                        string topic = "CALPUB" + "." + RICTopicMappingHelper.getRicByKey(ric);//注+"CALPUB." 发布标志符   
                        // Key "K" with ric "X" gives "CALPUB.X", which DealMQMessage strips back
                        // to "X" and maps back to "K" to find these panels. An unmapped key gives
                        // only "CALPUB.", so nothing is subscribed, but the panel is still
                        // registered and still gets snapshot rows.
                        if (!"CALPUB.".Equals(topic)) //保持订阅链路正常
                        {
                            mq.SubScribe(topic);
                        }                        
                        //加入主题绑定控件列表
                        lock (o)
                        {
                            // Registering the same panel twice puts it in the list twice, so it
                            // receives each message twice.
                            if (!_MQRateListeners.ContainsKey(ric))
                            {
                                _MQRateListeners.Add(ric, new List<IMQRateListener>());
                            }
                            this._MQRateListeners[ric].Add(listener);
                        }
                        DalretorLogHelper.Info(string.Format("注册{0}\"报价组件\" End", ric), moduleName);
                    }
                }
                #endregion
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        /// <summary>
        /// The panel is removed under each of its keys, but the MQ subscription and the key entry
        /// stay in place; an emptied list counts as zero listeners.
        /// </summary>
        public void UnRegisterIMQRateListener(IMQRateListener listener)
        {
            try
            {
                #region 遍历RIC主题订阅

                if (listener.RicKey.Keys != null)
                {
                    foreach (var ric in listener.RicKey.Keys)
                    {
                        DalretorLogHelper.Info(string.Format("卸载{0}\"报价组件\" Begin", ric), moduleName);
                        //移除
                        lock (o)
                        {
                            if (_MQRateListeners.ContainsKey(ric))
                            {
                                // List.Remove takes out one occurrence, so a panel registered
                                // twice needs two calls.
                                _MQRateListeners[ric].Remove(listener);
                            }
                        }
                        DalretorLogHelper.Info(string.Format("卸载{0}\"报价组件\" End", ric), moduleName);
                    }
                }

                #endregion
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        /// <summary>
        /// This returns 0 for an unknown key or on error, and in that case DealMQMessage queues no
        /// delivery.
        /// </summary>
        public int getListenersCount(string key)
        {
            int ncount = 0;

            try
            {
                lock (o)
                {
                    if (_MQRateListeners.ContainsKey(key))
                    {
                        ncount = _MQRateListeners[key].Count;
                    }
                }
            }
            catch (Exception exc)
            {
                DalretorLogHelper.Error(exc);
            }

            return ncount;
        }

        /// <summary>
        /// 回调方法
        /// </summary>
        /// <param name="bo"></param>
        public void EnterQuery(MQMessageBo bo)
        {
            IMQRateListener[] tempSlms = null;
            lock (o)
            {
                List<IMQRateListener> slm;
                if (_MQRateListeners.TryGetValue(bo.Key, out slm))
                {
                    // The listeners are copied to an array so a panel can register or
                    // unregister during OnMessage.
                    tempSlms = slm.ToArray();
                }
            }
            if (tempSlms != null)
            {
                try
                {

                    if (tempSlms.Length > 0)
                    {
                        // An exception from one panel skips the rest of the panels.

                        foreach (IMQRateListener silm in tempSlms)
                        {
                            silm.OnMessage(bo);
                        }
                    }

                }
                catch (Exception ec)
                {
                    Console.WriteLine(ec.Message);
                }
            }
        }

        #region 手动设置调整点差

        /// <summary>
        /// 手动调整设置点差
        /// </summary>
        /// <param name="o"></param>
        private void manualSpread(Object o)
        {
            try
            {
                DataSource.ManualSpreadModify(o as ManualSpread);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }
        /// <summary>
        /// This returns at once; the service call runs on a pool thread, and its outcome never
        /// reaches the caller, since failures are only printed.
        /// </summary>
        public void ManualSpreadModify(ManualSpread o)
        {
            try
            {
                System.Threading.ThreadPool.QueueUserWorkItem(manualSpread, o);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        #endregion

        #region 点差方向调整
        /// <summary>
        /// The spot direction change goes to DataSource on a pool thread.
        /// </summary>
        public void DirectionSpotSpreadModify(DirectionSpotSpread dss)
        {
            try
            {
                System.Threading.ThreadPool.QueueUserWorkItem(directionSpotSpreadModify, dss);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        private void directionSpotSpreadModify(Object o)
        {
            try
            {
                DataSource.DirectionSpotSpreadModify(o as DirectionSpotSpread);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        /// <summary>
        /// This sends the change to the forward all-pairs call, while DirectionFwdSpreadModify
        /// below sends the same argument type to the single call.
        /// </summary>
        public void DirectionFwdSpreadAllModify(DirectionSpotSpread dss)
        {
            try
            {
                System.Threading.ThreadPool.QueueUserWorkItem(directionFwdSpreadAllModify, dss);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        private void directionFwdSpreadAllModify(Object o)
        {
            try
            {
                FwdDataSource.DirectionFwdSpreadAllModify(o as DirectionSpotSpread);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }


        public void DirectionFwdSpreadModify(DirectionSpotSpread dss)
        {
            try
            {
                System.Threading.ThreadPool.QueueUserWorkItem(directionFwdSpreadModify, dss);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        private void directionFwdSpreadModify(Object o)
        {
            try
            {
                FwdDataSource.DirectionFwdSpreadModify(o as DirectionSpotSpread);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        #endregion

        #region 模型馈送
        
        /// <summary>
        /// 按Type(ric.tenor.comment),RicPathScroll传入
        /// </summary>
        /// <param name="o"></param>
        public void Feed(Feed o)
        {
            try
            {
                // The feed runs on a pool thread, and a failure is only printed.
                ThreadPool.QueueUserWorkItem(feed, o);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        private void feed(Object o)
        {
            try
            {
                DataSource.Feed(o as Feed);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
           }

        public void FeedAll(IList<Feed> feedList)
        {
            try
            {
                // The method group converts to WaitCallback, which takes one object, so it binds
                // to FeedAll(Object) below and does not call this overload again.
                ThreadPool.QueueUserWorkItem(FeedAll, feedList);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        /// <summary>
        /// When o is not an IList&lt;Feed&gt;, the service receives null.
        /// </summary>
        public void FeedAll(Object o)
        {
            IList<Feed> feedList = o as IList<Feed>;

            try
            {
                DataSource.FeedAll(feedList);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        #endregion

        #region 业务调用

        /// <summary>
        /// 决策模型馈送数据控制:业务入口
        /// </summary>
        /// <param name="action"></param>
        public void Action(ActionPara action)
        {
            // An ActionType other than the four cases below queues nothing.
            try
            {
                WaitCallback taskInvoke = null;
                switch (action.ActionType)
                {
                    case ActionType.Stop:
                        taskInvoke = Stop;
                        break;
                    case ActionType.Start:
                        taskInvoke = Start;
                        break;
                    case ActionType.StopAll:
                        taskInvoke = StopAll;
                        break;
                    case ActionType.StartAll:
                        taskInvoke = StartAll;
                        break;
                }
                if (taskInvoke != null)
                {
                    ThreadPool.QueueUserWorkItem(taskInvoke, action);
                }
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        /// <summary>
        /// 关闭报价
        /// </summary>
        /// <param name="o"></param>
        public void Stop(Object o)
        {
            // Only Pairs[0] is sent; a null action or an empty Pairs list throws inside the try
            // and is only printed.
            ActionPara action = o as ActionPara;
            try
            {
                DataSource.Stop(action.PricecategroyName, action.Pairs[0], action.Tenor, action.SpreadType);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        public void StopAll(Object o)
        {
            ActionPara action = o as ActionPara;
            try
            {
                // StopAll and StartAll send the whole Pairs list.
                DataSource.StopAll(action.PricecategroyName, action.Pairs, action.Tenor);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        /// <summary>
        /// 开启报价:传入币对(ex:USDx ccy1= usd,ccy2 = x)
        /// </summary>
        /// <param name="o"></param>
        public void Start(Object o)
        {
            // Like Stop, this sends only Pairs[0].
            ActionPara action = o as ActionPara;
            try
            {
                DataSource.Start(action.PricecategroyName, action.Pairs[0], action.Tenor, action.SpreadType);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        public void StartAll(Object o)
        {
            ActionPara action = o as ActionPara;
            try
            {
                DataSource.StartAll(action.PricecategroyName, action.Pairs, action.Tenor);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        #endregion

        #region 流动性DB、MQ查询切换

        /// <summary>
        /// Panels get the snapshot before StartMQ opens the gate, so MQ updates held back during UI
        /// setup reach them after it.
        /// </summary>
        public void InitSpotRateDBSource(IList<MQMessageBo> boList)
        {
            EnterSpotRateDBSource(boList);
            MQMessageHelper.StartMQ();
        }

        /// <summary>
        /// This uses the same snapshot path as the spot version.
        /// </summary>
        public void InitFWDRateDBSource(IList<MQMessageBo> boList)
        {
            EnterSpotRateDBSource(boList);
            MQMessageHelper.StartMQ();
        }

        private void EnterSpotRateDBSource(IList<MQMessageBo> boList)
        {
            try
            {
                // Rows whose key has no registered panel are skipped. An exception from any panel
                // ends the whole pass, so the later rows are not delivered.
                foreach (var bo in boList)
                {
                    //bo数据执行查询
                    if (_MQRateListeners.ContainsKey(bo.Key))
                    {
                        //mq消息缓存集合
                        List<IMQRateListener> mql = _MQRateListeners[bo.Key];
                        IMQRateListener[] mqArray = mql.ToArray();
                        lock (mqArray.SyncRoot)
                        {
                            foreach (IMQRateListener mq in mql)
                            {
                                mq.OnWebService(bo);
                            }
                        }                        
                    }
                }
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
        }

        #endregion
    }
}
