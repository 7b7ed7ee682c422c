/*
 * Stop-loss limit handler contract for three streams: limits, limit details and market prices.
 * Each stream has subscribe and unsubscribe calls taking topic arrays, and an on method taking
 * untyped object data. The three events deliver typed MktPrice, Stoplosslimit and
 * Stoplosslimitdetail objects through the delegates below. Two DAL server properties of the same
 * interface type are exposed for setting.
 */
using Ats.DAL.Interface.StoplosslimitSvr;
using Ats.Model.DalreTor;

namespace Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Handler
{
    /// <summary>
    /// 止损接口
    /// </summary>
    public interface IStoplosslimitHandler
    {
        //sub&unsub&onData
        IStoplosslimitSvrDALServer IStoplosslimitSvrDALServer { get; set; }

        /// <summary>
        /// Typed as IStoplosslimitSvrDALServer, the same interface as the property above.
        /// </summary>
        IStoplosslimitSvrDALServer MktPriceSvrDALServer { get; set; }

        event delSendMktPrice sendMktPrice;

        event delSendLimit sendLimit;

        event delSendDetail sendDetail;

        void subscribeLimit(string[] topics);

        void unSubscribeLimit(string[] topics);

        void subscribeLimitDetail(string[] topics);

        void unSubscribeLimitDetail(string[] topics);

        void subMktPrice(string[] topics);

        void unSubMktPrice(string[] topics);

        void onMktPrice(object data);

        void onLimit(object data);

        void onLimitDetail(object data);
    }

    public delegate void delSendMktPrice(MktPrice mktPrice);

    public delegate void delSendLimit(Stoplosslimit limit);

    public delegate void delSendDetail(Stoplosslimitdetail detail);
}
