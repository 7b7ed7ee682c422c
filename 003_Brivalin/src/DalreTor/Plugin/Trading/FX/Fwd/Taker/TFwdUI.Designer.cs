namespace Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Taker
{
    partial class TFwdUI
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

        private void InitializeComponent()
        {
            this.tblyFwd = new System.Windows.Forms.TableLayoutPanel();
            this.tblyPair = new System.Windows.Forms.TableLayoutPanel();
            this.lbType = new DevExpress.XtraEditors.LabelControl();
            this.lbPair = new DevExpress.XtraEditors.LabelControl();
            this.lbDirection = new DevExpress.XtraEditors.LabelControl();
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.InputDate = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.cobBoxType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.picBoxDate = new DevExpress.XtraEditors.PictureEdit();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tblyAmount = new System.Windows.Forms.TableLayoutPanel();
            this.lbPair2 = new DevExpress.XtraEditors.LabelControl();
            this.lbPair1 = new DevExpress.XtraEditors.LabelControl();
            this.inputAmount1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.inputAmount2 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btn2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.btn1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.tblyFwd.SuspendLayout();
            this.tblyPair.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txAllin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txFwds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txspotRate.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobBoxType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDate.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tblyAmount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblyFwd
            // 
            this.tblyFwd.ColumnCount = 4;
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.04729F));
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.52389F));
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.86821F));
            this.tblyFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.79242F));
            this.tblyFwd.Controls.Add(this.tblyPair, 0, 0);
            this.tblyFwd.Controls.Add(this.groupBox1, 1, 0);
            this.tblyFwd.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tblyFwd.Controls.Add(this.tableLayoutPanel4, 3, 0);
            this.tblyFwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyFwd.Location = new System.Drawing.Point(0, 31);
            this.tblyFwd.Name = "tblyFwd";
            this.tblyFwd.RowCount = 3;
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblyFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyFwd.Size = new System.Drawing.Size(563, 345);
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
            this.tblyPair.Location = new System.Drawing.Point(3, 3);
            this.tblyPair.Name = "tblyPair";
            this.tblyPair.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tblyPair.RowCount = 3;
            this.tblyPair.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tblyPair.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tblyPair.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tblyPair.Size = new System.Drawing.Size(84, 86);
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
            this.lbType.Location = new System.Drawing.Point(3, 52);
            this.lbType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(81, 31);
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
            this.lbPair.Size = new System.Drawing.Size(81, 27);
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
            this.lbDirection.Size = new System.Drawing.Size(81, 19);
            this.lbDirection.TabIndex = 4;
            this.lbDirection.Text = "Sell";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(91, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(1, 0, 3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(144, 89);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Price";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.09934F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.99338F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.24503F));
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
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(138, 73);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRefresh.Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
            this.btnRefresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRefresh.Location = new System.Drawing.Point(119, 1);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(18, 22);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txAllin
            // 
            this.txAllin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txAllin.EditValue = "";
            this.txAllin.Location = new System.Drawing.Point(49, 49);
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
            this.txAllin.Size = new System.Drawing.Size(68, 23);
            this.txAllin.TabIndex = 7;
            // 
            // txFwds
            // 
            this.txFwds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txFwds.EditValue = "";
            this.txFwds.Location = new System.Drawing.Point(49, 25);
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
            this.txFwds.Size = new System.Drawing.Size(68, 22);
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
            this.labelControl1.Size = new System.Drawing.Size(46, 22);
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
            this.labelControl2.Location = new System.Drawing.Point(1, 25);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(46, 22);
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
            this.labelControl3.Location = new System.Drawing.Point(1, 49);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(46, 23);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "All in";
            // 
            // txspotRate
            // 
            this.txspotRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txspotRate.EditValue = "";
            this.txspotRate.Location = new System.Drawing.Point(49, 1);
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
            this.txspotRate.Size = new System.Drawing.Size(68, 22);
            this.txspotRate.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox3, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(241, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.16867F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 57.83133F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(217, 89);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.groupBox2.Size = new System.Drawing.Size(217, 37);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Value Date";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.33333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.33334F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.86076F));
            this.tableLayoutPanel3.Controls.Add(this.InputDate, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cobBoxType, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.picBoxDate, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 13);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(211, 21);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // InputDate
            // 
            this.InputDate.Currency = "CNY";
            this.InputDate.CurrentDate = new System.DateTime(2014, 1, 16, 14, 36, 0, 0);
            this.InputDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InputDate.EditValue = "2014/01/16";
            this.InputDate.Location = new System.Drawing.Point(54, 1);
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
            this.InputDate.Size = new System.Drawing.Size(136, 19);
            this.InputDate.TabIndex = 4;
            this.InputDate.EditValueChanged += new System.EventHandler(this.InputDate_EditValueChanged);
            // 
            // cobBoxType
            // 
            this.cobBoxType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cobBoxType.EditValue = "";
            this.cobBoxType.Location = new System.Drawing.Point(1, 1);
            this.cobBoxType.Margin = new System.Windows.Forms.Padding(1);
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
            this.cobBoxType.Size = new System.Drawing.Size(51, 19);
            this.cobBoxType.TabIndex = 0;
            this.cobBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // picBoxDate
            // 
            this.picBoxDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxDate.EditValue = global::Brivalin.YG.Plugin.Trading.Properties.Resources.date;
            this.picBoxDate.Location = new System.Drawing.Point(192, 1);
            this.picBoxDate.Margin = new System.Windows.Forms.Padding(1);
            this.picBoxDate.Name = "picBoxDate";
            this.picBoxDate.Size = new System.Drawing.Size(18, 19);
            this.picBoxDate.TabIndex = 5;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tblyAmount);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.groupBox3.ForeColor = System.Drawing.Color.Blue;
            this.groupBox3.Location = new System.Drawing.Point(0, 37);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.groupBox3.Size = new System.Drawing.Size(217, 52);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Amount";
            // 
            // tblyAmount
            // 
            this.tblyAmount.ColumnCount = 3;
            this.tblyAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.33333F));
            this.tblyAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.77778F));
            this.tblyAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.598725F));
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
            this.tblyAmount.Size = new System.Drawing.Size(211, 37);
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
            this.lbPair2.Location = new System.Drawing.Point(1, 19);
            this.lbPair2.Margin = new System.Windows.Forms.Padding(1);
            this.lbPair2.Name = "lbPair2";
            this.lbPair2.Size = new System.Drawing.Size(51, 17);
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
            this.lbPair1.Size = new System.Drawing.Size(51, 16);
            this.lbPair1.TabIndex = 1;
            this.lbPair1.Text = "USD";
            // 
            // inputAmount1
            // 
            this.inputAmount1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputAmount1.EnterMoveNextControl = true;
            this.inputAmount1.Location = new System.Drawing.Point(54, 0);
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
            this.inputAmount1.Size = new System.Drawing.Size(137, 17);
            this.inputAmount1.TabIndex = 3;
            this.inputAmount1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Amount;
            this.inputAmount1.EditValueChanged += new System.EventHandler(this.inputAmount1_EditValueChanged);
            // 
            // inputAmount2
            // 
            this.inputAmount2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputAmount2.EnterMoveNextControl = true;
            this.inputAmount2.Location = new System.Drawing.Point(54, 19);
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
            this.inputAmount2.Size = new System.Drawing.Size(137, 17);
            this.inputAmount2.TabIndex = 4;
            this.inputAmount2.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Amount;
            this.inputAmount2.EditValueChanged += new System.EventHandler(this.inputAmount2_EditValueChanged);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.btn2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.btn1, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(461, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(102, 92);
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
            this.btn2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn2.Location = new System.Drawing.Point(1, 49);
            this.btn2.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(98, 34);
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
            this.btn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn1.Location = new System.Drawing.Point(1, 9);
            this.btn1.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(98, 34);
            this.btn1.TabIndex = 1;
            this.btn1.Text = "Submit";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // TFwdUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyFwd);
            this.Name = "TFwdUI";
            this.Controls.SetChildIndex(this.tblyFwd, 0);
            this.tblyFwd.ResumeLayout(false);
            this.tblyPair.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txAllin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txFwds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txspotRate.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InputDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobBoxType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDate.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.tblyAmount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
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
        private DevExpress.XtraEditors.ComboBoxEdit cobBoxType;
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
    }
}
