// The host program a user starts: the server stand-in, the settings, the plug-ins and a window listing their screens
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Ats.Server;
using Brivalin.Common;
using Brivalin.Common.Core;

namespace Shell
{
    static class Program
    {
        /// <summary>Shell.exe [ScreenId]: lists the plug-ins' screens; with an id, opens that screen at once.</summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start(AppDomain.CurrentDomain.BaseDirectory);
            ShellForm form = new ShellForm();
            if (args.Length > 0)
            {
                form.Open(args[0]);
            }
            Application.Run(form);
        }

        /// <summary>
        /// Reads Shell.settings.xml (user, SystemEnv, permissions), starts the in-memory server with its
        /// starting rows, and loads every plug-in assembly that has an objects file beside it (X.dll + X.objects.xml).
        /// </summary>
        public static void Start(string dir)
        {
            string settings = Path.Combine(dir, LocalEnv.DefaultFileName);
            if (File.Exists(settings))
            {
                LocalEnv.Load(settings);
            }
            Store.Instance.Reset();
            foreach (string objects in Directory.GetFiles(dir, "*.objects.xml"))
            {
                string dll = objects.Substring(0, objects.Length - ".objects.xml".Length) + ".dll";
                if (File.Exists(dll))
                {
                    Assembly.Load(Path.GetFileNameWithoutExtension(dll));
                    SpringHelper.Load(objects);
                }
            }
        }
    }
}
