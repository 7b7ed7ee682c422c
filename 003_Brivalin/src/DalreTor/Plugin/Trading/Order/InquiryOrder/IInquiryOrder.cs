using System;

namespace Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder
{
    /// <summary>
    /// 询价指令
    /// </summary>
    public interface IInquiryOrder : IOrder
    {
        /// <summary>
        /// Market data group of the inquiry.
        /// </summary>
        string MDGroup { get; set; }

        string Symbol { get; set; }

        string SecurityType { get; set; }

        /// <summary>
        /// 指令类型
        /// </summary>
        InquiryOrderAction Action { get; set; }

        /// <summary>
        /// 挂单方代码 
        /// </summary>
        string Code { get; set; }
        
        /// <summary>
        /// 挂单时间
        /// </summary>
        int TimeOut { get; set; }

        /// <summary>
        /// 询价方账户
        /// </summary>
        string TakerAccount { get; set; }

        /// <summary>
        /// 交易员账户
        /// </summary>
        string MakerAccount { get; set; }

        /// <summary>
        /// 订单类型
        /// </summary>
        string OrdType { get; set; }

        /// <summary>
        /// 挂单条件
        /// </summary>
        string ExecInst { get; set; }
        
        /// <summary>
        /// 成交日期
        /// yyyyMMdd
        /// </summary>
        string TradeDate { get; set; }

        /// <summary>
        /// 成交时间
        /// </summary>
        string TransactTime { get; set; }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        string UpdateTime { get; set; }
        
        /// <summary>
        /// 返回买卖价格
        /// </summary>
        string Price { get; set; }

        /// <summary>
        /// 原因
        /// </summary>
        string Reason { get; set; }

        string ExecRefID { get; set; }

        string TakerID { get; set; }

        string MakerID { get; set; }

        string TakerGroup { get; set; }
        string MakerGroup { get; set; }

        string ProxyID { get; set; }

        string Location { get; set; }

        /// <summary>
        /// Side is an int code, not an enum.
        /// </summary>
        int Side { get; set; }

        /// <summary>
        /// Decimal places for price; AmountDps is for amounts.
        /// </summary>
        int Dps { get; set; }

        int AmountDps { get; set; }

        string FatherExecId { get; set; }
        
        /// <summary>
        /// Returns an IInquiryOrder copy shaped for sending.
        /// </summary>
        IInquiryOrder ConvertTo();

        string TypeOfEvent { get; set; }

        string LastModifyDate { get; set; }
        string Comments { get; set; }

        string ExecType { get; set; }
        
        string MakerDescription { get; }

        string TakerDescription { get; }         

        string IsFromDealLog { get; set; } 
    }

    /// <summary>
    /// 询价的指令
    /// </summary>
    [Serializable]
    public enum InquiryOrderAction
    {
        /// <summary>
        /// Default when no action is set; numbering follows declaration order, so new members
        /// belong at the end.
        /// </summary>
        None = 0,

        Reject,         //拒绝
        Withdraw,       //撤回
        Withdrawn,      //已撤回
        
        Submit,         //提交
        Price,          //报价
        Accept,         //接受
        Confirm,        //确认
        Complete,       //完成

        Pickup,         //拿起
        Hold,           //挂单
        Close,          //关闭

        Print,          //打印

        CreditFail,     //交易额度无
        
        /// <summary>
        /// Differs from Withdraw and Withdrawn above.
        /// </summary>
        Cancelled,  //撤销 上面有定义Withdraw和Withdrawn

        Exercised, //期权被行权

        Expiry, //期权到期

        New, //询价方新增

        TimeOut, //超时

        /// <summary>
        /// 发送确认指令，但是还是要等价成功了，才能提交
        /// 因为可能会拒绝成功，无法修改状态
        /// </summary>
        SubmitInput
    }
}
