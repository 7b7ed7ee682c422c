// Stand-in for the platform's check of a data-server reply header (Code "0000" = success)
using Ats.Foundation.Message;
using Brivalin.Quariro.Utils.UI.Dialog;

namespace Brivalin.Common
{
    public static partial class WebServicesHelper
    {
        public const string SuccessCode = "0000";

        /// <summary>True when the header says success. On failure the message is logged and, when showMessage is set, shown to the user.</summary>
        public static bool CheckResult(Header header, bool showMessage = false)
        {
            if (header != null && header.Code == SuccessCode) return true;
            string text = header == null ? "No reply from the server" : header.Code + " " + header.Message;
            LogHelper.Warn("Server reply: " + text);
            if (showMessage) MsgBox.ErrorMsgBox(header == null || string.IsNullOrEmpty(header.Message) ? text : header.Message);
            return false;
        }
    }
}
