/*
 * A DevExpress user control for editing one mail group record: its short name, name, Chinese and
 * English templates, enabled flag and linked modules. On Load it reads the UI language, fetches
 * modules and templates, fills the dropdowns and then shows the current record. Two lookups
 * translate between what is stored and what is shown. tempMap turns template type codes into
 * template names, and the modules list turns ';'-separated module ids into ','-separated view
 * names. Setting GroupBo pushes the record into the controls. Reading GroupBo first writes the
 * controls back into the record, so CheckUIValue is meant to run before the read.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using static Brivalin.Common.LocalEnv;
using Brivalin.Common.UI;
using Brivalin.Common.UI.ManualBatch.Utils;
using Brivalin.Plugin.Quariro.Utilities.MailAddressBook.BLL;
using Ats.Foundation.Utils;
using Ats.Message;
using Ats.Model.XW;
using Ats.Pingo.Utilites.UserManagement;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Utilities.MailAddressBook.RecipientInfo
{
    /// <summary>
    /// Both translation directions depend on lookups that GroupInfoGUI_Load builds, so the data
    /// shown before Load finishes lacks template and module names.
    /// </summary>
    public class GroupInfoGUI : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 当前语言是否为中文
        /// </summary>
        private static bool _LastLanguageIsCN;

        /// <summary>
        /// 邮箱组数据
        /// </summary>
        private HrEmailConfig _group = new HrEmailConfig();

        /// <summary>
        /// 模块信息
        /// </summary>
        private List<Modules> modules = new List<Modules>();

        /// <summary>
        /// 邮箱信息组
        /// </summary>
        private List<HrTemplateinfo> tempInfo = new List<HrTemplateinfo>();

        /// <summary>
        /// 邮箱模版名称
        /// </summary>
        private List<string> tempData = new List<string>();

        /// <summary>
        /// 后台服务
        /// </summary>
        private IMailAddressBookBLLService service = SpringHelper.GetObject<IMailAddressBookBLLService>("IMailAddressBookBLLService");

        /// <summary>
        /// 模版映射（类型，名称）
        /// </summary>
        private BidirectionalMapping<string, string> tempMap = new BidirectionalMapping<string, string>();

        /// <summary>
        /// 需要展示在系统维护的模块组
        /// </summary>
        private List<string> _moduleGroup = new List<string>();

        /// <summary>
        /// Sets and gets 邮箱组数据;
        /// </summary>
        public HrEmailConfig GroupBo
        {
            get
            {
                // Copies the edits from the controls into _group first, so the returned record
                // matches the screen.
                this.getData();
                return _group;
            }
            set
            {
                _group = value;
                // If this runs before Load has built the lookups, names come out empty. Load calls
                // RefreshControlData again once the lookups exist.
                this.RefreshControlData();
            }
        }

        public GroupInfoGUI()
        {
            InitializeComponent();
        }


        private void te_groupName_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The order matters. The module groups and the language must be set before InitModuleData,
        /// the templates must load before the bind calls, and the refresh comes last so codes can
        /// be turned into names. An exception stops every step after it and is only logged.
        /// </summary>
        private void GroupInfoGUI_Load(object sender, EventArgs e)
        {
            try
            {
                _moduleGroup.Add("RP");
                _moduleGroup.Add("DM-MD");
                // Any language value other than the Chinese constant selects the English view
                // names.
                _LastLanguageIsCN = SystemEnv.GetEnvironment(Constant.LANGUAGEKEY).Equals(Constant.LANGUAGECN) ? true : false;
                List<string> modules = this.InitModuleData();
                this.bindComModules(modules);
                this.InitTempInfo();
                this.BindTempCN();
                this.BindTempEN();
                this.RefreshControlData();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        #region 绑定数据

        /// <summary>
        /// Used with BeginInvoke to run a parameterless refresh or bind on the UI thread.
        /// </summary>
        private delegate void InitData();

        /// <summary>
        /// The same as InitData, but for bindComModules, which takes its item list as an argument.
        /// </summary>
        private delegate void InitStaticData(List<string> data);

        /// <summary>
        /// 刷新视图数据
        /// </summary>
        private void RefreshControlData()
        {
            // BeginInvoke queues the call and returns at once, so on a worker thread the controls
            // update later on the UI thread.
            if (this.InvokeRequired)
            {
                InitData init = new InitData(this.RefreshControlData);
                this.BeginInvoke(init);
            }
            else
            {
                try
                {
                    this.te_groupShortName.Text = this._group.Shortname;
                    this.te_groupName.Text = this._group.Name;
                    this.te_temp_CN.Text = this.tempMap.GetT2(this._group.TemplateCn);
                    this.te_temp_EN.Text = this.tempMap.GetT2(this._group.TemplateEn);
                    // Only the exact string "Y" checks the box. null, "N" or anything else leaves
                    // it unchecked.
                    if ("Y".Equals(this._group.Enabled))
                    {
                        this.chkIsActive.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        this.chkIsActive.CheckState = CheckState.Unchecked;
                    }
                    // Example: "12;15" splits into ["12","15"], which builds "NameA,NameB," and
                    // then the last comma is cut. null becomes "", which splits into one empty id,
                    // so the string is never empty and the Substring length is at least 0. An id
                    // with no matching module adds an empty segment.
                    string moduleids = this._group.Modulesid ?? "";
                    string[] moduleidArr = moduleids.Split(new char[] { ';' });
                    StringBuilder moduleidsb = new StringBuilder();
                    foreach (string moduleid in moduleidArr)
                    {
                        moduleidsb.Append(getModuleViewName(moduleid) + ",");
                    }
                    this.com_module.EditValue = moduleidsb.ToString().Substring(0, moduleidsb.Length - 1);

                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }

            }
        }

        #endregion

        #region 检查校验规则

        /// <summary>
        /// 检查UI 值是否正确
        /// </summary>
        /// <returns>true:检查成功   false:检查失败</returns>
        public bool CheckUIValue()
        {
            // Every check runs, so each failing control gets its own error mark in a single pass.
            // The result is false if any check fails.
            var flag = true;
            try
            {
                this.dxErrorProvider1.ClearErrors();
                var groupName = this.te_groupName.Text;
                var temp_CN = this.te_temp_CN.Text;
                var temp_EN = this.te_temp_EN.Text;
                object moduleid = this.com_module.EditValue;
                // A null EditValue makes ToString throw. The catch below then logs it and returns
                // false.
                if (String.IsNullOrEmpty(moduleid.ToString()))
                {
                    flag = false;
                    this.dxErrorProvider1.SetError(this.com_module, "模块未选择!");
                }
                if (String.IsNullOrEmpty(groupName))
                {
                    flag = false;
                    this.dxErrorProvider1.SetError(this.te_groupName, "邮件组名称不能为空!");
                }
                if (String.IsNullOrEmpty(temp_CN))
                {
                    flag = false;
                    this.dxErrorProvider1.SetError(this.te_temp_CN, "中文邮件模板不能为空!");
                }
                if (String.IsNullOrEmpty(temp_EN))
                {
                    flag = false;
                    this.dxErrorProvider1.SetError(this.te_temp_EN, "英文邮件模板不能为空!");
                }
                // Two empty strings are also equal, so this sets a second message on te_temp_EN
                // after the "empty" one.
                if (temp_CN.Equals(temp_EN))
                {
                    flag = false;
                    this.dxErrorProvider1.SetError(this.te_temp_EN, "中英文模版不能相同");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                flag = false;
            }
            return flag;
        }

        #endregion

        #region 获取界面数据

        /// <summary>
        /// 获取界面数据
        /// </summary>
        private void getData()
        {
            // Fields are written in order. If an exception occurs partway, the earlier fields keep
            // their new values and the later ones keep their old values.
            try
            {
                this._group.Shortname = this.te_groupShortName.Text.Trim();
                this._group.Name = this.te_groupName.Text.Trim();
                // Maps the chosen template name back to its type code through tempMap.
                this._group.TemplateCn = this.tempMap.GetT1(this.te_temp_CN.Text.Trim());
                this._group.TemplateEn = this.tempMap.GetT1(this.te_temp_EN.Text.Trim());
                StringBuilder moduleIDs = new StringBuilder();
                // Example: "NameA, NameB" splits on ',' and each part is trimmed and turned into
                // an id, giving "12;15;", and the last ';' is removed. A name not found in modules
                // contributes an empty id.
                String[] moduleArray = this.com_module.EditValue.ToString().Trim().Split(new char[] { ',' });
                for (int i = 0; i < moduleArray.Length; i++)
                {
                    moduleIDs.Append(getModuleId(moduleArray[i].Trim()) + ";");
                }
                this._group.Modulesid = moduleIDs.ToString().Substring(0, moduleIDs.Length - 1);//去掉最后一个分号
                if (this.chkIsActive.Checked)
                {
                    this._group.Enabled = "Y";
                }
                else
                {
                    this._group.Enabled = "N";
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        #endregion
        /// <summary>
        /// 模块信息数据
        /// </summary>
        /// <returns>模块信息列表</returns>
        private List<string> InitModuleData()
        {
            // Returns sorted display names for the module dropdown. On an exception it returns
            // whatever it had collected, possibly nothing.
            List<string> groups = new List<string>();
            try
            {
                // The list is cleared so repeated calls don't duplicate entries that the id/name
                // lookups rely on.
                if (this.modules.Count > 0)
                {
                    this.modules.Clear();
                }
                ATSFeedMessage feedMsg = ModulesServer.Select();
                string strXML = feedMsg.ToXML();
                // Only a header Code of "0000" is treated as success. Otherwise modules stays
                // empty and the dropdown gets no items.
                if (feedMsg.GetHeaderField("Code").GetFieldValue() == "0000")
                {
                    IList<Modules> oData = DSKHelper.ATSFeedMessageToObject<Modules>(feedMsg);
                    foreach (var item in oData)
                    {
                        // Keeps only entries of type "M" that belong to one of the groups in
                        // _moduleGroup.
                        if ("M".Equals(item.Type) && _moduleGroup.Contains(item.GroupShortname))
                        {
                            this.modules.Add(item);
                        }
                    }
                }
                if (this.modules.Count > 0)
                {
                    // The name field chosen here must match the one getModuleId and
                    // getModuleViewName use, or the round trip between names and ids fails.
                    if (_LastLanguageIsCN)
                    {
                        foreach (Modules module in this.modules)
                        {
                            groups.Add(module.Viewnamecn);
                        }
                    }
                    else
                    {

                        foreach (Modules module in this.modules)
                        {
                            groups.Add(module.Viewname);
                        }
                    }
                }
                // The displayed names are sorted, but the modules list keeps the server order,
                // because the lookups search by value rather than by position.
                groups.Sort();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return groups;
        }
        /// <summary>
        /// 绑定下拉框
        /// </summary>
        /// <param name="data">数据源 </param>
        private void bindComModules(List<string> data)
        {
            // This marshals to the control's thread like the other bind methods. Items are
            // appended to whatever the list already holds.
            if (this.com_module.InvokeRequired)
            {
                InitStaticData init = new InitStaticData(this.bindComModules);
                this.com_module.BeginInvoke(init, new object[] { data });
            }
            else
            {
                try
                {
                    foreach (string item in data)
                    {
                        this.com_module.Properties.Items.Add((object)item);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
        }

        /// <summary>
        /// Linear search that returns the first module whose view name equals name, or "" if none
        /// matches.
        /// </summary>
        private string getModuleId(string name)
        {
            string ID = "";
            try
            {
                if (_LastLanguageIsCN)
                {
                    foreach (Modules module in this.modules)
                    {
                        // The Chinese branch trims the module name before comparing, but the
                        // English branch compares the name as stored.
                        if (name.Equals(module.Viewnamecn.Trim()))
                        {
                            ID = module.Id; break;
                        }
                    }
                }
                else
                {
                    foreach (Modules module in this.modules)
                    {
                        if (name.Equals(module.Viewname))
                        {
                            ID = module.Id;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return ID;
        }
        /// <summary>
        /// The inverse of getModuleId. It finds the first module with this Id and returns its view
        /// name in the current language, or "" if none matches.
        /// </summary>
        private string getModuleViewName(string ID)
        {
            string name = "";
            try
            {
                if (_LastLanguageIsCN)
                {
                    foreach (Modules module in this.modules)
                    {
                        if (ID.Equals(module.Id))
                        {
                            name = module.Viewnamecn; break;
                        }
                    }
                }
                else
                {
                    foreach (Modules module in this.modules)
                    {
                        if (ID.Equals(module.Id))
                        {
                            name = module.Viewname; break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return name;
        }
        /// <summary>
        /// 获取邮箱模版信息
        /// </summary>
        private void InitTempInfo()
        {
            try
            {
                if (this.tempData.Count > 0)
                {
                    this.tempData.Clear();
                }
                if (this.tempInfo.Count > 0)
                {
                    this.tempInfo.Clear();
                }
                // The service list replaces the cleared one, so the Clear above only matters for
                // the old reference.
                this.tempInfo = this.service.SelectHrTemplateinfo();
                foreach (HrTemplateinfo thr in this.tempInfo)
                {
                    // Templates without a name go neither into tempMap nor into the dropdowns, so
                    // a record whose code points to one shows no name.
                    if (!string.IsNullOrEmpty(thr.Name))
                    {
                        this.tempMap.Add(thr.Type, thr.Name);
                        this.tempData.Add(thr.Name);
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

        }
        /// <summary>
        /// 绑定邮箱中文模版
        /// </summary>
        private void BindTempCN()
        {
            // Adds trimmed names, while BindTempEN adds them unchanged. getData trims both texts
            // before looking up the code.
            if (this.te_temp_CN.InvokeRequired)
            {
                InitData init = new InitData(this.BindTempCN);
                this.te_temp_CN.BeginInvoke(init);
            }
            else
            {
                foreach (string item in this.tempData)
                {
                    this.te_temp_CN.Properties.Items.Add((object)item.Trim());
                }
            }
        }
        /// <summary>
        /// 绑定邮箱英文模版
        /// </summary>
        private void BindTempEN()
        {
            if (this.te_temp_EN.InvokeRequired)
            {
                InitData init = new InitData(this.BindTempEN);
                this.te_temp_EN.BeginInvoke(init);
            }
            else
            {
                foreach (string item in this.tempData)
                {
                    this.te_temp_EN.Properties.Items.Add((object)item);
                }
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Owns dxErrorProvider1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.TextEdit te_groupShortName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.TextEdit te_groupName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.CheckEdit chkIsActive;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        /// <summary>
        /// The checked module dropdown. getData and CheckUIValue read its EditValue as view names
        /// separated by ','.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit com_module;
        private DevExpress.XtraEditors.ComboBoxEdit te_temp_CN;
        private DevExpress.XtraEditors.ComboBoxEdit te_temp_EN;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container's components only on explicit disposal. The base class then
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. It makes the short name read-only, limits the group name to 30
        /// characters, stops typing in both template combos so only listed names can be chosen, and
        /// wires the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupInfoGUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chkIsActive = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.te_groupShortName = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.te_groupName = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.te_temp_CN = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.te_temp_EN = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.com_module = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.te_groupShortName.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.te_groupName.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.te_temp_CN.Properties)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.te_temp_EN.Properties)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.com_module.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkIsActive, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEdit1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // chkIsActive
            // 
            resources.ApplyResources(this.chkIsActive, "chkIsActive");
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Properties.Caption = resources.GetString("chkIsActive.Properties.Caption");
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.te_groupShortName, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // te_groupShortName
            // 
            resources.ApplyResources(this.te_groupShortName, "te_groupShortName");
            this.te_groupShortName.Name = "te_groupShortName";
            this.te_groupShortName.Properties.ReadOnly = true;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.te_groupName, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // te_groupName
            // 
            resources.ApplyResources(this.te_groupName, "te_groupName");
            this.te_groupName.Name = "te_groupName";
            this.te_groupName.Properties.MaxLength = 30;
            this.te_groupName.EditValueChanged += new System.EventHandler(this.te_groupName_EditValueChanged);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.te_temp_CN, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // te_temp_CN
            // 
            resources.ApplyResources(this.te_temp_CN, "te_temp_CN");
            this.te_temp_CN.Name = "te_temp_CN";
            this.te_temp_CN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("te_temp_CN.Properties.Buttons"))))});
            this.te_temp_CN.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.te_temp_EN, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // te_temp_EN
            // 
            resources.ApplyResources(this.te_temp_EN, "te_temp_EN");
            this.te_temp_EN.Name = "te_temp_EN";
            this.te_temp_EN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("te_temp_EN.Properties.Buttons"))))});
            this.te_temp_EN.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.com_module, 0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // com_module
            // 
            resources.ApplyResources(this.com_module, "com_module");
            this.com_module.Name = "com_module";
            this.com_module.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("com_module.Properties.Buttons"))))});
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // GroupInfoGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GroupInfoGUI";
            this.Load += new System.EventHandler(this.GroupInfoGUI_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.te_groupShortName.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.te_groupName.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.te_temp_CN.Properties)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.te_temp_EN.Properties)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.com_module.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
