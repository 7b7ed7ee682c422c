/*
 * Holds one row of a credit limit monitor's detail view. Text fields pass through unchanged, while
 * each amount is parsed from a string on set, kept as a double, and returned as a formatted
 * string. PreSettlementAmount has no setter. It is worked out on every read from the stored impact
 * amount, profit/loss and margin-free flag, so it reflects whatever those hold at that moment.
 */
using System;

namespace Brivalin.Plugin.Quariro.Rk.Monitor.CreditControl
{
    public class CreditLimitMonitorDetail
    {
        private string muser1 = string.Empty;
        private string mcounterparty = string.Empty;
        private string mdealId = string.Empty;
        private string mexternalId = string.Empty;
        private string mcurrencyPair = string.Empty;
        /// <summary>
        /// Numeric backing fields hold the parsed values. When a setter's text fails to parse, the
        /// field becomes 0.
        /// </summary>
        private double mamount1 = 0;
        private double mamount2 = 0;
        private string mmaturityDate = string.Empty;
        private string mremainingDays = string.Empty;
        private string misMarginFree = string.Empty;
        private double mprincipalAmount = 0;
        private double mimpactAmount = 0;
        private double mprofitLoss = 0;
        private double mPSE = 0; // Potentielle Settlementexposure

        public CreditLimitMonitorDetail() { }

        public string CounterParty
        {
            get { return mcounterparty; }
            set { mcounterparty = value; }
        }

        public string User1
        {
            get { return muser1; }
            set { muser1 = value; }
        }

        public string DealId
        {
            get { return mdealId; }
            set { mdealId = value; }
        }

        public string ExternalId
        {
            get { return mexternalId; }
            set { mexternalId = value; }
        }

        public string CurrencyPair
        {
            get { return mcurrencyPair; }
            set { mcurrencyPair = value; }
        }

        public string Amount1
        {
            get
            {
                // Zero goes through ToString and reads "0" with no decimals. Any other value uses
                // N2, two decimals with group separators in the current culture, so 1234.5 reads
                // "1,234.50" under en-US.
                if (mamount1.Equals(0))
                {
                    return mamount1.ToString();
                }
                else
                {
                    return string.Format("{0:N2}", mamount1);
                }
            }
            set
            {
                // TryParse writes straight into the field using the current culture. Null or
                // non-numeric text overwrites the previous amount with 0.
                double.TryParse(value, out mamount1);
            }
        }


        public string Amount2
        {
            get
            {
                // Same zero and N2 formatting as Amount1.
                if (mamount2.Equals(0))
                {
                    return mamount2.ToString();
                }
                else
                {
                    return string.Format("{0:N2}", mamount2);
                }
            }
            set
            {
                double.TryParse(value, out mamount2);
            }
        }

        public string MaturityDate
        {
            get { return mmaturityDate; }
            set { mmaturityDate = value; }
        }

        public string RemainingDays
        {
            get { return mremainingDays; }
            set
            {
                // Negative counts are stored as "0". For text that is not a whole number, TryParse
                // sets i to 0, which passes the check, so the text is kept as given: "12" stays
                // "12", "-3" becomes "0", "n/a" stays "n/a".
                int i = -1;
                int.TryParse(value, out i);
                if (i < 0)
                {
                    mremainingDays = "0";
                }
                else
                {
                    mremainingDays = value;
                }
            }
        }

        /// <summary>
        /// 是否免掉Margin
        /// 
        /// </summary>
        public string IsMarginFree
        {
            // PreSettlementAmount compares this with exactly "Y". Any other value, including "y",
            // counts as not margin free.
            get { return misMarginFree; }
            set { misMarginFree = value; }
        }

        /// <summary>
        /// principal amount1的绝对值
        /// </summary>
        public string PrincipalAmount
        {
            get
            {
                if (mprincipalAmount.Equals(0))
                {
                    return mprincipalAmount.ToString();
                }
                else
                {
                    return string.Format("{0:N2}", mprincipalAmount);
                }
            }
            set
            {
                // The parsed number is stored as given, sign included.
                double.TryParse(value, out mprincipalAmount);
            }
        }

        /// <summary>
        /// 交易的影响金额
        /// </summary>
        public string ImpactAmount
        {
            get
            {
                if (mimpactAmount.Equals(0))
                {
                    return mimpactAmount.ToString();
                }
                else
                {
                    return string.Format("{0:N2}", mimpactAmount);
                }
            }
            set
            {
                // Parse failure sets the impact to 0, which lowers the exposure derived from it.
                double.TryParse(value, out mimpactAmount);
            }
        }

        /// <summary>
        /// 盈亏
        /// </summary>
        public string ProfitLoss
        {
            get
            {
                if (mprofitLoss.Equals(0))
                {
                    return mprofitLoss.ToString();
                }
                else
                {
                    return string.Format("{0:N2}", mprofitLoss);
                }
            }
            set
            {
                // A failed parse sets profit/loss to 0, so exposure then equals the impact amount.
                double.TryParse(value, out mprofitLoss);
            }
        }

        /// <summary>
        /// Potential Settlement Exposure 金额
        /// </summary>
        public string PreSettlementAmount
        {
            get
            {
                // Margin-free rows report no exposure, whatever the amounts.
                if (IsMarginFree.Equals("Y"))
                {
                    return "0";
                }

                // Exposure is impact minus profit/loss. Impact 1000 and P/L 250 give 750, shown as
                // "750.00". Impact 100 and P/L 300 give -200.
                double iPSE = mimpactAmount - mprofitLoss;

                // Zero and negative results are both reported as "0", so the value is never below
                // zero.
                if (iPSE > 0)
                {
                    return string.Format("{0:N2}", iPSE);
                }
                else
                {
                    return "0";
                }
            }
        }
    }
}
