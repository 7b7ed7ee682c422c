/*
 * Serializable holder for a single style string, which stays null until set.
 */
using System;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    [System.Serializable()]
    public class LayOut
    {
        /// <summary>
        /// 规则名样式
        /// </summary>
        public string Style { get; set; }

    }
}
