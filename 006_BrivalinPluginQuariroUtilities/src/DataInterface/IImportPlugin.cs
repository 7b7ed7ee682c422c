using System;
using System.Collections.Generic;


namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>
    /// 导入插件约束，用于导入基础数据的接口
    /// </summary>
    interface IImportPlugin
    {
        /// <summary>
        /// 获取识别该插件的标识
        /// </summary>
        /// <returns></returns>
        String GetDataType();

        /// <summary>
        /// 导入数据源(将数据源加载进内存)
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        Object ImportDataSource(string path);

        /// <summary>
        /// 获取不可用列字段（定制数据不可导入）
        /// </summary>
        /// <returns></returns>
        IList<String> GetUnavailableColumns();

        /// <summary>
        /// 判断数据是否可用
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        bool CheckData(Object obj);

        /// <summary>
        /// 根据行号判断数据可用性
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        bool CheckData(Object obj, int start, int end);

        /// <summary>
        /// 导入进数据库
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        bool ExportDB(Object obj);

        /// <summary>
        /// 根据行号导入进数据库
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        bool ExportDB(Object obj, int start, int end);
    }
}
