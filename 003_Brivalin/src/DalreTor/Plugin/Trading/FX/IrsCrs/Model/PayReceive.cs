/*
 * Shared string labels for a leg's direction, pay or receive.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model
{
    public class PayReceive
    {
        public static string Pay = "Pay";
        public static string Receive = "Receive";
    }
}
