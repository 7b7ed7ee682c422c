using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.DAL.Interface.RN;


using Ats.Model.RN;
using Ats.Foundation.Condition;

using Ats.Foundation.Message;
using Brivalin.Common;

namespace Brivalin.RN.Plugin.DataManager.Symbol.TargetdestAccountDefinition
{
    /// <summary>
    /// 交易目标账户配置 BLLService接口
    /// </summary>
    public interface ITargetdestAccountDefinitionBLLService : IBaseBLLService
    {
        #region 成员
        /// <summary>
        /// 交易客户表  RonaCustomer 数据层接口
        /// </summary>
        IRonaCustomerDALServer IRonaCustomerDALServer { get; set; }

        /// <summary>
        /// Data-access service for the target-destination account records; every account method on
        /// this service goes through it. Add, delete and update identify a record by account,
        /// destination short name and customer short name.
        /// </summary>
        IRonaTargetdestAccoutDALServer IRonaTargetdestAccoutDALServer { get; set; }

        /// <summary>
        /// 交易目标类型  RonaTargetDestination 数据层接口
        /// </summary>
        IRonaTargetDestinationDALServer IRonaTargetDestinationDALServer { get; set; }

         /// <summary>
        /// 交易目标账户报价渠道关系表  RonaTargetdestVenue 数据层接口
        /// </summary>
        IRonaTargetdestVenueDALServer IRonaTargetdestVenueDALServer { get; set; }

        /// <summary>
        /// 交易目标类别账户报价交易品种  RonaTargetdestSymbol 数据层接口.
        /// </summary>
        IRonaTargetdestSymbolDALServer IRonaTargetdestSymbolDALServer { get; set; }
        #endregion

        #region 交易客户表  RonaCustomer
        /// <summary>
        /// 添加记录.
        /// </summary>
        /// <param name="po">实体</param>
        /// <returns>成功True/失败False</returns>
        bool Insert_RonaCustomer(RonaCustomer po);

        /// <summary>
        /// 根据条件删除多个数据记录.
        /// </summary>
        /// <param name="po">实体</param>
        /// <returns>成功</returns>
        bool Delete_RonaCustomer(RonaCustomer po);
        /// <summary>
        /// 根据条件更新记录，condition为更新条件.
        /// </summary>
        /// <param name="po">更新条件实体</param>
        /// <returns>更新成功为T/失败为F</returns>
        bool Update_RonaCustomer(RonaCustomer po);
        /// <summary>
        /// 查询所有记录
        /// </summary>
        List<RonaCustomer> SelectRonaCustomer();

        /// <summary>
        /// 查询总数.
        /// </summary>
        /// <param name="co">条件</param>
        /// <returns>总数</returns>
        int SelectRonaCustomerCount(Condition co);

        /// <summary>
        /// 根据条件分页查询记录.
        /// </summary> 
        List<RonaCustomer> SelectRonaCustomerPage(Condition co);

        /// <summary>
        /// 通过客户获取交易客户
        /// </summary>
        RonaCustomer SelectRonaCustomerByShortName(string shortName);
        #endregion

        #region 交易目标账户 的数据方法
        /// <summary>
        /// 添加记录.
        /// </summary>
        /// <param name="po">实体</param>
        /// <returns>成功True/失败False</returns>
        bool Insert_RonaTargetdestAccout(RonaTargetdestAccout po);
        /// <summary>
        /// 根据条件删除多个数据记录.
        /// </summary>
        /// <param name="po">实体</param>
        /// <returns>成功</returns>
        bool Delete_RonaTargetdestAccout(RonaTargetdestAccout po);
        /// <summary>
        /// 根据条件更新记录，condition为更新条件.
        /// </summary>
        /// <param name="po">更新条件实体</param>
        /// <returns>更新成功为T/失败为F</returns>
        bool Update_RonaTargetdestAccout(RonaTargetdestAccout po);
        /// <summary>
        /// 查询所有记录
        /// </summary>
        List<RonaTargetdestAccout> SelectRonaTargetdestAccout();

        /// <summary>
        /// 查询总数.
        /// </summary>
        /// <param name="co">条件</param>
        /// <returns>总数</returns>
        int SelectRonaTargetdestAccoutCount(Condition co);

        /// <summary>
        /// 根据条件分页查询记录.
        /// </summary> 
        List<RonaTargetdestAccout> SelectRonaTargetdestAccoutPage(Condition co);

        /// <summary>
        /// 条件查询
        /// </summary>
        RonaTargetdestAccout SelectRonaTargetdestAccoutByParamPO(string accountName, string dest, string customerName);
        /// <summary>
        /// 条件查询多个
        /// </summary>
        List<RonaTargetdestAccout> SelectRonaTargetdestAccoutByCustomer(string customer);

        /// <summary>
        /// 条件查询多个
        /// </summary>
        List<RonaTargetdestAccout> SelectRonaTargetdestAccoutByParams(string accountName, string dest, string customerName);
        #endregion

        #region 交易类型 的数据方法
        /// <summary>
        /// 查询交易类型所有记录
        /// </summary>
        List<RonaTargetDestination> selectRonaTargetDestination();

        #endregion

        #region 交易目标账户报价渠道关系表 的数据方法
        /// <summary>
        /// 查询交易目标账户报价所有记录
        /// </summary>
        List<RonaTargetdestVenue> SelectRonaTargetdestVenueByTargetDest(string targetDest);

        #endregion

        #region 交易目标账户可操作交易品种 的数据方法
        /// <summary>
        /// 查询交易目标账户产品所有记录
        /// </summary>
        List<RonaTargetdestSymbol> SelectRonaTargetdestSymbolByTargetDest(string targetDest);
        #endregion
    }
}
