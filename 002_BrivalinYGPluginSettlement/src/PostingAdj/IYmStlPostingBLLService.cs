/*
 * Declares the posting-adjustment service contract that YmStlPostingBLLService implements. It
 * covers inserting settlement and manual postings, paged and counted queries over manual postings,
 * account lookups for client, member and bank records, choice values by key, modify and batch
 * posting through the cash server, and reading system status. Callers should give selectPage and
 * selectCount the same filters so page contents and totals agree.
 */
using System.Collections.Generic;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Order;
using Ats.Model.Settlement;
using Ats.Model.YG;
using Brivalin.Common.Core;

namespace Brivalin.YG.Plugin.Settlement.PostingAdj
{
    public interface IYmStlPostingBLLService : IBaseBLLService
    {
        bool insert(YmStlPosting po);

        bool isnert_YmPostingMnu(YmPostingMnu po);

        List<YmPostingMnu> selectPage(int pageSize, int pageIndex, string startTime, string endTime, string account, string feeType);

        int selectCount(string startTime, string endTime, string account, string feeType);

        List<Adbchoicesvalues> GetAdbchoicesvalues(string key);

        List<YmClientRt> select_YmClientRt(List<string> account);

        List<YmMemberRt> select_YmMemberRt(List<string> account);

        posting ModifyPosting(Dictionary<string, object> dic);

        postingBatch BatchPosting(Dictionary<string, object> dic);

        YmSystemStatus Get();

        List<YmBankAccount> select_YmBankAccount(List<string> account);

        // 带入账号返回对应的银行账户
        List<YmBankAccount> select_BankAccount(string account);

        // 导出到excel页面的数据
        List<YmPostingMnu> selectEPage(int pageSize, int pageIndex, string startTime, string endttime, string account, string feetype);

        // 按简称查询币种
        List<YgCurrency> SelectYgCurrencyName(string name);

    }
}
