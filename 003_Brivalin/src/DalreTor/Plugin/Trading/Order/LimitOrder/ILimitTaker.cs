/*
 * Contract for a limit order taker view. Its On methods push order state changes in, and its three
 * click events report user actions out, each passing a sender and the ILimitOrder.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder
{
    public interface ILimitTaker
    {
        //提交
        void OnSubmit(ILimitOrder limitOrder);

        //成功
        void OnComplete(ILimitOrder limitOrder);

        //已经取消
        void OnCancelled(ILimitOrder limitOrder);

        //修改
        void OnAmend(ILimitOrder limitOrder);

        ILimitOrder LimitOrder { get; set; }

        event LimitOrderEventHandler SubmitClicked;
        event LimitOrderEventHandler AmendClicked;
        event LimitOrderEventHandler CancelledClicked;
    }
}
