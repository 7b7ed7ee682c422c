/*
 * Static display helpers: size limits, splitting a formatted rate into three display segments,
 * shortening large numbers with K or M suffixes, and OK/Cancel delete confirmations that return
 * true only when OK is chosen.
 */
using Brivalin.Quariro.Utils.UI;
using Brivalin.Quariro.Utils.UI.Dialog;
using System;
using System.Windows.Forms;

namespace Brivalin.Quariro.Plugin.Blender.Utils
{
    public static class MontageHelper
    {
        public const int BidRsMax = 10;
        public const int AskRsMax = 10;

        public const int MinWidth = 250;
        public const int MinHeight = 190;

        public const int MaxWidth = 500;
        public const int MaxHeight = 280;

        public const int FeedStatusMonitorMinWidth = 150;
        public const int FeedStatusMonitorMinHeight = 150;

        public static void SplitRate(int dps, int bigNum, int bigNumOffset, string rate, ref string rateBefore, ref string rateMiddle, ref string rateAfter)
        {
            // Formats the rate to dps decimals with the current culture's group separators, and
            // decimal.Parse throws on non-numeric input. Under en-US, dps 4, rate "1.23456",
            // bigNum 2 and offset 1 give "1.2346", which splits into before "1.2", middle "34" and
            // after "6".
            var re = string.Format("{0:N" + dps + "}", decimal.Parse(rate));
            if (bigNumOffset < 0)
            {
                bigNumOffset = 0;
            }
            if (bigNum <= 0)
            {
                bigNum = 2;
            }
            // The length test is on the unformatted rate string; when it is too short the method
            // returns and the ref arguments keep the caller's values.
            if (rate.Length < bigNum + bigNumOffset)
            {
                return;
            }
            else
            {
                var lengthBefore = re.Length;
                rateBefore = re.Substring(0, lengthBefore - bigNum - bigNumOffset);
                rateMiddle = re.Substring(rateBefore.Length, bigNum);
                rateAfter = re.Substring(rateBefore.Length + rateMiddle.Length,
                                         bigNumOffset);
            }
        }

        public static string ConvertToKM(string str)
        {
            var re = str;
            decimal dec = 0;
            if (decimal.TryParse(str, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowThousands, null, out dec))
            {
                // Rounds to a whole number with group separators, and the split relies on ','
                // being that separator, so other cultures yield one part and return the N0 text.
                // "1234567" becomes "1,234,567", three groups, so "1M"; "12345" gives "12K"; "999"
                // stays "999"; unparsable input comes back unchanged.
                re = string.Format("{0:N0}", dec);
                var arr = re.Split(new char[] { ',' });
                if (arr != null && arr.Length >= 2)
                {
                    if (arr.Length == 2)
                    {
                        re = "";
                        re = arr[0] + "K";
                    }
                    else if (arr.Length > 2)
                    {
                        re = "";
                        // Keeps all but the last two groups, so "1,234,567,890" becomes "1,234M".
                        for (int i = 0; i < arr.Length - 2; i++)
                        {
                            re = re + arr[i] + ",";
                        }
                        re = re.Trim(new char[] { ',' }) + "M";
                    }
                }
            }

            return re;
        }

        public static bool DeleteTip(string shortName)
        {
            var result =MsgBox.InfoMsgBox(
            "Info"
            , new string[]{ string.Format("Delete {0} ?", shortName),string.Format("确定删除{0}?", shortName)}
                , MessageBoxButtons.OKCancel
            );

            return (result == DialogResult.OK);
        }

        public static bool DeleteTip()
        {
            var result = MsgBox.InfoMsgBox(
            "Info"
            , new string[] { string.Format("Delete this record ?"), string.Format("确定删除该条记录?") }
                , MessageBoxButtons.OKCancel
            );

            return (result == DialogResult.OK);
        }

    }
}
