/*
 * Handles the editor's control events and keeps the template object in step with the screen. The
 * four import and export buttons move text between the two memo editors and files, and they share
 * one remembered folder and one filter. Each edit handler copies its field into
 * m_oWorkspaceTempate. The short-name flag m_shorNameEnterd is set on Enter and cleared on Leave,
 * and it decides whether typing resets the toolbar. Leaving the short-name field or pressing Enter
 * in it loads the record through SetValueToUI, and CheckUIValue guards the toolbar's database
 * writes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;

namespace Brivalin.Plugin.Quariro.Utilities.Administrator.WorkspaceTemplate
{
    public partial class WorkspaceTemplateGUI : IPluginDevImpl, IEdtJoinComListener
    {
        private void _btnClear_Click(object sender, EventArgs e)
        {
            // Empties the lookup box, the error marks and all four editors, but leaves the toolbar
            // enable pattern as it was.
            ClearUI();
        }

        /// <summary>
        /// Loads a whole file into the work-template memo; setting EditValue fires
        /// _mmeWorkTmpl_EditValueChanged, which copies the text into
        /// m_oWorkspaceTempate.AppWorkspace.
        /// </summary>
        private void _btnWTImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // All four file handlers share this start folder, which is the Desktop at first and
            // afterwards the folder of the last chosen file.
            openFileDialog.InitialDirectory = m_lastFilePath;
            openFileDialog.Title = _btnWTImport.Text;
            openFileDialog.Filter = m_fileFilter;
            openFileDialog.FilterIndex = 1;

            if (openFileDialog.ShowDialog() == DialogResult.OK &&
                openFileDialog.CheckFileExists )
            {
                try
                {
                    FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
                    // The folder is stored before the file is opened, so the next dialog starts
                    // there even if the read below throws.
                    m_lastFilePath = fileInfo.DirectoryName;
                    StreamReader reader = new StreamReader(fileInfo.Open(FileMode.Open, FileAccess.Read));
                    _mmeWorkTmpl.EditValue = reader.ReadToEnd();
                    reader.Close();
                }
                catch (Exception ex)
                {
                    // On any failure the error goes to the console and the memo keeps its previous
                    // text.
                    System.Console.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Same flow as the work-template import, but the text goes to the parameter memo and from
        /// there into m_oWorkspaceTempate.Parameter.
        /// </summary>
        private void _btnParamImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = m_lastFilePath;
            openFileDialog.Title = _btnParamImport.Text;
            openFileDialog.Filter = m_fileFilter;
            openFileDialog.FilterIndex = 1;

            if (openFileDialog.ShowDialog() == DialogResult.OK &&
                openFileDialog.CheckFileExists )
            {
                try
                {
                    FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
                    m_lastFilePath = fileInfo.DirectoryName;
                    StreamReader reader = new StreamReader(fileInfo.Open(FileMode.Open, FileAccess.Read));
                    _mmeParameter.EditValue = reader.ReadToEnd();
                    reader.Close();
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Writes the work-template memo to the chosen file; FileMode.Create replaces any existing
        /// content, and a null EditValue writes an empty file.
        /// </summary>
        private void _btnWTExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = m_lastFilePath;
            saveFileDialog.Title = _btnWTExport.Text;
            saveFileDialog.Filter = m_fileFilter;
            saveFileDialog.FilterIndex = 1;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
                    m_lastFilePath = fileInfo.DirectoryName;
                    StreamWriter writer = new StreamWriter(fileInfo.Open(FileMode.Create, FileAccess.Write));
                    writer.Write(_mmeWorkTmpl.EditValue);
                    writer.Close();
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Same as the work-template export, but for the parameter memo.
        /// </summary>
        private void _btnParamExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = m_lastFilePath;
            saveFileDialog.Title = _btnParamExport.Text;
            saveFileDialog.Filter = m_fileFilter;
            saveFileDialog.FilterIndex = 1;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
                    m_lastFilePath = fileInfo.DirectoryName;
                    StreamWriter writer = new StreamWriter(fileInfo.Open(FileMode.Create, FileAccess.Write));
                    writer.Write(_mmeParameter.EditValue);
                    writer.Close();
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Runs on every change, so the object's ShortName tracks each keystroke; while the user is
        /// in the field the toolbar goes back to the constructor's "00000" pattern until a lookup
        /// sets a new one.
        /// </summary>
        private void _teditShortName_EditValueChanged(object sender, EventArgs e)
        {
            m_oWorkspaceTempate.ShortName = Convert.ToString(_teditShortName.EditValue);
            if (m_shorNameEnterd)
                _xtbAppTemplate.EnableItemValue = "00000";
        }

        private void _teditName_EditValueChanged(object sender, EventArgs e)
        {
            m_oWorkspaceTempate.Name = Convert.ToString(_teditName.EditValue);
        }

        /// <summary>
        /// Convert.ToString turns a null EditValue into an empty string, so the object never
        /// receives null from these handlers.
        /// </summary>
        private void _mmeWorkTmpl_EditValueChanged(object sender, EventArgs e)
        {
            m_oWorkspaceTempate.AppWorkspace = Convert.ToString(_mmeWorkTmpl.EditValue);
        }

        private void _mmeParameter_EditValueChanged(object sender, EventArgs e)
        {
            m_oWorkspaceTempate.Parameter = Convert.ToString(_mmeParameter.EditValue);
        }

        private void _teditShortName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter ('\r') starts a lookup for a non-empty short name without leaving the field.
            if( e.KeyChar =='\r')
            {
                if( string.IsNullOrEmpty(_teditShortName.Text)== false )
                {
                    SetValueToUI(Convert.ToString(_teditShortName.EditValue));
                }
            }
        }

        private void _teditShortName_Leave(object sender, EventArgs e)
        {
            // The flag is cleared before SetValueToUI so that the short name it writes back into
            // this editor does not reset the toolbar pattern it has just set.
            m_shorNameEnterd = false;
            if (string.IsNullOrEmpty(_teditShortName.Text) == false)
            {
                SetValueToUI(Convert.ToString(_teditShortName.EditValue));
            }
        }

        /// <summary>
        /// Removes the mark that CheckUIValue put on the short-name field once it holds text again.
        /// </summary>
        private void _teditShortName_Validated(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_teditShortName.Text) == false)
            {
                m_dxError.SetError(_teditShortName, "");
            }
        }

        /// <summary>
        /// 清空页面中的错误指示，同时验证一些必须输入的字段是否为空
        /// </summary>
        /// <returns></returns>
        public bool CheckUIValue()
        {
            // Both checks always run, so both fields get their marks in one pass; null and empty
            // count as missing, and name and parameter are not checked.
            bool IsOk = true;
            if (string.IsNullOrEmpty(Convert.ToString(_teditShortName.EditValue)))
            {
                m_dxError.SetError(_teditShortName, "Can't be Empty!");
                IsOk = false;
            }

            if (string.IsNullOrEmpty(Convert.ToString(_mmeWorkTmpl.EditValue)))
            {
                m_dxError.SetError(_mmeWorkTmpl, "Can't be Empty!");
                IsOk = false;
            }
            return IsOk;
        }

        private void _teditShortName_Enter(object sender, EventArgs e)
        {
            // Marks that the user, not the code, is now editing the short name.
            m_shorNameEnterd = true;
        }
    }
}
