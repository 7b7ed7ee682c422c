/*
 * Edits one YgRiskWarnSet as two percentage spinners. setRiskWarn keeps the object it is given and
 * shows its fractions multiplied by 100; getRisk parses the spinner text, divides by 100 and
 * writes the results back into that same kept object. The save and revoke buttons only forward
 * their clicks to the public events, so the host decides when to read getRisk or to reload through
 * setRiskWarn.
 */
using System;
using System.Windows.Forms;
using Ats.Model.YG;
using DevExpress.XtraEditors;

namespace Brivalin.YG.Plugin.DataManager.RiskLimit
{
    /// <summary>
    /// 风险预警设置面板：一个交易方式的预警比例和平仓比例（以百分比显示，保存为小数）
    /// </summary>
    public class RiskLimitUI : UserControl
    {
        /// <summary>
        /// Delegate with setRiskWarn's signature, used to marshal that call onto the UI thread.
        /// </summary>
        public delegate void setRisk(YgRiskWarnSet po);

        /// <summary>
        /// 保存
        /// </summary>
        public event EventHandler btSave_ItemClickEvent;

        /// <summary>
        /// 撤销（重新读取）
        /// </summary>
        public event EventHandler btRevoke_ItemClickEvent;

        /// <summary>
        /// The object last passed to setRiskWarn; getRisk changes it in place and returns it, so
        /// the caller's own instance is the one modified.
        /// </summary>
        private YgRiskWarnSet riskWarnSet = new YgRiskWarnSet();
        /// <summary>
        /// Factor between the displayed percent and the stored fraction.
        /// </summary>
        private int basenum = 100;

        public RiskLimitUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 取界面上的预警设置
        /// </summary>
        public YgRiskWarnSet getRisk()
        {
            decimal warn;
            decimal close;
            // Text that does not parse leaves the previous value in place rather than clearing it;
            // for example "80" is stored as 0.8.
            if (decimal.TryParse(spWarn.Text, out warn))
            {
                riskWarnSet.WarnValue = warn / basenum;
            }
            if (decimal.TryParse(spClose.Text, out close))
            {
                riskWarnSet.CloseValue = close / basenum;
            }
            return riskWarnSet;
        }

        /// <summary>
        /// 显示预警设置
        /// </summary>
        public void setRiskWarn(YgRiskWarnSet po)
        {
            // From another thread the method re-enters itself through Invoke, which waits until
            // the UI thread has applied it.
            if (this.InvokeRequired)
            {
                this.Invoke(new setRisk(setRiskWarn), po);
            }
            else
            {
                riskWarnSet = po;
                // A null value empties the editor; a stored 0.85 is shown as 85.
                spWarn.EditValue = po.WarnValue == null ? null : (po.WarnValue.Value * basenum).ToString("G0");
                spClose.EditValue = po.CloseValue == null ? null : (po.CloseValue.Value * basenum).ToString("G0");
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // The null check covers the case where no handler is subscribed.
            if (btSave_ItemClickEvent != null)
            {
                btSave_ItemClickEvent(sender, e);
            }
        }

        private void btRevoke_Click(object sender, EventArgs e)
        {
            if (btRevoke_ItemClickEvent != null)
            {
                btRevoke_ItemClickEvent(sender, e);
            }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lbWarn = new LabelControl();
            this.spWarn = new SpinEdit();
            this.lbWarnUnit = new LabelControl();
            this.lbClose = new LabelControl();
            this.spClose = new SpinEdit();
            this.lbCloseUnit = new LabelControl();
            this.btSave = new SimpleButton();
            this.btRevoke = new SimpleButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbWarn, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.spWarn, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbWarnUnit, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbClose, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.spClose, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbCloseUnit, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btSave, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btRevoke, 2, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lbWarn
            // 
            this.lbWarn.Anchor = AnchorStyles.Right;
            this.lbWarn.Name = "lbWarn";
            this.lbWarn.Text = "预警比例：";
            // 
            // spWarn
            // 
            this.spWarn.Dock = DockStyle.Fill;
            this.spWarn.Name = "spWarn";
            this.spWarn.Properties.MaxValue = new decimal(1000);
            // 
            // lbWarnUnit
            // 
            this.lbWarnUnit.Anchor = AnchorStyles.Left;
            this.lbWarnUnit.Name = "lbWarnUnit";
            this.lbWarnUnit.Text = "%";
            // 
            // lbClose
            // 
            this.lbClose.Anchor = AnchorStyles.Right;
            this.lbClose.Name = "lbClose";
            this.lbClose.Text = "平仓比例：";
            // 
            // spClose
            // 
            this.spClose.Dock = DockStyle.Fill;
            this.spClose.Name = "spClose";
            this.spClose.Properties.MaxValue = new decimal(1000);
            // 
            // lbCloseUnit
            // 
            this.lbCloseUnit.Anchor = AnchorStyles.Left;
            this.lbCloseUnit.Name = "lbCloseUnit";
            this.lbCloseUnit.Text = "%";
            // 
            // btSave
            // 
            this.btSave.Dock = DockStyle.Fill;
            this.btSave.Name = "btSave";
            this.btSave.Text = "保存";
            this.btSave.Click += new EventHandler(this.btSave_Click);
            // 
            // btRevoke
            // 
            this.btRevoke.Dock = DockStyle.Fill;
            this.btRevoke.Name = "btRevoke";
            this.btRevoke.Text = "撤销";
            this.btRevoke.Click += new EventHandler(this.btRevoke_Click);
            // 
            // RiskLimitUI
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RiskLimitUI";
            this.Size = new System.Drawing.Size(552, 300);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl lbWarn;
        private SpinEdit spWarn;
        private LabelControl lbWarnUnit;
        private LabelControl lbClose;
        private SpinEdit spClose;
        private LabelControl lbCloseUnit;
        private SimpleButton btSave;
        private SimpleButton btRevoke;
    }
}
