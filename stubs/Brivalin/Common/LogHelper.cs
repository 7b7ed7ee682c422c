// Stand-in for the platform's logger: writes timestamped lines to log/Brivalin_yyyyMMdd.log under the program folder and to the console
using System;
using System.IO;

namespace Brivalin.Common
{
    public static partial class LogHelper
    {
        static readonly object sync = new object();

        public static void Error(object message) { Write("ERROR", message); }
        public static void Warn(object message) { Write("WARN", message); }
        public static void Info(object message) { Write("INFO", message); }
        public static void Debug(object message) { Write("DEBUG", message); }

        static void Write(string level, object message)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level + " " + message;
            lock (sync)
            {
                Console.WriteLine(line);
                try
                {
                    string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, "Brivalin_" + DateTime.Now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine);
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }
    }
}
