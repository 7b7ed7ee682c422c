namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Taker
{
    partial class OptChangeDateUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptChangeDateUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.teDealId = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.teBuy = new DevExpress.XtraEditors.TextEdit();
            this.tePrem = new DevExpress.XtraEditors.TextEdit();
            this.teDate = new DevExpress.XtraEditors.TextEdit();
            this.teSell = new DevExpress.XtraEditors.TextEdit();
            this.tePrice = new DevExpress.XtraEditors.TextEdit();
            this.teMaturityDate = new DevExpress.XtraEditors.TextEdit();
            this.teStrike = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lcMoney = new DevExpress.XtraEditors.LabelControl();
            this.teMoney = new DevExpress.XtraEditors.TextEdit();
            this.lcMoneyOther = new DevExpress.XtraEditors.LabelControl();
            this.teMoneyOther = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tePriceSum = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tePremium = new DevExpress.XtraEditors.TextEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.cbeYear = new DevExpress.XtraEditors.ComboBoxEdit();
            this.deDate = new DevExpress.XtraEditors.DateEdit();
            this.lcTitle = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSubmit = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.btnClose = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teDealId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBuy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePrem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMaturityDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStrike.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teMoney.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMoneyOther.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tePriceSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePremium.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).BeginInit();
            this.tableLayoutPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lcTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel8, 0, 4);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 6);
            this.tableLayoutPanel2.Controls.Add(this.labelControl5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.teDealId, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl8, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl9, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl10, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl11, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl12, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.teBuy, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tePrem, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.teDate, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.teSell, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.tePrice, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.teMaturityDate, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.teStrike, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl7, 0, 2);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl5
            // 
            this.labelControl5.AccessibleDescription = null;
            this.labelControl5.AccessibleName = null;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.DisabledImage = null;
            this.labelControl5.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl5.Appearance.ForeColor")));
            this.labelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl5.Appearance.GradientMode")));
            this.labelControl5.Appearance.HoverImage = null;
            this.labelControl5.Appearance.Image = null;
            this.labelControl5.Appearance.PressedImage = null;
            this.labelControl5.Name = "labelControl5";
            // 
            // teDealId
            // 
            resources.ApplyResources(this.teDealId, "teDealId");
            this.teDealId.BackgroundImage = null;
            this.teDealId.Name = "teDealId";
            this.teDealId.Properties.AccessibleDescription = null;
            this.teDealId.Properties.AccessibleName = null;
            this.teDealId.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("teDealId.Properties.Appearance.BackColor")));
            this.teDealId.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teDealId.Properties.Appearance.Font")));
            this.teDealId.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("teDealId.Properties.Appearance.ForeColor")));
            this.teDealId.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("teDealId.Properties.Appearance.GradientMode")));
            this.teDealId.Properties.Appearance.Image = null;
            this.teDealId.Properties.Appearance.Options.UseBackColor = true;
            this.teDealId.Properties.Appearance.Options.UseFont = true;
            this.teDealId.Properties.Appearance.Options.UseForeColor = true;
            this.teDealId.Properties.AutoHeight = ((bool)(resources.GetObject("teDealId.Properties.AutoHeight")));
            this.teDealId.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teDealId.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("teDealId.Properties.Mask.AutoComplete")));
            this.teDealId.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("teDealId.Properties.Mask.BeepOnError")));
            this.teDealId.Properties.Mask.EditMask = resources.GetString("teDealId.Properties.Mask.EditMask");
            this.teDealId.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teDealId.Properties.Mask.IgnoreMaskBlank")));
            this.teDealId.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teDealId.Properties.Mask.MaskType")));
            this.teDealId.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("teDealId.Properties.Mask.PlaceHolder")));
            this.teDealId.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teDealId.Properties.Mask.SaveLiteral")));
            this.teDealId.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teDealId.Properties.Mask.ShowPlaceHolders")));
            this.teDealId.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("teDealId.Properties.Mask.UseMaskAsDisplayFormat")));
            this.teDealId.Properties.NullValuePrompt = resources.GetString("teDealId.Properties.NullValuePrompt");
            this.teDealId.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teDealId.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl6
            // 
            this.labelControl6.AccessibleDescription = null;
            this.labelControl6.AccessibleName = null;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.DisabledImage = null;
            this.labelControl6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl6.Appearance.ForeColor")));
            this.labelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl6.Appearance.GradientMode")));
            this.labelControl6.Appearance.HoverImage = null;
            this.labelControl6.Appearance.Image = null;
            this.labelControl6.Appearance.PressedImage = null;
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl8
            // 
            this.labelControl8.AccessibleDescription = null;
            this.labelControl8.AccessibleName = null;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.DisabledImage = null;
            this.labelControl8.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl8.Appearance.ForeColor")));
            this.labelControl8.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl8.Appearance.GradientMode")));
            this.labelControl8.Appearance.HoverImage = null;
            this.labelControl8.Appearance.Image = null;
            this.labelControl8.Appearance.PressedImage = null;
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            this.labelControl9.AccessibleDescription = null;
            this.labelControl9.AccessibleName = null;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Appearance.DisabledImage = null;
            this.labelControl9.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl9.Appearance.ForeColor")));
            this.labelControl9.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl9.Appearance.GradientMode")));
            this.labelControl9.Appearance.HoverImage = null;
            this.labelControl9.Appearance.Image = null;
            this.labelControl9.Appearance.PressedImage = null;
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            this.labelControl10.AccessibleDescription = null;
            this.labelControl10.AccessibleName = null;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Appearance.DisabledImage = null;
            this.labelControl10.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl10.Appearance.ForeColor")));
            this.labelControl10.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl10.Appearance.GradientMode")));
            this.labelControl10.Appearance.HoverImage = null;
            this.labelControl10.Appearance.Image = null;
            this.labelControl10.Appearance.PressedImage = null;
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            this.labelControl11.AccessibleDescription = null;
            this.labelControl11.AccessibleName = null;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Appearance.DisabledImage = null;
            this.labelControl11.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl11.Appearance.ForeColor")));
            this.labelControl11.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl11.Appearance.GradientMode")));
            this.labelControl11.Appearance.HoverImage = null;
            this.labelControl11.Appearance.Image = null;
            this.labelControl11.Appearance.PressedImage = null;
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl12
            // 
            this.labelControl12.AccessibleDescription = null;
            this.labelControl12.AccessibleName = null;
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Appearance.DisabledImage = null;
            this.labelControl12.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl12.Appearance.ForeColor")));
            this.labelControl12.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl12.Appearance.GradientMode")));
            this.labelControl12.Appearance.HoverImage = null;
            this.labelControl12.Appearance.Image = null;
            this.labelControl12.Appearance.PressedImage = null;
            this.labelControl12.Name = "labelControl12";
            // 
            // teBuy
            // 
            resources.ApplyResources(this.teBuy, "teBuy");
            this.teBuy.BackgroundImage = null;
            this.teBuy.EditValue = null;
            this.teBuy.Name = "teBuy";
            this.teBuy.Properties.AccessibleDescription = null;
            this.teBuy.Properties.AccessibleName = null;
            this.teBuy.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("teBuy.Properties.Appearance.BackColor")));
            this.teBuy.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teBuy.Properties.Appearance.Font")));
            this.teBuy.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("teBuy.Properties.Appearance.ForeColor")));
            this.teBuy.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("teBuy.Properties.Appearance.GradientMode")));
            this.teBuy.Properties.Appearance.Image = null;
            this.teBuy.Properties.Appearance.Options.UseBackColor = true;
            this.teBuy.Properties.Appearance.Options.UseFont = true;
            this.teBuy.Properties.Appearance.Options.UseForeColor = true;
            this.teBuy.Properties.AutoHeight = ((bool)(resources.GetObject("teBuy.Properties.AutoHeight")));
            this.teBuy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teBuy.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("teBuy.Properties.Mask.AutoComplete")));
            this.teBuy.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("teBuy.Properties.Mask.BeepOnError")));
            this.teBuy.Properties.Mask.EditMask = resources.GetString("teBuy.Properties.Mask.EditMask");
            this.teBuy.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teBuy.Properties.Mask.IgnoreMaskBlank")));
            this.teBuy.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teBuy.Properties.Mask.MaskType")));
            this.teBuy.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("teBuy.Properties.Mask.PlaceHolder")));
            this.teBuy.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teBuy.Properties.Mask.SaveLiteral")));
            this.teBuy.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teBuy.Properties.Mask.ShowPlaceHolders")));
            this.teBuy.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("teBuy.Properties.Mask.UseMaskAsDisplayFormat")));
            this.teBuy.Properties.NullValuePrompt = resources.GetString("teBuy.Properties.NullValuePrompt");
            this.teBuy.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teBuy.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // tePrem
            // 
            resources.ApplyResources(this.tePrem, "tePrem");
            this.tePrem.BackgroundImage = null;
            this.tePrem.EditValue = null;
            this.tePrem.Name = "tePrem";
            this.tePrem.Properties.AccessibleDescription = null;
            this.tePrem.Properties.AccessibleName = null;
            this.tePrem.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tePrem.Properties.Appearance.BackColor")));
            this.tePrem.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tePrem.Properties.Appearance.Font")));
            this.tePrem.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("tePrem.Properties.Appearance.ForeColor")));
            this.tePrem.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tePrem.Properties.Appearance.GradientMode")));
            this.tePrem.Properties.Appearance.Image = null;
            this.tePrem.Properties.Appearance.Options.UseBackColor = true;
            this.tePrem.Properties.Appearance.Options.UseFont = true;
            this.tePrem.Properties.Appearance.Options.UseForeColor = true;
            this.tePrem.Properties.AutoHeight = ((bool)(resources.GetObject("tePrem.Properties.AutoHeight")));
            this.tePrem.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tePrem.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tePrem.Properties.Mask.AutoComplete")));
            this.tePrem.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tePrem.Properties.Mask.BeepOnError")));
            this.tePrem.Properties.Mask.EditMask = resources.GetString("tePrem.Properties.Mask.EditMask");
            this.tePrem.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tePrem.Properties.Mask.IgnoreMaskBlank")));
            this.tePrem.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tePrem.Properties.Mask.MaskType")));
            this.tePrem.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tePrem.Properties.Mask.PlaceHolder")));
            this.tePrem.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tePrem.Properties.Mask.SaveLiteral")));
            this.tePrem.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tePrem.Properties.Mask.ShowPlaceHolders")));
            this.tePrem.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tePrem.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tePrem.Properties.NullValuePrompt = resources.GetString("tePrem.Properties.NullValuePrompt");
            this.tePrem.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tePrem.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // teDate
            // 
            resources.ApplyResources(this.teDate, "teDate");
            this.teDate.BackgroundImage = null;
            this.teDate.Name = "teDate";
            this.teDate.Properties.AccessibleDescription = null;
            this.teDate.Properties.AccessibleName = null;
            this.teDate.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("teDate.Properties.Appearance.BackColor")));
            this.teDate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teDate.Properties.Appearance.Font")));
            this.teDate.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("teDate.Properties.Appearance.ForeColor")));
            this.teDate.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("teDate.Properties.Appearance.GradientMode")));
            this.teDate.Properties.Appearance.Image = null;
            this.teDate.Properties.Appearance.Options.UseBackColor = true;
            this.teDate.Properties.Appearance.Options.UseFont = true;
            this.teDate.Properties.Appearance.Options.UseForeColor = true;
            this.teDate.Properties.AutoHeight = ((bool)(resources.GetObject("teDate.Properties.AutoHeight")));
            this.teDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teDate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("teDate.Properties.Mask.AutoComplete")));
            this.teDate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("teDate.Properties.Mask.BeepOnError")));
            this.teDate.Properties.Mask.EditMask = resources.GetString("teDate.Properties.Mask.EditMask");
            this.teDate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teDate.Properties.Mask.IgnoreMaskBlank")));
            this.teDate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teDate.Properties.Mask.MaskType")));
            this.teDate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("teDate.Properties.Mask.PlaceHolder")));
            this.teDate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teDate.Properties.Mask.SaveLiteral")));
            this.teDate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teDate.Properties.Mask.ShowPlaceHolders")));
            this.teDate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("teDate.Properties.Mask.UseMaskAsDisplayFormat")));
            this.teDate.Properties.NullValuePrompt = resources.GetString("teDate.Properties.NullValuePrompt");
            this.teDate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teDate.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // teSell
            // 
            resources.ApplyResources(this.teSell, "teSell");
            this.teSell.BackgroundImage = null;
            this.teSell.EditValue = null;
            this.teSell.Name = "teSell";
            this.teSell.Properties.AccessibleDescription = null;
            this.teSell.Properties.AccessibleName = null;
            this.teSell.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("teSell.Properties.Appearance.BackColor")));
            this.teSell.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teSell.Properties.Appearance.Font")));
            this.teSell.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("teSell.Properties.Appearance.ForeColor")));
            this.teSell.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("teSell.Properties.Appearance.GradientMode")));
            this.teSell.Properties.Appearance.Image = null;
            this.teSell.Properties.Appearance.Options.UseBackColor = true;
            this.teSell.Properties.Appearance.Options.UseFont = true;
            this.teSell.Properties.Appearance.Options.UseForeColor = true;
            this.teSell.Properties.AutoHeight = ((bool)(resources.GetObject("teSell.Properties.AutoHeight")));
            this.teSell.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teSell.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("teSell.Properties.Mask.AutoComplete")));
            this.teSell.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("teSell.Properties.Mask.BeepOnError")));
            this.teSell.Properties.Mask.EditMask = resources.GetString("teSell.Properties.Mask.EditMask");
            this.teSell.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teSell.Properties.Mask.IgnoreMaskBlank")));
            this.teSell.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teSell.Properties.Mask.MaskType")));
            this.teSell.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("teSell.Properties.Mask.PlaceHolder")));
            this.teSell.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teSell.Properties.Mask.SaveLiteral")));
            this.teSell.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teSell.Properties.Mask.ShowPlaceHolders")));
            this.teSell.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("teSell.Properties.Mask.UseMaskAsDisplayFormat")));
            this.teSell.Properties.NullValuePrompt = resources.GetString("teSell.Properties.NullValuePrompt");
            this.teSell.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teSell.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // tePrice
            // 
            resources.ApplyResources(this.tePrice, "tePrice");
            this.tePrice.BackgroundImage = null;
            this.tePrice.EditValue = null;
            this.tePrice.Name = "tePrice";
            this.tePrice.Properties.AccessibleDescription = null;
            this.tePrice.Properties.AccessibleName = null;
            this.tePrice.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tePrice.Properties.Appearance.BackColor")));
            this.tePrice.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tePrice.Properties.Appearance.Font")));
            this.tePrice.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("tePrice.Properties.Appearance.ForeColor")));
            this.tePrice.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tePrice.Properties.Appearance.GradientMode")));
            this.tePrice.Properties.Appearance.Image = null;
            this.tePrice.Properties.Appearance.Options.UseBackColor = true;
            this.tePrice.Properties.Appearance.Options.UseFont = true;
            this.tePrice.Properties.Appearance.Options.UseForeColor = true;
            this.tePrice.Properties.AutoHeight = ((bool)(resources.GetObject("tePrice.Properties.AutoHeight")));
            this.tePrice.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tePrice.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tePrice.Properties.Mask.AutoComplete")));
            this.tePrice.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tePrice.Properties.Mask.BeepOnError")));
            this.tePrice.Properties.Mask.EditMask = resources.GetString("tePrice.Properties.Mask.EditMask");
            this.tePrice.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tePrice.Properties.Mask.IgnoreMaskBlank")));
            this.tePrice.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tePrice.Properties.Mask.MaskType")));
            this.tePrice.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tePrice.Properties.Mask.PlaceHolder")));
            this.tePrice.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tePrice.Properties.Mask.SaveLiteral")));
            this.tePrice.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tePrice.Properties.Mask.ShowPlaceHolders")));
            this.tePrice.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tePrice.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tePrice.Properties.NullValuePrompt = resources.GetString("tePrice.Properties.NullValuePrompt");
            this.tePrice.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tePrice.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // teMaturityDate
            // 
            resources.ApplyResources(this.teMaturityDate, "teMaturityDate");
            this.teMaturityDate.BackgroundImage = null;
            this.teMaturityDate.EditValue = null;
            this.teMaturityDate.Name = "teMaturityDate";
            this.teMaturityDate.Properties.AccessibleDescription = null;
            this.teMaturityDate.Properties.AccessibleName = null;
            this.teMaturityDate.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("teMaturityDate.Properties.Appearance.BackColor")));
            this.teMaturityDate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teMaturityDate.Properties.Appearance.Font")));
            this.teMaturityDate.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("teMaturityDate.Properties.Appearance.ForeColor")));
            this.teMaturityDate.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("teMaturityDate.Properties.Appearance.GradientMode")));
            this.teMaturityDate.Properties.Appearance.Image = null;
            this.teMaturityDate.Properties.Appearance.Options.UseBackColor = true;
            this.teMaturityDate.Properties.Appearance.Options.UseFont = true;
            this.teMaturityDate.Properties.Appearance.Options.UseForeColor = true;
            this.teMaturityDate.Properties.AutoHeight = ((bool)(resources.GetObject("teMaturityDate.Properties.AutoHeight")));
            this.teMaturityDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teMaturityDate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("teMaturityDate.Properties.Mask.AutoComplete")));
            this.teMaturityDate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("teMaturityDate.Properties.Mask.BeepOnError")));
            this.teMaturityDate.Properties.Mask.EditMask = resources.GetString("teMaturityDate.Properties.Mask.EditMask");
            this.teMaturityDate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teMaturityDate.Properties.Mask.IgnoreMaskBlank")));
            this.teMaturityDate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teMaturityDate.Properties.Mask.MaskType")));
            this.teMaturityDate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("teMaturityDate.Properties.Mask.PlaceHolder")));
            this.teMaturityDate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teMaturityDate.Properties.Mask.SaveLiteral")));
            this.teMaturityDate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teMaturityDate.Properties.Mask.ShowPlaceHolders")));
            this.teMaturityDate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("teMaturityDate.Properties.Mask.UseMaskAsDisplayFormat")));
            this.teMaturityDate.Properties.NullValuePrompt = resources.GetString("teMaturityDate.Properties.NullValuePrompt");
            this.teMaturityDate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teMaturityDate.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // teStrike
            // 
            resources.ApplyResources(this.teStrike, "teStrike");
            this.teStrike.BackgroundImage = null;
            this.teStrike.Name = "teStrike";
            this.teStrike.Properties.AccessibleDescription = null;
            this.teStrike.Properties.AccessibleName = null;
            this.teStrike.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("teStrike.Properties.Appearance.BackColor")));
            this.teStrike.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teStrike.Properties.Appearance.Font")));
            this.teStrike.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("teStrike.Properties.Appearance.ForeColor")));
            this.teStrike.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("teStrike.Properties.Appearance.GradientMode")));
            this.teStrike.Properties.Appearance.Image = null;
            this.teStrike.Properties.Appearance.Options.UseBackColor = true;
            this.teStrike.Properties.Appearance.Options.UseFont = true;
            this.teStrike.Properties.Appearance.Options.UseForeColor = true;
            this.teStrike.Properties.AutoHeight = ((bool)(resources.GetObject("teStrike.Properties.AutoHeight")));
            this.teStrike.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teStrike.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("teStrike.Properties.Mask.AutoComplete")));
            this.teStrike.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("teStrike.Properties.Mask.BeepOnError")));
            this.teStrike.Properties.Mask.EditMask = resources.GetString("teStrike.Properties.Mask.EditMask");
            this.teStrike.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teStrike.Properties.Mask.IgnoreMaskBlank")));
            this.teStrike.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teStrike.Properties.Mask.MaskType")));
            this.teStrike.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("teStrike.Properties.Mask.PlaceHolder")));
            this.teStrike.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teStrike.Properties.Mask.SaveLiteral")));
            this.teStrike.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teStrike.Properties.Mask.ShowPlaceHolders")));
            this.teStrike.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("teStrike.Properties.Mask.UseMaskAsDisplayFormat")));
            this.teStrike.Properties.NullValuePrompt = resources.GetString("teStrike.Properties.NullValuePrompt");
            this.teStrike.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teStrike.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl7
            // 
            this.labelControl7.AccessibleDescription = null;
            this.labelControl7.AccessibleName = null;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Appearance.DisabledImage = null;
            this.labelControl7.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl7.Appearance.ForeColor")));
            this.labelControl7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl7.Appearance.GradientMode")));
            this.labelControl7.Appearance.HoverImage = null;
            this.labelControl7.Appearance.Image = null;
            this.labelControl7.Appearance.PressedImage = null;
            this.labelControl7.Name = "labelControl7";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AccessibleDescription = null;
            this.tableLayoutPanel3.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel3.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel3, 6);
            this.tableLayoutPanel3.Controls.Add(this.lcMoney, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.teMoney, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lcMoneyOther, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.teMoneyOther, 3, 0);
            this.tableLayoutPanel3.Font = null;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lcMoney
            // 
            this.lcMoney.AccessibleDescription = null;
            this.lcMoney.AccessibleName = null;
            resources.ApplyResources(this.lcMoney, "lcMoney");
            this.lcMoney.Appearance.DisabledImage = null;
            this.lcMoney.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lcMoney.Appearance.ForeColor")));
            this.lcMoney.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lcMoney.Appearance.GradientMode")));
            this.lcMoney.Appearance.HoverImage = null;
            this.lcMoney.Appearance.Image = null;
            this.lcMoney.Appearance.PressedImage = null;
            this.lcMoney.Name = "lcMoney";
            // 
            // teMoney
            // 
            resources.ApplyResources(this.teMoney, "teMoney");
            this.teMoney.BackgroundImage = null;
            this.teMoney.EditValue = null;
            this.teMoney.Name = "teMoney";
            this.teMoney.Properties.AccessibleDescription = null;
            this.teMoney.Properties.AccessibleName = null;
            this.teMoney.Properties.AutoHeight = ((bool)(resources.GetObject("teMoney.Properties.AutoHeight")));
            this.teMoney.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("teMoney.Properties.Mask.AutoComplete")));
            this.teMoney.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("teMoney.Properties.Mask.BeepOnError")));
            this.teMoney.Properties.Mask.EditMask = resources.GetString("teMoney.Properties.Mask.EditMask");
            this.teMoney.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teMoney.Properties.Mask.IgnoreMaskBlank")));
            this.teMoney.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teMoney.Properties.Mask.MaskType")));
            this.teMoney.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("teMoney.Properties.Mask.PlaceHolder")));
            this.teMoney.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teMoney.Properties.Mask.SaveLiteral")));
            this.teMoney.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teMoney.Properties.Mask.ShowPlaceHolders")));
            this.teMoney.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("teMoney.Properties.Mask.UseMaskAsDisplayFormat")));
            this.teMoney.Properties.NullValuePrompt = resources.GetString("teMoney.Properties.NullValuePrompt");
            this.teMoney.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teMoney.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // lcMoneyOther
            // 
            this.lcMoneyOther.AccessibleDescription = null;
            this.lcMoneyOther.AccessibleName = null;
            resources.ApplyResources(this.lcMoneyOther, "lcMoneyOther");
            this.lcMoneyOther.Appearance.DisabledImage = null;
            this.lcMoneyOther.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lcMoneyOther.Appearance.ForeColor")));
            this.lcMoneyOther.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lcMoneyOther.Appearance.GradientMode")));
            this.lcMoneyOther.Appearance.HoverImage = null;
            this.lcMoneyOther.Appearance.Image = null;
            this.lcMoneyOther.Appearance.PressedImage = null;
            this.lcMoneyOther.Name = "lcMoneyOther";
            // 
            // teMoneyOther
            // 
            resources.ApplyResources(this.teMoneyOther, "teMoneyOther");
            this.teMoneyOther.BackgroundImage = null;
            this.teMoneyOther.EditValue = null;
            this.teMoneyOther.Name = "teMoneyOther";
            this.teMoneyOther.Properties.AccessibleDescription = null;
            this.teMoneyOther.Properties.AccessibleName = null;
            this.teMoneyOther.Properties.AutoHeight = ((bool)(resources.GetObject("teMoneyOther.Properties.AutoHeight")));
            this.teMoneyOther.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("teMoneyOther.Properties.Mask.AutoComplete")));
            this.teMoneyOther.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("teMoneyOther.Properties.Mask.BeepOnError")));
            this.teMoneyOther.Properties.Mask.EditMask = resources.GetString("teMoneyOther.Properties.Mask.EditMask");
            this.teMoneyOther.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teMoneyOther.Properties.Mask.IgnoreMaskBlank")));
            this.teMoneyOther.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teMoneyOther.Properties.Mask.MaskType")));
            this.teMoneyOther.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("teMoneyOther.Properties.Mask.PlaceHolder")));
            this.teMoneyOther.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teMoneyOther.Properties.Mask.SaveLiteral")));
            this.teMoneyOther.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teMoneyOther.Properties.Mask.ShowPlaceHolders")));
            this.teMoneyOther.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("teMoneyOther.Properties.Mask.UseMaskAsDisplayFormat")));
            this.teMoneyOther.Properties.NullValuePrompt = resources.GetString("teMoneyOther.Properties.NullValuePrompt");
            this.teMoneyOther.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teMoneyOther.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AccessibleDescription = null;
            this.tableLayoutPanel4.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel4, 6);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel4.Font = null;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AccessibleDescription = null;
            this.tableLayoutPanel5.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.BackgroundImage = null;
            this.tableLayoutPanel5.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel5.Font = null;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.tableLayoutPanel6);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AccessibleDescription = null;
            this.tableLayoutPanel6.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel6.BackgroundImage = null;
            this.tableLayoutPanel6.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tePriceSum, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.tePremium, 1, 1);
            this.tableLayoutPanel6.Font = null;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = null;
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = null;
            this.labelControl1.Appearance.Image = null;
            this.labelControl1.Appearance.PressedImage = null;
            this.labelControl1.Name = "labelControl1";
            // 
            // tePriceSum
            // 
            resources.ApplyResources(this.tePriceSum, "tePriceSum");
            this.tePriceSum.BackgroundImage = null;
            this.tePriceSum.EditValue = null;
            this.tePriceSum.Name = "tePriceSum";
            this.tePriceSum.Properties.AccessibleDescription = null;
            this.tePriceSum.Properties.AccessibleName = null;
            this.tePriceSum.Properties.AutoHeight = ((bool)(resources.GetObject("tePriceSum.Properties.AutoHeight")));
            this.tePriceSum.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tePriceSum.Properties.Mask.AutoComplete")));
            this.tePriceSum.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tePriceSum.Properties.Mask.BeepOnError")));
            this.tePriceSum.Properties.Mask.EditMask = resources.GetString("tePriceSum.Properties.Mask.EditMask");
            this.tePriceSum.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tePriceSum.Properties.Mask.IgnoreMaskBlank")));
            this.tePriceSum.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tePriceSum.Properties.Mask.MaskType")));
            this.tePriceSum.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tePriceSum.Properties.Mask.PlaceHolder")));
            this.tePriceSum.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tePriceSum.Properties.Mask.SaveLiteral")));
            this.tePriceSum.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tePriceSum.Properties.Mask.ShowPlaceHolders")));
            this.tePriceSum.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tePriceSum.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tePriceSum.Properties.NullValuePrompt = resources.GetString("tePriceSum.Properties.NullValuePrompt");
            this.tePriceSum.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tePriceSum.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = null;
            this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = null;
            this.labelControl2.Appearance.Image = null;
            this.labelControl2.Appearance.PressedImage = null;
            this.labelControl2.Name = "labelControl2";
            // 
            // tePremium
            // 
            resources.ApplyResources(this.tePremium, "tePremium");
            this.tePremium.BackgroundImage = null;
            this.tePremium.EditValue = null;
            this.tePremium.Name = "tePremium";
            this.tePremium.Properties.AccessibleDescription = null;
            this.tePremium.Properties.AccessibleName = null;
            this.tePremium.Properties.AutoHeight = ((bool)(resources.GetObject("tePremium.Properties.AutoHeight")));
            this.tePremium.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tePremium.Properties.Mask.AutoComplete")));
            this.tePremium.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tePremium.Properties.Mask.BeepOnError")));
            this.tePremium.Properties.Mask.EditMask = resources.GetString("tePremium.Properties.Mask.EditMask");
            this.tePremium.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tePremium.Properties.Mask.IgnoreMaskBlank")));
            this.tePremium.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tePremium.Properties.Mask.MaskType")));
            this.tePremium.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tePremium.Properties.Mask.PlaceHolder")));
            this.tePremium.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tePremium.Properties.Mask.SaveLiteral")));
            this.tePremium.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tePremium.Properties.Mask.ShowPlaceHolders")));
            this.tePremium.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tePremium.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tePremium.Properties.NullValuePrompt = resources.GetString("tePremium.Properties.NullValuePrompt");
            this.tePremium.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tePremium.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.tableLayoutPanel7);
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AccessibleDescription = null;
            this.tableLayoutPanel7.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel7.BackgroundImage = null;
            this.tableLayoutPanel7.Controls.Add(this.cbeYear, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.deDate, 1, 0);
            this.tableLayoutPanel7.Font = null;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // cbeYear
            // 
            resources.ApplyResources(this.cbeYear, "cbeYear");
            this.cbeYear.BackgroundImage = null;
            this.cbeYear.EditValue = null;
            this.cbeYear.Name = "cbeYear";
            this.cbeYear.Properties.AccessibleDescription = null;
            this.cbeYear.Properties.AccessibleName = null;
            this.cbeYear.Properties.AutoHeight = ((bool)(resources.GetObject("cbeYear.Properties.AutoHeight")));
            this.cbeYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeYear.Properties.Buttons"))))});
            this.cbeYear.Properties.NullValuePrompt = resources.GetString("cbeYear.Properties.NullValuePrompt");
            this.cbeYear.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbeYear.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // deDate
            // 
            resources.ApplyResources(this.deDate, "deDate");
            this.deDate.BackgroundImage = null;
            this.deDate.EditValue = null;
            this.deDate.Name = "deDate";
            this.deDate.Properties.AccessibleDescription = null;
            this.deDate.Properties.AccessibleName = null;
            this.deDate.Properties.AutoHeight = ((bool)(resources.GetObject("deDate.Properties.AutoHeight")));
            this.deDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deDate.Properties.Buttons"))))});
            this.deDate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("deDate.Properties.Mask.AutoComplete")));
            this.deDate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("deDate.Properties.Mask.BeepOnError")));
            this.deDate.Properties.Mask.EditMask = resources.GetString("deDate.Properties.Mask.EditMask");
            this.deDate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("deDate.Properties.Mask.IgnoreMaskBlank")));
            this.deDate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("deDate.Properties.Mask.MaskType")));
            this.deDate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("deDate.Properties.Mask.PlaceHolder")));
            this.deDate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("deDate.Properties.Mask.SaveLiteral")));
            this.deDate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("deDate.Properties.Mask.ShowPlaceHolders")));
            this.deDate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("deDate.Properties.Mask.UseMaskAsDisplayFormat")));
            this.deDate.Properties.NullValuePrompt = resources.GetString("deDate.Properties.NullValuePrompt");
            this.deDate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("deDate.Properties.NullValuePromptShowForEmptyValue")));
            this.deDate.Properties.VistaTimeProperties.AccessibleDescription = null;
            this.deDate.Properties.VistaTimeProperties.AccessibleName = null;
            this.deDate.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("deDate.Properties.VistaTimeProperties.AutoHeight")));
            this.deDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deDate.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("deDate.Properties.VistaTimeProperties.Mask.AutoComplete")));
            this.deDate.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("deDate.Properties.VistaTimeProperties.Mask.BeepOnError")));
            this.deDate.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("deDate.Properties.VistaTimeProperties.Mask.EditMask");
            this.deDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("deDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.deDate.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("deDate.Properties.VistaTimeProperties.Mask.MaskType")));
            this.deDate.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("deDate.Properties.VistaTimeProperties.Mask.PlaceHolder")));
            this.deDate.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("deDate.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.deDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("deDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.deDate.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("deDate.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.deDate.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("deDate.Properties.VistaTimeProperties.NullValuePrompt");
            this.deDate.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("deDate.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
            // 
            // lcTitle
            // 
            this.lcTitle.AccessibleDescription = null;
            this.lcTitle.AccessibleName = null;
            resources.ApplyResources(this.lcTitle, "lcTitle");
            this.lcTitle.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lcTitle.Appearance.BackColor")));
            this.lcTitle.Appearance.DisabledImage = null;
            this.lcTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcTitle.Appearance.Font")));
            this.lcTitle.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lcTitle.Appearance.ForeColor")));
            this.lcTitle.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lcTitle.Appearance.GradientMode")));
            this.lcTitle.Appearance.HoverImage = null;
            this.lcTitle.Appearance.Image = null;
            this.lcTitle.Appearance.PressedImage = null;
            this.lcTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tableLayoutPanel1.SetColumnSpan(this.lcTitle, 6);
            this.lcTitle.Name = "lcTitle";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AccessibleDescription = null;
            this.tableLayoutPanel8.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel8, 6);
            this.tableLayoutPanel8.Controls.Add(this.btnSubmit, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnClose, 1, 0);
            this.tableLayoutPanel8.Font = null;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // btnSubmit
            // 
            this.btnSubmit.AccessibleDescription = null;
            this.btnSubmit.AccessibleName = null;
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            this.btnSubmit.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnSubmit.Appearance.BackColor")));
            this.btnSubmit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnSubmit.Appearance.Font")));
            this.btnSubmit.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnSubmit.Appearance.ForeColor")));
            this.btnSubmit.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnSubmit.Appearance.GradientMode")));
            this.btnSubmit.Appearance.Image = null;
            this.btnSubmit.Appearance.Options.UseBackColor = true;
            this.btnSubmit.Appearance.Options.UseFont = true;
            this.btnSubmit.Appearance.Options.UseForeColor = true;
            this.btnSubmit.BackgroundImage = null;
            this.btnSubmit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnSubmit.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = null;
            this.btnClose.AccessibleName = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnClose.Appearance.BackColor")));
            this.btnClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnClose.Appearance.Font")));
            this.btnClose.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnClose.Appearance.ForeColor")));
            this.btnClose.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnClose.Appearance.GradientMode")));
            this.btnClose.Appearance.Image = null;
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Appearance.Options.UseForeColor = true;
            this.btnClose.BackgroundImage = null;
            this.btnClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnClose.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // OptChangeDateUI
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = null;
            this.Name = "OptChangeDateUI";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teDealId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBuy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePrem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMaturityDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStrike.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teMoney.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMoneyOther.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tePriceSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePremium.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).EndInit();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit teBuy;
        private DevExpress.XtraEditors.TextEdit tePrem;
        private DevExpress.XtraEditors.TextEdit teDate;
        private DevExpress.XtraEditors.TextEdit teSell;
        private DevExpress.XtraEditors.TextEdit tePrice;
        private DevExpress.XtraEditors.TextEdit teMaturityDate;
        private DevExpress.XtraEditors.TextEdit teStrike;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl lcMoney;
        private DevExpress.XtraEditors.TextEdit teMoney;
        private DevExpress.XtraEditors.LabelControl lcMoneyOther;
        private DevExpress.XtraEditors.TextEdit teMoneyOther;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl lcTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tePriceSum;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit tePremium;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.ComboBoxEdit cbeYear;
        private DevExpress.XtraEditors.DateEdit deDate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btnClose;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btnSubmit;
        private DevExpress.XtraEditors.TextEdit teDealId;
    }
}
