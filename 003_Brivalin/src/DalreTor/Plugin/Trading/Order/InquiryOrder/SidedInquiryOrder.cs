using System;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder
{
    /// <summary>What an inquiry order reads from its first side.</summary>
    public interface INoSide
    {
        int Side { get; set; }
        int Dps { get; set; }
        int AmountDps { get; set; }
        decimal OrderQty { get; set; }
        string MaturityMonthYear { get; set; }
    }

    /// <summary>
    /// An inquiry order whose per-side data lives in NoSides; Side, Dps and AmountDps read and write the first side.
    /// </summary>
    [Serializable]
    public abstract class SidedInquiryOrder<TSide> : BaseInquiryOrder where TSide : INoSide
    {
        public List<TSide> NoSides { get; set; }

        private bool HasSide { get { return NoSides != null && NoSides.Count > 0; } }

        public override int Side
        {
            get { return HasSide ? NoSides[0].Side : 0; }
            set { if (HasSide) NoSides[0].Side = value; }
        }

        public override int Dps
        {
            get { return HasSide ? NoSides[0].Dps : 0; }
            set { if (HasSide) NoSides[0].Dps = value; }
        }

        public override int AmountDps
        {
            get { return HasSide ? NoSides[0].AmountDps : 0; }
            set { if (HasSide) NoSides[0].AmountDps = value; }
        }

        /// <summary>Bank side of the order: the bank sells what the client (Side 1) buys.</summary>
        public override string MakerDescription
        {
            get
            {
                if (!HasSide || Symbol == null) return "";
                return string.Format("Bank {0} {1} {2:N2} {3}", Side == 1 ? "Sells" : "Buys", Symbol, NoSides[0].OrderQty, NoSides[0].MaturityMonthYear);
            }
        }

        public override string TakerDescription
        {
            get
            {
                if (!HasSide || Symbol == null) return "";
                return string.Format("I {0} {1} {2:N2} {3}", Side == 1 ? "Buy" : "Sell", Symbol, NoSides[0].OrderQty, NoSides[0].MaturityMonthYear);
            }
        }

        public override IInquiryOrder ConvertTo()
        {
            return this;
        }
    }
}
