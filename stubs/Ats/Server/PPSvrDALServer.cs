// Stand-in for the Ats payment-platform service: bank card binding, approval, deposit/withdrawal and fee requests
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.PPSvr;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.PPSvr;
using Ats.Model.YM;

namespace Ats.Server
{
    /// <summary>
    /// Bank cards are YmPpBankinfo rows (Status "1" = bound). A request always gets a reply; its
    /// RetCode "0000" means done, another code and RetMsg say why not.
    /// </summary>
    public partial class PPSvrDALServer : DALServer<YmPpBankinfo>, IPPSvrDALServer
    {
        static Condition Card(string account, string cardNo)
        {
            var c = new Condition { TableName = "YmPpBankinfo" };
            c.AndCondition("Account", account, ConditionOperator.Equal);
            if (cardNo != null) c.AndCondition("CardNo", cardNo, ConditionOperator.Equal);
            return c;
        }

        static RespBank Resp(string code, string msg) { return new RespBank { RetCode = code, RetMsg = msg }; }

        public AtsMsg<RespBank> reqAddCard(ResqBank request)
        {
            return Run(() =>
            {
                lock (Store.SyncRoot)
                {
                    if (Store.Count("YmPpBankinfo", Card(request.Account, request.CardNo), typeof(YmPpBankinfo)) > 0)
                        return Ok(Resp("0002", "银行卡已绑定"));
                    var row = new YmPpBankinfo { Account = request.Account, Status = "1" };
                    Fill(row, request);
                    Store.Insert("YmPpBankinfo", row);
                }
                return Ok(Resp("0000", "新增成功"));
            });
        }

        public AtsMsg<RespSelect> reqSelectCard(ResqSelect request)
        {
            return Run(() => Ok(new RespSelect { RetCode = "0000", BankList = Store.Select<YmPpBankinfo>("YmPpBankinfo", Card(request.Account, null)) }));
        }

        public AtsMsg<RespBank> reqAlterCard(ResqAlter request)
        {
            return Run(() =>
            {
                var key = Card(request.Account, request.OldCardNo);
                var row = Store.Select<YmPpBankinfo>("YmPpBankinfo", key).FirstOrDefault();
                if (row == null) return Ok(Resp("0003", "银行卡不存在"));
                Fill(row, request);
                Store.Update("YmPpBankinfo", row, key);
                return Ok(Resp("0000", "修改成功"));
            });
        }

        public AtsMsg<RespBank> reqDeleteCard(ResqDelete request)
        {
            return Run(() =>
            {
                int n = Store.Delete("YmPpBankinfo", Card(request.Account, request.CardNo), typeof(YmPpBankinfo));
                return Ok(n > 0 ? Resp("0000", "删除成功") : Resp("0003", "银行卡不存在"));
            });
        }

        /// <summary>Records the approver's decision on the approval log row with the request's SerialId.</summary>
        public AtsMsg<RespBank> reqApprove(ResqApprove request)
        {
            return Run(() =>
            {
                var c = new Condition { TableName = "YmApprovelogs" };
                c.AndCondition("SerialId", request.SerialId, ConditionOperator.Equal);
                var log = Store.Select<YmApprovelogs>("YmApprovelogs", c).FirstOrDefault();
                if (log == null) return Ok(Resp("0003", "审批记录不存在"));
                log.Status = request.Result;
                log.ApproveBy = request.ApproveBy;
                log.ApproveMemo = request.Memo;
                Store.Update("YmApprovelogs", log, c);
                return Ok(Resp("0000", "审批完成"));
            });
        }

        /// <summary>入金: the deposit request is kept as a ResqIntoGold row for the platform to carry out.</summary>
        public AtsMsg<RespBank> reqIntoGold(ResqIntoGold request)
        {
            return Run(() =>
            {
                if (request == null) return Ok(Resp("0002", "请求为空"));
                Store.Insert("ResqIntoGold", request);
                return Ok(Resp("0000", "入金请求已受理"));
            });
        }

        /// <summary>出金: the withdrawal request is kept as a ResqGold row for the platform to carry out.</summary>
        public AtsMsg<RespBank> reqGold(ResqGold request)
        {
            return Run(() =>
            {
                if (request == null) return Ok(Resp("0002", "请求为空"));
                Store.Insert("ResqGold", request);
                return Ok(Resp("0000", "出金请求已受理"));
            });
        }

        /// <summary>The bank fee total: the stored RespFeeAmount row matching the request's values (a new one when none is held).</summary>
        public AtsMsg<RespFeeAmount> reqFeeAmount(ResqFeeAmount request)
        {
            return Run(() =>
            {
                var c = new Condition { TableName = "RespFeeAmount" };
                foreach (var p in Store.Props(typeof(ResqFeeAmount)))
                {
                    var v = request == null ? null : p.GetValue(request, null);
                    if (v != null && Store.Prop(typeof(RespFeeAmount), p.Name) != null) c.AndCondition(p.Name, v, ConditionOperator.Equal);
                }
                return Ok(Store.Select<RespFeeAmount>("RespFeeAmount", c).FirstOrDefault() ?? new RespFeeAmount());
            });
        }

        static void Fill(YmPpBankinfo row, ResqBank request)
        {
            row.BankCode = request.BankCode;
            row.CardNo = request.CardNo;
            row.AccountName = request.AccountName;
            row.Ccy = request.Ccy;
            row.Country = request.Country;
            row.IdType = request.IdType;
            row.IdNo = request.IdNo;
            row.ClosedBy = request.ClosedBy;
        }
    }
}
