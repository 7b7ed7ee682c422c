using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.Tests.Rk005
{
    /// <summary>What a user does on 005's screens: find a control by name, wait for the screen's own threads.</summary>
    static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        /// <summary>Types text into a box key by key: each key goes through the box's key handlers and is entered unless they refuse it.</summary>
        public static void Type(TextBox box, string text)
        {
            foreach (char c in text)
            {
                var e = new KeyPressEventArgs(c);
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
                if (!e.Handled) box.SelectedText = c.ToString();
            }
        }

        public static void Until(Func<bool> done, int ms = 30000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
        }
    }
}
