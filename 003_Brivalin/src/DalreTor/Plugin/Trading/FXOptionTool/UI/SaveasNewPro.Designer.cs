namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    partial class SaveasNewPro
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Text3 = new DevExpress.XtraEditors.TextEdit();
            this.Text2 = new DevExpress.XtraEditors.TextEdit();
            this.Text1 = new DevExpress.XtraEditors.TextEdit();
            this.Description = new DevExpress.XtraEditors.MemoEdit();
            this.Premium = new DevExpress.XtraEditors.TextEdit();
            this.Price = new DevExpress.XtraEditors.TextEdit();
            this.Pairs = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Text3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Text2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Text1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Description.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Premium.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Price.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pairs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.Text3);
            this.layoutControl1.Controls.Add(this.Text2);
            this.layoutControl1.Controls.Add(this.Text1);
            this.layoutControl1.Controls.Add(this.Description);
            this.layoutControl1.Controls.Add(this.Premium);
            this.layoutControl1.Controls.Add(this.Price);
            this.layoutControl1.Controls.Add(this.Pairs);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(319, 293, 385, 350);
            this.layoutControl1.OptionsCustomizationForm.ShowLoadButton = false;
            this.layoutControl1.OptionsCustomizationForm.ShowSaveButton = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(466, 357);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Text3
            // 
            this.Text3.Location = new System.Drawing.Point(89, 122);
            this.Text3.Name = "Text3";
            this.Text3.Size = new System.Drawing.Size(131, 20);
            this.Text3.StyleController = this.layoutControl1;
            this.Text3.TabIndex = 10;
            this.Text3.EditValueChanged += new System.EventHandler(this.textEdit2_TextChanged);
            // 
            // Text2
            // 
            this.Text2.Location = new System.Drawing.Point(89, 98);
            this.Text2.Name = "Text2";
            this.Text2.Size = new System.Drawing.Size(131, 20);
            this.Text2.StyleController = this.layoutControl1;
            this.Text2.TabIndex = 9;
            this.Text2.EditValueChanged += new System.EventHandler(this.textEdit2_TextChanged);
            // 
            // Text1
            // 
            this.Text1.Location = new System.Drawing.Point(89, 74);
            this.Text1.Name = "Text1";
            this.Text1.Size = new System.Drawing.Size(131, 20);
            this.Text1.StyleController = this.layoutControl1;
            this.Text1.TabIndex = 8;
            this.Text1.EditValueChanged += new System.EventHandler(this.textEdit2_TextChanged);
            // 
            // Description
            // 
            this.Description.EditValue = "";
            this.Description.Location = new System.Drawing.Point(89, 146);
            this.Description.Name = "Description";
            this.Description.Size = new System.Drawing.Size(336, 196);
            this.Description.StyleController = this.layoutControl1;
            this.Description.TabIndex = 7;
            // 
            // Premium
            // 
            this.Premium.Location = new System.Drawing.Point(89, 50);
            this.Premium.Name = "Premium";
            this.Premium.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.Premium.Properties.Appearance.Options.UseBackColor = true;
            this.Premium.Size = new System.Drawing.Size(131, 20);
            this.Premium.StyleController = this.layoutControl1;
            this.Premium.TabIndex = 6;
            this.Premium.EditValueChanged += new System.EventHandler(this.textEdit2_TextChanged);
            // 
            // Price
            // 
            this.Price.Location = new System.Drawing.Point(89, 26);
            this.Price.Name = "Price";
            this.Price.Size = new System.Drawing.Size(131, 20);
            this.Price.StyleController = this.layoutControl1;
            this.Price.TabIndex = 5;
            this.Price.EditValueChanged += new System.EventHandler(this.textEdit2_TextChanged);
            this.Price.TextChanged += new System.EventHandler(this.textEdit2_TextChanged);
            // 
            // Pairs
            // 
            this.Pairs.EditValue = "";
            this.Pairs.Location = new System.Drawing.Point(89, 2);
            this.Pairs.Name = "Pairs";
            this.Pairs.Size = new System.Drawing.Size(131, 20);
            this.Pairs.StyleController = this.layoutControl1;
            this.Pairs.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, -86);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 1;
            this.layoutControlGroup1.Size = new System.Drawing.Size(449, 452);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(429, 44);
            this.layoutControlGroup2.Text = "Legs";
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 44);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Size = new System.Drawing.Size(429, 388);
            this.layoutControlGroup.Text = "LegSummary";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.Pairs;
            this.layoutControlItem1.CustomizationFormText = "Pair:";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(405, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "       Pair:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(64, 14);
            this.layoutControlItem1.TextToControlDistance = 1;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.BackColor = System.Drawing.Color.White;
            this.layoutControlItem3.AppearanceItemCaption.Options.UseBackColor = true;
            this.layoutControlItem3.Control = this.Premium;
            this.layoutControlItem3.CustomizationFormText = "Premium:";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(405, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Premium:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(64, 14);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.Price;
            this.layoutControlItem2.CustomizationFormText = "      Price:";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(405, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "     Price:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(64, 14);
            this.layoutControlItem2.TextToControlDistance = 1;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.Description;
            this.layoutControlItem4.CustomizationFormText = "Description:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(600, 400);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(400, 200);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(405, 200);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Description:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(64, 14);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.Text1;
            this.layoutControlItem5.CustomizationFormText = "Premium1:";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(405, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "   Text1:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(64, 14);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.Text2;
            this.layoutControlItem6.CustomizationFormText = "Premium2:";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(405, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "   Text2:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(64, 14);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.Text3;
            this.layoutControlItem7.CustomizationFormText = "Premium3:";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(405, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "   Text3:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(64, 14);
            // 
            // SaveasNewPro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(400, 400);
            this.Controls.Add(this.layoutControl1);
            this.Name = "SaveasNewPro";
            this.Size = new System.Drawing.Size(466, 357);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Text3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Text2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Text1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Description.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Premium.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Price.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pairs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.TextEdit Price;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit Pairs;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.TextEdit Premium;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.MemoEdit Description;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit Text1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit Text2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit Text3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    }
}
