// Stand-in for the Ats foundation logger: named loggers writing to the trace output
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Ats.Foundation.Utils.Logger
{
    public partial class LoggerManager
    {
        static readonly LoggerManager instance = new LoggerManager();
        readonly Dictionary<string, AtsLogger> loggers = new Dictionary<string, AtsLogger>();
        public static LoggerManager Instance() { return instance; }
        public AtsLogger GetRootLogger() { return GetLogger("root"); }
        public AtsLogger GetLogger(string name)
        {
            lock (loggers)
            {
                AtsLogger l;
                if (!loggers.TryGetValue(name ?? "", out l)) loggers[name ?? ""] = l = new AtsLogger(name);
                return l;
            }
        }
    }

    public partial class AtsLogger
    {
        public AtsLogger(string name) { Name = name; }
        public string Name { get; private set; }
        public void Info(object message) { Write("INFO", message, null); }
        public void Debug(object message) { Write("DEBUG", message, null); }
        public void Warn(object message) { Write("WARN", message, null); }
        public void Error(object message) { Write("ERROR", message, null); }
        public void Error(object message, Exception ex) { Write("ERROR", message, ex); }
        public void Fatal(object message, Exception ex = null) { Write("FATAL", message, ex); }

        void Write(string level, object message, Exception ex)
        {
            Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} [{2}] {3}{4}", DateTime.Now, level, Name, message, ex == null ? "" : Environment.NewLine + ex));
        }
    }
}
