/*
 * Contract for a keyed receiver of IBMsg messages and web-service calls.
 */
namespace Brivalin.Quariro.Plugin.Blender.Utils
{
    public interface IBListener
    {
        BMsgKey Key { get; }

        void OnMessage(IBMsg bo);

        void OnWebService(IBMsg bo);

        void End();
    }
}
