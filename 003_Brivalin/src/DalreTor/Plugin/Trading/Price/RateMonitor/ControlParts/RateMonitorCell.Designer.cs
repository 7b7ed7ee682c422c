using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    public class RateMonitorCell : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CellEdit cellEdit1;
        private CellEdit cellEdit2;
        private LabelControl labelControl3;
        private RateCellEdit rceLeft;
        private RateCellEdit rceRight;

        public string SpotRateL
        {
            get { return rceLeft.Text; }

            set
            {
                if (!EditingL && !RateEditingL && !EditingR && !RateEditingR)
                {
                    _SpotRateL = value;
                    Brivalin.Common.CallCtrlWithThreadSafety.SetText(rceLeft, _SpotRateL.ToString(), this);
                }
            }
        }

        public string SpotRateR
        {
            get { return rceRight.Text; }

            set
            {
                if (!EditingL && !RateEditingL && !EditingR && !RateEditingR)
                {
                    _SpotRateR = value;
                    Brivalin.Common.CallCtrlWithThreadSafety.SetText(rceRight, _SpotRateR.ToString(), this);
                }
            }
        }

        public string SpotRatePTL
        {
            get { return cellEdit1.Text; }

            set
            {
                if (!EditingL && !RateEditingL && !EditingR && !RateEditingR)
                {
                    _SpotRatePTL = value;
                    Brivalin.Common.CallCtrlWithThreadSafety.SetText(cellEdit1, _SpotRatePTL.ToString(), this);
                }
            }
        }

        public string SpotRatePTR
        {
            get { return cellEdit2.Text; }

            set
            {
                if (!EditingL && !RateEditingL && !EditingR && !RateEditingR)
                {
                    _SpotRatePTR = value;
                    Brivalin.Common.CallCtrlWithThreadSafety.SetText(cellEdit2, _SpotRatePTR.ToString(), this);
                }
            }
        }

        public bool IsValid
        {
            get { return _IsValid; }
            set
            {
                _IsValid = value;
                Brivalin.Common.CallCtrlWithThreadSafety.SetFont(labelControl3, new System.Drawing.Font(Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.FamilyName, Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.FamilyNameSize * (this.Height - rceLeft.Height)), this);
                Brivalin.Common.CallCtrlWithThreadSafety.SetVisable(labelControl3, !_IsValid, this);
                Brivalin.Common.CallCtrlWithThreadSafety.SetVisable(tableLayoutPanel1, _IsValid, this);

            }
        }

        string _SpotRateL = "0", _SpotRateR = "0", _SpotRatePTL = "0", _SpotRatePTR = "0";
        bool _IsValid = false;

        int dsp_1 = 4;

        private System.ComponentModel.IContainer components = null;

        public RateMonitorCell()
        {
            InitializeComponent();
            IsValid = false;
        }


        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            
            if (IsValid)
            {

                System.Drawing.Point p1 = new System.Drawing.Point(this.Width / 2, 0);
                System.Drawing.Point p2 = new System.Drawing.Point(this.Width / 2, this.Height);
                System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Brushes.Gray, 2);
                e.Graphics.DrawLine(myPen, p1, p2);
            }
            base.OnPaint(e);
        }

        public void ChangeSize(int fBase)
        {
            if (fBase > 0)
            {
                this.rceRight.Font = new System.Drawing.Font(Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.RateModify_Font_Rate2_Min.FontFamily, Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.RateModify_Font_Rate1_Min.Height * fBase, System.Drawing.FontStyle.Bold);
                this.cellEdit1.Font = this.rceRight.Font;

                this.rceLeft.Font = new System.Drawing.Font(Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.RateModify_Font_Rate2_Min.FontFamily, Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.RateModify_Font_Rate2_Min.Height * fBase, System.Drawing.FontStyle.Bold);
                this.cellEdit2.Font = this.rceLeft.Font;

                this.Size = new System.Drawing.Size(this.Width* fBase, this.Height* fBase);
                Brivalin.Common.CallCtrlWithThreadSafety.SetFont(labelControl3, new System.Drawing.Font(Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.FamilyName, Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.FamilyNameSize * (this.Height - rceLeft.Height)), this);

            }
            else
            {
                this.rceLeft.Font = Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.RateModify_Font_Rate1_Min;
                this.rceRight.Font = Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.RateModify_Font_Rate2_Min;
                this.cellEdit1.Font = this.rceRight.Font;
                this.cellEdit2.Font = this.rceRight.Font;
                Brivalin.Common.CallCtrlWithThreadSafety.SetFont(labelControl3, new System.Drawing.Font(Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.FamilyName, Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.FamilyNameSize * (this.Height - rceLeft.Height)), this);

            }

        }

        public bool EnableModify
        {
            get
            {
                return this.cellEdit1.EditEnable;
            }
            set
            {
                this.cellEdit1.EditEnable = value;
                this.cellEdit2.EditEnable = value;
                this.rceRight.EditEnable = value;
                this.rceLeft.EditEnable = value;
            }
        }

        public bool EditingL
        {
            get
            {
                return this.cellEdit1.Editing;
            }
        }

        public bool EditingR
        {
            get
            {
                return this.cellEdit2.Editing;
            }
        }

        public bool RateEditingL
        {
            get
            {
                return this.rceLeft.Editing;
            }
        }

        public bool RateEditingR
        {
            get
            {
                return this.rceRight.Editing;
            }
        }

        /// <summary>
        /// Dsp_1 = 4 means 1 = 10^(4-2)
        /// 1-n => 10^2(n = 1 means 1; n = 2 means 0.1;n = 3 means 0.01;n = 4 means 0.001)
        /// </summary>
        public int Dsp_1
        {
            get
            {
                return dsp_1;
            }

            set
            {
                if (value > 0)
                {
                    dsp_1 = value;
                    setTextBoxMask();
                }
            }
        }

        private void setTextBoxMask()
        {
            if (this.InvokeRequired)
            {
                Simple fff = new Simple(setTextBoxMask);
                this.Invoke(fff);
            }
            else
            {
                int maskL = dsp_1 - 2;
                if (!(maskL > 0)) maskL = 0;
                string mask = "n" + maskL.ToString();
                rceLeft.teRate.Properties.Mask.EditMask = mask;
                rceRight.teRate.Properties.Mask.EditMask = mask;
            }
        }

        private delegate void Simple();

        public delegate void ManualSpreadDel(decimal spread);
        public event ManualSpreadDel ManualSpreadL;

        public event ManualSpreadDel ManualSpreadR;
        /// <summary>
        /// Remained decimal temoporarily
        /// Just calc points, with ccy numbers will make the points double big
        /// </summary>
        /// <param name="spread"></param>
        private void cellEdit2_ManualSpread(decimal spread)
        {
            if (this.ManualSpreadR != null)
            {
                decimal r = 0;
                if (decimal.TryParse(SpotRateR.Trim(new char[] { '.' }), out r))
                {
                    r = r + Math.Abs(spread / Pow(Dsp_1));

                    if (bidAskCheckResult(this.cellEdit2))
                    {
                        manualSpread();
                        this._SpotRatePTR = spread.ToString();
                    }
                }
            }
        }

        private void cellEdit1_ManualSpread(decimal spread)
        {
            if (this.ManualSpreadL != null)
            {
                decimal r = 0;
                if (decimal.TryParse(SpotRateL.Trim(new char[] { '.' }), out r))
                {
                    r = r + Math.Abs(spread / Pow(Dsp_1));

                    if (bidAskCheckResult(this.cellEdit1))
                    {
                        manualSpread();
                        this._SpotRatePTL = spread.ToString();
                    }
                }
            }
        }

        private decimal Pow(int dsp)
        {
            decimal r = decimal.One;
            for (int i = 0; i < dsp; i++)
            {
                r = r * 10;
            }
            return r;
        }

        private void rceRight_ManualSpread(decimal spread)
        {
            if (this.ManualSpreadR != null)
            {
                decimal h = 0;
                if (decimal.TryParse(SpotRatePTR.Trim(new char[] { '.' }), out h))
                {
                    h = spread + Math.Abs(h / Pow(Dsp_1));
                    if (bidAskCheckResult(this.rceRight))
                    {
                        manualSpread();
                        this._SpotRateR = spread.ToString();
                    }
                }
            }


        }

        private void rceLeft_ManualSpread(decimal spread)
        {
            if (this.ManualSpreadL != null)
            {
                decimal l = 0;
                if (decimal.TryParse(SpotRatePTL.Trim(new char[] { '.' }), out l))
                {
                    l = spread + Math.Abs(l / Pow(Dsp_1));

                    if (bidAskCheckResult(this.rceLeft))
                    {
                        manualSpread();
                        this._SpotRateL = spread.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// SpotRate + Ptr
        /// </summary>
        private void manualSpread()
        {
            decimal l = Convert.ToDecimal(SpotRateL.Trim(new char[] { '.' })) + Convert.ToDecimal(SpotRatePTL) / Pow(Dsp_1);

            decimal r = Convert.ToDecimal(SpotRateR.Trim(new char[] { '.' })) + Convert.ToDecimal(SpotRatePTR) / Pow(Dsp_1);

            decimal _l = Convert.ToDecimal(_SpotRateL.Trim(new char[] { '.' })) + Convert.ToDecimal(_SpotRatePTL) / Pow(Dsp_1);

            decimal _r = Convert.ToDecimal(_SpotRateR.Trim(new char[] { '.' })) + Convert.ToDecimal(_SpotRatePTR) / Pow(Dsp_1);

            if (!l.Equals(_l))
                ManualSpreadL(l);
            if (!r.Equals(_r))
                ManualSpreadR(r);
        }

        /// <summary>
        /// S or B
        /// </summary>
        public string Type
        {
            get
            {
                if (this.rceLeft.Font == Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.RateModify_Font_Rate1_Min)
                    return "S";
                else
                    return "B";
            }

            set
            {
                switch (value)
                {
                    case "S":
                    case "s":
                        this.rceLeft.Font = Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.RateModify_Font_Rate1_Min;
                        this.rceRight.Font = Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.RateModify_Font_Rate1_Min;
                        break;
                    case "B":
                    case "b":
                        this.rceLeft.Font = Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.RateModify_Font_Rate2_Min;
                        this.rceRight.Font = Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager.RateEnvDef.RateModify_Font_Rate2_Min;
                        break;
                }
            }
        }


        public CellEdit CellEdit_Left
        {
            get
            {
                return cellEdit1;
            }

            set
            {
                cellEdit1 = value;
            }
        }

        public CellEdit CellEdit_Right
        {
            get
            {
                return cellEdit2;
            }

            set
            {
                cellEdit2 = value;
            }
        }

        /// <summary>
        /// check bid ask correction(decimal - points)
        /// </summary>
        /// <returns></returns>
        private bool bidAskCheck()
        {
            bool result = false;
            decimal L = Convert.ToDecimal(SpotRateL.Trim(new char[] { '.' })) + Convert.ToDecimal(SpotRatePTL) / Pow(Dsp_1);

            decimal R = Convert.ToDecimal(SpotRateR.Trim(new char[] { '.' })) + Convert.ToDecimal(SpotRatePTR) / Pow(Dsp_1);
            if (!(L.CompareTo(R) > 0))
                result = true;
            return result;
        }

        private bool bidAskCheckResult(Control control)
        {
            bool result = bidAskCheck();
            CellEdit cell = control as CellEdit;
            if (!result)
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.WarnMsgBox("Warning", new string[] { "Price Upside Down", "价格倒挂" },
                    MessageBoxButtons.OK);
                if (cell != null)
                {
                    cell.Focus();
                    cell.UpsideDownFlag = true;
                    cell.BeginEditing();
                }
                else if (control as RateCellEdit != null)
                {
                    control.Focus();
                    (control as RateCellEdit).BeginEditing();
                    (control as RateCellEdit).UpsideDownFlag = true;
                }
            }
            else
            {
                if (cell != null)
                {
                    cell.EndEditing();
                    cell.UpsideDownFlag = false;
                }
                else if (control as RateCellEdit != null)
                {
                    (control as RateCellEdit).EndEditing();
                    (control as RateCellEdit).UpsideDownFlag = false;
                }
            }
            return result;
        }

        public event EventHandler NAClick;

        private void labelControl3_Click(object sender, EventArgs e)
        {
            if (this.NAClick != null && EnableModify)
            {
                NAClick(sender, e);
            }
        }

        private Control getEditingControl()
        {
            Control control = null;
            if (EditingL)
                control = cellEdit1;
            if (EditingR)
                control = cellEdit2;
            if (RateEditingL)
                control = rceLeft;
            if (RateEditingR)
                control = rceRight;
            return control;
        }

        private Control switchNextControlByTab()
        {
            Control control = getEditingControl();
            Control nextControl = null;
            if (control != null)
            {
                if (control.Name.Equals(rceLeft.Name))
                    nextControl = rceRight;
                if (control.Name.Equals(rceRight.Name))
                    nextControl = cellEdit2;
                if (control.Name.Equals(cellEdit2.Name))
                    nextControl = cellEdit1;
                if (control.Name.Equals(cellEdit1.Name))
                    nextControl = rceLeft;
            }

            CellEdit cell = nextControl as CellEdit;
            RateCellEdit rate = nextControl as RateCellEdit;
            if (cell != null)
            {
                cell.labelControl1_MouseDoubleClick(null, null);
            }
            if (rate != null)
            {
                rate.lbcRate_MouseDoubleClick(null, null);
            }
            return nextControl;

        }

        /// <summary>
        /// Add default tab to next editing control after tab or shift+tab
        /// </summary>
        /// <param name="forward"></param>
        /// <returns></returns>
        protected override bool ProcessTabKey(bool forward)
        {
            switchNextControlByTab();
            return true;
        }

        private void FocusLeave(object sender, EventArgs e)
        {
            if (!EditingL && !EditingR && !RateEditingR && !RateEditingL)
            {
                SpotRateL = _SpotRateL;
                SpotRateR = _SpotRateR;
                SpotRatePTL = _SpotRatePTL;
                SpotRatePTR = _SpotRatePTR;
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

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            cellEdit1 = new CellEdit();
            cellEdit2 = new CellEdit();
            rceLeft = new RateCellEdit();
            rceRight = new RateCellEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(cellEdit1, 0, 1);
            tableLayoutPanel1.Controls.Add(cellEdit2, 1, 1);
            tableLayoutPanel1.Controls.Add(rceLeft, 0, 0);
            tableLayoutPanel1.Controls.Add(rceRight, 1, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 72F));
            tableLayoutPanel1.Size = new System.Drawing.Size(131, 72);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // cellEdit1
            // 
            cellEdit1.Dock = System.Windows.Forms.DockStyle.Top;
            cellEdit1.Dock2 = System.Windows.Forms.DockStyle.Right;
            cellEdit1.EditEnable = false;
            cellEdit1.Editing = false;
            cellEdit1.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            cellEdit1.Location = new System.Drawing.Point(1, 20);
            cellEdit1.Margin = new System.Windows.Forms.Padding(1, 0, 3, 1);
            cellEdit1.Name = "cellEdit1";
            cellEdit1.Size = new System.Drawing.Size(61, 51);
            cellEdit1.TabIndex = 4;
            cellEdit1.UpsideDownFlag = false;
            cellEdit1.ManualSpread += new CellEdit.ManualSpreadDel(cellEdit1_ManualSpread);
            cellEdit1.FocusLeave += new System.EventHandler(FocusLeave);
            // 
            // cellEdit2
            // 
            cellEdit2.Dock = System.Windows.Forms.DockStyle.Top;
            cellEdit2.Dock2 = System.Windows.Forms.DockStyle.Top;
            cellEdit2.EditEnable = false;
            cellEdit2.Editing = false;
            cellEdit2.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            cellEdit2.Location = new System.Drawing.Point(68, 20);
            cellEdit2.Margin = new System.Windows.Forms.Padding(3, 0, 1, 1);
            cellEdit2.Name = "cellEdit2";
            cellEdit2.Size = new System.Drawing.Size(62, 51);
            cellEdit2.TabIndex = 3;
            cellEdit2.UpsideDownFlag = false;
            cellEdit2.ManualSpread += new CellEdit.ManualSpreadDel(cellEdit2_ManualSpread);
            cellEdit2.FocusLeave += new System.EventHandler(FocusLeave);
            // 
            // rceLeft
            // 
            rceLeft.Appearance.BackColor = System.Drawing.Color.Transparent;
            rceLeft.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            rceLeft.Appearance.BorderColor = System.Drawing.Color.Transparent;
            rceLeft.Appearance.Options.UseBackColor = true;
            rceLeft.Appearance.Options.UseBorderColor = true;
            rceLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            rceLeft.Dock2 = System.Windows.Forms.DockStyle.Right;
            rceLeft.EditEnable = false;
            rceLeft.Editing = false;
            rceLeft.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            rceLeft.Location = new System.Drawing.Point(3, 3);
            rceLeft.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            rceLeft.Name = "rceLeft";
            rceLeft.Size = new System.Drawing.Size(59, 17);
            rceLeft.TabIndex = 1;
            rceLeft.UpsideDownFlag = false;
            rceLeft.ManualSpread += new RateCellEdit.ManualSpreadDel(rceLeft_ManualSpread);
            rceLeft.FocusLeave += new System.EventHandler(FocusLeave);
            // 
            // rceRight
            // 
            rceRight.Appearance.BackColor = System.Drawing.Color.Transparent;
            rceRight.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            rceRight.Appearance.BorderColor = System.Drawing.Color.Transparent;
            rceRight.Appearance.Options.UseBackColor = true;
            rceRight.Appearance.Options.UseBorderColor = true;
            rceRight.Dock = System.Windows.Forms.DockStyle.Fill;
            rceRight.Dock2 = System.Windows.Forms.DockStyle.Left;
            rceRight.EditEnable = false;
            rceRight.Editing = false;
            rceRight.HAlignment = DevExpress.Utils.HorzAlignment.Default;
            rceRight.Location = new System.Drawing.Point(68, 3);
            rceRight.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            rceRight.Name = "rceRight";
            rceRight.Size = new System.Drawing.Size(60, 17);
            rceRight.TabIndex = 2;
            rceRight.UpsideDownFlag = false;
            rceRight.ManualSpread += new RateCellEdit.ManualSpreadDel(rceRight_ManualSpread);
            rceRight.FocusLeave += new System.EventHandler(FocusLeave);
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Options.UseTextOptions = true;
            labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            labelControl3.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl3.Location = new System.Drawing.Point(0, 0);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(131, 72);
            labelControl3.TabIndex = 1;
            labelControl3.Text = "N/A";
            labelControl3.Visible = false;
            labelControl3.DoubleClick += labelControl3_Click;
            // 
            // RateModifyCell
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(labelControl3);
            Margin = new System.Windows.Forms.Padding(1);
            Name = "RateModifyCell";
            Size = new System.Drawing.Size(131, 72);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
