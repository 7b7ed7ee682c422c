using System;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    /// <summary>
    /// Quote request payload: the pair-level settings, the full OptionConfigs and a flat list of
    /// legs.
    /// </summary>
    public class PublisherSymbolPo
    {
        public OptionConfigs OptionConfigs { get; set; }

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
        /// 波动率曲面:Main/Mid/Earing
        /// </summary>
        public string VolSurface { get; set; }

        /// <summary>
        /// 绝对delta值
        /// </summary>
        public string DeltaType { get; set; }

        /// <summary>
        /// 客户类型：OTC,正式环境可能不需要此字段，测试所用字段
        /// </summary>
        public string CustomerType { get; set; }

        /// <summary>
        /// Legs starts as an empty list rather than null, so callers can add to it at once.
        /// </summary>
        public List<Leg> Legs = new List<Leg>();

        /// <summary>
        /// Unlike LegConfigs, Spot here is a double; Barrier and BarrierDirect are single values.
        /// </summary>
        public class Leg
        {
            /// <summary>
            /// 远期价,forward
            /// </summary>
            public Double Forward { get; set; }

            /// <summary>
            /// 即期价,spot
            /// </summary>
            public double Spot { get; set; }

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
            /// 障碍值
            /// </summary>
            public string Barrier { get; set; }

            /// <summary>
            /// 障碍类型标记
            /// </summary>
            public string BarrierDirect { get; set; }

            /// <summary>
            /// 返还金额
            /// </summary>
            public double Rebate { get; set; }

            /// <summary>
            /// 方向货币
            /// </summary>
            public string callPutCcy { get; set; }
        }

    }
}
