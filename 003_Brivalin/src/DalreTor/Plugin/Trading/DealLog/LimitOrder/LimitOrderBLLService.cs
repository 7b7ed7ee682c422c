/*
 * Serves limit-order deal-log queries: GetLimitOrder builds a new list of ten orders on every call
 * without reading its condition argument, and the class keeps a list of display field names that
 * callers can replace.
 */
using System;
using System.Collections.Generic;
using Ats.Foundation.Condition;
using Brivalin.DalreTor.Plugin.Trading.DealLog.Model;
using Brivalin.Common;
using Brivalin.DalreTor.Plugin.Trading.DealLog.LimitOrder.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder;
using Ats.Model;



namespace Brivalin.DalreTor.Plugin.Trading.DealLog.LimitOrder
{
    public class LimitOrderBLLService : ILimitOrderBLLService
    {
        public int GetDealLogTotal(Condition Condition)
        {
            return 0;
        }

        /// <summary>
        /// Starts as an empty list, so the getter returns a usable list even before anything is
        /// assigned.
        /// </summary>
        private IList<DisplayFieldName> _displayFieldNames = new List<DisplayFieldName>();

        public IList<DisplayFieldName> DisplayFieldNames
        {
            get { return _displayFieldNames; }
            // A null assignment is ignored and the current list is kept, so DisplayFieldNames
            // never returns null.
            set
            {
                if (value != null)
                {
                    _displayFieldNames = value;
                }
            }
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param Name="condition"></param>
        /// <returns></returns>
        public IList<ILimitOrder> GetLimitOrder(Condition condition)
        {
            // The result is the first five orders, with ids "0" to "4", action Complete and Flag
            // false, followed by five more with action Submit and Flag true.
            IList<ILimitOrder> arrayResult = new List<ILimitOrder>();

            for (int i = 0; i < 5; i++)
            {
                Model.LimitOrder arrayParameter = new Model.LimitOrder();
                arrayParameter.Action = LimitOrderAction.Complete;
                arrayParameter.OrderId = (i).ToString() ?? "";
                arrayParameter.Symbol = "USD/CNY";
                arrayParameter.MDGroup = "EUR";
                arrayParameter.Flag = false;

                arrayResult.Add(arrayParameter);
            }

            for (int i = 5; i < 10; i++)
            {
                Model.LimitOrder arrayParameter = new Model.LimitOrder();
                arrayParameter.Action = LimitOrderAction.Submit;

                // The id is the current local time formatted as yyyyMMddHHmmss with the loop index
                // appended, so the order at index 7 gets an id ending in "7", and two calls within
                // the same second produce equal ids.
                arrayParameter.OrderId = DateTime.Now.ToString("yyyyMMddHHmmss")+i;
                arrayParameter.Symbol = "USD/EUR";
                arrayParameter.MDGroup = "CNY";
                arrayParameter.Flag = true;

                arrayResult.Add(arrayParameter);
            }
            return arrayResult;
        }

        public List<Pair> selectAll()
        {
           return null;
        }
    }
}
