/*
 * Passes a query condition to the data-access service to fetch either a total count or one page of
 * YgUsedmarginPlus rows, and reads the AtsMsg reply body only when WebServicesHelper.CheckResult
 * accepts its header. The DAL service must be assigned through the property before either query
 * runs, or the null reference is caught like any other error. Both methods log exception messages
 * and fall back to 0 or an empty list rather than throwing.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.YG;
using System;
using System.Collections.Generic;
using IDALYgUsedmarginDAL = Ats.DAL.Interface.YG.IYgUsedmarginDALServer;

namespace Brivalin.YG.Plugin.DataManager.QuotaUseDetails
{
	/// <summary>
	/// 账户资金使用情况表 YgUsedmargin BLL层接口实现
	/// </summary>
	public class YgUsedmarginBLLService : BaseBLLService, IYgUsedmarginBLLService
	{
		/// <summary>
		/// 账户资金使用情况表DALService服务接口
		/// </summary>
		private IDALYgUsedmarginDAL iygUsedmarginDALServer;

		/// <summary>
		/// 账户资金使用情况表DALService服务接口
		/// </summary>
		public IDALYgUsedmarginDAL IYgUsedmarginDALServer
		{
		    get 
            { 
                return iygUsedmarginDALServer; 
            }
		    set 
            { 
                iygUsedmarginDALServer = value; 
            }
		}

		#region 根据查询条件查询账户资金使用情况、父信息总数

		/// <summary>
		/// 根据查询条件查询账户资金使用情况、父信息总数
		/// </summary>
		/// <param name="co">查询条件集合</param>
		/// <returns>账户资金使用情况、父信息总数</returns>
		public int SelectYgUsedmarginPlusCount(Condition co)
		{
			int result = 0;
			try
			{
				AtsMsg<Dictionary<string, int>> rst = this.iygUsedmarginDALServer.SelectCountParam(co);
                if (WebServicesHelper.CheckResult(rst.Header, true))
                {
                    // A reply without a "COUNT" key throws KeyNotFoundException, which the catch
                    // below turns into a result of 0.
                    result = rst.Body["COUNT"];
                }
            }
			catch (Exception ex)
			{
				LogHelper.Error(ex.Message);
			}

			return result;
		}

		#endregion

		#region 根据查询条件，查询分页账户资金使用情况、父信息
		/// <summary>
		/// 根据查询条件，查询分页账户资金使用情况、父信息
		/// </summary>
		/// <param name="co">查询条件集合</param>
		/// <returns>账户资金使用情况、父信息</returns>
		public List<YgUsedmarginPlus> SelectYgUsedmarginPlusPage(Condition co)
		{
			List<YgUsedmarginPlus> list = new List<YgUsedmarginPlus>();
			try
			{
				AtsMsg<List<YgUsedmarginPlus>> rst = this.iygUsedmarginDALServer.SelectParam(co);
                if (WebServicesHelper.CheckResult(rst.Header, true))
                {
                    list = rst.Body;
                }
			}
			catch (Exception ex)
			{
				LogHelper.Error(ex.Message);
			}

			// Replaces a null reply body with an empty list, so callers never receive null.
			if (list == null)
			{
				list = new List<YgUsedmarginPlus>();
			}

			return list;
		}
		#endregion
	}
}
