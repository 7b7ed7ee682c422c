namespace Brivalin.DalreTor.Plugin.Trading.Order
{
    /// <summary>
    /// 订单处理接口
    /// </summary>
    public interface IOrderHandler
    {
        /// <summary>
        /// 对相应的信息进行加工处理，传送到相应的模块
        /// 前端模块同 inquiryMaker,inquiryTaker,limitMaker,limitTaker
        /// 
        /// 后端模块，RequestAckRouter进行解码，然后MakerOrderRouter和TakerOrderRouter分箱路由，最终传递至相应的前端模块
        /// </summary>
        /// <param name="order"></param>
        void Process(IOrder order);

    }

}
