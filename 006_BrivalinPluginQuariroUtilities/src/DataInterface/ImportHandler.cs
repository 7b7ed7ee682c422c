/*
 * Routes Excel import work for each product type to a registered IImportPlugin and keeps the last
 * loaded data for each type. Callers get the shared instance, register plugins, then call
 * GetExcelData for a type before CheckData or ImportDB, because those two only read the data
 * cached by that call. Both dictionaries are keyed by the same type string. A type with no plugin
 * still gets null cached by GetExcelData, and checks and imports for it return true.
 */
using System;
using System.Collections.Generic;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>
    /// FXC导入统一管理类
    /// </summary>
    internal class ImportHandler : IImportHandler
    {
        /// <summary>
        /// 单一实例
        /// </summary>
        private static IImportHandler _IImportHandler;
        /// <summary>
        /// 单一实例
        /// </summary>
        public static IImportHandler Instance()
        {
            // The instance is created lazily on the first call, and every later call returns that
            // same object.
            if (_IImportHandler == null)
            {
                _IImportHandler = new ImportHandler();
            }
            return _IImportHandler;
        }

        /// <summary>
        /// 插件类型集合，带产品类型
        /// </summary>
        private Dictionary<string, IImportPlugin> _PluginDic = null;
        /// <summary>
        /// 导入数据集合，带产品类型
        /// </summary>
        private Dictionary<string, object> _DataDic = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ImportHandler()
        {
            // Holds the registered plugins, keyed by the string each plugin returns from
            // GetDataType.
            _PluginDic = new Dictionary<string, IImportPlugin>();
            // Holds the result of the latest GetExcelData call for each key, so that checking and
            // importing can run later without the file being read again.
            _DataDic = new Dictionary<string, object>();
        }

        /// <summary>
        /// 初始化插件
        /// </summary>
        public void InitPlugin()
        {
            // Only the constructors run here, because the created objects are not stored or
            // returned by this method.
            new SpotImportHdl();
            new ForwardImportHdl();
            new SwapImportHdl();
            new ExcelFXDealImport.FxOptionImportHdl();
            new ExcelFXDealImport.StructureImportHdl();
            new ExcelFXDealImport.RiskReversalImportHdl();
            new ExcelBERatesImport.ImportGuideRateHdl();
        }

        /// <summary>
        /// 注册插件--公有方法
        /// </summary>
        /// <param name="plugin">产品类型</param>
        void IImportHandler.RegisterPlugin(IImportPlugin plugin)
        {
            // A null plugin raises NullReferenceException before its data type is read.
            if (plugin == null)
            {
                throw new NullReferenceException("plugin is null.");
            }
            string dataType = plugin.GetDataType();
            // Registering a second plugin for the same data type replaces the first, so the last
            // registration wins and Add cannot throw on a duplicate key.
            if (_PluginDic.ContainsKey(dataType))
            {
                _PluginDic.Remove(dataType);
            }
            _PluginDic.Add(dataType, plugin);
        }

        /// <summary>
        /// 获得支持的产品类型
        /// </summary>
        /// <returns>获得支持的产品类型</returns>
        public List<string> GetDataType()
        {
            List<string> data = new List<string>();
            // Copies the keys into a new list, so callers can change the result without touching
            // the registry.
            foreach (string item in _PluginDic.Keys)
            {
                data.Add(item);
            }
            return data;
        }

        /// <summary>
        /// 获得Excel内容
        /// </summary>
        /// <param name="key">产品类型</param>
        /// <param name="path">文件路径</param>
        /// <returns>Excel内容</returns>
        public object GetExcelData(string key, string path)
        {
            object dataSource = null;
            // An unregistered key leaves dataSource null, and that null is still cached below,
            // replacing any earlier data for the key.
            if (_PluginDic.ContainsKey(key))
            {
                dataSource = _PluginDic[key].ImportDataSource(path);
            }
            //保存导入数据
            if (!_DataDic.ContainsKey(key))
            {
                _DataDic.Add(key, dataSource);
            }
            else
            {
                _DataDic[key] = dataSource;
            }
            return dataSource;
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="key">产品类型</param>
        /// <returns>数据校验</returns>
        public bool CheckData(string key)
        {
            // Defaults to true, so an unknown key counts as passing.
            bool success = true;
            if (_PluginDic.ContainsKey(key))
            {
                success = _PluginDic[key].CheckData(GetData(key));
            }
            return success;
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="key">产品类型</param>
        /// <param name="start">校验开始行</param>
        /// <param name="end">校验结束行</param>
        /// <returns>数据校验</returns>
        public bool CheckData(string key, int start, int end)
        {
            bool success = true;
            if (_PluginDic.ContainsKey(key))
            {
                // start and end are passed through unchanged, and their meaning is left to the
                // plugin.
                success = _PluginDic[key].CheckData(GetData(key), start, end);
            }
            return success;
        }

        /// <summary>
        /// 获得未导入数据列
        /// </summary>
        /// <param name="key">产品类型</param>
        /// <returns>未导入数据列</returns>
        public IList<string> GetUnavailableColumns(string key)
        {
            // An unknown key yields an empty list rather than null.
            IList<string> list = new List<string>();
            if (_PluginDic.ContainsKey(key))
            {
                list = _PluginDic[key].GetUnavailableColumns();
            }
            return list;
        }

        /// <summary>
        /// 将数据存入数据库
        /// </summary>
        /// <param name="key">产品类型</param>
        /// <returns>数据存取结果</returns>
        public bool ImportDB(string key)
        {
            // Defaults to true, so an unknown key reports a successful import without writing
            // anything.
            bool success = true;
            if (_PluginDic.ContainsKey(key))
            {
                success = _PluginDic[key].ExportDB(GetData(key));
            }
            return success;
        }

        /// <summary>
        /// 将数据存入数据库
        /// </summary>
        /// <param name="key">产品类型</param>
        /// <param name="start">存取开始行</param>
        /// <param name="end">存取结束行</param>
        /// <returns>数据存取结果</returns>
        public bool ImportDB(string key, int start, int end)
        {
            bool success = true;
            if (_PluginDic.ContainsKey(key))
            {
                success = _PluginDic[key].ExportDB(GetData(key), start, end);
            }
            return success;
        }

        /// <summary>
        /// 按产品类型获得Excel内容
        /// </summary>
        /// <param name="key">产品类型</param>
        /// <returns>Excel内容</returns>
        private object GetData(string key)
        {
            // Returns null when GetExcelData has not yet been called for the key.
            return _DataDic.ContainsKey(key) ? _DataDic[key] : null;
        }
    }
}
