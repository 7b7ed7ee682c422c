/*
 * Holds one row of credit limit monitor data for display. Text fields are kept as given, and
 * amounts are stored as doubles behind string properties. Amount setters parse the incoming text,
 * getters return formatted text, and PreSettlementAmount derives its value from the impact,
 * profit/loss and margin-free fields.
 */
using System;

namespace Brivalin.Plugin.Quariro.Rk.Monitor.CreditLimit
{
	public class CreditLimitMonitorDetail
	{
		private string mcounterparty = "";
		private string mdealId = "";
		private string mexternalId = "";
		private string mcurrencyPair = "";
		/// <summary>
		/// Amounts default to 0. Each amount setter uses double.TryParse, which writes 0 when the
		/// text does not parse, so unparseable input reads back as "0".
		/// </summary>
		private double mamount1 = 0;
		private double mamount2 = 0;
		private string mmaturityDate = "";
		private string mremainingDays = "";
		private string misMarginFree = "";
		private double mprincipalAmount = 0;
		private double mimpactAmount = 0;
		private double mprofitLoss = 0;
        private double mPSE = 0;  //Pre Settlement Exposure


        public string CounterParty
        {
            get { return mcounterparty; }
            set { mcounterparty = value; }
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
            // Zero prints as "0". Any other value uses the N2 format, with thousands separators
            // and two decimals in the current culture, so 1234.5 becomes "1,234.50" under en-US.
            get { if (mamount1.Equals(0))
					return mamount1.ToString();
				  else
					return string.Format("{0:N2}", mamount1); }
            set { double.TryParse(value, out mamount1); }
        }
        public string Amount2
        {
            get { if (mamount2.Equals(0))
					return mamount2.ToString();
				  else
					return string.Format("{0:N2}", mamount2); }
            set { double.TryParse(value, out mamount2); }
        }
        public string MaturityDate
        {
            get { return mmaturityDate; }
            set { mmaturityDate = value; }
        }
        public string RemainingDays
        {
            get { return mremainingDays; }
            // A negative integer is stored as "0". Any other text is kept unchanged, including
            // text that is not an integer, because a failed int.TryParse sets i to 0.
            set { int i = -1;
				int.TryParse(value, out i);
				if (i < 0)
					mremainingDays = "0";
				else
					mremainingDays = value; }
        }
        public string IsMarginFree
        {
            get { return misMarginFree; }
            set { misMarginFree = value; }
        }
        public string PrincipalAmount
        {
            get { if (mprincipalAmount.Equals(0))
					return mprincipalAmount.ToString();
				  else
					return string.Format("{0:N2}", mprincipalAmount); }
            set { double.TryParse(value, out mprincipalAmount); }
        }
        public string ImpactAmount
        {
            get { if (mimpactAmount.Equals(0))
					return mimpactAmount.ToString();
				  else
					return string.Format("{0:N2}", mimpactAmount); }
            set { double.TryParse(value, out mimpactAmount); }
        }
        public string ProfitLoss
        {
            get { if (mprofitLoss.Equals(0))
					return mprofitLoss.ToString();
				  else
					return string.Format("{0:N2}", mprofitLoss); }
            set { double.TryParse(value, out mprofitLoss); }
        }

        public string PreSettlementAmount
        {
            get
            {
                // Rows whose margin-free flag is exactly "Y" carry no exposure.
                if (IsMarginFree.Equals("Y"))
                    return "0";

                // Exposure is impact minus profit/loss, floored at zero: impact 1000 and
                // profit/loss 250 give "750.00", while profit/loss 1200 gives "0".
                double a = mimpactAmount - mprofitLoss;
                if (a > 0)
                    return string.Format("{0:N2}", a);
                else
                    return "0";
            }
        }

        public CreditLimitMonitorDetail()
		{
		}
	}
}
