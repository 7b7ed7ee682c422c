// Stand-in for the platform's GUI-thread guard: logs a GUI call made off the thread running the message loop
using System;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.Common
{
    public static partial class CheckThread
    {
        static Thread guiThread;

        public static void EnsureMainGuiThread()
        {
            if (Application.MessageLoop) { guiThread = Thread.CurrentThread; return; }
            if (guiThread != null && Thread.CurrentThread != guiThread)
                LogHelper.Warn("GUI call off the GUI thread (thread " + Thread.CurrentThread.ManagedThreadId + "): " + Environment.StackTrace);
        }
    }
}
