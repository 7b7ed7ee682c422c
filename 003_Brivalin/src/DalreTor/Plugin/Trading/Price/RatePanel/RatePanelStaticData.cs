/*
 * Loads trading reference data from data-access services obtained through SpringHelper into public
 * static lists and dictionaries that the rate panel screens read directly. init runs six loaders
 * once per process, guarded by hasLoad. The order matters: ratesetDic must be filled before the
 * modifier loader filters against it, and trmCdDic must be filled before initGrpDefDic looks TrmCd
 * values up in it. Each loader replaces its data only when the service result passes
 * WebServicesHelper.CheckResult; a failed check leaves the previous contents in place. Load is the
 * IBaseData entry point that triggers the same one-time load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Ats.DAL.Interface.DalreTor.RatePanel;
using Ats.DAL.Interface.StaticData;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.Model;
using Ats.Model.DataManager.StaticData;
using Ats.Foundation.Message;
using Ats.Foundation.Condition;

using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Model;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel
{
    /// <summary>
    /// 静态数据管理
    /// </summary>
    public class RatePanelStaticData : IBaseData
    {
        /// <summary>
        /// 报价指示列表
        /// </summary>
        public static List<Ats.Model.Blender.OfrGrpgTbl> instrGrpList = null;
        /// <summary>
        /// 报价列表分类名称匹配字典
        /// </summary>
        public static Dictionary<string, Ats.Model.Blender.OfrGrpgTbl> instrGrpNmDic = new Dictionary<string, Ats.Model.Blender.OfrGrpgTbl>();
        /// <summary>
        /// 报价列表分类ID匹配字典
        /// </summary>
        public static Dictionary<string, Ats.Model.Blender.OfrGrpgTbl> instrGrpIdDic = new Dictionary<string, Ats.Model.Blender.OfrGrpgTbl>();
        /// <summary>
        /// 报价列产品字典
        /// </summary>
        public static Dictionary<string, List<Ats.Model.Blender.OtptDataCfgTbl>> grpIdDefDic = new Dictionary<string, List<Ats.Model.Blender.OtptDataCfgTbl>>();
        /// <summary>
        /// 报价列交易营业部字典
        /// </summary>
        public static Dictionary<string, List<DdlnDefTbl>> grpPairTrmDic = new Dictionary<string, List<DdlnDefTbl>>();
        /// <summary>
        /// 交易营业部定义匹配字典
        /// </summary>
        public static Dictionary<string, DdlnDefTbl> trmCdDic = new Dictionary<string, DdlnDefTbl>();
        /// <summary>
        /// 交易营业部完整名称匹配字典
        /// </summary>
        public static Dictionary<string, DdlnDefTbl> trmNmDic = new Dictionary<string, DdlnDefTbl>();

        /// <summary>
        /// 报价币对Tenor数据
        /// </summary>
        public static Dictionary<string, List<Brivalin.Model.BlenderRateset>> ratesetDic = new Dictionary<string, List<Brivalin.Model.BlenderRateset>>();
        /// <summary>
        /// 定点点差微调值
        /// </summary>
        public static Dictionary<string, decimal> modifierDic = new Dictionary<string, decimal>();

        /// <summary>
        /// 交易帐户列表
        /// </summary>
        public static List<DalreTorAccount> dalreTorAccountList = null;

        /// <summary>
        /// 读取交易帐户
        /// </summary>
        private static void initDalreTorAccount()
        {
            // Accounts are queried for the logged-in user's group name and
            // LocalParams.LOCATION_PARAM. A failed result check leaves dalreTorAccountList as it
            // was, which is null until a load succeeds.
            IDalreTorAccountDALServer service = SpringHelper.GetObject<IDalreTorAccountDALServer>("dalreTorAccountDALServer");
            AtsMsg<List<DalreTorAccount>> data = service.selectByAtsGroupShortname(LocalEnv.UserInfo.GroupName, LocalParams.LOCATION_PARAM);
            if (WebServicesHelper.CheckResult(data.Header, false))
            {
                if (data.Body != null)
                {
                    dalreTorAccountList = data.Body;
                }
                else
                {
                    // A successful call with no body still replaces null with an empty list.
                    dalreTorAccountList = new List<DalreTorAccount>();
                }
            }
        }

        /// <summary>
        /// 读取定点点差参数
        /// </summary>
        private static void initModifierDic()
        {
            IRatePanelDALServer service = SpringHelper.GetObject<IRatePanelDALServer>("IRatePanelDALServer");
            AtsMsg<List<RateModifier>> data = service.SelectModifier();
            if (WebServicesHelper.CheckResult(data.Header, false))
            {
                if (data.Body != null)
                {
                    // The dictionary is cleared only when a body arrives; a null body keeps the
                    // previous modifiers.
                    modifierDic.Clear();

                    foreach (RateModifier model in data.Body)
                    {
                        // A modifier is added only when its MifKey is not already a short name in
                        // ratesetDic, so this loader depends on initRatesetDic having run first;
                        // keys matching a rateset are skipped.
                        if (!ratesetDic.ContainsKey(model.MifKey))
                        {
                            // A MifValue that Convert.ToDecimal cannot parse, or a MifKey repeated
                            // within the same body (Dictionary.Add throws), is dropped silently
                            // and the loop continues.
                            try
                            {
                                modifierDic.Add(model.MifKey, Convert.ToDecimal(model.MifValue));
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据传入的数据刷新币对代码列表
        /// </summary>
        /// <param name="list"></param>
        public static void initRatesetDic(List<Brivalin.Model.BlenderRateset> list)
        {
            // A null list leaves ratesetDic untouched, while an empty list clears it. Rows are
            // grouped by RatesetShortName in input order, e.g. rows with short names A, A, B give
            // A → [first, second] and B → [third].
            if (list != null)
            {
                ratesetDic.Clear();
                foreach (Brivalin.Model.BlenderRateset model in list)
                {
                    if (ratesetDic.ContainsKey(model.RatesetShortName))
                    {
                        ratesetDic[model.RatesetShortName].Add(model);
                    }
                    else
                    {
                        ratesetDic.Add(model.RatesetShortName, new List<Brivalin.Model.BlenderRateset>());
                        ratesetDic[model.RatesetShortName].Add(model);
                    }
                }
            }
        }
        /// <summary>
        /// 读取币对期限
        /// </summary>
        private static void initRatesetDic()
        {
            // Uses the same grouping as the public overload, fed from SelectRateset; on a failed
            // check or a null body ratesetDic keeps its current contents.
            IRatePanelDALServer filterDalServer = SpringHelper.GetObject<IRatePanelDALServer>("IRatePanelDALServer");
            AtsMsg<List<Brivalin.Model.BlenderRateset>> selectResult = filterDalServer.SelectRateset();
            if (WebServicesHelper.CheckResult(selectResult.Header, false))
            {
                if (selectResult.Body != null)
                {
                    ratesetDic.Clear();

                    foreach (Brivalin.Model.BlenderRateset model in selectResult.Body)
                    {
                        if (ratesetDic.ContainsKey(model.RatesetShortName))
                        {
                            ratesetDic[model.RatesetShortName].Add(model);
                        }
                        else
                        {
                            ratesetDic.Add(model.RatesetShortName, new List<Brivalin.Model.BlenderRateset>());
                            ratesetDic[model.RatesetShortName].Add(model);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初始化交易营业部代码及名称匹配字典
        /// </summary>
        private static void initTenorDic()
        {
            IDdlnDefTblDALServer service = SpringHelper.GetObject<IDdlnDefTblDALServer>("IDdlnDefTblDALServer");
            AtsMsg<List<DdlnDefTbl>> rslt = service.Select(new Condition() { TableName = "DdlnDefTbl" });
            if (WebServicesHelper.CheckResult(rslt.Header, false))
            {
                // Unlike most other loaders, a successful call with a null body still clears both
                // dictionaries and leaves them empty.
                trmCdDic.Clear();
                trmNmDic.Clear();
                List<DdlnDefTbl> lstData = rslt.Body ?? new List<DdlnDefTbl>();
                foreach (Ats.Model.DataManager.StaticData.DdlnDefTbl trmTmp in lstData)
                {
                    // Both Add calls throw ArgumentException on a repeated TrmCd or DdlnNm. The
                    // exception leaves the dictionaries partly filled and propagates out of init,
                    // so hasLoad stays false.
                    trmCdDic.Add(trmTmp.TrmCd, trmTmp);
                    trmNmDic.Add(trmTmp.DdlnNm, trmTmp);
                }
            }
        }

        /// <summary>
        /// 查询报价指示的产品及营业部信息
        /// </summary>
        private static void initGrpDefDic()
        {
            Ats.DAL.Interface.Blender.IOtptDataCfgTblDALServer service = SpringHelper.GetObject<Ats.DAL.Interface.Blender.IOtptDataCfgTblDALServer>("IOtptDataCfgTblDALServer");
            Condition condition = new Condition();
            condition.TableName = "OtptDataCfgTbl";
            // When instrGrpList is null the query has no OfrGrpgId filter and reads every
            // OtptDataCfgTbl row. In init this loader runs before initInstrGrpList, so on the
            // first load the list is still null.
            if (instrGrpList != null)
            {
                List<string> items = new List<string>();
                foreach (Ats.Model.Blender.OfrGrpgTbl model in instrGrpList)
                {
                    items.Add(model.OfrGrpgId);
                }
                // An empty instrGrpList also adds no filter, because the In condition is only
                // added for a non-empty id list.
                if (items.Count > 0)
                {
                    condition.AndCondition("OfrGrpgId", items, Ats.Foundation.Condition.ConditionOperator.In);
                }
            }
            AtsMsg<List<Ats.Model.Blender.OtptDataCfgTbl>> returnValue = service.Select(condition);
            if (WebServicesHelper.CheckResult(returnValue.Header, false))
            {
                if (returnValue.Body != null)
                {
                    grpIdDefDic.Clear();
                    grpPairTrmDic.Clear();
                    //读取产品
                    foreach (Ats.Model.Blender.OtptDataCfgTbl model in returnValue.Body)
                    {
                        //报价产品分组字典
                        if (grpIdDefDic.ContainsKey(model.OfrGrpgId))
                        {
                            grpIdDefDic[model.OfrGrpgId].Add(model);
                        }
                        else
                        {
                            List<Ats.Model.Blender.OtptDataCfgTbl> tmpList = new List<Ats.Model.Blender.OtptDataCfgTbl>();
                            tmpList.Add(model);
                            grpIdDefDic.Add(model.OfrGrpgId,tmpList);
                        }
                        //交易营业部位标配
                        if ("02".Equals(model.ExrtTxnTpcd))
                        {
                            // Only rows with ExrtTxnTpcd "02" feed grpPairTrmDic, keyed by
                            // OfrGrpgId and CcypairEngshtnm joined with an underscore, e.g. group
                            // G1 and pair P give "G1_P".
                            string grPairkey = model.OfrGrpgId + "_" + model.CcypairEngshtnm;
                            if (!grpPairTrmDic.ContainsKey(grPairkey))
                            {
                                // The key is created even when the row's TrmCd is unknown, so a
                                // pair can map to an empty list; a TrmCd repeated under the same
                                // key is appended again.
                                grpPairTrmDic.Add(grPairkey, new List<DdlnDefTbl>());
                            }
                            // The lookup relies on trmCdDic, which initTenorDic fills earlier in
                            // init; rows whose TrmCd is not there are skipped.
                            if (trmCdDic.ContainsKey(model.TrmCd))
                            {
                                grpPairTrmDic[grPairkey].Add(trmCdDic[model.TrmCd]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 读取报价指示分组列表
        /// </summary>
        private static void initInstrGrpList()
        {
            IRatePanelDALServer filterDalServer = SpringHelper.GetObject<IRatePanelDALServer>("IRatePanelDALServer");
            AtsMsg<List<Ats.Model.Blender.OfrGrpgTbl>> selectResult = filterDalServer.SelectOfrGrpgTbl();
            if (WebServicesHelper.CheckResult(selectResult.Header, false))
            {
                if (selectResult.Body != null)
                {
                    // The service's list is stored as is, and the name and id dictionaries are
                    // rebuilt from it; a repeated OfrGrpgNm or OfrGrpgId makes Add throw out of
                    // init.
                    instrGrpList = selectResult.Body;
                    instrGrpNmDic.Clear();
                    instrGrpIdDic.Clear();
                    foreach (Ats.Model.Blender.OfrGrpgTbl model in instrGrpList)
                    {
                        instrGrpNmDic.Add(model.OfrGrpgNm, model);
                        instrGrpIdDic.Add(model.OfrGrpgId, model);
                    }
                }
                else
                {
                    // A null body gives an empty list but leaves the name and id dictionaries as
                    // they were.
                    instrGrpList = new List<Ats.Model.Blender.OfrGrpgTbl>();
                }
            }
        }

        /// <summary>
        /// Static flag shared by every instance and caller. Nothing here resets it, so the data is
        /// read once per process.
        /// </summary>
        private static bool hasLoad = false;
        public static void init()
        {
            if (hasLoad)
                return;
            initRatesetDic();
            initTenorDic();
            initGrpDefDic();
            initInstrGrpList();
            initModifierDic();
            initDalreTorAccount();
            // The flag is set only after every step has run, so a step that throws leaves it
            // false and a later call (a screen opening) loads again.
            hasLoad = true;
        }

        /// <summary>
        /// 插件加载时读取静态数据(询价单、报价单直接使用)
        /// </summary>
        public void Load()
        {
            // Delegates to the static init, so calling Load again, or from another instance, does
            // nothing once a load has finished.
            init();
        }

        /// <summary>
        /// Nothing is released: the static data stays after unload, and hasLoad stays true.
        /// </summary>
        public void UnLoad()
        {
        }
    }
}
