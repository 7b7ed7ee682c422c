using System;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Seqence;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Handler
{
    /// <summary>
    /// 询价指令处理: registers the taker and maker windows, sends what their buttons ask through IMsgHander,
    /// and hands each incoming inquiry order to the window it belongs to (takers by SubmitId, makers by Gid)
    /// and to the incoming list.
    /// </summary>
    public class InquiryOrderHandler : IOrderHandler
    {
        public ISequence ISequence { get; set; }

        public IMsgHander IMsgHander { get; set; }

        public IInquiryTakerManager IInquiryTakerManager { get; set; }

        public IInquiryMakerManager IInquiryMakerManager { get; set; }

        public IInquiryOrderManager IInquiryOrderManager { get; set; }

        public IIncoming IIncoming { get; set; }

        #region IOrderHandler Members

        public void Process(IOrder order)
        {
            IInquiryOrder inquiryOrder = order as IInquiryOrder;
            if (inquiryOrder == null) return;

            if (IInquiryOrderManager != null && !string.IsNullOrEmpty(inquiryOrder.Gid))
            {
                if (inquiryOrder.Action == InquiryOrderAction.Close || inquiryOrder.Action == InquiryOrderAction.Complete)
                    IInquiryOrderManager.Remove(inquiryOrder);
                else
                    IInquiryOrderManager.Add(inquiryOrder);
            }

            IInquiryTaker taker = IInquiryTakerManager == null || string.IsNullOrEmpty(inquiryOrder.SubmitId) ? null : IInquiryTakerManager.Get(inquiryOrder.SubmitId);
            if (taker != null)
                ToTaker(taker, inquiryOrder);

            IInquiryMaker maker = IInquiryMakerManager == null || string.IsNullOrEmpty(inquiryOrder.Gid) ? null : IInquiryMakerManager.Get(inquiryOrder.Gid);
            if (maker != null)
                ToMaker(maker, inquiryOrder);

            if (IIncoming != null)
                ToIncoming(inquiryOrder);
        }

        #endregion

        private void ToTaker(IInquiryTaker taker, IInquiryOrder inquiryOrder)
        {
            switch (inquiryOrder.Action)
            {
                case InquiryOrderAction.New: taker.OnNew(inquiryOrder); break;
                case InquiryOrderAction.Price: taker.OnNewPrice(inquiryOrder); break;
                case InquiryOrderAction.Pickup: taker.OnPickUp(inquiryOrder); break;
                case InquiryOrderAction.Hold: taker.OnHold(inquiryOrder); break;
                case InquiryOrderAction.Complete: taker.OnComplete(inquiryOrder); break;
                case InquiryOrderAction.Exercised:
                case InquiryOrderAction.Expiry: taker.OnExercised(inquiryOrder); break;
                case InquiryOrderAction.Withdrawn:
                case InquiryOrderAction.Cancelled: taker.OnWithDraw(inquiryOrder); break;
                case InquiryOrderAction.Reject:
                case InquiryOrderAction.Close: taker.OnClose(inquiryOrder); break;
                case InquiryOrderAction.TimeOut: taker.OnTimeOut(inquiryOrder); break;
                case InquiryOrderAction.CreditFail: taker.OnTips(inquiryOrder, inquiryOrder.Code); break;
            }
        }

        private void ToMaker(IInquiryMaker maker, IInquiryOrder inquiryOrder)
        {
            switch (inquiryOrder.Action)
            {
                case InquiryOrderAction.Pickup: maker.OnPickup(inquiryOrder); break;
                case InquiryOrderAction.Hold: maker.OnHold(inquiryOrder); break;
                case InquiryOrderAction.Reject: maker.OnReject(inquiryOrder); break;
                case InquiryOrderAction.Complete: maker.OnComplete(inquiryOrder); break;
                case InquiryOrderAction.Withdraw:
                case InquiryOrderAction.Withdrawn:
                case InquiryOrderAction.Cancelled:
                case InquiryOrderAction.TimeOut:
                case InquiryOrderAction.Close: maker.OnClose(inquiryOrder); break;
            }
        }

        private void ToIncoming(IInquiryOrder inquiryOrder)
        {
            switch (inquiryOrder.Action)
            {
                case InquiryOrderAction.Submit: IIncoming.OnNewDeal(inquiryOrder); break;
                case InquiryOrderAction.Pickup: IIncoming.OnPickup(inquiryOrder); break;
                case InquiryOrderAction.Hold: IIncoming.OnHold(inquiryOrder); break;
                case InquiryOrderAction.Withdraw:
                case InquiryOrderAction.Withdrawn:
                case InquiryOrderAction.Cancelled:
                case InquiryOrderAction.TimeOut:
                case InquiryOrderAction.Reject:
                case InquiryOrderAction.Complete:
                case InquiryOrderAction.Close: IIncoming.OnClose(inquiryOrder); break;
            }
        }

        public void RegisterTaker(IInquiryTaker inquiryTaker)
        {
            // 提交报价Id 前端生成
            if (string.IsNullOrEmpty(inquiryTaker.InquiryOrder.SubmitId) && ISequence != null)
                inquiryTaker.InquiryOrder.SubmitId = ISequence.GetId();
            inquiryTaker.SubmitClicked -= taker_SubmitClicked;
            inquiryTaker.AcceptClicked -= taker_AcceptClicked;
            inquiryTaker.RejectClicked -= taker_RejectClicked;
            inquiryTaker.StopClicked -= taker_WithDrawClicked;
            inquiryTaker.WithDrawClicked -= taker_WithDrawClicked;
            inquiryTaker.ExercisedClicked -= taker_ExercisedClicked;
            inquiryTaker.ExpiryClicked -= taker_ExpiryClicked;
            inquiryTaker.SubmitClicked += taker_SubmitClicked;
            inquiryTaker.AcceptClicked += taker_AcceptClicked;
            inquiryTaker.RejectClicked += taker_RejectClicked;
            inquiryTaker.StopClicked += taker_WithDrawClicked;
            inquiryTaker.WithDrawClicked += taker_WithDrawClicked;
            inquiryTaker.ExercisedClicked += taker_ExercisedClicked;
            inquiryTaker.ExpiryClicked += taker_ExpiryClicked;
            IInquiryTakerManager.Add(inquiryTaker);
        }

        public void UnRegisterTaker(IInquiryTaker inquiryTaker)
        {
            if (inquiryTaker == null) return;
            inquiryTaker.SubmitClicked -= taker_SubmitClicked;
            inquiryTaker.AcceptClicked -= taker_AcceptClicked;
            inquiryTaker.RejectClicked -= taker_RejectClicked;
            inquiryTaker.StopClicked -= taker_WithDrawClicked;
            inquiryTaker.WithDrawClicked -= taker_WithDrawClicked;
            inquiryTaker.ExercisedClicked -= taker_ExercisedClicked;
            inquiryTaker.ExpiryClicked -= taker_ExpiryClicked;
            IInquiryTakerManager.Remove(inquiryTaker);
        }

        public void RegisterMaker(IInquiryMaker inquiryMaker)
        {
            inquiryMaker.SendPriceClicked += maker_SendPriceClicked;
            inquiryMaker.AcceptClicked += maker_AcceptClicked;
            inquiryMaker.HoldClicked += maker_HoldClicked;
            inquiryMaker.WithdrawClicked += maker_WithdrawClicked;
            inquiryMaker.StopClicked += maker_StopClicked;
            IInquiryMakerManager.Add(inquiryMaker);
        }

        public void UnRegisterMaker(IInquiryMaker inquiryMaker)
        {
            if (inquiryMaker == null) return;
            inquiryMaker.SendPriceClicked -= maker_SendPriceClicked;
            inquiryMaker.AcceptClicked -= maker_AcceptClicked;
            inquiryMaker.HoldClicked -= maker_HoldClicked;
            inquiryMaker.WithdrawClicked -= maker_WithdrawClicked;
            inquiryMaker.StopClicked -= maker_StopClicked;
            IInquiryMakerManager.Remove(inquiryMaker);
        }

        private CheckResult taker_SubmitClicked(IInquiryTaker taker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Submit); }
        private CheckResult taker_AcceptClicked(IInquiryTaker taker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Accept); }
        private CheckResult taker_RejectClicked(IInquiryTaker taker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Reject); }
        private CheckResult taker_WithDrawClicked(IInquiryTaker taker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Withdraw); }
        private CheckResult taker_ExercisedClicked(IInquiryTaker taker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Exercised); }
        private CheckResult taker_ExpiryClicked(IInquiryTaker taker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Expiry); }

        private CheckResult maker_SendPriceClicked(IInquiryMaker maker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Price); }
        private CheckResult maker_AcceptClicked(IInquiryMaker maker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Complete); }
        private CheckResult maker_HoldClicked(IInquiryMaker maker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Hold); }
        private CheckResult maker_WithdrawClicked(IInquiryMaker maker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Reject); }
        private CheckResult maker_StopClicked(IInquiryMaker maker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Close); }

        private CheckResult Send(IInquiryOrder order, InquiryOrderAction action)
        {
            if (order == null || IMsgHander == null)
                return new CheckResult { Code = "9999", Comment = order == null ? "no order" : "no IMsgHander" };
            order.Action = action;
            return IMsgHander.SendOrder(order);
        }
    }
}
