namespace Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Taker
{
    partial class TOptionalFwdTimeUI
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
            this.tblyFwd = new System.Windows.Forms.TableLayoutPanel();
            this.lbType = new DevExpress.XtraEditors.LabelControl();
            this.lbDirection = new DevExpress.XtraEditors.LabelControl();
            this.lbPair = new DevExpress.XtraEditors.LabelControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tblyAmount = new System.Windows.Forms.TableLayoutPanel();
            this.endPeriodDate = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.endCobType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.lbPair2 = new DevExpress.XtraEditors.LabelControl();
            this.lbPair1 = new DevExpress.XtraEditors.LabelControl();
            this.inputAmount2 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.inputAmount1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.txAllin = new DevExpress.XtraEditors.TextEdit();
            this.txFwds = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txspotRate = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btn1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.btn2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tblyFwd.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tblyAmount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endPeriodDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPeriodDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endCobType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txAllin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txFwds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txspotRate.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tblyFwd
            // 
            this.tblyFwd.ColumnCount = 4;
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.93385F));
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.03891F));
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.81323F));
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.01945F));
            this.tblyFwd.Controls.Add(this.lbType, 3, 0);
            this.tblyFwd.Controls.Add(this.lbDirection, 2, 0);
            this.tblyFwd.Controls.Add(this.lbPair, 1, 0);
            this.tblyFwd.Controls.Add(this.groupBox3, 2, 2);
            this.tblyFwd.Controls.Add(this.groupBox1, 0, 2);
            this.tblyFwd.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tblyFwd.Controls.Add(this.labelControl4, 0, 0);
            this.tblyFwd.Controls.Add(this.tableLayoutPanel3, 0, 3);
            this.tblyFwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyFwd.Location = new System.Drawing.Point(0, 31);
            this.tblyFwd.Name = "tblyFwd";
            this.tblyFwd.RowCount = 5;
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyFwd.Size = new System.Drawing.Size(514, 293);
            this.tblyFwd.TabIndex = 1;
            // 
            // lbType
            // 
            this.lbType.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbType.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.lbType.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbType.Location = new System.Drawing.Point(333, 0);
            this.lbType.Margin = new System.Windows.Forms.Padding(0);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(181, 34);
            this.lbType.TabIndex = 6;
            this.lbType.Text = "1M";
            // 
            // lbDirection
            // 
            this.lbDirection.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbDirection.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.lbDirection.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbDirection.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbDirection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbDirection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDirection.Location = new System.Drawing.Point(262, 0);
            this.lbDirection.Margin = new System.Windows.Forms.Padding(0);
            this.lbDirection.Name = "lbDirection";
            this.lbDirection.Size = new System.Drawing.Size(71, 34);
            this.lbDirection.TabIndex = 5;
            this.lbDirection.Text = "Sell";
            // 
            // lbPair
            // 
            this.lbPair.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbPair.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.lbPair.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPair.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPair.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPair.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPair.Location = new System.Drawing.Point(159, 0);
            this.lbPair.Margin = new System.Windows.Forms.Padding(0);
            this.lbPair.Name = "lbPair";
            this.lbPair.Size = new System.Drawing.Size(103, 34);
            this.lbPair.TabIndex = 4;
            this.lbPair.Text = "USD/CNY";
            // 
            // groupBox3
            // 
            this.tblyFwd.SetColumnSpan(this.groupBox3, 2);
            this.groupBox3.Controls.Add(this.tblyAmount);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.groupBox3.ForeColor = System.Drawing.Color.Blue;
            this.groupBox3.Location = new System.Drawing.Point(262, 131);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.groupBox3.Size = new System.Drawing.Size(252, 82);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "择期交割时间和金额";
            // 
            // tblyAmount
            // 
            this.tblyAmount.ColumnCount = 4;
            this.tblyAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.96875F));
            this.tblyAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.65625F));
            this.tblyAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.284553F));
            this.tblyAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.26829F));
            this.tblyAmount.Controls.Add(this.endPeriodDate, 1, 0);
            this.tblyAmount.Controls.Add(this.endCobType, 0, 0);
            this.tblyAmount.Controls.Add(this.simpleButton2, 3, 2);
            this.tblyAmount.Controls.Add(this.lbPair2, 0, 2);
            this.tblyAmount.Controls.Add(this.lbPair1, 0, 1);
            this.tblyAmount.Controls.Add(this.inputAmount2, 1, 2);
            this.tblyAmount.Controls.Add(this.inputAmount1, 1, 1);
            this.tblyAmount.Controls.Add(this.labelControl5, 2, 1);
            this.tblyAmount.Controls.Add(this.labelControl6, 2, 2);
            this.tblyAmount.Controls.Add(this.simpleButton1, 3, 1);
            this.tblyAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyAmount.Location = new System.Drawing.Point(3, 13);
            this.tblyAmount.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.tblyAmount.Name = "tblyAmount";
            this.tblyAmount.RowCount = 3;
            this.tblyAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblyAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblyAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblyAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblyAmount.Size = new System.Drawing.Size(246, 67);
            this.tblyAmount.TabIndex = 1;
            // 
            // endPeriodDate
            // 
            this.endPeriodDate.Currency = "CNY";
            this.endPeriodDate.CurrentDate = new System.DateTime(2014, 1, 16, 14, 36, 0, 0);
            this.endPeriodDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.endPeriodDate.EditValue = "2014/01/16";
            this.dxErrorProvider1.SetIconAlignment(this.endPeriodDate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.endPeriodDate.Location = new System.Drawing.Point(45, 1);
            this.endPeriodDate.Margin = new System.Windows.Forms.Padding(1);
            this.endPeriodDate.Name = "endPeriodDate";
            this.endPeriodDate.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.endPeriodDate.Properties.Appearance.Options.UseFont = true;
            this.endPeriodDate.Properties.Appearance.Options.UseTextOptions = true;
            this.endPeriodDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.endPeriodDate.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.endPeriodDate.Properties.AppearanceFocused.Options.UseFont = true;
            this.endPeriodDate.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.endPeriodDate.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.endPeriodDate.Properties.AutoHeight = false;
            this.endPeriodDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endPeriodDate.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.endPeriodDate.Size = new System.Drawing.Size(115, 20);
            this.endPeriodDate.TabIndex = 10;
            this.endPeriodDate.EditValueChanged += new System.EventHandler(this.InputDate_EditValueChanged);
            // 
            // endCobType
            // 
            this.endCobType.AllowDrop = true;
            this.endCobType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.endCobType.EditValue = "1M";
            this.endCobType.Location = new System.Drawing.Point(1, 1);
            this.endCobType.Margin = new System.Windows.Forms.Padding(1);
            this.endCobType.Name = "endCobType";
            this.endCobType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.endCobType.Properties.Appearance.Options.UseFont = true;
            this.endCobType.Properties.Appearance.Options.UseTextOptions = true;
            this.endCobType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.endCobType.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.endCobType.Properties.AutoHeight = false;
            this.endCobType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.endCobType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endCobType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.endCobType.Size = new System.Drawing.Size(42, 20);
            this.endCobType.TabIndex = 8;
            this.endCobType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SelectedIndexChanged);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.simpleButton2.Appearance.Options.UseBackColor = true;
            this.simpleButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.simpleButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton2.Location = new System.Drawing.Point(173, 44);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(73, 23);
            this.simpleButton2.TabIndex = 8;
            this.simpleButton2.Text = "ALL";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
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
            this.lbPair2.Margin = new System.Windows.Forms.Padding(1);
            this.lbPair2.Name = "lbPair2";
            this.lbPair2.Size = new System.Drawing.Size(42, 21);
            this.lbPair2.TabIndex = 2;
            this.lbPair2.Text = "CNY";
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
            this.lbPair1.Margin = new System.Windows.Forms.Padding(1);
            this.lbPair1.Name = "lbPair1";
            this.lbPair1.Size = new System.Drawing.Size(42, 20);
            this.lbPair1.TabIndex = 1;
            this.lbPair1.Text = "USD";
            // 
            // inputAmount2
            // 
            this.inputAmount2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputAmount2.EnterMoveNextControl = true;
            this.dxErrorProvider1.SetIconAlignment(this.inputAmount2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.inputAmount2.Location = new System.Drawing.Point(45, 45);
            this.inputAmount2.Margin = new System.Windows.Forms.Padding(1);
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
            this.inputAmount2.Size = new System.Drawing.Size(115, 21);
            this.inputAmount2.TabIndex = 4;
            this.inputAmount2.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Currency;
            this.inputAmount2.EditValueChanged += new System.EventHandler(this.inputAmount2_EditValueChanged);
            // 
            // inputAmount1
            // 
            this.inputAmount1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputAmount1.EnterMoveNextControl = true;
            this.dxErrorProvider1.SetIconAlignment(this.inputAmount1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.inputAmount1.Location = new System.Drawing.Point(45, 22);
            this.inputAmount1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.inputAmount1.Name = "inputAmount1";
            this.inputAmount1.Precision = ((uint)(2u));
            this.inputAmount1.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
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
            this.inputAmount1.Size = new System.Drawing.Size(115, 21);
            this.inputAmount1.TabIndex = 3;
            this.inputAmount1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Currency;
            this.inputAmount1.EditValueChanged += new System.EventHandler(this.inputAmount1_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Location = new System.Drawing.Point(162, 23);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(6, 14);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "◀";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl6.Location = new System.Drawing.Point(162, 45);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(6, 14);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "◀";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.simpleButton1.Appearance.Options.UseBackColor = true;
            this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton1.Location = new System.Drawing.Point(173, 22);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(73, 22);
            this.simpleButton1.TabIndex = 11;
            this.simpleButton1.Text = "ALL";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // groupBox1
            // 
            this.tblyFwd.SetColumnSpan(this.groupBox1, 2);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(0, 131);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.groupBox1.Size = new System.Drawing.Size(262, 82);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "择期交割价格";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.01848F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.1667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.81482F));
            this.tableLayoutPanel1.Controls.Add(this.btnRefresh, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txAllin, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txFwds, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txspotRate, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ForeColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 13);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(259, 66);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRefresh.Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
            this.btnRefresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRefresh.Location = new System.Drawing.Point(228, 1);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(30, 20);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txAllin
            // 
            this.txAllin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txAllin.EditValue = "";
            this.txAllin.Location = new System.Drawing.Point(91, 45);
            this.txAllin.Margin = new System.Windows.Forms.Padding(1);
            this.txAllin.Name = "txAllin";
            this.txAllin.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.txAllin.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txAllin.Properties.Appearance.Options.UseBackColor = true;
            this.txAllin.Properties.Appearance.Options.UseForeColor = true;
            this.txAllin.Properties.Appearance.Options.UseTextOptions = true;
            this.txAllin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txAllin.Properties.AutoHeight = false;
            this.txAllin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txAllin.Properties.ReadOnly = true;
            this.txAllin.Size = new System.Drawing.Size(135, 20);
            this.txAllin.TabIndex = 7;
            // 
            // txFwds
            // 
            this.txFwds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txFwds.EditValue = "";
            this.txFwds.Location = new System.Drawing.Point(91, 23);
            this.txFwds.Margin = new System.Windows.Forms.Padding(1);
            this.txFwds.Name = "txFwds";
            this.txFwds.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.txFwds.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txFwds.Properties.Appearance.Options.UseBackColor = true;
            this.txFwds.Properties.Appearance.Options.UseForeColor = true;
            this.txFwds.Properties.Appearance.Options.UseTextOptions = true;
            this.txFwds.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txFwds.Properties.AutoHeight = false;
            this.txFwds.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txFwds.Properties.ReadOnly = true;
            this.txFwds.Size = new System.Drawing.Size(135, 20);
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
            this.labelControl1.Size = new System.Drawing.Size(88, 20);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Spot Rate";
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
            this.labelControl2.Size = new System.Drawing.Size(88, 20);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Fwds";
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
            this.labelControl3.Size = new System.Drawing.Size(88, 20);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "All in";
            // 
            // txspotRate
            // 
            this.txspotRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txspotRate.EditValue = "";
            this.txspotRate.Location = new System.Drawing.Point(91, 1);
            this.txspotRate.Margin = new System.Windows.Forms.Padding(1);
            this.txspotRate.Name = "txspotRate";
            this.txspotRate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.txspotRate.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txspotRate.Properties.Appearance.Options.UseBackColor = true;
            this.txspotRate.Properties.Appearance.Options.UseForeColor = true;
            this.txspotRate.Properties.Appearance.Options.UseTextOptions = true;
            this.txspotRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txspotRate.Properties.AutoHeight = false;
            this.txspotRate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txspotRate.Properties.ReadOnly = true;
            this.txspotRate.Size = new System.Drawing.Size(135, 20);
            this.txspotRate.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tblyFwd.SetColumnSpan(this.tableLayoutPanel2, 4);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 37);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(508, 91);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(0, 0);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(159, 34);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = "择期：";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tblyFwd.SetColumnSpan(this.tableLayoutPanel3, 4);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.btn1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btn2, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 216);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(508, 58);
            this.tableLayoutPanel3.TabIndex = 9;
            // 
            // btn1
            // 
            this.btn1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(122)))), ((int)(((byte)(172)))));
            this.btn1.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.btn1.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn1.Appearance.Options.UseBackColor = true;
            this.btn1.Appearance.Options.UseFont = true;
            this.btn1.Appearance.Options.UseForeColor = true;
            this.btn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn1.Location = new System.Drawing.Point(325, 7);
            this.btn1.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(110, 43);
            this.btn1.TabIndex = 1;
            this.btn1.Text = "Submit";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            this.btn2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(122)))), ((int)(((byte)(172)))));
            this.btn2.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.btn2.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn2.Appearance.Options.UseBackColor = true;
            this.btn2.Appearance.Options.UseFont = true;
            this.btn2.Appearance.Options.UseForeColor = true;
            this.btn2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn2.Location = new System.Drawing.Point(71, 7);
            this.btn2.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(110, 43);
            this.btn2.TabIndex = 2;
            this.btn2.Text = "Close";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // TOptionalFwdTimeUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyFwd);
            this.Name = "TOptionalFwdTimeUI";
            this.Size = new System.Drawing.Size(514, 324);
            this.Controls.SetChildIndex(this.tblyFwd, 0);
            this.tblyFwd.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tblyAmount.ResumeLayout(false);
            this.tblyAmount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endPeriodDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPeriodDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endCobType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txAllin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txFwds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txspotRate.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tblyFwd;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.TextEdit txAllin;
        private DevExpress.XtraEditors.TextEdit txFwds;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txspotRate;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tblyAmount;
        private DevExpress.XtraEditors.LabelControl lbPair2;
        private DevExpress.XtraEditors.LabelControl lbPair1;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount1;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount2;
        private FX.ComControl.BtSubmit btn1;
        private FX.ComControl.BtSubmit btn2;
        private DevExpress.XtraEditors.LabelControl lbType;
        private DevExpress.XtraEditors.LabelControl lbDirection;
        private DevExpress.XtraEditors.LabelControl lbPair;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private Quariro.Utils.UI.Inputbox.MdtInputDateEx endPeriodDate;
        private DevExpress.XtraEditors.ComboBoxEdit endCobType;
    }
}
