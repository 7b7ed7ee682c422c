/*
 * Sends error and info messages to the root logger obtained from LoggerManager. It also has
 * private helpers that append a line to a daily file under the startup folder's log\Pbox
 * directory, creating any missing folders first. The static constructor fixes the startup path and
 * turns file writing on.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Ats.Foundation.Utils.Logger;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager
{
    public class DalretorLogHelper
    {
        private static string sysStartupPath;

        private static bool isWriteFile;

        private static object lockObject;

        private DalretorLogHelper()
        {
            
        }

        static DalretorLogHelper()
        {
            sysStartupPath = Application.StartupPath;
            isWriteFile = true;
            lockObject = new object();
        }

        public static void Error(Exception ex)
        {
            LoggerManager.Instance().GetRootLogger().Error(ex);
        }

        public static void Info(string message, string moduleName)
        {
            // The placeholders reorder the arguments, so the time comes first, then moduleName
            // left-aligned in 25 characters by {2,-25}, then the message from {1}.
            string log = string.Format("{0}\tModuleName:{2,-25}Info\t{1}", DateTime.Now, message, moduleName);
            LoggerManager.Instance().GetRootLogger().Info(log);
        }

        /// <summary>
        /// 通过时间分类日志文件
        /// </summary>
        private static string swithPath(string key)
        {
            string path = sysStartupPath;
            DateTime now = System.DateTime.Now;

            switch (key)
            {
                default:
                    // Only the default branch exists, so every key gives the same daily file name,
                    // with year, month and day zero-padded to 4, 2 and 2 digits.
                    path += string.Format("\\log\\Pbox\\PboxInfo_{0:0000}{1:00}{2:00}.Log", now.Year, now.Month, now.Day);
                    break;
            }
            return path;
        }

        private static void write(string message, string path)
        {
            if (isWriteFile)
            {
                // The directory chain is created only when the file is missing, so AppendText can
                // create the file inside a folder that already exists.
                if (!File.Exists(path))
                {
                    CreateDirectory(path);
                }

                FileInfo logFile = new FileInfo(path);

                // The file is opened in append mode and closed after a single line, so each call
                // opens it again.
                StreamWriter logWriter = logFile.AppendText();
                logWriter.WriteLine(message);
                logWriter.Close();
            }
        }

        /// <summary>
        /// 创建目录
        /// </summary>
        private static string CreateDirectory(string fileName)
        {
            string allAndNoFile = "";

            if (!String.IsNullOrEmpty(fileName))
            {
                // Leading and trailing backslashes are trimmed, then every segment except the
                // last, the file name, is created in turn, so a path with no backslash creates
                // nothing.
                fileName = fileName.Trim(new char[] { '\\' });

                string[] arr = fileName.Split(new char[] { '\\' });

                for (int i = 0; i < arr.Length - 1; i++)
                {
                    allAndNoFile += arr[i];

                    if (!Directory.Exists(allAndNoFile))
                    {
                        Directory.CreateDirectory(allAndNoFile);
                    }

                    allAndNoFile += "\\";
                }
            }

            return allAndNoFile;
        }
    }
}
