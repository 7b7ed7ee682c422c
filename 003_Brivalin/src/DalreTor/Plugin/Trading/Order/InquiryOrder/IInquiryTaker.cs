
namespace Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder
{
    /// <summary>
    /// One taker window for a single inquiry; On methods push state in, events report clicks.
    /// </summary>
    public interface IInquiryTaker
    {

        /// <summary>
        /// 撤回
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnWithDraw(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnClose(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 超时
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnTimeOut(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 拿起
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnPickUp(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 挂单
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnHold(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 新报价
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnNewPrice(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 完成
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnComplete(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 期权行权
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnExercised(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 改变
        /// </summary>
        /// <param name="inquiryOrder"></param>
        /// <param name="changeType"></param>
        void OnChange(IInquiryOrder inquiryOrder, string changeType);

        /// <summary>
        /// 数据源
        /// </summary>
        IInquiryOrder InquiryOrder { get; set; }

        /// <summary>
        /// 点击发送
        /// </summary>
        event InquiryTakerEventHandler SubmitClicked;

        /// <summary>
        /// 点击接受
        /// </summary>
        event InquiryTakerEventHandler AcceptClicked;

        /// <summary>
        /// 点击停止
        /// </summary>
        event InquiryTakerEventHandler StopClicked;

        /// <summary>
        /// 点击拒绝
        /// </summary>
        event InquiryTakerEventHandler RejectClicked;

        /// <summary>
        /// 点击撤回
        /// </summary>
        event InquiryTakerEventHandler WithDrawClicked;

        /// <summary>
        /// 标题改变
        /// </summary>
        event ChangedStrDel ChangeTitle;
        
        /// <summary>
        /// 收到新消息
        /// </summary>
        event NewMsgReceiveDel NewMsgReceive;

        /// <summary>
        /// 交易类型发生改变
        /// </summary>
        event TradeTypeChangedDel TradeTypeChanged;

        /// <summary>
        /// 高度
        /// </summary>
        int OrderHeight
        {
            get;
        }

        /// <summary>
        /// 宽度
        /// </summary>
        int OrderWidth
        {
            get;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        event CloseDel Close;
        
        /// <summary>
        /// 行权
        /// </summary>
        event InquiryTakerEventHandler ExercisedClicked;

        /// <summary>
        /// 到期
        /// </summary>
        event InquiryTakerEventHandler ExpiryClicked;

        /// <summary>
        /// 数据操作
        /// </summary>
        void Clear();

        /// <summary>
        /// 可手动删除界面的状态
        /// </summary>
        int Status { get; set; }

        /// <summary>
        /// Opens a new inquiry on the taker side.
        /// </summary>
        void OnNew(IInquiryOrder inquiryOrder);

        /// <summary>
        /// tipsCode picks the message shown to the user.
        /// </summary>
        void OnTips(IInquiryOrder inquiryOrder, string tipsCode);
    }
}
