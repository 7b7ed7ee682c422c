namespace Brivalin.Plugin.Quariro.Utilities.MenuBuilder
{
    partial class ProductMenuUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductMenuUI));
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.teMenuName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.teMenuShortName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cbUser = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.btReset = new DevExpress.XtraEditors.SimpleButton();
            this.ceUseLocalName = new DevExpress.XtraEditors.CheckEdit();
            this.teNameEN = new DevExpress.XtraEditors.TextEdit();
            this.lbPath = new System.Windows.Forms.Label();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.btFile = new DevExpress.XtraEditors.SimpleButton();
            this.teNameCN = new DevExpress.XtraEditors.TextEdit();
            this.btMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.btInsert = new DevExpress.XtraEditors.SimpleButton();
            this.btMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.btDelete = new DevExpress.XtraEditors.SimpleButton();
            this.tlMenu = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl2 = new DevExpress.XtraEditors.GroupControl();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.biInsert = new DevExpress.XtraBars.BarButtonItem();
            this.biUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.biReset = new DevExpress.XtraBars.BarButtonItem();
            this.biDelete = new DevExpress.XtraBars.BarButtonItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.xtraEdtJoinCom2 = new Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom();
            this.xtraEdtJoinCom1 = new Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom();
            this.btClear = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.xtraUserToolBar1 = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            ((System.ComponentModel.ISupportInitialize)(this.teMenuName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMenuShortName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUseLocalName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNameEN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNameCN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // teMenuName
            // 
            resources.ApplyResources(this.teMenuName, "teMenuName");
            this.teMenuName.Name = "teMenuName";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // teMenuShortName
            // 
            resources.ApplyResources(this.teMenuShortName, "teMenuShortName");
            this.teMenuShortName.Name = "teMenuShortName";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.cbUser);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.btReset);
            this.panelControl1.Controls.Add(this.ceUseLocalName);
            this.panelControl1.Controls.Add(this.teNameEN);
            this.panelControl1.Controls.Add(this.lbPath);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.btFile);
            this.panelControl1.Controls.Add(this.teNameCN);
            this.panelControl1.Controls.Add(this.btMoveDown);
            this.panelControl1.Controls.Add(this.btInsert);
            this.panelControl1.Controls.Add(this.btMoveUp);
            this.panelControl1.Controls.Add(this.btDelete);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // cbUser
            // 
            resources.ApplyResources(this.cbUser, "cbUser");
            this.cbUser.Name = "cbUser";
            this.cbUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbUser.Properties.Buttons"))))});
            this.cbUser.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // btReset
            // 
            resources.ApplyResources(this.btReset, "btReset");
            this.btReset.Name = "btReset";
            // 
            // ceUseLocalName
            // 
            resources.ApplyResources(this.ceUseLocalName, "ceUseLocalName");
            this.ceUseLocalName.Name = "ceUseLocalName";
            this.ceUseLocalName.Properties.Caption = resources.GetString("ceUseLocalName.Properties.Caption");
            // 
            // teNameEN
            // 
            resources.ApplyResources(this.teNameEN, "teNameEN");
            this.teNameEN.Name = "teNameEN";
            this.teNameEN.EditValueChanged += new System.EventHandler(this.teName_EditValueChanged);
            // 
            // lbPath
            // 
            resources.ApplyResources(this.lbPath, "lbPath");
            this.lbPath.Name = "lbPath";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // btFile
            // 
            resources.ApplyResources(this.btFile, "btFile");
            this.btFile.Name = "btFile";
            this.btFile.Click += new System.EventHandler(this.btFile_Click);
            // 
            // teNameCN
            // 
            resources.ApplyResources(this.teNameCN, "teNameCN");
            this.teNameCN.Name = "teNameCN";
            this.teNameCN.EditValueChanged += new System.EventHandler(this.teName_EditValueChanged);
            // 
            // btMoveDown
            // 
            resources.ApplyResources(this.btMoveDown, "btMoveDown");
            this.btMoveDown.Name = "btMoveDown";
            this.btMoveDown.Click += new System.EventHandler(this.btMoveDown_Click);
            // 
            // btInsert
            // 
            resources.ApplyResources(this.btInsert, "btInsert");
            this.btInsert.Name = "btInsert";
            this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
            // 
            // btMoveUp
            // 
            resources.ApplyResources(this.btMoveUp, "btMoveUp");
            this.btMoveUp.Name = "btMoveUp";
            this.btMoveUp.Click += new System.EventHandler(this.btMoveUp_Click);
            // 
            // btDelete
            // 
            resources.ApplyResources(this.btDelete, "btDelete");
            this.btDelete.Name = "btDelete";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // tlMenu
            // 
            this.tlMenu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tlMenu.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.tlMenu, "tlMenu");
            this.tlMenu.Name = "tlMenu";
            this.tlMenu.OptionsBehavior.Editable = false;
            this.tlMenu.OptionsPrint.UsePrintStyles = true;
            this.tlMenu.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlMenu.OptionsView.ShowColumns = false;
            this.tlMenu.OptionsView.ShowHorzLines = false;
            this.tlMenu.OptionsView.ShowIndicator = false;
            this.tlMenu.OptionsView.ShowVertLines = false;
            this.tlMenu.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlMenu_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Columns";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // panelControl2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panelControl2, 2);
            this.panelControl2.Controls.Add(this.panelControl1);
            this.panelControl2.Controls.Add(this.splitterControl1);
            this.panelControl2.Controls.Add(this.tlMenu);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // splitterControl1
            // 
            resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.TabStop = false;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.biInsert,
            this.biUpdate,
            this.biReset,
            this.biDelete});
            this.barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // biInsert
            // 
            resources.ApplyResources(this.biInsert, "biInsert");
            this.biInsert.Id = 0;
            this.biInsert.Name = "biInsert";
            // 
            // biUpdate
            // 
            resources.ApplyResources(this.biUpdate, "biUpdate");
            this.biUpdate.Id = 1;
            this.biUpdate.Name = "biUpdate";
            // 
            // biReset
            // 
            resources.ApplyResources(this.biReset, "biReset");
            this.biReset.Id = 2;
            this.biReset.Name = "biReset";
            // 
            // biDelete
            // 
            resources.ApplyResources(this.biDelete, "biDelete");
            this.biDelete.Id = 3;
            this.biDelete.Name = "biDelete";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.tableLayoutPanel1.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.xtraEdtJoinCom2);
            this.groupControl1.Controls.Add(this.teMenuName);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.teMenuShortName);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Name = "groupControl1";
            // 
            // xtraEdtJoinCom2
            // 
            this.xtraEdtJoinCom2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraEdtJoinCom2.Appearance.BackColor")));
            this.xtraEdtJoinCom2.Appearance.Options.UseBackColor = true;
            this.xtraEdtJoinCom2.FullName = "";
            resources.ApplyResources(this.xtraEdtJoinCom2, "xtraEdtJoinCom2");
            this.xtraEdtJoinCom2.Name = "xtraEdtJoinCom2";
            this.xtraEdtJoinCom2.ShortName = "";
            this.xtraEdtJoinCom2.Title = "Folder";
            this.xtraEdtJoinCom2.UserControlId = "Product";
            // 
            // xtraEdtJoinCom1
            // 
            this.xtraEdtJoinCom1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraEdtJoinCom1.Appearance.BackColor")));
            this.xtraEdtJoinCom1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.xtraEdtJoinCom1, "xtraEdtJoinCom1");
            this.xtraEdtJoinCom1.FullName = "";
            this.xtraEdtJoinCom1.Name = "xtraEdtJoinCom1";
            this.xtraEdtJoinCom1.ShortName = "";
            this.xtraEdtJoinCom1.Title = "Folder";
            this.xtraEdtJoinCom1.UserControlId = "ProductMenu";
            // 
            // btClear
            // 
            resources.ApplyResources(this.btClear, "btClear");
            this.btClear.Name = "btClear";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.xtraUserToolBar1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.xtraEdtJoinCom1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btClear, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelControl2, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // xtraUserToolBar1
            // 
            resources.ApplyResources(this.xtraUserToolBar1, "xtraUserToolBar1");
            this.tableLayoutPanel1.SetColumnSpan(this.xtraUserToolBar1, 2);
            this.xtraUserToolBar1.EnableItemValue = "11110";
            this.xtraUserToolBar1.Name = "xtraUserToolBar1";
            this.xtraUserToolBar1.ShowItemValue = "11100";
            // 
            // ProductMenuUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ProductMenuUI";
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.teMenuName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMenuShortName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUseLocalName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNameEN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNameCN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit teMenuName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit teMenuShortName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btFile;
        private DevExpress.XtraEditors.SimpleButton btMoveDown;
        private DevExpress.XtraEditors.SimpleButton btMoveUp;
        private DevExpress.XtraEditors.SimpleButton btDelete;
        private DevExpress.XtraEditors.SimpleButton btInsert;
        private DevExpress.XtraEditors.TextEdit teNameCN;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit teNameEN;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.Label lbPath;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraTreeList.TreeList tlMenu;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.CheckEdit ceUseLocalName;
        private DevExpress.XtraEditors.GroupControl panelControl2;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem biInsert;
        private DevExpress.XtraBars.BarButtonItem biUpdate;
        private DevExpress.XtraBars.BarButtonItem biReset;
        private DevExpress.XtraBars.BarButtonItem biDelete;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btReset;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btClear;
        private Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom xtraEdtJoinCom1;
        private Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom xtraEdtJoinCom2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar xtraUserToolBar1;
        private DevExpress.XtraEditors.ComboBoxEdit cbUser;
        private DevExpress.XtraEditors.LabelControl labelControl8;
    }
}
