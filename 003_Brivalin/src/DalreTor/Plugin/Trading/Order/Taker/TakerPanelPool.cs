using System.Collections.Generic;

using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Taker
{
    /// <summary>
    /// Pool of quote panels sized by Num; a panel with Status 0 is free and Status 1 is handed out.
    /// Initialize fills the pool up to Num, so every ticket window sharing it keeps the size.
    /// </summary>
    public class TakerPanelPool
    {
        private List<IInquiryTaker> lt = new List<IInquiryTaker>();

        public int Num { get; set; }

        public void Initialize()
        {
            for (int i = lt.Count; i < Num; i++)
            {
                IInquiryTaker it = Brivalin.Common.Core.SpringHelper.GetObject<IInquiryTaker>("TakerPanel");
                lt.Add(it);
            }
        }

        /// <summary>
        /// Returns null when every panel is in use; the pool never grows here.
        /// </summary>
        public IInquiryTaker getAvailableTakerPanel()
        {
            IInquiryTaker inquiryTaker = null;
            // Finding and marking a panel happen under one lock so two callers cannot take the
            // same panel.
            lock (this)
            {
                foreach (IInquiryTaker it in lt)
                {
                    if (it.Status == 0)
                    {
                        inquiryTaker = it;
                        inquiryTaker.Status = 1;
                        break;
                    }
                }
            }
            return inquiryTaker;
        }


        /// <summary>
        /// Empties the whole pool, not one panel; later requests return null until Initialize runs
        /// again.
        /// </summary>
        public void CloseOneTakerPanel()
        {
            lock (this)
            {
                lt.Clear();
            }
        }

        /// <summary>
        /// Throws on a null panel. Resets Status before Clear so the panel is reusable.
        /// </summary>
        public void freeTakerPanel(IInquiryTaker inquiryTaker)
        {
            lock (this)
            {
                inquiryTaker.Status = 0;
                inquiryTaker.Clear();
            }
        }
    }
}
