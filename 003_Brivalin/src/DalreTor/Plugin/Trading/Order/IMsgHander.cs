/*
 * Declares IMsgHander, whose OnOrder takes an incoming IOrder and whose SendOrder sends one and
 * returns a CheckResult. It also declares the delegate types used by inquiry and limit order
 * views. Inquiry handlers return CheckResult so whoever raises the event gets a result back, while
 * the limit order handler returns void.
 */
using Brivalin.YG.Plugin.Trading.FX.Input;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder;

namespace Brivalin.DalreTor.Plugin.Trading.Order
{
    /// <summary>
    /// 消息处理器
    /// 将接收到的消息协调好，传递到相应的处理模块
    /// </summary>
    public interface IMsgHander
    {
        /// <summary>
        /// 处理新消息收到信息
        /// </summary>
        /// <param name="order"></param>
        void OnOrder(IOrder order);

        /// <summary>
        /// 发送订单
        /// </summary>
        /// <param name="order"></param>
        CheckResult SendOrder(IOrder order);
    }

    /// <summary>
    /// 新消息接受代理
    /// </summary>
    /// <param name="id"></param>
    public delegate void NewMsgReceiveDel(string id);

    /// <summary>
    /// 交易类型改变代理
    /// </summary>
    public delegate void TradeTypeChangedDel();

    /// <summary>
    /// 标题发生改变
    /// </summary>
    /// <param name="str"></param>
    public delegate void ChangedStrDel(string str);
    
    /// <summary>
    /// Like ChangedStrDel, but it carries a ControlAction together with the string.
    /// </summary>
    public delegate void ChangedStrDels(ControlAction action,string str);

    /// <summary>
    /// 关闭代理
    /// </summary>
    /// <param name="id"></param>
    public delegate void CloseDel(string id);

    /// <summary>
    /// The maker-level handler passes the raising IInquiryMaker with the order, while the panel
    /// variant below passes only the order.
    /// </summary>
    public delegate CheckResult InquiryMakerEventHandler(IInquiryMaker inquiryMaker, IInquiryOrder inquiryOrder);

    public delegate CheckResult InquiryMakerPanelEventHandler(IInquiryOrder inquiryOrder);

    /// <summary>
    /// Sender-style variant with an object sender, used by the PickupClicked event of IIncoming.
    /// </summary>
    public delegate CheckResult InquiryOrderEventHandler(object sender, IInquiryOrder inquiryOrder);

    /// <summary>
    /// The taker side has the same split: the taker-level handler carries the IInquiryTaker, and
    /// the panel variant passes only the order.
    /// </summary>
    public delegate CheckResult InquiryTakerEventHandler(IInquiryTaker inquiryTaker, IInquiryOrder inquiryOrder);

    public delegate CheckResult InquiryTakerPannelEventHandler(IInquiryOrder inquiryOrder);

    public delegate void LimitOrderEventHandler(object sender, ILimitOrder inquiryOrder);
}
