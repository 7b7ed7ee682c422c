namespace Brivalin.Plugin.Quariro.Rk.RiskManager.StopLossLimit
{
    /// <summary>
    /// 行记录类
    /// </summary>
    public class Record
    {
        #region 风险承受度录入

        /// <summary>
        /// 文件夹
        /// </summary>
        public string Folder = "";
        /// <summary>
        /// 组合代码
        /// </summary>
        public string Instrument = "";
        /// <summary>
        /// 组合产品分级
        /// </summary>
        public string InstrumentHirarchy = "";
        /// <summary>
        /// 用户
        /// </summary>
        public string User = "";
        /// <summary>
        /// 清算限额覆盖
        /// </summary>
        public string LimitCoverage = "";
        /// <summary>
        /// 止损限额
        /// </summary>
        public string StopLossLimit = "";
        /// <summary>
        /// 警示限额
        /// </summary>
        public string WarningLimit = "";
        /// <summary>
        /// 是否锁定LImit
        /// </summary>
        public string Locked = "";
        /// <summary>
        /// 日期
        /// </summary>
        public string AllocationDate = "";
        /// <summary>
        /// 币种
        /// </summary>
        public string Currency = "";
        /// <summary>
        /// 开始日期
        /// </summary>
        public string BeginDate = "";
        /// <summary>
        /// 结束日期
        /// </summary>
        public string EndDate = "";

        #endregion
    }
}
