namespace Brivalin.DalreTor.Plugin.Trading.FXOptionRate
{
    partial class OptionRateUI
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbStrategy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.teAmount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.ckPips = new DevExpress.XtraEditors.CheckEdit();
            this.ckAmount = new DevExpress.XtraEditors.CheckEdit();
            this.cbPair = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.llPut = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.llCall = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.llMidSpot = new DevExpress.XtraEditors.LabelControl();
            this.btnResetATM = new DevExpress.XtraEditors.SimpleButton();
            this.panel3 = new DevExpress.XtraEditors.PanelControl();
            this.panel5 = new DevExpress.XtraEditors.PanelControl();
            this.panel4 = new DevExpress.XtraEditors.PanelControl();
            this.panel6 = new DevExpress.XtraEditors.PanelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbStrategy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckPips.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPair.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel6)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.xtraScrollableControl1, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.xtraScrollableControl2, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(803, 390);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 10;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 6);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.51376F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.51376F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.51376F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.45872F));
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbStrategy, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.teAmount, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.ckPips, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.ckAmount, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbPair, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(802, 37);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.Location = new System.Drawing.Point(32, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(23, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Pair:";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl2.Location = new System.Drawing.Point(139, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(51, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Strategy:";
            // 
            // cbStrategy
            // 
            this.cbStrategy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbStrategy.EditValue = "Vanilla";
            this.cbStrategy.Location = new System.Drawing.Point(196, 8);
            this.cbStrategy.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.cbStrategy.Name = "cbStrategy";
            this.cbStrategy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbStrategy.Properties.Items.AddRange(new object[] {
            "Vanilla",
            "Combined"});
            this.cbStrategy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbStrategy.Size = new System.Drawing.Size(49, 20);
            this.cbStrategy.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl3.Location = new System.Drawing.Point(277, 11);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Amount:";
            // 
            // teAmount
            // 
            this.teAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teAmount.EditValue = "1000000";
            this.teAmount.Location = new System.Drawing.Point(331, 8);
            this.teAmount.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.teAmount.Name = "teAmount";
            this.teAmount.Properties.Mask.EditMask = "[0-9]*";
            this.teAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teAmount.Size = new System.Drawing.Size(49, 20);
            this.teAmount.TabIndex = 5;
            this.teAmount.EditValueChanged += new System.EventHandler(this.teAmount_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl4.Location = new System.Drawing.Point(420, 11);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(35, 14);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Show:";
            // 
            // ckPips
            // 
            this.ckPips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckPips.EditValue = true;
            this.ckPips.Location = new System.Drawing.Point(461, 8);
            this.ckPips.Name = "ckPips";
            this.ckPips.Properties.Caption = "Pips";
            this.ckPips.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio03) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio04) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio05) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio06) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio07) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio08)));
            this.ckPips.Properties.RadioGroupIndex = 0;
            this.ckPips.Size = new System.Drawing.Size(51, 20);
            this.ckPips.TabIndex = 7;
            this.ckPips.CheckedChanged += new System.EventHandler(this.ckPips_CheckedChanged);
            // 
            // ckAmount
            // 
            this.ckAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckAmount.Location = new System.Drawing.Point(519, 8);
            this.ckAmount.Name = "ckAmount";
            this.ckAmount.Properties.Caption = "Amount";
            this.ckAmount.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio03) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio04) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio05) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio06) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio07) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio08)));
            this.ckAmount.Properties.RadioGroupIndex = 0;
            this.ckAmount.Size = new System.Drawing.Size(94, 20);
            this.ckAmount.TabIndex = 8;
            this.ckAmount.TabStop = false;
            this.ckAmount.CheckedChanged += new System.EventHandler(this.ckAmount_CheckedChanged);
            // 
            // cbPair
            // 
            this.cbPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPair.Location = new System.Drawing.Point(61, 7);
            this.cbPair.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.cbPair.Name = "cbPair";
            this.cbPair.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPair.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbPair.Size = new System.Drawing.Size(49, 20);
            this.cbPair.TabIndex = 9;
            this.cbPair.SelectedValueChanged += new System.EventHandler(this.cbPair_SelectedValueChanged);
            this.cbPair.EditValueChanged += new System.EventHandler(this.cbPair_EditValueChanged);
            this.cbPair.Popup += new System.EventHandler(this.cbPair_Popup);
            this.cbPair.MouseEnter += new System.EventHandler(this.cbPair_MouseEnter);
            this.cbPair.MouseLeave += new System.EventHandler(this.cbPair_MouseLeave);
            this.cbPair.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cbPair_MouseMove);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Controls.Add(this.llPut, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 38);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(300, 39);
            this.tableLayoutPanel4.TabIndex = 11;
            // 
            // llPut
            // 
            this.llPut.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.llPut.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.llPut.Appearance.Options.UseFont = true;
            this.llPut.Location = new System.Drawing.Point(96, 8);
            this.llPut.Name = "llPut";
            this.llPut.Size = new System.Drawing.Size(108, 23);
            this.llPut.TabIndex = 0;
            this.llPut.Text = "labelControl6";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Controls.Add(this.llCall, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(502, 38);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(300, 39);
            this.tableLayoutPanel5.TabIndex = 12;
            // 
            // llCall
            // 
            this.llCall.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.llCall.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.llCall.Appearance.Options.UseFont = true;
            this.llCall.Location = new System.Drawing.Point(96, 8);
            this.llCall.Name = "llCall";
            this.llCall.Size = new System.Drawing.Size(108, 23);
            this.llCall.TabIndex = 0;
            this.llCall.Text = "labelControl7";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel3, 4);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.Controls.Add(this.labelControl5, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.llMidSpot, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnResetATM, 1, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(301, 37);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(200, 92);
            this.tableLayoutPanel3.TabIndex = 5;
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.tableLayoutPanel3.SetColumnSpan(this.labelControl5, 2);
            this.labelControl5.Location = new System.Drawing.Point(16, 11);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(81, 23);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Mid Spot:";
            // 
            // llMidSpot
            // 
            this.llMidSpot.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.llMidSpot.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.llMidSpot.Appearance.Options.UseFont = true;
            this.llMidSpot.Location = new System.Drawing.Point(103, 11);
            this.llMidSpot.Name = "llMidSpot";
            this.llMidSpot.Size = new System.Drawing.Size(108, 23);
            this.llMidSpot.TabIndex = 1;
            this.llMidSpot.Text = "labelControl6";
            // 
            // btnResetATM
            // 
            this.btnResetATM.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel3.SetColumnSpan(this.btnResetATM, 2);
            this.btnResetATM.Location = new System.Drawing.Point(62, 57);
            this.btnResetATM.Name = "btnResetATM";
            this.btnResetATM.Size = new System.Drawing.Size(75, 23);
            this.btnResetATM.TabIndex = 2;
            this.btnResetATM.Text = "Reset ATM";
            this.btnResetATM.Click += new System.EventHandler(this.btnResetATM_Click);
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 77);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(301, 52);
            this.panel3.TabIndex = 13;
            // 
            // panel5
            // 
            this.panel5.AutoSize = true;
            this.panel5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(318, 129);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(83, 261);
            this.panel5.TabIndex = 14;
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(501, 77);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(301, 52);
            this.panel4.TabIndex = 15;
            // 
            // panel6
            // 
            this.panel6.AutoSize = true;
            this.panel6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(401, 129);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(83, 261);
            this.panel6.TabIndex = 16;
            // 
            // xtraScrollableControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.xtraScrollableControl1, 2);
            this.xtraScrollableControl1.Controls.Add(this.panel2);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(484, 129);
            this.xtraScrollableControl1.Margin = new System.Windows.Forms.Padding(0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(318, 261);
            this.xtraScrollableControl1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel2.Size = new System.Drawing.Size(318, 261);
            this.panel2.TabIndex = 0;
            this.panel2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel2_Scroll);
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // xtraScrollableControl2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.xtraScrollableControl2, 2);
            this.xtraScrollableControl2.Controls.Add(this.panel1);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 129);
            this.xtraScrollableControl2.Margin = new System.Windows.Forms.Padding(0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(318, 261);
            this.xtraScrollableControl2.TabIndex = 17;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(318, 261);
            this.panel1.TabIndex = 3;
            this.panel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel1_Scroll);
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // OptionRateUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OptionRateUI";
            this.Size = new System.Drawing.Size(803, 414);
            this.Load += new System.EventHandler(this.OptionRateUI_Load);
            this.Resize += new System.EventHandler(this.OptionRateUI_Resize);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbStrategy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckPips.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPair.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel6)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cbStrategy;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit teAmount;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit ckPips;
        private DevExpress.XtraEditors.CheckEdit ckAmount;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl llMidSpot;
        private DevExpress.XtraEditors.ComboBoxEdit cbPair;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.LabelControl llPut;
        private DevExpress.XtraEditors.LabelControl llCall;
        private DevExpress.XtraEditors.PanelControl panel3;
        private DevExpress.XtraEditors.PanelControl panel5;
        private DevExpress.XtraEditors.PanelControl panel4;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.PanelControl panel6;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraEditors.SimpleButton btnResetATM;
        private System.Windows.Forms.Timer timer1;
    }
}
