namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Taker
{
    partial class TOptExtensionUI
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.TextEdit tx1;
        private DevExpress.XtraEditors.TextEdit tx2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount1;
        private DevExpress.XtraEditors.LabelControl lbPair1;
        private DevExpress.XtraEditors.LabelControl lbPair2;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount2;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textEdit1;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TOptExtensionUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.mdtInputDateEx1 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.inputAmount1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.lbPair1 = new DevExpress.XtraEditors.LabelControl();
            this.lbPair2 = new DevExpress.XtraEditors.LabelControl();
            this.inputAmount2 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.InputDate = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.tx1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tx2 = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider2 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.btn1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.btn2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.BackColor")));
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.btn1, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.btn2, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.labelControl8, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.mdtInputDateEx1, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.inputAmount1, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbPair1, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbPair2, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.inputAmount2, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.simpleButton1, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.simpleButton2, 3, 2);
            this.tableLayoutPanel5.Controls.Add(this.labelControl5, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelControl6, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.InputDate, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl8.Appearance.ForeColor")));
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl8.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // mdtInputDateEx1
            // 
            this.mdtInputDateEx1.Currency = "CNY";
            this.mdtInputDateEx1.CurrentDate = new System.DateTime(2014, 1, 16, 14, 36, 0, 0);
            resources.ApplyResources(this.mdtInputDateEx1, "mdtInputDateEx1");
            this.dxErrorProvider1.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.mdtInputDateEx1.Name = "mdtInputDateEx1";
            this.mdtInputDateEx1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx1.Properties.Appearance.Font")));
            this.mdtInputDateEx1.Properties.Appearance.Options.UseFont = true;
            this.mdtInputDateEx1.Properties.Appearance.Options.UseTextOptions = true;
            this.mdtInputDateEx1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.mdtInputDateEx1.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx1.Properties.AppearanceFocused.Font")));
            this.mdtInputDateEx1.Properties.AppearanceFocused.Options.UseFont = true;
            this.mdtInputDateEx1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.mdtInputDateEx1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.mdtInputDateEx1.Properties.AutoHeight = ((bool)(resources.GetObject("mdtInputDateEx1.Properties.AutoHeight")));
            this.mdtInputDateEx1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mdtInputDateEx1.Properties.Buttons"))))});
            this.mdtInputDateEx1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.mdtInputDateEx1.EditValueChanged += new System.EventHandler(this.mdtInputDateEx1_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // inputAmount1
            // 
            resources.ApplyResources(this.inputAmount1, "inputAmount1");
            this.inputAmount1.EnterMoveNextControl = true;
            this.dxErrorProvider1.SetIconAlignment(this.inputAmount1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.inputAmount1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.inputAmount1.Name = "inputAmount1";
            this.inputAmount1.Precision = 2;
            this.inputAmount1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("inputAmount1.Properties.Appearance.BackColor")));
            this.inputAmount1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1.Properties.Appearance.Font")));
            this.inputAmount1.Properties.Appearance.Options.UseBackColor = true;
            this.inputAmount1.Properties.Appearance.Options.UseFont = true;
            this.inputAmount1.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount1.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1.Properties.AppearanceFocused.Font")));
            this.inputAmount1.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount1.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount1.Properties.AutoHeight")));
            this.inputAmount1.Properties.Mask.EditMask = resources.GetString("inputAmount1.Properties.Mask.EditMask");
            this.inputAmount1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount1.Properties.Mask.MaskType")));
            this.inputAmount1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Amount;
            this.inputAmount1.EditValueChanged += new System.EventHandler(this.inputAmount1_EditValueChanged);
            // 
            // lbPair1
            // 
            this.lbPair1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbPair1.Appearance.Font")));
            this.lbPair1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbPair1.Appearance.ForeColor")));
            this.lbPair1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPair1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbPair1, "lbPair1");
            this.lbPair1.Name = "lbPair1";
            // 
            // lbPair2
            // 
            this.lbPair2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbPair2.Appearance.Font")));
            this.lbPair2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbPair2.Appearance.ForeColor")));
            this.lbPair2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPair2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbPair2, "lbPair2");
            this.lbPair2.Name = "lbPair2";
            // 
            // inputAmount2
            // 
            resources.ApplyResources(this.inputAmount2, "inputAmount2");
            this.inputAmount2.EnterMoveNextControl = true;
            this.dxErrorProvider1.SetIconAlignment(this.inputAmount2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.inputAmount2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.inputAmount2.Name = "inputAmount2";
            this.inputAmount2.Precision = 2;
            this.inputAmount2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2.Properties.Appearance.Font")));
            this.inputAmount2.Properties.Appearance.Options.UseFont = true;
            this.inputAmount2.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount2.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2.Properties.AppearanceFocused.Font")));
            this.inputAmount2.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount2.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount2.Properties.AutoHeight")));
            this.inputAmount2.Properties.Mask.EditMask = resources.GetString("inputAmount2.Properties.Mask.EditMask");
            this.inputAmount2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount2.Properties.Mask.MaskType")));
            this.inputAmount2.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Amount;
            this.inputAmount2.EditValueChanged += new System.EventHandler(this.inputAmount2_EditValueChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButton1.Appearance.BackColor")));
            this.simpleButton1.Appearance.Options.UseBackColor = true;
            this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButton2.Appearance.BackColor")));
            this.simpleButton2.Appearance.Options.UseBackColor = true;
            this.simpleButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl5.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl6.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // InputDate
            // 
            this.InputDate.Currency = "CNY";
            this.InputDate.CurrentDate = new System.DateTime(2014, 1, 16, 14, 36, 0, 0);
            resources.ApplyResources(this.InputDate, "InputDate");
            this.dxErrorProvider1.SetIconAlignment(this.InputDate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.InputDate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.InputDate.Name = "InputDate";
            this.InputDate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("InputDate.Properties.Appearance.Font")));
            this.InputDate.Properties.Appearance.Options.UseFont = true;
            this.InputDate.Properties.Appearance.Options.UseTextOptions = true;
            this.InputDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.InputDate.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("InputDate.Properties.AppearanceFocused.Font")));
            this.InputDate.Properties.AppearanceFocused.Options.UseFont = true;
            this.InputDate.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.InputDate.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.InputDate.Properties.AutoHeight = ((bool)(resources.GetObject("InputDate.Properties.AutoHeight")));
            this.InputDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("InputDate.Properties.Buttons"))))});
            this.InputDate.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.InputDate.EditValueChanged += new System.EventHandler(this.InputDate_EditValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.textEdit1, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.tx1, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelControl1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelControl7, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelControl4, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tx2, 1, 0);
            this.tableLayoutPanel4.ForeColor = System.Drawing.Color.Black;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit1.Properties.AutoHeight")));
            this.textEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit1.Properties.Mask.MaskType")));
            this.textEdit1.EditValueChanged += new System.EventHandler(this.textEdit1_EditValueChanged);
            // 
            // tx1
            // 
            resources.ApplyResources(this.tx1, "tx1");
            this.tx1.Name = "tx1";
            this.tx1.Properties.Appearance.Options.UseTextOptions = true;
            this.tx1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tx1.Properties.AutoHeight = ((bool)(resources.GetObject("tx1.Properties.AutoHeight")));
            this.tx1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tx1.Properties.Mask.MaskType")));
            this.tx1.Properties.ReadOnly = true;
            this.tx1.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.tx1_CustomDisplayText);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl7.Appearance.ForeColor")));
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // tx2
            // 
            resources.ApplyResources(this.tx2, "tx2");
            this.tx2.Name = "tx2";
            this.tx2.Properties.Appearance.Options.UseTextOptions = true;
            this.tx2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tx2.Properties.AutoHeight = ((bool)(resources.GetObject("tx2.Properties.AutoHeight")));
            this.tx2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tx2.Properties.Mask.MaskType")));
            this.tx2.EditValueChanged += new System.EventHandler(this.tx2_EditValueChanged);
            this.tx2.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.tx2_CustomDisplayText);
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // dxErrorProvider2
            // 
            this.dxErrorProvider2.ContainerControl = this;
            // 
            // btn1
            // 
            this.btn1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btn1.Appearance.BackColor")));
            this.btn1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn1.Appearance.Font")));
            this.btn1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btn1.Appearance.ForeColor")));
            this.btn1.Appearance.Options.UseBackColor = true;
            this.btn1.Appearance.Options.UseFont = true;
            this.btn1.Appearance.Options.UseForeColor = true;
            this.btn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            resources.ApplyResources(this.btn1, "btn1");
            this.btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn1.Name = "btn1";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            this.btn2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btn2.Appearance.BackColor")));
            this.btn2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn2.Appearance.Font")));
            this.btn2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btn2.Appearance.ForeColor")));
            this.btn2.Appearance.Options.UseBackColor = true;
            this.btn2.Appearance.Options.UseFont = true;
            this.btn2.Appearance.Options.UseForeColor = true;
            this.btn2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            resources.ApplyResources(this.btn2, "btn2");
            this.btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn2.Name = "btn2";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // TOptExtensionUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TOptExtensionUI";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
