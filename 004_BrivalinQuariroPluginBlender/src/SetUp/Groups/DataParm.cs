/*
 * A plain settings holder that pairs a group id with its configured currency pair text.
 */
namespace Brivalin.Quariro.Plugin.Blender.SetUp.Groups
{
    /// <summary>
    /// 套算可选的额外货币对：某组(GroupId)下的一个或多个货币对(逗号分隔)，在 objects.xml 中配置
    /// </summary>
    public class DataParm
    {
        public string GroupId { get; set; }

        public string CcypairEngshtnm { get; set; }
    }
}
