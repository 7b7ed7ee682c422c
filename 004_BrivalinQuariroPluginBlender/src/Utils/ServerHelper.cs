/*
 * Name constants; BFS and BRM choose the key formats in BMsgHelper.GetKey and BFSMsg.Key.
 */
namespace Brivalin.Quariro.Plugin.Blender.Utils
{
    public class ServerHelper
    {
       public const string Server2 = "BBOX";
       public const string Server1 = "MQ";
       public const string BFS = "BFS";
       public const string BRM = "BRM";

    }
}
