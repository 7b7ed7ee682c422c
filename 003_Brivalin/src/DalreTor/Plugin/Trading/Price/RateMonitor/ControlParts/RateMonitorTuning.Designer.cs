using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brivalin.Common;
namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    public class RateMonitorTuning : System.Windows.Forms.UserControl
    {
        public int MinWidth { get { return 210; } }
        public int MinHeight { get { return 80; } }

        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private RateMonitorCell rateModifyCell1;

        public RateMonitorCell RateModifyCell
        {
            get
            {
                return rateModifyCell1;
            }
            set
            {
                rateModifyCell1 = value;
            }
        }

        public bool IsValid
        {
            get
            {
                return rateModifyCell1.IsValid;
            }
            set
            {
                rateModifyCell1.IsValid = value;
                CallCtrlWithThreadSafety.SetVisable<DevExpress.XtraEditors.LabelControl>(labelControl6, value, this);
                CallCtrlWithThreadSafety.SetVisable<DevExpress.XtraEditors.LabelControl>(labelControl7, value, this);
                CallCtrlWithThreadSafety.SetVisable<DevExpress.XtraEditors.LabelControl>(labelControl4, value, this);
                CallCtrlWithThreadSafety.SetVisable<DevExpress.XtraEditors.LabelControl>(labelControl5, value, this);
            }
        }
        public RateMonitorTuning()
        {
            InitializeComponent();
            rateModifyCell1.CellEdit_Left.ForeColor = System.Drawing.Color.DarkRed;
            rateModifyCell1.CellEdit_Right.ForeColor = System.Drawing.Color.DarkGreen;
            labelControl6.MouseLeave += new EventHandler(labelControl6_MouseLeave);
            labelControl6.MouseUp += new MouseEventHandler(labelControl6_MouseUp);
            labelControl6.MouseDown += new MouseEventHandler(labelControl6_MouseDown);

            labelControl7.MouseLeave += new EventHandler(labelControl7_MouseLeave);
            labelControl7.MouseUp += new MouseEventHandler(labelControl7_MouseUp);
            labelControl7.MouseDown += new MouseEventHandler(labelControl7_MouseDown);

            labelControl4.MouseLeave += new EventHandler(labelControl4_MouseLeave);
            labelControl4.MouseUp += new MouseEventHandler(labelControl4_MouseUp);
            labelControl4.MouseDown += new MouseEventHandler(labelControl4_MouseDown);

            labelControl5.MouseLeave += new EventHandler(labelControl5_MouseLeave);
            labelControl5.MouseUp += new MouseEventHandler(labelControl5_MouseUp);
            labelControl5.MouseDown += new MouseEventHandler(labelControl5_MouseDown);

        }

        private void labelControl5_MouseLeave(object sender, EventArgs e)
        {
            RightCount = 0;
        }

        private void labelControl4_MouseLeave(object sender, EventArgs e)
        {
            LeftCount = 0;
        }

        private void labelControl7_MouseLeave(object sender, EventArgs e)
        {
            BottomCount = 0;
        }

        private void labelControl6_MouseLeave(object sender, EventArgs e)
        {
            TopCount = 0;
        }

        public event EventHandler Click_Top;
        public event EventHandler Click_Right;
        public event EventHandler Click_Bottom;
        public event EventHandler Click_Left;
        /// <summary> 
        /// 調整元件大小
        /// </summary>
        public void ChangeSize(int fBase)
        {
            if (fBase > 0)
            {
                this.Width = MinWidth * (fBase + 1);
                this.Height = MinHeight * (fBase + 2);
            }
            else
            {
                this.Width = MinWidth;
                this.Height = MinHeight;
            }
            rateModifyCell1.ChangeSize(fBase);
        }

        /// <summary> 
        /// 供Call 客戶端清前次值
        /// </summary>
        public void Feed()
        {
            topCount = 0;
            bottomCount = 0;
            leftCount = 0;
            rightCount = 0;
            labelControl6.Text = "";
            labelControl7.Text = "";
            labelControl5.Text = "";
            labelControl4.Text = "";
        }
        private int topCount = 0;
        public int TopCount
        {
            get
            {
                return topCount;
            }
            set
            {
                topCount = value;
                setTop();
            }
        }
        private int bottomCount = 0;

        public int BottomCount
        {
            get
            {
                return bottomCount;
            }
            set
            {
                bottomCount = value;
                setBottom();
            }
        }
        private void setBottom()
        {
            int iCount = bottomCount;
            string szSignal = "";
            if (!iCount.Equals(0))
            {
                szSignal = iCount.ToString();

                if (iCount > 0)
                {
                    szSignal = "-" + szSignal;
                }
            }
            labelControl7.Text = szSignal;
        }
        private void setTop()
        {
            int iCount = topCount;
            string szSignal = "";
            if (!iCount.Equals(0))
            {
                szSignal = iCount.ToString();

                if (iCount > 0)
                {
                    szSignal = "+" + szSignal;
                }
            }
            labelControl6.Text = szSignal;
        }
        private int leftCount = 0;
        public int LeftCount
        {
            get
            {
                return leftCount;
            }
            set
            {
                leftCount = value;
                setLeft();
            }
        }
        private void setLeft()
        {
            int iCount = leftCount;
            string szSignal = "";
            if (!iCount.Equals(0))
            {
                szSignal = iCount.ToString();

                if (iCount > 0)
                {
                    szSignal = "-" + szSignal;
                }
            }
            labelControl4.Text = szSignal;
        }
        private void setRight()
        {
            int iCount = rightCount;
            string szSignal = "";
            if (!iCount.Equals(0))
            {
                szSignal = iCount.ToString();

                if (iCount > 0)
                {
                    szSignal = "+" + szSignal;
                }
            }
            labelControl5.Text = szSignal;
        }
        private int rightCount = 0;
        public int RightCount
        {
            get
            {
                return rightCount;
            }
            set
            {
                rightCount = value;
                setRight();
            }
        }
        private void labelControl6_MouseDown(object sender, MouseEventArgs e)
        {
            labelControl6.Appearance.ImageIndex = 5;
            if (Click_Top != null)
            {
                Click_Top(sender, e);
                TopCount++;
            }

        }

        private void labelControl6_MouseUp(object sender, MouseEventArgs e)
        {
            labelControl6.Appearance.ImageIndex = 0;
        }

        private void labelControl7_MouseDown(object sender, MouseEventArgs e)
        {
            labelControl7.Appearance.ImageIndex = 6;
            if (Click_Bottom != null)
            {
                Click_Bottom(sender, e);
                BottomCount++;
            }
        }

        private void labelControl7_MouseUp(object sender, MouseEventArgs e)
        {
            labelControl7.Appearance.ImageIndex = 1;
        }

        private void labelControl4_MouseDown(object sender, MouseEventArgs e)
        {
            labelControl4.Appearance.ImageIndex = 7;
            if (Click_Left != null)
            {
                Click_Left(sender, e);
                LeftCount++;
            }
        }

        private void labelControl4_MouseUp(object sender, MouseEventArgs e)
        {
            labelControl4.Appearance.ImageIndex = 2;
        }

        private void labelControl5_MouseDown(object sender, MouseEventArgs e)
        {
            labelControl5.Appearance.ImageIndex = 8;
            if (Click_Right != null)
            {
                Click_Right(sender, e);
                RightCount++;
            }
        }

        private void labelControl5_MouseUp(object sender, MouseEventArgs e)
        {
            labelControl5.Appearance.ImageIndex = 3;
        }


        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(RateMonitorTuning));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lbcModifyUserName = new System.Windows.Forms.Label();
            this.rateModifyCell1 = new RateMonitorCell();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 44F));
            this.tableLayoutPanel1.Controls.Add(this.lbcModifyUserName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.rateModifyCell1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 45.45454F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 54.54546F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(216, 112);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbcModifyUserName
            // 
            this.lbcModifyUserName.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbcModifyUserName.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lbcModifyUserName, 2);
            this.lbcModifyUserName.Location = new System.Drawing.Point(213, 0);
            this.lbcModifyUserName.Name = "lbcModifyUserName";
            this.lbcModifyUserName.Size = new System.Drawing.Size(0, 12);
            this.lbcModifyUserName.TabIndex = 13;
            this.lbcModifyUserName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rateModifyCell1
            // 
            this.rateModifyCell1.Dock = DockStyle.Fill;
            this.rateModifyCell1.Dsp_1 = 4;
            this.rateModifyCell1.EnableModify = true;
            this.rateModifyCell1.IsValid = false;
            this.rateModifyCell1.Location = new System.Drawing.Point(34, 13);
            this.rateModifyCell1.Margin = new System.Windows.Forms.Padding(1);
            this.rateModifyCell1.Name = "rateModifyCell1";
            this.tableLayoutPanel1.SetRowSpan(this.rateModifyCell1, 3);
            this.rateModifyCell1.Size = new System.Drawing.Size(137, 98);
            this.rateModifyCell1.SpotRateL = "9999.99";
            this.rateModifyCell1.SpotRatePTL = "99";
            this.rateModifyCell1.SpotRatePTR = "99";
            this.rateModifyCell1.SpotRateR = "9999.99";
            this.rateModifyCell1.TabIndex = 0;
            this.rateModifyCell1.Type = "B";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl4.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelControl4.Appearance.ImageIndex = 2;
            this.labelControl4.Appearance.ImageList = this.imageCollection2;
            this.labelControl4.Appearance.Options.UseBackColor = true;
            this.labelControl4.Appearance.Options.UseImageAlign = true;
            this.labelControl4.Appearance.Options.UseImageIndex = true;
            this.labelControl4.Appearance.Options.UseImageList = true;
            this.labelControl4.Dock = DockStyle.Right;
            this.labelControl4.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightTop;
            this.labelControl4.Location = new System.Drawing.Point(11, 48);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(21, 20);
            this.labelControl4.TabIndex = 7;
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelControl6.Appearance.ImageIndex = 0;
            this.labelControl6.Appearance.ImageList = this.imageCollection2;
            this.labelControl6.Appearance.Options.UseImageAlign = true;
            this.labelControl6.Appearance.Options.UseImageIndex = true;
            this.labelControl6.Appearance.Options.UseImageList = true;
            this.labelControl6.Dock = DockStyle.Bottom;
            this.labelControl6.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControl6.Location = new System.Drawing.Point(173, 26);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(21, 20);
            this.labelControl6.TabIndex = 9;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl5.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControl5.Appearance.ImageIndex = 3;
            this.labelControl5.Appearance.ImageList = this.imageCollection2;
            this.labelControl5.Appearance.Options.UseBackColor = true;
            this.labelControl5.Appearance.Options.UseImageAlign = true;
            this.labelControl5.Appearance.Options.UseImageIndex = true;
            this.labelControl5.Appearance.Options.UseImageList = true;
            this.labelControl5.Dock = DockStyle.Left;
            this.labelControl5.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControl5.Location = new System.Drawing.Point(173, 48);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(21, 20);
            this.labelControl5.TabIndex = 10;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.ImageIndex = 1;
            this.labelControl7.Appearance.ImageList = this.imageCollection2;
            this.labelControl7.Appearance.Options.UseImageIndex = true;
            this.labelControl7.Appearance.Options.UseImageList = true;
            this.labelControl7.Dock = DockStyle.Top;
            this.labelControl7.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftBottom;
            this.labelControl7.Location = new System.Drawing.Point(173, 70);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(21, 20);
            this.labelControl7.TabIndex = 11;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 72);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(16, 14);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "    ";
            // 
            // RateMonitorTuning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RateMonitorTuning";
            this.Size = new System.Drawing.Size(216, 112);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public System.Windows.Forms.Label lbcModifyUserName;

    }
}
