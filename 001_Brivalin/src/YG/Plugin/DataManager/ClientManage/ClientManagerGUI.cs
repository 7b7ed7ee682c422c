/*
 * Builds the designer layout: an outer two-row table holds the top bar, with its label, ID box,
 * search button and pager, and the detail area below it. Sizes and texts are pulled from the
 * form's resources, and Dispose releases the designer's component container.
 */
namespace Brivalin.YG.Plugin.DataManager.ClientManage
{
    partial class ClientManagerGUI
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientManagerGUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tblyTop = new System.Windows.Forms.TableLayoutPanel();
            this.txId = new DevExpress.XtraEditors.TextEdit();
            this.pageControl1 = new Brivalin.UI.PageControl.PageControl();
            this.btSearch = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbId = new DevExpress.XtraEditors.LabelControl();
            this.tblyDetail = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tblyTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txId.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tblyTop, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tblyDetail, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tblyTop
            // 
            resources.ApplyResources(this.tblyTop, "tblyTop");
            this.tblyTop.Controls.Add(this.txId, 3, 0);
            this.tblyTop.Controls.Add(this.pageControl1, 6, 0);
            this.tblyTop.Controls.Add(this.btSearch, 4, 0);
            this.tblyTop.Controls.Add(this.labelControl1, 0, 0);
            this.tblyTop.Controls.Add(this.lbId, 2, 0);
            this.tblyTop.Name = "tblyTop";
            // 
            // txId
            // 
            resources.ApplyResources(this.txId, "txId");
            this.txId.Name = "txId";
            this.txId.Properties.AutoHeight = ((bool)(resources.GetObject("txId.Properties.AutoHeight")));
            this.txId.Properties.Mask.EditMask = null;
            this.txId.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txId.Properties.Mask.IgnoreMaskBlank")));
            this.txId.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txId.Properties.Mask.SaveLiteral")));
            this.txId.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txId.Properties.Mask.ShowPlaceHolders")));
            this.txId.Properties.NullValuePrompt = null;
            // 
            // pageControl1
            // 
            this.pageControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageControl1.Appearance.BackColor")));
            this.pageControl1.Appearance.Options.UseBackColor = true;
            this.pageControl1.BasePlugin = null;
            resources.ApplyResources(this.pageControl1, "pageControl1");
            this.pageControl1.LinkStatus = Brivalin.Plugin.LinkStatus.not;
            this.pageControl1.MenuVisible = true;
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.Parameter = null;
            this.pageControl1.TitleVisible = false;
            this.pageControl1.ToolbarVisible = false;
            // 
            // btSearch
            // 
            resources.ApplyResources(this.btSearch, "btSearch");
            this.btSearch.Image = ((System.Drawing.Image)(resources.GetObject("btSearch.Image")));
            this.btSearch.Name = "btSearch";
            this.btSearch.Click += btSearch_Click;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lbId
            // 
            resources.ApplyResources(this.lbId, "lbId");
            this.lbId.Name = "lbId";
            // 
            // tblyDetail
            // 
            resources.ApplyResources(this.tblyDetail, "tblyDetail");
            this.tblyDetail.Name = "tblyDetail";
            // 
            // ClientManagerGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ClientManagerGUI";
            this.Load += new System.EventHandler(this.ClientManagerGUI_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tblyTop.ResumeLayout(false);
            this.tblyTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txId.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tblyTop;
        private DevExpress.XtraEditors.LabelControl lbId;
        /// <summary>
        /// Left empty here; the Load handler adds the ClientDetail control into it.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblyDetail;
        /// <summary>
        /// Its trimmed text becomes the detail query's DId on each search.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txId;
        private Brivalin.UI.PageControl.PageControl pageControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btSearch;
    }
}
