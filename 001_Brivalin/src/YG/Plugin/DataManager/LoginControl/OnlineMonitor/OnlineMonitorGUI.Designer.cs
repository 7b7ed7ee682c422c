namespace Brivalin.YG.Plugin.DataManager.LoginControl.OnlineMonitor
{
    partial class OnlineMonitorGUI
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tblyMain = new System.Windows.Forms.TableLayoutPanel();
            this.tblyTop = new System.Windows.Forms.TableLayoutPanel();
            this.lbRoleType = new DevExpress.XtraEditors.LabelControl();
            this.lbParent = new DevExpress.XtraEditors.LabelControl();
            this.cbRoleType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btSuper = new DevExpress.XtraEditors.ButtonEdit();
            this.lbSuper = new DevExpress.XtraEditors.LabelControl();
            this.lbCount = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcLoginAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIns = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcInsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMemeber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMemberName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTerminalType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIpAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLoginTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRoleType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLoginOut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btLoginOut = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pageControl1 = new Brivalin.UI.PageControl.PageControl();
            this.tblyMain.SuspendLayout();
            this.tblyTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRoleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSuper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btLoginOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // tblyMain
            // 
            this.tblyMain.ColumnCount = 1;
            this.tblyMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyMain.Controls.Add(this.tblyTop, 0, 0);
            this.tblyMain.Controls.Add(this.gridControl1, 0, 1);
            this.tblyMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyMain.Location = new System.Drawing.Point(0, 31);
            this.tblyMain.Name = "tblyMain";
            this.tblyMain.RowCount = 2;
            this.tblyMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tblyMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyMain.Size = new System.Drawing.Size(751, 341);
            this.tblyMain.TabIndex = 4;
            // 
            // tblyTop
            // 
            this.tblyTop.ColumnCount = 6;
            this.tblyTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tblyTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tblyTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblyTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tblyTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tblyTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyTop.Controls.Add(this.lbRoleType, 0, 1);
            this.tblyTop.Controls.Add(this.lbParent, 0, 0);
            this.tblyTop.Controls.Add(this.cbRoleType, 1, 1);
            this.tblyTop.Controls.Add(this.btSearch, 2, 1);
            this.tblyTop.Controls.Add(this.btSuper, 1, 0);
            this.tblyTop.Controls.Add(this.lbSuper, 2, 0);
            this.tblyTop.Controls.Add(this.lbCount, 4, 1);
            this.tblyTop.Controls.Add(this.labelControl2, 3, 1);
            this.tblyTop.Controls.Add(this.pageControl1, 5, 1);
            this.tblyTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyTop.Location = new System.Drawing.Point(0, 0);
            this.tblyTop.Margin = new System.Windows.Forms.Padding(0);
            this.tblyTop.Name = "tblyTop";
            this.tblyTop.RowCount = 2;
            this.tblyTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblyTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblyTop.Size = new System.Drawing.Size(751, 61);
            this.tblyTop.TabIndex = 0;
            // 
            // lbRoleType
            // 
            this.lbRoleType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbRoleType.Location = new System.Drawing.Point(31, 38);
            this.lbRoleType.Name = "lbRoleType";
            this.lbRoleType.Size = new System.Drawing.Size(60, 14);
            this.lbRoleType.TabIndex = 0;
            this.lbRoleType.Text = "账户类型：";
            // 
            // lbParent
            // 
            this.lbParent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbParent.Location = new System.Drawing.Point(26, 8);
            this.lbParent.Name = "lbParent";
            this.lbParent.Size = new System.Drawing.Size(65, 14);
            this.lbParent.TabIndex = 0;
            this.lbParent.Text = "机构/代理：";
            // 
            // cbRoleType
            // 
            this.cbRoleType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbRoleType.Location = new System.Drawing.Point(97, 35);
            this.cbRoleType.Name = "cbRoleType";
            this.cbRoleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbRoleType.Properties.Items.AddRange(new object[] {
            " ",
            "会员",
            "机构",
            "分支机构",
            "客户"});
            this.cbRoleType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbRoleType.Size = new System.Drawing.Size(116, 20);
            this.cbRoleType.TabIndex = 2;
            // 
            // btSearch
            // 
            this.btSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btSearch.Location = new System.Drawing.Point(234, 34);
            this.btSearch.Margin = new System.Windows.Forms.Padding(18, 3, 3, 3);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 22);
            this.btSearch.TabIndex = 3;
            this.btSearch.Text = "查询";
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btSuper
            // 
            this.btSuper.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btSuper.Location = new System.Drawing.Point(97, 5);
            this.btSuper.Name = "btSuper";
            this.btSuper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btSuper.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btSuper.Size = new System.Drawing.Size(116, 20);
            this.btSuper.TabIndex = 4;
            this.btSuper.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btSuper_ButtonClick);
            // 
            // lbSuper
            // 
            this.lbSuper.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSuper.Location = new System.Drawing.Point(222, 8);
            this.lbSuper.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.lbSuper.Name = "lbSuper";
            this.lbSuper.Size = new System.Drawing.Size(0, 14);
            this.lbSuper.TabIndex = 5;
            // 
            // lbCount
            // 
            this.lbCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCount.Location = new System.Drawing.Point(393, 38);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(7, 14);
            this.lbCount.TabIndex = 6;
            this.lbCount.Text = "0";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl2.Location = new System.Drawing.Point(335, 38);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 14);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "在线人数:";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(3, 64);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btLoginOut});
            this.gridControl1.Size = new System.Drawing.Size(745, 274);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcLoginAccount,
            this.gcAccountName,
            this.gcIns,
            this.gcInsName,
            this.gcMemeber,
            this.gcMemberName,
            this.gcTerminalType,
            this.gcIpAddress,
            this.gcLoginTime,
            this.gcRoleType,
            this.gcLoginOut});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // gcLoginAccount
            // 
            this.gcLoginAccount.AppearanceHeader.Options.UseTextOptions = true;
            this.gcLoginAccount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcLoginAccount.Caption = "登录账户";
            this.gcLoginAccount.FieldName = "Account";
            this.gcLoginAccount.Name = "gcLoginAccount";
            this.gcLoginAccount.OptionsColumn.AllowEdit = false;
            this.gcLoginAccount.OptionsColumn.AllowMove = false;
            this.gcLoginAccount.OptionsColumn.AllowShowHide = false;
            this.gcLoginAccount.OptionsFilter.AllowAutoFilter = false;
            this.gcLoginAccount.OptionsFilter.AllowFilter = false;
            this.gcLoginAccount.Visible = true;
            this.gcLoginAccount.VisibleIndex = 0;
            this.gcLoginAccount.Width = 78;
            // 
            // gcAccountName
            // 
            this.gcAccountName.AppearanceHeader.Options.UseTextOptions = true;
            this.gcAccountName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcAccountName.Caption = "账户名称";
            this.gcAccountName.FieldName = "AccountName";
            this.gcAccountName.Name = "gcAccountName";
            this.gcAccountName.OptionsColumn.AllowEdit = false;
            this.gcAccountName.OptionsColumn.AllowMove = false;
            this.gcAccountName.OptionsColumn.AllowShowHide = false;
            this.gcAccountName.OptionsFilter.AllowAutoFilter = false;
            this.gcAccountName.OptionsFilter.AllowFilter = false;
            this.gcAccountName.Visible = true;
            this.gcAccountName.VisibleIndex = 1;
            this.gcAccountName.Width = 70;
            // 
            // gcIns
            // 
            this.gcIns.AppearanceHeader.Options.UseTextOptions = true;
            this.gcIns.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcIns.Caption = "所属代理";
            this.gcIns.FieldName = "Institution";
            this.gcIns.Name = "gcIns";
            this.gcIns.OptionsColumn.AllowEdit = false;
            this.gcIns.OptionsColumn.AllowMove = false;
            this.gcIns.OptionsColumn.AllowShowHide = false;
            this.gcIns.OptionsFilter.AllowAutoFilter = false;
            this.gcIns.OptionsFilter.AllowFilter = false;
            this.gcIns.Visible = true;
            this.gcIns.VisibleIndex = 2;
            this.gcIns.Width = 65;
            // 
            // gcInsName
            // 
            this.gcInsName.AppearanceHeader.Options.UseTextOptions = true;
            this.gcInsName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcInsName.Caption = "代理名称";
            this.gcInsName.FieldName = "InstitutionName";
            this.gcInsName.Name = "gcInsName";
            this.gcInsName.OptionsColumn.AllowEdit = false;
            this.gcInsName.OptionsColumn.AllowMove = false;
            this.gcInsName.OptionsColumn.AllowShowHide = false;
            this.gcInsName.OptionsFilter.AllowAutoFilter = false;
            this.gcInsName.OptionsFilter.AllowFilter = false;
            this.gcInsName.Visible = true;
            this.gcInsName.VisibleIndex = 3;
            this.gcInsName.Width = 70;
            // 
            // gcMemeber
            // 
            this.gcMemeber.AppearanceHeader.Options.UseTextOptions = true;
            this.gcMemeber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcMemeber.Caption = "所属机构";
            this.gcMemeber.FieldName = "Member";
            this.gcMemeber.Name = "gcMemeber";
            this.gcMemeber.OptionsColumn.AllowEdit = false;
            this.gcMemeber.OptionsColumn.AllowMove = false;
            this.gcMemeber.OptionsColumn.AllowShowHide = false;
            this.gcMemeber.OptionsFilter.AllowAutoFilter = false;
            this.gcMemeber.OptionsFilter.AllowFilter = false;
            this.gcMemeber.Visible = true;
            this.gcMemeber.VisibleIndex = 4;
            this.gcMemeber.Width = 60;
            // 
            // gcMemberName
            // 
            this.gcMemberName.AppearanceHeader.Options.UseTextOptions = true;
            this.gcMemberName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcMemberName.Caption = "机构名称";
            this.gcMemberName.FieldName = "MemberName";
            this.gcMemberName.Name = "gcMemberName";
            this.gcMemberName.OptionsColumn.AllowEdit = false;
            this.gcMemberName.OptionsColumn.AllowMove = false;
            this.gcMemberName.OptionsColumn.AllowShowHide = false;
            this.gcMemberName.OptionsFilter.AllowAutoFilter = false;
            this.gcMemberName.OptionsFilter.AllowFilter = false;
            this.gcMemberName.Visible = true;
            this.gcMemberName.VisibleIndex = 5;
            this.gcMemberName.Width = 70;
            // 
            // gcTerminalType
            // 
            this.gcTerminalType.AppearanceHeader.Options.UseTextOptions = true;
            this.gcTerminalType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcTerminalType.Caption = "终端";
            this.gcTerminalType.FieldName = "Terminal";
            this.gcTerminalType.Name = "gcTerminalType";
            this.gcTerminalType.OptionsColumn.AllowEdit = false;
            this.gcTerminalType.OptionsColumn.AllowMove = false;
            this.gcTerminalType.OptionsColumn.AllowShowHide = false;
            this.gcTerminalType.OptionsFilter.AllowAutoFilter = false;
            this.gcTerminalType.OptionsFilter.AllowFilter = false;
            this.gcTerminalType.Visible = true;
            this.gcTerminalType.VisibleIndex = 6;
            this.gcTerminalType.Width = 60;
            // 
            // gcIpAddress
            // 
            this.gcIpAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.gcIpAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcIpAddress.Caption = "IP地址";
            this.gcIpAddress.FieldName = "Ip";
            this.gcIpAddress.Name = "gcIpAddress";
            this.gcIpAddress.OptionsColumn.AllowEdit = false;
            this.gcIpAddress.OptionsColumn.AllowMove = false;
            this.gcIpAddress.OptionsColumn.AllowShowHide = false;
            this.gcIpAddress.OptionsFilter.AllowAutoFilter = false;
            this.gcIpAddress.OptionsFilter.AllowFilter = false;
            this.gcIpAddress.Visible = true;
            this.gcIpAddress.VisibleIndex = 7;
            this.gcIpAddress.Width = 60;
            // 
            // gcLoginTime
            // 
            this.gcLoginTime.AppearanceHeader.Options.UseTextOptions = true;
            this.gcLoginTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcLoginTime.Caption = "登录时间";
            this.gcLoginTime.FieldName = "LoginTime";
            this.gcLoginTime.Name = "gcLoginTime";
            this.gcLoginTime.OptionsColumn.AllowEdit = false;
            this.gcLoginTime.OptionsColumn.AllowMove = false;
            this.gcLoginTime.OptionsColumn.AllowShowHide = false;
            this.gcLoginTime.OptionsFilter.AllowAutoFilter = false;
            this.gcLoginTime.OptionsFilter.AllowFilter = false;
            this.gcLoginTime.Visible = true;
            this.gcLoginTime.VisibleIndex = 8;
            this.gcLoginTime.Width = 80;
            // 
            // gcRoleType
            // 
            this.gcRoleType.AppearanceHeader.Options.UseTextOptions = true;
            this.gcRoleType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcRoleType.Caption = "账户类型";
            this.gcRoleType.FieldName = "AccountType";
            this.gcRoleType.Name = "gcRoleType";
            this.gcRoleType.OptionsColumn.AllowEdit = false;
            this.gcRoleType.OptionsColumn.AllowMove = false;
            this.gcRoleType.OptionsColumn.AllowShowHide = false;
            this.gcRoleType.OptionsFilter.AllowAutoFilter = false;
            this.gcRoleType.OptionsFilter.AllowFilter = false;
            this.gcRoleType.Visible = true;
            this.gcRoleType.VisibleIndex = 9;
            this.gcRoleType.Width = 55;
            // 
            // gcLoginOut
            // 
            this.gcLoginOut.AppearanceHeader.Options.UseTextOptions = true;
            this.gcLoginOut.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcLoginOut.ColumnEdit = this.btLoginOut;
            this.gcLoginOut.Name = "gcLoginOut";
            this.gcLoginOut.OptionsColumn.AllowMove = false;
            this.gcLoginOut.OptionsColumn.AllowShowHide = false;
            this.gcLoginOut.OptionsFilter.AllowAutoFilter = false;
            this.gcLoginOut.OptionsFilter.AllowFilter = false;
            this.gcLoginOut.Visible = true;
            this.gcLoginOut.VisibleIndex = 10;
            // 
            // btLoginOut
            // 
            this.btLoginOut.AutoHeight = false;
            serializableAppearanceObject7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            serializableAppearanceObject7.ForeColor = System.Drawing.Color.Blue;
            serializableAppearanceObject7.Options.UseFont = true;
            serializableAppearanceObject7.Options.UseForeColor = true;
            this.btLoginOut.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "登出", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, "", "", null, true)});
            this.btLoginOut.Name = "btLoginOut";
            this.btLoginOut.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btLoginOut.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btLoginOut_ButtonClick);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            // 
            // pageControl1
            // 
            this.pageControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pageControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pageControl1.Appearance.Options.UseBackColor = true;
            this.pageControl1.BasePlugin = null;
            this.pageControl1.LinkStatus = default(Brivalin.Plugin.LinkStatus);
            this.pageControl1.Location = new System.Drawing.Point(593, 33);
            this.pageControl1.MenuVisible = true;
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.Parameter = null;
            this.pageControl1.Size = new System.Drawing.Size(155, 25);
            this.pageControl1.TabIndex = 7;
            this.pageControl1.TitleVisible = false;
            this.pageControl1.ToolbarVisible = false;
            this.pageControl1.button_Click += new Brivalin.UI.PageControl.PageControl.ClickDel(this.pageControl1_button_Click);
            // 
            // OnlineMonitorGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyMain);
            this.Name = "OnlineMonitorGUI";
            this.Size = new System.Drawing.Size(751, 372);
            this.Load += new System.EventHandler(this.OnlineMonitorGUI_Load);
            this.Controls.SetChildIndex(this.tblyMain, 0);
            this.tblyMain.ResumeLayout(false);
            this.tblyTop.ResumeLayout(false);
            this.tblyTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRoleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSuper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btLoginOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblyMain;
        private System.Windows.Forms.TableLayoutPanel tblyTop;
        private DevExpress.XtraEditors.LabelControl lbRoleType;
        private DevExpress.XtraEditors.ComboBoxEdit cbRoleType;
        private DevExpress.XtraEditors.LabelControl lbParent;
        private DevExpress.XtraEditors.SimpleButton btSearch;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gcLoginAccount;
        private DevExpress.XtraGrid.Columns.GridColumn gcAccountName;
        private DevExpress.XtraGrid.Columns.GridColumn gcIns;
        private DevExpress.XtraGrid.Columns.GridColumn gcInsName;
        private DevExpress.XtraGrid.Columns.GridColumn gcMemeber;
        private DevExpress.XtraGrid.Columns.GridColumn gcMemberName;
        private DevExpress.XtraGrid.Columns.GridColumn gcTerminalType;
        private DevExpress.XtraGrid.Columns.GridColumn gcIpAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gcLoginTime;
        private DevExpress.XtraGrid.Columns.GridColumn gcRoleType;
        private DevExpress.XtraGrid.Columns.GridColumn gcLoginOut;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btLoginOut;
        private DevExpress.XtraEditors.ButtonEdit btSuper;
        private DevExpress.XtraEditors.LabelControl lbSuper;
        private DevExpress.XtraEditors.LabelControl lbCount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Brivalin.UI.PageControl.PageControl pageControl1;
    }
}
