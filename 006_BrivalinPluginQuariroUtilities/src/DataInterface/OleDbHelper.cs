/*
 * Runs an OLE DB SQL query against an Excel workbook through the ACE 12.0 provider and returns the
 * rows as a DataSet. The file extension picks the Excel 8.0 or Excel 12.0 Xml properties. Failures
 * are matched by exception text in Chinese or English and shown to the user as a bilingual
 * warning, and the error is also logged. When the provider is missing, MsgBoxShow offers a
 * download link built from the WEB server settings. The first Fill returns null on failure, while
 * the second returns a possibly empty DataSet.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Foundation.Utils.Logger;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>
    /// Excel帮助类
    /// </summary>
    public class OleDbHelper
    {
        /// <summary>
        /// Excel调用Sql查询
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="sql">Sql语句</param>
        /// <param name="ds">数据集</param>
        /// <returns>数据集准备工作</returns>
        public static DataSet Fill(string path, string sql, ref DataSet ds)
        {
            // Stays null unless the query completes, so callers get null on any handled failure.
            DataSet ret = null;
            OleDbConnection connection = new OleDbConnection();
            try
            {
                FileStream fs = null;
                try
                {
                    // Opening the file for reading serves as a check for a lock held by another
                    // process. The stream is not used for the query.
                    fs = new FileStream(path,
                        FileMode.Open, FileAccess.Read);
                }
                catch (IOException ie)
                {
                    // Only a lock message in either language is handled here. Any other
                    // IOException is swallowed, and control goes on to the OLE DB attempt, which
                    // reports its own error.
                    if (ie.Message.Contains("正由另一进程使用") || ie.Message.Contains("because it is being used by another process"))
                    {
                        MsgBox.WarnMsgBox("Warn",
                            "This file has been taken up by other programs, or you have no permission to view or write its data!",
                            "该文件已被其他程序被占用，或您没有查看或写入其数据的权限！");
                        // Returning from inside the try still runs both finally blocks, so the
                        // outer one closes a connection that was never opened, which Close allows.
                        return null;
                    }
                }
                finally
                {
                    // The stream is closed right away so that it does not itself hold the file
                    // while the provider opens it.
                    if (fs != null) fs.Close();
                }

                // A path ending in "xls" uses Excel 8.0, while "book.xlsx" ends in "x" and falls
                // to the Excel 12.0 Xml branch, as does any other extension. HDR=Yes makes the
                // first row the column names, and IMEX=1 reads mixed-type columns as text.
                if (path.EndsWith("xls", StringComparison.InvariantCultureIgnoreCase))
                {
                    //Excel2003
                    connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" +
                                                  path +
                                                  ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=1;'";
                }
                else
                {
                    //新格式excel(2007)
                    connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" +
                                                  path +
                                                  ";Extended Properties='Excel 12.0 Xml;HDR=Yes;IMEX=1;'";
                }
                OleDbCommand muCommand = new OleDbCommand();
                muCommand.Connection = connection;
                // The connection is opened explicitly, so the adapter leaves it open and the
                // finally block must close it.
                connection.Open();
                System.Data.DataTable userTable = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                muCommand.CommandText = sql;
                OleDbDataAdapter Adapter = new OleDbDataAdapter(muCommand);
                DataSet ds1 = new DataSet();
                Adapter.Fill(ds1);

                ret = ds1;
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the message and any inner exceptions, so a phrase is
                // found wherever it appears. The first matching branch wins, and anything
                // unmatched is shown as a version mismatch.
                if (ex.ToString().Contains("不是一个有效名称") || ex.ToString().Contains("not a valid name"))
                {
                    MsgBox.WarnMsgBox("Warn",
                        "The deal type in the file does not match, please choose again!", "文件中的交易类型不匹配，请重新选择!");
                }
                else if (ex.ToString().Contains("无法打开文件") || ex.ToString().Contains("It is already opened exclusively by another user"))
                {
                    MsgBox.WarnMsgBox("Warn",
                        "This file has been taken up by other programs, or you have no permission to view or write its data!",
                        "该文件已被其他程序被占用，或您没有查看或写入其数据的权限！");
                }
                else if (ex.ToString().Contains("未在本地计算机上注册“Microsoft.ACE.OLEDB.12.0”提供程序"))
                {
                    // The installer file name follows the language of the provider error text, so
                    // the Chinese message offers the zh package and the English one offers the en
                    // package.
                    MsgBoxShow("AccessDatabaseEngine_zh.exe");
                }
                else if (ex.ToString().Contains("provider is not registered"))
                {
                    MsgBoxShow("AccessDatabaseEngine_en.exe");
                }
                else
                {
                    MsgBox.WarnMsgBox("Warn", "Excel doesn't match !", "Excel版本不符！");
                }

                // Logging runs after whichever warning was shown, so every handled failure is also
                // recorded.
                LoggerManager.Instance().GetLogger("DataInterface").Error(ex);
            }
            finally
            {
                connection.Close();
            }
            // Returns null on failure rather than an empty set.
            return ret;
        }

        /// <summary>
        /// 优化
        /// Excel调用Sql查询
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="sql">Sql语句</param>
        /// <returns>数据集准备工作</returns>
        public static DataSet Fill(string path, string sql)
        {
            // Unlike the overload above, this one does no lock check, and it returns ds even on
            // failure, so a failed query gives a DataSet with no tables instead of null.
            OleDbConnection connection = new OleDbConnection();
            DataSet ds = new DataSet();
            try
            {
                if (path.EndsWith("xls", StringComparison.InvariantCultureIgnoreCase))
                {
                    //Excel2003
                    connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" +
                                                  path +
                                                  ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=1;'";
                }
                else
                {
                    //新格式excel(2007)
                    connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" +
                                                  path +
                                                  ";Extended Properties='Excel 12.0 Xml;HDR=Yes;IMEX=1;'";
                }

                OleDbCommand muCommand = new OleDbCommand();
                muCommand.Connection = connection;
                connection.Open();
                muCommand.CommandText = sql;
                OleDbDataAdapter Adapter = new OleDbDataAdapter(muCommand);
                // Fill adds one table to ds, and a query that finds no rows still produces an
                // empty table.
                Adapter.Fill(ds);
            }
            catch (Exception ex)
            {
                if (ex.ToString().Contains("不是一个有效名称") || ex.ToString().Contains("not a valid name"))
                {
                    MsgBox.WarnMsgBox("Warn",
                        "The deal type in the file does not match, please choose again!", "文件中的交易类型不匹配，请重新选择!");
                }
                else if (ex.ToString().Contains("无法打开文件") || ex.ToString().Contains("It is already opened exclusively by another user"))
                {
                    MsgBox.WarnMsgBox("Warn",
                        "This file has been taken up by other programs, or you have no permission to view or write its data!",
                        "该文件已被其他程序被占用，或您没有查看或写入其数据的权限！");
                }
                else if (ex.ToString().Contains("未在本地计算机上注册“Microsoft.ACE.OLEDB.12.0”提供程序"))
                {
                    MsgBoxShow("AccessDatabaseEngine_zh.exe");
                }
                else if (ex.ToString().Contains("provider is not registered"))
                {
                    MsgBoxShow("AccessDatabaseEngine_en.exe");
                }
                else
                {
                    MsgBox.WarnMsgBox("Warn", "Excel doesn't match !", "Excel版本不符！");
                }

                LoggerManager.Instance().GetLogger("DataInterface").Error(ex);
            }
            finally
            {
                connection.Close();
            }
            return ds;
        }

        /// <summary>
        /// 弹出插件下载界面
        /// </summary>
        /// <param name="filename">文件名</param>
        public static void MsgBoxShow(string filename)
        {
            // The URL is the WEB server's protocol, host and port followed by the resources path
            // and the installer name.
            ServerInfo web = LocalEnv.GetServerInfo("WEB");
            string url = web.Protocal + "://" + web.Host + ":" + web.Port + "/dev/resources/" + filename;
            DialogResult dr = MsgBox.InfoMsgBox("Info", "AccessDatabaseEngine plug-in is not installed on your computer!DownLoad Now?\n" + url,
                "您的电脑未安装AccessDatabaseEngine插件!是否现在下载插件？\n" + url, MessageBoxButtons.YesNo);
            // The browser is opened only when the user answers Yes. Otherwise the method just
            // returns.
            if (DialogResult.Yes == dr)
            {
                // The URL is handed to the shell, which opens it in the default handler.
                System.Diagnostics.Process.Start(url);
            }
        }
    }
}
