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
            // the host runs in its own folder, the plug-ins' folder: paths the objects files give (the calendar's holiday file) are relative to it
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Start(AppDomain.CurrentDomain.BaseDirectory);
            ShellForm form = new ShellForm();
            // the plug-ins' start-up objects (003's ReflectionPlugin), as the host runs them, before any screen opens
            var plugins = SpringHelper.GetObjectsOfType<IReflectionPlugin>();
            foreach (IReflectionPlugin plugin in plugins)
            {
                plugin.Load();
            }
            if (args.Length > 0)
            {
                form.Open(args[0]);
            }
            Application.Run(form);
            foreach (IReflectionPlugin plugin in plugins)
            {
                plugin.UnLoad();
            }
        }

        /// <summary>
        /// Reads Shell.settings.xml (user, SystemEnv, permissions), starts the in-memory server with its
        /// starting rows, and loads the plug-in assemblies beside the program (Brivalin.*Plugin*.dll);
        /// SpringHelper reads the objects files (*objects.xml) beside them.
        /// </summary>
        public static void Start(string dir)
        {
            string settings = Path.Combine(dir, LocalEnv.DefaultFileName);
            if (File.Exists(settings))
            {
                LocalEnv.Load(settings);
            }
            Store.Instance.Reset();
            foreach (string dll in Directory.GetFiles(dir, "Brivalin.*Plugin*.dll"))
            {
                try
                {
                    Assembly.Load(AssemblyName.GetAssemblyName(dll));
                }
                catch (Exception ex)
                {
                    LogHelper.Error("Plug-in " + dll + " not loaded: " + ex);
                }
            }
        }
    }
}
