namespace Brivalin.DalreTor.Plugin.Trading.Order
{
    /// <summary>
    /// 订单状态
    /// </summary>
    public class OrderStatus
    {
        /// <summary>
        /// 单据状态:待成交
        /// </summary>
        public const string NewDeal = "9500";//待成交
        /// <summary>
        /// 单据状态:提交成功
        /// </summary>
        public const string SubmitSuccess = "9502";//提交成功
        /// <summary>
        /// 单据状态:市价单提交成功
        /// </summary>
        public const string LimitSubmitSuccess = "9522";//市价单提交成功
        /// <summary>
        /// 单据状态:已接单
        /// </summary>
        public const string TOnPickUp = "9509";//已接单
        /// <summary>
        /// 单据状态:待确认
        /// </summary>
        public const string OnHold = "9507";//待确认
        /// <summary>
        /// 单据状态:等待新报价
        /// </summary>
        public const string OnNewPrice = "9505";//等待新报价
        /// <summary>
        /// 单据状态:待撤销
        /// </summary>
        public const string OnWithdraw = "9511";//等待撤销
        /// <summary>
        /// 单据状态:待完成
        /// </summary>
        public const string OnComplete = "9506";//待完成
        /// <summary>
        /// 单据状态:报价超时
        /// </summary>
        public const string PriceTimeOut = "9512";//报价超时
        /// <summary>
        /// 单据状态:已撤销
        /// </summary>
        public const string WithdrawSuccess = "9503";//撤销成功
        /// <summary>
        /// 单据状态:已拒绝
        /// </summary>
        public const string RejectSuccess = "9510";//拒绝成功
        /// <summary>
        /// 单据状态:成功
        /// </summary>
        public const string TClose = "9503";//成功
        /// <summary>
        /// 单据状态:已失败
        /// </summary>
        public const string TimeOut = "9504";//失败
        /// <summary>
        /// 单据状态:等待报价
        /// </summary>
        public const string MNewDeal = "9514";//等待报价
        /// <summary>
        /// 单据状态:取消
        /// </summary>
        public const string MOnReject = "9516";//拒绝成功
        /// <summary>
        /// 单据状态:报价成功
        /// </summary>
        public const string SendPriceSuccess = "9517";//报价成功
        /// <summary>
        /// 单据状态:成功
        /// </summary>
        public const string MClose = "9504";//成功

        /// <summary>
        /// 期权单据已行权
        /// </summary>
        public const string Exercised = "9519";//已行权
        /// <summary>
        /// 期权单据已过期
        /// </summary>
        public const string Expiry = "9520";//已过期

        /// <summary>
        /// 订单已经被修改
        /// </summary>
        public const string Updated = "9521";//已修改

        /// <summary>
        /// 单据状态:授信不充足
        /// </summary>
        public const string Credit_Fail = "9523";//信用不足

        /// <summary>
        /// 单据状态:被拒绝
        /// </summary>
        public const string ClientRejected = "9524";//被客户拒绝

        /// <summary>
        /// 单据状态:超时
        /// </summary>
        public const string ClientTimeout = "9525";//客户与交易员确认超时
    }

    /// <summary>
    /// 询价报价状态码
    /// </summary>
    public class QuoteStatus
    {
        /// <summary>
        /// 报价状态码:拒绝
        /// </summary>
        public const string Rejected = "5"; //拒绝

        /// <summary>
        /// 报价状态码:已提交
        /// </summary>
        public const string Submit = "30"; //已提交

        /// <summary>
        /// 报价状态码:已接单
        /// </summary>
        public const string Pickup = "31"; //已接单

        /// <summary>
        /// 报价状态码:待确认
        /// </summary>
        public const string Hold = "32"; //待确认

        /// <summary>
        /// 报价状态码:新报价
        /// </summary>
        public const string Quote = "33"; //新报价

        /// <summary>
        /// 报价状态码:已溢价
        /// </summary>
        public const string Log = "34"; //已溢价

        /// <summary>
        /// 报价状态码:资金确认
        /// </summary>
        public const string Confirm = "35"; //资金确认

        /// <summary>
        /// 报价状态码:成交
        /// </summary>
        public const string Deal_Done = "36"; //成交

        /// <summary>
        /// 报价状态码:已撤单
        /// </summary>
        public const string Order_Withdraw = "37"; //已撤单

        /// <summary>
        /// 报价状态码:订单已拒绝
        /// </summary>
        public const string Order_Reject = "38"; //订单已拒绝

        /// <summary>
        /// 报价状态码:订单已超时
        /// </summary>
        public const string Order_Timeout = "39"; //订单已超时

        /// <summary>
        /// 报价状态码:报价已撤单
        /// </summary>
        public const string Quote_Withdraw = "40"; //报价已撤单

        /// <summary>
        /// 报价状态码:报价已拒绝
        /// </summary>
        public const string Quote_Reject = "41"; //报价已拒绝

        /// <summary>
        /// 报价状态码:报价已超时
        /// </summary>
        public const string Quote_Timeout = "42"; //报价已超时

        /// <summary>
        /// 报价状态码:过夜等待到开盘
        /// </summary>
        public const string No_trader = "43"; //过夜等待到开盘，本状态显示参考意义不大

        /// <summary>
        /// 报价状态码:授信不足
        /// </summary>
        public const string Credit_Fail = "45"; //授信不足

        /// <summary>
        /// 报价状态码:已行权
        /// </summary>
        public const string Exercised = "46"; //已行权

        /// <summary>
        /// 报价状态码:放弃权利
        /// </summary>
        public const string Abstention = "47"; //放弃权利
        
        /// <summary>
        /// 报价状态码:未生效
        /// </summary>
        public const string New = "60"; //未生效

        /// <summary>
        /// 报价状态码:已取消
        /// </summary>
        public const string Cancelled = "61"; //已取消

        /// <summary>
        /// 报价状态码:已过期
        /// </summary>
        public const string Timeout = "62"; //已过期

        /// <summary>
        /// 报价状态码:部分成交的交易
        /// </summary>
        public const string Partially_Filled = "63"; //部分成交的交易

    }
}
