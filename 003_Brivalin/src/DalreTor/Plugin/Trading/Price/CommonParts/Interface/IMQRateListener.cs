/*
 * Listener identified by a RicKey that takes MQMessageBo updates through two entry points,
 * OnMessage and OnWebService, and has an End call.
 */
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Interface
{
    public interface IMQRateListener
    {
        RicKey RicKey { get; }

        void OnMessage(MQMessageBo bo);
        void OnWebService(MQMessageBo bo);
        void End();
    }
}
