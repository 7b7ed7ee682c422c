/*
 * Query contract for stop-loss limits and their details. Details are looked up by a list of string
 * ids or by one decimal id, and limits are listed by user name or in full.
 */
using Ats.Model.DalreTor;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.stoplosslimit
{
    /// <summary>
    /// Uidetail(step2) 查询接口
    /// </summary>
    public interface IStoplosslimitBLLService
    {
        List<Stoplosslimitdetail> getDetail(List<string> stoplosslimitIds);
        
        List<Stoplosslimitdetail> getDetailById(decimal stoplosslimitId);
        
        List<Stoplosslimit> getLimitByUser(string userName);

        List<Stoplosslimit> getStoplosslimit();

    }
}
