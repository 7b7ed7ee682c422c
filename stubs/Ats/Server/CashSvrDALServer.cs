// Stand-in for the Ats cash server (CashSvr): manual postings checked, recorded in YM_POSTING_MNU and applied to the account balances
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ats.DAL.Interface.CashSvr;
using Ats.Foundation.Message;
using Ats.Model;
using Ats.Model.Common;
using Ats.Model.Settlement;
using Ats.Model.YG;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    /// <summary>
    /// ModifyPosting / BatchPosting take the request dictionary of EncryptHelper.getLoginInfo ("UserName",
    /// "Data" = the posting as JSON). Each posting gets a result code: 1 done; 2 the operator is no known
    /// user; 3 operator and approver are the same; 4 the approver is unknown or the password is wrong;
    /// 5 comments over 280 characters; 6 amount over the net adjustment limit; 7 the bank is no YM_BANK
    /// choice; 8 account, fee type, action or amount missing or wrong. A posting that is done adds a
    /// YM_POSTING_MNU row and moves the account's balance (YgAccountbalance Total and MarginSum).
    /// </summary>
    public partial class CashSvrDALServer : DALServer<YmPostingMnu>, ICashSvrDALServer
    {
        public const decimal NetAdjustLimit = 10000000000m;
        public const int MaxCommentLength = 280;

        public AtsMsg<posting> ModifyPosting(Dictionary<string, object> dic)
        {
            return Run(() =>
            {
                posting p = MsgHelper.Deserialize<posting>(RequestData(dic));
                if (p == null || p.Data == null) return Fail<posting>("no posting in the request", "1004");
                p.Code = Post(p.Data, p.Extra == null ? null : p.Extra.Password, RequestUser(dic));
                return Ok(p, "posting " + p.Code);
            });
        }

        public AtsMsg<postingBatch> BatchPosting(Dictionary<string, object> dic)
        {
            return Run(() =>
            {
                postingBatch b = MsgHelper.Deserialize<postingBatch>(RequestData(dic));
                if (b == null || b.Data == null) return Fail<postingBatch>("no postings in the request", "1004");
                string password = b.Extra == null ? null : b.Extra.Password;
                b.Code = 1;
                foreach (Data d in b.Data)
                {
                    d.Code = Post(d, password, RequestUser(dic));
                    if (d.Code != 1) b.Code = d.Code;
                }
                return Ok(b, b.Data.Count(d => d.Code == 1) + " of " + b.Data.Count + " posted");
            });
        }

        static string RequestData(Dictionary<string, object> dic)
        {
            object v = null;
            if (dic != null) dic.TryGetValue("Data", out v);
            return Convert.ToString(v);
        }

        static string RequestUser(Dictionary<string, object> dic)
        {
            object v = null;
            if (dic != null) dic.TryGetValue("UserName", out v);
            return Convert.ToString(v);
        }

        /// <summary>Checks one posting and applies it; returns its result code.</summary>
        decimal Post(Data d, string approverPassword, string requestUser)
        {
            string operatedBy = string.IsNullOrEmpty(d.OperatedBy) ? requestUser : d.OperatedBy;
            if (FindUser(operatedBy) == null) return 2;
            if (string.Equals(operatedBy, d.ApprovedBy, StringComparison.OrdinalIgnoreCase)) return 3;
            ATSUser approver = FindUser(d.ApprovedBy);
            if (approver == null || approver.Password != approverPassword) return 4;
            if ((d.Comments ?? "").Length > MaxCommentLength) return 5;
            if (string.IsNullOrEmpty(d.Account) || string.IsNullOrEmpty(d.FeeType) || (d.FeeAction != "D" && d.FeeAction != "W") || d.FeeAmount <= 0) return 8;
            if (d.FeeAmount > NetAdjustLimit) return 6;
            if (!IsChoice("YM_BANK", d.Bank)) return 7;

            decimal signed = d.FeeAction == "D" ? d.FeeAmount : -d.FeeAmount;
            string now = DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            lock (Store.SyncRoot)
            {
                var mnu = new YmPostingMnu
                {
                    PostingId = NextPostingId(),
                    Account = d.Account,
                    FeeType = d.FeeType,
                    FeeAction = d.FeeAction,
                    FeeAmount = d.FeeAmount.ToString("G29", CultureInfo.InvariantCulture),
                    TradeDate = d.TradeDate,
                    OperatedBy = operatedBy,
                    ApprovedBy = d.ApprovedBy,
                    Comments = d.Comments,
                    OperateTime = now,
                    PostingTime = now,
                    PostingEvent = "MNU",
                };
                Store.Insert("YmPostingMnu", mnu);

                var c = new Condition { TableName = "YgAccountbalance" };
                c.AndCondition("Account", d.Account);
                var balance = Store.Select<YgAccountbalance>(c).FirstOrDefault();
                if (balance == null)
                {
                    Store.Insert("YgAccountbalance", new YgAccountbalance { Account = d.Account, Total = signed, MarginSum = signed });
                }
                else
                {
                    balance.Total += signed;
                    balance.MarginSum += signed;
                    Store.Update("YgAccountbalance", balance, c);
                }
            }
            return 1;
        }

        string NextPostingId()
        {
            long max = Store.Select<YmPostingMnu>("YmPostingMnu", null)
                .Select(m => { long n; return long.TryParse(m.PostingId, out n) ? n : 0; })
                .DefaultIfEmpty(0).Max();
            return (max + 1).ToString(CultureInfo.InvariantCulture);
        }

        ATSUser FindUser(string shortName)
        {
            if (string.IsNullOrEmpty(shortName)) return null;
            var c = new Condition { TableName = "AtsUser" };
            c.AndCondition("Shortname", shortName);
            return Store.Select<ATSUser>(c).FirstOrDefault();
        }

        bool IsChoice(string key, string value)
        {
            var c = new Condition { TableName = "Adbchoicesvalues" };
            c.AndCondition("Internalvalue", value);
            return !string.IsNullOrEmpty(value) && Store.Select<Adbchoicesvalues>(c).Any(a => string.Equals(a.Shortname, key, StringComparison.OrdinalIgnoreCase));
        }
    }
}
