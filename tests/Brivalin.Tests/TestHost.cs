// Starts the server stand-in and the container the way example/Shell does, for the tests of every part
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ats.Server;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Plugin.Imp;
using Xunit;

// The store, the settings and the container are shared by the whole process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brivalin.Tests
{
    public static class TestHost
    {
        private static readonly object sync = new object();
        private static bool started;

        /// <summary>
        /// Once: reads Shell.settings.xml when it is beside the tests and loads the plug-in assemblies
        /// (Brivalin.*Plugin*.dll; SpringHelper reads the objects files beside them). Every call: the store
        /// starts again from its starting rows (rows.xml).
        /// </summary>
        public static void Start()
        {
            lock (sync)
            {
                if (!started)
                {
                    string dir = AppDomain.CurrentDomain.BaseDirectory;
                    string settings = Path.Combine(dir, LocalEnv.DefaultFileName);
                    if (File.Exists(settings))
                    {
                        LocalEnv.Load(settings);
                    }
                    foreach (string dll in Directory.GetFiles(dir, "Brivalin.*Plugin*.dll"))
                    {
                        Assembly.Load(AssemblyName.GetAssemblyName(dll));
                    }
                    started = true;
                }
                Store.Instance.Reset();
            }
        }

        /// <summary>Start, then the object with that id, as the shell would create it.</summary>
        public static T Get<T>(string id)
        {
            Start();
            return SpringHelper.GetObject<T>(id);
        }

        /// <summary>Shows a screen docked in a BasePlugin in a window, as the shell does (its Load runs); dispose it after use.</summary>
        public static Form Show(Control screen)
        {
            Form form = new Form();
            form.Size = new System.Drawing.Size(1000, 700);
            BasePlugin host = new BasePlugin(screen);
            host.Dock = DockStyle.Fill;
            form.Controls.Add(host);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The user reads a quote for a second before accepting it: the order handlers run each notice on a pool thread, and a
        /// deal's Complete overtaken by its quote's later handlers drops out of the position list.
        /// </summary>
        public static void ReadQuote()
        {
            System.Diagnostics.Stopwatch read = System.Diagnostics.Stopwatch.StartNew();
            while (read.ElapsedMilliseconds < 1000) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        /// <summary>
        /// Runs act; every message box it shows is answered with answer. Returns the texts of the boxes shown
        /// (MsgBox logs each one).
        /// </summary>
        public static List<string> Answering(DialogResult answer, Action act)
        {
            StringWriter log = new StringWriter();
            TextWriter console = Console.Out;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // a box shown from a pool thread is answered on its own thread
                    if (form.InvokeRequired) form.BeginInvoke((MethodInvoker)(() => form.DialogResult = answer)); else form.DialogResult = answer;
                }
            };
            Console.SetOut(log);
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
                Console.SetOut(console);
            }
            return log.ToString().Split('\n').Where(l => l.Contains("MsgBox")).Select(l => l.Trim()).ToList();
        }
    }
}
