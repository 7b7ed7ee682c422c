using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.Constants;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ats.Foundation.Utils;

namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart
{
	public class TitleUI : UserControl
	{
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.ComboBoxEdit cbeSymbol;
		private DevExpress.XtraEditors.ComboBoxEdit cbeTime;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbeType;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.ComboBoxEdit cbeSide;
		private DevExpress.XtraEditors.SimpleButton btnReset;
		private DevExpress.XtraEditors.SimpleButton btnUp;
		private DevExpress.XtraEditors.SimpleButton btnDown;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private CheckedComboBoxEdit cbeTech;
		private SimpleButton simpleButton1;
		private LabelControl labelControl4;
		private ComboBoxEdit comboBoxEdit1;
		private System.ComponentModel.IContainer components = null;
		public TitleUI()
		{
			InitializeComponent();

			ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
			ThemeAndMainColor.MainColorChanged += ThemeAndMainColor_MainColorChanged;

			ThemeAndMainColor_ThemeChanged(null, null);
			ThemeAndMainColor_MainColorChanged(null, null);
			this.cbeTime.SelectedIndex = this.cbeTime.Properties.Items.Count - 1;
			this.cbeType.SelectedIndex = 0;
			this.cbeSide.SelectedIndex = 0;
			cbeTech.Popup += cbeTech_Popup;
			this.cbeTech.EditValueChanged += cbeTech_EditValueChanged;
		}
		public void SetVisable(bool flag)
		{
			if (this.InvokeRequired)
			{
				SimpleB s = (b) => { this.SetVisable(b); };
				this.Invoke(s, flag);
			}
			else
			{
				labelControl4.Visible = flag;
                comboBoxEdit1.Visible = flag;
			}
		}


		private void cbeTech_Popup(object sender, EventArgs e)
		{
			var checkedPopup = (sender as IPopupControl).PopupWindow as DevExpress.XtraEditors.Popup.CheckedPopupContainerForm;
			checkedPopup.OkButton.Text = "确认";
			checkedPopup.CloseButton.Text = "取消";
		}

		public void setTech(string tech)
		{
			if (this.InvokeRequired)
				this.Invoke(new Action<string>(setTech), tech);
			else
				this.cbeTech.Text = tech;
		}
		public void setType(string type)
		{
			if (this.InvokeRequired)
				this.Invoke(new Action<string>(setType), type);
			else
				this.cbeType.Text = type;
		}
		public void setTime(string time)
		{
			if (this.InvokeRequired)
				this.Invoke(new Action<string>(setTime), time);
			else
				this.cbeTime.Text = time;
		}
		public void setSymbol(string symbolEn)
		{
			if (this.InvokeRequired)
				this.Invoke(new Action<string>(setSymbol), symbolEn);
			else
				this.cbeSymbol.Text = symbolEn;
		}

        public void setSymbolGroup(string symbolGroupCn)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<string>(setSymbolGroup), symbolGroupCn);
            else
				this.comboBoxEdit1.Text = symbolGroupCn;
        }
        public void setSide(string side)
		{
			if (this.InvokeRequired)
				this.Invoke(new Action<string>(setSide), side);
			else
				this.cbeSide.Text = side;
		}
		public string getSymbol()
		{
			return this.cbeSymbol.Text;
		}
		public string getType()
		{
			return this.cbeType.Text;
		}
		public string getTime()
		{
			return this.cbeTime.Text;
		}
		public string getTech()
		{
			return this.cbeTech.Text;
		}
		public string getSide()
		{
			return this.cbeSide.Text;
		}
		public string getSymbolGroup()
		{
			return this.comboBoxEdit1.Text;
		}

		private void ThemeAndMainColor_MainColorChanged(object sender, StyleEventArgs e)
		{
			var mainColor = ThemeAndMainColor.MainColor;

			Color color = PublicConsts.EngagingBaseColor;

			if (mainColor.ToLower() == "engaging")
			{
				color = PublicConsts.EngagingBaseColor;
			}

			if (mainColor.ToLower() == "blushful")
			{
				color = PublicConsts.BlushfulBaseColor;
			}
		}
		private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
		{
			switch (ThemeAndMainColor.Theme.ToLower())
			{
				case "black":

					this.tableLayoutPanel1.BackColor = System.Drawing.Color.Black;
					btnDown.Appearance.BackColor = System.Drawing.Color.Black;
					btnUp.Appearance.BackColor = System.Drawing.Color.Black;
					btnReset.Appearance.BackColor = System.Drawing.Color.Black;
					simpleButton1.Appearance.BackColor = System.Drawing.Color.Black;
					foreach (Control item in this.tableLayoutPanel1.Controls)
						item.ForeColor = System.Drawing.SystemColors.Control;
					btnDown.Appearance.ForeColor = System.Drawing.SystemColors.Control;
					btnUp.Appearance.ForeColor = System.Drawing.SystemColors.Control;
					btnReset.Appearance.ForeColor = System.Drawing.SystemColors.Control;
					break;

				case "white":
					this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
					btnDown.Appearance.BackColor = System.Drawing.Color.White; ;
					btnUp.Appearance.BackColor = System.Drawing.Color.White; ;
					btnReset.Appearance.BackColor = System.Drawing.Color.White; ;
					simpleButton1.Appearance.BackColor = System.Drawing.Color.White;
					foreach (Control item in this.tableLayoutPanel1.Controls)
						item.ForeColor = System.Drawing.Color.Black;
					btnDown.Appearance.ForeColor = System.Drawing.Color.Black;
					btnUp.Appearance.ForeColor = System.Drawing.Color.Black;
					btnReset.Appearance.ForeColor = System.Drawing.Color.Black;
					break;
				default:
					break;
			}
		}

		public void setSymbol(List<string> symbols)
		{
			if (this.InvokeRequired)
				this.Invoke(new Action<List<string>>(setSymbol), symbols);
			else
			{
                if (symbols != null && symbols.Count > 0)
                {
                    this.cbeSymbol.Properties.Items.Clear();
                    this.cbeSymbol.Properties.Items.AddRange(symbols);
                    this.cbeSymbol.SelectedIndex = 0;
                }
            }
		}

        public void setSymbolGroup(List<string> symbols)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<List<string>>(setSymbolGroup), symbols);
            else
            {
                if (symbols != null && symbols.Count > 0)
                {
                    comboBoxEdit1.Properties.Items.Clear();
                    comboBoxEdit1.Properties.Items.AddRange(symbols);
                    comboBoxEdit1.SelectedIndex = 0;
                }

            }
        }

        public event Action<object, EventArgs> btnUpClick;
		public event Action<object, EventArgs> btnDownClick;
		public event Action<object, EventArgs> btnBestfitClick;
		public event Action<object, EventArgs> cbeSymbolEditValueChanged;
		public event Action<object, EventArgs> cbeTimeEditValueChanged;
		public event Action<object, EventArgs> cbeLineTypeEditValueChanged;
		public event Action<object, EventArgs> cbeTechEditValueChanged;
		public event Action<object, EventArgs> cbeSideEditValueChanged;
		public event Action<object, EventArgs> btnRefashClick;
		public event Action<object, EventArgs> cbeSymbolGroupEditValueChanged;
		/// <summary>
		/// 按钮|最佳缩放
		/// </summary>

		private void btnReset_Click(object sender, EventArgs e)
		{
			if (btnBestfitClick != null)
				btnBestfitClick(sender, e);

		}
		/// <summary>
		/// 按钮|放大
		/// </summary>

		private void btnUp_Click(object sender, EventArgs e)
		{
			if (btnUpClick != null)
				btnUpClick(sender, e);
		}
		/// <summary>
		/// 按钮|缩小
		/// </summary>

		private void btnDown_Click(object sender, EventArgs e)
		{
			if (btnDownClick != null)
				btnDownClick(sender, e);
		}
		/// <summary>
		/// 变更商品
		/// </summary>

		private void cbeSymbol_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbeSymbolEditValueChanged != null)
				cbeSymbolEditValueChanged(sender, e);
		}
		/// <summary>
		/// 时间模式|更改时
		/// </summary>
		private void cbeTime_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbeTimeEditValueChanged != null)
				cbeTimeEditValueChanged(sender, e);
		}
		/// <summary>
		/// 模式变化时
		/// </summary>
		private void cbeType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbeLineTypeEditValueChanged != null)
				cbeLineTypeEditValueChanged(sender, e);
		}
		/// <summary>
		/// 切换指标时
		/// </summary>
		private void cbeTech_EditValueChanged(object sender, EventArgs e)
		{
			if (cbeTechEditValueChanged != null)
				cbeTechEditValueChanged(sender, e);
		}
		/// <summary>
		/// 买卖变化时
		/// </summary>
		private void cbeSide_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbeSideEditValueChanged != null)
				cbeSideEditValueChanged(sender, e);
		}
		/// <summary>
		/// 按钮|刷新
		/// </summary>

		private void simpleButton1_Click(object sender, EventArgs e)
		{
			if (btnRefashClick != null)
				btnRefashClick(sender, e);
		}
		/// <summary>
		/// 合约组合变更时
		/// </summary>

		private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbeSymbolGroupEditValueChanged != null)
			{
				cbeSymbolGroupEditValueChanged(sender, e);
			}
		}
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
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Brivalin.YG.Plugin.Trading.Crossing.EasyChart.TitleUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbeSymbol = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeTime = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbeType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbeSide = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            this.cbeTech = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTech.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbeSymbol, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbeTime, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbeType, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbeSide, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnReset, 10, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnUp, 11, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDown, 12, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbeTech, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.simpleButton1, 13, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEdit1, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // cbeSymbol
            // 
            resources.ApplyResources(this.cbeSymbol, "cbeSymbol");
            this.cbeSymbol.Name = "cbeSymbol";
            this.cbeSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeSymbol.Properties.Buttons"))))});
            this.cbeSymbol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeSymbol.SelectedIndexChanged += new System.EventHandler(this.cbeSymbol_SelectedIndexChanged);
            // 
            // cbeTime
            // 
            resources.ApplyResources(this.cbeTime, "cbeTime");
            this.cbeTime.Name = "cbeTime";
            this.cbeTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeTime.Properties.Buttons"))))});
            this.cbeTime.Properties.Items.AddRange(new object[] {
            resources.GetString("cbeTime.Properties.Items"),
            resources.GetString("cbeTime.Properties.Items1"),
            resources.GetString("cbeTime.Properties.Items2"),
            resources.GetString("cbeTime.Properties.Items3")});
            this.cbeTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeTime.SelectedIndexChanged += new System.EventHandler(this.cbeTime_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // cbeType
            // 
            resources.ApplyResources(this.cbeType, "cbeType");
            this.cbeType.Name = "cbeType";
            this.cbeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeType.Properties.Buttons"))))});
            this.cbeType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeType.Properties.Items"), resources.GetString("cbeType.Properties.Items1"), ((int)(resources.GetObject("cbeType.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeType.Properties.Items3"), resources.GetString("cbeType.Properties.Items4"), ((int)(resources.GetObject("cbeType.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeType.Properties.Items6"), resources.GetString("cbeType.Properties.Items7"), ((int)(resources.GetObject("cbeType.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeType.Properties.Items9"), resources.GetString("cbeType.Properties.Items10"), ((int)(resources.GetObject("cbeType.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbeType.Properties.Items12"), resources.GetString("cbeType.Properties.Items13"), ((int)(resources.GetObject("cbeType.Properties.Items14"))))});
            this.cbeType.Properties.SmallImages = this.imageCollection1;
            this.cbeType.SelectedIndexChanged += new System.EventHandler(this.cbeType_SelectedIndexChanged);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "icon_03.png");
            this.imageCollection1.Images.SetKeyName(1, "icon_04.png");
            this.imageCollection1.Images.SetKeyName(2, "icon_05.png");
            this.imageCollection1.Images.SetKeyName(3, "icon_06.png");
            this.imageCollection1.Images.SetKeyName(4, "icon_07.png");
            this.imageCollection1.Images.SetKeyName(5, "icon_08.png");
            this.imageCollection1.Images.SetKeyName(6, "icon_09.png");
            this.imageCollection1.Images.SetKeyName(7, "icon_11.png");
            this.imageCollection1.Images.SetKeyName(8, "icon_13.png");
            this.imageCollection1.Images.SetKeyName(9, "icon_14.png");
            this.imageCollection1.Images.SetKeyName(10, "icon_15.png");
            this.imageCollection1.Images.SetKeyName(11, "1.png");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // cbeSide
            // 
            resources.ApplyResources(this.cbeSide, "cbeSide");
            this.cbeSide.Name = "cbeSide";
            this.cbeSide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeSide.Properties.Buttons"))))});
            this.cbeSide.Properties.Items.AddRange(new object[] {
            resources.GetString("cbeSide.Properties.Items"),
            resources.GetString("cbeSide.Properties.Items1")});
            this.cbeSide.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeSide.SelectedIndexChanged += new System.EventHandler(this.cbeSide_SelectedIndexChanged);
            // 
            // btnReset
            // 
            this.btnReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Image = ((System.Drawing.Image)(resources.GetObject("btnReset.Image")));
            this.btnReset.Name = "btnReset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnUp
            // 
            this.btnUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.ImageIndex = 3;
            this.btnUp.ImageList = this.imageCollection1;
            this.btnUp.Name = "btnUp";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.ImageIndex = 4;
            this.btnDown.ImageList = this.imageCollection1;
            this.btnDown.Name = "btnDown";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // cbeTech
            // 
            resources.ApplyResources(this.cbeTech, "cbeTech");
            this.cbeTech.Name = "cbeTech";
            this.cbeTech.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeTech.Properties.Buttons"))))});
            this.cbeTech.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("cbeTech.Properties.Items"), resources.GetString("cbeTech.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("cbeTech.Properties.Items2"), resources.GetString("cbeTech.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("cbeTech.Properties.Items4"), resources.GetString("cbeTech.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("cbeTech.Properties.Items6"), resources.GetString("cbeTech.Properties.Items7"))});
            // 
            // simpleButton1
            // 
            this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.ImageIndex = 11;
            this.simpleButton1.ImageList = this.imageCollection1;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // TitleUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TitleUI";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTech.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
