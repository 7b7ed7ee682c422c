/*
 * Reads a fixed set of screen and action permissions from AuthorisedConstants once, in the static
 * constructor, into a 30-slot boolean array, and exposes each slot through a read-only static
 * property. The values are cached for the life of the process, so a permission change after any
 * property is first read is not seen. Each property reads one fixed index, so the index assigned
 * in the constructor and the index a property returns must stay paired.
 */
using Brivalin.Quariro.Utils.Handlers;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager
{
    public class DalretorPermission
    {
        /// <summary>
        /// Valid indexes run from 0 to 29; a property reading an index outside this range would
        /// throw.
        /// </summary>
        private static bool[] flag;

        static DalretorPermission()
        {
            // The size 30 matches the highest index used, 29, so a new permission needs a larger
            // array as well as a matching property.
            flag = new bool[30];

            // Each IsActionAuthorised call passes a module name and an action name and stores the
            // returned bool in one slot.
            AuthorisedConstants au = AuthorisedConstants.Instance();

            // Indexes 0 to 3 are the PboxSetting page and spread-enable actions; index 1, action
            // PageView.Emerg, is the one read by PboxSetting_PageView_Checked.
            flag[0] = au.IsActionAuthorised("PboxSetting", "PageView.Spread");
            flag[1] = au.IsActionAuthorised("PboxSetting", "PageView.Emerg");
            flag[2] = au.IsActionAuthorised("PboxSetting", "SpreadEnable.Spot");
            flag[3] = au.IsActionAuthorised("PboxSetting", "SpreadEnable.Fwd");

            // Indexes 4 to 8 come from the RateViewUI module and back the RateViewUI_PageView_*
            // and RateViewUI_Setting_Rules properties in the same order.
            flag[4] = au.IsActionAuthorised("RateViewUI", "PageView.Spot");
            flag[5] = au.IsActionAuthorised("RateViewUI", "PageView.Fwd");
            flag[6] = au.IsActionAuthorised("RateViewUI", "PageView.Setting");
            flag[7] = au.IsActionAuthorised("RateViewUI", "Setting.Rules");
            flag[8] = au.IsActionAuthorised("RateViewUI", "PageView.Swap");

            // Indexes 9 to 13 come from the RateModifyUI module; 12 and 13 back
            // RateModifyUI_Fwd_Manual and RateModifyUI_Fwd_SpreadModify.
            flag[9] = au.IsActionAuthorised("RateModifyUI", "PageView.Spot");
            flag[10] = au.IsActionAuthorised("RateModifyUI", "PageView.Fwd");
            flag[11] = au.IsActionAuthorised("RateModifyUI", "PageView.Setting");
            flag[12] = au.IsActionAuthorised("RateModifyUI", "ManualEnable.Fwd");
            flag[13] = au.IsActionAuthorised("RateModifyUI", "SpreadModify.Fwd");

            // Indexes 14 to 18 mix modules: 14 and 15 are PboxSetting swap actions, 17 and 18 are
            // RateModifyUI swap actions, so a new swap entry here must name the right module.
            flag[14] = au.IsActionAuthorised("PboxSetting", "SpreadEnable.Swap");
            flag[15] = au.IsActionAuthorised("PboxSetting", "SpreadVisible.Swap");
            // Index 16 is not queried at all and is always true, so PboxSetting_Emery_Visable
            // always returns true.
            flag[16] = true;
            flag[17] = au.IsActionAuthorised("RateModifyUI", "Visible.Swap");
            flag[18] = au.IsActionAuthorised("RateModifyUI", "ManualEnable.Swap");

            // Indexes 19 to 22 back PboxSetting_PageView_Rules and the three
            // PboxSetting_Spread_*FloatEdit properties, in that order.
            flag[19] = au.IsActionAuthorised("PboxSetting", "PageView.Rules");
            flag[20] = au.IsActionAuthorised("PboxSetting", "SpreadFloatEnable.Spot");
            flag[21] = au.IsActionAuthorised("PboxSetting", "SpreadFloatEnable.Fwd");
            flag[22] = au.IsActionAuthorised("PboxSetting", "SpreadFloatEnable.Swap");

            flag[23] = au.IsActionAuthorised("RateTradeViewUI", "PageView.SpotTrade");
            flag[23] = true;
            flag[24] = au.IsActionAuthorised("RateTradeViewUI", "PageView.FwdTrade");
            flag[24] = true;
            flag[25] = au.IsActionAuthorised("RateTradeViewUI", "PageView.Setting");
            flag[25] = true;

            flag[26] = au.IsActionAuthorised("FxMarginRateTradeViewUI", "PageView.SpotTrade");
            flag[26] = true;
            flag[27] = au.IsActionAuthorised("FxMarginRateTradeViewUI", "PageView.FwdTrade");
            flag[27] = false;
            flag[28] = au.IsActionAuthorised("FxMarginRateTradeViewUI", "PageView.Setting");
            flag[28] = true;

            // Index 29, the last slot, backs RateViewUI_Swap_Status and is queried from RateViewUI
            // although it sits after the trade-view entries.
            flag[29] = au.IsActionAuthorised("RateViewUI", "Swap.Status");
        }

        /// <summary>
        /// 汇率设置的画面：询价页面查看权限
        /// </summary>
        public static bool PboxSetting_PageView_Spread { get { return flag[0]; } }

        /// <summary>
        /// 汇率设置的画面：紧急页面查看权限
        /// </summary>
        public static bool PboxSetting_PageView_Checked { get { return flag[1]; } }

        /// <summary>
        /// 汇率设置的画面：即期点差管理是否可用权限
        /// </summary>
        public static bool PboxSetting_SpreadEnable_SpotEnable { get { return flag[2]; } }

        /// <summary>
        /// 汇率设置的画面：远期点差管理是否可用权限
        /// </summary>
        public static bool PboxSetting_SpreadEnable_Forward { get { return flag[3]; } }

        /// <summary>
        /// 实时询价的画面：实时询价的即期是否可见权限
        /// </summary>
        public static bool RateViewUI_PageView_Spot { get { return flag[4]; } }

        /// <summary>
        /// 实时询价的画面：实时询价的远期是否可见权限
        /// </summary>
        public static bool RateViewUI_PageView_Fwd { get { return flag[5]; } }

        /// <summary>
        /// 实时询价的画面：实时询价的设置是否可见权限
        /// </summary>
        public static bool RateViewUI_PageView_Setting { get { return flag[6]; } }

        /// <summary>
        /// 实时询价的画面：设置的舍入规则是否可用权限
        /// </summary>
        public static bool RateViewUI_Setting_Rules { get { return flag[7]; } }

        /// <summary>
        /// 实时询价的画面：实时询价的掉期是否可用权限
        /// </summary>
        public static bool RateViewUI_PageView_Swap { get { return flag[8]; } }

        /// <summary>
        /// 汇率调整的画面：即期是否可用权限
        /// </summary>
        public static bool RateModifyUI_PageView_Spot { get { return flag[9]; } }

        /// <summary>
        /// 汇率调整的画面：远期是否可用权限
        /// </summary>
        public static bool RateModifyUI_PageView_Fwd { get { return flag[10]; } }

        /// <summary>
        /// 汇率调整的画面：设置是否可用权限
        /// </summary>
        public static bool RateModifyUI_PageView_Setting { get { return flag[11]; } }

        /// <summary>
        /// 汇率调整的画面：远期手动填写是否可用权限
        /// </summary>
        public static bool RateModifyUI_Fwd_Manual { get { return flag[12]; } }

        /// <summary>
        /// 汇率调整的画面：修改远期点差是否可用权限
        /// </summary>
        public static bool RateModifyUI_Fwd_SpreadModify { get { return flag[13]; } }
        
        /// <summary>
        /// 汇率设置的画面：掉期点差管理是否可用权限
        /// </summary>
        public static bool PboxSetting_SpreadEnable_SwapEnable { get { return flag[14]; } }

        /// <summary>
        /// 汇率设置的画面：掉期点差管理是否可见权限
        /// </summary>
        public static bool PboxSetting_SpreadVisible_SwapVisible { get { return flag[15]; } }

        /// <summary>
        /// 汇率设置的画面：紧急页面是否可见权限
        /// </summary>
        public static bool PboxSetting_Emery_Visable { get { return flag[16]; } }

        /// <summary>
        /// 汇率调整的画面：掉期是否可见权限
        /// </summary>
        public static bool RateModifyUI_SpreadVisible_SwapVisible { get { return flag[17]; } }

        /// <summary>
        /// 汇率调整的画面：掉期是否可编辑权限
        /// </summary>
        public static bool RateModifyUI_Swap_Manual { get { return flag[18]; } }


        /// <summary>
        /// 汇率设置的画面：舍入规则页面查看权限
        /// </summary>
        public static bool PboxSetting_PageView_Rules { get { return flag[19]; } }

        /// <summary>
        /// 汇率设置的画面：即期点差浮动系数页面查看权限
        /// </summary>
        public static bool PboxSetting_Spread_SpotFloatEdit { get { return flag[20]; } }

        /// <summary>
        /// 汇率设置的画面：远期点差浮动系数页面查看权限
        /// </summary>
        public static bool PboxSetting_Spread_FwdFloatEdit { get { return flag[21]; } }

        /// <summary>
        /// 汇率设置的画面：掉期点差浮动系数页面查看权限
        /// </summary>
        public static bool PboxSetting_Spread_SwapFloatEdit { get { return flag[22]; } }

        /// <summary>
        /// 实时询价的画面：实时询价的即期是否可见权限
        /// </summary>
        public static bool RateTradeViewUI_PageView_SpotTrade { get { return flag[23]; } }

        /// <summary>
        /// 实时询价的画面：实时询价的远期是否可见权限
        /// </summary>
        public static bool RateTradeViewUI_PageView_FwdTrade { get { return flag[24]; } }

        /// <summary>
        /// 实时询价的画面：实时询价的设置是否可见权限
        /// </summary>
        public static bool RateTradeViewUI_PageView_Setting { get { return flag[25]; } }
        /// <summary>
        /// 实时询价的画面：实时询价的即期是否可见权限
        /// </summary>
        public static bool FxMarginRateTradeViewUI_PageView_SpotTrade { get { return flag[26]; } }

        /// <summary>
        /// 实时询价的画面：实时询价的远期是否可见权限
        /// </summary>
        public static bool FxMarginRateTradeViewUI_PageView_FwdTrade { get { return flag[27]; } }

        /// <summary>
        /// 实时询价的画面：实时询价的设置是否可见权限
        /// </summary>
        public static bool FxMarginRateTradeViewUI_PageView_Setting { get { return flag[28]; } }

        /// <summary>
        /// 实时询价的画面：实时询价的掉期状态是否可见权限
        /// </summary>
        public static bool RateViewUI_Swap_Status { get { return flag[29]; } }
    }
}
