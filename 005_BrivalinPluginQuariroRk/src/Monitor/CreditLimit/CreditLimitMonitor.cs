/*
 * Holds one credit-limit row for a counterparty and derives its display columns from a few stored
 * amounts. Raw amounts come in through string setters parsed with double.TryParse or through
 * double setters. Getters return either N2-formatted strings for display or doubles for sorting.
 * Most derived columns start from the TotalCreditAmount and pre-settlement strings and parse that
 * formatted text back into numbers, so each step sees values rounded to two decimals. The warning
 * and force-close ratios are static and shared by every instance, and a row whose ID is "-1"
 * blanks its display columns.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraEditors;
using Brivalin.Common;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Xml.Serialization;
using DevExpress.XtraBars;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.Globalization;
using System.Security.Policy;
using System.Security.Cryptography;
namespace Brivalin.Plugin.Quariro.Rk.Monitor.CreditLimit
{
    /// <summary>
    /// Equality and hashing use ID only, while CompareTo orders by the usage percentage, so two
    /// rows with different IDs can still compare as 0.
    /// </summary>
    public class CreditLimitMonitor : IComparable
    {
        /// <summary>
        /// Ratio that Warnsymbol compares against (PSE + hold limit) / total to show "*". Because
        /// it is static, setting Collateralwarning changes it for every instance, and it stays 0
        /// until set.
        /// </summary>
        private static double mCollateralwarning;
        /// <summary>
        /// Ratio for the "**" flag and the multiplier in ForceStorehouse. It is shared across
        /// instances the same way and is also 0 until set.
        /// </summary>
        private static double mCollateralmaxlimit;
        /// <summary>
        /// When ID is "-1", the amount properties that test it return "" for display (or "#DIV/0"
        /// for usage) and -0.000001 as a number. Equals and GetHashCode also read it.
        /// </summary>
        private string mID = "";
        //交易对手
        private string mcounterparty = "";
        //交易对手模式
        private string mcptyMode = "";
        //目录
        private string mfolder = "";
        //LimitCoverage
        private string mlimitCoverage = "";
        //币种
        private string mcurrency = "";
        //授信配给
        private double mcreditAllocation = 0;
        //质押品市场价值
        private double mcollateralMarketValue = 0;
        //未实现盈亏
        private double mprofitLoss = 0;
        //本金金额
        private double mprincipalAmount = 0;
        //影响金额
        private double mimpactAmount = 0;
        //Hold Limit  
        private double mholdLimit = 0;
        //CEF
        private double mCEF = 1;
        //是否使用质押品
        private bool misUseCollateral = false;
        //预结算金额
        private double mPSE = 0;
        //特别关注
        private bool mspecialAttention = false;
        private string mAction = "";
        private string msearchDate = "";
        private string branch;
        private string branchName;
        private string mcreditLimitEndDate;
        public string ID
        {
            get { return mID; }
            set { mID = value; }
        }

        /// <summary>
        /// Stored as a bool. The setter treats only "1" as true, so "Y", "true" or "0" all read
        /// back as "N".
        /// </summary>
        public string SpecialAttention
        {
            get
            {
                string s = "N";
                if (mspecialAttention)
                {
                    s = "Y";
                }
                return s;
            }
            set
            {
                mspecialAttention = value.Equals("1") ? true : false;
            }
        }

        /// <summary>
        /// Write-only and one-way: "1" turns collateral on, but any other value leaves the flag as
        /// it was, so once on it stays on for this instance. The flag decides whether
        /// TotalCreditAmount adds the collateral market value.
        /// </summary>
        public string IsUseCollateral
        {
            set
            {
                if (value.Equals("1"))
                {
                    misUseCollateral = true;
                }
            }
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

        //交易对手模式
        public string CptyMode
        {
            // Translates the stored code rather than returning it. "E" and "H" become Chinese
            // labels when the UI culture name is exactly zh-CN and English labels otherwise. Any
            // other code, including an empty one, shows as "".
            get
            {
                string mode = "";
                if (CultureInfo.CurrentUICulture.Name == "zh-CN")
                {
                    if (mcptyMode.Equals("E"))
                    {
                        mode = "单一实体";
                    }
                    else if (mcptyMode.Equals("H"))
                    {
                        mode = "所有层级";
                    }
                }
                else
                {
                    if (mcptyMode.Equals("E"))
                    {
                        mode = "Entity";
                    }
                    else if (mcptyMode.Equals("H"))
                    {
                        mode = "Hierarchy";
                    }
                }
                return mode;
            }
            // Stores the raw code. The getter never returns it, so the code cannot be read back
            // through this property.
            set { mcptyMode = value; }
        }
        //目录
        public string Folder
        {
            get { return mfolder; }
            set { mfolder = value; }
        }
        //LimitCoverage
        public string LimitCoverage
        {
            get { return mlimitCoverage; }
            set { mlimitCoverage = value; }
        }
        //币种
        public string Currency
        {
            get { return mcurrency; }
            set { mcurrency = value; }
        }
        //授信配给
        public string DisCreditAllocation
        {
            // Zero prints as plain "0", while other values use N2 with group separators in the
            // current culture; for example, 1234567.5 gives "1,234,567.50" under en-US. The
            // display getters below with this same shape behave alike.
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else
                {
                    if (mcreditAllocation.Equals(0))
                    {
                        return mcreditAllocation.ToString();
                    }
                    else
                    {
                        return string.Format("{0:N2}", mcreditAllocation);
                    }
                }
            }
        }

        public double CreditAllocation
        {
            // Numeric twin of DisCreditAllocation. A row with ID "-1" returns -0.000001, which
            // sits just below a real zero amount.
            get
            {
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

        //质押品市场价值
        public string CollateralMarketValue
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else
                {
                    if (mcollateralMarketValue.Equals(0))
                    {
                        return mcollateralMarketValue.ToString();
                    }
                    else
                    {
                        return string.Format("{0:N2}", mcollateralMarketValue);
                    }
                }
            }
            // A string that fails to parse, including null, sets the value to 0 rather than
            // keeping the old one.
            set { double.TryParse(value, out mcollateralMarketValue); }
        }
        //未实现盈亏
        public string ProfitLoss
        {
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else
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
            }
            set { double.TryParse(value, out mprofitLoss); }
        }
        //本金金额
        public string DisPrincipalAmount
        {
            get
            {


                if (ID.Equals("-1"))
                {
                    return "";
                }
                else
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
            }
        }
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
                    return mprincipalAmount;
                }
            }
            set { mprincipalAmount = value; }
        }
        //影响金额
        public string DisImpactAmount
        {
            get
            {

                if (ID.Equals("-1"))
                {
                    return "";
                }
                else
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
            set
            {
                mimpactAmount = value;
            }
        }
        //Hold Limit  
        public string HoldLimit
        {
            get
            {


                if (ID.Equals("-1"))
                {
                    return "";
                }
                else
                {
                    if (mholdLimit.Equals(0))
                    {
                        return mholdLimit.ToString();
                    }
                    else
                    {
                        return string.Format("{0:N2}", mholdLimit);
                    }
                }
            }
            set
            {
                // Parsed the same way. The stored hold limit is read directly, unrounded, by the
                // margin, warning and usage calculations.
                double.TryParse(value, out mholdLimit);
            }
        }

        /// <summary>
        /// Write-only static setters. The code reads the value as a fraction, for example "0.8",
        /// since Warnsymbol compares it to a ratio and Superaddition multiplies the total by it. A
        /// failed parse sets it to 0.
        /// </summary>
        public static string Collateralwarning
        {
            set { double.TryParse(value, out mCollateralwarning); }
        }
        public static string Collateralmaxlimit
        {
            set { double.TryParse(value, out mCollateralmaxlimit); }
        }
        //CEF
        public string CEF
        {
            // Returns the raw double text without N2 formatting. After RemainCreditLimit has been
            // read with a zero CEF, this shows "1".
            get { return mCEF.ToString(); }
            set
            {
                // A failed parse leaves 0 here, and RemainCreditLimit replaces that with 1 the
                // next time it is read.
                double.TryParse(value, out mCEF);
            }
        }
        //显示授信总额:
        public string TotalCreditAmount
        {
            // Credit allocation alone, or allocation plus collateral market value once
            // IsUseCollateral was set to "1": 1,000,000 + 250,000 gives "1,250,000.00". Other
            // getters parse this string back, so they see the total rounded to two decimals.
            get
            {
                if (ID.Equals("-1"))
                {
                    return "";
                }
                else
                {
                    double total = mcreditAllocation;
                    if (misUseCollateral)
                    {
                        total = mcreditAllocation + mcollateralMarketValue;
                    }
                    if (total.Equals(0))
                    {
                        return "0";
                    }
                    else
                    {

                        return string.Format("{0:N2}", total);
                    }
                }
            }
        }
        //显示预结算金额
        public string DisPreSettlementAmount
        {
            // A negative or zero PSE shows as "0", so a negative exposure never reduces the margin
            // or usage computed from this string.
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

        public double PreSettlementAmount
        {
            // Clamps the same way: a stored PSE of -500 returns 0.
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
        //剩余保证金=Total CreditAmount-Pre-settlement Amount-Hold Limit
        public string DisRemainMargin
        {
            // Total credit minus pre-settlement minus hold limit, worked from the two rounded
            // strings plus the raw hold limit: 1,250,000.00 - 300,000.00 - 50,000 = "900,000.00".
            // The result can be negative, and zero prints as "0".
            get
            {

                if (ID.Equals("-1"))
                {
                    return "";
                }
                else
                {
                    double hj = double.Parse(TotalCreditAmount);
                    double pse = double.Parse(DisPreSettlementAmount);
                    double hl = mholdLimit;
                    double temp = hj - pse - hl;
                    if (temp.Equals(0))
                    {
                        return temp.ToString();
                    }
                    else
                    {
                        return string.Format("{0:N2}", temp);
                    }
                }
            }
        }

        public double RemainMargin
        {
            // Same arithmetic as DisRemainMargin without the final formatting, so the difference
            // of rounded inputs is returned unrounded.
            get
            {
                if (ID.Equals("-1"))
                {
                    return -0.000001;
                }
                else
                {
                    double hj = double.Parse(TotalCreditAmount);
                    double pse = double.Parse(DisPreSettlementAmount);
                    double hl = mholdLimit;
                    double temp = hj - pse - hl;
                    return temp;
                }
            }
        }
        //剩余授信额度=剩余保证金/CEF
        public string RemainCreditLimit
        {
            // Divides the rounded margin string by CEF: 900,000.00 / 1.5 = "600,000.00". A CEF of
            // 0 is overwritten with 1 in the field itself, so this getter changes state and CEF
            // afterwards reads "1".
            get
            {

                if (ID.Equals("-1"))
                {
                    return "";
                }
                else
                {
                    double ret = double.Parse(DisRemainMargin);
                    if (mCEF.Equals(0))
                    {   //CEF默认为1
                        mCEF = 1;
                    }
                    double temp = ret / mCEF;
                    if (temp.Equals(0))
                    {
                        return temp.ToString();
                    }
                    else
                    {
                        return string.Format("{0:N2}", temp);
                    }
                }
            }
        }
        //当前授信总额=授信总额+未实现盈亏
        public string CurrentCreditAmount
        {
            // There is no ID check here. For ID "-1", TotalCreditAmount is "", TryParse yields 0
            // and the result is the profit/loss alone. Otherwise, 1,250,000.00 + (-20,000) gives
            // "1,230,000.00".
            get
            {
                double ret = 0;
                double.TryParse(TotalCreditAmount, out ret);
                double temp = ret + mprofitLoss;
                if (temp.Equals(0))
                {
                    return "0";
                }
                else
                {
                    return string.Format("{0:N2}", temp);
                }
            }
        }
        //缺口金额=预结算金额-授信总额(小于0取0)
        public string BondGap
        {
            // Only a shortfall is shown: PSE 1,300,000 against a total of 1,250,000 gives
            // "50,000.00", while a PSE at or below the total gives "0". An ID "-1" row parses two
            // empty strings and also gets "0".
            get
            {

                double pse = 0;
                double te = 0;
                double.TryParse(DisPreSettlementAmount, out pse);
                double.TryParse(TotalCreditAmount, out te);
                double temp = pse - te;
                if (temp <= 0)
                {
                    return "0";
                }
                else
                {
                    return string.Format("{0:N2}", temp);
                }
            }
        }
        //GAP%=缺口金额/授信总额
        public string GAPPercent
        {
            // Gap as a whole-number percentage of total credit, rounded by the f0 format: 50,000 /
            // 1,250,000 * 100 = "4%". A zero total, including every ID "-1" row, returns "#DIV/0!"
            // with an exclamation mark, unlike the "#DIV/0" of DisUseLimit.
            get
            {

                double ret = 0;
                double gp = 0;
                double.TryParse(BondGap, out gp);
                double.TryParse(TotalCreditAmount, out ret);
                if (ret.Equals(0))
                {
                    return "#DIV/0!";
                }
                else
                {
                    return string.Format("{0:f0}%", (gp / ret * 100));
                }
            }
        }
        //加强监控阀值：授信总额*预警百分比
        public string Superaddition
        {
            // Total credit times the shared warning ratio: 1,250,000 * 0.8 = "1,000,000.00". It
            // stays "0" until Collateralwarning has been set, and also for an ID "-1" row.
            get
            {
                double ret = 0;
                double.TryParse(TotalCreditAmount, out ret);
                double temp = ret * mCollateralwarning;
                if (temp.Equals(0))
                {
                    return "0";
                }
                else
                {
                    return string.Format("{0:N2}", temp);
                }
            }
        }
        //强制平仓阀值：授信总额*平仓百分比
        public string ForceStorehouse
        {
            // Same as Superaddition but with the shared force-close ratio; a zero result prints as
            // "0".
            get
            {
                double ret = 0;
                double.TryParse(TotalCreditAmount, out ret);
                double temp = ret * mCollateralmaxlimit;
                if (temp.Equals(0))
                {
                    return temp.ToString();
                }
                else
                {
                    return string.Format("{0:N2}", temp);
                }
            }
        }
        //预警
        public string Warnsymbol
        {
            // The usage ratio (PSE + hold limit) / total decides the flag. The force-close ratio
            // is tested first, so a row past both thresholds shows "**", not "*". With ratios 0.8
            // and 1.0, 350,000 over 1,250,000 = 0.28 shows "", and 1,100,000 over 1,250,000 = 0.88
            // shows "*". A zero total returns "0" instead of a symbol.
            get
            {


                if (ID.Equals("-1"))
                {
                    return "";
                }
                else
                {
                    string ret = "*";
                    string ret2 = "**";
                    double ret3 = double.Parse(DisPreSettlementAmount) + mholdLimit;
                    double ret4 = double.Parse(TotalCreditAmount);
                    if (ret4.Equals(0))
                    {
                        return "0";
                    }
                    else
                    {
                        double m = ret3 / ret4;
                        if (m >= mCollateralmaxlimit)
                        {
                            return ret2;
                        }
                        else
                        {
                            if (m >= mCollateralwarning)
                            {
                                return ret;
                            }
                            else
                                return "";
                        }
                    }
                }

            }
        }
        //使用率：预结算+holdLimit/授信总额
        public string DisUseLimit
        {
            // Same ratio as Warnsymbol, shown as a percentage with two decimals: 0.28 gives
            // "28.00". A percentage that rounds to "0.00", such as 0.004, is shown as "0". ID "-1"
            // and a zero total both return "#DIV/0", and CompareTo checks for that exact text.
            get
            {

                if (ID.Equals("-1"))
                {
                    return "#DIV/0";
                }
                else
                {
                    double ret = double.Parse(DisPreSettlementAmount) + mholdLimit;
                    double ret2 = double.Parse(TotalCreditAmount);
                    if (ret2.Equals(0))
                    {
                        return "#DIV/0";
                    }
                    else
                    {
                        double temp = ret / ret2;
                        if (temp.Equals(0) || string.Format("{0:N2}", temp * 100).Equals("0.00"))
                        {
                            return "0";
                        }
                        else
                        {
                            return string.Format("{0:N2}", temp * 100);
                        }
                    }
                }
            }
        }
        public double UseLimit
        {
            // Numeric twin for sorting. ID "-1" and a zero total both give -0.000001, and a
            // near-zero percentage gives 0. Anything else returns the unrounded percentage, for
            // example 28.0 for the case above.
            get
            {


                if (ID.Equals("-1"))
                {
                    return -0.000001;
                }
                else
                {
                    double ret = double.Parse(DisPreSettlementAmount) + mholdLimit;
                    double ret2 = double.Parse(TotalCreditAmount);
                    if (ret2.Equals(0))
                    {
                        return -0.000001;
                    }
                    else
                    {
                        double temp = ret / ret2;
                        if (temp.Equals(0) || string.Format("{0:N2}", temp * 100).Equals("0.00"))
                        {
                            return 0;
                        }
                        else
                        {
                            return temp * 100;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Equal only to an object of exactly the same runtime type with the same ID. Amounts are
        /// ignored, and a subclass instance never equals a base instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool flag = false;
            if (obj == null)
            {
                return flag;
            }
            else
            {
                if (GetType() != obj.GetType())
                {
                    return flag;
                }
                else
                {
                    if (ID.Equals(((CreditLimitMonitor)obj).ID))
                    {
                        flag = true;
                    }

                    return flag;
                }
            }
        }

        public override int GetHashCode()
        {
            // Hashes the ID to match Equals; a null ID hashes as an empty string.
            return (ID ?? "").GetHashCode();
        }

        public string Branch { get => branch; set => branch = value; }
        public string BranchName { get => branchName; set => branchName = value; }
        public string SearchDate { get => msearchDate; set => msearchDate = value; }

        public string CreditLimitEndDate { get => mcreditLimitEndDate; set => mcreditLimitEndDate = value; }
        public int CompareTo(object obj)
        {
            // The other object's usage is compared against this one's, which gives descending
            // order. A null or non-CreditLimitMonitor argument, or one with no usage while this one
            // has usage, sorts after this one.
            CreditLimitMonitor tempInfo = obj as CreditLimitMonitor;
            if (tempInfo == null)
            {
                return -1;
            }
            if (tempInfo.DisUseLimit.Equals("#DIV/0"))
            {
                return DisUseLimit.Equals("#DIV/0") ? 0 : -1;
            }
            if (DisUseLimit.Equals("#DIV/0"))
            {
                return 1;
            }
            // Parses the rounded display strings, so usages of 28.004 and 28.001 both compare as
            // 28.00 and return 0. For example, this row at 28.00 against the other at 85.50
            // returns 1, putting this row after the other.
            return double.Parse(tempInfo.DisUseLimit).CompareTo(double.Parse(DisUseLimit));
        }
    }
}
