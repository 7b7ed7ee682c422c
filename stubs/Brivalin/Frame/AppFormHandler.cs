// Stand-in for the platform's access to the host's main window
using System.Windows.Forms;

namespace Brivalin.Frame.Handler
{
    public static partial class AppFormHandler
    {
        static Form mainForm;

        /// <summary>The host's main window: the one the host set, else the first open form.</summary>
        public static Form MainForm { get { return mainForm ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null); } set { mainForm = value; } }

        public static Form GetMainForm() { return MainForm; }
    }
}

namespace Brivalin.Frame.Handler
{
    public static partial class UIThreadHelper
    {
        /// <summary>Runs the delegate on the main window's GUI thread (directly when there is none or already on it).</summary>
        public static object ExecuteInUIThread(System.Delegate method, object[] args)
        {
            var f = AppFormHandler.GetMainForm();
            return f != null && f.InvokeRequired ? f.Invoke(method, args) : method.DynamicInvoke(args);
        }
    }
}
