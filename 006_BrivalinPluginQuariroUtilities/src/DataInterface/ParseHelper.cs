/*
 * Converts text read from imported cells into lists, dates, integers and decimals. Date strings
 * are normalized by removing slash and dash separators. Parsing problems usually give null or zero
 * rather than an exception, apart from FormatFromString.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>
    /// 转换帮助类
    /// </summary>
    public class ParseHelper
    {
        /// <summary>
        /// 转换字符数组
        /// </summary>
        /// <param name="str">原串</param>
        /// <returns>字符数组</returns>
        public static List<string> stringToList(string str)
        {
            // Returns null both for empty input and for input with no "/", so a single value
            // without a separator is not wrapped in a list.
            List<string> lCur = null;
            if (!string.IsNullOrEmpty(str))
            {
                if (str.Contains("/"))
                {
                    // Empty pieces are dropped, so "a//b/" gives two items.
                    lCur = str.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries).Where(s => { return true; }).ToList();
                }
            }

            return lCur;

        }

        /// <summary>
        /// 转换为时间字符串格式
        /// </summary>
        /// <param name="time">时间字符串</param>
        /// <returns>时间字符串格式</returns>
        public static string stringToTime(string time)
        {
            // Strings of six characters or fewer are returned unchanged.
            if (!string.IsNullOrEmpty(time) && time.Length > 6)
            {
                if (time.Contains("/")) time = time.Replace("/", "");
                if (time.Contains("-")) time = time.Replace("-", "");
                // After separators are removed, "12345678" becomes "1234/5678" and then
                // "1234/56/78". The second insert counts the first slash, which is why it uses
                // index 7 rather than 6.
                time = time.Insert(4, "/").Insert(7, "/");
            }
            return time;
        }

        /// <summary>
        /// 转换为时间字符串格式
        /// </summary>
        /// <param name="time">时间字符串</param>
        /// <returns>时间字符串格式</returns>
        public static string FormatTime(string time)
        {
            if (!string.IsNullOrEmpty(time))
            {
                if (time.Contains("/")) time = time.Replace("/", "");
                if (time.Contains("-")) time = time.Replace("-", "");
                // Keeps only the first eight characters, so "1234-56-78 99" becomes "12345678 99"
                // and is then cut to "12345678".
                if (time.Length > 8) time = time.Substring(0, 8);
            }
            return time;
        }

        /// <summary>
        /// 转换为时间格式
        /// </summary>
        /// <param name="dateString">时间字符串</param>
        /// <param name="format">对应的格式</param>
        /// <returns>时间格式</returns>
        public static DateTime FormatFromString(string dateString, string format)
        {
            // Empty input returns default(DateTime), which is DateTime.MinValue. A non-empty
            // string that does not match the format makes ParseExact throw FormatException.
            DateTime date = new DateTime();
            if (!string.IsNullOrEmpty(dateString))
            {
                date = DateTime.ParseExact(dateString, format, CultureInfo.CurrentCulture);
            }
            return date;
        }

        /// <summary>
        /// 转换为整数
        /// </summary>
        /// <param name="time">时间字符串</param>
        /// <returns>整数</returns>
        public static int timeToInt(string time)
        {
            if (!string.IsNullOrEmpty(time))
            {
                if (time.Contains("/")) time = time.Replace("/", "");
                if (time.Contains("-")) time = time.Replace("-", "");
                if (time.Length > 8) time = time.Substring(0, 8);
            }
            int iCur = 0;
            // A failed parse leaves iCur at zero, and null input also gives zero.
            int.TryParse(time, out iCur);
            return iCur;
        }

        /// <summary>
        /// 转换为小数
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>decimal</returns>
        public static decimal stringToDecimal(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                // The plus sign, minus sign and spaces are removed before parsing with the current
                // culture, so "+ 12.5" reaches TryParse as "12.5".
                if (str.Contains("+")) str = str.Replace("+", "");
                if (str.Contains("-")) str = str.Replace("-", "");
                if (str.Contains(" ")) str = str.Replace(" ", "");
            }
            decimal dCur = 0;
            // Unparseable or empty text returns zero.
            decimal.TryParse(str, out dCur);
            return dCur;
        }

    }
}
