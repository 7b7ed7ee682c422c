namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>
    /// 导入处理器约束
    /// </summary>
    internal interface IImportHandler
    {
        /// <summary>
        /// 注册导入插件（将符合条件未注册的插件，注册到数据处理器中）
        /// </summary>
        /// <param name="plugin"></param>
        void RegisterPlugin(IImportPlugin plugin);
    }
}
