namespace Brivalin.YG.Plugin.DataManager.AnnouncementManager
{
    partial class AnnouncementManagerGUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnnouncementManagerGUI));
            this.tblyDetail = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dtSearchDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.jigouu = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tblyTop = new System.Windows.Forms.TableLayoutPanel();
            this.pageControl1 = new Brivalin.UI.PageControl.PageControl();
            this.dtSearchDate2 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btn_New = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Export = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comSubject = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btFirst = new DevExpress.XtraEditors.SimpleButton();
            this.btEnd = new DevExpress.XtraEditors.SimpleButton();
            this.tblyDetail.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtSearchDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSearchDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jigouu.Properties)).BeginInit();
            this.tblyTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtSearchDate2.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSearchDate2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comSubject.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblyDetail
            // 
            resources.ApplyResources(this.tblyDetail, "tblyDetail");
            this.tblyDetail.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tblyDetail.Name = "tblyDetail";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.dtSearchDate, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.jigouu, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.tblyTop, 11, 0);
            this.tableLayoutPanel2.Controls.Add(this.dtSearchDate2, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btSearch, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_New, 9, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_Export, 10, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.comSubject, 7, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // dtSearchDate
            // 
            resources.ApplyResources(this.dtSearchDate, "dtSearchDate");
            this.dtSearchDate.EditValue = null;
            this.dtSearchDate.Name = "dtSearchDate";
            this.dtSearchDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtSearchDate.Properties.Buttons"))))});
            this.dtSearchDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dtSearchDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtSearchDate.EditValueChanged += new System.EventHandler(this.dtSearchDate_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // jigouu
            // 
            resources.ApplyResources(this.jigouu, "jigouu");
            this.jigouu.Name = "jigouu";
            this.jigouu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("jigouu.Properties.Buttons"))))});
            this.jigouu.EditValueChanged += new System.EventHandler(this.jigouu_EditValueChanged);
            // 
            // tblyTop
            // 
            resources.ApplyResources(this.tblyTop, "tblyTop");
            this.tblyTop.Controls.Add(this.pageControl1, 0, 0);
            this.tblyTop.Name = "tblyTop";
            // 
            // pageControl1
            // 
            this.pageControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageControl1.Appearance.BackColor")));
            this.pageControl1.Appearance.Options.UseBackColor = true;
            this.pageControl1.BasePlugin = null;
            resources.ApplyResources(this.pageControl1, "pageControl1");
            this.pageControl1.LinkStatus = Brivalin.Plugin.LinkStatus.NONE;
            this.pageControl1.MenuVisible = true;
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.Parameter = null;
            this.pageControl1.TitleVisible = false;
            this.pageControl1.ToolbarVisible = false;
            // 
            // dtSearchDate2
            // 
            resources.ApplyResources(this.dtSearchDate2, "dtSearchDate2");
            this.dtSearchDate2.EditValue = null;
            this.dtSearchDate2.Name = "dtSearchDate2";
            this.dtSearchDate2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtSearchDate2.Properties.Buttons"))))});
            this.dtSearchDate2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dtSearchDate2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtSearchDate2.EditValueChanged += new System.EventHandler(this.dtSearchDate2_EditValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // btSearch
            // 
            resources.ApplyResources(this.btSearch, "btSearch");
            this.btSearch.Image = ((System.Drawing.Image)(resources.GetObject("btSearch.Image")));
            this.btSearch.Name = "btSearch";
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btn_New
            // 
            resources.ApplyResources(this.btn_New, "btn_New");
            this.btn_New.Image = global::Brivalin.YG.Plugin.DataManager.Properties.Resources._00162;
            this.btn_New.Name = "btn_New";
            // 
            // btn_Export
            // 
            resources.ApplyResources(this.btn_Export, "btn_Export");
            this.btn_Export.Image = global::Brivalin.YG.Plugin.DataManager.Properties.Resources._00268;
            this.btn_Export.Name = "btn_Export";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.Name = "labelControl4";
            // 
            // comSubject
            // 
            resources.ApplyResources(this.comSubject, "comSubject");
            this.comSubject.Name = "comSubject";
            this.comSubject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comSubject.Properties.Buttons"))))});
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btFirst, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btFirst
            // 
            resources.ApplyResources(this.btFirst, "btFirst");
            this.btFirst.Image = ((System.Drawing.Image)(resources.GetObject("btFirst.Image")));
            this.btFirst.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btFirst.Name = "btFirst";
            // 
            // btEnd
            // 
            resources.ApplyResources(this.btEnd, "btEnd");
            this.btEnd.Image = ((System.Drawing.Image)(resources.GetObject("btEnd.Image")));
            this.btEnd.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btEnd.Name = "btEnd";
            // 
            // AnnouncementManagerGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyDetail);
            this.Name = "AnnouncementManagerGUI";
            this.Load += new System.EventHandler(this.AnnouncementManagerGUI_Load);
            this.Controls.SetChildIndex(this.tblyDetail, 0);
            this.tblyDetail.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtSearchDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSearchDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jigouu.Properties)).EndInit();
            this.tblyTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtSearchDate2.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSearchDate2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comSubject.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tblyDetail;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btFirst;
        private DevExpress.XtraEditors.SimpleButton btEnd;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit jigouu;
        private DevExpress.XtraEditors.DateEdit dtSearchDate;
        private DevExpress.XtraEditors.DateEdit dtSearchDate2;
        private DevExpress.XtraEditors.SimpleButton btSearch;
        private DevExpress.XtraEditors.SimpleButton btn_New;
        private DevExpress.XtraEditors.SimpleButton btn_Export;
        private System.Windows.Forms.TableLayoutPanel tblyTop;
        private Brivalin.UI.PageControl.PageControl pageControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit comSubject;
    }
}
