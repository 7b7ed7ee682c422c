/*
 * Static helpers for a WinForms UI: enabling a control from any thread and turning loosely typed
 * amount strings into numbers.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Utilities.Delta.Utils
{
	public class UIUtil
	{
		private delegate void EnabelControlDel(Control c,bool b);
		/// <summary>
		/// Off the UI thread it re-enters itself through Control.Invoke, which blocks until Enabled
		/// is set.
		/// </summary>
		public static void EnabelControl(Control c, bool b)
		{
			if(c.InvokeRequired)
			{
				EnabelControlDel del=new EnabelControlDel(EnabelControl);
				c.Invoke(del,new object[]{c,b});
			}
			else
			{
				c.Enabled=b;
			}
		}

		public static string FormatAmount(decimal d)
		{
			return d.ToString("#,##0.00");
		}

		public static string FormatAmount(string amt)
		{
            // Strips all but digits, dots and minus signs, so "$1,234.5" formats as "1,234.50". A
            // leftover such as "1.2.3" throws on parse.
            string r = Regex.Replace(amt, @"[^\d\.\-]", "");
			string ret;
			if ( r == string.Empty)
			{
				ret = "";
			}
			else
			{
				ret = FormatAmount(System.Decimal.Parse(r));
			}
			return ret;
		}

		public static bool InvalidNumber(string num)
		{
            // True only when no digit is present: "abc" is invalid, "a1" is not.
            string r = Regex.Replace(num, @"[^\d]", "");
			return r == string.Empty;
		}

		public static string StatndardAmount(string amt)
		{
            string r = Regex.Replace(amt, @"[^\d\.\-]", "");
			return r;
		}

        public static string FormatDecimal(string val, int dps)
        {
            string fmt = "F" + dps.ToString();
            // When decimal parsing fails, double parsing also accepts exponents like "1e-5". If
            // neither parses, val is returned unchanged.
            try
            {
                return System.Decimal.Parse(val).ToString(fmt);
            }
            catch
            {
                try
                {
                    return System.Double.Parse(val).ToString(fmt);
                }
                catch
                {
                }
                
            }
            return val;
        }
	}

    
}
