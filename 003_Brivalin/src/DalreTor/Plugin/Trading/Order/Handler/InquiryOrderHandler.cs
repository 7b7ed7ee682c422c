/*
 * Incoming orders pass through Process in a fixed order: first the order store, then the taker
 * window matched by SubmitId, then the maker window matched by Gid, then the dealer's incoming
 * list, so one message can update all four. Outgoing actions take the reverse path. Window and
 * list events land in small handlers that all funnel into Send, which stamps the action on the
 * order and passes it to IMsgHander. Every += in registration follows a matching -=, so
 * registering again never doubles a subscription. Matching replies to a taker depends on the
 * SubmitId that RegisterTaker assigns.
 */
using System;
using System.Collections;
using System.Reflection;
using Brivalin.Common;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Seqence;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Handler
{
    /// <summary>
    /// 询价指令处理: registers the taker and maker windows, sends what their buttons ask through IMsgHander,
    /// and hands each incoming inquiry order to the window it belongs to (takers by SubmitId, makers by Gid)
    /// and to the incoming list the dealer opened (RegisterIncoming). The window's own order takes the values of
    /// the one that arrived first, so its panel reads the new state (prices, Gid, action) from the order it holds.
    /// </summary>
    public class InquiryOrderHandler : IOrderHandler
    {
        /// <summary>
        /// Only RegisterTaker reads this, and only when the taker's order has no SubmitId yet; when
        /// it is null such an order keeps its empty SubmitId.
        /// </summary>
        public ISequence ISequence { get; set; }

        /// <summary>
        /// When null, Send returns a CheckResult with Code 9999 instead of sending, so every button
        /// and pick-up reports that result.
        /// </summary>
        public IMsgHander IMsgHander { get; set; }

        public IInquiryTakerManager IInquiryTakerManager { get; set; }

        public IInquiryMakerManager IInquiryMakerManager { get; set; }

        /// <summary>
        /// Optional: when null, Process skips the store step but still routes the order to the
        /// windows and the incoming list.
        /// </summary>
        public IInquiryOrderManager IInquiryOrderManager { get; set; }

        /// <summary>
        /// Set only through RegisterIncoming, so the PickupClicked subscription always follows the
        /// current list.
        /// </summary>
        public IIncoming IIncoming { get; private set; }

        /// <summary>The incoming list the dealer sees: it lists new requests and its pick-up is sent for the dealer.</summary>
        public void RegisterIncoming(IIncoming incoming)
        {
            // Detaching from the previous list first means that replacing it, or registering the
            // same list again, leaves exactly one subscription; passing null only detaches.
            if (IIncoming != null)
                IIncoming.PickupClicked -= incoming_PickupClicked;
            IIncoming = incoming;
            if (incoming != null)
                incoming.PickupClicked += incoming_PickupClicked;
        }

        private CheckResult incoming_PickupClicked(object sender, IInquiryOrder order)
        {
            // A pick-up without an order is refused with the same 9999 code Send uses, before
            // LocalEnv is read.
            if (order == null) return new CheckResult { Code = "9999", Comment = "no order" };
            // The current user's name and group are written onto the order itself before sending,
            // so the sent message carries who picked it up.
            order.MakerID = LocalEnv.UserInfo.UserName;
            order.MakerGroup = LocalEnv.UserInfo.GroupName;
            return Send(order, InquiryOrderAction.Pickup);
        }

        #region IOrderHandler Members

        public void Process(IOrder order)
        {
            IInquiryOrder inquiryOrder = order as IInquiryOrder;
            if (inquiryOrder == null) return;

            // Orders without a Gid are never stored; Close and Complete remove an order from the
            // store, and every other action adds it.
            if (IInquiryOrderManager != null && !string.IsNullOrEmpty(inquiryOrder.Gid))
            {
                if (inquiryOrder.Action == InquiryOrderAction.Close || inquiryOrder.Action == InquiryOrderAction.Complete)
                    IInquiryOrderManager.Remove(inquiryOrder);
                else
                    IInquiryOrderManager.Add(inquiryOrder);
            }

            // An order whose SubmitId is empty or unknown to the taker manager reaches no taker.
            IInquiryTaker taker = IInquiryTakerManager == null || string.IsNullOrEmpty(inquiryOrder.SubmitId) ? null : IInquiryTakerManager.Get(inquiryOrder.SubmitId);
            if (taker != null)
            {
                // The window keeps its own order object: the arrival's values are copied into it
                // and the window is called with that object, falling back to the arrival only when
                // the window holds no order.
                CopyValues(taker.InquiryOrder, inquiryOrder);
                ToTaker(taker, taker.InquiryOrder ?? inquiryOrder);
            }

            // Makers are matched by Gid instead, so the same message can reach both a taker and a
            // maker window.
            IInquiryMaker maker = IInquiryMakerManager == null || string.IsNullOrEmpty(inquiryOrder.Gid) ? null : IInquiryMakerManager.Get(inquiryOrder.Gid);
            if (maker != null)
            {
                CopyValues(maker.InquiryOrder, inquiryOrder);
                ToMaker(maker, maker.InquiryOrder ?? inquiryOrder);
            }

            // The incoming list gets every order whatever matched above; ToIncoming filters by
            // action.
            if (IIncoming != null)
                ToIncoming(inquiryOrder);
        }

        #endregion

        /// <summary>
        /// Sets the public properties of target (an order of the same kind) to those of source; a list of the same
        /// length has its items set one by one, so the window keeps its own objects.
        /// </summary>
        private static void CopyValues(object target, object source)
        {
            // Nothing is copied for a null side, for the same object, or for different runtime
            // types; the type check also makes the recursive calls on list items skip items of
            // another type.
            if (target == null || source == null || ReferenceEquals(target, source) || target.GetType() != source.GetType()) return;
            foreach (PropertyInfo p in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Properties that cannot be both read and written, and indexed ones, are skipped,
                // since each value is read from source and written to target.
                if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0) continue;
                object value = p.GetValue(source, null);
                IList targetList = p.GetValue(target, null) as IList;
                IList sourceList = value as IList;
                // Equal-length lists are updated item by item so the window keeps its own objects;
                // arrays, lists of another length and all other values are replaced by the source
                // value. For example, a target list of 2 items and a source of 2 updates both
                // items in place, while a source of 3 makes the target property refer to the
                // source list.
                if (targetList != null && sourceList != null && targetList.Count == sourceList.Count && !(value is Array))
                {
                    for (int i = 0; i < targetList.Count; i++)
                    {
                        // Reference items other than strings are copied property by property
                        // through recursion; value types, strings and null items are assigned into
                        // the slot.
                        if (targetList[i] != null && sourceList[i] != null && !targetList[i].GetType().IsValueType && !(targetList[i] is string))
                            CopyValues(targetList[i], sourceList[i]);
                        else
                            targetList[i] = sourceList[i];
                    }
                }
                else
                {
                    p.SetValue(target, value, null);
                }
            }
        }

        private void ToTaker(IInquiryTaker taker, IInquiryOrder inquiryOrder)
        {
            // Actions with no case here, such as Submit or Accept, leave the taker unchanged. Some
            // actions share a handler: Exercised and Expiry both call OnExercised, Withdrawn and
            // Cancelled call OnWithDraw, and Reject and Close call OnClose.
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
                // CreditFail passes the order's Code as the second argument of OnTips.
                case InquiryOrderAction.CreditFail: taker.OnTips(inquiryOrder, inquiryOrder.Code); break;
            }
        }

        private void ToMaker(IInquiryMaker maker, IInquiryOrder inquiryOrder)
        {
            // Makers react only to these actions; Withdraw, Withdrawn, Cancelled, TimeOut and
            // Close all go to OnClose.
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
            // Submit alone goes to OnNewDeal; every ending action, including Complete and Reject,
            // goes to OnClose.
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
            // Removing each handler before adding it makes a second registration of the same
            // window harmless; StopClicked and WithDrawClicked share one handler, so both send
            // Withdraw.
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
            // The window is added only after its SubmitId is filled in, so it is added with the id
            // that Process later looks up.
            IInquiryTakerManager.Add(inquiryTaker);
        }

        public void UnRegisterTaker(IInquiryTaker inquiryTaker)
        {
            // A null window is ignored; otherwise the handlers attached by RegisterTaker are
            // removed, so its buttons stop sending.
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

        /// <summary>
        /// Makers get no id here: Process finds them through their order's Gid.
        /// </summary>
        public void RegisterMaker(IInquiryMaker inquiryMaker)
        {
            inquiryMaker.SendPriceClicked -= maker_SendPriceClicked;
            inquiryMaker.AcceptClicked -= maker_AcceptClicked;
            inquiryMaker.HoldClicked -= maker_HoldClicked;
            inquiryMaker.WithdrawClicked -= maker_WithdrawClicked;
            inquiryMaker.StopClicked -= maker_StopClicked;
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

        /// <summary>
        /// Each taker button maps to one action sent through Send; the taker argument is not used,
        /// only the order.
        /// </summary>
        private CheckResult taker_SubmitClicked(IInquiryTaker taker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Submit); }
        private CheckResult taker_AcceptClicked(IInquiryTaker taker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Accept); }
        private CheckResult taker_RejectClicked(IInquiryTaker taker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Reject); }
        private CheckResult taker_WithDrawClicked(IInquiryTaker taker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Withdraw); }
        private CheckResult taker_ExercisedClicked(IInquiryTaker taker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Exercised); }
        private CheckResult taker_ExpiryClicked(IInquiryTaker taker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Expiry); }

        /// <summary>A price; a panel that marked the order SubmitInput (the forced hedges) deals it at once, as the dealer enters it.</summary>
        private CheckResult maker_SendPriceClicked(IInquiryMaker maker, IInquiryOrder order) { return Send(order, order != null && order.Action == InquiryOrderAction.SubmitInput ? InquiryOrderAction.SubmitInput : InquiryOrderAction.Price); }
        /// <summary>
        /// Some maker buttons send actions with other names: Accept sends Complete, Withdraw sends
        /// Reject and Stop sends Close.
        /// </summary>
        private CheckResult maker_AcceptClicked(IInquiryMaker maker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Complete); }
        private CheckResult maker_HoldClicked(IInquiryMaker maker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Hold); }
        private CheckResult maker_WithdrawClicked(IInquiryMaker maker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Reject); }
        private CheckResult maker_StopClicked(IInquiryMaker maker, IInquiryOrder order) { return Send(order, InquiryOrderAction.Close); }

        private CheckResult Send(IInquiryOrder order, InquiryOrderAction action)
        {
            // Both checks come before Action is set, so a refused send leaves the order's Action
            // untouched.
            if (order == null || IMsgHander == null)
                return new CheckResult { Code = "9999", Comment = order == null ? "no order" : "no IMsgHander" };
            // Action is written onto the caller's order object itself, so whoever holds that order
            // sees the requested action until an arriving order's values are copied over it.
            order.Action = action;
            return IMsgHander.SendOrder(order);
        }
    }
}
