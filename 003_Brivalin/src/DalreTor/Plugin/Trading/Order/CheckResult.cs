/*
 * Holds an error code and its message as two strings, each exposed through a plain get/set
 * property with no checks, so either may stay null.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Order
{
    /// <summary>
    /// 检查结果实体
    /// </summary>
    public class CheckResult
    {
        /// <summary>
        /// 错误代码
        /// </summary>
        private string code;
        /// <summary>
        /// 错误信息
        /// </summary>
        private string comment;  

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }
    }
}
