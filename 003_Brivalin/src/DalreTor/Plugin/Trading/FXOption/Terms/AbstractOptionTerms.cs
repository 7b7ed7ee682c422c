/*
 * Serves as the shared base for FX option terms controls, with virtual no-op hooks that subclasses
 * override, and default results of passing validation and an empty summary. Subclasses report
 * edits through onTermsValueChanged, which forwards them to TermsValueChanged subscribers. Title
 * describes the order's first leg whenever FXOptionOrder is set.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Terms
{
    public class AbstractOptionTerms : XtraUserControl, IOptionTerms
    {
        public virtual string Group { get; set; }

        public virtual string Type { get; set; }

        public virtual FXOptionOrder FXOptionOrder { get; set; }

        public virtual void setEnable(bool flag)
        {
        }

        public virtual void setEnable1(bool flag)
        {
        }

        /// <summary>
        /// Reports every value as valid until a subclass adds its own checks.
        /// </summary>
        public virtual bool ValidateValues(bool flag)
        {
            return true;
        }

        public virtual void onPairChanged(string pair)
        {
        }

        public virtual void onDirectionChanged(string direction)
        {
        }

        public event ChangedTypeDel TermsValueChanged;

        /// <summary>
        /// With no subscribers the change is dropped and no exception is raised.
        /// </summary>
        protected void onTermsValueChanged(ChangedType ct, object value)
        {
            if (TermsValueChanged != null)
            {
                TermsValueChanged(ct, value);
            }
        }

        public virtual List<SummaryRow> GetSummary()
        {
            return new List<SummaryRow>();
        }

        public virtual void OnComplete()
        {
        }

        /// <summary>
        /// Protected so subclasses can set the flag directly without going through the virtual
        /// property.
        /// </summary>
        protected bool isShowDeltaHedge = false;

        public virtual bool IsShowDeltaHedge
        {
            get { return isShowDeltaHedge; }
            set { isShowDeltaHedge = value; }
        }

        public virtual void onSpotChange(decimal spot)
        {
        }

        public virtual void reflash()
        {
        }

        public virtual void OnChange()
        {

        }

        /// <summary>
        /// Default size, which callers may overwrite through OrderHeight and OrderWidth.
        /// </summary>
        private int orderHeight = 760;

        public int OrderHeight
        {
            get { return orderHeight; }
            set { orderHeight = value; }
        }
        private int orderWidth = 665;

        public int OrderWidth
        {
            get { return orderWidth; }
            set { orderWidth = value; }
        }

        public virtual string Title
        {
            get {

                // Stays empty when no order is attached.
                string title = "";

                if (FXOptionOrder!=null)
                {

                    // Only the first leg is described, so NoSides must hold at least one entry.
                    var noside = FXOptionOrder.NoSides[0];
                    if (noside.LastQtyCurrency != null)
                    {
                        // Characters 4 to 6 of the symbol, e.g. "USD" from "EUR/USD". On a match,
                        // the quantity moves after the second currency's option type. Otherwise it
                        // follows the first option type.
                        if (FXOptionOrder.Symbol.Substring(4, 3)==noside.LastQtyCurrency)
                        {
                            // Side 1 reads as Buy and any other value as Sell. The second currency
                            // always gets the opposite option type, so a Put on Currency pairs
                            // with a Call on Currency2.
                            title = string.Format("I {0} {1} {2} vs {4} {5} {3:N2} @Strike {6:N4}", noside.Side == 1 ? "Buy" : "Sell", noside.Currency, noside.PutOrCall == "P" ? "Put" : "Call", noside.OrderQty,noside.Currency2, noside.PutOrCall == "P" ? "Call" : "Put", noside.StrikePrice);
                        }
                        else
                            title = string.Format("I {0} {1} {2} {3:N2} vs {4} {5} @Strike {6:N4}", noside.Side == 1 ? "Buy" : "Sell", noside.Currency, noside.PutOrCall == "P" ? "Put" : "Call", noside.OrderQty, noside.Currency2, noside.PutOrCall == "P" ? "Call" : "Put", noside.StrikePrice);
                    }
                    else
                    title = string.Format("I {0} {1} {2} {3:N2} vs {4} {5} @Strike {6:N4}", noside.Side == 1 ? "Buy" : "Sell", noside.Currency, noside.PutOrCall == "P" ? "Put" : "Call", noside.OrderQty, noside.Currency2, noside.PutOrCall == "P" ? "Call" : "Put", noside.StrikePrice);
                }

             
                return title; 
            }
        }
    }
}
