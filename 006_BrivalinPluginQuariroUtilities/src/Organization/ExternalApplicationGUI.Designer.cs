using System;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
	partial class ExternalApplicationGUI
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalApplicationGUI));
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.xtraUserToolBar1 = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
			this.ExtAppgridControl = new DevExpress.XtraGrid.GridControl();
			this.ExtAppgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colAppName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInfo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colKey = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ExtAppgridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ExtAppgridView)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AccessibleDescription = null;
			this.tableLayoutPanel2.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.BackgroundImage = null;
			this.tableLayoutPanel2.Controls.Add(this.xtraUserToolBar1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.ExtAppgridControl, 0, 1);
			this.tableLayoutPanel2.Font = null;
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// xtraUserToolBar1
			// 
			this.xtraUserToolBar1.AccessibleDescription = null;
			this.xtraUserToolBar1.AccessibleName = null;
			resources.ApplyResources(this.xtraUserToolBar1, "xtraUserToolBar1");
			this.xtraUserToolBar1.BackgroundImage = null;
			this.xtraUserToolBar1.EnableItemValue = "11110";
			this.xtraUserToolBar1.Name = "xtraUserToolBar1";
			this.xtraUserToolBar1.ShowItemValue = "11100";
			// 
			// ExtAppgridControl
			// 
			this.ExtAppgridControl.AccessibleDescription = null;
			this.ExtAppgridControl.AccessibleName = null;
			resources.ApplyResources(this.ExtAppgridControl, "ExtAppgridControl");
			this.ExtAppgridControl.BackgroundImage = null;
			this.ExtAppgridControl.EmbeddedNavigator.AccessibleDescription = null;
			this.ExtAppgridControl.EmbeddedNavigator.AccessibleName = null;
			this.ExtAppgridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ExtAppgridControl.EmbeddedNavigator.Anchor")));
			this.ExtAppgridControl.EmbeddedNavigator.BackgroundImage = null;
			this.ExtAppgridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("ExtAppgridControl.EmbeddedNavigator.BackgroundImageLayout")));
			this.ExtAppgridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ExtAppgridControl.EmbeddedNavigator.ImeMode")));
			this.ExtAppgridControl.EmbeddedNavigator.Name = "";
			this.ExtAppgridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("ExtAppgridControl.EmbeddedNavigator.TextLocation")));
			this.ExtAppgridControl.EmbeddedNavigator.ToolTip = resources.GetString("ExtAppgridControl.EmbeddedNavigator.ToolTip");
			this.ExtAppgridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("ExtAppgridControl.EmbeddedNavigator.ToolTipIconType")));
			this.ExtAppgridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("ExtAppgridControl.EmbeddedNavigator.ToolTipTitle");
			this.ExtAppgridControl.Font = null;
			this.ExtAppgridControl.FormsUseDefaultLookAndFeel = false;
			this.ExtAppgridControl.MainView = this.ExtAppgridView;
			this.ExtAppgridControl.Name = "ExtAppgridControl";
			this.ExtAppgridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ExtAppgridView});
			this.ExtAppgridControl.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.ExtAppgridControl_ProcessGridKey);
			// 
			// ExtAppgridView
			// 
			resources.ApplyResources(this.ExtAppgridView, "ExtAppgridView");
			this.ExtAppgridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAppName,
            this.colInfo,
            this.colKey});
			this.ExtAppgridView.GridControl = this.ExtAppgridControl;
			this.ExtAppgridView.Name = "ExtAppgridView";
			this.ExtAppgridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
			this.ExtAppgridView.OptionsView.ShowGroupPanel = false;
			// 
			// colAppName
			// 
			resources.ApplyResources(this.colAppName, "colAppName");
			this.colAppName.FieldName = "AppName";
			this.colAppName.Name = "colAppName";
			// 
			// colInfo
			// 
			resources.ApplyResources(this.colInfo, "colInfo");
			this.colInfo.FieldName = "Info";
			this.colInfo.Name = "colInfo";
			// 
			// colKey
			// 
			resources.ApplyResources(this.colKey, "colKey");
			this.colKey.FieldName = "Key";
			this.colKey.Name = "colKey";
			// 
			// ExternalApplicationGUI
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.tableLayoutPanel2);
			this.Font = null;
			this.Name = "ExternalApplicationGUI";
			this.Load += new System.EventHandler(this.ExternalApplicationGUI_Load);
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ExtAppgridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ExtAppgridView)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar xtraUserToolBar1;
		private DevExpress.XtraGrid.GridControl ExtAppgridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView ExtAppgridView;
		private DevExpress.XtraGrid.Columns.GridColumn colAppName;
		private DevExpress.XtraGrid.Columns.GridColumn colInfo;
		private DevExpress.XtraGrid.Columns.GridColumn colKey;
	}
}
