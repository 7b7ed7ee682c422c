namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputUI));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.btn1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.btn2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbLastest = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tblyMFwd = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel28 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel29 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lbPairA = new DevExpress.XtraEditors.LabelControl();
            this.lbPairC = new DevExpress.XtraEditors.LabelControl();
            this.lbPairM = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel30 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel41 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel42 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel43 = new System.Windows.Forms.TableLayoutPanel();
            this.pointControl15 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl13 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl14 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.tableLayoutPanel44 = new System.Windows.Forms.TableLayoutPanel();
            this.pointControl18 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl17 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl16 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.tableLayoutPanel45 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel36 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel37 = new System.Windows.Forms.TableLayoutPanel();
            this.lbSettlTypeLast = new DevExpress.XtraEditors.LabelControl();
            this.lbValueDateLast = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel38 = new System.Windows.Forms.TableLayoutPanel();
            this.pointControl12 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl7 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl8 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.tableLayoutPanel39 = new System.Windows.Forms.TableLayoutPanel();
            this.pointControl9 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl10 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl11 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.tableLayoutPanel40 = new System.Windows.Forms.TableLayoutPanel();
            this.lbBidAllInLast = new DevExpress.XtraEditors.LabelControl();
            this.lbAskAllInLast = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel31 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel32 = new System.Windows.Forms.TableLayoutPanel();
            this.lbValueDate = new DevExpress.XtraEditors.LabelControl();
            this.lbSettlType = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel33 = new System.Windows.Forms.TableLayoutPanel();
            this.pointControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.tableLayoutPanel34 = new System.Windows.Forms.TableLayoutPanel();
            this.pointControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl6 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl5 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.tableLayoutPanel35 = new System.Windows.Forms.TableLayoutPanel();
            this.lbAskAllIn = new DevExpress.XtraEditors.LabelControl();
            this.lbBidAllIn = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lbSpotDate = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel25 = new System.Windows.Forms.TableLayoutPanel();
            this.priceControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.priceControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.marginControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.tableLayoutPanel26 = new System.Windows.Forms.TableLayoutPanel();
            this.priceControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.marginControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.priceControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.tableLayoutPanel27 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.gvDealSummary = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.radioSell = new System.Windows.Forms.RadioButton();
            this.radioBuy = new System.Windows.Forms.RadioButton();
            this.comboBoxPair = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.lcMsg = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel23 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel24 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tblyMFwd.SuspendLayout();
            this.tableLayoutPanel28.SuspendLayout();
            this.tableLayoutPanel29.SuspendLayout();
            this.tableLayoutPanel30.SuspendLayout();
            this.tableLayoutPanel41.SuspendLayout();
            this.tableLayoutPanel42.SuspendLayout();
            this.tableLayoutPanel43.SuspendLayout();
            this.tableLayoutPanel44.SuspendLayout();
            this.tableLayoutPanel45.SuspendLayout();
            this.tableLayoutPanel36.SuspendLayout();
            this.tableLayoutPanel37.SuspendLayout();
            this.tableLayoutPanel38.SuspendLayout();
            this.tableLayoutPanel39.SuspendLayout();
            this.tableLayoutPanel40.SuspendLayout();
            this.tableLayoutPanel31.SuspendLayout();
            this.tableLayoutPanel32.SuspendLayout();
            this.tableLayoutPanel33.SuspendLayout();
            this.tableLayoutPanel34.SuspendLayout();
            this.tableLayoutPanel35.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.tableLayoutPanel25.SuspendLayout();
            this.tableLayoutPanel26.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDealSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType.Properties)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPair.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGroup.Properties)).BeginInit();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 581;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel9, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.btn1, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.btn2, 3, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // btn1
            // 
            resources.ApplyResources(this.btn1, "btn1");
            this.btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
            this.btn1.Name = "btn1";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            resources.ApplyResources(this.btn2, "btn2");
            this.btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Confirm;
            this.btn2.Name = "btn2";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.panelControl2, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tableLayoutPanel7.SetColumnSpan(this.panelControl2, 5);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.comboBoxEdit2);
            this.panelControl2.Controls.Add(this.toolStrip2);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // comboBoxEdit2
            // 
            resources.ApplyResources(this.comboBoxEdit2, "comboBoxEdit2");
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit2.Properties.Buttons"))))});
            this.comboBoxEdit2.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.comboBoxEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLastest});
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // tsbLastest
            // 
            resources.ApplyResources(this.tsbLastest, "tsbLastest");
            this.tsbLastest.Name = "tsbLastest";
            this.tsbLastest.Click += new System.EventHandler(this.tsbLastest_Click);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel7.SetColumnSpan(this.tableLayoutPanel8, 5);
            this.tableLayoutPanel8.Controls.Add(this.tblyMFwd, 0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // tblyMFwd
            // 
            this.tblyMFwd.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tblyMFwd, "tblyMFwd");
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel28, 0, 1);
            this.tblyMFwd.Name = "tblyMFwd";
            // 
            // tableLayoutPanel28
            // 
            resources.ApplyResources(this.tableLayoutPanel28, "tableLayoutPanel28");
            this.tblyMFwd.SetColumnSpan(this.tableLayoutPanel28, 4);
            this.tableLayoutPanel28.Controls.Add(this.tableLayoutPanel29, 0, 0);
            this.tableLayoutPanel28.Controls.Add(this.tableLayoutPanel30, 0, 1);
            this.tableLayoutPanel28.Name = "tableLayoutPanel28";
            // 
            // tableLayoutPanel29
            // 
            resources.ApplyResources(this.tableLayoutPanel29, "tableLayoutPanel29");
            this.tableLayoutPanel29.Controls.Add(this.labelControl7, 0, 0);
            this.tableLayoutPanel29.Controls.Add(this.lbPairA, 3, 0);
            this.tableLayoutPanel29.Controls.Add(this.lbPairC, 2, 0);
            this.tableLayoutPanel29.Controls.Add(this.lbPairM, 1, 0);
            this.tableLayoutPanel29.Name = "tableLayoutPanel29";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelControl7.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // lbPairA
            // 
            this.lbPairA.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbPairA.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbPairA.Appearance.Font")));
            this.lbPairA.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.lbPairA.Appearance.Options.UseBackColor = true;
            this.lbPairA.Appearance.Options.UseFont = true;
            this.lbPairA.Appearance.Options.UseForeColor = true;
            this.lbPairA.Appearance.Options.UseTextOptions = true;
            this.lbPairA.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairA.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbPairA, "lbPairA");
            this.lbPairA.Name = "lbPairA";
            // 
            // lbPairC
            // 
            this.lbPairC.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbPairC.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbPairC.Appearance.Font")));
            this.lbPairC.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.lbPairC.Appearance.Options.UseBackColor = true;
            this.lbPairC.Appearance.Options.UseFont = true;
            this.lbPairC.Appearance.Options.UseForeColor = true;
            this.lbPairC.Appearance.Options.UseTextOptions = true;
            this.lbPairC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairC.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbPairC, "lbPairC");
            this.lbPairC.Name = "lbPairC";
            // 
            // lbPairM
            // 
            this.lbPairM.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbPairM.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbPairM.Appearance.Font")));
            this.lbPairM.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.lbPairM.Appearance.Options.UseBackColor = true;
            this.lbPairM.Appearance.Options.UseFont = true;
            this.lbPairM.Appearance.Options.UseForeColor = true;
            this.lbPairM.Appearance.Options.UseTextOptions = true;
            this.lbPairM.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairM.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbPairM, "lbPairM");
            this.lbPairM.Name = "lbPairM";
            // 
            // tableLayoutPanel30
            // 
            resources.ApplyResources(this.tableLayoutPanel30, "tableLayoutPanel30");
            this.tableLayoutPanel30.Controls.Add(this.tableLayoutPanel41, 0, 3);
            this.tableLayoutPanel30.Controls.Add(this.tableLayoutPanel36, 0, 2);
            this.tableLayoutPanel30.Controls.Add(this.tableLayoutPanel31, 0, 1);
            this.tableLayoutPanel30.Controls.Add(this.tableLayoutPanel20, 0, 0);
            this.tableLayoutPanel30.Name = "tableLayoutPanel30";
            // 
            // tableLayoutPanel41
            // 
            resources.ApplyResources(this.tableLayoutPanel41, "tableLayoutPanel41");
            this.tableLayoutPanel41.Controls.Add(this.tableLayoutPanel42, 0, 0);
            this.tableLayoutPanel41.Controls.Add(this.tableLayoutPanel43, 1, 0);
            this.tableLayoutPanel41.Controls.Add(this.tableLayoutPanel44, 2, 0);
            this.tableLayoutPanel41.Controls.Add(this.tableLayoutPanel45, 3, 0);
            this.tableLayoutPanel41.Name = "tableLayoutPanel41";
            // 
            // tableLayoutPanel42
            // 
            resources.ApplyResources(this.tableLayoutPanel42, "tableLayoutPanel42");
            this.tableLayoutPanel42.Controls.Add(this.labelControl8, 1, 0);
            this.tableLayoutPanel42.Controls.Add(this.labelControl9, 0, 0);
            this.tableLayoutPanel42.Name = "tableLayoutPanel42";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.labelControl8.Appearance.Options.UseBackColor = true;
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseForeColor = true;
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl8.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.labelControl9.Appearance.Options.UseBackColor = true;
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseForeColor = true;
            this.labelControl9.Appearance.Options.UseTextOptions = true;
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl9.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl9.Name = "labelControl9";
            // 
            // tableLayoutPanel43
            // 
            resources.ApplyResources(this.tableLayoutPanel43, "tableLayoutPanel43");
            this.tableLayoutPanel43.Controls.Add(this.pointControl15, 2, 0);
            this.tableLayoutPanel43.Controls.Add(this.pointControl13, 0, 0);
            this.tableLayoutPanel43.Controls.Add(this.pointControl14, 1, 0);
            this.tableLayoutPanel43.Name = "tableLayoutPanel43";
            // 
            // pointControl15
            // 
            this.pointControl15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl15.Color = "G2";
            resources.ApplyResources(this.pointControl15, "pointControl15");
            this.pointControl15.EditEnable = false;
            this.pointControl15.Editing = false;
            this.pointControl15.IsNear = false;
            this.pointControl15.Name = "pointControl15";
            this.pointControl15.PointValue = null;
            this.pointControl15.Value = "-5.00";
            // 
            // pointControl13
            // 
            this.pointControl13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl13.Color = "G";
            resources.ApplyResources(this.pointControl13, "pointControl13");
            this.pointControl13.EditEnable = false;
            this.pointControl13.Editing = false;
            this.pointControl13.IsNear = false;
            this.pointControl13.Name = "pointControl13";
            this.pointControl13.PointValue = null;
            this.pointControl13.Value = "0";
            // 
            // pointControl14
            // 
            this.pointControl14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl14.Color = "G";
            resources.ApplyResources(this.pointControl14, "pointControl14");
            this.pointControl14.EditEnable = false;
            this.pointControl14.Editing = false;
            this.pointControl14.IsNear = true;
            this.pointControl14.Name = "pointControl14";
            this.pointControl14.PointValue = null;
            this.pointControl14.Value = "13.88";
            // 
            // tableLayoutPanel44
            // 
            resources.ApplyResources(this.tableLayoutPanel44, "tableLayoutPanel44");
            this.tableLayoutPanel44.Controls.Add(this.pointControl18, 2, 0);
            this.tableLayoutPanel44.Controls.Add(this.pointControl17, 1, 0);
            this.tableLayoutPanel44.Controls.Add(this.pointControl16, 0, 0);
            this.tableLayoutPanel44.Name = "tableLayoutPanel44";
            // 
            // pointControl18
            // 
            this.pointControl18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl18.Color = "G2";
            resources.ApplyResources(this.pointControl18, "pointControl18");
            this.pointControl18.EditEnable = false;
            this.pointControl18.Editing = false;
            this.pointControl18.IsNear = true;
            this.pointControl18.Name = "pointControl18";
            this.pointControl18.PointValue = null;
            this.pointControl18.Value = "5.00";
            // 
            // pointControl17
            // 
            this.pointControl17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl17.Color = "G2";
            resources.ApplyResources(this.pointControl17, "pointControl17");
            this.pointControl17.EditEnable = false;
            this.pointControl17.Editing = false;
            this.pointControl17.IsNear = true;
            this.pointControl17.Name = "pointControl17";
            this.pointControl17.PointValue = null;
            this.pointControl17.Value = "13.88";
            // 
            // pointControl16
            // 
            this.pointControl16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl16.Color = "G2";
            resources.ApplyResources(this.pointControl16, "pointControl16");
            this.pointControl16.EditEnable = false;
            this.pointControl16.Editing = false;
            this.pointControl16.IsNear = false;
            this.pointControl16.Name = "pointControl16";
            this.pointControl16.PointValue = null;
            this.pointControl16.Value = "13.71";
            // 
            // tableLayoutPanel45
            // 
            resources.ApplyResources(this.tableLayoutPanel45, "tableLayoutPanel45");
            this.tableLayoutPanel45.Controls.Add(this.labelControl5, 1, 0);
            this.tableLayoutPanel45.Controls.Add(this.labelControl6, 0, 0);
            this.tableLayoutPanel45.Name = "tableLayoutPanel45";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl5.Appearance.Options.UseBackColor = true;
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl6.Appearance.Options.UseBackColor = true;
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl6.Name = "labelControl6";
            // 
            // tableLayoutPanel36
            // 
            resources.ApplyResources(this.tableLayoutPanel36, "tableLayoutPanel36");
            this.tableLayoutPanel36.Controls.Add(this.tableLayoutPanel37, 0, 0);
            this.tableLayoutPanel36.Controls.Add(this.tableLayoutPanel38, 1, 0);
            this.tableLayoutPanel36.Controls.Add(this.tableLayoutPanel39, 2, 0);
            this.tableLayoutPanel36.Controls.Add(this.tableLayoutPanel40, 3, 0);
            this.tableLayoutPanel36.Name = "tableLayoutPanel36";
            // 
            // tableLayoutPanel37
            // 
            resources.ApplyResources(this.tableLayoutPanel37, "tableLayoutPanel37");
            this.tableLayoutPanel37.Controls.Add(this.lbSettlTypeLast, 0, 0);
            this.tableLayoutPanel37.Controls.Add(this.lbValueDateLast, 1, 0);
            this.tableLayoutPanel37.Name = "tableLayoutPanel37";
            // 
            // lbSettlTypeLast
            // 
            this.lbSettlTypeLast.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbSettlTypeLast.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbSettlTypeLast.Appearance.Font")));
            this.lbSettlTypeLast.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.lbSettlTypeLast.Appearance.Options.UseBackColor = true;
            this.lbSettlTypeLast.Appearance.Options.UseFont = true;
            this.lbSettlTypeLast.Appearance.Options.UseForeColor = true;
            this.lbSettlTypeLast.Appearance.Options.UseTextOptions = true;
            this.lbSettlTypeLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSettlTypeLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbSettlTypeLast, "lbSettlTypeLast");
            this.lbSettlTypeLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSettlTypeLast.Name = "lbSettlTypeLast";
            // 
            // lbValueDateLast
            // 
            this.lbValueDateLast.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbValueDateLast.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbValueDateLast.Appearance.Font")));
            this.lbValueDateLast.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.lbValueDateLast.Appearance.Options.UseBackColor = true;
            this.lbValueDateLast.Appearance.Options.UseFont = true;
            this.lbValueDateLast.Appearance.Options.UseForeColor = true;
            this.lbValueDateLast.Appearance.Options.UseTextOptions = true;
            this.lbValueDateLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbValueDateLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbValueDateLast, "lbValueDateLast");
            this.lbValueDateLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbValueDateLast.Name = "lbValueDateLast";
            // 
            // tableLayoutPanel38
            // 
            resources.ApplyResources(this.tableLayoutPanel38, "tableLayoutPanel38");
            this.tableLayoutPanel38.Controls.Add(this.pointControl12, 2, 0);
            this.tableLayoutPanel38.Controls.Add(this.pointControl7, 0, 0);
            this.tableLayoutPanel38.Controls.Add(this.pointControl8, 1, 0);
            this.tableLayoutPanel38.Name = "tableLayoutPanel38";
            // 
            // pointControl12
            // 
            this.pointControl12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl12.Color = "G2";
            resources.ApplyResources(this.pointControl12, "pointControl12");
            this.pointControl12.EditEnable = false;
            this.pointControl12.Editing = false;
            this.pointControl12.IsNear = true;
            this.pointControl12.Name = "pointControl12";
            this.pointControl12.PointValue = null;
            this.pointControl12.Value = "0";
            // 
            // pointControl7
            // 
            this.pointControl7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl7.Color = "G";
            resources.ApplyResources(this.pointControl7, "pointControl7");
            this.pointControl7.EditEnable = false;
            this.pointControl7.Editing = false;
            this.pointControl7.IsNear = false;
            this.pointControl7.Name = "pointControl7";
            this.pointControl7.PointValue = null;
            this.pointControl7.Value = "0";
            // 
            // pointControl8
            // 
            this.pointControl8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl8.Color = "G";
            resources.ApplyResources(this.pointControl8, "pointControl8");
            this.pointControl8.EditEnable = false;
            this.pointControl8.Editing = false;
            this.pointControl8.IsNear = true;
            this.pointControl8.Name = "pointControl8";
            this.pointControl8.PointValue = null;
            this.pointControl8.Value = "0";
            // 
            // tableLayoutPanel39
            // 
            resources.ApplyResources(this.tableLayoutPanel39, "tableLayoutPanel39");
            this.tableLayoutPanel39.Controls.Add(this.pointControl9, 2, 0);
            this.tableLayoutPanel39.Controls.Add(this.pointControl10, 0, 0);
            this.tableLayoutPanel39.Controls.Add(this.pointControl11, 1, 0);
            this.tableLayoutPanel39.Name = "tableLayoutPanel39";
            // 
            // pointControl9
            // 
            this.pointControl9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl9.Color = "G2";
            resources.ApplyResources(this.pointControl9, "pointControl9");
            this.pointControl9.EditEnable = false;
            this.pointControl9.Editing = false;
            this.pointControl9.IsNear = false;
            this.pointControl9.Name = "pointControl9";
            this.pointControl9.PointValue = null;
            this.pointControl9.Value = "0";
            // 
            // pointControl10
            // 
            this.pointControl10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl10.Color = "D";
            resources.ApplyResources(this.pointControl10, "pointControl10");
            this.pointControl10.EditEnable = false;
            this.pointControl10.Editing = false;
            this.pointControl10.IsNear = false;
            this.pointControl10.Name = "pointControl10";
            this.pointControl10.PointValue = null;
            this.pointControl10.Value = "0";
            // 
            // pointControl11
            // 
            this.pointControl11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl11.Color = "G";
            resources.ApplyResources(this.pointControl11, "pointControl11");
            this.pointControl11.EditEnable = false;
            this.pointControl11.Editing = false;
            this.pointControl11.IsNear = true;
            this.pointControl11.Name = "pointControl11";
            this.pointControl11.PointValue = null;
            this.pointControl11.Value = "0";
            // 
            // tableLayoutPanel40
            // 
            resources.ApplyResources(this.tableLayoutPanel40, "tableLayoutPanel40");
            this.tableLayoutPanel40.Controls.Add(this.lbBidAllInLast, 0, 0);
            this.tableLayoutPanel40.Controls.Add(this.lbAskAllInLast, 1, 0);
            this.tableLayoutPanel40.Name = "tableLayoutPanel40";
            // 
            // lbBidAllInLast
            // 
            this.lbBidAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllInLast.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbBidAllInLast.Appearance.Font")));
            this.lbBidAllInLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbBidAllInLast.Appearance.Options.UseBackColor = true;
            this.lbBidAllInLast.Appearance.Options.UseFont = true;
            this.lbBidAllInLast.Appearance.Options.UseForeColor = true;
            this.lbBidAllInLast.Appearance.Options.UseTextOptions = true;
            this.lbBidAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbBidAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            resources.ApplyResources(this.lbBidAllInLast, "lbBidAllInLast");
            this.lbBidAllInLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbBidAllInLast.Name = "lbBidAllInLast";
            // 
            // lbAskAllInLast
            // 
            this.lbAskAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbAskAllInLast.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbAskAllInLast.Appearance.Font")));
            this.lbAskAllInLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbAskAllInLast.Appearance.Options.UseBackColor = true;
            this.lbAskAllInLast.Appearance.Options.UseFont = true;
            this.lbAskAllInLast.Appearance.Options.UseForeColor = true;
            this.lbAskAllInLast.Appearance.Options.UseTextOptions = true;
            this.lbAskAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbAskAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbAskAllInLast, "lbAskAllInLast");
            this.lbAskAllInLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbAskAllInLast.Name = "lbAskAllInLast";
            // 
            // tableLayoutPanel31
            // 
            resources.ApplyResources(this.tableLayoutPanel31, "tableLayoutPanel31");
            this.tableLayoutPanel31.Controls.Add(this.tableLayoutPanel32, 0, 0);
            this.tableLayoutPanel31.Controls.Add(this.tableLayoutPanel33, 1, 0);
            this.tableLayoutPanel31.Controls.Add(this.tableLayoutPanel34, 2, 0);
            this.tableLayoutPanel31.Controls.Add(this.tableLayoutPanel35, 3, 0);
            this.tableLayoutPanel31.Name = "tableLayoutPanel31";
            // 
            // tableLayoutPanel32
            // 
            resources.ApplyResources(this.tableLayoutPanel32, "tableLayoutPanel32");
            this.tableLayoutPanel32.Controls.Add(this.lbValueDate, 1, 0);
            this.tableLayoutPanel32.Controls.Add(this.lbSettlType, 0, 0);
            this.tableLayoutPanel32.Name = "tableLayoutPanel32";
            // 
            // lbValueDate
            // 
            this.lbValueDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbValueDate.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbValueDate.Appearance.Font")));
            this.lbValueDate.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.lbValueDate.Appearance.Options.UseBackColor = true;
            this.lbValueDate.Appearance.Options.UseFont = true;
            this.lbValueDate.Appearance.Options.UseForeColor = true;
            this.lbValueDate.Appearance.Options.UseTextOptions = true;
            this.lbValueDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbValueDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbValueDate, "lbValueDate");
            this.lbValueDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbValueDate.Name = "lbValueDate";
            // 
            // lbSettlType
            // 
            this.lbSettlType.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbSettlType.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbSettlType.Appearance.Font")));
            this.lbSettlType.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.lbSettlType.Appearance.Options.UseBackColor = true;
            this.lbSettlType.Appearance.Options.UseFont = true;
            this.lbSettlType.Appearance.Options.UseForeColor = true;
            this.lbSettlType.Appearance.Options.UseTextOptions = true;
            this.lbSettlType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSettlType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbSettlType, "lbSettlType");
            this.lbSettlType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSettlType.Name = "lbSettlType";
            // 
            // tableLayoutPanel33
            // 
            resources.ApplyResources(this.tableLayoutPanel33, "tableLayoutPanel33");
            this.tableLayoutPanel33.Controls.Add(this.pointControl1, 0, 0);
            this.tableLayoutPanel33.Controls.Add(this.pointControl2, 1, 0);
            this.tableLayoutPanel33.Controls.Add(this.pointControl3, 2, 0);
            this.tableLayoutPanel33.Name = "tableLayoutPanel33";
            // 
            // pointControl1
            // 
            this.pointControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl1.Color = "G";
            resources.ApplyResources(this.pointControl1, "pointControl1");
            this.pointControl1.EditEnable = false;
            this.pointControl1.Editing = false;
            this.pointControl1.IsNear = false;
            this.pointControl1.Name = "pointControl1";
            this.pointControl1.PointValue = null;
            this.pointControl1.Value = "0";
            // 
            // pointControl2
            // 
            this.pointControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl2.Color = "Y";
            resources.ApplyResources(this.pointControl2, "pointControl2");
            this.pointControl2.EditEnable = false;
            this.pointControl2.Editing = false;
            this.pointControl2.IsNear = true;
            this.pointControl2.Name = "pointControl2";
            this.pointControl2.PointValue = null;
            this.pointControl2.Value = "0";
            // 
            // pointControl3
            // 
            this.pointControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl3.Color = "G2";
            resources.ApplyResources(this.pointControl3, "pointControl3");
            this.pointControl3.EditEnable = false;
            this.pointControl3.Editing = false;
            this.pointControl3.IsNear = false;
            this.pointControl3.Name = "pointControl3";
            this.pointControl3.PointValue = null;
            this.pointControl3.Value = "0";
            // 
            // tableLayoutPanel34
            // 
            resources.ApplyResources(this.tableLayoutPanel34, "tableLayoutPanel34");
            this.tableLayoutPanel34.Controls.Add(this.pointControl4, 0, 0);
            this.tableLayoutPanel34.Controls.Add(this.pointControl6, 2, 0);
            this.tableLayoutPanel34.Controls.Add(this.pointControl5, 1, 0);
            this.tableLayoutPanel34.Name = "tableLayoutPanel34";
            // 
            // pointControl4
            // 
            this.pointControl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl4.Color = "G";
            resources.ApplyResources(this.pointControl4, "pointControl4");
            this.pointControl4.EditEnable = false;
            this.pointControl4.Editing = false;
            this.pointControl4.IsNear = false;
            this.pointControl4.Name = "pointControl4";
            this.pointControl4.PointValue = null;
            this.pointControl4.Value = "0";
            // 
            // pointControl6
            // 
            this.pointControl6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl6.Color = "C";
            resources.ApplyResources(this.pointControl6, "pointControl6");
            this.pointControl6.EditEnable = false;
            this.pointControl6.Editing = false;
            this.pointControl6.IsNear = true;
            this.pointControl6.Name = "pointControl6";
            this.pointControl6.PointValue = null;
            this.pointControl6.Value = "0";
            // 
            // pointControl5
            // 
            this.pointControl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl5.Color = "D";
            resources.ApplyResources(this.pointControl5, "pointControl5");
            this.pointControl5.EditEnable = false;
            this.pointControl5.Editing = false;
            this.pointControl5.IsNear = true;
            this.pointControl5.Name = "pointControl5";
            this.pointControl5.PointValue = null;
            this.pointControl5.Value = "0";
            // 
            // tableLayoutPanel35
            // 
            resources.ApplyResources(this.tableLayoutPanel35, "tableLayoutPanel35");
            this.tableLayoutPanel35.Controls.Add(this.lbAskAllIn, 1, 0);
            this.tableLayoutPanel35.Controls.Add(this.lbBidAllIn, 0, 0);
            this.tableLayoutPanel35.Name = "tableLayoutPanel35";
            // 
            // lbAskAllIn
            // 
            this.lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.lbAskAllIn.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbAskAllIn.Appearance.Font")));
            this.lbAskAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbAskAllIn.Appearance.Options.UseBackColor = true;
            this.lbAskAllIn.Appearance.Options.UseFont = true;
            this.lbAskAllIn.Appearance.Options.UseForeColor = true;
            this.lbAskAllIn.Appearance.Options.UseTextOptions = true;
            this.lbAskAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbAskAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            resources.ApplyResources(this.lbAskAllIn, "lbAskAllIn");
            this.lbAskAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbAskAllIn.Name = "lbAskAllIn";
            // 
            // lbBidAllIn
            // 
            this.lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllIn.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbBidAllIn.Appearance.Font")));
            this.lbBidAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbBidAllIn.Appearance.Options.UseBackColor = true;
            this.lbBidAllIn.Appearance.Options.UseFont = true;
            this.lbBidAllIn.Appearance.Options.UseForeColor = true;
            this.lbBidAllIn.Appearance.Options.UseTextOptions = true;
            this.lbBidAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbBidAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbBidAllIn, "lbBidAllIn");
            this.lbBidAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbBidAllIn.Name = "lbBidAllIn";
            // 
            // tableLayoutPanel20
            // 
            resources.ApplyResources(this.tableLayoutPanel20, "tableLayoutPanel20");
            this.tableLayoutPanel20.Controls.Add(this.tableLayoutPanel21, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.tableLayoutPanel25, 1, 0);
            this.tableLayoutPanel20.Controls.Add(this.tableLayoutPanel26, 2, 0);
            this.tableLayoutPanel20.Controls.Add(this.tableLayoutPanel27, 3, 0);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            // 
            // tableLayoutPanel21
            // 
            resources.ApplyResources(this.tableLayoutPanel21, "tableLayoutPanel21");
            this.tableLayoutPanel21.Controls.Add(this.labelControl10, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.lbSpotDate, 1, 0);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelControl10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl10.Appearance.Font")));
            this.labelControl10.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.labelControl10.Appearance.Options.UseBackColor = true;
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Appearance.Options.UseForeColor = true;
            this.labelControl10.Appearance.Options.UseTextOptions = true;
            this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl10.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl10.Name = "labelControl10";
            // 
            // lbSpotDate
            // 
            this.lbSpotDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbSpotDate.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbSpotDate.Appearance.Font")));
            this.lbSpotDate.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.lbSpotDate.Appearance.Options.UseBackColor = true;
            this.lbSpotDate.Appearance.Options.UseFont = true;
            this.lbSpotDate.Appearance.Options.UseForeColor = true;
            this.lbSpotDate.Appearance.Options.UseTextOptions = true;
            this.lbSpotDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSpotDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbSpotDate, "lbSpotDate");
            this.lbSpotDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSpotDate.Name = "lbSpotDate";
            // 
            // tableLayoutPanel25
            // 
            resources.ApplyResources(this.tableLayoutPanel25, "tableLayoutPanel25");
            this.tableLayoutPanel25.Controls.Add(this.priceControl1, 0, 0);
            this.tableLayoutPanel25.Controls.Add(this.priceControl2, 1, 0);
            this.tableLayoutPanel25.Controls.Add(this.marginControl1, 2, 0);
            this.tableLayoutPanel25.Name = "tableLayoutPanel25";
            // 
            // priceControl1
            // 
            this.priceControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl1.Color = "G";
            resources.ApplyResources(this.priceControl1, "priceControl1");
            this.priceControl1.Dps = 0;
            this.priceControl1.EditEnable = false;
            this.priceControl1.Editing1 = false;
            this.priceControl1.Editing2 = false;
            this.priceControl1.IsNear = false;
            this.priceControl1.Name = "priceControl1";
            this.priceControl1.Price = null;
            this.priceControl1.PriceMask = null;
            this.priceControl1.Value1 = "0";
            this.priceControl1.Value2 = "0";
            // 
            // priceControl2
            // 
            this.priceControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl2.Color = "Y";
            resources.ApplyResources(this.priceControl2, "priceControl2");
            this.priceControl2.Dps = 0;
            this.priceControl2.EditEnable = false;
            this.priceControl2.Editing1 = false;
            this.priceControl2.Editing2 = false;
            this.priceControl2.IsNear = true;
            this.priceControl2.Name = "priceControl2";
            this.priceControl2.Price = null;
            this.priceControl2.PriceMask = null;
            this.priceControl2.Value1 = "0";
            this.priceControl2.Value2 = "0";
            // 
            // marginControl1
            // 
            this.marginControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl1.Color = "G";
            resources.ApplyResources(this.marginControl1, "marginControl1");
            this.marginControl1.EditEnable = false;
            this.marginControl1.Editing = false;
            this.marginControl1.IsNear = false;
            this.marginControl1.MarginValue = null;
            this.marginControl1.Name = "marginControl1";
            this.marginControl1.Value = "0";
            // 
            // tableLayoutPanel26
            // 
            resources.ApplyResources(this.tableLayoutPanel26, "tableLayoutPanel26");
            this.tableLayoutPanel26.Controls.Add(this.priceControl3, 0, 0);
            this.tableLayoutPanel26.Controls.Add(this.marginControl2, 2, 0);
            this.tableLayoutPanel26.Controls.Add(this.priceControl4, 1, 0);
            this.tableLayoutPanel26.Name = "tableLayoutPanel26";
            // 
            // priceControl3
            // 
            this.priceControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl3.Color = "G";
            resources.ApplyResources(this.priceControl3, "priceControl3");
            this.priceControl3.Dps = 0;
            this.priceControl3.EditEnable = false;
            this.priceControl3.Editing1 = false;
            this.priceControl3.Editing2 = false;
            this.priceControl3.IsNear = false;
            this.priceControl3.Name = "priceControl3";
            this.priceControl3.Price = null;
            this.priceControl3.PriceMask = null;
            this.priceControl3.Value1 = "0";
            this.priceControl3.Value2 = "0";
            // 
            // marginControl2
            // 
            this.marginControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl2.Color = "C";
            resources.ApplyResources(this.marginControl2, "marginControl2");
            this.marginControl2.EditEnable = false;
            this.marginControl2.Editing = false;
            this.marginControl2.IsNear = true;
            this.marginControl2.MarginValue = null;
            this.marginControl2.Name = "marginControl2";
            this.marginControl2.Value = "0";
            // 
            // priceControl4
            // 
            this.priceControl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl4.Color = "D";
            resources.ApplyResources(this.priceControl4, "priceControl4");
            this.priceControl4.Dps = 0;
            this.priceControl4.EditEnable = false;
            this.priceControl4.Editing1 = false;
            this.priceControl4.Editing2 = false;
            this.priceControl4.IsNear = true;
            this.priceControl4.Name = "priceControl4";
            this.priceControl4.Price = null;
            this.priceControl4.PriceMask = null;
            this.priceControl4.Value1 = "0";
            this.priceControl4.Value2 = "0";
            // 
            // tableLayoutPanel27
            // 
            resources.ApplyResources(this.tableLayoutPanel27, "tableLayoutPanel27");
            this.tableLayoutPanel27.Name = "tableLayoutPanel27";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.gvDealSummary, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.panelControl4, 0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // gvDealSummary
            // 
            resources.ApplyResources(this.gvDealSummary, "gvDealSummary");
            this.gvDealSummary.MainView = this.gridView1;
            this.gvDealSummary.Name = "gvDealSummary";
            this.gvDealSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView1.GridControl = this.gvDealSummary;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "key";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "value";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            // 
            // panelControl4
            // 
            this.panelControl4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl4.Appearance.Options.UseBackColor = true;
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.toolStrip3);
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            // 
            // toolStrip3
            // 
            this.toolStrip3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolStrip3, "toolStrip3");
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.tsbPrint});
            this.toolStrip3.Name = "toolStrip3";
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // tsbPrint
            // 
            this.tsbPrint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsbPrint, "tsbPrint");
            this.tsbPrint.Name = "tsbPrint";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel10, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel11, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelControl11, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxType, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl4, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 5, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxPair, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl13, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxGroup, 5, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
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
            // comboBoxType
            // 
            resources.ApplyResources(this.comboBoxType, "comboBoxType");
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxType.Properties.AutoHeight")));
            this.comboBoxType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxType.Properties.Buttons"))))});
            this.comboBoxType.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.comboBoxType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.radioSell, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.radioBuy, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // radioSell
            // 
            resources.ApplyResources(this.radioSell, "radioSell");
            this.radioSell.Name = "radioSell";
            this.radioSell.UseVisualStyleBackColor = true;
            this.radioSell.CheckedChanged += new System.EventHandler(this.radioBuy_CheckedChanged);
            // 
            // radioBuy
            // 
            resources.ApplyResources(this.radioBuy, "radioBuy");
            this.radioBuy.Checked = true;
            this.radioBuy.Name = "radioBuy";
            this.radioBuy.TabStop = true;
            this.radioBuy.UseVisualStyleBackColor = true;
            this.radioBuy.CheckedChanged += new System.EventHandler(this.radioBuy_CheckedChanged);
            // 
            // comboBoxPair
            // 
            resources.ApplyResources(this.comboBoxPair, "comboBoxPair");
            this.comboBoxPair.Name = "comboBoxPair";
            this.comboBoxPair.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxPair.Properties.AutoHeight")));
            this.comboBoxPair.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxPair.Properties.Buttons"))))});
            this.comboBoxPair.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.comboBoxPair.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxPair.SelectedIndexChanged += new System.EventHandler(this.comboBoxPair_SelectedIndexChanged);
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // comboBoxGroup
            // 
            resources.ApplyResources(this.comboBoxGroup, "comboBoxGroup");
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxGroup.Properties.AutoHeight")));
            this.comboBoxGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxGroup.Properties.Buttons"))))});
            this.comboBoxGroup.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.comboBoxGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroup_SelectedIndexChanged);
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.splitContainerControl1, 0, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.lcMsg, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.labelControl12, 0, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // lcMsg
            // 
            this.lcMsg.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcMsg.Appearance.Font")));
            this.lcMsg.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(71)))), ((int)(((byte)(89)))));
            this.lcMsg.Appearance.Options.UseFont = true;
            this.lcMsg.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lcMsg, "lcMsg");
            this.lcMsg.Name = "lcMsg";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // tableLayoutPanel22
            // 
            resources.ApplyResources(this.tableLayoutPanel22, "tableLayoutPanel22");
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            // 
            // tableLayoutPanel23
            // 
            resources.ApplyResources(this.tableLayoutPanel23, "tableLayoutPanel23");
            this.tableLayoutPanel23.Name = "tableLayoutPanel23";
            // 
            // tableLayoutPanel24
            // 
            resources.ApplyResources(this.tableLayoutPanel24, "tableLayoutPanel24");
            this.tableLayoutPanel24.Name = "tableLayoutPanel24";
            // 
            // InputUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.IconOptions.ShowIcon = false;
            this.Name = "InputUI";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tblyMFwd.ResumeLayout(false);
            this.tableLayoutPanel28.ResumeLayout(false);
            this.tableLayoutPanel29.ResumeLayout(false);
            this.tableLayoutPanel29.PerformLayout();
            this.tableLayoutPanel30.ResumeLayout(false);
            this.tableLayoutPanel41.ResumeLayout(false);
            this.tableLayoutPanel42.ResumeLayout(false);
            this.tableLayoutPanel42.PerformLayout();
            this.tableLayoutPanel43.ResumeLayout(false);
            this.tableLayoutPanel44.ResumeLayout(false);
            this.tableLayoutPanel45.ResumeLayout(false);
            this.tableLayoutPanel45.PerformLayout();
            this.tableLayoutPanel36.ResumeLayout(false);
            this.tableLayoutPanel37.ResumeLayout(false);
            this.tableLayoutPanel37.PerformLayout();
            this.tableLayoutPanel38.ResumeLayout(false);
            this.tableLayoutPanel39.ResumeLayout(false);
            this.tableLayoutPanel40.ResumeLayout(false);
            this.tableLayoutPanel40.PerformLayout();
            this.tableLayoutPanel31.ResumeLayout(false);
            this.tableLayoutPanel32.ResumeLayout(false);
            this.tableLayoutPanel32.PerformLayout();
            this.tableLayoutPanel33.ResumeLayout(false);
            this.tableLayoutPanel34.ResumeLayout(false);
            this.tableLayoutPanel35.ResumeLayout(false);
            this.tableLayoutPanel35.PerformLayout();
            this.tableLayoutPanel20.ResumeLayout(false);
            this.tableLayoutPanel21.ResumeLayout(false);
            this.tableLayoutPanel21.PerformLayout();
            this.tableLayoutPanel25.ResumeLayout(false);
            this.tableLayoutPanel26.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvDealSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType.Properties)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPair.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGroup.Properties)).EndInit();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
