namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Terms
{
    partial class BarrierDoubleKnockOutUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarrierDoubleKnockOutUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rgCallPutCur = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ceQuant = new DevExpress.XtraEditors.CheckEdit();
            this.comboQuanto = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.comboTime = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboCcy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.spinStrike = new DevExpress.XtraEditors.SpinEdit();
            this.textMkt = new DevExpress.XtraEditors.TextEdit();
            this.rgCallPut = new DevExpress.XtraEditors.RadioGroup();
            this.rgNotional = new DevExpress.XtraEditors.RadioGroup();
            this.mdtInputDateEx1 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.mdtInputDateEx2 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.mdtInputDateEx3 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.ibNotional = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.lcDownRebateCur = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinDownBarrier = new DevExpress.XtraEditors.SpinEdit();
            this.lcUpRebateCur = new DevExpress.XtraEditors.LabelControl();
            this.inputDownRebate = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.inputUpRebate = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.spinUpBarrier = new DevExpress.XtraEditors.SpinEdit();
            this.dxErrorProvider2 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider4 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider3 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider5 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider6 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider7 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgCallPutCur.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceQuant.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboQuanto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCcy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinStrike.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCallPut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgNotional.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ibNotional.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDownBarrier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputDownRebate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputUpRebate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinUpBarrier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider7)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.rgCallPutCur, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ceQuant, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboQuanto, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl10, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboTime, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboCcy, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl13, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelControl12, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl9, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl11, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.spinStrike, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.textMkt, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.rgCallPut, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.rgNotional, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.mdtInputDateEx1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.mdtInputDateEx2, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.mdtInputDateEx3, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkEdit2, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.checkEdit3, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.ibNotional, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.lcDownRebateCur, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.spinDownBarrier, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lcUpRebateCur, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.inputDownRebate, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.inputUpRebate, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.spinUpBarrier, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 4, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // rgCallPutCur
            // 
            resources.ApplyResources(this.rgCallPutCur, "rgCallPutCur");
            this.tableLayoutPanel1.SetColumnSpan(this.rgCallPutCur, 2);
            this.rgCallPutCur.Name = "rgCallPutCur";
            this.rgCallPutCur.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgCallPutCur.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgCallPutCur.Properties.Items1"))});
            this.rgCallPutCur.SelectedIndexChanged += new System.EventHandler(this.rgCallPutCur_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // ceQuant
            // 
            resources.ApplyResources(this.ceQuant, "ceQuant");
            this.ceQuant.Name = "ceQuant";
            this.ceQuant.Properties.Caption = resources.GetString("ceQuant.Properties.Caption");
            this.ceQuant.CheckedChanged += new System.EventHandler(this.ceQuant_CheckedChanged);
            // 
            // comboQuanto
            // 
            resources.ApplyResources(this.comboQuanto, "comboQuanto");
            this.tableLayoutPanel1.SetColumnSpan(this.comboQuanto, 2);
            this.comboQuanto.Name = "comboQuanto";
            this.comboQuanto.Properties.AutoHeight = ((bool)(resources.GetObject("comboQuanto.Properties.AutoHeight")));
            this.comboQuanto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboQuanto.Properties.Buttons"))))});
            this.comboQuanto.SelectedIndexChanged += new System.EventHandler(this.comboQuanto_SelectedIndexChanged);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // comboTime
            // 
            resources.ApplyResources(this.comboTime, "comboTime");
            this.comboTime.Name = "comboTime";
            this.comboTime.Properties.AutoHeight = ((bool)(resources.GetObject("comboTime.Properties.AutoHeight")));
            this.comboTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboTime.Properties.Buttons"))))});
            // 
            // comboCcy
            // 
            resources.ApplyResources(this.comboCcy, "comboCcy");
            this.comboCcy.Name = "comboCcy";
            this.comboCcy.Properties.AutoHeight = ((bool)(resources.GetObject("comboCcy.Properties.AutoHeight")));
            this.comboCcy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboCcy.Properties.Buttons"))))});
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl7, 2);
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl9, 2);
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl11, 2);
            this.labelControl11.Name = "labelControl11";
            // 
            // spinStrike
            // 
            resources.ApplyResources(this.spinStrike, "spinStrike");
            this.tableLayoutPanel1.SetColumnSpan(this.spinStrike, 2);
            this.dxErrorProvider2.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.spinStrike, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.spinStrike.Name = "spinStrike";
            this.spinStrike.Properties.AutoHeight = ((bool)(resources.GetObject("spinStrike.Properties.AutoHeight")));
            this.spinStrike.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinStrike.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.spinStrike.Properties.Mask.EditMask = resources.GetString("spinStrike.Properties.Mask.EditMask");
            this.spinStrike.EditValueChanged += new System.EventHandler(this.spinStrike_EditValueChanged);
            this.spinStrike.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.spinStrike_CustomDisplayText);
            // 
            // textMkt
            // 
            resources.ApplyResources(this.textMkt, "textMkt");
            this.tableLayoutPanel1.SetColumnSpan(this.textMkt, 2);
            this.textMkt.Name = "textMkt";
            this.textMkt.Properties.AutoHeight = ((bool)(resources.GetObject("textMkt.Properties.AutoHeight")));
            // 
            // rgCallPut
            // 
            resources.ApplyResources(this.rgCallPut, "rgCallPut");
            this.tableLayoutPanel1.SetColumnSpan(this.rgCallPut, 3);
            this.rgCallPut.Name = "rgCallPut";
            this.rgCallPut.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgCallPut.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgCallPut.Properties.Items1"))});
            this.rgCallPut.SelectedIndexChanged += new System.EventHandler(this.rgCallPut_SelectedIndexChanged);
            // 
            // rgNotional
            // 
            resources.ApplyResources(this.rgNotional, "rgNotional");
            this.tableLayoutPanel1.SetColumnSpan(this.rgNotional, 2);
            this.rgNotional.Name = "rgNotional";
            this.rgNotional.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgNotional.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgNotional.Properties.Items1"))});
            this.rgNotional.SelectedIndexChanged += new System.EventHandler(this.rgNotional_SelectedIndexChanged);
            // 
            // mdtInputDateEx1
            // 
            resources.ApplyResources(this.mdtInputDateEx1, "mdtInputDateEx1");
            this.tableLayoutPanel1.SetColumnSpan(this.mdtInputDateEx1, 2);
            this.mdtInputDateEx1.CurrentDate = new System.DateTime(2016, 2, 25, 17, 50, 5, 517);
            this.dxErrorProvider7.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.mdtInputDateEx1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.mdtInputDateEx1.Name = "mdtInputDateEx1";
            this.mdtInputDateEx1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx1.Properties.Appearance.Font")));
            this.mdtInputDateEx1.Properties.Appearance.Options.UseFont = true;
            this.mdtInputDateEx1.Properties.Appearance.Options.UseTextOptions = true;
            this.mdtInputDateEx1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            // mdtInputDateEx2
            // 
            resources.ApplyResources(this.mdtInputDateEx2, "mdtInputDateEx2");
            this.tableLayoutPanel1.SetColumnSpan(this.mdtInputDateEx2, 2);
            this.mdtInputDateEx2.CurrentDate = new System.DateTime(2016, 2, 25, 17, 50, 5, 517);
            this.dxErrorProvider7.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.mdtInputDateEx2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.mdtInputDateEx2.Name = "mdtInputDateEx2";
            this.mdtInputDateEx2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx2.Properties.Appearance.Font")));
            this.mdtInputDateEx2.Properties.Appearance.Options.UseFont = true;
            this.mdtInputDateEx2.Properties.Appearance.Options.UseTextOptions = true;
            this.mdtInputDateEx2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mdtInputDateEx2.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx2.Properties.AppearanceFocused.Font")));
            this.mdtInputDateEx2.Properties.AppearanceFocused.Options.UseFont = true;
            this.mdtInputDateEx2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.mdtInputDateEx2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.mdtInputDateEx2.Properties.AutoHeight = ((bool)(resources.GetObject("mdtInputDateEx2.Properties.AutoHeight")));
            this.mdtInputDateEx2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mdtInputDateEx2.Properties.Buttons"))))});
            this.mdtInputDateEx2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.mdtInputDateEx2.EditValueChanged += new System.EventHandler(this.mdtInputDateEx2_EditValueChanged);
            // 
            // mdtInputDateEx3
            // 
            resources.ApplyResources(this.mdtInputDateEx3, "mdtInputDateEx3");
            this.tableLayoutPanel1.SetColumnSpan(this.mdtInputDateEx3, 2);
            this.mdtInputDateEx3.CurrentDate = new System.DateTime(2016, 2, 25, 17, 50, 5, 517);
            this.dxErrorProvider7.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.mdtInputDateEx3, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.mdtInputDateEx3.Name = "mdtInputDateEx3";
            this.mdtInputDateEx3.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx3.Properties.Appearance.Font")));
            this.mdtInputDateEx3.Properties.Appearance.Options.UseFont = true;
            this.mdtInputDateEx3.Properties.Appearance.Options.UseTextOptions = true;
            this.mdtInputDateEx3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mdtInputDateEx3.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("mdtInputDateEx3.Properties.AppearanceFocused.Font")));
            this.mdtInputDateEx3.Properties.AppearanceFocused.Options.UseFont = true;
            this.mdtInputDateEx3.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.mdtInputDateEx3.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.mdtInputDateEx3.Properties.AutoHeight = ((bool)(resources.GetObject("mdtInputDateEx3.Properties.AutoHeight")));
            this.mdtInputDateEx3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mdtInputDateEx3.Properties.Buttons"))))});
            this.mdtInputDateEx3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.mdtInputDateEx3.EditValueChanged += new System.EventHandler(this.mdtInputDateEx3_EditValueChanged);
            // 
            // checkEdit2
            // 
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Style1 | DevExpress.XtraEditors.Controls.CheckStyles.Style2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style3) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style4) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style5) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style6) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style7) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style8)));
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // checkEdit3
            // 
            resources.ApplyResources(this.checkEdit3, "checkEdit3");
            this.tableLayoutPanel1.SetColumnSpan(this.checkEdit3, 2);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            this.checkEdit3.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Style1 | DevExpress.XtraEditors.Controls.CheckStyles.Style2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style3) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style4) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style5) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style6) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style7) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style8)));
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit3_CheckedChanged);
            // 
            // ibNotional
            // 
            resources.ApplyResources(this.ibNotional, "ibNotional");
            this.tableLayoutPanel1.SetColumnSpan(this.ibNotional, 2);
            this.ibNotional.EnterMoveNextControl = true;
            this.dxErrorProvider2.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.ibNotional, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.ibNotional.Name = "ibNotional";
            this.ibNotional.Precision = ((uint)(2u));
            this.ibNotional.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ibNotional.Properties.Appearance.Font")));
            this.ibNotional.Properties.Appearance.Options.UseFont = true;
            this.ibNotional.Properties.Appearance.Options.UseTextOptions = true;
            this.ibNotional.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ibNotional.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("ibNotional.Properties.AppearanceFocused.Font")));
            this.ibNotional.Properties.AppearanceFocused.Options.UseFont = true;
            this.ibNotional.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.ibNotional.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ibNotional.Properties.AutoHeight = ((bool)(resources.GetObject("ibNotional.Properties.AutoHeight")));
            this.ibNotional.Properties.Mask.EditMask = resources.GetString("ibNotional.Properties.Mask.EditMask");
            this.ibNotional.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ibNotional.Properties.Mask.MaskType")));
            this.ibNotional.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.eDouble;
            this.ibNotional.EditValueChanged += new System.EventHandler(this.ibNotional_EditValueChanged);
            // 
            // lcDownRebateCur
            // 
            resources.ApplyResources(this.lcDownRebateCur, "lcDownRebateCur");
            this.lcDownRebateCur.Name = "lcDownRebateCur";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Name = "labelControl1";
            // 
            // spinDownBarrier
            // 
            resources.ApplyResources(this.spinDownBarrier, "spinDownBarrier");
            this.tableLayoutPanel1.SetColumnSpan(this.spinDownBarrier, 2);
            this.dxErrorProvider2.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.spinDownBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.spinDownBarrier.Name = "spinDownBarrier";
            this.spinDownBarrier.Properties.AutoHeight = ((bool)(resources.GetObject("spinDownBarrier.Properties.AutoHeight")));
            this.spinDownBarrier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinDownBarrier.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.spinDownBarrier.Properties.Mask.EditMask = resources.GetString("spinDownBarrier.Properties.Mask.EditMask");
            this.spinDownBarrier.EditValueChanged += new System.EventHandler(this.spinDownBarrier_EditValueChanged);
            this.spinDownBarrier.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.spinDownBarrier_CustomDisplayText);
            // 
            // lcUpRebateCur
            // 
            resources.ApplyResources(this.lcUpRebateCur, "lcUpRebateCur");
            this.tableLayoutPanel1.SetColumnSpan(this.lcUpRebateCur, 2);
            this.lcUpRebateCur.Name = "lcUpRebateCur";
            // 
            // inputDownRebate
            // 
            resources.ApplyResources(this.inputDownRebate, "inputDownRebate");
            this.tableLayoutPanel1.SetColumnSpan(this.inputDownRebate, 2);
            this.inputDownRebate.EnterMoveNextControl = true;
            this.inputDownRebate.Name = "inputDownRebate";
            this.inputDownRebate.Precision = ((uint)(2u));
            this.inputDownRebate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputDownRebate.Properties.Appearance.Font")));
            this.inputDownRebate.Properties.Appearance.Options.UseFont = true;
            this.inputDownRebate.Properties.Appearance.Options.UseTextOptions = true;
            this.inputDownRebate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputDownRebate.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputDownRebate.Properties.AppearanceFocused.Font")));
            this.inputDownRebate.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputDownRebate.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputDownRebate.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputDownRebate.Properties.AutoHeight = ((bool)(resources.GetObject("inputDownRebate.Properties.AutoHeight")));
            this.inputDownRebate.Properties.Mask.EditMask = resources.GetString("inputDownRebate.Properties.Mask.EditMask");
            this.inputDownRebate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputDownRebate.Properties.Mask.MaskType")));
            this.inputDownRebate.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.eDouble;
            this.inputDownRebate.EditValueChanged += new System.EventHandler(this.inputDownRebate_EditValueChanged);
            // 
            // inputUpRebate
            // 
            resources.ApplyResources(this.inputUpRebate, "inputUpRebate");
            this.tableLayoutPanel1.SetColumnSpan(this.inputUpRebate, 2);
            this.inputUpRebate.EnterMoveNextControl = true;
            this.inputUpRebate.Name = "inputUpRebate";
            this.inputUpRebate.Precision = ((uint)(2u));
            this.inputUpRebate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputUpRebate.Properties.Appearance.Font")));
            this.inputUpRebate.Properties.Appearance.Options.UseFont = true;
            this.inputUpRebate.Properties.Appearance.Options.UseTextOptions = true;
            this.inputUpRebate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputUpRebate.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputUpRebate.Properties.AppearanceFocused.Font")));
            this.inputUpRebate.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputUpRebate.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputUpRebate.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputUpRebate.Properties.AutoHeight = ((bool)(resources.GetObject("inputUpRebate.Properties.AutoHeight")));
            this.inputUpRebate.Properties.Mask.EditMask = resources.GetString("inputUpRebate.Properties.Mask.EditMask");
            this.inputUpRebate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputUpRebate.Properties.Mask.MaskType")));
            this.inputUpRebate.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.eDouble;
            this.inputUpRebate.EditValueChanged += new System.EventHandler(this.inputUpRebate_EditValueChanged);
            // 
            // spinUpBarrier
            // 
            resources.ApplyResources(this.spinUpBarrier, "spinUpBarrier");
            this.tableLayoutPanel1.SetColumnSpan(this.spinUpBarrier, 2);
            this.dxErrorProvider2.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider7.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.spinUpBarrier, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.spinUpBarrier.Name = "spinUpBarrier";
            this.spinUpBarrier.Properties.AutoHeight = ((bool)(resources.GetObject("spinUpBarrier.Properties.AutoHeight")));
            this.spinUpBarrier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinUpBarrier.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.spinUpBarrier.Properties.Mask.EditMask = resources.GetString("spinUpBarrier.Properties.Mask.EditMask");
            this.spinUpBarrier.EditValueChanged += new System.EventHandler(this.spinUpBarrier_EditValueChanged);
            this.spinUpBarrier.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.spinUpBarrier_CustomDisplayText);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl2, 2);
            this.labelControl2.Name = "labelControl2";
            // 
            // dxErrorProvider1 .. dxErrorProvider7
            // 
            this.dxErrorProvider1.ContainerControl = this;
            this.dxErrorProvider2.ContainerControl = this;
            this.dxErrorProvider3.ContainerControl = this;
            this.dxErrorProvider4.ContainerControl = this;
            this.dxErrorProvider5.ContainerControl = this;
            this.dxErrorProvider6.ContainerControl = this;
            this.dxErrorProvider7.ContainerControl = this;
            // 
            // BarrierDoubleKnockOutUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BarrierDoubleKnockOutUI";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgCallPutCur.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceQuant.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboQuanto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCcy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinStrike.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCallPut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgNotional.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ibNotional.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDownBarrier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputDownRebate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputUpRebate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinUpBarrier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.RadioGroup rgCallPutCur;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.CheckEdit ceQuant;
		private DevExpress.XtraEditors.ComboBoxEdit comboQuanto;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.ComboBoxEdit comboTime;
		private DevExpress.XtraEditors.ComboBoxEdit comboCcy;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.SpinEdit spinStrike;
		private DevExpress.XtraEditors.SpinEdit spinUpBarrier;
		private DevExpress.XtraEditors.TextEdit textMkt;
		private DevExpress.XtraEditors.RadioGroup rgCallPut;
		private DevExpress.XtraEditors.RadioGroup rgNotional;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx1;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx2;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx3;
		private DevExpress.XtraEditors.CheckEdit checkEdit2;
		private DevExpress.XtraEditors.CheckEdit checkEdit3;
		private Brivalin.Quariro.Utils.UI.Inputbox.InputBox ibNotional;
		private DevExpress.XtraEditors.LabelControl lcDownRebateCur;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SpinEdit spinDownBarrier;
		private DevExpress.XtraEditors.LabelControl lcUpRebateCur;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputDownRebate;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputUpRebate;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider2;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider4;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider5;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider6;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider7;
    }
}
