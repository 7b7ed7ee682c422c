/*
 * Sends orders to the bilateral order server and hands each order pushed over MQ to the handler
 * chain. SendOrder reports back through a CheckResult instead of throwing: Code "0000" with the
 * order's Gid in Comment, or "9999" with a reason. Pushed messages go ProcessMessage, then
 * OnOrder, then IOrderHandler.Process, with the order taken from body field 0. Load and UnLoad
 * subscribe and unsubscribe this object on the same session topic.
 */
using System;
using Ats.DAL.Interface.BilateralOrderSvr;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Seqence;
using Brivalin.MQ;
using Brivalin.MQ.Imp;
using com.adaptiveMQ2.message;

namespace Brivalin.DalreTor.Plugin.Trading.Order.MsgHandler
{
    /// <summary>
    /// 双边报价消息处理: sends orders to the bilateral order server and passes every order the server pushes
    /// on the session's order topic "YK.ORDER.&lt;SessionId&gt;" (the topic ReflectionPlugin subscribes it to)
    /// to IOrderHandler (the OrderHandlers chain). Load (run with the plug-in's base data) subscribes the topic.
    /// </summary>
    public class BilateralMsgHandler : IMsgHander, IMessageProcessor, IBaseData
    {
        /// <summary>订单在消息体中的字段</summary>
        public const int OrderField = 0;

        public IOrderHandler IOrderHandler { get; set; }

        public ISequence ISequence { get; set; }

        public IBilateralOrderSvrDALServer IBilateralOrderSvrDALServer { get; set; }

        private string Topic
        {
            // The topic is rebuilt from the current session id on every read. For example, session
            // "A1" gives "YK.ORDER.A1".
            get { return "YK.ORDER." + LocalEnv.UserInfo.SessionId; }
        }

        public void Initialize()
        {
            MQManager.GetInstance().SubScribe(Topic, this);
        }

        public void Load()
        {
            Initialize();
        }

        public void UnLoad()
        {
            MQManager.GetInstance().UnsubScribe(Topic, this);
        }

        public void OnOrder(IOrder order)
        {
            // A push whose field 0 is not an IOrder, or one that arrives with no handler set, is
            // dropped silently.
            if (order != null && IOrderHandler != null)
                IOrderHandler.Process(order);
        }

        public CheckResult SendOrder(IOrder order)
        {
            CheckResult result = new CheckResult();
            try
            {
                if (order == null)
                {
                    result.Code = "9999";
                    result.Comment = "no order";
                    return result;
                }
                IInquiryOrder inquiryOrder = order as IInquiryOrder;
                if (inquiryOrder != null)
                    inquiryOrder.UpdateTime = DateTime.Now.ToString("HH:mm:ss");
                var msg = IBilateralOrderSvrDALServer.SendOrder(order);
                // If the reply header fails the check, the server's header message is returned
                // under code "9999".
                if (!WebServicesHelper.CheckResult(msg.Header, false))
                {
                    result.Code = "9999";
                    result.Comment = msg.Header.Message;
                    return result;
                }
                // 后台生成全局Id: the reply of a new request carries the Gid the server gave it.
                IOrder reply = msg.Body as IOrder;
                // The Gid is filled only when the order has none, so an order that already has a
                // Gid keeps it.
                if (string.IsNullOrEmpty(order.Gid) && reply != null)
                    order.Gid = reply.Gid;
                result.Code = "0000";
                result.Comment = order.Gid;
            }
            catch (Exception e)
            {
                // Any exception, including a missing DAL server, is logged and turned into "9999"
                // with the exception text.
                LogHelper.Error(e);
                result.Code = "9999";
                result.Comment = e.Message;
            }
            return result;
        }

        public void ProcessMessage(Message msg)
        {
            if (msg == null || msg.MessageBody == null) return;
            OnOrder(msg.MessageBody.get(OrderField) as IOrder);
        }

        public void OnEvent(int nCode)
        {
        }
    }
}
