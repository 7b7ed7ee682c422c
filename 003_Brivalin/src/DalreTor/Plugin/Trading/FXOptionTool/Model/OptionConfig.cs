/*
 * Serializable setup for an option: pair, product type, point, spot, rate, price, premium, delta
 * and strike type strings, currency choices, volatility surface, spot price and a log flag. Legs
 * are held in DicLeg, keyed by int. Each LegConfig carries one leg's expiry, call or put,
 * direction, notional, strike type and value, a second expiry string, price, premium and
 * volatility.
 */
using System;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    [Serializable]
    public class OptionConfig
    {

        #region 设置Leg的数据
        /// <summary>
        /// Leg
        /// </summary>
        public Dictionary<int, LegConfig> DicLeg;
        #endregion

        /// <summary>
        /// DicLeg above is a public field with no initialiser, so it is null until assigned; its
        /// int keys are chosen by the caller.
        /// </summary>
        public string Pair { get; set; }

        public string Type { get; set; }

        public string PointType { get; set; }

        public string SpotType { get; set; }

        public string RdType { get; set; }

        public string RfType { get; set; }

        public string PriceType { get; set; }

        public string PremiumType { get; set; }

        public string DeltaType { get; set; }

        public string CallPutCcy { get; set; }

        public string DirectionCcy { get; set; }

        public string StrikeGType { get; set; }

        public string NotionalCcy { get; set; }

        public string VolSurface { get; set; }

        /// <summary>
        /// SpotPrice is numeric, while the type fields above are free strings; no field is
        /// validated here.
        /// </summary>
        public double SpotPrice { get; set; }

        /// <summary>
        /// 是否启用对数,true表示启用对数
        /// </summary>
        public bool isLog { get; set; }

    }

    public class LegConfig
    {
        /// <summary>
        /// 到期天数
        /// </summary>
        public string ExPireDate { get; set; }

        /// <summary>
        /// 看涨/看跌
        /// </summary>
        public string CallPut { get; set; }

        /// <summary>
        /// 买方向/卖方向
        /// </summary>
        public string Direction { get; set; }

        /// <summary>
        /// Notional and strike are doubles here, whereas the LegConfigs model holds Strike as a
        /// string.
        /// </summary>
        public double Notional { get; set; }

        /// <summary>
        /// 执行价类型
        /// </summary>
        public string StrikeType { get; set; }

        /// <summary>
        /// 执行价
        /// </summary>
        public double strike { get; set; }

        /// <summary>
        /// RealExpireDate is a separate string beside ExPireDate; nothing here keeps the two in
        /// step.
        /// </summary>
        public string RealExpireDate { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// 权利金
        /// </summary>
        public double Preminum { get; set; }

        /// <summary>
        /// 波动率
        /// </summary>
        public double Vol { get; set; }
    }

}
