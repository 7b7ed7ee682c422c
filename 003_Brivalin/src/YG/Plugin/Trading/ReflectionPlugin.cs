/*
 * Starts and stops a trading plugin. Load subscribes both bilateral order DAL servers to their
 * topics, then loads every base data item in list order and times each one; UnLoad unsubscribes
 * and unloads the same items. Either DAL property may be null, and that server is then skipped. A
 * failure to load one item is logged, and the remaining items still load.
 */
using System;
using System.Collections.Generic;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.BilateralOrderSvr;
using System.Diagnostics;

namespace Brivalin.YG.Plugin.Trading
{
    public class ReflectionPlugin : IReflectionPlugin
    {
        #region Properties

        /// <summary>
        /// 双边客户端dal
        /// </summary>
        public IBilateralOrderSvrDALServer IBilateralOrderSvrDALServer { get; set; }

        /// <summary>
        /// 双边客户端dal 拉取菜单数据
        /// </summary>
        public IBilateralOrderMnuSvrDALServer IBilateralOrderMnuSvrDALServer { get; set; }
        #endregion
        public List<IBaseData> BaseDatas { get; set; }
        public string TestName { get; set; }
        public void Load()
        {
            #region 二期添加：订阅
            // One try covers both subscriptions, so if the order subscription throws, the menu
            // subscription is not attempted; the error is logged and base data loading still runs.
            try
            {
                if (IBilateralOrderSvrDALServer != null)
                {
                    // The topic carries the current session id, so UnLoad must build the same
                    // string to drop this subscription.
                    IBilateralOrderSvrDALServer.SubScribeBilateralOrderSvr(new String[] { "YK.ORDER." + LocalEnv.UserInfo.SessionId });
                }

                if (IBilateralOrderMnuSvrDALServer != null)
                {
                    IBilateralOrderMnuSvrDALServer.SubScribeBilateralOrderSvr(new String[] { "YK.ORDERMNU" });
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            #endregion

            //加载静态数据等
            var stopWatch = Stopwatch.StartNew();
            stopWatch.Start();
            if (BaseDatas != null && BaseDatas.Count > 0)
            {
                foreach (var baseData in BaseDatas)
                {
                    try
                    {
                        baseData.Load();
                    }
                    catch (Exception e)
                    {
                        LogHelper.Error(e);
                    }
                    // Logs the item's type name with the seconds since the previous item (or since
                    // timing began, for the first), failed loads included, e.g. "Load Foo.Load
                    // 0.42".
                    LogHelper.Info(string.Format("Load {0}.Load {1}",baseData.GetType().Name, stopWatch.Elapsed.TotalSeconds));
                    // Reset then Start brings the count back to zero, so each log line measures a
                    // single item.
                    stopWatch.Reset();
                    stopWatch.Start();
                }
            }
        }
        

        public void UnLoad()
        {
            #region 二期添加：退订
            // An exception from either unsubscribe call leaves the method before any base data
            // item is unloaded.
            if (IBilateralOrderSvrDALServer != null)
            {
                IBilateralOrderSvrDALServer.UnSubScribeBilateralOrderSvr(new String[] { "YK.ORDER." + LocalEnv.UserInfo.SessionId });
            }

            if (IBilateralOrderMnuSvrDALServer != null)
            {
                IBilateralOrderMnuSvrDALServer.UnSubScribeBilateralOrderSvr(new String[0]);
            }
            #endregion
            if (BaseDatas != null && BaseDatas.Count > 0)
            {
                foreach (var baseData in BaseDatas)
                {
                    try
                    {
                        baseData.UnLoad();
                    }
                    catch (Exception e)
                    {
                        LogHelper.Error(e);
                    }
                }
            }
        }
    }
}
