using System;
using System.Collections.Generic;
using Brivalin.Common.Core;

namespace Brivalin.YG.Plugin.Settlement.UI
{
    /// <summary>
    /// 待处理业务接口
    /// </summary>
    public interface IToReviewBLLService : IBaseBLLService
    {
        /// <summary>
        /// 检查用户权限
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="userPwd">密码</param>
        /// <param name="moduleName">模块名称</param>
        /// <returns>检查结果</returns>
        Dictionary<String, Object> CheckUser(String userName, String userPwd, String moduleName);
    }
}
