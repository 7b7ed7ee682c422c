/*
 * Declares a single entry point that receives adaptiveMQ2 messages for processing.
 */
using com.adaptiveMQ2.message;

namespace Brivalin.Plugin.Quariro.Rk.MessageCenter.SysMessage
{
    public interface IMessageCenter
    {
        void ProcessMessage(com.adaptiveMQ2.message.Message msg);
    }
}
