// Stand-in for the Ats margin service: client FX credit changes, postings, balances, reversals and margin trials
using System;
using System.Linq;
using Ats.DAL.Interface.MarginSvr;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.MarginSvr;
using Ats.Model.PPSvr;
using Ats.Model.YG;

namespace Ats.Server
{
    /// <summary>
    /// Replies carry Code "0000" in their body when the request was carried out.
    /// </summary>
    public partial class MarginSvrDALServer : DALServer<YgPosting>, IMarginSvrDALServer
    {
        /// <summary>Topic on which changed client FX parameters (the account) are announced.</summary>
        public const string ExCreditTopic = "YG.M.EXCREDIT";

        /// <summary>Stores the client's FX parameters (replacing the account's row) and announces the change.</summary>
        public AtsMsg<RespYgclientfxpara> SendExCredit(YgClientFxPara para)
        {
            return Run(() =>
            {
                var c = new Condition { TableName = "YgClientFxPara" };
                c.AndCondition("Account", para.Account, ConditionOperator.Equal);
                lock (Store.SyncRoot)
                {
                    if (Store.Update("YgClientFxPara", para, c) == 0) Store.Insert("YgClientFxPara", para);
                }
                Publish(ExCreditTopic, para.Account);
                return Ok(new RespYgclientfxpara { Code = "0000" });
            });
        }

        /// <summary>Books a posting on an account as a YgPosting row and returns its id.</summary>
        public AtsMsg<RespYgPosting> reqYgPosting(YgPostingReqest request)
        {
            return Run(() =>
            {
                if (string.IsNullOrEmpty(request.Account) || request.Amount == null)
                    return Ok(new RespYgPosting { Code = "0002", Message = "账户和金额不能为空" });
                var po = new YgPosting
                {
                    PostingId = DateTime.Now.ToString("yyyyMMddHHmmssfff"),
                    Account = request.Account,
                    PostingType = request.PostingType,
                    Amount = request.Amount,
                    Ccy = request.Ccy,
                    Memo = request.Memo,
                    ClosedBy = request.ClosedBy,
                    OperateTime = DateTime.Now.ToString("yyyyMMdd HH:mm:ss")
                };
                Store.Insert("YgPosting", po);
                return Ok(new RespYgPosting { Code = "0000", Message = "入账成功", PostingId = po.PostingId });
            });
        }

        /// <summary>Quota balances: YgLimitInfo rows (of the request's account when given); Total counts them, Data holds the requested page.</summary>
        public AtsMsg<RespAccountbalance> reqQuotaBalance(ResqClientaccountbalance request)
        {
            return Run(() =>
            {
                var c = new Condition { TableName = "YgLimitInfo", PageIndex = request.PageIndex, PageSize = request.PageSize };
                if (!string.IsNullOrEmpty(request.Account)) c.AndCondition("Account", request.Account, ConditionOperator.Equal);
                int total = Store.Count("YgLimitInfo", c, typeof(YgLimitInfo));
                var data = request.QueryTotal ? new System.Collections.Generic.List<YgLimitInfo>() : Store.SelectPage<YgLimitInfo>("YgLimitInfo", c);
                return Ok(new RespAccountbalance { Total = total, Data = data });
            });
        }

        /// <summary>The client's account balance: the stored RespClientaccountbalance row of the account (a new one when none is held).</summary>
        public AtsMsg<RespClientaccountbalance> reqClientBalance(ResqClientaccountbalance request)
        {
            return Run(() =>
            {
                var c = new Condition { TableName = "RespClientaccountbalance" };
                if (!string.IsNullOrEmpty(request.Account)) c.AndCondition("Account", request.Account, ConditionOperator.Equal);
                return Ok(Store.Select<RespClientaccountbalance>("RespClientaccountbalance", c).FirstOrDefault() ?? new RespClientaccountbalance());
            });
        }

        /// <summary>冲账: the reversal request is kept as a YgAccountConvertRequest row for the platform to carry out.</summary>
        public AtsMsg<YgAccountConvertReply> ReqAccountConvert(YgAccountConvertRequest request)
        {
            return Run(() =>
            {
                if (request == null) return Fail<YgAccountConvertReply>("请求为空");
                Store.Insert("YgAccountConvertRequest", request);
                return Ok(new YgAccountConvertReply(), "冲账请求已受理");
            });
        }

        /// <summary>Margin trial: books nothing; the reply is the stored YgMarginTrialReply matching the request's values (a new one when none is held).</summary>
        public AtsMsg<YgMarginTrialReply> ReqMarginTrial(YgMarginTrialRequest request)
        {
            return Run(() =>
            {
                if (request == null) return Fail<YgMarginTrialReply>("请求为空");
                var c = new Condition { TableName = "YgMarginTrialReply" };
                foreach (var p in Store.Props(typeof(YgMarginTrialRequest)))
                {
                    var v = p.GetValue(request, null);
                    if (v != null && Store.Prop(typeof(YgMarginTrialReply), p.Name) != null) c.AndCondition(p.Name, v, ConditionOperator.Equal);
                }
                return Ok(Store.Select<YgMarginTrialReply>("YgMarginTrialReply", c).FirstOrDefault() ?? new YgMarginTrialReply());
            });
        }
    }
}
