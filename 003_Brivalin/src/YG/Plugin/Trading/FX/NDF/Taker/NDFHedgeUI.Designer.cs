namespace Brivalin.YG.Plugin.Trading.FX.NDF.Taker
{
    partial class NDFHedgeUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblyFwd = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.btn1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.inputAmount1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.lbPair1 = new DevExpress.XtraEditors.LabelControl();
            this.lbPair2 = new DevExpress.XtraEditors.LabelControl();
            this.inputAmount2 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.InputDate = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.cobBoxType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.picBoxDate = new DevExpress.XtraEditors.PictureEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.txAllin = new DevExpress.XtraEditors.TextEdit();
            this.txspotRate = new DevExpress.XtraEditors.TextEdit();
            this.txFwds = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lbType = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.btn2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.inputBox1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tblyFwd.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobBoxType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDate.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txAllin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txspotRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txFwds.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tblyFwd
            // 
            this.tblyFwd.ColumnCount = 2;
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblyFwd.Controls.Add(this.tableLayoutPanel6, 1, 5);
            this.tblyFwd.Controls.Add(this.groupBox2, 1, 2);
            this.tblyFwd.Controls.Add(this.groupBox1, 0, 2);
            this.tblyFwd.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tblyFwd.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tblyFwd.Controls.Add(this.tableLayoutPanel5, 0, 5);
            this.tblyFwd.Controls.Add(this.tableLayoutPanel7, 0, 3);
            this.tblyFwd.Controls.Add(this.labelControl8, 0, 4);
            this.tblyFwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyFwd.Location = new System.Drawing.Point(0, 31);
            this.tblyFwd.Margin = new System.Windows.Forms.Padding(0);
            this.tblyFwd.Name = "tblyFwd";
            this.tblyFwd.RowCount = 7;
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyFwd.Size = new System.Drawing.Size(563, 345);
            this.tblyFwd.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel6.Controls.Add(this.btn1, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(281, 281);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(282, 60);
            this.tableLayoutPanel6.TabIndex = 8;
            // 
            // btn1
            // 
            this.btn1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(122)))), ((int)(((byte)(172)))));
            this.btn1.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.btn1.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn1.Appearance.Options.UseBackColor = true;
            this.btn1.Appearance.Options.UseFont = true;
            this.btn1.Appearance.Options.UseForeColor = true;
            this.btn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn1.Location = new System.Drawing.Point(33, 3);
            this.btn1.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(196, 54);
            this.btn1.TabIndex = 1;
            this.btn1.Text = "Submit";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Location = new System.Drawing.Point(284, 129);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.groupBox2.Size = new System.Drawing.Size(276, 84);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "取消时间和金额";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.5F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.5F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.5F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.5F));
            this.tableLayoutPanel3.Controls.Add(this.inputAmount1, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbPair1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbPair2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.inputAmount2, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.InputDate, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cobBoxType, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.picBoxDate, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.simpleButton1, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.simpleButton2, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelControl4, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl5, 2, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 13);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33111F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33778F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33112F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(270, 68);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // inputAmount1
            // 
            this.inputAmount1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputAmount1.EnterMoveNextControl = true;
            this.dxErrorProvider1.SetIconAlignment(this.inputAmount1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.inputAmount1.Location = new System.Drawing.Point(49, 23);
            this.inputAmount1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.inputAmount1.Name = "inputAmount1";
            this.inputAmount1.Precision = ((uint)(2u));
            this.inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.inputAmount1.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.inputAmount1.Properties.Appearance.Options.UseBackColor = true;
            this.inputAmount1.Properties.Appearance.Options.UseFont = true;
            this.inputAmount1.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount1.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.inputAmount1.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount1.Properties.AutoHeight = false;
            this.inputAmount1.Properties.Mask.EditMask = "(\\d){0,20}(\\.\\d{0,2}){0,1}";
            this.inputAmount1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.inputAmount1.Size = new System.Drawing.Size(143, 20);
            this.inputAmount1.TabIndex = 3;
            this.inputAmount1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Double;
            this.inputAmount1.EditValueChanged += new System.EventHandler(this.inputAmount1_EditValueChanged);
            // 
            // lbPair1
            // 
            this.lbPair1.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lbPair1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbPair1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPair1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPair1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPair1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPair1.Location = new System.Drawing.Point(1, 23);
            this.lbPair1.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.lbPair1.Name = "lbPair1";
            this.lbPair1.Size = new System.Drawing.Size(48, 20);
            this.lbPair1.TabIndex = 1;
            this.lbPair1.Text = "USD";
            // 
            // lbPair2
            // 
            this.lbPair2.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lbPair2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbPair2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPair2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPair2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPair2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPair2.Location = new System.Drawing.Point(1, 45);
            this.lbPair2.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.lbPair2.Name = "lbPair2";
            this.lbPair2.Size = new System.Drawing.Size(48, 22);
            this.lbPair2.TabIndex = 2;
            this.lbPair2.Text = "CNY";
            // 
            // inputAmount2
            // 
            this.inputAmount2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputAmount2.EnterMoveNextControl = true;
            this.dxErrorProvider1.SetIconAlignment(this.inputAmount2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.inputAmount2.Location = new System.Drawing.Point(49, 45);
            this.inputAmount2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.inputAmount2.Name = "inputAmount2";
            this.inputAmount2.Precision = ((uint)(2u));
            this.inputAmount2.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.inputAmount2.Properties.Appearance.Options.UseFont = true;
            this.inputAmount2.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount2.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.inputAmount2.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount2.Properties.AutoHeight = false;
            this.inputAmount2.Properties.Mask.EditMask = "(\\d){0,20}(\\.\\d{0,2}){0,1}";
            this.inputAmount2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.inputAmount2.Size = new System.Drawing.Size(143, 22);
            this.inputAmount2.TabIndex = 4;
            this.inputAmount2.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Double;
            this.inputAmount2.EditValueChanged += new System.EventHandler(this.inputAmount2_EditValueChanged);
            // 
            // InputDate
            // 
            this.InputDate.Currency = "CNY";
            this.InputDate.CurrentDate = new System.DateTime(2014, 1, 16, 14, 36, 0, 0);
            this.InputDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InputDate.EditValue = "2014/01/16";
            this.InputDate.Enabled = false;
            this.dxErrorProvider1.SetIconAlignment(this.InputDate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.InputDate.Location = new System.Drawing.Point(1, 1);
            this.InputDate.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.InputDate.Name = "InputDate";
            this.InputDate.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.InputDate.Properties.Appearance.Options.UseFont = true;
            this.InputDate.Properties.Appearance.Options.UseTextOptions = true;
            this.InputDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.InputDate.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.InputDate.Properties.AppearanceFocused.Options.UseFont = true;
            this.InputDate.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.InputDate.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.InputDate.Properties.AutoHeight = false;
            this.InputDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.InputDate.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.InputDate.Size = new System.Drawing.Size(48, 20);
            this.InputDate.TabIndex = 4;
            this.InputDate.EditValueChanged += new System.EventHandler(this.InputDate_EditValueChanged);
            // 
            // cobBoxType
            // 
            this.cobBoxType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cobBoxType.EditValue = "";
            this.cobBoxType.Enabled = false;
            this.cobBoxType.Location = new System.Drawing.Point(49, 1);
            this.cobBoxType.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.cobBoxType.Name = "cobBoxType";
            this.cobBoxType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cobBoxType.Properties.Appearance.Options.UseFont = true;
            this.cobBoxType.Properties.Appearance.Options.UseTextOptions = true;
            this.cobBoxType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cobBoxType.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.cobBoxType.Properties.AutoHeight = false;
            this.cobBoxType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.cobBoxType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cobBoxType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cobBoxType.Size = new System.Drawing.Size(143, 20);
            this.cobBoxType.TabIndex = 0;
            this.cobBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // picBoxDate
            // 
            this.picBoxDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxDate.EditValue = global::Brivalin.YG.Plugin.Trading.Properties.Resources.date;
            this.picBoxDate.Location = new System.Drawing.Point(194, 1);
            this.picBoxDate.Margin = new System.Windows.Forms.Padding(1);
            this.picBoxDate.Name = "picBoxDate";
            this.picBoxDate.Size = new System.Drawing.Size(10, 20);
            this.picBoxDate.TabIndex = 5;
            this.picBoxDate.Visible = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.simpleButton1.Appearance.Options.UseBackColor = true;
            this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton1.Location = new System.Drawing.Point(205, 22);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(65, 22);
            this.simpleButton1.TabIndex = 6;
            this.simpleButton1.Text = "ALL";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.simpleButton2.Appearance.Options.UseBackColor = true;
            this.simpleButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.simpleButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton2.Location = new System.Drawing.Point(205, 44);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(65, 24);
            this.simpleButton2.TabIndex = 7;
            this.simpleButton2.Text = "ALL";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl4.Location = new System.Drawing.Point(194, 23);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(6, 14);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = "◀";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl5.Location = new System.Drawing.Point(194, 45);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(6, 14);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "◀";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(3, 129);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(275, 84);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "取消价格";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.09934F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.99338F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.24503F));
            this.tableLayoutPanel1.Controls.Add(this.btnRefresh, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txAllin, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txspotRate, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txFwds, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ForeColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 13);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(269, 68);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRefresh.Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
            this.btnRefresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(234, 1);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(34, 20);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txAllin
            // 
            this.txAllin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txAllin.EditValue = "";
            this.txAllin.Enabled = false;
            this.txAllin.Location = new System.Drawing.Point(96, 45);
            this.txAllin.Margin = new System.Windows.Forms.Padding(1);
            this.txAllin.Name = "txAllin";
            this.txAllin.Properties.Appearance.Options.UseTextOptions = true;
            this.txAllin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txAllin.Properties.AutoHeight = false;
            this.txAllin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txAllin.Properties.ReadOnly = true;
            this.txAllin.Size = new System.Drawing.Size(136, 22);
            this.txAllin.TabIndex = 7;
            // 
            // txspotRate
            // 
            this.txspotRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txspotRate.EditValue = "";
            this.txspotRate.Enabled = false;
            this.txspotRate.Location = new System.Drawing.Point(96, 1);
            this.txspotRate.Margin = new System.Windows.Forms.Padding(1);
            this.txspotRate.Name = "txspotRate";
            this.txspotRate.Properties.Appearance.Options.UseTextOptions = true;
            this.txspotRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txspotRate.Properties.AutoHeight = false;
            this.txspotRate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txspotRate.Properties.ReadOnly = true;
            this.txspotRate.Size = new System.Drawing.Size(136, 20);
            this.txspotRate.TabIndex = 3;
            // 
            // txFwds
            // 
            this.txFwds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txFwds.EditValue = "";
            this.txFwds.Enabled = false;
            this.txFwds.Location = new System.Drawing.Point(96, 23);
            this.txFwds.Margin = new System.Windows.Forms.Padding(1);
            this.txFwds.Name = "txFwds";
            this.txFwds.Properties.Appearance.Options.UseTextOptions = true;
            this.txFwds.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txFwds.Properties.AutoHeight = false;
            this.txFwds.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txFwds.Properties.ReadOnly = true;
            this.txFwds.Size = new System.Drawing.Size(136, 20);
            this.txFwds.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(1, 1);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(93, 20);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Spot Rate：";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Location = new System.Drawing.Point(1, 45);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(93, 22);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "All in：";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(1, 23);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(93, 20);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Fwds：";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tblyFwd.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 40);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(563, 86);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tblyFwd.SetColumnSpan(this.tableLayoutPanel4, 2);
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 201F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 204F));
            this.tableLayoutPanel4.Controls.Add(this.lbType, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(563, 40);
            this.tableLayoutPanel4.TabIndex = 6;
            // 
            // lbType
            // 
            this.lbType.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbType.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.lbType.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel4.SetColumnSpan(this.lbType, 4);
            this.lbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbType.Location = new System.Drawing.Point(0, 0);
            this.lbType.Margin = new System.Windows.Forms.Padding(0);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(563, 40);
            this.lbType.TabIndex = 3;
            this.lbType.Text = "1M";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel5.Controls.Add(this.btn2, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 281);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(281, 60);
            this.tableLayoutPanel5.TabIndex = 7;
            // 
            // btn2
            // 
            this.btn2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(122)))), ((int)(((byte)(172)))));
            this.btn2.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.btn2.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn2.Appearance.Options.UseBackColor = true;
            this.btn2.Appearance.Options.UseFont = true;
            this.btn2.Appearance.Options.UseForeColor = true;
            this.btn2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn2.Location = new System.Drawing.Point(49, 3);
            this.btn2.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(196, 54);
            this.btn2.TabIndex = 2;
            this.btn2.Text = "Close";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.58719F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.41281F));
            this.tableLayoutPanel7.Controls.Add(this.inputBox1, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelControl7, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 216);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(281, 35);
            this.tableLayoutPanel7.TabIndex = 9;
            // 
            // inputBox1
            // 
            this.inputBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputBox1.EditValue = "";
            this.inputBox1.Enabled = false;
            this.inputBox1.EnterMoveNextControl = true;
            this.dxErrorProvider1.SetIconAlignment(this.inputBox1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.inputBox1.Location = new System.Drawing.Point(101, 1);
            this.inputBox1.Margin = new System.Windows.Forms.Padding(1);
            this.inputBox1.Name = "inputBox1";
            this.inputBox1.Precision = ((uint)(2u));
            this.inputBox1.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.inputBox1.Properties.Appearance.Options.UseFont = true;
            this.inputBox1.Properties.Appearance.Options.UseTextOptions = true;
            this.inputBox1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputBox1.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.inputBox1.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputBox1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputBox1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputBox1.Properties.AutoHeight = false;
            this.inputBox1.Properties.Mask.EditMask = "(\\d){0,20}(\\.\\d{0,2}){0,1}";
            this.inputBox1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.inputBox1.Size = new System.Drawing.Size(179, 33);
            this.inputBox1.TabIndex = 11;
            this.inputBox1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Double;
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl7.Location = new System.Drawing.Point(37, 10);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(60, 14);
            this.labelControl7.TabIndex = 10;
            this.labelControl7.Text = "取消成本：";
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl8.Location = new System.Drawing.Point(3, 259);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(290, 14);
            this.labelControl8.TabIndex = 10;
            this.labelControl8.Text = "提醒:取消交易将产生取消成本，请确认是否取消！";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // NDFHedgeUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyFwd);
            this.Name = "NDFHedgeUI";
            this.Controls.SetChildIndex(this.tblyFwd, 0);
            this.tblyFwd.ResumeLayout(false);
            this.tblyFwd.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobBoxType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDate.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txAllin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txspotRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txFwds.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblyFwd;
        private DevExpress.XtraEditors.LabelControl lbType;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate;
        private DevExpress.XtraEditors.ComboBoxEdit cobBoxType;
        private DevExpress.XtraEditors.PictureEdit picBoxDate;
        private DevExpress.XtraEditors.LabelControl lbPair2;
        private DevExpress.XtraEditors.LabelControl lbPair1;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount1;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.TextEdit txAllin;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txFwds;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txspotRate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputBox1;
        private DevExpress.XtraEditors.LabelControl labelControl8;

    }
}
