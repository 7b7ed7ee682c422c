using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    /// <summary>
    /// Shared data for a strategy plus its legs; it is serialized inside OptionConfigs, so renaming
    /// members changes the stored shape.
    /// </summary>
    [System.Serializable]
    public class BaseDatas
    {
        /// <summary>
        /// Leg
        /// </summary>
        public Dictionary<int, LegConfigs> DicLeg;

        /// <summary>
        /// 货币对
        /// </summary>
        public string Pair { get; set; }

        /// <summary>
        /// 方向货币：Base/Term
        /// </summary>
        public string directionCcy { get; set; }

        /// <summary>
        /// 名义金额货币：Base/Term
        /// </summary>
        public string notionalCcy { get; set; }

        /// <summary>
        /// 定价类型Type：IvBlack/FX Binomial/FX SABR
        /// </summary>
        public string PriceType { get; set; }

        /// <summary>
        /// 交易类型：Plain Vanilla/CallPut Spread
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 波动率曲面:Main/Mid/Earing
        /// </summary>
        public string VolSurface { get; set; }

        /// <summary>
        /// 是否启用对数,true表示启用对数
        /// </summary>
        public bool isLog { get; set; }
    }

    /// <summary>
    /// Inputs for one leg. Spot and Strike are strings but Forward is a double, so callers must
    /// convert Spot and Strike before doing arithmetic on them.
    /// </summary>
    [System.Serializable]
    public class LegConfigs
    {
        /// <summary>
        /// 即期价,spot
        /// </summary>
        public string Spot { get; set; }

        public double Forward { get; set; }

        /// <summary>
        /// 期权类型
        /// </summary>
        public string CallPutCcy { get; set; }

        /// <summary>
        /// 期权类型
        /// </summary>
        public string OptionType { get; set; }


        /// <summary>
        /// 到期天数
        /// </summary>
        public string ExpireTenor { get; set; }

        /// <summary>
        /// 看涨/看跌(CallPut)
        /// </summary>
        public string CallPut { get; set; }

        /// <summary>
        /// 买方向/卖方向
        /// </summary>
        public string Direction { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// 权利金
        /// </summary>
        public double Preminum { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public double Notional { get; set; }

        /// <summary>
        /// 执行价类型(Type)如：left/％
        /// </summary>
        public string StrikeType { get; set; }

        /// <summary>
        /// 执行价(数值）
        /// </summary>
        public string Strike { get; set; }

        /// <summary>
        /// 向上障碍类型(KO)类型
        /// </summary>
        public string KoBarrierType { get; set; }

        /// <summary>
        /// 向上障碍类型(KO)向上/向下
        /// </summary>
        public string KoBarrierDir { get; set; }

        /// <summary>
        /// 向上障碍类型(KI)类型
        /// </summary>
        public string KiBarrierType { get; set; }

        /// <summary>
        /// 向上障碍类型(KI)向上/向下
        /// </summary>
        public string KiBarrierDir { get; set; }

        /// <summary>
        /// 观察期起始日
        /// </summary>
        public string WindowStart { get; set; }

        /// <summary>
        /// 观察期结束日
        /// </summary>
        public string WindowEnd { get; set; }

        /// <summary>
        /// 支付方
        /// </summary>
        public string Payment { get; set; }

        /// <summary>
        /// 到期日
        /// </summary>
        public string ExpireDate { get; set; }
    }

}
