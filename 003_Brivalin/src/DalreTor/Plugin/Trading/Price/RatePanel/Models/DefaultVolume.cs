/*
 * Represents one default trade volume given by a short name such as "1K". CreateDefaultVolume
 * splits that name into a number and a unit letter. The Volume getter scales the number by the
 * unit on every read. CompareTo orders volumes by that scaled amount.
 */
using System;

namespace  Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models
{
    /// <summary>
    /// 默认交易量结构
    /// </summary>
    public class DefaultVolume:IComparable
    {
         string shortName;
        /// <summary>
        /// 缩写名称,如默认交易量名为1000, 缩写名称为1K
        /// </summary>
        public string ShortName
        {
            get { return shortName; }
            set { shortName = value; }
        }

        String name;
        /// <summary>
        /// 与缩写名称一样
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        decimal volume;
        /// <summary>
        /// 默认交易量
        /// </summary>
        public decimal Volume
        {
            get {
                //如果含有单位, 根据单位自动计算交易量
                decimal v = volume;
                switch (unit)
                {
                    case "k":
                    // The getter accepts lower-case units too, although CreateDefaultVolume only
                    // splits off upper-case letters.
                    case "K": v *= DefaultVolume.kVolume; break;
                    case "m":
                    case "M": v *= DefaultVolume.mVolume; break;
                    case "b":
                    case "B": v *= DefaultVolume.bVolume; break;
                    case "t":
                    case "T": v *= DefaultVolume.tVolume; break;
                }
                return v;
            }
            set
            {
                // Stores the unscaled number; the unit multiplier is applied only when reading.
                volume = value;

            }
        }
        /// <summary>
        /// 交易量单位
        /// </summary>
        String unit;
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        /// <summary>
        /// 与Object的Volume相比, 默认交易量是按照交易量的升序排列的
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            int value = 0;
            // A null or non-DefaultVolume argument yields 0, the same as equal volumes.
            DefaultVolume dvObj = obj as DefaultVolume;
            if (dvObj != null)
            {
                // Compares the scaled values, so "1K" (1000) sorts before "2000" and "1M" sorts
                // after both.
                if (Volume < dvObj.Volume)
                {
                    value = -1;
                }
                else if (Volume > dvObj.Volume)
                {
                    value = 1;
                }
            }
            return value;
        }
        private int CompareUnit(String unit1, String unit2)
        {
            int value = -1;
            if (unit1.Equals("T"))
            {
                value = 1;
            }
            else if (unit1.Equals("B") && !unit2.Equals("T"))
            {
                value = 1;
            }
            else if (unit1.Equals("M") && !unit2.Equals("T") && !unit2.Equals("B"))
            {
                value = 1;
            }
            else if (unit1.Equals("K") && string.IsNullOrEmpty(unit2))
            {
                value = 1;
            }
            return value;
        }

        static readonly decimal kVolume=1000;
        static readonly decimal mVolume=1000000;
        static readonly decimal bVolume=1000000000;
        static readonly decimal tVolume=1000000000000;
        /// <summary>
        /// 将缩写名称转换为DefaultVolume
        /// </summary>
        /// <param name="shortname"></param>
        /// <returns></returns>
        public static DefaultVolume CreateDefaultVolume(String shortname)
        {
            DefaultVolume dv = new DefaultVolume();
            // Any failure is caught and printed. The object is still returned with Name and
            // ShortName set, volume 0 and unit null; for example, "1k" fails to parse and ends up
            // this way.
            try
            {
                dv.shortName = shortname;
                dv.name = shortname;
                // Only the upper-case suffixes K, M, B and T are split off; anything else must
                // parse whole as a decimal.
                if (shortname.EndsWith("K") || shortname.EndsWith("M") || shortname.EndsWith("B") || shortname.EndsWith("T"))
                {
                    // For "2.5M" the number becomes 2.5 and the unit "M"; decimal.Parse uses the
                    // current culture.
                    dv.volume = decimal.Parse(shortname.Substring(0, shortname.Length - 1));
                    dv.unit = shortname.Substring(shortname.Length - 1);
                }
                else
                {
                    dv.volume = decimal.Parse(shortname);
                    dv.unit = "";
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return dv;
        }

    }
}
