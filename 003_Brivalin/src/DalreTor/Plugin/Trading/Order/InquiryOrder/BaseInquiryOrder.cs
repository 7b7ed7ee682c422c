using System;

namespace Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder
{
    /// <summary>
    /// 询价指令基类: holds the fields every inquiry order shares; the kinds of order say their
    /// SecurityType, side, decimals, descriptions and how they convert.
    /// </summary>
    [Serializable]
    public abstract class BaseInquiryOrder : IInquiryOrder
    {
        public string SubmitId { get; set; }
        public string Gid { get; set; }
        public string QuoteID { get; set; }

        public string MDGroup { get; set; }
        public string Symbol { get; set; }
        public abstract string SecurityType { get; set; }
        public InquiryOrderAction Action { get; set; }
        public string Code { get; set; }
        public int TimeOut { get; set; }
        public string TakerAccount { get; set; }
        public string MakerAccount { get; set; }
        public string OrdType { get; set; }
        public string ExecInst { get; set; }
        public string TradeDate { get; set; }
        public string TransactTime { get; set; }
        public string UpdateTime { get; set; }
        public string TradeTime { get; set; }
        public string Price { get; set; }
        public string Reason { get; set; }
        public string ExecRefID { get; set; }
        public string TakerID { get; set; }
        public string MakerID { get; set; }
        public string TakerGroup { get; set; }
        public string MakerGroup { get; set; }
        public string ProxyID { get; set; }
        public string Location { get; set; }
        public abstract int Side { get; set; }
        public abstract int Dps { get; set; }
        public abstract int AmountDps { get; set; }
        public string FatherExecId { get; set; }
        public string TypeOfEvent { get; set; }
        public string LastModifyDate { get; set; }
        public string Comments { get; set; }
        public string ExecType { get; set; }
        public abstract string MakerDescription { get; }
        public abstract string TakerDescription { get; }
        public string IsFromDealLog { get; set; }

        public abstract IInquiryOrder ConvertTo();

        /// <summary>
        /// A copy of the order: the kind's own ICloneable copy where it has one, else a field-by-field copy.
        /// </summary>
        public object Clone()
        {
            ICloneable cloneable = this as ICloneable;
            return cloneable != null ? cloneable.Clone() : MemberwiseClone();
        }

        /// <summary>A deep copy of a serializable order, its sides and legs copied too (as the wire would carry it).</summary>
        public static T DeepCopy<T>(T order)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                f.Serialize(ms, order);
                ms.Position = 0;
                return (T)f.Deserialize(ms);
            }
        }
    }
}
