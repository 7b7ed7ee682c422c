using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using Brivalin.Frame.Language;

namespace Brivalin.YG.Plugin.DataManager.AnnouncementManager
{
    partial class AnnouncementDetail
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        /// 
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnnouncementDetail));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcpublishtime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.subject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAnnType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xiqi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xiangqing = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xiangqing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.AccessibleDescription = null;
            this.gridControl1.AccessibleName = null;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.BackgroundImage = null;
            // 
            // gridControl1.EmbeddedNavigator
            // 
            this.gridControl1.EmbeddedNavigator.AccessibleDescription = null;
            this.gridControl1.EmbeddedNavigator.AccessibleName = null;
            this.gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl1.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl1.EmbeddedNavigator.Anchor")));
            this.gridControl1.EmbeddedNavigator.BackgroundImage = null;
            this.gridControl1.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl1.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode")));
            this.gridControl1.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
            this.gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
            this.gridControl1.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
            this.gridControl1.Font = null;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.xiangqing});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseDoubleClick);
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcpublishtime,
            this.subject,
            this.gcAnnType,
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn1,
            this.gridColumn3,
            this.xiqi});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // gcpublishtime
            // 
            this.gcpublishtime.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcpublishtime.AppearanceCell.GradientMode")));
            this.gcpublishtime.AppearanceCell.Image = null;
            this.gcpublishtime.AppearanceCell.Options.UseTextOptions = true;
            this.gcpublishtime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcpublishtime.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcpublishtime.AppearanceHeader.GradientMode")));
            this.gcpublishtime.AppearanceHeader.Image = null;
            this.gcpublishtime.AppearanceHeader.Options.UseTextOptions = true;
            this.gcpublishtime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcpublishtime, "gcpublishtime");
            this.gcpublishtime.FieldName = "PublishTime2";
            this.gcpublishtime.Name = "gcpublishtime";
            this.gcpublishtime.OptionsColumn.AllowEdit = false;
            this.gcpublishtime.OptionsColumn.AllowFocus = false;
            this.gcpublishtime.OptionsColumn.AllowMove = false;
            this.gcpublishtime.OptionsColumn.AllowShowHide = false;
            this.gcpublishtime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcpublishtime.OptionsFilter.AllowAutoFilter = false;
            this.gcpublishtime.OptionsFilter.AllowFilter = false;
            this.gcpublishtime.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // subject
            // 
            this.subject.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("subject.AppearanceCell.GradientMode")));
            this.subject.AppearanceCell.Image = null;
            this.subject.AppearanceCell.Options.UseTextOptions = true;
            this.subject.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.subject.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("subject.AppearanceHeader.GradientMode")));
            this.subject.AppearanceHeader.Image = null;
            this.subject.AppearanceHeader.Options.UseTextOptions = true;
            this.subject.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.subject, "subject");
            this.subject.FieldName = "Subject";
            this.subject.Name = "subject";
            this.subject.OptionsColumn.AllowEdit = false;
            this.subject.OptionsColumn.AllowFocus = false;
            this.subject.OptionsColumn.AllowMove = false;
            this.subject.OptionsColumn.AllowShowHide = false;
            this.subject.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.subject.OptionsFilter.AllowAutoFilter = false;
            this.subject.OptionsFilter.AllowFilter = false;
            this.subject.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcAnnType
            // 
            this.gcAnnType.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcAnnType.AppearanceCell.GradientMode")));
            this.gcAnnType.AppearanceCell.Image = null;
            this.gcAnnType.AppearanceCell.Options.UseTextOptions = true;
            this.gcAnnType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gcAnnType.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcAnnType.AppearanceHeader.GradientMode")));
            this.gcAnnType.AppearanceHeader.Image = null;
            this.gcAnnType.AppearanceHeader.Options.UseTextOptions = true;
            this.gcAnnType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcAnnType, "gcAnnType");
            this.gcAnnType.FieldName = "AnnouncementType";
            this.gcAnnType.Name = "gcAnnType";
            this.gcAnnType.OptionsColumn.AllowEdit = false;
            this.gcAnnType.OptionsColumn.AllowFocus = false;
            this.gcAnnType.OptionsColumn.AllowMove = false;
            this.gcAnnType.OptionsColumn.AllowShowHide = false;
            this.gcAnnType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcAnnType.OptionsFilter.AllowAutoFilter = false;
            this.gcAnnType.OptionsFilter.AllowFilter = false;
            this.gcAnnType.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridColumn4.AppearanceCell.GradientMode")));
            this.gridColumn4.AppearanceCell.Image = null;
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridColumn4.AppearanceHeader.GradientMode")));
            this.gridColumn4.AppearanceHeader.Image = null;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "ExpiryDate2";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.AllowFocus = false;
            this.gridColumn4.OptionsColumn.AllowMove = false;
            this.gridColumn4.OptionsColumn.AllowShowHide = false;
            this.gridColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn4.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn4.OptionsFilter.AllowFilter = false;
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridColumn2.AppearanceHeader.GradientMode")));
            this.gridColumn2.AppearanceHeader.Image = null;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "PublisherCode";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.OptionsColumn.AllowShowHide = false;
            this.gridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn2.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn2.OptionsFilter.AllowFilter = false;
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridColumn1.AppearanceHeader.GradientMode")));
            this.gridColumn1.AppearanceHeader.Image = null;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Publisher";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.AllowShowHide = false;
            this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridColumn3.AppearanceHeader.GradientMode")));
            this.gridColumn3.AppearanceHeader.Image = null;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "ReceiverInd";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowMove = false;
            this.gridColumn3.OptionsColumn.AllowShowHide = false;
            this.gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn3.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn3.OptionsFilter.AllowFilter = false;
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // xiqi
            // 
            this.xiqi.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("xiqi.AppearanceCell.ForeColor")));
            this.xiqi.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("xiqi.AppearanceCell.GradientMode")));
            this.xiqi.AppearanceCell.Image = null;
            this.xiqi.AppearanceCell.Options.UseForeColor = true;
            this.xiqi.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("xiqi.AppearanceHeader.GradientMode")));
            this.xiqi.AppearanceHeader.Image = null;
            this.xiqi.AppearanceHeader.Options.UseTextOptions = true;
            this.xiqi.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.xiqi, "xiqi");
            this.xiqi.ColumnEdit = this.xiangqing;
            this.xiqi.FieldName = "Date2";
            this.xiqi.Name = "xiqi";
            this.xiqi.OptionsFilter.AllowAutoFilter = false;
            this.xiqi.OptionsFilter.AllowFilter = false;
            this.xiqi.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // xiangqing
            // 
            this.xiangqing.AccessibleDescription = null;
            this.xiangqing.AccessibleName = null;
            this.xiangqing.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("xiangqing.Appearance.ForeColor")));
            this.xiangqing.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("xiangqing.Appearance.GradientMode")));
            this.xiangqing.Appearance.Image = null;
            this.xiangqing.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.xiangqing, "xiangqing");
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            serializableAppearanceObject1.Image = null;
            serializableAppearanceObject1.Options.UseBackColor = true;
            serializableAppearanceObject1.Options.UseForeColor = true;
            this.xiangqing.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("xiangqing.Buttons"))), resources.GetString("xiangqing.Buttons1"), ((int)(resources.GetObject("xiangqing.Buttons2"))), ((bool)(resources.GetObject("xiangqing.Buttons3"))), ((bool)(resources.GetObject("xiangqing.Buttons4"))), ((bool)(resources.GetObject("xiangqing.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("xiangqing.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("xiangqing.Buttons7"), null, null, ((bool)(resources.GetObject("xiangqing.Buttons8"))))});
            this.xiangqing.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.xiangqing.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("xiangqing.Mask.AutoComplete")));
            this.xiangqing.Mask.BeepOnError = ((bool)(resources.GetObject("xiangqing.Mask.BeepOnError")));
            this.xiangqing.Mask.EditMask = resources.GetString("xiangqing.Mask.EditMask");
            this.xiangqing.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("xiangqing.Mask.IgnoreMaskBlank")));
            this.xiangqing.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("xiangqing.Mask.MaskType")));
            this.xiangqing.Mask.PlaceHolder = ((char)(resources.GetObject("xiangqing.Mask.PlaceHolder")));
            this.xiangqing.Mask.SaveLiteral = ((bool)(resources.GetObject("xiangqing.Mask.SaveLiteral")));
            this.xiangqing.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("xiangqing.Mask.ShowPlaceHolders")));
            this.xiangqing.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("xiangqing.Mask.UseMaskAsDisplayFormat")));
            this.xiangqing.Name = "xiangqing";
            this.xiangqing.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.xiangqing.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.xiangqing_ButtonClick);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "insert.ico");
            this.imageCollection1.Images.SetKeyName(1, "export.ico");
            // 
            // AnnouncementDetail
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.gridControl1);
            this.Font = null;
            this.Name = "AnnouncementDetail";
            this.Load += new System.EventHandler(this.AnnouncementDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xiangqing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gcpublishtime;
        private DevExpress.XtraGrid.Columns.GridColumn subject;
        private DevExpress.XtraGrid.Columns.GridColumn gcAnnType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn xiqi;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        protected DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit xiangqing;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    }
}
