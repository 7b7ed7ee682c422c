using System;
using Brivalin.Common;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Seqence;
using Brivalin.MQ;
using Brivalin.MQ.Imp;
using com.adaptiveMQ2.message;

namespace Brivalin.DalreTor.Plugin.Trading.Order.MsgHandler
{
    /// <summary>
    /// 双边报价消息处理: sends orders on the session's order topic "YK.ORDER.&lt;SessionId&gt;" (the topic the
    /// bilateral order server is subscribed to in ReflectionPlugin) and passes every order arriving on it to
    /// IOrderHandler (the OrderHandlers chain).
    /// </summary>
    public class BilateralMsgHandler : IMsgHander, IMessageProcessor
    {
        /// <summary>订单在消息体中的字段</summary>
        public const int OrderField = 0;

        public IOrderHandler IOrderHandler { get; set; }

        public ISequence ISequence { get; set; }

        private string Topic
        {
            get { return "YK.ORDER." + LocalEnv.UserInfo.SessionId; }
        }

        public void Initialize()
        {
            MQManager.GetInstance().SubScribe(Topic, this);
        }

        public void OnOrder(IOrder order)
        {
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
                // 后台生成全局Id: the first message of an order gets its Gid here.
                if (string.IsNullOrEmpty(order.Gid) && ISequence != null)
                    order.Gid = ISequence.GetId();
                IInquiryOrder inquiryOrder = order as IInquiryOrder;
                if (inquiryOrder != null)
                    inquiryOrder.UpdateTime = DateTime.Now.ToString("HH:mm:ss");
                MessageRecord body = new MessageRecord();
                body.set(OrderField, order);
                com.adaptiveMQ2.LocalBus.Publish(new Message(Topic, body));
                result.Code = "0000";
                result.Comment = order.Gid;
            }
            catch (Exception e)
            {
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
