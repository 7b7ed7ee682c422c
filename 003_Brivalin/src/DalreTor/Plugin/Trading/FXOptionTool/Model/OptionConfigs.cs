using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    /// <summary>
    /// 期权工具设置模型
    /// </summary>
    [System.Serializable]
    public class OptionConfigs
    {
        /// <summary>
        /// 品种名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// 注释
        /// </summary>
        public string comments { get; set; }

        /// <summary>
        /// 风险因子
        /// </summary>
        public string riskFactor { get; set; }

        /// <summary>
        /// 规则
        /// </summary>
        public Rules rules { get; set; }

        /// <summary>
        /// 布局
        /// </summary>
        public LayOut layOut { get; set; }

        /// <summary>
        /// 滑动启用的Name
        /// </summary>
        public List<string> layEnabledName { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public BaseDatas baseDatas { get; set; }

        /// <summary>
        /// 给页面提供的值
        /// 保存
        /// </summary>
        public Dictionary<string, string> Dic { get; set; }

        /// <summary>
        /// 显示交易时是否显示以及交易的值
        /// </summary>
        public int transFlag { get; set; }

        /// <summary>
        /// 总回应价格,用于传输
        /// </summary>
        public string sumPrice { get; set; }

        /// <summary>
        /// 总权利金,用于后台的交易展示
        /// </summary>
        public string sumPreminum { get; set; }

        /// <summary>
        /// 总回应价格
        /// </summary>
        public string trialbalance { get; set; }

        /// <summary>
        /// TargetLeg and TargetType are set together; TargetType likely holds a SolveTargeType
        /// value.
        /// </summary>
        public string TargetLeg { get; set; }

        public string TargetType { get; set; }

    }
}
