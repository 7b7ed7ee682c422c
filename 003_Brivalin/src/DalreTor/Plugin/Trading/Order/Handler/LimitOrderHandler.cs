/*
 * Routes incoming limit orders to the taker registered under their SubmitId, and turns a taker's
 * click events into outgoing orders. RegisterTaker subscribes this handler to the taker's Submit,
 * Amend and Cancelled events and stores the taker in ILimitTakerManager. Each event stamps the
 * matching Action on the order and sends it through IMsgHander, with Submit also recording the
 * order in ILimitOrderManager. Process handles replies, calling the taker callback that matches
 * Submit, Complete, Amend or Cancelled. The manager properties must be assigned before
 * RegisterTaker, Process or a click event runs.
 */
using Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder;
using Brivalin.DalreTor.Plugin.Trading.Seqence;
using System;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Handler
{

    public class LimitOrderHandler : IOrderHandler
    {
        public ISequence ISequence { get; set; }

        public IMsgHander IMsgHander { get; set; }
        public ILimitTakerManager ILimitTakerManager { get; set; }
        public ILimitOrderManager ILimitOrderManager { get; set; }

        #region IOrderHandler Members

        public void Process(IOrder order)
        {
            // Orders that are not ILimitOrder, including null, are ignored, so this handler can
            // sit in a composite with handlers for other order types.
            ILimitOrder limitOrder = order as ILimitOrder;
            if (limitOrder != null)
            {
                Console.WriteLine("recv Deal: {0}", limitOrder.Action);
                switch (limitOrder.Action)
                {
                    case LimitOrderAction.Submit:
                        // If no taker is found for the SubmitId, the reply is dropped without
                        // notice; any Action outside these four cases also has no effect.
                        ILimitTaker taker = ILimitTakerManager.Get(limitOrder.SubmitId);
                        if (taker != null)
                            taker.OnSubmit(limitOrder);
                        break;
                    case LimitOrderAction.Complete:
                        taker = ILimitTakerManager.Get(limitOrder.SubmitId);
                        if (taker != null)
                            taker.OnComplete(limitOrder);
                        break;
                    case LimitOrderAction.Amend:
                        taker = ILimitTakerManager.Get(limitOrder.SubmitId);
                        if (taker != null)
                            taker.OnAmend(limitOrder);
                        break;
                    case LimitOrderAction.Cancelled:
                        taker = ILimitTakerManager.Get(limitOrder.SubmitId);
                        if (taker != null)
                            taker.OnCancelled(limitOrder);
                        break;
                }
            }
        }

        #endregion

        public void RegisterTaker(ILimitTaker limitTaker)
        {
            limitTaker.SubmitClicked += limitTaker_SubmitClicked;
            limitTaker.AmendClicked += limitTaker_AmendClicked;
            limitTaker.CancelledClicked += limitTaker_CancelledClicked;
            // The taker is subscribed to events before it is stored, so the manager only holds
            // takers already wired to this handler.
            ILimitTakerManager.Add(limitTaker);
        }

        void limitTaker_CancelledClicked(object sender,ILimitOrder limitOrder)
        {
            if (limitOrder != null)
            {
                // The Action is written onto the caller's own order object, so that instance keeps
                // the last action sent.
                limitOrder.Action = LimitOrderAction.Cancelled;
                SendDealMessage(limitOrder);
            }
        }

        void limitTaker_AmendClicked(object sender,ILimitOrder limitOrder)
        {
            if (limitOrder != null)
            {
                limitOrder.Action = LimitOrderAction.Amend;
                SendDealMessage(limitOrder);
            }
        }

        void limitTaker_SubmitClicked(object sender, ILimitOrder limitOrder)
        {
            if (limitOrder != null)
            {
                limitOrder.Action = LimitOrderAction.Submit;               
                // Submit is the only outgoing action that records the order in ILimitOrderManager,
                // and this happens before sending.
                ILimitOrderManager.Add(limitOrder);
                SendDealMessage(limitOrder);
            }
        }

        public void UnRegisterTaker(ILimitTaker limitTaker)
        {
            ILimitTakerManager.Remove(limitTaker);
        }

        private void SendDealMessage(ILimitOrder limitOrder)
        {
            if (limitOrder != null)
            {               
                // With no message handler assigned, nothing is sent, even though a submitted order
                // has already been added to ILimitOrderManager.
                if (IMsgHander != null)
                    IMsgHander.SendOrder(limitOrder);
            }
        }
    
    }

}
