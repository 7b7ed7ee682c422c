using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
public class SwaptionUI : DevExpress.XtraEditors.XtraUserControl
{
    /// <summary> 
    /// 设计器所需的变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Constructor.
    /// </summary>
    public SwaptionUI()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Form Load event handler.
    /// </summary>
    private void SwaptionUI_Load(object sender, EventArgs e)
    {
        this.checkEdit1_CheckedChanged(null, null);
        this.dateEdit1.EditValue = DateTime.Now.ToString("yyyy/MM/dd");
        this.dateEdit2.EditValue = DateTime.Now.ToString("yyyy/MM/dd");
        this.dateEdit3.EditValue = DateTime.Now.ToString("yyyy/MM/dd");
        this.dateEdit4.EditValue = DateTime.Now.ToString("yyyy/MM/dd");
    }

    /// <summary>
    /// Checkbox event handler.
    /// </summary>
    private void checkEdit1_CheckedChanged(object sender, EventArgs e)
    {
        if (this.checkEdit1.Checked)
        {
            this.dateEdit4.Properties.ReadOnly = true;
        }
        else
        {
            this.dateEdit4.Properties.ReadOnly = false;
        }
    }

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
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEdit11 = new DevExpress.XtraEditors.TextEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            textEdit19 = new DevExpress.XtraEditors.TextEdit();
            textEdit18 = new DevExpress.XtraEditors.TextEdit();
            textEdit17 = new DevExpress.XtraEditors.TextEdit();
            textEdit16 = new DevExpress.XtraEditors.TextEdit();
            textEdit15 = new DevExpress.XtraEditors.TextEdit();
            textEdit14 = new DevExpress.XtraEditors.TextEdit();
            textEdit13 = new DevExpress.XtraEditors.TextEdit();
            textEdit12 = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit22 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit21 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit20 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit19 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit18 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit17 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit16 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit15 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit14 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit13 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit12 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit11 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit10 = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit10 = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit9 = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit9 = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit8 = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit8 = new DevExpress.XtraEditors.TextEdit();
            textEdit7 = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit7 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit6 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit5 = new DevExpress.XtraEditors.ComboBoxEdit();
            checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            textEdit6 = new DevExpress.XtraEditors.TextEdit();
            dateEdit4 = new DevExpress.XtraEditors.DateEdit();
            dateEdit3 = new DevExpress.XtraEditors.DateEdit();
            textEdit5 = new DevExpress.XtraEditors.TextEdit();
            dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
            dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            textEdit3 = new DevExpress.XtraEditors.TextEdit();
            textEdit2 = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit1 = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit4 = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutStyle = new DevExpress.XtraLayout.LayoutControlItem();
            layoutNotional = new DevExpress.XtraLayout.LayoutControlItem();
            layoutPosition = new DevExpress.XtraLayout.LayoutControlItem();
            layoutCurrency = new DevExpress.XtraLayout.LayoutControlItem();
            layoutStrike = new DevExpress.XtraLayout.LayoutControlItem();
            layoutType = new DevExpress.XtraLayout.LayoutControlItem();
            layoutX = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutExpiration = new DevExpress.XtraLayout.LayoutControlItem();
            layoutDelivery = new DevExpress.XtraLayout.LayoutControlItem();
            layoutSwapStart = new DevExpress.XtraLayout.LayoutControlItem();
            layoutFee = new DevExpress.XtraLayout.LayoutControlItem();
            layoutSwapEnd = new DevExpress.XtraLayout.LayoutControlItem();
            layoutFeeDate = new DevExpress.XtraLayout.LayoutControlItem();
            layoutNotionalDays = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutLeg1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutCoupon = new DevExpress.XtraLayout.LayoutControlItem();
            layoutPayFreq = new DevExpress.XtraLayout.LayoutControlItem();
            layoutDayCount = new DevExpress.XtraLayout.LayoutControlItem();
            layoutCalcBasis = new DevExpress.XtraLayout.LayoutControlItem();
            layoutLeg2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutIndex = new DevExpress.XtraLayout.LayoutControlItem();
            layoutSpread = new DevExpress.XtraLayout.LayoutControlItem();
            layoutLeverage = new DevExpress.XtraLayout.LayoutControlItem();
            layoutResetFreq = new DevExpress.XtraLayout.LayoutControlItem();
            layoutPayFreq2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutDayCount2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutFwdCurve = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutVolCube = new DevExpress.XtraLayout.LayoutControlItem();
            layoutDscntCurve = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutATMStrike = new DevExpress.XtraLayout.LayoutControlItem();
            layoutImpliedVol = new DevExpress.XtraLayout.LayoutControlItem();
            layoutYieldValue = new DevExpress.XtraLayout.LayoutControlItem();
            layoutUnderlyingPrem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutNPVWithoutFee = new DevExpress.XtraLayout.LayoutControlItem();
            layoutForwardPrem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutNPV = new DevExpress.XtraLayout.LayoutControlItem();
            layoutPremium = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit11.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit19.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit18.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit17.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit16.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit15.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit14.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit13.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit12.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit22.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit21.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit20.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit19.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit18.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit17.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit16.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit15.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit14.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit13.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit12.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit11.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit10.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit10.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit9.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit9.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit8.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit8.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit7.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit7.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit6.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit6.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit4.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit3.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutNotional).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutPosition).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutCurrency).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutStrike).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutExpiration).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutDelivery).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutSwapStart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutFee).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutSwapEnd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutFeeDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutNotionalDays).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutLeg1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutCoupon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutPayFreq).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutDayCount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutCalcBasis).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutLeg2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutIndex).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutSpread).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutLeverage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutResetFreq).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutPayFreq2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutDayCount2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutFwdCurve).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutVolCube).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutDscntCurve).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutATMStrike).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutImpliedVol).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutYieldValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutUnderlyingPrem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutNPVWithoutFee).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutForwardPrem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutNPV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutPremium).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEdit11);
            layoutControl1.Controls.Add(labelControl3);
            layoutControl1.Controls.Add(labelControl2);
            layoutControl1.Controls.Add(textEdit19);
            layoutControl1.Controls.Add(textEdit18);
            layoutControl1.Controls.Add(textEdit17);
            layoutControl1.Controls.Add(textEdit16);
            layoutControl1.Controls.Add(textEdit15);
            layoutControl1.Controls.Add(textEdit14);
            layoutControl1.Controls.Add(textEdit13);
            layoutControl1.Controls.Add(textEdit12);
            layoutControl1.Controls.Add(comboBoxEdit22);
            layoutControl1.Controls.Add(comboBoxEdit21);
            layoutControl1.Controls.Add(comboBoxEdit20);
            layoutControl1.Controls.Add(comboBoxEdit19);
            layoutControl1.Controls.Add(comboBoxEdit18);
            layoutControl1.Controls.Add(comboBoxEdit17);
            layoutControl1.Controls.Add(comboBoxEdit16);
            layoutControl1.Controls.Add(comboBoxEdit15);
            layoutControl1.Controls.Add(comboBoxEdit14);
            layoutControl1.Controls.Add(comboBoxEdit13);
            layoutControl1.Controls.Add(comboBoxEdit12);
            layoutControl1.Controls.Add(comboBoxEdit11);
            layoutControl1.Controls.Add(comboBoxEdit10);
            layoutControl1.Controls.Add(textEdit10);
            layoutControl1.Controls.Add(comboBoxEdit9);
            layoutControl1.Controls.Add(textEdit9);
            layoutControl1.Controls.Add(comboBoxEdit8);
            layoutControl1.Controls.Add(textEdit8);
            layoutControl1.Controls.Add(textEdit7);
            layoutControl1.Controls.Add(comboBoxEdit7);
            layoutControl1.Controls.Add(comboBoxEdit6);
            layoutControl1.Controls.Add(comboBoxEdit5);
            layoutControl1.Controls.Add(checkEdit1);
            layoutControl1.Controls.Add(textEdit6);
            layoutControl1.Controls.Add(dateEdit4);
            layoutControl1.Controls.Add(dateEdit3);
            layoutControl1.Controls.Add(textEdit5);
            layoutControl1.Controls.Add(dateEdit2);
            layoutControl1.Controls.Add(comboBoxEdit4);
            layoutControl1.Controls.Add(dateEdit1);
            layoutControl1.Controls.Add(labelControl1);
            layoutControl1.Controls.Add(textEdit3);
            layoutControl1.Controls.Add(textEdit2);
            layoutControl1.Controls.Add(comboBoxEdit3);
            layoutControl1.Controls.Add(comboBoxEdit2);
            layoutControl1.Controls.Add(textEdit1);
            layoutControl1.Controls.Add(comboBoxEdit1);
            layoutControl1.Controls.Add(textEdit4);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(638, 464);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEdit11
            // 
            textEdit11.EditValue = "US0003M";
            textEdit11.Location = new Point(480, 44);
            textEdit11.Name = "textEdit11";
            textEdit11.Size = new Size(117, 20);
            textEdit11.StyleController = layoutControl1;
            textEdit11.TabIndex = 57;
            // 
            // labelControl3
            // 
            labelControl3.Location = new Point(296, 44);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(12, 14);
            labelControl3.StyleController = layoutControl1;
            labelControl3.TabIndex = 56;
            labelControl3.Text = "%";
            // 
            // labelControl2
            // 
            labelControl2.Location = new Point(583, 68);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(14, 14);
            labelControl2.StyleController = layoutControl1;
            labelControl2.TabIndex = 55;
            labelControl2.Text = "bp";
            // 
            // textEdit19
            // 
            textEdit19.EditValue = "1.54504";
            textEdit19.Location = new Point(414, 420);
            textEdit19.Name = "textEdit19";
            textEdit19.Size = new Size(183, 20);
            textEdit19.StyleController = layoutControl1;
            textEdit19.TabIndex = 54;
            // 
            // textEdit18
            // 
            textEdit18.EditValue = "154,504.12";
            textEdit18.Location = new Point(126, 420);
            textEdit18.Name = "textEdit18";
            textEdit18.Properties.ReadOnly = true;
            textEdit18.Size = new Size(182, 20);
            textEdit18.StyleController = layoutControl1;
            textEdit18.TabIndex = 53;
            // 
            // textEdit17
            // 
            textEdit17.EditValue = "1.55871";
            textEdit17.Location = new Point(414, 396);
            textEdit17.Name = "textEdit17";
            textEdit17.Properties.ReadOnly = true;
            textEdit17.Size = new Size(183, 20);
            textEdit17.StyleController = layoutControl1;
            textEdit17.TabIndex = 52;
            // 
            // textEdit16
            // 
            textEdit16.EditValue = "154,504.12";
            textEdit16.Location = new Point(126, 396);
            textEdit16.Name = "textEdit16";
            textEdit16.Properties.ReadOnly = true;
            textEdit16.Size = new Size(182, 20);
            textEdit16.StyleController = layoutControl1;
            textEdit16.TabIndex = 51;
            // 
            // textEdit15
            // 
            textEdit15.EditValue = "0.00000";
            textEdit15.Location = new Point(414, 372);
            textEdit15.Name = "textEdit15";
            textEdit15.Properties.ReadOnly = true;
            textEdit15.Size = new Size(183, 20);
            textEdit15.StyleController = layoutControl1;
            textEdit15.TabIndex = 50;
            // 
            // textEdit14
            // 
            textEdit14.EditValue = "32.379";
            textEdit14.Location = new Point(126, 372);
            textEdit14.Name = "textEdit14";
            textEdit14.Properties.ReadOnly = true;
            textEdit14.Size = new Size(182, 20);
            textEdit14.StyleController = layoutControl1;
            textEdit14.TabIndex = 49;
            // 
            // textEdit13
            // 
            textEdit13.EditValue = "81.23";
            textEdit13.Location = new Point(414, 348);
            textEdit13.Name = "textEdit13";
            textEdit13.Size = new Size(183, 20);
            textEdit13.StyleController = layoutControl1;
            textEdit13.TabIndex = 48;
            // 
            // textEdit12
            // 
            textEdit12.EditValue = "1.534494";
            textEdit12.Location = new Point(126, 348);
            textEdit12.Name = "textEdit12";
            textEdit12.Properties.ReadOnly = true;
            textEdit12.Size = new Size(182, 20);
            textEdit12.StyleController = layoutControl1;
            textEdit12.TabIndex = 47;
            // 
            // comboBoxEdit22
            // 
            comboBoxEdit22.EditValue = "VCUB";
            comboBoxEdit22.Location = new Point(126, 280);
            comboBoxEdit22.Name = "comboBoxEdit22";
            comboBoxEdit22.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit22.Properties.Items.AddRange(new object[] { "VCUB", "FLAT" });
            comboBoxEdit22.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit22.Size = new Size(58, 20);
            comboBoxEdit22.StyleController = layoutControl1;
            comboBoxEdit22.TabIndex = 46;
            // 
            // comboBoxEdit21
            // 
            comboBoxEdit21.EditValue = "Bid";
            comboBoxEdit21.Location = new Point(188, 280);
            comboBoxEdit21.Name = "comboBoxEdit21";
            comboBoxEdit21.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit21.Properties.Items.AddRange(new object[] { "Bid", "Ask", "Mid" });
            comboBoxEdit21.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit21.Size = new Size(83, 20);
            comboBoxEdit21.StyleController = layoutControl1;
            comboBoxEdit21.TabIndex = 45;
            // 
            // comboBoxEdit20
            // 
            comboBoxEdit20.EditValue = "USD BVOL Cube";
            comboBoxEdit20.Location = new Point(275, 280);
            comboBoxEdit20.Name = "comboBoxEdit20";
            comboBoxEdit20.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit20.Properties.Items.AddRange(new object[] { "USD BVOL Cube", "USD Bloomberg Cube" });
            comboBoxEdit20.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit20.Size = new Size(322, 20);
            comboBoxEdit20.StyleController = layoutControl1;
            comboBoxEdit20.TabIndex = 44;
            // 
            // comboBoxEdit19
            // 
            comboBoxEdit19.EditValue = "23 USD (30/360, S/A vs. 3M LIBOR)";
            comboBoxEdit19.Location = new Point(126, 256);
            comboBoxEdit19.Name = "comboBoxEdit19";
            comboBoxEdit19.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit19.Properties.Items.AddRange(new object[] { "23 USD (30/360, S/A vs. 3M LIBOR)", "42 USD OIS", "47 USD (ACT360, Ann vs. 3M LIBOR)", "168 USD CDSW Fixing", "171 USD Qrtrly tenors(vs. 3M LIBOR)", "260 USD ISDA Standard Rates" });
            comboBoxEdit19.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit19.Size = new Size(58, 20);
            comboBoxEdit19.StyleController = layoutControl1;
            comboBoxEdit19.TabIndex = 43;
            // 
            // comboBoxEdit18
            // 
            comboBoxEdit18.EditValue = "Bid";
            comboBoxEdit18.Location = new Point(188, 256);
            comboBoxEdit18.Name = "comboBoxEdit18";
            comboBoxEdit18.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit18.Properties.Items.AddRange(new object[] { "Bid", "Ask", "Mid" });
            comboBoxEdit18.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit18.Size = new Size(83, 20);
            comboBoxEdit18.StyleController = layoutControl1;
            comboBoxEdit18.TabIndex = 42;
            // 
            // comboBoxEdit17
            // 
            comboBoxEdit17.EditValue = "USD (30/360, S/A vs. 3M LIBOR)";
            comboBoxEdit17.Location = new Point(275, 256);
            comboBoxEdit17.Name = "comboBoxEdit17";
            comboBoxEdit17.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit17.Properties.Items.AddRange(new object[] { "USD (30/360, S/A vs. 3M LIBOR)", "USD BB Contiguous Futures Crv", "USD BB Serial Futures Curve", "USD Treasury Spread Curve", "USD CME Swap Curve" });
            comboBoxEdit17.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit17.Size = new Size(322, 20);
            comboBoxEdit17.StyleController = layoutControl1;
            comboBoxEdit17.TabIndex = 41;
            // 
            // comboBoxEdit16
            // 
            comboBoxEdit16.EditValue = "Bid";
            comboBoxEdit16.Location = new Point(188, 232);
            comboBoxEdit16.Name = "comboBoxEdit16";
            comboBoxEdit16.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit16.Properties.Items.AddRange(new object[] { "Bid", "Ask", "Mid" });
            comboBoxEdit16.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit16.Size = new Size(83, 20);
            comboBoxEdit16.StyleController = layoutControl1;
            comboBoxEdit16.TabIndex = 40;
            // 
            // comboBoxEdit15
            // 
            comboBoxEdit15.EditValue = "23 USD (30/360, S/A vs. 3M LIBOR)";
            comboBoxEdit15.Location = new Point(126, 232);
            comboBoxEdit15.Name = "comboBoxEdit15";
            comboBoxEdit15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit15.Properties.Items.AddRange(new object[] { "23 USD (30/360, S/A vs. 3M LIBOR)", "42 USD OIS", "47 USD (ACT360, Ann vs. 3M LIBOR)", "168 USD CDSW Fixing", "171 USD Qrtrly tenors(vs. 3M LIBOR)", "260 USD ISDA Standard Rates" });
            comboBoxEdit15.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit15.Size = new Size(58, 20);
            comboBoxEdit15.StyleController = layoutControl1;
            comboBoxEdit15.TabIndex = 39;
            // 
            // comboBoxEdit14
            // 
            comboBoxEdit14.EditValue = "USD (30/360, S/A vs. 3M LIBOR)";
            comboBoxEdit14.Location = new Point(275, 232);
            comboBoxEdit14.Name = "comboBoxEdit14";
            comboBoxEdit14.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit14.Properties.Items.AddRange(new object[] { "USD (30/360, S/A vs. 3M LIBOR)", "USD BB Contiguous Futures Crv", "USD BB Serial Futures Curve", "USD Treasury Spread Curve", "USD CME Swap Curve" });
            comboBoxEdit14.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit14.Size = new Size(322, 20);
            comboBoxEdit14.StyleController = layoutControl1;
            comboBoxEdit14.TabIndex = 38;
            // 
            // comboBoxEdit13
            // 
            comboBoxEdit13.EditValue = "ACT/360";
            comboBoxEdit13.Location = new Point(414, 164);
            comboBoxEdit13.Name = "comboBoxEdit13";
            comboBoxEdit13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit13.Properties.Items.AddRange(new object[] { "ACT/360", "ACT/ACT", "ACT/365", "30/ACT", "30/360" });
            comboBoxEdit13.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit13.Size = new Size(183, 20);
            comboBoxEdit13.StyleController = layoutControl1;
            comboBoxEdit13.TabIndex = 37;
            // 
            // comboBoxEdit12
            // 
            comboBoxEdit12.EditValue = "SemiAnnual";
            comboBoxEdit12.Location = new Point(414, 140);
            comboBoxEdit12.Name = "comboBoxEdit12";
            comboBoxEdit12.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit12.Properties.Items.AddRange(new object[] { "Annual", "SemiAnnual", "Quarterly", "Monthly", "Weekly" });
            comboBoxEdit12.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit12.Size = new Size(183, 20);
            comboBoxEdit12.StyleController = layoutControl1;
            comboBoxEdit12.TabIndex = 34;
            // 
            // comboBoxEdit11
            // 
            comboBoxEdit11.EditValue = "Annual";
            comboBoxEdit11.Location = new Point(414, 116);
            comboBoxEdit11.Name = "comboBoxEdit11";
            comboBoxEdit11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit11.Properties.Items.AddRange(new object[] { "Annual", "SemiAnnual", "Quarterly", "Monthly", "Weekly" });
            comboBoxEdit11.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit11.Size = new Size(183, 20);
            comboBoxEdit11.StyleController = layoutControl1;
            comboBoxEdit11.TabIndex = 31;
            // 
            // comboBoxEdit10
            // 
            comboBoxEdit10.EditValue = "Bond Eqv";
            comboBoxEdit10.Location = new Point(126, 116);
            comboBoxEdit10.Name = "comboBoxEdit10";
            comboBoxEdit10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit10.Properties.Items.AddRange(new object[] { "Bond Eqv", "Money Mkt" });
            comboBoxEdit10.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit10.Size = new Size(182, 20);
            comboBoxEdit10.StyleController = layoutControl1;
            comboBoxEdit10.TabIndex = 30;
            // 
            // textEdit10
            // 
            textEdit10.EditValue = "1.00000";
            textEdit10.Location = new Point(414, 92);
            textEdit10.Name = "textEdit10";
            textEdit10.Size = new Size(183, 20);
            textEdit10.StyleController = layoutControl1;
            textEdit10.TabIndex = 29;
            // 
            // comboBoxEdit9
            // 
            comboBoxEdit9.EditValue = "ACT/360";
            comboBoxEdit9.Location = new Point(126, 92);
            comboBoxEdit9.Name = "comboBoxEdit9";
            comboBoxEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit9.Properties.Items.AddRange(new object[] { "ACT/360", "ACT/ACT", "ACT/365", "30/ACT", "30/360" });
            comboBoxEdit9.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit9.Size = new Size(182, 20);
            comboBoxEdit9.StyleController = layoutControl1;
            comboBoxEdit9.TabIndex = 28;
            // 
            // textEdit9
            // 
            textEdit9.EditValue = "0.000";
            textEdit9.Location = new Point(414, 68);
            textEdit9.Name = "textEdit9";
            textEdit9.Size = new Size(165, 20);
            textEdit9.StyleController = layoutControl1;
            textEdit9.TabIndex = 27;
            // 
            // comboBoxEdit8
            // 
            comboBoxEdit8.EditValue = "Annual";
            comboBoxEdit8.Location = new Point(126, 68);
            comboBoxEdit8.Name = "comboBoxEdit8";
            comboBoxEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit8.Properties.Items.AddRange(new object[] { "Annual", "SemiAnnual", "Quarterly", "Monthly", "Weekly" });
            comboBoxEdit8.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit8.Size = new Size(182, 20);
            comboBoxEdit8.StyleController = layoutControl1;
            comboBoxEdit8.TabIndex = 26;
            // 
            // textEdit8
            // 
            textEdit8.EditValue = "3M";
            textEdit8.Location = new Point(414, 44);
            textEdit8.Name = "textEdit8";
            textEdit8.Size = new Size(62, 20);
            textEdit8.StyleController = layoutControl1;
            textEdit8.TabIndex = 25;
            // 
            // textEdit7
            // 
            textEdit7.EditValue = "1.534494";
            textEdit7.Location = new Point(126, 44);
            textEdit7.Name = "textEdit7";
            textEdit7.Size = new Size(166, 20);
            textEdit7.StyleController = layoutControl1;
            textEdit7.TabIndex = 24;
            // 
            // comboBoxEdit7
            // 
            comboBoxEdit7.EditValue = "Receive";
            comboBoxEdit7.Location = new Point(414, 20);
            comboBoxEdit7.Name = "comboBoxEdit7";
            comboBoxEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit7.Properties.Items.AddRange(new object[] { "Receive", "Pay" });
            comboBoxEdit7.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit7.Size = new Size(183, 20);
            comboBoxEdit7.StyleController = layoutControl1;
            comboBoxEdit7.TabIndex = 23;
            // 
            // comboBoxEdit6
            // 
            comboBoxEdit6.EditValue = "Receive";
            comboBoxEdit6.Location = new Point(126, 20);
            comboBoxEdit6.Name = "comboBoxEdit6";
            comboBoxEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit6.Properties.Items.AddRange(new object[] { "Receive", "Pay" });
            comboBoxEdit6.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit6.Size = new Size(182, 20);
            comboBoxEdit6.StyleController = layoutControl1;
            comboBoxEdit6.TabIndex = 22;
            // 
            // comboBoxEdit5
            // 
            comboBoxEdit5.EditValue = "Bussiness Days";
            comboBoxEdit5.Location = new Point(224, -48);
            comboBoxEdit5.Name = "comboBoxEdit5";
            comboBoxEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit5.Properties.Items.AddRange(new object[] { "Bussiness Days", "Calendar Days" });
            comboBoxEdit5.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit5.Size = new Size(94, 20);
            comboBoxEdit5.StyleController = layoutControl1;
            comboBoxEdit5.TabIndex = 21;
            // 
            // checkEdit1
            // 
            checkEdit1.Location = new Point(322, -48);
            checkEdit1.Name = "checkEdit1";
            checkEdit1.Properties.Caption = "Premium Paid At Expiry";
            checkEdit1.Size = new Size(275, 19);
            checkEdit1.StyleController = layoutControl1;
            checkEdit1.TabIndex = 20;
            checkEdit1.CheckedChanged += checkEdit1_CheckedChanged;
            // 
            // textEdit6
            // 
            textEdit6.EditValue = "2";
            textEdit6.Location = new Point(126, -48);
            textEdit6.Name = "textEdit6";
            textEdit6.Size = new Size(94, 20);
            textEdit6.StyleController = layoutControl1;
            textEdit6.TabIndex = 18;
            // 
            // dateEdit4
            // 
            dateEdit4.EditValue = null;
            dateEdit4.Location = new Point(424, -72);
            dateEdit4.Name = "dateEdit4";
            dateEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dateEdit4.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit4.Size = new Size(173, 20);
            dateEdit4.StyleController = layoutControl1;
            dateEdit4.TabIndex = 17;
            // 
            // dateEdit3
            // 
            dateEdit3.EditValue = null;
            dateEdit3.Location = new Point(126, -72);
            dateEdit3.Name = "dateEdit3";
            dateEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dateEdit3.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit3.Size = new Size(192, 20);
            dateEdit3.StyleController = layoutControl1;
            dateEdit3.TabIndex = 16;
            // 
            // textEdit5
            // 
            textEdit5.EditValue = "0.00";
            textEdit5.Location = new Point(424, -96);
            textEdit5.Name = "textEdit5";
            textEdit5.Size = new Size(173, 20);
            textEdit5.StyleController = layoutControl1;
            textEdit5.TabIndex = 15;
            // 
            // dateEdit2
            // 
            dateEdit2.EditValue = null;
            dateEdit2.Location = new Point(126, -96);
            dateEdit2.Name = "dateEdit2";
            dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dateEdit2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit2.Size = new Size(192, 20);
            dateEdit2.StyleController = layoutControl1;
            dateEdit2.TabIndex = 14;
            // 
            // comboBoxEdit4
            // 
            comboBoxEdit4.EditValue = "Price(Cash)";
            comboBoxEdit4.Location = new Point(424, -120);
            comboBoxEdit4.Name = "comboBoxEdit4";
            comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit4.Properties.Items.AddRange(new object[] { "Price(Cash)", "Par Yield(Cash)", "Bilateral(Physical)", "Cleared(Physical)" });
            comboBoxEdit4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit4.Size = new Size(173, 20);
            comboBoxEdit4.StyleController = layoutControl1;
            comboBoxEdit4.TabIndex = 13;
            // 
            // dateEdit1
            // 
            dateEdit1.EditValue = null;
            dateEdit1.Location = new Point(126, -120);
            dateEdit1.Name = "dateEdit1";
            dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit1.Size = new Size(192, 20);
            dateEdit1.StyleController = layoutControl1;
            dateEdit1.TabIndex = 12;
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(585, -144);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(12, 14);
            labelControl1.StyleController = layoutControl1;
            labelControl1.TabIndex = 11;
            labelControl1.Text = "%";
            // 
            // textEdit3
            // 
            textEdit3.EditValue = "1Y";
            textEdit3.Location = new Point(126, -144);
            textEdit3.Name = "textEdit3";
            textEdit3.Size = new Size(82, 20);
            textEdit3.StyleController = layoutControl1;
            textEdit3.TabIndex = 9;
            // 
            // textEdit2
            // 
            textEdit2.EditValue = "1.534494";
            textEdit2.Location = new Point(424, -144);
            textEdit2.Name = "textEdit2";
            textEdit2.Size = new Size(157, 20);
            textEdit2.StyleController = layoutControl1;
            textEdit2.TabIndex = 8;
            // 
            // comboBoxEdit3
            // 
            comboBoxEdit3.EditValue = "USD";
            comboBoxEdit3.Location = new Point(424, -168);
            comboBoxEdit3.Name = "comboBoxEdit3";
            comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit3.Properties.Items.AddRange(new object[] { "USD", "CNY", "EUR", "GBP" });
            comboBoxEdit3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit3.Size = new Size(173, 20);
            comboBoxEdit3.StyleController = layoutControl1;
            comboBoxEdit3.TabIndex = 7;
            // 
            // comboBoxEdit2
            // 
            comboBoxEdit2.EditValue = "Long Payer";
            comboBoxEdit2.Location = new Point(126, -168);
            comboBoxEdit2.Name = "comboBoxEdit2";
            comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit2.Properties.Items.AddRange(new object[] { "Long Payer", "Long Receiver", "Short Payer", "Short Receiver" });
            comboBoxEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit2.Size = new Size(192, 20);
            comboBoxEdit2.StyleController = layoutControl1;
            comboBoxEdit2.TabIndex = 6;
            // 
            // textEdit1
            // 
            textEdit1.EditValue = "10MM";
            textEdit1.Location = new Point(424, -192);
            textEdit1.Name = "textEdit1";
            textEdit1.Size = new Size(173, 20);
            textEdit1.StyleController = layoutControl1;
            textEdit1.TabIndex = 5;
            // 
            // comboBoxEdit1
            // 
            comboBoxEdit1.EditValue = "European";
            comboBoxEdit1.Location = new Point(126, -192);
            comboBoxEdit1.Name = "comboBoxEdit1";
            comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit1.Properties.Items.AddRange(new object[] { "European", "European FSS", "Bermudan", "American" });
            comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit1.Size = new Size(192, 20);
            comboBoxEdit1.StyleController = layoutControl1;
            comboBoxEdit1.TabIndex = 4;
            // 
            // textEdit4
            // 
            textEdit4.EditValue = "5Y";
            textEdit4.Location = new Point(224, -144);
            textEdit4.Name = "textEdit4";
            textEdit4.Size = new Size(94, 20);
            textEdit4.StyleController = layoutControl1;
            textEdit4.TabIndex = 10;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup2, layoutControlGroup3, layoutControlGroup4, layoutControlGroup5 });
            layoutControlGroup1.Location = new Point(0, -236);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new Size(621, 700);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            layoutControlGroup2.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            layoutControlGroup2.ExpandButtonVisible = true;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutStyle, layoutNotional, layoutPosition, layoutCurrency, layoutStrike, layoutType, layoutX, layoutControlItem8, layoutExpiration, layoutDelivery, layoutSwapStart, layoutFee, layoutSwapEnd, layoutFeeDate, layoutNotionalDays, layoutControlItem17, layoutControlItem1 });
            layoutControlGroup2.Location = new Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new Size(601, 212);
            layoutControlGroup2.Text = "Option";
            // 
            // layoutStyle
            // 
            layoutStyle.Control = comboBoxEdit1;
            layoutStyle.CustomizationFormText = "layoutControlItem1";
            layoutStyle.Location = new Point(0, 0);
            layoutStyle.Name = "layoutStyle";
            layoutStyle.Size = new Size(298, 24);
            layoutStyle.Text = "Style";
            layoutStyle.TextSize = new Size(98, 14);
            // 
            // layoutNotional
            // 
            layoutNotional.Control = textEdit1;
            layoutNotional.CustomizationFormText = "layoutControlItem2";
            layoutNotional.Location = new Point(298, 0);
            layoutNotional.Name = "layoutNotional";
            layoutNotional.Size = new Size(279, 24);
            layoutNotional.Text = "Notional";
            layoutNotional.TextSize = new Size(98, 14);
            // 
            // layoutPosition
            // 
            layoutPosition.Control = comboBoxEdit2;
            layoutPosition.CustomizationFormText = "layoutControlItem3";
            layoutPosition.Location = new Point(0, 24);
            layoutPosition.Name = "layoutPosition";
            layoutPosition.Size = new Size(298, 24);
            layoutPosition.Text = "Position";
            layoutPosition.TextSize = new Size(98, 14);
            // 
            // layoutCurrency
            // 
            layoutCurrency.Control = comboBoxEdit3;
            layoutCurrency.CustomizationFormText = "layoutControlItem4";
            layoutCurrency.Location = new Point(298, 24);
            layoutCurrency.Name = "layoutCurrency";
            layoutCurrency.Size = new Size(279, 24);
            layoutCurrency.Text = "Currency";
            layoutCurrency.TextSize = new Size(98, 14);
            // 
            // layoutStrike
            // 
            layoutStrike.Control = textEdit2;
            layoutStrike.CustomizationFormText = "layoutControlItem5";
            layoutStrike.Location = new Point(298, 48);
            layoutStrike.Name = "layoutStrike";
            layoutStrike.Size = new Size(263, 24);
            layoutStrike.Text = "Strike";
            layoutStrike.TextSize = new Size(98, 14);
            // 
            // layoutType
            // 
            layoutType.Control = textEdit3;
            layoutType.CustomizationFormText = "layoutControlItem6";
            layoutType.Location = new Point(0, 48);
            layoutType.Name = "layoutType";
            layoutType.Size = new Size(188, 24);
            layoutType.Text = "Type";
            layoutType.TextSize = new Size(98, 14);
            // 
            // layoutX
            // 
            layoutX.Control = textEdit4;
            layoutX.CustomizationFormText = "X";
            layoutX.Location = new Point(188, 48);
            layoutX.MaxSize = new Size(110, 24);
            layoutX.MinSize = new Size(110, 24);
            layoutX.Name = "layoutX";
            layoutX.Size = new Size(110, 24);
            layoutX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutX.Text = "X";
            layoutX.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutX.TextSize = new Size(7, 14);
            layoutX.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = labelControl1;
            layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            layoutControlItem8.Location = new Point(561, 48);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new Size(16, 24);
            layoutControlItem8.Text = "layoutControlItem8";
            layoutControlItem8.TextSize = new Size(0, 0);
            layoutControlItem8.TextToControlDistance = 0;
            layoutControlItem8.TextVisible = false;
            // 
            // layoutExpiration
            // 
            layoutExpiration.Control = dateEdit1;
            layoutExpiration.CustomizationFormText = "Expiration";
            layoutExpiration.Location = new Point(0, 72);
            layoutExpiration.Name = "layoutExpiration";
            layoutExpiration.Size = new Size(298, 24);
            layoutExpiration.Text = "Expiration";
            layoutExpiration.TextSize = new Size(98, 14);
            // 
            // layoutDelivery
            // 
            layoutDelivery.Control = comboBoxEdit4;
            layoutDelivery.CustomizationFormText = "layoutControlItem10";
            layoutDelivery.Location = new Point(298, 72);
            layoutDelivery.Name = "layoutDelivery";
            layoutDelivery.Size = new Size(279, 24);
            layoutDelivery.Text = "Delivery";
            layoutDelivery.TextSize = new Size(98, 14);
            // 
            // layoutSwapStart
            // 
            layoutSwapStart.Control = dateEdit2;
            layoutSwapStart.CustomizationFormText = "Swap Start";
            layoutSwapStart.Location = new Point(0, 96);
            layoutSwapStart.Name = "layoutSwapStart";
            layoutSwapStart.Size = new Size(298, 24);
            layoutSwapStart.Text = "Swap Start";
            layoutSwapStart.TextSize = new Size(98, 14);
            // 
            // layoutFee
            // 
            layoutFee.Control = textEdit5;
            layoutFee.CustomizationFormText = "layoutControlItem12";
            layoutFee.Location = new Point(298, 96);
            layoutFee.Name = "layoutFee";
            layoutFee.Size = new Size(279, 24);
            layoutFee.Text = "Fee(Pay)";
            layoutFee.TextSize = new Size(98, 14);
            // 
            // layoutSwapEnd
            // 
            layoutSwapEnd.Control = dateEdit3;
            layoutSwapEnd.CustomizationFormText = "Swap End";
            layoutSwapEnd.Location = new Point(0, 120);
            layoutSwapEnd.Name = "layoutSwapEnd";
            layoutSwapEnd.Size = new Size(298, 24);
            layoutSwapEnd.Text = "Swap End";
            layoutSwapEnd.TextSize = new Size(98, 14);
            // 
            // layoutFeeDate
            // 
            layoutFeeDate.Control = dateEdit4;
            layoutFeeDate.CustomizationFormText = "layoutControlItem14";
            layoutFeeDate.Location = new Point(298, 120);
            layoutFeeDate.Name = "layoutFeeDate";
            layoutFeeDate.Size = new Size(279, 24);
            layoutFeeDate.Text = "Fee Date";
            layoutFeeDate.TextSize = new Size(98, 14);
            // 
            // layoutNotionalDays
            // 
            layoutNotionalDays.Control = textEdit6;
            layoutNotionalDays.CustomizationFormText = "Notional Days";
            layoutNotionalDays.Location = new Point(0, 144);
            layoutNotionalDays.MaxSize = new Size(200, 24);
            layoutNotionalDays.MinSize = new Size(200, 24);
            layoutNotionalDays.Name = "layoutNotionalDays";
            layoutNotionalDays.Size = new Size(200, 24);
            layoutNotionalDays.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutNotionalDays.Text = "Notification Days";
            layoutNotionalDays.TextSize = new Size(98, 14);
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = checkEdit1;
            layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            layoutControlItem17.Location = new Point(298, 144);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new Size(279, 24);
            layoutControlItem17.Text = "layoutControlItem17";
            layoutControlItem17.TextSize = new Size(0, 0);
            layoutControlItem17.TextToControlDistance = 0;
            layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = comboBoxEdit5;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new Point(200, 144);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(98, 24);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            layoutControlGroup3.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            layoutControlGroup3.ExpandButtonVisible = true;
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutLeg1, layoutCoupon, layoutPayFreq, layoutDayCount, layoutCalcBasis, layoutLeg2, layoutIndex, layoutSpread, layoutLeverage, layoutResetFreq, layoutPayFreq2, layoutDayCount2, layoutControlItem3, layoutControlItem7, layoutControlItem11 });
            layoutControlGroup3.Location = new Point(0, 212);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Size = new Size(601, 212);
            layoutControlGroup3.Text = "Underlying";
            // 
            // layoutLeg1
            // 
            layoutLeg1.Control = comboBoxEdit6;
            layoutLeg1.CustomizationFormText = "layoutControlItem2";
            layoutLeg1.Location = new Point(0, 0);
            layoutLeg1.Name = "layoutLeg1";
            layoutLeg1.Size = new Size(288, 24);
            layoutLeg1.Text = "Leg1：Fixed";
            layoutLeg1.TextSize = new Size(98, 14);
            // 
            // layoutCoupon
            // 
            layoutCoupon.Control = textEdit7;
            layoutCoupon.CustomizationFormText = "layoutControlItem4";
            layoutCoupon.Location = new Point(0, 24);
            layoutCoupon.Name = "layoutCoupon";
            layoutCoupon.Size = new Size(272, 24);
            layoutCoupon.Text = "Coupon";
            layoutCoupon.TextSize = new Size(98, 14);
            // 
            // layoutPayFreq
            // 
            layoutPayFreq.Control = comboBoxEdit8;
            layoutPayFreq.CustomizationFormText = "Pay Freq";
            layoutPayFreq.Location = new Point(0, 48);
            layoutPayFreq.Name = "layoutPayFreq";
            layoutPayFreq.Size = new Size(288, 24);
            layoutPayFreq.Text = "Pay Freq";
            layoutPayFreq.TextSize = new Size(98, 14);
            // 
            // layoutDayCount
            // 
            layoutDayCount.Control = comboBoxEdit9;
            layoutDayCount.CustomizationFormText = "Day Count";
            layoutDayCount.Location = new Point(0, 72);
            layoutDayCount.Name = "layoutDayCount";
            layoutDayCount.Size = new Size(288, 24);
            layoutDayCount.Text = "Day Count";
            layoutDayCount.TextSize = new Size(98, 14);
            // 
            // layoutCalcBasis
            // 
            layoutCalcBasis.Control = comboBoxEdit10;
            layoutCalcBasis.CustomizationFormText = "Calc Basis";
            layoutCalcBasis.Location = new Point(0, 96);
            layoutCalcBasis.Name = "layoutCalcBasis";
            layoutCalcBasis.Size = new Size(288, 72);
            layoutCalcBasis.Text = "Calc Basis";
            layoutCalcBasis.TextSize = new Size(98, 14);
            // 
            // layoutLeg2
            // 
            layoutLeg2.Control = comboBoxEdit7;
            layoutLeg2.CustomizationFormText = "layoutControlItem3";
            layoutLeg2.Location = new Point(288, 0);
            layoutLeg2.Name = "layoutLeg2";
            layoutLeg2.Size = new Size(289, 24);
            layoutLeg2.Text = "Leg2：Float";
            layoutLeg2.TextSize = new Size(98, 14);
            // 
            // layoutIndex
            // 
            layoutIndex.Control = textEdit8;
            layoutIndex.CustomizationFormText = "Index";
            layoutIndex.Location = new Point(288, 24);
            layoutIndex.Name = "layoutIndex";
            layoutIndex.Size = new Size(168, 24);
            layoutIndex.Text = "Index";
            layoutIndex.TextSize = new Size(98, 14);
            // 
            // layoutSpread
            // 
            layoutSpread.Control = textEdit9;
            layoutSpread.CustomizationFormText = "Leverage";
            layoutSpread.Location = new Point(288, 48);
            layoutSpread.Name = "layoutSpread";
            layoutSpread.Size = new Size(271, 24);
            layoutSpread.Text = "Spread";
            layoutSpread.TextSize = new Size(98, 14);
            // 
            // layoutLeverage
            // 
            layoutLeverage.Control = textEdit10;
            layoutLeverage.CustomizationFormText = "Reset Freq";
            layoutLeverage.Location = new Point(288, 72);
            layoutLeverage.Name = "layoutLeverage";
            layoutLeverage.Size = new Size(289, 24);
            layoutLeverage.Text = "Leverage";
            layoutLeverage.TextSize = new Size(98, 14);
            // 
            // layoutResetFreq
            // 
            layoutResetFreq.Control = comboBoxEdit11;
            layoutResetFreq.CustomizationFormText = "Pay Freq";
            layoutResetFreq.Location = new Point(288, 96);
            layoutResetFreq.Name = "layoutResetFreq";
            layoutResetFreq.Size = new Size(289, 24);
            layoutResetFreq.Text = "Reset Freq";
            layoutResetFreq.TextSize = new Size(98, 14);
            // 
            // layoutPayFreq2
            // 
            layoutPayFreq2.Control = comboBoxEdit12;
            layoutPayFreq2.CustomizationFormText = "layoutControlItem15";
            layoutPayFreq2.Location = new Point(288, 120);
            layoutPayFreq2.Name = "layoutPayFreq2";
            layoutPayFreq2.Size = new Size(289, 24);
            layoutPayFreq2.Text = "Pay Freq";
            layoutPayFreq2.TextSize = new Size(98, 14);
            // 
            // layoutDayCount2
            // 
            layoutDayCount2.Control = comboBoxEdit13;
            layoutDayCount2.CustomizationFormText = "Day Count";
            layoutDayCount2.Location = new Point(288, 144);
            layoutDayCount2.Name = "layoutDayCount2";
            layoutDayCount2.Size = new Size(289, 24);
            layoutDayCount2.Text = "Day Count";
            layoutDayCount2.TextSize = new Size(98, 14);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = labelControl2;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new Point(559, 48);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(18, 24);
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = labelControl3;
            layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            layoutControlItem7.Location = new Point(272, 24);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new Size(16, 24);
            layoutControlItem7.Text = "layoutControlItem7";
            layoutControlItem7.TextSize = new Size(0, 0);
            layoutControlItem7.TextToControlDistance = 0;
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = textEdit11;
            layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            layoutControlItem11.Location = new Point(456, 24);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new Size(121, 24);
            layoutControlItem11.Text = "layoutControlItem11";
            layoutControlItem11.TextSize = new Size(0, 0);
            layoutControlItem11.TextToControlDistance = 0;
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.CustomizationFormText = "layoutControlGroup4";
            layoutControlGroup4.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            layoutControlGroup4.ExpandButtonVisible = true;
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem4, layoutControlItem5, layoutControlItem6, layoutFwdCurve, layoutControlItem9, layoutControlItem10, layoutVolCube, layoutDscntCurve });
            layoutControlGroup4.Location = new Point(0, 424);
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Size = new Size(601, 116);
            layoutControlGroup4.Text = "Market";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = comboBoxEdit14;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new Point(251, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(326, 24);
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = comboBoxEdit16;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new Point(164, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(87, 24);
            layoutControlItem4.Text = "layoutControlItem4";
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextToControlDistance = 0;
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = comboBoxEdit17;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new Point(251, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(326, 24);
            layoutControlItem5.Text = "layoutControlItem5";
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextToControlDistance = 0;
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = comboBoxEdit18;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new Point(164, 24);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(87, 24);
            layoutControlItem6.Text = "layoutControlItem6";
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextToControlDistance = 0;
            layoutControlItem6.TextVisible = false;
            // 
            // layoutFwdCurve
            // 
            layoutFwdCurve.Control = comboBoxEdit19;
            layoutFwdCurve.CustomizationFormText = "Fwd Curve";
            layoutFwdCurve.Location = new Point(0, 24);
            layoutFwdCurve.Name = "layoutFwdCurve";
            layoutFwdCurve.Size = new Size(164, 24);
            layoutFwdCurve.Text = "Fwd Curve";
            layoutFwdCurve.TextSize = new Size(98, 14);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = comboBoxEdit20;
            layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            layoutControlItem9.Location = new Point(251, 48);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new Size(326, 24);
            layoutControlItem9.Text = "layoutControlItem9";
            layoutControlItem9.TextSize = new Size(0, 0);
            layoutControlItem9.TextToControlDistance = 0;
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = comboBoxEdit21;
            layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            layoutControlItem10.Location = new Point(164, 48);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new Size(87, 24);
            layoutControlItem10.Text = "layoutControlItem10";
            layoutControlItem10.TextSize = new Size(0, 0);
            layoutControlItem10.TextToControlDistance = 0;
            layoutControlItem10.TextVisible = false;
            // 
            // layoutVolCube
            // 
            layoutVolCube.Control = comboBoxEdit22;
            layoutVolCube.CustomizationFormText = "Vol Cube";
            layoutVolCube.Location = new Point(0, 48);
            layoutVolCube.Name = "layoutVolCube";
            layoutVolCube.Size = new Size(164, 24);
            layoutVolCube.Text = "Vol Cube";
            layoutVolCube.TextSize = new Size(98, 14);
            // 
            // layoutDscntCurve
            // 
            layoutDscntCurve.Control = comboBoxEdit15;
            layoutDscntCurve.CustomizationFormText = "layoutControlItem3";
            layoutDscntCurve.Location = new Point(0, 0);
            layoutDscntCurve.Name = "layoutDscntCurve";
            layoutDscntCurve.Size = new Size(164, 24);
            layoutDscntCurve.Text = "Dscnt Curve";
            layoutDscntCurve.TextSize = new Size(98, 14);
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.CustomizationFormText = "Valuation Results";
            layoutControlGroup5.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            layoutControlGroup5.ExpandButtonVisible = true;
            layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutATMStrike, layoutImpliedVol, layoutYieldValue, layoutUnderlyingPrem, layoutNPVWithoutFee, layoutForwardPrem, layoutNPV, layoutPremium });
            layoutControlGroup5.Location = new Point(0, 540);
            layoutControlGroup5.Name = "layoutControlGroup5";
            layoutControlGroup5.Size = new Size(601, 140);
            layoutControlGroup5.Text = "Valuation Results";
            // 
            // layoutATMStrike
            // 
            layoutATMStrike.Control = textEdit12;
            layoutATMStrike.CustomizationFormText = "ATM Strike";
            layoutATMStrike.Location = new Point(0, 0);
            layoutATMStrike.Name = "layoutATMStrike";
            layoutATMStrike.Size = new Size(288, 24);
            layoutATMStrike.Text = "ATM Strike";
            layoutATMStrike.TextSize = new Size(98, 14);
            // 
            // layoutImpliedVol
            // 
            layoutImpliedVol.Control = textEdit13;
            layoutImpliedVol.CustomizationFormText = "Implied Vol(bp)";
            layoutImpliedVol.Location = new Point(288, 0);
            layoutImpliedVol.Name = "layoutImpliedVol";
            layoutImpliedVol.Size = new Size(289, 24);
            layoutImpliedVol.Text = "Implied Vol(bp)";
            layoutImpliedVol.TextSize = new Size(98, 14);
            // 
            // layoutYieldValue
            // 
            layoutYieldValue.Control = textEdit14;
            layoutYieldValue.CustomizationFormText = "Yield Value（bp）";
            layoutYieldValue.Location = new Point(0, 24);
            layoutYieldValue.Name = "layoutYieldValue";
            layoutYieldValue.Size = new Size(288, 24);
            layoutYieldValue.Text = "Yield Value（bp）";
            layoutYieldValue.TextSize = new Size(98, 14);
            // 
            // layoutUnderlyingPrem
            // 
            layoutUnderlyingPrem.Control = textEdit15;
            layoutUnderlyingPrem.CustomizationFormText = "Underlying Prem";
            layoutUnderlyingPrem.Location = new Point(288, 24);
            layoutUnderlyingPrem.Name = "layoutUnderlyingPrem";
            layoutUnderlyingPrem.Size = new Size(289, 24);
            layoutUnderlyingPrem.Text = "Underlying Prem";
            layoutUnderlyingPrem.TextSize = new Size(98, 14);
            // 
            // layoutNPVWithoutFee
            // 
            layoutNPVWithoutFee.Control = textEdit16;
            layoutNPVWithoutFee.CustomizationFormText = "NPV Without Fee";
            layoutNPVWithoutFee.Location = new Point(0, 48);
            layoutNPVWithoutFee.Name = "layoutNPVWithoutFee";
            layoutNPVWithoutFee.Size = new Size(288, 24);
            layoutNPVWithoutFee.Text = "NPV Without Fee";
            layoutNPVWithoutFee.TextSize = new Size(98, 14);
            // 
            // layoutForwardPrem
            // 
            layoutForwardPrem.Control = textEdit17;
            layoutForwardPrem.CustomizationFormText = "Forward Prem";
            layoutForwardPrem.Location = new Point(288, 48);
            layoutForwardPrem.Name = "layoutForwardPrem";
            layoutForwardPrem.Size = new Size(289, 24);
            layoutForwardPrem.Text = "Forward Prem";
            layoutForwardPrem.TextSize = new Size(98, 14);
            // 
            // layoutNPV
            // 
            layoutNPV.Control = textEdit18;
            layoutNPV.CustomizationFormText = "NPV";
            layoutNPV.Location = new Point(0, 72);
            layoutNPV.Name = "layoutNPV";
            layoutNPV.Size = new Size(288, 24);
            layoutNPV.Text = "NPV";
            layoutNPV.TextSize = new Size(98, 14);
            // 
            // layoutPremium
            // 
            layoutPremium.Control = textEdit19;
            layoutPremium.CustomizationFormText = "Premium";
            layoutPremium.Location = new Point(288, 72);
            layoutPremium.Name = "layoutPremium";
            layoutPremium.Size = new Size(289, 24);
            layoutPremium.Text = "Premium";
            layoutPremium.TextSize = new Size(98, 14);
            // 
            // SwaptionUI
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "SwaptionUI";
            Size = new Size(638, 464);
            this.Load += this.SwaptionUI_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit11.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit19.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit18.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit17.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit16.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit15.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit14.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit13.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit12.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit22.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit21.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit20.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit19.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit18.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit17.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit16.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit15.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit14.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit13.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit12.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit11.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit10.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit10.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit9.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit9.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit8.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit8.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit7.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit7.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit6.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit6.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit4.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit3.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutStyle).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutNotional).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutPosition).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutCurrency).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutStrike).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutType).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutX).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutExpiration).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutDelivery).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutSwapStart).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutFee).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutSwapEnd).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutFeeDate).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutNotionalDays).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutLeg1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutCoupon).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutPayFreq).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutDayCount).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutCalcBasis).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutLeg2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutIndex).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutSpread).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutLeverage).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutResetFreq).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutPayFreq2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutDayCount2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutFwdCurve).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutVolCube).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutDscntCurve).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutATMStrike).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutImpliedVol).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutYieldValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutUnderlyingPrem).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutNPVWithoutFee).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutForwardPrem).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutNPV).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutPremium).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutNotional;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutPosition;
        private DevExpress.XtraLayout.LayoutControlItem layoutCurrency;
        private DevExpress.XtraLayout.LayoutControlItem layoutStrike;
        private DevExpress.XtraLayout.LayoutControlItem layoutType;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraLayout.LayoutControlItem layoutX;
        private DevExpress.XtraEditors.DateEdit dateEdit4;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutExpiration;
        private DevExpress.XtraLayout.LayoutControlItem layoutDelivery;
        private DevExpress.XtraLayout.LayoutControlItem layoutSwapStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutFee;
        private DevExpress.XtraLayout.LayoutControlItem layoutSwapEnd;
        private DevExpress.XtraLayout.LayoutControlItem layoutFeeDate;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraLayout.LayoutControlItem layoutNotionalDays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit10;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit9;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit8;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit6;
        private DevExpress.XtraLayout.LayoutControlItem layoutLeg1;
        private DevExpress.XtraLayout.LayoutControlItem layoutLeg2;
        private DevExpress.XtraLayout.LayoutControlItem layoutCoupon;
        private DevExpress.XtraLayout.LayoutControlItem layoutIndex;
        private DevExpress.XtraLayout.LayoutControlItem layoutPayFreq;
        private DevExpress.XtraLayout.LayoutControlItem layoutSpread;
        private DevExpress.XtraLayout.LayoutControlItem layoutDayCount;
        private DevExpress.XtraLayout.LayoutControlItem layoutLeverage;
        private DevExpress.XtraLayout.LayoutControlItem layoutCalcBasis;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit12;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit11;
        private DevExpress.XtraLayout.LayoutControlItem layoutResetFreq;
        private DevExpress.XtraLayout.LayoutControlItem layoutPayFreq2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit13;
        private DevExpress.XtraLayout.LayoutControlItem layoutDayCount2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit22;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit21;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit20;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit19;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit18;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit17;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit16;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit15;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutFwdCurve;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutVolCube;
        private DevExpress.XtraLayout.LayoutControlItem layoutDscntCurve;
        private DevExpress.XtraEditors.TextEdit textEdit12;
        private DevExpress.XtraLayout.LayoutControlItem layoutATMStrike;
        private DevExpress.XtraEditors.TextEdit textEdit19;
        private DevExpress.XtraEditors.TextEdit textEdit18;
        private DevExpress.XtraEditors.TextEdit textEdit17;
        private DevExpress.XtraEditors.TextEdit textEdit16;
        private DevExpress.XtraEditors.TextEdit textEdit15;
        private DevExpress.XtraEditors.TextEdit textEdit14;
        private DevExpress.XtraEditors.TextEdit textEdit13;
        private DevExpress.XtraLayout.LayoutControlItem layoutImpliedVol;
        private DevExpress.XtraLayout.LayoutControlItem layoutYieldValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutUnderlyingPrem;
        private DevExpress.XtraLayout.LayoutControlItem layoutNPVWithoutFee;
        private DevExpress.XtraLayout.LayoutControlItem layoutForwardPrem;
        private DevExpress.XtraLayout.LayoutControlItem layoutNPV;
        private DevExpress.XtraLayout.LayoutControlItem layoutPremium;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    }
}
