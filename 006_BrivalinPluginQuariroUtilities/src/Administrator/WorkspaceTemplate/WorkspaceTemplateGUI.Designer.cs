namespace Brivalin.Plugin.Quariro.Utilities.Administrator.WorkspaceTemplate
{
    partial class WorkspaceTemplateGUI
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 组件加载
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton _btnClear;
        private Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom _xjcAppTemplate;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar _xtbAppTemplate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.SimpleButton _btnWTExport;
        private DevExpress.XtraEditors.SimpleButton _btnWTImport;
        private DevExpress.XtraEditors.SimpleButton _btnParamImport;
        private DevExpress.XtraEditors.SimpleButton _btnParamExport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DevExpress.XtraEditors.TextEdit _teditShortName;
        private DevExpress.XtraEditors.TextEdit _teditName;
        private DevExpress.XtraEditors.MemoEdit _mmeParameter;
        private DevExpress.XtraEditors.MemoEdit _mmeWorkTmpl;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider m_dxError;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkspaceTemplateGUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._btnClear = new DevExpress.XtraEditors.SimpleButton();
            this._xjcAppTemplate = new Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this._xtbAppTemplate = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this._btnParamExport = new DevExpress.XtraEditors.SimpleButton();
            this._btnParamImport = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._btnWTExport = new DevExpress.XtraEditors.SimpleButton();
            this._btnWTImport = new DevExpress.XtraEditors.SimpleButton();
            this._teditShortName = new DevExpress.XtraEditors.TextEdit();
            this._teditName = new DevExpress.XtraEditors.TextEdit();
            this._mmeParameter = new DevExpress.XtraEditors.MemoEdit();
            this._mmeWorkTmpl = new DevExpress.XtraEditors.MemoEdit();
            this.m_dxError = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._teditShortName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._teditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mmeParameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mmeWorkTmpl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dxError)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.xtraTabControl1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this._btnClear, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this._xjcAppTemplate, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // _btnClear
            // 
            resources.ApplyResources(this._btnClear, "_btnClear");
            this._btnClear.Name = "_btnClear";
            this._btnClear.Click += new System.EventHandler(this._btnClear_Click);
            // 
            // _xjcAppTemplate
            // 
            resources.ApplyResources(this._xjcAppTemplate, "_xjcAppTemplate");
            this._xjcAppTemplate.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._xjcAppTemplate.Appearance.Options.UseBackColor = true;
            this._xjcAppTemplate.FullName = "";
            this._xjcAppTemplate.Name = "_xjcAppTemplate";
            this._xjcAppTemplate.ShortName = "";
            this._xjcAppTemplate.Title = "Location";
            this._xjcAppTemplate.UserControlId = "TemplateDataSource";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tableLayoutPanel3);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this._xtbAppTemplate, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // _xtbAppTemplate
            // 
            resources.ApplyResources(this._xtbAppTemplate, "_xtbAppTemplate");
            this._xtbAppTemplate.EnableItemValue = "11110";
            this._xtbAppTemplate.Name = "_xtbAppTemplate";
            this._xtbAppTemplate.ShowItemValue = "11100";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl2, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6, 1, 6);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this._teditShortName, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this._teditName, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this._mmeParameter, 1, 7);
            this.tableLayoutPanel4.Controls.Add(this._mmeWorkTmpl, 1, 5);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.labelControl4, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.flowLayoutPanel2, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this._btnParamExport);
            this.flowLayoutPanel2.Controls.Add(this._btnParamImport);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // _btnParamExport
            // 
            resources.ApplyResources(this._btnParamExport, "_btnParamExport");
            this._btnParamExport.Name = "_btnParamExport";
            this._btnParamExport.Click += new System.EventHandler(this._btnParamExport_Click);
            // 
            // _btnParamImport
            // 
            resources.ApplyResources(this._btnParamImport, "_btnParamImport");
            this._btnParamImport.Name = "_btnParamImport";
            this._btnParamImport.Click += new System.EventHandler(this._btnParamImport_Click);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this._btnWTExport);
            this.flowLayoutPanel1.Controls.Add(this._btnWTImport);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // _btnWTExport
            // 
            resources.ApplyResources(this._btnWTExport, "_btnWTExport");
            this._btnWTExport.Name = "_btnWTExport";
            this._btnWTExport.Click += new System.EventHandler(this._btnWTExport_Click);
            // 
            // _btnWTImport
            // 
            resources.ApplyResources(this._btnWTImport, "_btnWTImport");
            this._btnWTImport.Name = "_btnWTImport";
            this._btnWTImport.Click += new System.EventHandler(this._btnWTImport_Click);
            // 
            // _teditShortName
            // 
            resources.ApplyResources(this._teditShortName, "_teditShortName");
            this._teditShortName.Name = "_teditShortName";
            this._teditShortName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._teditShortName.Properties.Appearance.Options.UseFont = true;
            this._teditShortName.EditValueChanged += new System.EventHandler(this._teditShortName_EditValueChanged);
            this._teditShortName.Leave += new System.EventHandler(this._teditShortName_Leave);
            this._teditShortName.Enter += new System.EventHandler(this._teditShortName_Enter);
            this._teditShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._teditShortName_KeyPress);
            this._teditShortName.Validated += new System.EventHandler(this._teditShortName_Validated);
            // 
            // _teditName
            // 
            resources.ApplyResources(this._teditName, "_teditName");
            this._teditName.Name = "_teditName";
            this._teditName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._teditName.Properties.Appearance.Options.UseFont = true;
            this._teditName.EditValueChanged += new System.EventHandler(this._teditName_EditValueChanged);
            // 
            // _mmeParameter
            // 
            resources.ApplyResources(this._mmeParameter, "_mmeParameter");
            this._mmeParameter.Name = "_mmeParameter";
            this._mmeParameter.EditValueChanged += new System.EventHandler(this._mmeParameter_EditValueChanged);
            // 
            // _mmeWorkTmpl
            // 
            resources.ApplyResources(this._mmeWorkTmpl, "_mmeWorkTmpl");
            this._mmeWorkTmpl.Name = "_mmeWorkTmpl";
            this._mmeWorkTmpl.EditValueChanged += new System.EventHandler(this._mmeWorkTmpl_EditValueChanged);
            // 
            // m_dxError
            // 
            this.m_dxError.ContainerControl = this;
            // 
            // WorkspaceTemplateGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "WorkspaceTemplateGUI";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._teditShortName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._teditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mmeParameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mmeWorkTmpl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dxError)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
