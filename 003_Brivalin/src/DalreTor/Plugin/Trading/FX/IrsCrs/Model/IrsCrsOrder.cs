/*
 * Carries one inquiry order in the IInquiryOrder shape. Header fields are flat strings and ints,
 * and per-side leg detail lives in the NoSides list. Side, Dps and AmountDps are not stored on the
 * order: they read and write the first NoSideIrsCrs in NoSides. That list must therefore be set
 * and non-empty before any of the three is touched. Clone returns a copy that shares NoSides, and
 * ConvertTo returns this same instance.
 */
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using System;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model
{
    public class IrsCrsOrder : IInquiryOrder
    {
        /// <summary>
        /// Backing field that gives SecurityType a default, so a new order reports "IRS" until a
        /// caller assigns another value.
        /// </summary>
        private string _securityType = "IRS";

        #region IOrder Interface

        public string MDGroup
        {
            get;
            set;
        }
        public string Symbol
        {
            get;
            set;
        }

        public string SecurityType
        {
            get { return this._securityType; }
            set { this._securityType = value; }
        }

        public InquiryOrderAction Action
        {
            get;
            set;
        }
        public string Code
        {
            get;
            set;
        }
        public int TimeOut
        {
            get;
            set;
        }
        public string TakerAccount
        {
            get;
            set;
        }
        public string MakerAccount
        {
            get;
            set;
        }
        public string OrdType
        {
            get;
            set;
        }
        public string ExecInst
        {
            get;
            set;
        }
        public string TradeDate
        {
            get;
            set;
        }
        public string TransactTime
        {
            get;
            set;
        }
        public string Price
        {
            get;
            set;
        }
        public string Reason
        {
            get;
            set;
        }
        public string ExecRefID
        {
            get;
            set;
        }

        public string TakerID
        {
            get;
            set;
        }

        public string MakerID
        {
            get;
            set;
        }

        public string TakerGroup
        {
            get;
            set;
        }

        public string MakerGroup
        {
            get;
            set;
        }

        public string ProxyID
        {
            get;
            set;
        }

        public string Location
        {
            get;
            set;
        }

        /// <summary>
        /// Goes through NoSides[0] on both get and set: a null list throws NullReferenceException,
        /// and an empty one throws ArgumentOutOfRangeException.
        /// </summary>
        public int Side
        {
            get { return this.NoSides[0].Side; }
            set { this.NoSides[0].Side = value; }
        }
        public int Dps
        {
            get { return this.NoSides[0].Dps; }
            set { this.NoSides[0].Dps = value; }
        }

        public int AmountDps
        {
            get { return this.NoSides[0].AmountDps; }
            set { this.NoSides[0].AmountDps = value; }
        }

        public string FatherExecId
        {
            get;
            set;
        }

        public string TypeOfEvent
        {
            get;
            set;
        }

        public string LastModifyDate
        {
            get;
            set;
        }

        public string Comments
        {
            get;
            set;
        }

        public string ExecType
        {
            get;
            set;
        }

        public string IsFromDealLog
        {
            get;
            set;
        }

        public string SubmitId
        {
            get;
            set;
        }

        public string Gid
        {
            get;
            set;
        }

        public string QuoteID
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Per-side leg rows, with element 0 backing Side, Dps and AmountDps. Nothing in this class
        /// creates the list, so callers must assign it.
        /// </summary>
        public List<NoSideIrsCrs> NoSides
        {
            get;
            set;
        }

        #region Inquiry
        /// <summary>
        /// Explicit implementation, reachable only through an IInquiryOrder reference and not
        /// through an IrsCrsOrder variable.
        /// </summary>
        string IInquiryOrder.UpdateTime
        {
            get;
            set;
        }

        /// <summary>
        /// Always null, since this order keeps no maker or taker description.
        /// </summary>
        string IInquiryOrder.MakerDescription
        {
            get { return null; }
        }

        string IInquiryOrder.TakerDescription
        {
            get { return null; }
        }
        #endregion


        /// <summary>
        /// Shallow copy: strings and ints are copied, but the clone shares the same NoSides list
        /// and its NoSideIrsCrs objects. Setting Side on the clone therefore also changes Side on
        /// the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        /// <summary>
        /// Returns this instance rather than a copy, so edits made through the result change this
        /// order.
        /// </summary>
        public IInquiryOrder ConvertTo()
        {
            return this;
        }
    }
}
