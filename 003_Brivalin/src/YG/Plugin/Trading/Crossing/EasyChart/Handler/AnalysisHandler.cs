/*
 * Connects the chart data managers to the rate server and the tick cache. requestHistory fetches a
 * history blob for a condition and stores it in the cache. getAllDataByKey reads the cached rows
 * and, the first time a key is seen, subscribes to live prices for it through IExtPrice. Each live
 * price then reaches OnPrice, which appends it to the cache before raising sendNewPrice. The cache
 * only appends to keys that already exist, so live ticks for a condition are kept only after its
 * history has been added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.RateIntenal;
using Ats.Model.MO.Message;
using Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Data;
using Ats.Model.QuotationAnalysis;
using Ats.Model.Pricing;
using Brivalin.Common.Price;
using Brivalin.YG.Plugin.Crossing.Utils;
using Brivalin.Common;
using Brivalin.Common.Price.ExtPrice;
using Ats.Foundation.Message;

namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Handler
{
    public class AnalysisHandler : IAnalysisHandler, ISubScribeExtPrice
    {
        #region IPriceSvrDALServer ：全部价格服务器接口
        public IRateInternalDALServer IRateInternalDALServer
        {
            get;
            set;
        }
        #endregion

        #region ITickCache :缓存
        public ITickCache ITickCache
        {
            get;
            set;
        }

        public event System.Action<MarketDataIncrementalRefresh> sendData;
        #endregion
        /// <summary>
        /// 获取缓存数据量
        /// </summary>
        /// <returns></returns>
        public int getCountByKey(string key)
        {
            return ITickCache.getCountByKey(key);
        }

        #region IAnalysisHandler 成员
        /// <summary>
        /// 历史分析数据
        /// </summary>
        /// <param name="con">条件</param>
        public void requestHistory(ConditionParam con)
        {
            // A null response leaves the cache as it was. Otherwise the blob is passed on with its
            // condition, which the cache turns into the key.
            CedaObject cedaObject = IRateInternalDALServer.requestHistoryData(con);
            if (cedaObject != null)
                ITickCache.add(cedaObject.BlobMessage, con);
        }

        /// <summary>
        /// 订阅单售价
        /// </summary>
        /// <param name="topic"></param>
        public void SubScribePricing(string[] topic)
        {
            IRateInternalDALServer.SubScribeRate(topic);
        }
        /// <summary>
        /// 取消订阅
        /// </summary>
        /// <param name="topic"></param>
        public void UnSubScribePricing(string[] topic)
        {
            IRateInternalDALServer.UnSubScribeRate(topic);
        }

        /// <summary>
        /// 数据处理
        /// </summary>
        /// <param name="o"></param>
        public void onData(object o)
        {
            var brivalinMsg = o as AtsMsg<System.Object>;
        }

        /// <summary>
        /// 根据关键字查询整个数据
        /// </summary>
        /// <param name="ConditionParam"></param>
        /// <returns></returns>
        public List<string> getAllDataByKey(ConditionParam ConditionParam)
        {
            string key = PriceConvertHelper.getConditionKey(ConditionParam);
            List<string> lData = ITickCache.getAllDataByKey(key);
            // subDic remembers which keys are subscribed, so repeated reads of one key subscribe
            // only once.
            if (!subDic.ContainsKey(key))
            {
                PriceParas priceParas = getPriceParas(ConditionParam);
                subDic.Add(key, priceParas);
                // The handler passes itself, so prices for this subscription come back through
                // ISubScribeExtPrice.OnPrice.
                IExtPrice.SubScribePrice(priceParas, this);
            }
            // The returned list is a copy of the cache's rows; later ticks need another call.
            return lData;
        }

        /// <summary>
        /// Copies the price type, instrument and symbol from the condition into the subscription
        /// parameters.
        /// </summary>
        private PriceParas getPriceParas(ConditionParam con)
        {
            PriceParas priceParas = new PriceParas();
            priceParas.Type = con.PriceType;
            priceParas.Instrument = con.Instrument;
            priceParas.Symbol = con.SymbolCode;
            return priceParas;
        }
        #endregion

        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice
        {
            get;
            set;
        }
        /// <summary>
        /// Maps each subscribed key to the parameters used for it; UnSubScribePrice hands these
        /// back to IExtPrice.
        /// </summary>
        private Dictionary<string, PriceParas> subDic = new Dictionary<string, PriceParas>();
        private bool hadSub = false;
        public void UnSubScribePrice()
        {
            // Unsubscribes all recorded parameters in one call; the entries stay in subDic.
            IExtPrice.UnSubScribePrices(subDic.Values.ToList(), this);
        }

        public event Action<ExtOfrPrice> sendNewPrice;
        void ISubScribeExtPrice.OnPrice(ExtOfrPrice price)
        {
            #region 计算汇率价格
            // The cache is updated before the event is raised, so a handler that reads the cache
            // already sees the new row.
            ITickCache.addNewPrice(price);
            #endregion
            // The event is null while no handler is attached, and raising it is then skipped.
            if(null!=sendNewPrice)
                sendNewPrice(price);
        }

        
    }
}
