/*
 * Holds one counterparty's credit-limit figures and turns them into display strings and numeric
 * values for a monitoring grid. Amounts are stored as doubles, several of them set from strings
 * through double.TryParse. Derived figures such as remaining margin, use ratio and warning marks
 * are built by reparsing the formatted strings of other properties, so they work on values already
 * rounded to two decimals. An ID of "-1" marks a row for which most amount strings come back empty
 * and numeric amounts come back as -0.000001. Two static ratios shared by every instance set the
 * warning thresholds; until assigned they are 0.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;

namespace Brivalin.Plugin.Quariro.Rk.Monitor.CreditControl
{
    /// <summary>
    /// Ordering comes from CompareTo (descending use-limit percentage), while equality and hashing
    /// rest on ID alone.
    /// </summary>
    public class CreditLimitMonitor : IComparable
    {
        /// <summary>
        /// The value "-1" is checked by most getters below and switches them to their empty or
        /// sentinel results.
        /// </summary>
        private string mID = "";
        private string mcounterparty = "";
        private string mcptyMode = "";
        private string mfolder = "";
        private string mlimitCoverage = "";
        private string mcurrency = "";
        /// <summary>
        /// Raw amounts; the matching string properties format them, and only the double properties
        /// of the same name return them unchanged.
        /// </summary>
        private double mcreditAllocation = 0;
        private double mcollateralMarketValue = 0;
        private double mprofitLoss = 0;
        private double mprincipalAmount = 0;
        private double mimpactAmount = 0;
        private double mholdLimit = 0;
        /// <summary>
        /// Static, so one assignment through Collateralwarning or Collateralmaxlimit applies to
        /// every instance at once.
        /// </summary>
        private static double mCollateralwarning;
        private static double mCollateralmaxlimit;


        /// <summary>
        /// Starts at 1 because RemainCreditLimit divides by it; a failed parse in the CEF setter
        /// leaves it 0.
        /// </summary>
        private double mCEF = 1;

        /// <summary>
        /// Decides whether the collateral market value is added in TotalCreditAmount.
        /// </summary>
        private bool misUseCollateral = false;
        /// <summary>
        /// Stored as given, but both pre-settlement getters report any value at or below zero as
        /// zero.
        /// </summary>
        private double mPSE = 0;
        private string branchName;
        private bool mspecialAttention = false;
        private string muser1 = "";
        private string muserMode = "";
        private string mAction = "";

        private string msearchDate = "";

        public String ID
        {
            get { return mID; }
            set { mID = value; }
        }

        /// <summary>
        /// Reported as "Y" or "N" whatever string was assigned.
        /// </summary>
        public string SpecialAttention
        {
            get
            {
                String temp = "N";
                if (mspecialAttention)
                {
                    temp = "Y";
                }
                return temp;
            }
            // Only the exact string "1" turns the flag on; any other string, "Y" included, turns
            // it off.
            set { mspecialAttention = ((value.Equals("1")) ? true : false); }
        }

        public string IsUseCollateral
        {
            // Write-only, and it can only switch the flag on: assigning anything other than "1"
            // leaves an earlier true in place.
            set { if (value.Equals("1")) { misUseCollateral = true; } }
        }
        public string Action
        {
            get { return mAction; }
            set { mAction = value; }
        }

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
        public string CptyMode
        {
            // Maps the stored code to a label: "E" gives "Entity" and "H" gives "Hierarchy", or
            // Chinese labels for single entity and all levels; any other code gives an empty
            // string.
            get
            {
                string returnntype = "";

                // An exact name match, so other Chinese cultures such as "zh-TW" get the English
                // labels.
                if (CultureInfo.CurrentUICulture.Name == "zh-CN")
                {
                    if (mcptyMode.Equals("E"))
                    {
                        returnntype = "单一实体";
                    }
                    else if (mcptyMode.Equals("H"))
                    {
                        returnntype = "所有层级";
                    }
                }
                else
                {
                    if (mcptyMode.Equals("E"))
                    {
                        returnntype = "Entity";
                    }
                    else if (mcptyMode.Equals("H"))
                    {
                        returnntype = "Hierarchy";
                    }
                }

                return returnntype;

            }
            // Stores the raw code, so reading the property back does not return what was assigned.
            set { mcptyMode = value; }
        }
        public string UserMode
        {
            // Same code-to-label mapping as CptyMode, applied to the user mode code.
            get
            {
                string returnntype = "";

                if (CultureInfo.CurrentUICulture.Name == "zh-CN")
                {
                    if (muserMode.Equals("E"))
                    {
                        returnntype = "单一实体";
                    }
                    else if (muserMode.Equals("H"))
                    {
                        returnntype = "所有层级";
                    }
                }
                else
                {
                    if (muserMode.Equals("E"))
                    {
                        returnntype = "Entity";
                    }
                    else if (muserMode.Equals("H"))
                    {
                        returnntype = "Hierarchy";
                    }
                }

                return returnntype;

            }
            set { muserMode = value; }
        }
        public string Folder
        {
            get { return mfolder; }
            set { mfolder = value; }
        }
        public string LimitCoverage
        {
            get { return mlimitCoverage; }
            set { mlimitCoverage = value; }
        }
        public string Currency
        {
            get { return mcurrency; }
            set { mcurrency = value; }
        }

        /// <summary>
        /// Display form of the allocation: empty for the "-1" row, "0" for zero, otherwise two
        /// decimals with group separators, e.g. 1234.5 gives "1,234.50".
        /// </summary>
        public string DisCreditAllocation
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else if (mcreditAllocation.Equals(0))
                {
                    return mcreditAllocation.ToString();
                }
                else
                {
                    return string.Format("{0:N2}", mcreditAllocation);
                }
            }
        }

        /// <summary>
        /// Numeric form of the allocation; the "-1" row yields -0.000001, which sorts just below
        /// every real zero.
        /// </summary>
        public double CreditAllocation
        {
            get {
                if (ID.Equals("-1"))
                {
                    return -0.000001;
                }
                else
                {
                    return mcreditAllocation;
                }
                 }
            set { mcreditAllocation = value; }
        }

        /// <summary>
        /// The setter takes a string and the getter returns formatted text, following the same
        /// empty, "0" and N2 rules as DisCreditAllocation.
        /// </summary>
        public string CollateralMarketValue
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else if (mcollateralMarketValue.Equals(0))
                {
                    return mcollateralMarketValue.ToString();
                }
                else
                {
                    return string.Format("{0:N2}", mcollateralMarketValue);
                }
            }
            // If parsing fails, TryParse writes 0 into the field, wiping any earlier value.
            set { double.TryParse(value, out mcollateralMarketValue); }
        }
        public string ProfitLoss
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else if (mprofitLoss.Equals(0))
                {
                    return mprofitLoss.ToString();
                }
                else
                {
                    return string.Format("{0:N2}",mprofitLoss);
                }
            }
            // A failed parse resets profit and loss to 0, as with the other TryParse setters.
            set { double.TryParse(value, out mprofitLoss); }
        }

        public string DisPrincipalAmount
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else if (mprincipalAmount.Equals(0))
                {
                    return mprincipalAmount.ToString();
                }
                else
                {
                    return string.Format("{0:N2}", mprincipalAmount);
                }
            }
        }

        /// <summary>
        /// Numeric twin of DisPrincipalAmount, using the same -0.000001 result for the "-1" row.
        /// </summary>
        public double PrincipalAmount
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return -0.000001;
                }
                else
                {
                    return mprincipalAmount; ;
                }
            }
            set { mprincipalAmount = value; }
        }

        public string DisImpactAmount
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else if (mimpactAmount.Equals(0))
                {
                    return mimpactAmount.ToString();
                }
                else
                {
                    return string.Format("{0:N2}", mimpactAmount);
                }
            }
        }

        public double ImpactAmount
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return -0.000001;
                }
                else
                {
                    return mimpactAmount;
                }
            }
            set { mimpactAmount = value; }
        }

        /// <summary>
        /// Amount held against the limit; it is subtracted in the margin figures and added to
        /// pre-settlement in the use ratio and warning mark.
        /// </summary>
        public string HoldLimit
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else if (mholdLimit.Equals(0))
                {
                    return mholdLimit.ToString();
                }
                else
                {
                    return string.Format("{0:N2}", mholdLimit);
                }
            }
            // Unparseable input sets the held amount to 0.
            set {  double.TryParse(value, out mholdLimit); }
        }

        /// <summary>
        /// Write-only static setters for the two shared threshold ratios; unparseable text sets the
        /// ratio to 0.
        /// </summary>
        public static string Collateralwarning
        {
            set { double.TryParse(value, out mCollateralwarning); }
        }
        public static string Collateralmaxlimit
        {
            set { double.TryParse(value, out mCollateralmaxlimit); }
        }

        /// <summary>
        /// The getter uses default double formatting, not N2, so 1.5 reads back as "1.5".
        /// </summary>
        public string CEF
        {
            get { return mCEF.ToString(); }
            // A failed parse stores 0 here; RemainCreditLimit later puts 1 back before dividing.
            set { double.TryParse(value, out mCEF); }
        }

        /// <summary>
        /// Allocation plus collateral value when collateral is in use, e.g. 1000 + 200 gives
        /// "1,200.00"; the result is reparsed by several properties below.
        /// </summary>
        public string TotalCreditAmount
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else
                {
                    double cr = mcreditAllocation;
                    if (misUseCollateral)
                    {
                        cr = mcreditAllocation + mcollateralMarketValue;
                    }
                    // An exact zero total gives the plain "0", which the dividing properties test
                    // for.
                    if (cr.Equals(0))
                    {
                        return "0";
                    }
                    else
                    {
                        return string.Format("{0:N2}", cr);
                    }
                }
            }
        }

        /// <summary>
        /// Negative or zero exposure shows as "0", so later arithmetic that reparses this string
        /// never sees a negative amount.
        /// </summary>
        public string DisPreSettlementAmount
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else if (mPSE > 0)
                {
                    return string.Format("{0:N2}", mPSE);
                }
                else
                {
                    return "0";
                }
            }
        }

        /// <summary>
        /// Applies the same clamping as DisPreSettlementAmount but returns the number unrounded.
        /// </summary>
        public double PreSettlementAmount
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return -0.000001;
                }
                else if (mPSE > 0)
                {
                    return mPSE;
                }
                else
                {
                    return 0;
                }
            }
            set { mPSE = value; }
        }

        /// <summary>
        /// Works from the rounded display strings, not the raw fields: total 1,200.00 minus
        /// pre-settlement 300.00 minus held 100 gives "800.00".
        /// </summary>
        public string DisRemainMargin
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else
                {
                    // TotalCreditAmount is never empty here because the "-1" row has already
                    // returned, so the parse gets either "0" or an N2 string.
                    double cr = double.Parse(TotalCreditAmount);
                    double pse = double.Parse(DisPreSettlementAmount);
                    double lim = mholdLimit;
                    double remainMgn = cr - pse - lim;
                    if (remainMgn.Equals(0))
                    {
                        return remainMgn.ToString();
                    }
                    else
                    {
                        return string.Format("{0:N2}", remainMgn);
                    }
                }
            }
        }

        /// <summary>
        /// Repeats the DisRemainMargin arithmetic but skips formatting, so a total of 1,200.00,
        /// pre-settlement of 300.00 and 100 held return 800.
        /// </summary>
        public double RemainMargin
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return -0.000001;
                }
                else
                {
                    double cr = double.Parse(TotalCreditAmount);
                    double pse = double.Parse(DisPreSettlementAmount);
                    double lim = mholdLimit;
                    double remainMgn = cr - pse - lim;
                    return remainMgn;
                }
            }
        }

        /// <summary>
        /// Remaining margin divided by the CEF factor: a margin of "800.00" with a factor of 2
        /// gives "400.00".
        /// </summary>
        public string RemainCreditLimit
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else
                {
                    double remaigmgn = double.Parse(DisRemainMargin);
                    // Changes the stored factor while reading, so after this the CEF getter
                    // reports "1" instead of "0".
                    if (mCEF.Equals(0))
                    {
                        mCEF = 1;
                    }
                    double remainlmt = remaigmgn / mCEF;
                    if (remainlmt.Equals(0))
                    {
                        return remainlmt.ToString();
                    }
                    else
                    {
                        return string.Format("{0:N2}", remainlmt);
                    }
                }
            }
        }

        /// <summary>
        /// Total credit plus profit and loss; there is no "-1" check, so for that row the empty
        /// total parses as 0 and only the profit and loss remains.
        /// </summary>
        public string CurrentCreditAmount
        {
            get
            {
                double cr = 0;
                double.TryParse(TotalCreditAmount, out cr);
                double plloss = cr + mprofitLoss;
                if (plloss.Equals(0))
                {
                    return "0";
                }
                else
                {
                    return string.Format("{0:N2}", plloss);
                }
            }
        }

        /// <summary>
        /// Amount by which pre-settlement exposure exceeds total credit, floored at zero: 1500
        /// against 1200 gives "300.00", while 900 against 1200 gives "0".
        /// </summary>
        public string BondGap
        {
            get
            {
                double SLimit = 0;
                double creditLimit = 0;
                double.TryParse(DisPreSettlementAmount, out SLimit);
                double.TryParse(TotalCreditAmount, out creditLimit);
                double val = SLimit - creditLimit;
                if (val <= 0)
                {
                    return "0";
                }
                else
                {
                    return string.Format("{0:N2}", val);
                }
            }
        }

        /// <summary>
        /// Gap as a whole-number percentage of total credit: 300 over 1200 gives "25%"; a zero or
        /// unparseable total gives "#DIV/0!".
        /// </summary>
        public string GAPPercent
        {
            get
            {
                double creditLimit = 0;
                double gap = 0;
                double.TryParse(BondGap, out gap);
                double.TryParse(TotalCreditAmount, out creditLimit);
                if (creditLimit.Equals(0))
                {
                    return "#DIV/0!";
                }
                else
                {
                    return string.Format("{0:f0}%", (gap / creditLimit * 100));
                }
            }
        }

        /// <summary>
        /// Total credit times the shared warning ratio, e.g. 1200 at 0.8 gives "960.00"; it stays
        /// "0" while the ratio is unset.
        /// </summary>
        public string Superaddition
        {
            get
            {
                double cra = 0;
                double.TryParse(TotalCreditAmount, out cra);
                double crm = cra * mCollateralwarning;
                if (crm.Equals(0))
                {
                    return "0";
                }
                else
                {
                    return string.Format("{0:N2}", crm);
                }
            }
        }

        /// <summary>
        /// Total credit times the shared maximum ratio; unlike Superaddition, zero is rendered with
        /// ToString.
        /// </summary>
        public string ForceStorehouse
        {
            get
            {
                double cra = 0;
                double.TryParse(TotalCreditAmount, out cra);
                double crm = cra * mCollateralmaxlimit;
                if (crm.Equals(0))
                {
                    return crm.ToString();
                }
                else
                {
                    return string.Format("{0:N2}", crm);
                }
            }
        }

        /// <summary>
        /// Compares pre-settlement plus held amount with total credit to pick a mark: "**" at or
        /// above the maximum ratio, "*" at or above the warning ratio, otherwise empty.
        /// </summary>
        public string Warnsymbol
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return string.Empty;
                }
                else
                {
                    string warningsymbol = "*";
                    string gudengwarningsymbol = "**";
                    double pselimit = double.Parse(DisPreSettlementAmount) + mholdLimit;
                    double totcreditAmount = double.Parse(TotalCreditAmount);

                    if (totcreditAmount.Equals(0))
                    {
                        // A zero total returns "0" rather than a mark, which avoids dividing by
                        // zero.
                        return "0";
                    }
                    else
                    {
                        double maxlimitPre = pselimit / totcreditAmount;

                        // The maximum threshold is tested first, so a ratio at or above both
                        // thresholds gets the double mark: 1000 over 1000 is 1.0, which gives "**"
                        // when the maximum is 0.9.
                        if (maxlimitPre >= mCollateralmaxlimit)
                        {
                            return gudengwarningsymbol;
                        }
                        else if (maxlimitPre >= mCollateralwarning)
                        {
                            return warningsymbol;
                        }
                        else
                            return string.Empty;
                    }

                }             
            }
        }

        /// <summary>
        /// Use ratio as a percentage string: pre-settlement 250 plus 50 held over a total of 1200
        /// gives "25.00"; CompareTo sorts on this value.
        /// </summary>
        public string DisUseLimit
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    // The "-1" row reports the same "#DIV/0" as a zero total, so both sort to the
                    // end.
                    return "#DIV/0";
                }
                else
                {
                    double pselimit = double.Parse(DisPreSettlementAmount) + mholdLimit;
                    double totcreditAmount = double.Parse(TotalCreditAmount);
                    if (totcreditAmount.Equals(0))
                    {
                        return "#DIV/0";
                    }
                    else
                    {
                        double twen = pselimit / totcreditAmount;
                        // A percentage that rounds to "0.00", i.e. below 0.005, is shown as "0" so
                        // it matches an exact zero.
                        if (twen.Equals(0) || string.Format("{0:N2}", twen * 100).Equals("0.00"))
                        {
                            return "0";
                        }
                        else
                        {
                            return string.Format("{0:N2}", twen * 100);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numeric twin of DisUseLimit; both the "-1" row and a zero total return -0.000001 in
        /// place of the "#DIV/0" text.
        /// </summary>
        public double UseLimit
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return -0.000001;
                }
                else
                {
                    double pselimit = double.Parse(DisPreSettlementAmount) + mholdLimit;
                    double totcreditAmount = double.Parse(TotalCreditAmount);
                    if (totcreditAmount.Equals(0))
                    {
                        return -0.000001;
                    }
                    else
                    {
                        double twen = pselimit / totcreditAmount;
                        if (twen.Equals(0) || string.Format("{0:N2}", twen * 100).Equals("0.00"))
                        {
                            return 0;
                        }
                        else
                        {
                            return twen * 100;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Two monitors are equal when their runtime types match exactly and their IDs are equal;
        /// none of the amounts take part.
        /// </summary>
        public override bool Equals(Object obj)
        {
            bool isequal = false;
            if (obj == null)
            {
               return isequal;
            }
            if (GetType() != obj.GetType())
            {
                return isequal;
            }
            if (ID.Equals(((CreditLimitMonitor)obj).ID))
            {
                isequal = true;
            }
            return isequal;
        }

        /// <summary>
        /// Hashes ID only, matching Equals, so equal monitors share a hash code in dictionaries and
        /// sets.
        /// </summary>
        public override int GetHashCode()
        {
            return ID == null ? 0 : ID.GetHashCode();
        }

        public string BranchName
        {
            get { return branchName; }
            set { branchName = value; }
        }

        public string SearchDate
        {
            get { return msearchDate; }
            set { msearchDate = value; }
        }

        /// <summary>
        /// Plain pass-through value; nothing in this class reads it.
        /// </summary>
        private string mcreditLimitEndDate;

        public string CreditLimitEndDate
        {
            get { return mcreditLimitEndDate; }
            set { mcreditLimitEndDate = value; }
        }

        #region IComparable 成员

        /// <summary>
        /// Orders by use-limit percentage, highest first; anything that is not a
        /// CreditLimitMonitor, null included, makes this instance sort first.
        /// </summary>
        public int CompareTo(object obj)
        {
            CreditLimitMonitor member = obj as CreditLimitMonitor;

            if (member == null)
            {
                return -1;
            }
            else
            {
                // A "#DIV/0" row goes after every numeric row, and two such rows compare as equal.
                if ( member.DisUseLimit.Equals("#DIV/0"))
                {
                    return DisUseLimit.Equals("#DIV/0") ? 0 : -1;
                }
                if ( DisUseLimit.Equals("#DIV/0"))
                {
                    return 1;
                }
                // The arguments are reversed, with the other row compared against this one, which
                // gives descending order: 80.00 against 25.00 returns 1, placing this 25% row
                // later.
                return double.Parse(member.DisUseLimit).CompareTo(double.Parse(DisUseLimit));
            }

        }
        #endregion
    }
}
