// Stand-in for the Ats outside-bank interface of the customer-information server: accounts, bank cards, platform banks and money-in requests
using System.Linq;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.ExternalInterface;
using Ats.Model.Organization;
using Ats.Model.YG;

namespace Ats.Server
{
    /// <summary>
    /// A customer's accounts are its AcctInfo rows, its remitting bank cards f211041 rows (by custno), the platform's
    /// receiving banks f350271 rows (by currCd) and their accounts YSMoneyInout rows (by bnkNm and currCd). Requests
    /// carried out later by the bank are kept as rows of their own type; a money-in request also enters the
    /// YgExtCashLog as a pending ("0") row. Replies carry Code "0000" when done.
    /// </summary>
    public partial class CustInfoDALServer
    {
        static Condition By(string table, params string[] fieldValues)
        {
            var c = new Condition { TableName = table };
            for (int i = 0; i + 1 < fieldValues.Length; i += 2)
                c.AndCondition(fieldValues[i], fieldValues[i + 1], ConditionOperator.Equal);
            return c;
        }

        public AtsMsg<CustInfoReply> ReqCustInfo(CustInfoRequest request)
        {
            return Run(() =>
            {
                var accts = Store.Select<AcctInfo>("AcctInfo", By("AcctInfo", "custno", request.CustNo))
                    .Select(a => new Acct { custno = request.CustNo, currCd1 = a.currCd1, custAcctno1 = a.custAcctno1, dpKd = a.dpKd }).ToList();
                if (accts.Count == 0) return Ok(new CustInfoReply { Code = NotFoundCode, Msg = "客户账户不存在" });
                return Ok(new CustInfoReply { Code = SuccessCode, Data = new CustInfoReplyData { acctList = accts } });
            });
        }

        public AtsMsg<CustInfoBankReply> ReqCustInfoBank(CustInfoRequest request)
        {
            return Run(() =>
            {
                var cards = Store.Select<f211041>("f211041", By("f211041", "custno", request.CustNo));
                if (cards.Count == 0) return Ok(new CustInfoBankReply { Code = NotFoundCode, Msg = "客户银行信息不存在" });
                return Ok(new CustInfoBankReply { Code = SuccessCode, Data = new CustInfoBankReplyData { f211041 = cards } });
            });
        }

        public AtsMsg<MoneyInoutReply> ReqMoneyInout(MoneyInoutRequest request)
        {
            return Run(() => Ok(new MoneyInoutReply
            {
                Code = SuccessCode,
                Data = new MoneyInoutReplyData { f350271 = Store.Select<f350271>("f350271", By("f350271", "currCd", request.currCd)) }
            }));
        }

        public AtsMsg<YSMoneyInoutReply> ReqYSMoneyInout(MoneyInoutRequest request)
        {
            return Run(() =>
            {
                var acct = Store.Select<YSMoneyInout>("YSMoneyInout", By("YSMoneyInout", "bnkNm", request.bnkNm, "currCd", request.currCd)).FirstOrDefault();
                if (acct == null) return Ok(new YSMoneyInoutReply { Code = NotFoundCode, Msg = "平台银行账户不存在" });
                return Ok(new YSMoneyInoutReply { Code = SuccessCode, Data = acct });
            });
        }

        public AtsMsg<MoneyInReply> ReqInResult(MoneyInRequest request)
        {
            return Run(() =>
            {
                decimal amount;
                decimal.TryParse(request.trdAmt, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out amount);
                lock (Store.SyncRoot)
                {
                    Store.Insert("MoneyInRequest", request);
                    Store.Insert("YgExtCashLog", new YgExtCashLog
                    {
                        SerialNo = (Store.Count("YgExtCashLog", new Condition { TableName = "YgExtCashLog" }, typeof(YgExtCashLog)) + 1).ToString(),
                        Client = request.operateby, CustNo = request.custno, CustAcctno = request.custAcctno, Direction = "I",
                        Ccy = request.trdCurr, Amount = amount, BankName = request.bnkNm1, OthrAcctno = request.othrAcctno,
                        VoucherNo = request.voucherNo, Status = "0", ValueDate = request.valuedt, Operateby = request.operateby
                    });
                }
                return Ok(new MoneyInReply { Code = SuccessCode, Msg = "充值申请已受理" });
            });
        }

        public AtsMsg<MoneyInReply> ReqOutResult(MoneyOutRequest request) { return Keep(request, () => new MoneyInReply { Code = SuccessCode, Msg = "出金申请已受理" }); }
        public AtsMsg<MoneyInReply> ReqMarginIn(MarginInRequest request) { return Keep(request, () => new MoneyInReply { Code = SuccessCode, Msg = "保证金调入已受理" }); }
        public AtsMsg<MoneyInReply> ReqMarginOut(MarginOutRequest request) { return Keep(request, () => new MoneyInReply { Code = SuccessCode, Msg = "保证金调出已受理" }); }
        public AtsMsg<InOutMoneyReply> ASystemIOMoney(InOutMoneyRequest request) { return Keep(request, () => new InOutMoneyReply { Code = SuccessCode, Msg = "分配方向已受理" }); }
        public AtsMsg<StatusQuery> ReqStatusInfo(StatusQueryRequest request) { return Keep(request, () => new StatusQuery { Code = SuccessCode, Msg = "状态查询已受理" }); }

        /// <summary>Keeps the request as a row of its type for the bank to carry out, then answers.</summary>
        AtsMsg<TReply> Keep<TRequest, TReply>(TRequest request, System.Func<TReply> reply) where TRequest : class, new()
        {
            return Run(() =>
            {
                if (request == null) return Fail<TReply>("请求为空");
                Store.Insert(typeof(TRequest).Name, request);
                return Ok(reply());
            });
        }
    }
}
