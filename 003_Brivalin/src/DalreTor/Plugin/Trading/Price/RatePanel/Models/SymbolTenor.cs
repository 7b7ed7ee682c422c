/*
 * Describes a symbol-and-tenor entry. Its ShortName, written as a symbol and a tenor type joined
 * by a hyphen, also fills Symbol and TenorType. Sorting goes through IComparable by OrderIndex
 * alone.
 */
using System;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models
{
    public class SymbolTenor : IComparable
    {
        public const string SPOT = "SPOT";
        public const string FWD = "FWD";

        private string shortName;
        private string symbol;
        private string tenorType;
        private int orderIndex;

        public string ShortName
        {
            get { return shortName; }
            set
            {
                shortName = value;
                if (!string.IsNullOrEmpty(value))
                {
                    // For example, "ABC-SPOT" gives Symbol "ABC" and TenorType "SPOT". A name with
                    // no hyphen or more than one keeps the previous Symbol and TenorType.
                    var strs = value.Split('-');
                    if (strs != null && strs.Length == 2)
                    {
                        symbol = strs[0];
                        tenorType = strs[1];
                    }
                }
            }
        }

        public  string Symbol
        {
            get { return symbol; }
            set { symbol = value; }
        }

        public string TenorType
        {
            get { return tenorType; }
            set { tenorType = value; }
        }

        public int OrderIndex
        {
            get { return orderIndex; }
            set { orderIndex = value; }
        }

        public int CompareTo(object obj)
        {
            // A null or non-SymbolTenor argument leaves com null, and reading its OrderIndex then
            // throws NullReferenceException.
            var com = obj as SymbolTenor;
            return this.OrderIndex.CompareTo(com.OrderIndex);
        }
    }
}
