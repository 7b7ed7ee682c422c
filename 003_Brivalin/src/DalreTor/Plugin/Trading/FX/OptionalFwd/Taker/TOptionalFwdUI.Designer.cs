namespace Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Taker
{
    partial class TOptionalFwdUI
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
            this.tblyFwd = new System.Windows.Forms.TableLayoutPanel();
            this.tblyPair = new System.Windows.Forms.TableLayoutPanel();
            this.lbType = new DevExpress.XtraEditors.LabelControl();
            this.lbPair = new DevExpress.XtraEditors.LabelControl();
            this.lbDirection = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tblyAmount = new System.Windows.Forms.TableLayoutPanel();
            this.lbPair2 = new DevExpress.XtraEditors.LabelControl();
            this.lbPair1 = new DevExpress.XtraEditors.LabelControl();
            this.inputAmount1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.inputAmount2 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.beginPeriodDate = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.endPeriodDate = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.beginPicBoxDate = new DevExpress.XtraEditors.PictureEdit();
            this.endPicBoxDate = new DevExpress.XtraEditors.PictureEdit();
            this.beginCobType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.endCobType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.beginPeriodLable = new DevExpress.XtraEditors.LabelControl();
            this.endPeriodLable = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btn2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.btn1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.InputDate = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.picBoxDate = new DevExpress.XtraEditors.PictureEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.txAllin = new DevExpress.XtraEditors.TextEdit();
            this.txFwds = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txspotRate = new DevExpress.XtraEditors.TextEdit();
            this.tblyFwd.SuspendLayout();
            this.tblyPair.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tblyAmount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beginPeriodDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginPeriodDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPeriodDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPeriodDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginPicBoxDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPicBoxDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginCobType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endCobType.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDate.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txAllin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txFwds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txspotRate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tblyFwd
            // 
            this.tblyFwd.ColumnCount = 4;
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.3457F));
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.81282F));
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.97808F));
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.69477F));
            this.tblyFwd.Controls.Add(this.tblyPair, 0, 0);
            this.tblyFwd.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tblyFwd.Controls.Add(this.tableLayoutPanel4, 3, 0);
            this.tblyFwd.Controls.Add(this.tableLayoutPanel5, 1, 0);
            this.tblyFwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyFwd.Location = new System.Drawing.Point(0, 31);
            this.tblyFwd.Name = "tblyFwd";
            this.tblyFwd.RowCount = 1;
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tblyFwd.Size = new System.Drawing.Size(593, 129);
            this.tblyFwd.TabIndex = 1;
            // 
            // tblyPair
            // 
            this.tblyPair.ColumnCount = 1;
            this.tblyPair.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyPair.Controls.Add(this.lbType, 0, 2);
            this.tblyPair.Controls.Add(this.lbPair, 0, 0);
            this.tblyPair.Controls.Add(this.lbDirection, 0, 1);
            this.tblyPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyPair.Location = new System.Drawing.Point(3, 20);
            this.tblyPair.Margin = new System.Windows.Forms.Padding(3, 20, 3, 25);
            this.tblyPair.Name = "tblyPair";
            this.tblyPair.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tblyPair.RowCount = 3;
            this.tblyPair.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tblyPair.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tblyPair.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tblyPair.Size = new System.Drawing.Size(85, 85);
            this.tblyPair.TabIndex = 0;
            // 
            // lbType
            // 
            this.lbType.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbType.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.lbType.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lbType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbType.Location = new System.Drawing.Point(3, 51);
            this.lbType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(82, 31);
            this.lbType.TabIndex = 3;
            this.lbType.Text = "1M";
            // 
            // lbPair
            // 
            this.lbPair.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbPair.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.lbPair.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPair.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPair.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbPair.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPair.Location = new System.Drawing.Point(3, 6);
            this.lbPair.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.lbPair.Name = "lbPair";
            this.lbPair.Size = new System.Drawing.Size(82, 27);
            this.lbPair.TabIndex = 1;
            this.lbPair.Text = "USD/CNY";
            // 
            // lbDirection
            // 
            this.lbDirection.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbDirection.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.lbDirection.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbDirection.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbDirection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbDirection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDirection.Location = new System.Drawing.Point(3, 33);
            this.lbDirection.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbDirection.Name = "lbDirection";
            this.lbDirection.Size = new System.Drawing.Size(82, 18);
            this.lbDirection.TabIndex = 4;
            this.lbDirection.Text = "Sell";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(253, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 56.69291F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 43.30709F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(237, 127);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tblyAmount);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.groupBox3.ForeColor = System.Drawing.Color.Blue;
            this.groupBox3.Location = new System.Drawing.Point(0, 71);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.groupBox3.Size = new System.Drawing.Size(237, 56);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Amount";
            // 
            // tblyAmount
            // 
            this.tblyAmount.ColumnCount = 3;
            this.tblyAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.77551F));
            this.tblyAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.65306F));
            this.tblyAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.163265F));
            this.tblyAmount.Controls.Add(this.lbPair2, 0, 1);
            this.tblyAmount.Controls.Add(this.lbPair1, 0, 0);
            this.tblyAmount.Controls.Add(this.inputAmount1, 1, 0);
            this.tblyAmount.Controls.Add(this.inputAmount2, 1, 1);
            this.tblyAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyAmount.Location = new System.Drawing.Point(3, 13);
            this.tblyAmount.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.tblyAmount.Name = "tblyAmount";
            this.tblyAmount.RowCount = 2;
            this.tblyAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblyAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblyAmount.Size = new System.Drawing.Size(231, 41);
            this.tblyAmount.TabIndex = 1;
            // 
            // lbPair2
            // 
            this.lbPair2.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lbPair2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbPair2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPair2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPair2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPair2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPair2.Location = new System.Drawing.Point(1, 21);
            this.lbPair2.Margin = new System.Windows.Forms.Padding(1);
            this.lbPair2.Name = "lbPair2";
            this.lbPair2.Size = new System.Drawing.Size(41, 19);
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
            this.lbPair1.Location = new System.Drawing.Point(1, 1);
            this.lbPair1.Margin = new System.Windows.Forms.Padding(1);
            this.lbPair1.Name = "lbPair1";
            this.lbPair1.Size = new System.Drawing.Size(41, 18);
            this.lbPair1.TabIndex = 1;
            this.lbPair1.Text = "USD";
            // 
            // inputAmount1
            // 
            this.inputAmount1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputAmount1.EnterMoveNextControl = true;
            this.inputAmount1.Location = new System.Drawing.Point(44, 0);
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
            this.inputAmount1.Size = new System.Drawing.Size(166, 19);
            this.inputAmount1.TabIndex = 3;
            this.inputAmount1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            this.inputAmount1.EditValueChanged += new System.EventHandler(this.inputAmount1_EditValueChanged);
            // 
            // inputAmount2
            // 
            this.inputAmount2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputAmount2.EnterMoveNextControl = true;
            this.inputAmount2.Location = new System.Drawing.Point(44, 21);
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
            this.inputAmount2.Size = new System.Drawing.Size(166, 19);
            this.inputAmount2.TabIndex = 4;
            this.inputAmount2.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            this.inputAmount2.EditValueChanged += new System.EventHandler(this.inputAmount2_EditValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel6);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Font = new System.Drawing.Font("Tahoma", 8F);
            this.groupBox4.ForeColor = System.Drawing.Color.Blue;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.groupBox4.Size = new System.Drawing.Size(231, 65);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Optional Forward Period";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.36893F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.63107F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel6.Controls.Add(this.beginPeriodDate, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.endPeriodDate, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.beginPicBoxDate, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.endPicBoxDate, 3, 1);
            this.tableLayoutPanel6.Controls.Add(this.beginCobType, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.endCobType, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.beginPeriodLable, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.endPeriodLable, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 16);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(231, 47);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // beginPeriodDate
            // 
            this.beginPeriodDate.Currency = "CNY";
            this.beginPeriodDate.CurrentDate = new System.DateTime(2014, 1, 16, 14, 36, 0, 0);
            this.beginPeriodDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beginPeriodDate.EditValue = "2014/01/16";
            this.beginPeriodDate.Location = new System.Drawing.Point(93, 1);
            this.beginPeriodDate.Margin = new System.Windows.Forms.Padding(1);
            this.beginPeriodDate.Name = "beginPeriodDate";
            this.beginPeriodDate.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.beginPeriodDate.Properties.Appearance.Options.UseFont = true;
            this.beginPeriodDate.Properties.Appearance.Options.UseTextOptions = true;
            this.beginPeriodDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.beginPeriodDate.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.beginPeriodDate.Properties.AppearanceFocused.Options.UseFont = true;
            this.beginPeriodDate.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.beginPeriodDate.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.beginPeriodDate.Properties.AutoHeight = false;
            this.beginPeriodDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.beginPeriodDate.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beginPeriodDate.Size = new System.Drawing.Size(102, 21);
            this.beginPeriodDate.TabIndex = 5;
            this.beginPeriodDate.EditValueChanged += new System.EventHandler(this.InputDate_EditValueChanged);
            // 
            // endPeriodDate
            // 
            this.endPeriodDate.Currency = "CNY";
            this.endPeriodDate.CurrentDate = new System.DateTime(2014, 1, 16, 14, 36, 0, 0);
            this.endPeriodDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.endPeriodDate.EditValue = "2014/01/16";
            this.endPeriodDate.Location = new System.Drawing.Point(93, 24);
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
            this.endPeriodDate.Size = new System.Drawing.Size(102, 22);
            this.endPeriodDate.TabIndex = 5;
            this.endPeriodDate.EditValueChanged += new System.EventHandler(this.InputDate_EditValueChanged);
            // 
            // beginPicBoxDate
            // 
            this.beginPicBoxDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beginPicBoxDate.EditValue = global::Brivalin.YG.Plugin.Trading.Properties.Resources.date;
            this.beginPicBoxDate.Location = new System.Drawing.Point(197, 1);
            this.beginPicBoxDate.Margin = new System.Windows.Forms.Padding(1);
            this.beginPicBoxDate.Name = "beginPicBoxDate";
            this.beginPicBoxDate.Size = new System.Drawing.Size(33, 21);
            this.beginPicBoxDate.TabIndex = 6;
            // 
            // endPicBoxDate
            // 
            this.endPicBoxDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.endPicBoxDate.EditValue = global::Brivalin.YG.Plugin.Trading.Properties.Resources.date;
            this.endPicBoxDate.Location = new System.Drawing.Point(197, 24);
            this.endPicBoxDate.Margin = new System.Windows.Forms.Padding(1);
            this.endPicBoxDate.Name = "endPicBoxDate";
            this.endPicBoxDate.Size = new System.Drawing.Size(33, 22);
            this.endPicBoxDate.TabIndex = 6;
            // 
            // beginCobType
            // 
            this.beginCobType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beginCobType.EditValue = "Spot";
            this.beginCobType.Location = new System.Drawing.Point(51, 1);
            this.beginCobType.Margin = new System.Windows.Forms.Padding(1);
            this.beginCobType.Name = "beginCobType";
            this.beginCobType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.beginCobType.Properties.Appearance.Options.UseFont = true;
            this.beginCobType.Properties.Appearance.Options.UseTextOptions = true;
            this.beginCobType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.beginCobType.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.beginCobType.Properties.AutoHeight = false;
            this.beginCobType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.beginCobType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.beginCobType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.beginCobType.Size = new System.Drawing.Size(40, 21);
            this.beginCobType.TabIndex = 7;
            this.beginCobType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SelectedIndexChanged);
            // 
            // endCobType
            // 
            this.endCobType.AllowDrop = true;
            this.endCobType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.endCobType.EditValue = "1M";
            this.endCobType.Location = new System.Drawing.Point(51, 24);
            this.endCobType.Margin = new System.Windows.Forms.Padding(1);
            this.endCobType.Name = "endCobType";
            this.endCobType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.endCobType.Properties.Appearance.Options.UseFont = true;
            this.endCobType.Properties.Appearance.Options.UseTextOptions = true;
            this.endCobType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.endCobType.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.endCobType.Properties.AutoHeight = false;
            this.endCobType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.endCobType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endCobType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.endCobType.Size = new System.Drawing.Size(40, 22);
            this.endCobType.TabIndex = 7;
            this.endCobType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SelectedIndexChanged);
            // 
            // beginPeriodLable
            // 
            this.beginPeriodLable.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.beginPeriodLable.Appearance.ForeColor = System.Drawing.Color.Black;
            this.beginPeriodLable.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.beginPeriodLable.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.beginPeriodLable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beginPeriodLable.Location = new System.Drawing.Point(1, 1);
            this.beginPeriodLable.Margin = new System.Windows.Forms.Padding(1);
            this.beginPeriodLable.Name = "beginPeriodLable";
            this.beginPeriodLable.Size = new System.Drawing.Size(48, 21);
            this.beginPeriodLable.TabIndex = 8;
            this.beginPeriodLable.Text = "Start Date";
            // 
            // endPeriodLable
            // 
            this.endPeriodLable.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.endPeriodLable.Appearance.ForeColor = System.Drawing.Color.Black;
            this.endPeriodLable.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.endPeriodLable.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.endPeriodLable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.endPeriodLable.Location = new System.Drawing.Point(3, 26);
            this.endPeriodLable.Name = "endPeriodLable";
            this.endPeriodLable.Size = new System.Drawing.Size(44, 18);
            this.endPeriodLable.TabIndex = 8;
            this.endPeriodLable.Text = "End Date";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.btn2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.btn1, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(493, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(100, 130);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // btn2
            // 
            this.btn2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn2.Appearance.BackColor = System.Drawing.Color.FromArgb(91, 122, 172);
            this.btn2.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.btn2.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn2.Appearance.Options.UseBackColor = true;
            this.btn2.Appearance.Options.UseFont = true;
            this.btn2.Appearance.Options.UseForeColor = true;
            this.btn2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn2.Location = new System.Drawing.Point(1, 68);
            this.btn2.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(96, 34);
            this.btn2.TabIndex = 2;
            this.btn2.Text = "Close";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn1
            // 
            this.btn1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn1.Appearance.BackColor = System.Drawing.Color.FromArgb(91, 122, 172);
            this.btn1.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.btn1.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn1.Appearance.Options.UseBackColor = true;
            this.btn1.Appearance.Options.UseFont = true;
            this.btn1.Appearance.Options.UseForeColor = true;
            this.btn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn1.Location = new System.Drawing.Point(1, 28);
            this.btn1.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(96, 34);
            this.btn1.TabIndex = 1;
            this.btn1.Text = "Submit";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(94, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(153, 124);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.groupBox2.Size = new System.Drawing.Size(153, 1);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Value Date";
            this.groupBox2.Visible = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 86.53846F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.46154F));
            this.tableLayoutPanel3.Controls.Add(this.InputDate, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.picBoxDate, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 13);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(156, 0);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // InputDate
            // 
            this.InputDate.Currency = "CNY";
            this.InputDate.CurrentDate = new System.DateTime(2014, 1, 16, 14, 36, 0, 0);
            this.InputDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InputDate.EditValue = "";
            this.InputDate.Enabled = false;
            this.InputDate.Location = new System.Drawing.Point(1, 1);
            this.InputDate.Margin = new System.Windows.Forms.Padding(1);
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
            this.InputDate.Size = new System.Drawing.Size(132, 1);
            this.InputDate.TabIndex = 4;
            // 
            // picBoxDate
            // 
            this.picBoxDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxDate.EditValue = global::Brivalin.YG.Plugin.Trading.Properties.Resources.date;
            this.picBoxDate.Enabled = false;
            this.picBoxDate.Location = new System.Drawing.Point(135, 1);
            this.picBoxDate.Margin = new System.Windows.Forms.Padding(1);
            this.picBoxDate.Name = "picBoxDate";
            this.picBoxDate.Size = new System.Drawing.Size(20, 1);
            this.picBoxDate.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(1, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(1, 0, 3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.groupBox1.Size = new System.Drawing.Size(149, 121);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Price";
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
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(146, 105);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRefresh.Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
            this.btnRefresh.ImageLocation = (DevExpress.XtraEditors.ImageLocation)2;
            this.btnRefresh.Location = new System.Drawing.Point(129, 1);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(16, 24);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txAllin
            // 
            this.txAllin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txAllin.EditValue = "";
            this.txAllin.Location = new System.Drawing.Point(52, 54);
            this.txAllin.Margin = new System.Windows.Forms.Padding(1);
            this.txAllin.Name = "txAllin";
            this.txAllin.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
            this.txAllin.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txAllin.Properties.Appearance.Options.UseBackColor = true;
            this.txAllin.Properties.Appearance.Options.UseForeColor = true;
            this.txAllin.Properties.Appearance.Options.UseTextOptions = true;
            this.txAllin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txAllin.Properties.AutoHeight = false;
            this.txAllin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txAllin.Properties.ReadOnly = true;
            this.txAllin.Size = new System.Drawing.Size(75, 22);
            this.txAllin.TabIndex = 7;
            // 
            // txFwds
            // 
            this.txFwds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txFwds.EditValue = "";
            this.txFwds.Location = new System.Drawing.Point(52, 29);
            this.txFwds.Margin = new System.Windows.Forms.Padding(1);
            this.txFwds.Name = "txFwds";
            this.txFwds.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
            this.txFwds.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txFwds.Properties.Appearance.Options.UseBackColor = true;
            this.txFwds.Properties.Appearance.Options.UseForeColor = true;
            this.txFwds.Properties.Appearance.Options.UseTextOptions = true;
            this.txFwds.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txFwds.Properties.AutoHeight = false;
            this.txFwds.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txFwds.Properties.ReadOnly = true;
            this.txFwds.Size = new System.Drawing.Size(75, 20);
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
            this.labelControl1.Size = new System.Drawing.Size(49, 24);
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
            this.labelControl2.Location = new System.Drawing.Point(1, 27);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(49, 24);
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
            this.labelControl3.Location = new System.Drawing.Point(1, 53);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(49, 24);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "All in";
            // 
            // txspotRate
            // 
            this.txspotRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txspotRate.EditValue = "";
            this.txspotRate.Location = new System.Drawing.Point(52, 3);
            this.txspotRate.Margin = new System.Windows.Forms.Padding(1);
            this.txspotRate.Name = "txspotRate";
            this.txspotRate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
            this.txspotRate.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txspotRate.Properties.Appearance.Options.UseBackColor = true;
            this.txspotRate.Properties.Appearance.Options.UseForeColor = true;
            this.txspotRate.Properties.Appearance.Options.UseTextOptions = true;
            this.txspotRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txspotRate.Properties.AutoHeight = false;
            this.txspotRate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txspotRate.Properties.ReadOnly = true;
            this.txspotRate.Size = new System.Drawing.Size(75, 20);
            this.txspotRate.TabIndex = 3;
            // 
            // TOptionalFwdUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyFwd);
            this.Name = "TOptionalFwdUI";
            this.Size = new System.Drawing.Size(593, 160);
            this.Controls.SetChildIndex(this.tblyFwd, 0);
            this.tblyFwd.ResumeLayout(false);
            this.tblyPair.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tblyAmount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beginPeriodDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginPeriodDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPeriodDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPeriodDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginPicBoxDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPicBoxDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginCobType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endCobType.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InputDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDate.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txAllin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txFwds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txspotRate.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblyFwd;
        private System.Windows.Forms.TableLayoutPanel tblyPair;
        private DevExpress.XtraEditors.LabelControl lbType;
        private DevExpress.XtraEditors.LabelControl lbPair;
        private DevExpress.XtraEditors.LabelControl lbDirection;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.TextEdit txAllin;
        private DevExpress.XtraEditors.TextEdit txFwds;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txspotRate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate;
        private DevExpress.XtraEditors.PictureEdit picBoxDate;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tblyAmount;
        private DevExpress.XtraEditors.LabelControl lbPair2;
        private DevExpress.XtraEditors.LabelControl lbPair1;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount1;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx beginPeriodDate;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx endPeriodDate;
        private DevExpress.XtraEditors.PictureEdit beginPicBoxDate;
        private DevExpress.XtraEditors.PictureEdit endPicBoxDate;
        private DevExpress.XtraEditors.ComboBoxEdit beginCobType;
        private DevExpress.XtraEditors.ComboBoxEdit endCobType;
        private DevExpress.XtraEditors.LabelControl beginPeriodLable;
        private DevExpress.XtraEditors.LabelControl endPeriodLable;
    }
}
