/*
 * Builds message keys: a BFS key has three dotted parts, while a BRM key drops para2, so ("BRM",
 * "x", "P") gives "BRM.P". Any other first part gives an empty string.
 */
using System;

namespace Brivalin.Quariro.Plugin.Blender.Utils
{
    public static class BMsgHelper
    {
        public static string GetKey(string para1, string para2, string para3)
        {
            string key = "";
            if (ServerHelper.BFS.Equals(para1))
            {
                key = string.Format("{0}.{1}.{2}", para1, para2, para3);
            }
            else if (ServerHelper.BRM.Equals(para1))
            {
                key = string.Format("{0}.{1}", para1, para3);
            }

            return key;
        }
    }
}
