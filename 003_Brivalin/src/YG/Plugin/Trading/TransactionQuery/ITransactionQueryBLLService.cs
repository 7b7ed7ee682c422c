/*
 * Transaction query contract over IBaseBLLService. It has full, counted and paged position-detail
 * reads and one row by short name, plus choice values and client, account and group lookups. It
 * also returns a string for a deal id from selectPDF and raw bytes for a url from readFile.
 */
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;
using Ats.Model;
using Ats.Model.YG;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Order;


namespace Brivalin.YG.Plugin.Trading.TransactionQuery
{
    /// <summary>
    /// 1.交易查询
    /// </summary>
    public interface ITransactionQueryBLLService : IBaseBLLService
    {
        
        List<YgPositiondetailView> SelectYgPositiondetailView();

        /// <summary>
        /// Count and page both take a Condition, while the unfiltered SelectYgPositiondetailView
        /// takes none.
        /// </summary>
        int SelectYgPositiondetailViewCount(Condition co);

        List<YgPositiondetailView> SelectYgPositiondetailViewPage(Condition co);

        YgPositiondetailView SelectYgPositiondetailViewByShortName(string shortName);
        /// <summary>
        /// 查询中文名称
        /// </summary>
        List<Ats.Model.Common.Adbchoicesvalues> getsomethings(string param);
        List<YmClient> SelectYmClientName(string name);
        List<YgAccount> getYgDealaccount(string name);


        //客户组
        List<YmAccount> SelectParam();

        /// <summary>
        ///根据成交编号查询PDF文件
        /// </summary>

        string selectPDF(string dealid);
        /// <summary>
        ///根据url读取文件
        /// </summary>
        byte[] readFile(string url);

        List<ATSGroup> selectAllClientGroup();

    }
}
