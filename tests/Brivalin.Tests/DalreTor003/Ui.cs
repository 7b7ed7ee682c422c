using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Brivalin.Tests.DalreTor003
{
    /// <summary>What the 003 DalreTor tests do on a screen: find its controls, read a private field, wait for its threads.</summary>
    static class Ui
    {
        public static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Waits up to 20 s for done; quote (when given) runs every half second meanwhile.</summary>
        public static void Until(Func<bool> done, string what = "", Action quote = null)
        {
            Stopwatch watch = Stopwatch.StartNew();
            for (int i = 1; !done() && watch.ElapsedMilliseconds < 20000; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
                if (quote != null && i % 25 == 0) quote();
            }
            Assert.True(done(), "timed out waiting: " + what);
        }
    }
}
