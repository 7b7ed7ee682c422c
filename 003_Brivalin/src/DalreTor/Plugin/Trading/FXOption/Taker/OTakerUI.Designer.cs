namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Taker
{
	partial class OTakerUI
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OTakerUI));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.btn1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
			this.btn2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
			this.btn3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
			this.btn4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
			this.tlpPremium = new System.Windows.Forms.TableLayoutPanel();
			this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
			this.teSpotRate = new DevExpress.XtraEditors.TextEdit();
			this.teVolatilty = new DevExpress.XtraEditors.TextEdit();
			this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
			this.lcPremiumAmtCur = new DevExpress.XtraEditors.LabelControl();
			this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
			this.lcPremiumAmt = new DevExpress.XtraEditors.LabelControl();
			this.spinPremium = new DevExpress.XtraEditors.SpinEdit();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tlpOptionTerms = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
			this.comboPair = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.rgBidAsk = new DevExpress.XtraEditors.RadioGroup();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.comboType = new Brivalin.UI.ValuationControl.ValuationCombox();
			this.tlpOpenDelta = new System.Windows.Forms.TableLayoutPanel();
			this.ceOpenDeltaHedge = new DevExpress.XtraEditors.CheckEdit();
			this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tlpPremium.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.teSpotRate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teVolatilty.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinPremium.Properties)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.tlpOptionTerms.SuspendLayout();
			this.tableLayoutPanel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboPair.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgBidAsk.Properties)).BeginInit();
			this.tlpOpenDelta.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ceOpenDeltaHedge.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tlpOpenDelta, 0, 3);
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
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.tableLayoutPanel5);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// tableLayoutPanel5
			// 
			resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
			this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.tlpPremium, 0, 0);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.btn1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.btn2, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.btn3, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.btn4, 1, 2);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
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
			this.tableLayoutPanel2.SetRowSpan(this.btn1, 2);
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
			this.tableLayoutPanel2.SetRowSpan(this.btn2, 2);
			this.btn2.Click += new System.EventHandler(this.btn2_Click);
			// 
			// btn3
			// 
			this.btn3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btn3.Appearance.BackColor")));
			this.btn3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn3.Appearance.Font")));
			this.btn3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btn3.Appearance.ForeColor")));
			this.btn3.Appearance.Options.UseBackColor = true;
			this.btn3.Appearance.Options.UseFont = true;
			this.btn3.Appearance.Options.UseForeColor = true;
			this.btn3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			resources.ApplyResources(this.btn3, "btn3");
			this.btn3.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Exercised;
			this.btn3.Name = "btn3";
			this.tableLayoutPanel2.SetRowSpan(this.btn3, 2);
			this.btn3.Click += new System.EventHandler(this.btn3_Click);
			// 
			// btn4
			// 
			this.btn4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btn4.Appearance.BackColor")));
			this.btn4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn4.Appearance.Font")));
			this.btn4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btn4.Appearance.ForeColor")));
			this.btn4.Appearance.Options.UseBackColor = true;
			this.btn4.Appearance.Options.UseFont = true;
			this.btn4.Appearance.Options.UseForeColor = true;
			this.btn4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			resources.ApplyResources(this.btn4, "btn4");
			this.btn4.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Expiry;
			this.btn4.Name = "btn4";
			this.tableLayoutPanel2.SetRowSpan(this.btn4, 2);
			this.btn4.Click += new System.EventHandler(this.btn4_Click);
			// 
			// tlpPremium
			// 
			resources.ApplyResources(this.tlpPremium, "tlpPremium");
			this.tlpPremium.Controls.Add(this.btnRefresh, 3, 0);
			this.tlpPremium.Controls.Add(this.teSpotRate, 2, 2);
			this.tlpPremium.Controls.Add(this.teVolatilty, 2, 3);
			this.tlpPremium.Controls.Add(this.labelControl18, 1, 0);
			this.tlpPremium.Controls.Add(this.lcPremiumAmtCur, 1, 1);
			this.tlpPremium.Controls.Add(this.labelControl20, 1, 2);
			this.tlpPremium.Controls.Add(this.labelControl21, 1, 3);
			this.tlpPremium.Controls.Add(this.lcPremiumAmt, 2, 1);
			this.tlpPremium.Controls.Add(this.spinPremium, 2, 0);
			this.tlpPremium.Name = "tlpPremium";
			// 
			// btnRefresh
			// 
			resources.ApplyResources(this.btnRefresh, "btnRefresh");
			this.btnRefresh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnRefresh.Image = Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
			this.btnRefresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// teSpotRate
			// 
			resources.ApplyResources(this.teSpotRate, "teSpotRate");
			this.tlpPremium.SetColumnSpan(this.teSpotRate, 2);
			this.teSpotRate.Name = "teSpotRate";
			this.teSpotRate.Properties.Appearance.Options.UseTextOptions = true;
			this.teSpotRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.teSpotRate.EditValueChanged += new System.EventHandler(this.teSpotRate_EditValueChanged);
			// 
			// teVolatilty
			// 
			resources.ApplyResources(this.teVolatilty, "teVolatilty");
			this.tlpPremium.SetColumnSpan(this.teVolatilty, 2);
			this.teVolatilty.Name = "teVolatilty";
			this.teVolatilty.Properties.Appearance.Options.UseTextOptions = true;
			this.teVolatilty.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			// 
			// labelControl18
			// 
			resources.ApplyResources(this.labelControl18, "labelControl18");
			this.labelControl18.Name = "labelControl18";
			// 
			// lcPremiumAmtCur
			// 
			resources.ApplyResources(this.lcPremiumAmtCur, "lcPremiumAmtCur");
			this.lcPremiumAmtCur.Name = "lcPremiumAmtCur";
			// 
			// labelControl20
			// 
			resources.ApplyResources(this.labelControl20, "labelControl20");
			this.labelControl20.Name = "labelControl20";
			// 
			// labelControl21
			// 
			resources.ApplyResources(this.labelControl21, "labelControl21");
			this.labelControl21.Name = "labelControl21";
			// 
			// lcPremiumAmt
			// 
			this.lcPremiumAmt.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcPremiumAmt.Appearance.Font")));
			resources.ApplyResources(this.lcPremiumAmt, "lcPremiumAmt");
			this.lcPremiumAmt.Name = "lcPremiumAmt";
			// 
			// spinPremium
			// 
			resources.ApplyResources(this.spinPremium, "spinPremium");
			this.dxErrorProvider1.SetIconAlignment(this.spinPremium, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.spinPremium.Name = "spinPremium";
			this.spinPremium.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinPremium.Properties.Increment = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.spinPremium.Properties.Mask.EditMask = resources.GetString("spinPremium.Properties.Mask.EditMask");
			this.spinPremium.EditValueChanged += new System.EventHandler(this.spinPremium_EditValueChanged);
			this.spinPremium.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.spinPremium_CustomDisplayText);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tlpOptionTerms);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// tlpOptionTerms
			// 
			resources.ApplyResources(this.tlpOptionTerms, "tlpOptionTerms");
			this.tlpOptionTerms.Controls.Add(this.tableLayoutPanel8, 0, 0);
			this.tlpOptionTerms.Name = "tlpOptionTerms";
			// 
			// tableLayoutPanel8
			// 
			resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
			this.tableLayoutPanel8.Controls.Add(this.comboPair, 6, 0);
			this.tableLayoutPanel8.Controls.Add(this.labelControl2, 4, 0);
			this.tableLayoutPanel8.Controls.Add(this.rgBidAsk, 2, 1);
			this.tableLayoutPanel8.Controls.Add(this.labelControl1, 1, 0);
			this.tableLayoutPanel8.Controls.Add(this.labelControl15, 1, 1);
			this.tableLayoutPanel8.Controls.Add(this.comboType, 2, 0);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			// 
			// comboPair
			// 
			resources.ApplyResources(this.comboPair, "comboPair");
			this.tableLayoutPanel8.SetColumnSpan(this.comboPair, 2);
			this.comboPair.Name = "comboPair";
			this.comboPair.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboPair.Properties.Buttons"))))});
			this.comboPair.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.comboPair.SelectedIndexChanged += new System.EventHandler(this.comboPair_SelectedIndexChanged);
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.tableLayoutPanel8.SetColumnSpan(this.labelControl2, 2);
			this.labelControl2.Name = "labelControl2";
			// 
			// rgBidAsk
			// 
			resources.ApplyResources(this.rgBidAsk, "rgBidAsk");
			this.tableLayoutPanel8.SetColumnSpan(this.rgBidAsk, 2);
			this.rgBidAsk.Name = "rgBidAsk";
			this.rgBidAsk.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgBidAsk.Properties.Items")),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rgBidAsk.Properties.Items1"))});
			this.rgBidAsk.SelectedIndexChanged += new System.EventHandler(this.rgBidAsk_SelectedIndexChanged);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// labelControl15
			// 
			resources.ApplyResources(this.labelControl15, "labelControl15");
			this.labelControl15.Name = "labelControl15";
			// 
			// comboType
			// 
			resources.ApplyResources(this.comboType, "comboType");
			this.tableLayoutPanel8.SetColumnSpan(this.comboType, 2);
			this.comboType.FxoTypeName = "";
			this.comboType.Name = "comboType";
			// 
			// tlpOpenDelta
			// 
			resources.ApplyResources(this.tlpOpenDelta, "tlpOpenDelta");
			this.tlpOpenDelta.Controls.Add(this.ceOpenDeltaHedge, 1, 0);
			this.tlpOpenDelta.Name = "tlpOpenDelta";
			// 
			// ceOpenDeltaHedge
			// 
			resources.ApplyResources(this.ceOpenDeltaHedge, "ceOpenDeltaHedge");
			this.ceOpenDeltaHedge.Name = "ceOpenDeltaHedge";
			this.ceOpenDeltaHedge.Properties.Caption = resources.GetString("ceOpenDeltaHedge.Properties.Caption");
			this.ceOpenDeltaHedge.CheckedChanged += new System.EventHandler(this.ceOpenDeltaHedge_CheckedChanged);
			// 
			// dxErrorProvider1
			// 
			this.dxErrorProvider1.ContainerControl = this;
			// 
			// OTakerUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "OTakerUI";
			this.Load += new System.EventHandler(this.OTakerUI_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tlpPremium.ResumeLayout(false);
			this.tlpPremium.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.teSpotRate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teVolatilty.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinPremium.Properties)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.tlpOptionTerms.ResumeLayout(false);
			this.tableLayoutPanel8.ResumeLayout(false);
			this.tableLayoutPanel8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboPair.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgBidAsk.Properties)).EndInit();
			this.tlpOpenDelta.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ceOpenDeltaHedge.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.GroupBox groupBox1;
		private DevExpress.XtraEditors.CheckEdit ceOpenDeltaHedge;
		private System.Windows.Forms.TableLayoutPanel tlpOpenDelta;
		private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn1;
		private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.TableLayoutPanel tlpOptionTerms;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.ComboBoxEdit comboPair;
		private System.Windows.Forms.TableLayoutPanel tlpPremium;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.LabelControl lcPremiumAmtCur;
		private DevExpress.XtraEditors.LabelControl labelControl20;
		private DevExpress.XtraEditors.LabelControl labelControl21;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.RadioGroup rgBidAsk;
		private DevExpress.XtraEditors.SimpleButton btnRefresh;
		private DevExpress.XtraEditors.TextEdit teSpotRate;
		private DevExpress.XtraEditors.TextEdit teVolatilty;
		private DevExpress.XtraEditors.LabelControl lcPremiumAmt;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
		private Brivalin.UI.ValuationControl.ValuationCombox comboType;
		private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn3;
		private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn4;
		private DevExpress.XtraEditors.SpinEdit spinPremium;
	}
}
