// Stand-in for the Ats margin service: client FX credit changes and manual postings (001's requests)
using System;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.MarginSvr;
using Ats.Model.YG;

namespace Ats.Server
{
    /// <summary>
    /// Replies carry Code "0000" in their body when the request was carried out.
    /// </summary>
    public partial class MarginSvrDALServer : DALServer<YgPosting>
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
    }
}
