/*
 * Passes stop-loss and price data to the UI through events. The three on* methods take untyped
 * data and keep it only when it is an AtsMsg<object> whose Body has the expected type; then they
 * invoke the matching event, and any other input is dropped without an error. The subscribe and
 * unsubscribe methods pass topic arrays straight to one of two server properties. That property
 * must be assigned before the call, or the call throws a NullReferenceException.
 */
using Ats.DAL.Interface.StoplosslimitSvr;
using Ats.Foundation.Message;
using Ats.Model.DalreTor;

namespace Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Handler
{
    /// <summary>
    /// handler 类，将dal层的值发送给界面
    /// </summary>
    public class StoplosslimitHandler : IStoplosslimitHandler
    {
        /// <summary>
        /// daoserver - 停损
        /// </summary>
        public IStoplosslimitSvrDALServer IStoplosslimitSvrDALServer { get; set; }
        /// <summary>
        /// 价格server
        /// </summary>
        public IStoplosslimitSvrDALServer MktPriceSvrDALServer { get; set; }


        /// <summary>
        ///在dal层接收到mktprice 然后统一发送给界面层
        /// </summary>
        public event delSendMktPrice sendMktPrice;

        /// <summary>
        /// 在dal层，接收到停损限额 然后统一发送给界面层
        /// </summary>
        public event delSendLimit sendLimit;

        /// <summary>
        /// 在dal层，停损详情 然后统一发送给界面层
        /// </summary>
        public event delSendDetail sendDetail;

        /// <summary>
        /// 价格服务 消息类
        /// </summary>
        /// <param name="data"></param>
        public void onMktPrice(object data)
        {
            if (data != null)
            {
                if (data is AtsMsg<object> message)
                {
                    if (message.Body is MktPrice price)
                    {
                        // The invocation is skipped when nothing has attached to sendMktPrice, so
                        // a price that arrives before the UI subscribes is lost, not queued.
                        if (sendMktPrice != null) { sendMktPrice(price); }
                    }
                }
            }


        }

        /// <summary>
        ///  接收停损返回的消息
        /// </summary>
        /// <param name="data"></param>
        public void onLimit(object data)
        {
            if (data != null)
            {
                if (data is AtsMsg<object> message)
                {
                    // 1. 类型检查
                    if (message.Body is StoplosslimitForJson limit)
                    {
                        // Handlers receive the inner STOPLOSSLIMIT value, not the
                        // StoplosslimitForJson wrapper.
                        if (sendLimit != null) { sendLimit(limit.STOPLOSSLIMIT); }
                    }
                }
            }

        }


        /// <summary>
        /// 接收停损详情返回的消息
        /// </summary>
        /// <param name="data"></param>
        public void onLimitDetail(object data)
        {
            if (data != null)
            {
                if (data is AtsMsg<object> message)
                {
                    // 1. 类型检查
                    if (message.Body is StoplosslimitdetailForJson detail)
                    {
                        // Handlers receive the inner STOPLOSSLIMITDETAIL value; if nothing is
                        // attached to sendDetail, the detail is discarded.
                        if (sendDetail != null) { sendDetail(detail.STOPLOSSLIMITDETAIL); }
                    }
                }
            }

        }



        /// <summary>
        /// 订阅停损限额
        /// </summary>
        /// <param name="topics"></param>
        public void subscribeLimit(string[] topics)
        {
            // The topics go to the limit server unchanged; the array is not checked or copied
            // first.
            IStoplosslimitSvrDALServer.subscribeLimitSvr(topics);
        }

        /// <summary>
        /// 取消订阅停损限额
        /// </summary>
        /// <param name="topics"></param>
        public void unSubscribeLimit(string[] topics)
        {
            IStoplosslimitSvrDALServer.unSubscribeLimitSvr(topics);
        }

        /// <summary>
        /// 订阅停损详情
        /// </summary>
        /// <param name="topics"></param>
        public void subscribeLimitDetail(string[] topics)
        {
            // Detail topics go through the same subscribeLimitSvr call on the same
            // IStoplosslimitSvrDALServer instance that subscribeLimit uses.
            IStoplosslimitSvrDALServer.subscribeLimitSvr(topics);
        }

        /// <summary>
        /// 取消订阅停损详情
        /// </summary>
        /// <param name="topics"></param>
        public void unSubscribeLimitDetail(string[] topics)
        {
            // Releases detail topics through unSubscribeLimitSvr on the limit server, the same
            // call unSubscribeLimit makes.
            IStoplosslimitSvrDALServer.unSubscribeLimitSvr(topics);
        }

        /// <summary>
        /// 订阅价格
        /// </summary>
        /// <param name="topics"></param>
        public void subMktPrice(string[] topics)
        {
            // Price topics go to MktPriceSvrDALServer, a separate property of the same interface
            // type that is assigned independently of IStoplosslimitSvrDALServer.
            MktPriceSvrDALServer.subscribeLimitSvr(topics);
        }

        /// <summary>
        /// 取消订阅价格
        /// </summary>
        /// <param name="topics"></param>
        public void unSubMktPrice(string[] topics)
        {
            MktPriceSvrDALServer.unSubscribeLimitSvr(topics);
        }
    }
}
