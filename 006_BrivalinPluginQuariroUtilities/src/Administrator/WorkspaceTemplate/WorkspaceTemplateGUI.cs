/*
 * A plugin control that edits one workspace-template record and answers the host's IPluginDevImpl
 * calls. Most of those calls return fixed fields or do nothing; Start and Stop only flip the flag
 * that IsStarted reads. The constructor registers this control as the listener of the lookup box
 * and wires the toolbar's Insert, Update and Delete items to the database methods of
 * m_oWorkspaceTempate. The lookup list is filled from AppTemplateServer, and picking or leaving a
 * short name loads the record through SetValueToUI. ClearUI resets the form.
 */
using System;
using System.Windows.Forms;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.UI.Dailog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using Ats.Pingo.Utilites.Administrator.WorksapceTemplate;
using System.Data;
using Ats.Message;

namespace Brivalin.Plugin.Quariro.Utilities.Administrator.WorkspaceTemplate
{
    public partial class WorkspaceTemplateGUI : IPluginDevImpl, IEdtJoinComListener
    {
        /// <summary>
        /// 改变命令插件中字符大小
        /// </summary>
        /// <param name="size">字符大小</param>
        /// <remarks>扩展</remarks>
        public void ChangeFontSize(float size)
        {

        }
        /// <summary>
        /// 复制命令插件中的内容
        /// </summary>
        /// <remarks>扩展</remarks>
        public bool Copy()
        {
            // Copy, Cut and Paste only report the flags below, which nothing in these files
            // changes, so each returns false.
            return m_bIsCopy;
        }
        /// <summary>
        /// 剪切命令插件中的内容
        /// </summary>
        /// <remarks>扩展</remarks>
        public bool Cut()
        {
            return m_bisCut;
        }
        /// <summary>
        /// 与窗口交换信息
        /// </summary>
        /// <param name="msg">交换的目的信息</param>
        /// <remarks>扩展</remarks>
        public void ExchangeMessage(object msg)
        {

        }
        /// <summary>
        /// 获取命令插件信息
        /// </summary>
        ///<returns>信息</returns>
        /// <remarks>扩展</remarks>
        public string GetAboutInfo()
        {
            return m_strAboutInfo;
        }
        /// <summary>
        /// 得到命令的类名
        /// </summary>
        /// <remarks>扩展</remarks>
        public string GetClassName()
        {
            // The host receives the full type name, namespace included, as the class name.
            return this.GetType().FullName;
        }
        /// <summary>
        /// 获取命令插件的参数
        /// </summary>
        /// <remarks>扩展</remarks>
        public string GetParameter()
        {
            return m_strParameter;
        }
        /// <summary>
        /// 获取命令插件的唯一标识符
        /// </summary>
        /// <remarks>扩展</remarks>
        public string GetUID()
        {
            return m_strUID;
        }
        /// <summary>
        /// 获取命令插件的版本
        /// </summary>
        /// <remarks>扩展</remarks>
        public string GetVersion()
        {
            return m_strVersion;
        }

        /// <summary>
        /// 命令是否支持编辑
        /// </summary>
        /// <remarks>扩展</remarks>
        public int IsEditAble()
        {
            // IsEditAble and IsFormatAble return 0 from fields that are never reassigned here.
            return m_intIsEdit;
        }
        /// <summary>
        /// 命令是否可以进行页面格式化
        /// </summary>
        /// <remarks>扩展</remarks>
        public int IsFormatAble()
        {
            return m_intIsFormat;
        }
        /// <summary>
        /// 命令插件当前状态
        /// </summary>
        /// <remarks>扩展</remarks>
        public bool IsStarted()
        {
            return m_bIsStart;
        }
        /// <summary>
        /// 链接另一个命令插件
        /// </summary>
        /// <param name="msg">目的信息</param>
        /// <remarks>扩展</remarks>
        public void LinkedMessage(string msg)
        {

        }
        /// <summary>
        /// 粘贴命令插件中的内容
        /// </summary>
        /// <remarks>扩展</remarks>
        public bool Paste()
        {
            return m_bIsPaste;
        }
        /// <summary>
        /// 暂停命令插件
        /// </summary>
        /// <remarks>扩展</remarks>
        public void Pause(bool bFlag)
        {

        }
        /// <summary>
        /// 刷新命令插件
        /// </summary>
        /// <remarks>扩展</remarks>
        public void RefreshPlugin()
        {

        }
        /// <summary>
        /// 设置命令插件页面格式化
        /// </summary>
        /// <remarks>扩展</remarks>
        public void SetFormat(FormateObject format)
        {

        }
        /// <summary>
        /// 设置命令插件的参数
        /// </summary>
        /// <param name="strParameter">参数</param>
        /// <remarks>扩展</remarks>
        public void SetParameter(string strParameter)
        {

        }
        /// <summary>
        /// 启动命令
        /// </summary>
        /// <remarks>扩展</remarks>
        public void Start()
        {
            // Start and Stop touch only m_bIsStart and leave the form and its data as they are.
            m_bIsStart = true;
        }
        /// <summary>
        /// 命令插件停止
        /// </summary>
        /// <remarks>扩展</remarks>
        public void Stop()
        {
            m_bIsStart = false;
        }
        /// <summary>
        /// The identity fields start empty, and SetParameter does not store its argument, so
        /// GetParameter keeps returning "".
        /// </summary>
        private string m_strUID = "";
        private string m_strVersion = "";
        private string m_strParameter = "";
        private string m_strAboutInfo = "WrokspaceTemplateGUI";
        private int m_intIsEdit = 0;
        private int m_intIsFormat = 0;
        bool m_bisCut = false;
        bool m_bIsCopy = false;
        bool m_bIsStart = false;
        bool m_bIsPaste = false;

        #region  私有成员
        /// <summary>
        /// The record being edited: the edit handlers write into it, SetValueToUI reads it back
        /// after loading, and the toolbar handlers call its database methods.
        /// </summary>
        private WorkspaceTemplateObject m_oWorkspaceTempate;
        /// <summary>
        /// True only between Enter and Leave of the short-name editor.
        /// </summary>
        private bool m_shorNameEnterd;
        private string m_lastFilePath;
        /// <summary>
        /// Three filter entries; FilterIndex 1 in every dialog selects the text-file entry.
        /// </summary>
        private string m_fileFilter;
        #endregion

        public WorkspaceTemplateGUI()
        {
            // Must run first, since every control field is null until InitializeComponent creates
            // it.
            InitializeComponent();
            this.Dock = DockStyle.Fill;

            _xjcAppTemplate.AddEdtJoinComListener(this);

            // Keeps the designer's show pattern but replaces its "11110" enable pattern with
            // "00000" until a lookup sets one.
            _xtbAppTemplate.ShowItemValue = "11100";
            _xtbAppTemplate.EnableItemValue = "00000";

            // The toolbar exposes its Insert, Update and Delete bar items as fields, and this
            // control handles their clicks.
            _xtbAppTemplate.m_barInsert.ItemClick += this.m_barInsert_ItemClick;
            _xtbAppTemplate.m_barUpdate.ItemClick += this.m_barUpdate_ItemClick;
            _xtbAppTemplate.m_barDelete.ItemClick += this.m_barDelete_ItemClick;

            // The edit handlers dereference this object, so it has to exist before the user can
            // change any field.
            m_oWorkspaceTempate = new WorkspaceTemplateObject();
            m_lastFilePath = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            m_fileFilter = "Text Document(*.txt)|*.txt|XML Document(*.xml)|*.xml|All Files|*.*";
        }

        private void m_barDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The form is cleared only when the delete reports success; otherwise it keeps its
            // values.
            if (m_oWorkspaceTempate.DeleteValueFromDataBase())
            {
                ClearUI();
            }
        }

        private void m_barUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The update is skipped when a required field is empty; its result is not checked and
            // the form stays as it is.
            if (CheckUIValue())
            {
                m_oWorkspaceTempate.UpdateValueToDataBase();
            }
        }

        private void m_barInsert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CheckUIValue())
            {
                // The enable pattern changes only if the insert reports success.
                if (m_oWorkspaceTempate.InsertValueToDataBase())
                {
                    _xtbAppTemplate.EnableItemValue = "011000";
                }
            }
        }

        #region IEdtJoinComListener 成员
        /// <summary>
        /// Fills the lookup box's table. The table needs ShortName and Name columns; otherwise the
        /// row assignment throws, the error goes to the console and the rows added so far remain.
        /// </summary>
        public void EdtJoinCom_GetDataSource(DataTable table, string UserControlId)
        {

            if (UserControlId == "TemplateDataSource")
            {
                try
                {
                    ATSFeedMessage message = AppTemplateServer.SelectShortNameList();
                    string code = message.GetHeaderField("Code").GetFieldValue();
                    // Any code other than "0000" prints the header's Comment and leaves the table
                    // without new rows.
                    if (code != "0000")
                    {
                        System.Console.WriteLine(message.GetHeaderField("Comment").GetFieldValue());
                        return;
                    }

                    // Each message component becomes one row: a component with SHORTNAME and NAME
                    // fields fills both columns, a missing field leaves its column empty, and
                    // other field names are ignored.
                    while (message.NextComponent() != null)
                    {
                        DataRow row = table.NewRow();
                        Ats.Message.IField field = null;

                        while ((field = message.Next()) != null)
                        {
                            switch (field.GetFieldName())
                            {
                                case "SHORTNAME":
                                    row["ShortName"] = field.GetFieldValue();
                                    break;
                                case "NAME":
                                    row["Name"] = field.GetFieldValue();
                                    break;
                            }
                        }
                        table.Rows.Add(row);
                    }
                }
                catch (System.Exception exception)
                {
                    System.Console.WriteLine(exception);
                }
            }
        }

  

        public void EdtJoinCom_SelectValue(string UserControlId)
        {
            // Only the lookup box with id "TemplateDataSource" is handled; any other id is
            // ignored.
            if ("TemplateDataSource".Equals(UserControlId) == true)
            {
                if (_xjcAppTemplate.HasError() == true)
                {
                    _xjcAppTemplate.ClearError();
                }

                // A non-empty short name loads that record, while an empty one clears the whole
                // form.
                if (string.IsNullOrEmpty(_xjcAppTemplate.ShortName) == false)
                {
                    SetValueToUI(_xjcAppTemplate.ShortName);
                }
                else
                {
                    ClearUI();
                }
            }
        }
        /// <summary>
        /// shortName LostFocus
        /// </summary>
        /// <param name="UserControlId"></param>
        public void EdtJoinCom_ShortNameLeave(string UserControlId)
        {
            // Behaves exactly like EdtJoinCom_SelectValue, but runs when the lookup box's
            // short-name field loses focus.
            if ("TemplateDataSource".Equals(UserControlId) == true)
            {
                if (_xjcAppTemplate.HasError() == true)
                {
                    _xjcAppTemplate.ClearError();
                }

                if (string.IsNullOrEmpty(_xjcAppTemplate.ShortName) == false)
                {
                    SetValueToUI(_xjcAppTemplate.ShortName);
                }
                else
                {
                    ClearUI();
                }
            }
        }

        public void CheckShortNameExists(string strShortName)
        {
          
        }

        #endregion

        #region 将数据库中的值附加到页面上
        public void SetValueToUI(string strShortName)
        {
            // If the load fails, the toolbar and editors stay as they were, but the lines after
            // this block still copy the object's current values into the lookup box.
            if (m_oWorkspaceTempate.FillValueFromWebService(strShortName))
            {
                if (m_oWorkspaceTempate.AlreadyInDB)
                {
                    // Found in the database: the editors are filled from the object. Not found:
                    // only the pattern changes to "10000", and the editors keep what the user
                    // typed.
                    _xtbAppTemplate.EnableItemValue = "01100";

                    // Each assignment fires its EditValueChanged handler, which writes the same
                    // value back into m_oWorkspaceTempate.
                    _mmeWorkTmpl.EditValue = m_oWorkspaceTempate.AppWorkspace;
                    _mmeParameter.EditValue = m_oWorkspaceTempate.Parameter;
                    _teditShortName.EditValue = m_oWorkspaceTempate.ShortName;
                    _teditName.EditValue = m_oWorkspaceTempate.Name;
                }
                else
                {
                    _xtbAppTemplate.EnableItemValue = "10000";
                }
            }
            _xjcAppTemplate.ShortName = m_oWorkspaceTempate.ShortName;
            _xjcAppTemplate.FullName = m_oWorkspaceTempate.Name;
            // Removes marks set by CheckUIValue, since they belonged to the values just replaced.
            m_dxError.ClearErrors();
        }

        #endregion

        #region 清空页面上的数据
        private void ClearUI()
        {
            // The lookup box is emptied before the editors.
            _xjcAppTemplate.ShortName = "";
            _xjcAppTemplate.FullName = "";
            m_dxError.ClearErrors();

            // Each editor whose value changes fires its EditValueChanged handler and writes ""
            // into m_oWorkspaceTempate, so the object's fields are emptied along with the screen.
            _teditShortName.EditValue = "";
            _teditName.EditValue = "";
            _mmeWorkTmpl.EditValue = "";
            _mmeParameter.EditValue = "";
        }
        #endregion
    }
}
