/*
 * Adds three things to the pricing control base: the commodity trade currency, a second record of
 * edited cells keyed by row name, and COLUMN, a nested set of row names that repeat the col*
 * constants under other names.
 */
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// 商品期权表格用到的基类成员: 交易币种、第二组编辑记录、行名称(COLUMN)。
    /// </summary>
    public partial class BasePricingUI
    {
        /// <summary>商品交易币种(按市场带出, 默认 CNY); 存款利率行名为 Curreny + colDepo</summary>
        public virtual string Curreny { get; set; }

        /// <summary>编辑过的单元格(行名 -> 列名)</summary>
        public virtual Dictionary<string, List<string>> dicCellChanged2 { get; set; } = new Dictionary<string, List<string>>();

        /// <summary>行名称, 同 col* 常量</summary>
        public static class COLUMN
        {
            /// <summary>
            /// Each name is a compile-time copy of its col* constant, so either spelling matches
            /// the same grid row, and a change to a col* value carries over here.
            /// </summary>
            public const string PricingDate = colPricingDate;
            public const string Broker = colBroker;
            public const string Asset = colAsset;
            public const string Product = colProduct;
            public const string Quote = colQuote;
            public const string Style = colStyle;
            public const string Direction = colDirection;
            public const string CallPut = colCallPut;
            public const string Expiry = colExpiry;
            public const string ExpireDate = colExpireDate;
            public const string Strike = colStrike;
            public const string Unite = colUnitmetrictonne;
            public const string Model = colModel;
            public const string Vol = colVol;
            public const string Forward = colForward;
            /// <summary>
            /// Depo is " Depo%" with a leading space, so with Curreny "CNY" the deposit rate row is
            /// "CNY Depo%".
            /// </summary>
            public const string Depo = colDepo;
            public const string Spot = colSpot;
            public const string Points = colPoints;
            public const string Notional = colNotional;
            public const string VolSurface = colVolSurface;
            public const string Type = colType;
            public const string PayOff = colPayOff;
            public const string UpBarrier = colUpBarrier;
            public const string LowBarrier = colLowBarrier;
            public const string Delta = colDelta;
            public const string Gamma = colGamma;
            public const string Theta = colTheta;
            public const string Vega = colVega;
            public const string Volga = colVolga;
            public const string Rho = colRho;
            public const string Price = colPrice;
            public const string Premium = colPremium;
            public const string ImpliedVol = colImpliedVol;
            /// <summary>
            /// Historical also starts with a space, so a lookup must use " Historical Vol" exactly.
            /// </summary>
            public const string Historical = colHistorical;
            public const string Delivery = colDelivery;
            /// <summary>
            /// colAsset is "Contract" and colBroker is "Instrument". Contract therefore equals
            /// Asset and Instrument equals Broker, and each pair names the same row.
            /// </summary>
            public const string Contract = "Contract";
            public const string Instrument = "Instrument";
        }
    }
}
