using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Brivalin.Tests.DataManager001
{
    /// <summary>What a user does on 001's screens: find a control or toolbar item, work the dialogs a click opens, read the boxes shown.</summary>
    static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T d in All<T>(c)) yield return d;
            }
        }

        /// <summary>A toolbar item of the control (the designer keeps it in a field of that name).</summary>
        public static BarItem Bar(Control owner, string name)
        {
            return (BarItem)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(Control root, string name)
        {
            Find<Control>(root, name).GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(Find<Control>(root, name), null);
        }

        /// <summary>Clicks the editor's first button (the "..." of a ButtonEdit).</summary>
        public static void Press(ButtonEdit edit)
        {
            edit.PerformClick(edit.Properties.Buttons.Count > 0 ? edit.Properties.Buttons[0] : new DevExpress.XtraEditors.Controls.EditorButton());
        }

        public static void Until(Func<bool> done, int ms = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>
        /// Clicks a search button of the screen and waits until the grid shows a new list (or, for a screen that
        /// refills one list, a list that passes shown) and the screen's busy overlay is gone.
        /// </summary>
        public static T Search<T>(Control screen, DevExpress.XtraGrid.GridControl grid, Action click, Func<T, bool> shown = null) where T : class
        {
            object old = grid.DataSource;
            click();
            Until(() => grid.DataSource is T && (shown == null ? grid.DataSource != old : shown((T)grid.DataSource)) && !All<Label>(screen).Any(l => l.Text == "Loading..."));
            return (T)grid.DataSource;
        }

        static StringWriter log = new StringWriter();

        /// <summary>How many message boxes were shown so far in the running Dialogs.</summary>
        public static int Shown { get { return Boxes(log).Count; } }

        /// <summary>
        /// Waits without pumping this thread's messages: a box a worker thread shows meanwhile is the only window
        /// at work (Mono's X11 driver is not safe for two threads creating windows at once).
        /// </summary>
        public static void Quiet(Func<bool> done, int ms = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms) Thread.Sleep(20);
        }

        /// <summary>
        /// Runs act; each modal form that opens meanwhile is given once to handle (which fills it and closes it,
        /// and returns true); message boxes are answered OK on their own thread. Waits until at least boxes
        /// message boxes were shown and every modal form is closed. Returns the boxes' texts.
        /// </summary>
        public static List<string> Dialogs(Action act, Func<Form, bool> handle = null, int boxes = 0)
        {
            log = new StringWriter();
            TextWriter console = Console.Out;
            var seen = new HashSet<Form>();
            Exception failed = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f.GetType().Name == "MessageBoxForm")).ToList())
                {
                    lock (seen) if (!seen.Add(f)) continue;
                    // worked on from the form's own loop, so that a dialog it opens is worked on too
                    f.BeginInvoke(new Action(() =>
                    {
                        bool handled = false;
                        try { handled = handle != null && handle(f); }
                        catch (Exception ex) { failed = ex; handled = true; f.DialogResult = DialogResult.Cancel; }
                        if (!handled) f.DialogResult = DialogResult.OK;
                    }));
                }
            };
            // boxes, on whatever thread they are shown, are answered from the thread pool
            var boxTimer = new System.Threading.Timer(delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated).ToList())
                {
                    lock (seen) if (!seen.Add(f)) continue;
                    f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.OK));
                }
            }, null, 50, 50);
            Console.SetOut(log);
            timer.Start();
            try
            {
                act();
                Quiet(() => Shown >= boxes && !Application.OpenForms.Cast<Form>().Any(f => f.Modal));
                Until(() => Shown >= boxes && !Application.OpenForms.Cast<Form>().Any(f => f.Modal));
                // Under Mono a box shown from a worker thread while a dialog closes can leave the windows it
                // disabled disabled; the platform's own host enables them again, so the test does that here
                Until(() => false, 500);
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.Enabled).ToList()) f.Enabled = true;
            }
            finally
            {
                timer.Dispose();
                boxTimer.Dispose();
                Console.SetOut(console);
            }
            if (failed != null) throw failed;
            return Boxes(log);
        }

        static List<string> Boxes(StringWriter log)
        {
            string text;
            lock (Console.Out) text = log.ToString();
            return text.Split('\n').Where(l => l.Contains(" MsgBox [")).Select(l => l.Substring(l.IndexOf("] ") + 2).Trim()).ToList();
        }
    }
}
