/*
 * A custom formatter that reads a string argument as a decimal and re-formats it with the
 * placeholder's format. Non-string, empty or unparseable input all yield an empty string.
 */
using System;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX {
    /// <summary>
    /// 用于返回数字型字符串的自定义格式。
    /// </summary>
    class NumbericStringFormat : IFormatProvider, ICustomFormatter {

        /// <summary>
        /// 若fomat为当前实例时，才调用对象的Formate方法。
        /// </summary>
        /// <param name="formatType">表示当前格式化对象。</param>
        /// <returns>Object</returns>
        public Object GetFormat(Type formatType) {
            // Handing itself back for ICustomFormatter makes string.Format send every placeholder
            // to Format.
            if (formatType == typeof(ICustomFormatter)) return this;
            else return null;
        }

        /// <summary>
        /// 若arg能转换为一个简单的数值字符串，则返回按用户自定义的格式化字符串，不能
        /// 转换则返回空字符串。
        /// </summary>
        /// <param name="format">原数字的格式</param>
        /// <param name="arg">原数字字符串</param>
        /// <param name="formatProvider">当前格式化对象</param>
        /// <returns>按format格式化的字符串。</returns>
        public String Format(String format, Object arg, IFormatProvider formatProvider) {

            // A number passed as a decimal or int also gives "", not its text.
            if (!(arg is String)) return "";
            else if ("".Equals(arg)) return "";
            else {
                try {
                    decimal number = 0.0M;
                    // Parsing and formatting use the current culture; with "N2", "1234.5" becomes
                    // "1,234.50" where comma groups thousands.
                    number = Convert.ToDecimal((string)arg);
                    return string.Format("{0:" + format + "}", number);
                } catch (Exception) {
                    return "";
                }
            }
        }
    }
}
