namespace Brivalin.YG.Plugin.Trading.FX.Swap.Maker
{
    partial class MCSwapUI1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged -= ThemeAndMainColor_ThemeChanged;
                Brivalin.Frame.Utils.ThemeAndMainColor.MainColorChanged -= ThemeAndMainColor_MainColorChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tblyMSwap = new System.Windows.Forms.TableLayoutPanel();
            this.tblySwap = new System.Windows.Forms.TableLayoutPanel();
            this.BidSwapPtsM = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.lbSwapTenor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.AskSwapPtsM = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.SPointMargin1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.BidSwapPtsC = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.AskSwapPtsC = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.SPointMargin2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.tblyTitle = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbAllin = new DevExpress.XtraEditors.LabelControl();
            this.lbClient = new DevExpress.XtraEditors.LabelControl();
            this.lbMarket = new DevExpress.XtraEditors.LabelControl();
            this.tblySpot = new System.Windows.Forms.TableLayoutPanel();
            this.priceControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.lbSpotDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.priceControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.priceControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.priceControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.marginControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.marginControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.tblyNear = new System.Windows.Forms.TableLayoutPanel();
            this.lbNSettlDate = new DevExpress.XtraEditors.LabelControl();
            this.lbNearTenor = new DevExpress.XtraEditors.LabelControl();
            this.lbNBidAllIn = new DevExpress.XtraEditors.LabelControl();
            this.lbNAskAllIn = new DevExpress.XtraEditors.LabelControl();
            this.nBidPointM = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.nAskPointM = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.nPointMargin1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.nBidPointC = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.nAskPointC = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.nPointMargin2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.tblyFar = new System.Windows.Forms.TableLayoutPanel();
            this.lbFSettlDate = new DevExpress.XtraEditors.LabelControl();
            this.lbFarTenor = new DevExpress.XtraEditors.LabelControl();
            this.lbFAskAllIn = new DevExpress.XtraEditors.LabelControl();
            this.lbFBidAllIn = new DevExpress.XtraEditors.LabelControl();
            this.fBidPointM = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.fAskPointM = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.fBidPointC = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.fAskPointC = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.fPointMargin2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.fPointMargin1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.tblyMSwap.SuspendLayout();
            this.tblySwap.SuspendLayout();
            this.tblyTitle.SuspendLayout();
            this.tblySpot.SuspendLayout();
            this.tblyNear.SuspendLayout();
            this.tblyFar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblyMSwap
            // 
            this.tblyMSwap.ColumnCount = 1;
            this.tblyMSwap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyMSwap.Controls.Add(this.tblySwap, 0, 4);
            this.tblyMSwap.Controls.Add(this.tblyTitle, 0, 0);
            this.tblyMSwap.Controls.Add(this.tblySpot, 0, 1);
            this.tblyMSwap.Controls.Add(this.tblyNear, 0, 2);
            this.tblyMSwap.Controls.Add(this.tblyFar, 0, 3);
            this.tblyMSwap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyMSwap.Location = new System.Drawing.Point(0, 0);
            this.tblyMSwap.Margin = new System.Windows.Forms.Padding(0);
            this.tblyMSwap.Name = "tblyMSwap";
            this.tblyMSwap.RowCount = 7;
            this.tblyMSwap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblyMSwap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblyMSwap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblyMSwap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblyMSwap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tblyMSwap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblyMSwap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyMSwap.Size = new System.Drawing.Size(646, 143);
            this.tblyMSwap.TabIndex = 1;
            // 
            // tblySwap
            // 
            this.tblySwap.ColumnCount = 10;
            this.tblySwap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.33133F));
            this.tblySwap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.002F));
            this.tblySwap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.002F));
            this.tblySwap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblySwap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblySwap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.002F));
            this.tblySwap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblySwap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.001F));
            this.tblySwap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblySwap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66166F));
            this.tblySwap.Controls.Add(this.BidSwapPtsM, 0, 0);
            this.tblySwap.Controls.Add(this.lbSwapTenor, 0, 0);
            this.tblySwap.Controls.Add(this.labelControl3, 0, 0);
            this.tblySwap.Controls.Add(this.AskSwapPtsM, 3, 0);
            this.tblySwap.Controls.Add(this.SPointMargin1, 4, 0);
            this.tblySwap.Controls.Add(this.BidSwapPtsC, 5, 0);
            this.tblySwap.Controls.Add(this.AskSwapPtsC, 6, 0);
            this.tblySwap.Controls.Add(this.SPointMargin2, 7, 0);
            this.tblySwap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblySwap.Location = new System.Drawing.Point(0, 109);
            this.tblySwap.Margin = new System.Windows.Forms.Padding(0);
            this.tblySwap.Name = "tblySwap";
            this.tblySwap.RowCount = 1;
            this.tblySwap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblySwap.Size = new System.Drawing.Size(646, 23);
            this.tblySwap.TabIndex = 4;
            // 
            // BidSwapPtsM
            // 
            this.BidSwapPtsM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BidSwapPtsM.Color = "Y";
            this.BidSwapPtsM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BidSwapPtsM.EditEnable = false;
            this.BidSwapPtsM.Editing = false;
            this.BidSwapPtsM.IsNear = false;
            this.BidSwapPtsM.Location = new System.Drawing.Point(215, 0);
            this.BidSwapPtsM.Margin = new System.Windows.Forms.Padding(0);
            this.BidSwapPtsM.Name = "BidSwapPtsM";
            this.BidSwapPtsM.PointValue = null;
            this.BidSwapPtsM.Size = new System.Drawing.Size(129, 23);
            this.BidSwapPtsM.TabIndex = 23;
            this.BidSwapPtsM.Value = "5.24";
            this.BidSwapPtsM.Visible = false;
            // 
            // lbSwapTenor
            // 
            this.lbSwapTenor.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbSwapTenor.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbSwapTenor.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbSwapTenor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSwapTenor.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSwapTenor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSwapTenor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSwapTenor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSwapTenor.Location = new System.Drawing.Point(86, 0);
            this.lbSwapTenor.Margin = new System.Windows.Forms.Padding(0);
            this.lbSwapTenor.Name = "lbSwapTenor";
            this.lbSwapTenor.Size = new System.Drawing.Size(129, 23);
            this.lbSwapTenor.TabIndex = 11;
            this.lbSwapTenor.Text = "1M";
            this.lbSwapTenor.Visible = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Location = new System.Drawing.Point(0, 0);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(86, 23);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "Swap Pts";
            this.labelControl3.Visible = false;
            // 
            // AskSwapPtsM
            // 
            this.AskSwapPtsM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AskSwapPtsM.Color = "G";
            this.AskSwapPtsM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AskSwapPtsM.EditEnable = false;
            this.AskSwapPtsM.Editing = false;
            this.AskSwapPtsM.IsNear = true;
            this.AskSwapPtsM.Location = new System.Drawing.Point(344, 0);
            this.AskSwapPtsM.Margin = new System.Windows.Forms.Padding(0);
            this.AskSwapPtsM.Name = "AskSwapPtsM";
            this.AskSwapPtsM.PointValue = null;
            this.AskSwapPtsM.Size = new System.Drawing.Size(1, 23);
            this.AskSwapPtsM.TabIndex = 24;
            this.AskSwapPtsM.Value = "19.56";
            this.AskSwapPtsM.Visible = false;
            // 
            // SPointMargin1
            // 
            this.SPointMargin1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SPointMargin1.Color = "Y";
            this.SPointMargin1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPointMargin1.EditEnable = false;
            this.SPointMargin1.Editing = false;
            this.SPointMargin1.IsNear = false;
            this.SPointMargin1.Location = new System.Drawing.Point(344, 0);
            this.SPointMargin1.Margin = new System.Windows.Forms.Padding(0);
            this.SPointMargin1.Name = "SPointMargin1";
            this.SPointMargin1.PointValue = null;
            this.SPointMargin1.Size = new System.Drawing.Size(1, 23);
            this.SPointMargin1.TabIndex = 25;
            this.SPointMargin1.Value = "-5.00";
            this.SPointMargin1.Visible = false;
            // 
            // BidSwapPtsC
            // 
            this.BidSwapPtsC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BidSwapPtsC.Color = "C";
            this.BidSwapPtsC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BidSwapPtsC.EditEnable = false;
            this.BidSwapPtsC.Editing = false;
            this.BidSwapPtsC.IsNear = false;
            this.BidSwapPtsC.Location = new System.Drawing.Point(344, 0);
            this.BidSwapPtsC.Margin = new System.Windows.Forms.Padding(0);
            this.BidSwapPtsC.Name = "BidSwapPtsC";
            this.BidSwapPtsC.PointValue = null;
            this.BidSwapPtsC.Size = new System.Drawing.Size(129, 23);
            this.BidSwapPtsC.TabIndex = 26;
            this.BidSwapPtsC.Value = "5.24";
            this.BidSwapPtsC.Visible = false;
            // 
            // AskSwapPtsC
            // 
            this.AskSwapPtsC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AskSwapPtsC.Color = "G";
            this.AskSwapPtsC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AskSwapPtsC.EditEnable = false;
            this.AskSwapPtsC.Editing = false;
            this.AskSwapPtsC.IsNear = true;
            this.AskSwapPtsC.Location = new System.Drawing.Point(473, 0);
            this.AskSwapPtsC.Margin = new System.Windows.Forms.Padding(0);
            this.AskSwapPtsC.Name = "AskSwapPtsC";
            this.AskSwapPtsC.PointValue = null;
            this.AskSwapPtsC.Size = new System.Drawing.Size(1, 23);
            this.AskSwapPtsC.TabIndex = 27;
            this.AskSwapPtsC.Value = "5.24";
            this.AskSwapPtsC.Visible = false;
            // 
            // SPointMargin2
            // 
            this.SPointMargin2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SPointMargin2.Color = "G2";
            this.SPointMargin2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPointMargin2.EditEnable = false;
            this.SPointMargin2.Editing = false;
            this.SPointMargin2.IsNear = true;
            this.SPointMargin2.Location = new System.Drawing.Point(473, 0);
            this.SPointMargin2.Margin = new System.Windows.Forms.Padding(0);
            this.SPointMargin2.Name = "SPointMargin2";
            this.SPointMargin2.PointValue = null;
            this.SPointMargin2.Size = new System.Drawing.Size(64, 23);
            this.SPointMargin2.TabIndex = 28;
            this.SPointMargin2.Value = "5.00";
            this.SPointMargin2.Visible = false;
            // 
            // tblyTitle
            // 
            this.tblyTitle.ColumnCount = 4;
            this.tblyTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblyTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.002F));
            this.tblyTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.003F));
            this.tblyTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66166F));
            this.tblyTitle.Controls.Add(this.labelControl1, 0, 0);
            this.tblyTitle.Controls.Add(this.lbAllin, 3, 0);
            this.tblyTitle.Controls.Add(this.lbClient, 2, 0);
            this.tblyTitle.Controls.Add(this.lbMarket, 1, 0);
            this.tblyTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyTitle.Location = new System.Drawing.Point(0, 0);
            this.tblyTitle.Margin = new System.Windows.Forms.Padding(0);
            this.tblyTitle.Name = "tblyTitle";
            this.tblyTitle.RowCount = 1;
            this.tblyTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyTitle.Size = new System.Drawing.Size(646, 27);
            this.tblyTitle.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(215, 27);
            this.labelControl1.TabIndex = 6;
            // 
            // lbAllin
            // 
            this.lbAllin.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbAllin.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.lbAllin.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbAllin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbAllin.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbAllin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbAllin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAllin.Location = new System.Drawing.Point(537, 0);
            this.lbAllin.Margin = new System.Windows.Forms.Padding(0);
            this.lbAllin.Name = "lbAllin";
            this.lbAllin.Size = new System.Drawing.Size(109, 27);
            this.lbAllin.TabIndex = 5;
            this.lbAllin.Text = "USD.CNY-All In";
            // 
            // lbClient
            // 
            this.lbClient.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbClient.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.lbClient.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbClient.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbClient.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbClient.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbClient.Location = new System.Drawing.Point(344, 0);
            this.lbClient.Margin = new System.Windows.Forms.Padding(0);
            this.lbClient.Name = "lbClient";
            this.lbClient.Size = new System.Drawing.Size(193, 27);
            this.lbClient.TabIndex = 5;
            this.lbClient.Text = "USD.CNY-Client";
            // 
            // lbMarket
            // 
            this.lbMarket.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbMarket.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.lbMarket.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbMarket.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbMarket.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbMarket.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbMarket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMarket.Location = new System.Drawing.Point(215, 0);
            this.lbMarket.Margin = new System.Windows.Forms.Padding(0);
            this.lbMarket.Name = "lbMarket";
            this.lbMarket.Size = new System.Drawing.Size(129, 27);
            this.lbMarket.TabIndex = 4;
            this.lbMarket.Text = "USD.CNY-Market";
            // 
            // tblySpot
            // 
            this.tblySpot.ColumnCount = 10;
            this.tblySpot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.33133F));
            this.tblySpot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.002F));
            this.tblySpot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblySpot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.002F));
            this.tblySpot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblySpot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblySpot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.002F));
            this.tblySpot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.001F));
            this.tblySpot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblySpot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66166F));
            this.tblySpot.Controls.Add(this.priceControl1, 0, 0);
            this.tblySpot.Controls.Add(this.lbSpotDate, 0, 0);
            this.tblySpot.Controls.Add(this.labelControl2, 0, 0);
            this.tblySpot.Controls.Add(this.priceControl2, 3, 0);
            this.tblySpot.Controls.Add(this.priceControl3, 5, 0);
            this.tblySpot.Controls.Add(this.priceControl4, 6, 0);
            this.tblySpot.Controls.Add(this.marginControl1, 4, 0);
            this.tblySpot.Controls.Add(this.marginControl2, 7, 0);
            this.tblySpot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblySpot.Location = new System.Drawing.Point(0, 27);
            this.tblySpot.Margin = new System.Windows.Forms.Padding(0);
            this.tblySpot.Name = "tblySpot";
            this.tblySpot.RowCount = 1;
            this.tblySpot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblySpot.Size = new System.Drawing.Size(646, 28);
            this.tblySpot.TabIndex = 1;
            // 
            // priceControl1
            // 
            this.priceControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl1.Color = "G";
            this.priceControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl1.Dps = 0;
            this.priceControl1.EditEnable = false;
            this.priceControl1.Editing1 = false;
            this.priceControl1.Editing2 = false;
            this.priceControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl1.IsNear = false;
            this.priceControl1.Location = new System.Drawing.Point(215, 0);
            this.priceControl1.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl1.Name = "priceControl1";
            this.priceControl1.Price = null;
            this.priceControl1.PriceMask = null;
            this.priceControl1.Size = new System.Drawing.Size(1, 28);
            this.priceControl1.TabIndex = 6;
            this.priceControl1.Value1 = "6.05";
            this.priceControl1.Value2 = "23";
            // 
            // lbSpotDate
            // 
            this.lbSpotDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbSpotDate.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbSpotDate.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbSpotDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSpotDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbSpotDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSpotDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSpotDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSpotDate.Location = new System.Drawing.Point(86, 0);
            this.lbSpotDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbSpotDate.Name = "lbSpotDate";
            this.lbSpotDate.Size = new System.Drawing.Size(129, 28);
            this.lbSpotDate.TabIndex = 5;
            this.lbSpotDate.Text = "2013/10/14";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(86, 28);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "SPOT";
            // 
            // priceControl2
            // 
            this.priceControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl2.Color = "Y";
            this.priceControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl2.Dps = 0;
            this.priceControl2.EditEnable = false;
            this.priceControl2.Editing1 = false;
            this.priceControl2.Editing2 = false;
            this.priceControl2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl2.IsNear = true;
            this.priceControl2.Location = new System.Drawing.Point(215, 0);
            this.priceControl2.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl2.Name = "priceControl2";
            this.priceControl2.Price = null;
            this.priceControl2.PriceMask = null;
            this.priceControl2.Size = new System.Drawing.Size(129, 28);
            this.priceControl2.TabIndex = 7;
            this.priceControl2.Value1 = "6.05";
            this.priceControl2.Value2 = "33";
            // 
            // priceControl3
            // 
            this.priceControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl3.Color = "G";
            this.priceControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl3.Dps = 0;
            this.priceControl3.EditEnable = false;
            this.priceControl3.Editing1 = false;
            this.priceControl3.Editing2 = false;
            this.priceControl3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl3.IsNear = false;
            this.priceControl3.Location = new System.Drawing.Point(344, 0);
            this.priceControl3.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl3.Name = "priceControl3";
            this.priceControl3.Price = null;
            this.priceControl3.PriceMask = null;
            this.priceControl3.Size = new System.Drawing.Size(1, 28);
            this.priceControl3.TabIndex = 9;
            this.priceControl3.Value1 = "6.05";
            this.priceControl3.Value2 = "23";
            // 
            // priceControl4
            // 
            this.priceControl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl4.Color = "C";
            this.priceControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl4.Dps = 0;
            this.priceControl4.EditEnable = false;
            this.priceControl4.Editing1 = false;
            this.priceControl4.Editing2 = false;
            this.priceControl4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl4.IsNear = true;
            this.priceControl4.Location = new System.Drawing.Point(344, 0);
            this.priceControl4.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl4.Name = "priceControl4";
            this.priceControl4.Price = null;
            this.priceControl4.PriceMask = null;
            this.priceControl4.Size = new System.Drawing.Size(129, 28);
            this.priceControl4.TabIndex = 10;
            this.priceControl4.Value1 = "6.05";
            this.priceControl4.Value2 = "43";
            // 
            // marginControl1
            // 
            this.marginControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl1.Color = "G";
            this.marginControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl1.EditEnable = false;
            this.marginControl1.Editing = false;
            this.marginControl1.IsNear = false;
            this.marginControl1.Location = new System.Drawing.Point(344, 0);
            this.marginControl1.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl1.MarginValue = null;
            this.marginControl1.Name = "marginControl1";
            this.marginControl1.Size = new System.Drawing.Size(1, 28);
            this.marginControl1.TabIndex = 12;
            this.marginControl1.Value = "-5";
            // 
            // marginControl2
            // 
            this.marginControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl2.Color = "C";
            this.marginControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl2.EditEnable = false;
            this.marginControl2.Editing = false;
            this.marginControl2.IsNear = true;
            this.marginControl2.Location = new System.Drawing.Point(473, 0);
            this.marginControl2.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl2.MarginValue = null;
            this.marginControl2.Name = "marginControl2";
            this.marginControl2.Size = new System.Drawing.Size(64, 28);
            this.marginControl2.TabIndex = 13;
            this.marginControl2.Value = "5";
            // 
            // tblyNear
            // 
            this.tblyNear.ColumnCount = 10;
            this.tblyNear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.33133F));
            this.tblyNear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.002F));
            this.tblyNear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblyNear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.002F));
            this.tblyNear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblyNear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblyNear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.002F));
            this.tblyNear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.001F));
            this.tblyNear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblyNear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66166F));
            this.tblyNear.Controls.Add(this.lbNSettlDate, 1, 0);
            this.tblyNear.Controls.Add(this.lbNearTenor, 0, 0);
            this.tblyNear.Controls.Add(this.lbNBidAllIn, 8, 0);
            this.tblyNear.Controls.Add(this.lbNAskAllIn, 9, 0);
            this.tblyNear.Controls.Add(this.nBidPointM, 2, 0);
            this.tblyNear.Controls.Add(this.nAskPointM, 3, 0);
            this.tblyNear.Controls.Add(this.nPointMargin1, 4, 0);
            this.tblyNear.Controls.Add(this.nBidPointC, 5, 0);
            this.tblyNear.Controls.Add(this.nAskPointC, 6, 0);
            this.tblyNear.Controls.Add(this.nPointMargin2, 7, 0);
            this.tblyNear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyNear.Location = new System.Drawing.Point(0, 55);
            this.tblyNear.Margin = new System.Windows.Forms.Padding(0);
            this.tblyNear.Name = "tblyNear";
            this.tblyNear.RowCount = 1;
            this.tblyNear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyNear.Size = new System.Drawing.Size(646, 27);
            this.tblyNear.TabIndex = 2;
            // 
            // lbNSettlDate
            // 
            this.lbNSettlDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbNSettlDate.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbNSettlDate.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbNSettlDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbNSettlDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbNSettlDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbNSettlDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbNSettlDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNSettlDate.Location = new System.Drawing.Point(86, 0);
            this.lbNSettlDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbNSettlDate.Name = "lbNSettlDate";
            this.lbNSettlDate.Size = new System.Drawing.Size(129, 27);
            this.lbNSettlDate.TabIndex = 9;
            this.lbNSettlDate.Text = "2013/11/14";
            // 
            // lbNearTenor
            // 
            this.lbNearTenor.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbNearTenor.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbNearTenor.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbNearTenor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbNearTenor.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbNearTenor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbNearTenor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbNearTenor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNearTenor.Location = new System.Drawing.Point(0, 0);
            this.lbNearTenor.Margin = new System.Windows.Forms.Padding(0);
            this.lbNearTenor.Name = "lbNearTenor";
            this.lbNearTenor.Size = new System.Drawing.Size(86, 27);
            this.lbNearTenor.TabIndex = 6;
            this.lbNearTenor.Text = "1M";
            // 
            // lbNBidAllIn
            // 
            this.lbNBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbNBidAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbNBidAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbNBidAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbNBidAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbNBidAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbNBidAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbNBidAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNBidAllIn.Location = new System.Drawing.Point(537, 0);
            this.lbNBidAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbNBidAllIn.Name = "lbNBidAllIn";
            this.lbNBidAllIn.Size = new System.Drawing.Size(1, 27);
            this.lbNBidAllIn.TabIndex = 14;
            this.lbNBidAllIn.Text = "6.053732";
            // 
            // lbNAskAllIn
            // 
            this.lbNAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.lbNAskAllIn.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbNAskAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbNAskAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbNAskAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbNAskAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbNAskAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbNAskAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNAskAllIn.Location = new System.Drawing.Point(537, 0);
            this.lbNAskAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbNAskAllIn.Name = "lbNAskAllIn";
            this.lbNAskAllIn.Size = new System.Drawing.Size(109, 27);
            this.lbNAskAllIn.TabIndex = 14;
            this.lbNAskAllIn.Text = "6.055732";
            // 
            // nBidPointM
            // 
            this.nBidPointM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nBidPointM.Color = "G";
            this.nBidPointM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nBidPointM.EditEnable = false;
            this.nBidPointM.Editing = false;
            this.nBidPointM.IsNear = false;
            this.nBidPointM.Location = new System.Drawing.Point(215, 0);
            this.nBidPointM.Margin = new System.Windows.Forms.Padding(0);
            this.nBidPointM.Name = "nBidPointM";
            this.nBidPointM.PointValue = null;
            this.nBidPointM.Size = new System.Drawing.Size(1, 27);
            this.nBidPointM.TabIndex = 15;
            this.nBidPointM.Value = "14.32";
            // 
            // nAskPointM
            // 
            this.nAskPointM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nAskPointM.Color = "Y";
            this.nAskPointM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nAskPointM.EditEnable = false;
            this.nAskPointM.Editing = false;
            this.nAskPointM.IsNear = true;
            this.nAskPointM.Location = new System.Drawing.Point(215, 0);
            this.nAskPointM.Margin = new System.Windows.Forms.Padding(0);
            this.nAskPointM.Name = "nAskPointM";
            this.nAskPointM.PointValue = null;
            this.nAskPointM.Size = new System.Drawing.Size(129, 27);
            this.nAskPointM.TabIndex = 16;
            this.nAskPointM.Value = "14.32";
            // 
            // nPointMargin1
            // 
            this.nPointMargin1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nPointMargin1.Color = "G2";
            this.nPointMargin1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nPointMargin1.EditEnable = false;
            this.nPointMargin1.Editing = false;
            this.nPointMargin1.IsNear = false;
            this.nPointMargin1.Location = new System.Drawing.Point(344, 0);
            this.nPointMargin1.Margin = new System.Windows.Forms.Padding(0);
            this.nPointMargin1.Name = "nPointMargin1";
            this.nPointMargin1.PointValue = null;
            this.nPointMargin1.Size = new System.Drawing.Size(1, 27);
            this.nPointMargin1.TabIndex = 17;
            this.nPointMargin1.Value = "-5.00";
            // 
            // nBidPointC
            // 
            this.nBidPointC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nBidPointC.Color = "G";
            this.nBidPointC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nBidPointC.EditEnable = false;
            this.nBidPointC.Editing = false;
            this.nBidPointC.IsNear = false;
            this.nBidPointC.Location = new System.Drawing.Point(344, 0);
            this.nBidPointC.Margin = new System.Windows.Forms.Padding(0);
            this.nBidPointC.Name = "nBidPointC";
            this.nBidPointC.PointValue = null;
            this.nBidPointC.Size = new System.Drawing.Size(1, 27);
            this.nBidPointC.TabIndex = 18;
            this.nBidPointC.Value = "14.32";
            // 
            // nAskPointC
            // 
            this.nAskPointC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nAskPointC.Color = "C";
            this.nAskPointC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nAskPointC.EditEnable = false;
            this.nAskPointC.Editing = false;
            this.nAskPointC.IsNear = true;
            this.nAskPointC.Location = new System.Drawing.Point(344, 0);
            this.nAskPointC.Margin = new System.Windows.Forms.Padding(0);
            this.nAskPointC.Name = "nAskPointC";
            this.nAskPointC.PointValue = null;
            this.nAskPointC.Size = new System.Drawing.Size(129, 27);
            this.nAskPointC.TabIndex = 19;
            this.nAskPointC.Value = "14.32";
            // 
            // nPointMargin2
            // 
            this.nPointMargin2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nPointMargin2.Color = "C";
            this.nPointMargin2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nPointMargin2.EditEnable = false;
            this.nPointMargin2.Editing = false;
            this.nPointMargin2.IsNear = true;
            this.nPointMargin2.Location = new System.Drawing.Point(473, 0);
            this.nPointMargin2.Margin = new System.Windows.Forms.Padding(0);
            this.nPointMargin2.Name = "nPointMargin2";
            this.nPointMargin2.PointValue = null;
            this.nPointMargin2.Size = new System.Drawing.Size(64, 27);
            this.nPointMargin2.TabIndex = 20;
            this.nPointMargin2.Value = "5.00";
            // 
            // tblyFar
            // 
            this.tblyFar.ColumnCount = 10;
            this.tblyFar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.33133F));
            this.tblyFar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.002F));
            this.tblyFar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.002F));
            this.tblyFar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblyFar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblyFar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.002F));
            this.tblyFar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblyFar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.001F));
            this.tblyFar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66166F));
            this.tblyFar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblyFar.Controls.Add(this.lbFSettlDate, 1, 0);
            this.tblyFar.Controls.Add(this.lbFarTenor, 0, 0);
            this.tblyFar.Controls.Add(this.lbFAskAllIn, 9, 0);
            this.tblyFar.Controls.Add(this.lbFBidAllIn, 8, 0);
            this.tblyFar.Controls.Add(this.fBidPointM, 2, 0);
            this.tblyFar.Controls.Add(this.fAskPointM, 3, 0);
            this.tblyFar.Controls.Add(this.fBidPointC, 5, 0);
            this.tblyFar.Controls.Add(this.fAskPointC, 6, 0);
            this.tblyFar.Controls.Add(this.fPointMargin2, 4, 0);
            this.tblyFar.Controls.Add(this.fPointMargin1, 7, 0);
            this.tblyFar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyFar.Location = new System.Drawing.Point(0, 82);
            this.tblyFar.Margin = new System.Windows.Forms.Padding(0);
            this.tblyFar.Name = "tblyFar";
            this.tblyFar.RowCount = 1;
            this.tblyFar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyFar.Size = new System.Drawing.Size(646, 27);
            this.tblyFar.TabIndex = 3;
            // 
            // lbFSettlDate
            // 
            this.lbFSettlDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbFSettlDate.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbFSettlDate.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbFSettlDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbFSettlDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbFSettlDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbFSettlDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbFSettlDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFSettlDate.Location = new System.Drawing.Point(86, 0);
            this.lbFSettlDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbFSettlDate.Name = "lbFSettlDate";
            this.lbFSettlDate.Size = new System.Drawing.Size(129, 27);
            this.lbFSettlDate.TabIndex = 10;
            this.lbFSettlDate.Text = "2013/12/14";
            // 
            // lbFarTenor
            // 
            this.lbFarTenor.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbFarTenor.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbFarTenor.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbFarTenor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbFarTenor.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbFarTenor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbFarTenor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbFarTenor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFarTenor.Location = new System.Drawing.Point(0, 0);
            this.lbFarTenor.Margin = new System.Windows.Forms.Padding(0);
            this.lbFarTenor.Name = "lbFarTenor";
            this.lbFarTenor.Size = new System.Drawing.Size(86, 27);
            this.lbFarTenor.TabIndex = 7;
            this.lbFarTenor.Text = "2M";
            // 
            // lbFAskAllIn
            // 
            this.lbFAskAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbFAskAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbFAskAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbFAskAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbFAskAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbFAskAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbFAskAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbFAskAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFAskAllIn.Location = new System.Drawing.Point(644, 0);
            this.lbFAskAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbFAskAllIn.Name = "lbFAskAllIn";
            this.lbFAskAllIn.Size = new System.Drawing.Size(2, 27);
            this.lbFAskAllIn.TabIndex = 15;
            this.lbFAskAllIn.Text = "6.053732";
            // 
            // lbFBidAllIn
            // 
            this.lbFBidAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.lbFBidAllIn.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbFBidAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbFBidAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbFBidAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbFBidAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbFBidAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbFBidAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFBidAllIn.Location = new System.Drawing.Point(537, 0);
            this.lbFBidAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbFBidAllIn.Name = "lbFBidAllIn";
            this.lbFBidAllIn.Size = new System.Drawing.Size(107, 27);
            this.lbFBidAllIn.TabIndex = 14;
            this.lbFBidAllIn.Text = "6.056256";
            // 
            // fBidPointM
            // 
            this.fBidPointM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fBidPointM.Color = "Y";
            this.fBidPointM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fBidPointM.EditEnable = false;
            this.fBidPointM.Editing = false;
            this.fBidPointM.IsNear = false;
            this.fBidPointM.Location = new System.Drawing.Point(215, 0);
            this.fBidPointM.Margin = new System.Windows.Forms.Padding(0);
            this.fBidPointM.Name = "fBidPointM";
            this.fBidPointM.PointValue = null;
            this.fBidPointM.Size = new System.Drawing.Size(129, 27);
            this.fBidPointM.TabIndex = 22;
            this.fBidPointM.Value = "19.56";
            // 
            // fAskPointM
            // 
            this.fAskPointM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fAskPointM.Color = "G";
            this.fAskPointM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fAskPointM.EditEnable = false;
            this.fAskPointM.Editing = false;
            this.fAskPointM.IsNear = true;
            this.fAskPointM.Location = new System.Drawing.Point(344, 0);
            this.fAskPointM.Margin = new System.Windows.Forms.Padding(0);
            this.fAskPointM.Name = "fAskPointM";
            this.fAskPointM.PointValue = null;
            this.fAskPointM.Size = new System.Drawing.Size(1, 27);
            this.fAskPointM.TabIndex = 23;
            this.fAskPointM.Value = "19.56";
            // 
            // fBidPointC
            // 
            this.fBidPointC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fBidPointC.Color = "C";
            this.fBidPointC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fBidPointC.EditEnable = false;
            this.fBidPointC.Editing = false;
            this.fBidPointC.IsNear = false;
            this.fBidPointC.Location = new System.Drawing.Point(344, 0);
            this.fBidPointC.Margin = new System.Windows.Forms.Padding(0);
            this.fBidPointC.Name = "fBidPointC";
            this.fBidPointC.PointValue = null;
            this.fBidPointC.Size = new System.Drawing.Size(129, 27);
            this.fBidPointC.TabIndex = 25;
            this.fBidPointC.Value = "19.56";
            // 
            // fAskPointC
            // 
            this.fAskPointC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fAskPointC.Color = "G";
            this.fAskPointC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fAskPointC.EditEnable = false;
            this.fAskPointC.Editing = false;
            this.fAskPointC.IsNear = true;
            this.fAskPointC.Location = new System.Drawing.Point(473, 0);
            this.fAskPointC.Margin = new System.Windows.Forms.Padding(0);
            this.fAskPointC.Name = "fAskPointC";
            this.fAskPointC.PointValue = null;
            this.fAskPointC.Size = new System.Drawing.Size(1, 27);
            this.fAskPointC.TabIndex = 26;
            this.fAskPointC.Value = "19.56";
            // 
            // fPointMargin2
            // 
            this.fPointMargin2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fPointMargin2.Color = "G2";
            this.fPointMargin2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPointMargin2.EditEnable = false;
            this.fPointMargin2.Editing = false;
            this.fPointMargin2.IsNear = true;
            this.fPointMargin2.Location = new System.Drawing.Point(344, 0);
            this.fPointMargin2.Margin = new System.Windows.Forms.Padding(0);
            this.fPointMargin2.Name = "fPointMargin2";
            this.fPointMargin2.PointValue = null;
            this.fPointMargin2.Size = new System.Drawing.Size(1, 27);
            this.fPointMargin2.TabIndex = 27;
            this.fPointMargin2.Value = "5.00";
            // 
            // fPointMargin1
            // 
            this.fPointMargin1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fPointMargin1.Color = "Y";
            this.fPointMargin1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPointMargin1.EditEnable = false;
            this.fPointMargin1.Editing = false;
            this.fPointMargin1.IsNear = false;
            this.fPointMargin1.Location = new System.Drawing.Point(473, 0);
            this.fPointMargin1.Margin = new System.Windows.Forms.Padding(0);
            this.fPointMargin1.Name = "fPointMargin1";
            this.fPointMargin1.PointValue = null;
            this.fPointMargin1.Size = new System.Drawing.Size(64, 27);
            this.fPointMargin1.TabIndex = 24;
            this.fPointMargin1.Value = "0";
            // 
            // MCSwapUI1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyMSwap);
            this.Name = "MCSwapUI1";
            this.Size = new System.Drawing.Size(646, 143);
            this.tblyMSwap.ResumeLayout(false);
            this.tblySwap.ResumeLayout(false);
            this.tblyTitle.ResumeLayout(false);
            this.tblySpot.ResumeLayout(false);
            this.tblyNear.ResumeLayout(false);
            this.tblyFar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tblyMSwap;
        private System.Windows.Forms.TableLayoutPanel tblyTitle;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lbAllin;
        private DevExpress.XtraEditors.LabelControl lbClient;
        private DevExpress.XtraEditors.LabelControl lbMarket;
        private System.Windows.Forms.TableLayoutPanel tblySpot;
        private System.Windows.Forms.TableLayoutPanel tblySwap;
        private System.Windows.Forms.TableLayoutPanel tblyNear;
        private System.Windows.Forms.TableLayoutPanel tblyFar;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl1;
        private DevExpress.XtraEditors.LabelControl lbSpotDate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl3;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl4;
        private DevExpress.XtraEditors.LabelControl lbNearTenor;
        private DevExpress.XtraEditors.LabelControl lbNSettlDate;
        private DevExpress.XtraEditors.LabelControl lbSwapTenor;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lbFSettlDate;
        private DevExpress.XtraEditors.LabelControl lbFarTenor;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl2;
        private DevExpress.XtraEditors.LabelControl lbNBidAllIn;
        private DevExpress.XtraEditors.LabelControl lbFBidAllIn;
        private DevExpress.XtraEditors.LabelControl lbNAskAllIn;
        private DevExpress.XtraEditors.LabelControl lbFAskAllIn;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl nBidPointM;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl nAskPointM;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl nPointMargin1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl nBidPointC;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl nAskPointC;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl nPointMargin2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl fBidPointM;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl fAskPointM;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl fPointMargin1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl fBidPointC;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl fAskPointC;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl fPointMargin2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl BidSwapPtsM;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl AskSwapPtsM;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl SPointMargin1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl BidSwapPtsC;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl AskSwapPtsC;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl SPointMargin2;
    }
}
