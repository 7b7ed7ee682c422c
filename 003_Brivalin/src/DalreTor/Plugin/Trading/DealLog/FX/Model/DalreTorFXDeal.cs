/*
 * Carries one FX deal record for display and conversion. It is a flat set of settable properties
 * for quotes, order data, far-leg values, option data and a referenced trade, plus the members it
 * overrides from BaseInquiryOrder. ConvertTo picks a DealConvertUtil converter by the SecurityType
 * code, and the OrdType check decides the forward case. The ICloneable implementation makes a deep
 * copy by writing the deal through a DataContractSerializer and reading it back. SideCN derives a
 * Chinese side label from SideType, and Flag starts as true for every new instance.
 */
using System;
using System.IO;
using Brivalin.DalreTor.Plugin.Trading.FX;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.YG.Plugin.Trading.Utils;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model
{
    /// <summary>
    /// The type is marked serializable, and Clone serializes the whole instance to copy it.
    /// </summary>
    [Serializable]
    public class DalreTorFXDeal : BaseInquiryOrder, ICloneable
    {
        public override String SecurityType { get; set; }
        /// <summary>
        /// This deal type reports an empty maker and taker description in all cases.
        /// </summary>
        public override string MakerDescription
        {
            get
            {
                return "";
            }            
        }
        public override string TakerDescription
        {
            get
            {
                return "";
            }
        }
        public String Account { get; set; }

        public String OptionType { get; set; }

        public decimal BARRIERDOWN { get; set; }
        public decimal BARRIER { get; set; }
        public String SETTLMETHOD { get; set; }
        public String ISDELTAHEDGE { get; set; }
        public String MATURITYDATE { get; set; }
        public decimal REMAININGCALLASTQTY { get; set; }
        public decimal REMAININGLASTQTY { get; set; }
        public decimal PL { get; set; }

        public String Isbaseccy { get; set; }

        public String FixingDate { get; set; }
        public String FixingCCY { get; set; }//指的是点乘的货币

        /// <summary>
        /// Maps SecurityType to a converter, and any unmatched code returns null. For example,
        /// "FXSPOT" uses the spot converter and "FXSWAP" uses the swap converter. "FXFWD" uses the
        /// spot converter unless OrdType is "N", in which case it uses the NDF converter. "IRS" or
        /// "OPT" returns null.
        /// </summary>
        public override IInquiryOrder ConvertTo()
        {
            IInquiryOrder order = null;
            switch (this.SecurityType)
            {
                case FXType.Spot:
                    {
                        order = DealConvertUtil.ConvertToFXCSpotOrder(this);
                        break;
                    }
                case FXType.Fwd:
                    {
                        // OrdType "N" sends a forward down the NDF path, and every other value,
                        // null included, takes the spot path.
                        if (OrdType != "N")
                        {
                            order = DealConvertUtil.ConvertToFXCSpotOrder(this);
                            break;
                        }
                        else
                        {
                            order = DealConvertUtil.ConvertToNDFOrder(this);
                            break;                            
                        }
                       
                    }
                // FXType.FXCSwap has the same value as FXType.Swap, so deals coded with either one
                // land here.
                case FXType.Swap:
                    {
                        order = DealConvertUtil.ConvertToFXCSwapOrder(this);
                        break;
                    }
                case FXType.NDF:
                    {
                        order = DealConvertUtil.ConvertToNDFOrder(this);
                        break;
                    }
            }
            return order;
        }

        /// <summary>
        /// The overview window reads 1 and 2 here, together with RoleType, to derive BaseDirection.
        /// </summary>
        public override int Side
        {
            get;
            set;
        }

        public override int Dps { get; set; }

        public override int AmountDps { get; set; }

        //报价信息
        public decimal? BidSpot { get; set; }

        public decimal? AskSpot { get; set; }

        public decimal? BidPrice { get; set; }

        public decimal? AskPrice { get; set; }

        public decimal? BidForwardPoint { get; set; }

        public decimal? AskForwardPoint { get; set; }

        /// <summary>
        /// Unlike the nullable price and point fields, these margins and spreads read 0 rather than
        /// null when unset.
        /// </summary>
        public decimal BidVolumeMargin { get; set; }
        public decimal AskVolumeMargin { get; set; }

        public decimal BidFwdSpread { get; set; }

        public decimal AskFwdSpread { get; set; }

        public decimal? BidPrice2 { get; set; }

        public decimal? AskPrice2 { get; set; }

        public decimal? BidForwardPoint2 { get; set; }

        public decimal? AskForwardPoint2 { get; set; }

        public decimal BidFwdSpread2 { get; set; }

        public decimal AskFwdSpread2 { get; set; }

        /// <summary>
        /// The MK-prefixed fields repeat the quote set above with the same nullable and
        /// non-nullable split.
        /// </summary>
        public decimal? MKBidSpot { get; set; }

        public decimal? MKAskSpot { get; set; }

        public decimal? MKBidForwardPoint { get; set; }

        public decimal? MKAskForwardPoint { get; set; }


        public decimal? MKBidPrice { get; set; }

        public decimal? MKAskPrice { get; set; }

        public decimal MKBidVolumeMargin { get; set; }
        public decimal MKAskVolumeMargin { get; set; }

        public decimal MKBidFwdSpread { get; set; }

        public decimal MKAskFwdSpread { get; set; }

        public decimal? MKBidForwardPoint2 { get; set; }

        public decimal? MKAskForwardPoint2 { get; set; }

        public decimal? MKBidPrice2 { get; set; }

        public decimal? MKAskPrice2 { get; set; }

        public decimal MKBidFwdSpread2 { get; set; }

        public decimal MKAskFwdSpread2 { get; set; }

        //订单属性
        public String Orderdate { get; set; }

        /// <summary>
        /// Order dates and times stay strings, and nothing here parses or checks their format.
        /// </summary>
        public String Ordertime { get; set; }

        public decimal Orderprice { get; set; }

        public String Tif { get; set; }

        public String SymbolCN { get; set; }

        public String SideType { get; set; }

        /// <summary>
        /// The overview window sorts deals by this value and compares it with its highlighted ID.
        /// </summary>
        public String ExecID { get; set; }

        public decimal? LastPx { get; set; }

        public String Currency { get; set; }

        public String Currency2 { get; set; }

        public decimal RiskLastQty { get; set; }

        /// <summary>
        /// Shown in the overview grid as Amount1 with two decimals, and LastSpotRate is shown as
        /// SpotRate with four.
        /// </summary>
        public decimal LastQty { get; set; }

        public decimal CalculatedCcyLastQty { get; set; }

        public String SpotDate { get; set; }

        public String SettlDate { get; set; }

        public String MaturityMonthYear { get; set; }

        public decimal LastSpotRate { get; set; }

        public decimal LastForwardPoint { get; set; }

        /// <summary>
        /// The Far fields mirror the near quantity, date, point and price fields above for the
        /// second leg.
        /// </summary>
        public decimal FarRiskLastQty { get; set; }

        public decimal FarLastQty { get; set; }

        public decimal FarCalculatedCcyLastQty { get; set; }

        public String FarSettlDate { get; set; }

        public String FarMaturityMonthYear { get; set; }

        public decimal FarLastForWardPoint { get; set; }

        public decimal FarLastPx { get; set; }

        //Option 部分

        public String PUTORCALL { get; set; }//期权类型　Ｐ或Ｃ

        public String CUTOFFTIME { get; set; }//博弈期权截止日期

        public String DELIVERYDATE { get; set; }//博弈期权执行日期

        public decimal STRIKEPRICE { get; set; }//行权价格

        public String PREMIUMDATE { get; set; }//期权费起息日期

        public String PREMIUMTYPE { get; set; }//期权费类型

        public decimal STRIKEVALUE { get; set; }//行权价值

        public decimal VOLATILITY { get; set; }

        public decimal OPTLASTSPOTRATE { get; set; }//博弈期权即期汇率

        //OptionForward部分
        public String REFID { get; set; }//交易号

        public String REFTYPE { get; set; }//交易类型

        public decimal REFSPOTRATE { get; set; }

        public decimal REFFORWARDPOINT { get; set; }

        public decimal REFALLINRATE { get; set; }//当前价

        public String REFSIDE { get; set; }

        public String REFCURRENCY { get; set; }

        public decimal REFLASTQTY { get; set; }

        public decimal REFCALCULATEDCCYLASTQTY { get; set; }
        /// <summary>
        /// The overview window compares this with "C" and "T" to choose between Sell and Buy.
        /// </summary>
        public String RoleType { get; set; }
        public String StartDate { get; set; }
        public String StartTener { get; set; }
        /// <summary>
        /// The overview window writes this before binding, and no member of this class sets it.
        /// </summary>
        public String BaseDirection { get; set; }
        public String Mark { get; set; }//对于非标交易，'Mark'=1表示该笔交易已被确认
        /// <summary>
        /// Backed by the flag field, which starts as true, so a new deal reports true until it is
        /// set.
        /// </summary>
        public bool Flag
        {
            get
            {
                return flag;
            }
            set
            {
                flag = value;
            }
        }

        public String ReceiveTime { get; set; }
        public Decimal? MarketPrice { get; set; }
        public Decimal? MarketPriceFar { get; set; } //市场掉期报价

        public decimal? MarketSpotRate { get; set; }

        public decimal? MarketForwardPoint { get; set; }

        public decimal? MarketForwardPointFar { get; set; }

        public decimal MarketSpotSpreed { get; set; }
        #region
        public String OrdTypeCN { get; set; }
        /// <summary>
        /// Derived on each read and never stored. SideType "A" gives 卖出 (sell), "B" gives 买入 (buy),
        /// and any other value, including null, gives null.
        /// </summary>
        public String SideCN
        {
            get
            {

                if (SideType == "A")
                    return "卖出";
                else if (SideType == "B")
                    return "买入";
                else
                    return null;

            }

        }





        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// ICloneable reference, and callers must cast the object it returns. The round trip yields
        /// a new object graph, not shared references.
        /// </summary>
        object ICloneable.Clone()
        {


            using (MemoryStream memStream = new MemoryStream())
            {

                object retVal = null;



                System.Runtime.Serialization.DataContractSerializer serializer

                        = new System.Runtime.Serialization.DataContractSerializer(typeof(DalreTorFXDeal));

                serializer.WriteObject(memStream, this);
                // Without the rewind to position 0, ReadObject would start at the end of the
                // stream and find nothing to read.
                memStream.Seek(0, SeekOrigin.Begin);
                retVal = serializer.ReadObject(memStream);

                memStream.Close();



                return retVal;

            }

        }


        #endregion
        private bool flag = true;
    }
}
