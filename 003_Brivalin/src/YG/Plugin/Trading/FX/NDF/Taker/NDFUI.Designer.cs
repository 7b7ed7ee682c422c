namespace Brivalin.YG.Plugin.Trading.FX.NDF.Taker
{
    partial class NDFUI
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NDFUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTitle = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btn1 = new Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn2();
            this.btn2 = new Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn2();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelSidePair1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxPair = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxFixing = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxCCY = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxDT1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxDT2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.inputAmount1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.inputAmount2 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.InputDate1 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.InputDate2 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.labelMargin = new DevExpress.XtraEditors.LabelControl();
            this.labelSidePair2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelPrice2a = new DevExpress.XtraEditors.LabelControl();
            this.labelPrice2b = new DevExpress.XtraEditors.LabelControl();
            this.labelPrice2 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelPrice1 = new DevExpress.XtraEditors.LabelControl();
            this.labelPrice1a = new DevExpress.XtraEditors.LabelControl();
            this.labelPrice1b = new DevExpress.XtraEditors.LabelControl();
            this.radioSell = new System.Windows.Forms.RadioButton();
            this.radioBuy = new System.Windows.Forms.RadioButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPair.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFixing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCCY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate2)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelTitle
            // 
            this.labelTitle.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelTitle.Appearance.Font")));
            this.labelTitle.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Appearance.Options.UseBackColor = true;
            this.labelTitle.Appearance.Options.UseFont = true;
            this.labelTitle.Appearance.Options.UseForeColor = true;
            this.labelTitle.Appearance.Options.UseTextOptions = true;
            this.labelTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btn1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn2, 3, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btn1
            // 
            resources.ApplyResources(this.btn1, "btn1");
            this.btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn1.Name = "btn1";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            resources.ApplyResources(this.btn2, "btn2");
            this.btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
            this.btn2.Name = "btn2";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl4, 7, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl8, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelSidePair1, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl11, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.labelControl12, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxPair, 10, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxFixing, 10, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxCCY, 10, 2);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxDT1, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxDT2, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.inputAmount1, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.inputAmount2, 10, 3);
            this.tableLayoutPanel3.Controls.Add(this.InputDate1, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.InputDate2, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelMargin, 2, 5);
            this.tableLayoutPanel3.Controls.Add(this.labelSidePair2, 7, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl9, 6, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl7, 6, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 6, 6);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 2, 6);
            this.tableLayoutPanel3.Controls.Add(this.radioSell, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.radioBuy, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl5, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.textEdit1, 2, 4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.tableLayoutPanel3.SetColumnSpan(this.labelControl4, 2);
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Name = "labelControl8";
            // 
            // labelSidePair1
            // 
            resources.ApplyResources(this.labelSidePair1, "labelSidePair1");
            this.labelSidePair1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSidePair1.Appearance.Font")));
            this.labelSidePair1.Appearance.Options.UseFont = true;
            this.labelSidePair1.Name = "labelSidePair1";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl12.Appearance.Font")));
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Name = "labelControl12";
            // 
            // comboBoxPair
            // 
            resources.ApplyResources(this.comboBoxPair, "comboBoxPair");
            this.comboBoxPair.Name = "comboBoxPair";
            this.comboBoxPair.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxPair.Properties.Appearance.Font")));
            this.comboBoxPair.Properties.Appearance.Options.UseFont = true;
            this.comboBoxPair.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxPair.Properties.AutoHeight")));
            this.comboBoxPair.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxPair.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxPair.Properties.Buttons"))))});
            this.comboBoxPair.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxPair.SelectedIndexChanged += new System.EventHandler(this.comboBoxPair_SelectedIndexChanged);
            this.comboBoxPair.Paint += new System.Windows.Forms.PaintEventHandler(this.comboBoxPair_Paint);
            this.comboBoxPair.Resize += new System.EventHandler(this.comboBoxPair_Resize);
            // 
            // comboBoxFixing
            // 
            resources.ApplyResources(this.comboBoxFixing, "comboBoxFixing");
            this.comboBoxFixing.Name = "comboBoxFixing";
            this.comboBoxFixing.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxFixing.Properties.Appearance.Font")));
            this.comboBoxFixing.Properties.Appearance.Options.UseFont = true;
            this.comboBoxFixing.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxFixing.Properties.AutoHeight")));
            this.comboBoxFixing.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxFixing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxFixing.Properties.Buttons"))))});
            this.comboBoxFixing.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxFixing.SelectedIndexChanged += new System.EventHandler(this.comboBoxFixing_SelectedIndexChanged);
            this.comboBoxFixing.EditValueChanged += new System.EventHandler(this.comboBoxFixing_EditValueChanged);
            this.comboBoxFixing.Paint += new System.Windows.Forms.PaintEventHandler(this.comboBoxFixing_Paint);
            this.comboBoxFixing.Resize += new System.EventHandler(this.comboBoxFixing_Resize);
            // 
            // comboBoxCCY
            // 
            resources.ApplyResources(this.comboBoxCCY, "comboBoxCCY");
            this.comboBoxCCY.Name = "comboBoxCCY";
            this.comboBoxCCY.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxCCY.Properties.Appearance.Font")));
            this.comboBoxCCY.Properties.Appearance.Options.UseFont = true;
            this.comboBoxCCY.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxCCY.Properties.AutoHeight")));
            this.comboBoxCCY.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxCCY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxCCY.Properties.Buttons"))))});
            this.comboBoxCCY.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxCCY.SelectedIndexChanged += new System.EventHandler(this.comboBoxCCY_SelectedIndexChanged);
            this.comboBoxCCY.Paint += new System.Windows.Forms.PaintEventHandler(this.comboBoxCCY_Paint);
            this.comboBoxCCY.Resize += new System.EventHandler(this.comboBoxCCY_Resize);
            // 
            // comboBoxDT1
            // 
            resources.ApplyResources(this.comboBoxDT1, "comboBoxDT1");
            this.comboBoxDT1.Name = "comboBoxDT1";
            this.comboBoxDT1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxDT1.Properties.Appearance.Font")));
            this.comboBoxDT1.Properties.Appearance.Options.UseFont = true;
            this.comboBoxDT1.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxDT1.Properties.AutoHeight")));
            this.comboBoxDT1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxDT1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxDT1.Properties.Buttons"))))});
            this.comboBoxDT1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxDT1.SelectedIndexChanged += new System.EventHandler(this.comboBoxDT1_SelectedIndexChanged);
            this.comboBoxDT1.Paint += new System.Windows.Forms.PaintEventHandler(this.comboBoxDT1_Paint);
            this.comboBoxDT1.Leave += new System.EventHandler(this.comboBoxDT1_Leave);
            this.comboBoxDT1.Resize += new System.EventHandler(this.comboBoxDT1_Resize);
            // 
            // comboBoxDT2
            // 
            resources.ApplyResources(this.comboBoxDT2, "comboBoxDT2");
            this.comboBoxDT2.Name = "comboBoxDT2";
            this.comboBoxDT2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxDT2.Properties.Appearance.Font")));
            this.comboBoxDT2.Properties.Appearance.Options.UseFont = true;
            this.comboBoxDT2.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxDT2.Properties.AutoHeight")));
            this.comboBoxDT2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxDT2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxDT2.Properties.Buttons"))))});
            this.comboBoxDT2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxDT2.SelectedIndexChanged += new System.EventHandler(this.comboBoxDT2_SelectedIndexChanged);
            this.comboBoxDT2.Paint += new System.Windows.Forms.PaintEventHandler(this.comboBoxDT2_Paint);
            this.comboBoxDT2.Resize += new System.EventHandler(this.comboBoxDT2_Resize);
            // 
            // inputAmount1
            // 
            resources.ApplyResources(this.inputAmount1, "inputAmount1");
            this.tableLayoutPanel3.SetColumnSpan(this.inputAmount1, 4);
            this.inputAmount1.EnterMoveNextControl = true;
            this.inputAmount1.Name = "inputAmount1";
            this.inputAmount1.Precision = ((uint)(2u));
            this.inputAmount1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1.Properties.Appearance.Font")));
            this.inputAmount1.Properties.Appearance.Options.UseFont = true;
            this.inputAmount1.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount1.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1.Properties.AppearanceFocused.Font")));
            this.inputAmount1.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount1.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount1.Properties.AutoHeight")));
            this.inputAmount1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inputAmount1.Properties.Mask.EditMask = resources.GetString("inputAmount1.Properties.Mask.EditMask");
            this.inputAmount1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount1.Properties.Mask.MaskType")));
            this.inputAmount1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.inputAmount1.Properties.MaskSettings.Set("allowBlankInput", true);
            this.inputAmount1.Properties.MaskSettings.Set("mask", "(\\d){0,20}(\\.\\d{0,2}){0,1}");
            this.inputAmount1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            this.inputAmount1.EditValueChanged += new System.EventHandler(this.inputAmount1_EditValueChanged);
            this.inputAmount1.Paint += new System.Windows.Forms.PaintEventHandler(this.inputAmount1_Paint);
            this.inputAmount1.Leave += new System.EventHandler(this.inputAmount1_Leave);
            this.inputAmount1.Resize += new System.EventHandler(this.inputAmount1_Resize);
            // 
            // inputAmount2
            // 
            resources.ApplyResources(this.inputAmount2, "inputAmount2");
            this.inputAmount2.EnterMoveNextControl = true;
            this.inputAmount2.Name = "inputAmount2";
            this.inputAmount2.Precision = ((uint)(2u));
            this.inputAmount2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2.Properties.Appearance.Font")));
            this.inputAmount2.Properties.Appearance.Options.UseFont = true;
            this.inputAmount2.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount2.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2.Properties.AppearanceFocused.Font")));
            this.inputAmount2.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount2.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount2.Properties.AutoHeight")));
            this.inputAmount2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inputAmount2.Properties.Mask.EditMask = resources.GetString("inputAmount2.Properties.Mask.EditMask");
            this.inputAmount2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount2.Properties.Mask.MaskType")));
            this.inputAmount2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.inputAmount2.Properties.MaskSettings.Set("allowBlankInput", true);
            this.inputAmount2.Properties.MaskSettings.Set("mask", "(\\d){0,20}(\\.\\d{0,2}){0,1}");
            this.inputAmount2.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            this.inputAmount2.EditValueChanged += new System.EventHandler(this.inputAmount2_EditValueChanged);
            this.inputAmount2.Paint += new System.Windows.Forms.PaintEventHandler(this.inputAmount2_Paint);
            this.inputAmount2.Leave += new System.EventHandler(this.inputAmount2_Leave);
            this.inputAmount2.Resize += new System.EventHandler(this.inputAmount2_Resize);
            // 
            // InputDate1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.InputDate1, 3);
            this.InputDate1.Currency = "CNY";
            this.InputDate1.CurrentDate = new System.DateTime(2014, 1, 16, 0, 0, 0, 0);
            resources.ApplyResources(this.InputDate1, "InputDate1");
            this.InputDate1.Name = "InputDate1";
            this.InputDate1.EditValueChanged += new System.EventHandler(this.InputDate1_EditValueChanged);
            this.InputDate1.Paint += new System.Windows.Forms.PaintEventHandler(this.InputDate1_Paint);
            this.InputDate1.Leave += new System.EventHandler(this.InputDate1_Leave);
            this.InputDate1.Resize += new System.EventHandler(this.InputDate1_Resize);
            // 
            // InputDate2
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.InputDate2, 3);
            this.InputDate2.Currency = "CNY";
            this.InputDate2.CurrentDate = new System.DateTime(2014, 1, 16, 0, 0, 0, 0);
            resources.ApplyResources(this.InputDate2, "InputDate2");
            this.InputDate2.Name = "InputDate2";
            this.InputDate2.EditValueChanged += new System.EventHandler(this.InputDate2_EditValueChanged);
            this.InputDate2.Paint += new System.Windows.Forms.PaintEventHandler(this.InputDate2_Paint);
            this.InputDate2.Resize += new System.EventHandler(this.InputDate2_Resize);
            // 
            // labelMargin
            // 
            resources.ApplyResources(this.labelMargin, "labelMargin");
            this.labelMargin.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelMargin.Appearance.Font")));
            this.labelMargin.Appearance.Options.UseFont = true;
            this.tableLayoutPanel3.SetColumnSpan(this.labelMargin, 3);
            this.labelMargin.Name = "labelMargin";
            // 
            // labelSidePair2
            // 
            resources.ApplyResources(this.labelSidePair2, "labelSidePair2");
            this.labelSidePair2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSidePair2.Appearance.Font")));
            this.labelSidePair2.Appearance.Options.UseFont = true;
            this.tableLayoutPanel3.SetColumnSpan(this.labelSidePair2, 2);
            this.labelSidePair2.Name = "labelSidePair2";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.Options.UseFont = true;
            this.tableLayoutPanel3.SetColumnSpan(this.labelControl9, 3);
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.tableLayoutPanel3.SetColumnSpan(this.labelControl7, 3);
            this.labelControl7.Name = "labelControl7";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel4, 3);
            this.tableLayoutPanel4.Controls.Add(this.labelPrice2a, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelPrice2b, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelPrice2, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel3.SetRowSpan(this.tableLayoutPanel4, 2);
            // 
            // labelPrice2a
            // 
            this.labelPrice2a.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelPrice2a.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPrice2a.Appearance.Font")));
            this.labelPrice2a.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelPrice2a.Appearance.Options.UseBackColor = true;
            this.labelPrice2a.Appearance.Options.UseFont = true;
            this.labelPrice2a.Appearance.Options.UseForeColor = true;
            this.labelPrice2a.Appearance.Options.UseTextOptions = true;
            this.labelPrice2a.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelPrice2a, "labelPrice2a");
            this.labelPrice2a.Name = "labelPrice2a";
            // 
            // labelPrice2b
            // 
            this.labelPrice2b.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelPrice2b.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPrice2b.Appearance.Font")));
            this.labelPrice2b.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelPrice2b.Appearance.Options.UseBackColor = true;
            this.labelPrice2b.Appearance.Options.UseFont = true;
            this.labelPrice2b.Appearance.Options.UseForeColor = true;
            this.labelPrice2b.Appearance.Options.UseTextOptions = true;
            this.labelPrice2b.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelPrice2b, "labelPrice2b");
            this.labelPrice2b.Name = "labelPrice2b";
            // 
            // labelPrice2
            // 
            this.labelPrice2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelPrice2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPrice2.Appearance.Font")));
            this.labelPrice2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelPrice2.Appearance.Options.UseBackColor = true;
            this.labelPrice2.Appearance.Options.UseFont = true;
            this.labelPrice2.Appearance.Options.UseForeColor = true;
            this.labelPrice2.Appearance.Options.UseTextOptions = true;
            this.labelPrice2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelPrice2, "labelPrice2");
            this.tableLayoutPanel4.SetColumnSpan(this.labelPrice2, 2);
            this.labelPrice2.Name = "labelPrice2";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel5, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelPrice1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelPrice1a, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelPrice1b, 1, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel3.SetRowSpan(this.tableLayoutPanel5, 2);
            // 
            // labelPrice1
            // 
            this.labelPrice1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelPrice1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPrice1.Appearance.Font")));
            this.labelPrice1.Appearance.Options.UseBackColor = true;
            this.labelPrice1.Appearance.Options.UseFont = true;
            this.labelPrice1.Appearance.Options.UseTextOptions = true;
            this.labelPrice1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelPrice1, "labelPrice1");
            this.tableLayoutPanel5.SetColumnSpan(this.labelPrice1, 2);
            this.labelPrice1.Name = "labelPrice1";
            // 
            // labelPrice1a
            // 
            this.labelPrice1a.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelPrice1a.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPrice1a.Appearance.Font")));
            this.labelPrice1a.Appearance.Options.UseBackColor = true;
            this.labelPrice1a.Appearance.Options.UseFont = true;
            this.labelPrice1a.Appearance.Options.UseTextOptions = true;
            this.labelPrice1a.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelPrice1a, "labelPrice1a");
            this.labelPrice1a.Name = "labelPrice1a";
            // 
            // labelPrice1b
            // 
            this.labelPrice1b.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelPrice1b.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPrice1b.Appearance.Font")));
            this.labelPrice1b.Appearance.Options.UseBackColor = true;
            this.labelPrice1b.Appearance.Options.UseFont = true;
            this.labelPrice1b.Appearance.Options.UseTextOptions = true;
            this.labelPrice1b.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelPrice1b, "labelPrice1b");
            this.labelPrice1b.Name = "labelPrice1b";
            // 
            // radioSell
            // 
            resources.ApplyResources(this.radioSell, "radioSell");
            this.radioSell.Name = "radioSell";
            this.radioSell.TabStop = true;
            this.radioSell.UseVisualStyleBackColor = true;
            this.radioSell.CheckedChanged += new System.EventHandler(this.radioBuySell_CheckedChanged);
            // 
            // radioBuy
            // 
            resources.ApplyResources(this.radioBuy, "radioBuy");
            this.tableLayoutPanel3.SetColumnSpan(this.radioBuy, 2);
            this.radioBuy.Name = "radioBuy";
            this.radioBuy.TabStop = true;
            this.radioBuy.UseVisualStyleBackColor = true;
            this.radioBuy.CheckedChanged += new System.EventHandler(this.radioBuySell_CheckedChanged);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Name = "labelControl5";
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.tableLayoutPanel3.SetColumnSpan(this.textEdit1, 5);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit1.Properties.Appearance.Font")));
            this.textEdit1.Properties.Appearance.Options.UseFont = true;
            this.textEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit1.Properties.AutoHeight")));
            this.textEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit1.Paint += new System.Windows.Forms.PaintEventHandler(this.textEdit1_Paint);
            // 
            // NDFUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "NDFUI";
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPair.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFixing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCCY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate2)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelSidePair1;
        private DevExpress.XtraEditors.LabelControl labelSidePair2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelMargin;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private System.Windows.Forms.RadioButton radioSell;
        private System.Windows.Forms.RadioButton radioBuy;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxPair;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxFixing;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxCCY;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDT1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDT2;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate1;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate2;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount1;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount2;
        private DevExpress.XtraEditors.LabelControl labelPrice1;
        private DevExpress.XtraEditors.LabelControl labelPrice1b;
        private DevExpress.XtraEditors.LabelControl labelPrice1a;
        private DevExpress.XtraEditors.LabelControl labelPrice2;
        private DevExpress.XtraEditors.LabelControl labelPrice2a;
        private DevExpress.XtraEditors.LabelControl labelPrice2b;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn2 btn1;
        private Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn2 btn2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit1;
    }
}
