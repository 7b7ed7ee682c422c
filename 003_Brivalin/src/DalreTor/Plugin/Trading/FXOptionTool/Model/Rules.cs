namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    /// <summary>
    /// One rule linking legs: when the target leg's field changes, changeleg's changeField is
    /// recalculated with changeFieldValue. Every member is a string, including the indexes.
    /// </summary>
    [System.Serializable]
    public class Rules
    {
        /// <summary>
        /// 目标序号
        /// </summary>
        public string targetIndex { get; set; }

        /// <summary>
        /// 目标字段
        /// </summary>
        public string targetField { get; set; }

        /// <summary>
        /// 更改的序号
        /// </summary>
        public string changeleg { get; set; }

        /// <summary>
        /// 更改的字段
        /// </summary>
        public string changeField { get; set; }

        /// <summary>
        /// 更改计算的值
        /// </summary>
        public string changeFieldValue { get; set; }
    }
}
