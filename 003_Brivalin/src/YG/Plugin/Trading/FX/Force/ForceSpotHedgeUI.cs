/*
 * Builds the panel's control tree and releases it. InitializeComponent lays out a four-column grid
 * of date labels and market, client and all-in cells, with an empty row above for the deal summary
 * and a disabled numeric input below. Dispose frees the components container.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
		
namespace Brivalin.YG.Plugin.Trading.FX.Force
{
	partial class ForceSpotHedgeUI
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.tblyMFwd = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lbAskAllIn = new DevExpress.XtraEditors.LabelControl();
            this.lbBidAllInLast = new DevExpress.XtraEditors.LabelControl();
            this.lbBidAllIn = new DevExpress.XtraEditors.LabelControl();
            this.lbAskAllInLast = new DevExpress.XtraEditors.LabelControl();
            this.lbPairA = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.pointControl16 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.marginControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.pointControl6 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.priceControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.pointControl5 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.priceControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.pointControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl17 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl18 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl10 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl11 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl12 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.lbPairC = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.pointControl15 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl14 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl13 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.marginControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.priceControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.priceControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.pointControl7 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl8 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl9 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.lbPairM = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lbValueDate = new DevExpress.XtraEditors.LabelControl();
            this.lbSettlType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbSpotDate = new DevExpress.XtraEditors.LabelControl();
            this.lbSettlTypeLast = new DevExpress.XtraEditors.LabelControl();
            this.lbValueDateLast = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.inputBox1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.tblyMFwd.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputBox1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tblyMFwd
            // 
            this.tblyMFwd.ColumnCount = 4;
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel4, 3, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel3, 2, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel10, 0, 2);
            this.tblyMFwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyMFwd.Location = new System.Drawing.Point(0, 0);
            this.tblyMFwd.Margin = new System.Windows.Forms.Padding(0);
            this.tblyMFwd.Name = "tblyMFwd";
            this.tblyMFwd.RowCount = 5;
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyMFwd.Size = new System.Drawing.Size(589, 313);
            this.tblyMFwd.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbPairA, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(469, 90);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(120, 150);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.labelControl5, 1, 3);
            this.tableLayoutPanel8.Controls.Add(this.labelControl4, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.lbAskAllIn, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.lbBidAllInLast, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.lbBidAllIn, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.lbAskAllInLast, 1, 2);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 4;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.34F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(120, 113);
            this.tableLayoutPanel8.TabIndex = 4;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Location = new System.Drawing.Point(60, 87);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 26);
            this.labelControl5.TabIndex = 6;
            this.labelControl5.Text = "6.132288";
            this.labelControl5.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(0, 87);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 26);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "6.131288";
            this.labelControl4.Visible = false;
            // 
            // lbAskAllIn
            // 
            this.lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.lbAskAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbAskAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbAskAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbAskAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbAskAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbAskAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbAskAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAskAllIn.Location = new System.Drawing.Point(60, 37);
            this.lbAskAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbAskAllIn.Name = "lbAskAllIn";
            this.lbAskAllIn.Size = new System.Drawing.Size(60, 25);
            this.lbAskAllIn.TabIndex = 4;
            this.lbAskAllIn.Text = "6.132288";
            this.lbAskAllIn.TextChanged += new System.EventHandler(this.lbAskAllIn_TextChanged);
            this.lbAskAllIn.Click += new System.EventHandler(this.lbAskAllIn_Click);
            // 
            // lbBidAllInLast
            // 
            this.lbBidAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllInLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbBidAllInLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbBidAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbBidAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbBidAllInLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbBidAllInLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbBidAllInLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBidAllInLast.Location = new System.Drawing.Point(0, 62);
            this.lbBidAllInLast.Margin = new System.Windows.Forms.Padding(0);
            this.lbBidAllInLast.Name = "lbBidAllInLast";
            this.lbBidAllInLast.Size = new System.Drawing.Size(60, 25);
            this.lbBidAllInLast.TabIndex = 5;
            this.lbBidAllInLast.Text = "0";
            // 
            // lbBidAllIn
            // 
            this.lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbBidAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbBidAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbBidAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbBidAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbBidAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbBidAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBidAllIn.Location = new System.Drawing.Point(0, 37);
            this.lbBidAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbBidAllIn.Name = "lbBidAllIn";
            this.lbBidAllIn.Size = new System.Drawing.Size(60, 25);
            this.lbBidAllIn.TabIndex = 3;
            this.lbBidAllIn.Text = "6.131288";
            this.lbBidAllIn.TextChanged += new System.EventHandler(this.lbBidAllIn_TextChanged);
            this.lbBidAllIn.Click += new System.EventHandler(this.lbBidAllIn_Click);
            // 
            // lbAskAllInLast
            // 
            this.lbAskAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbAskAllInLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbAskAllInLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbAskAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbAskAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbAskAllInLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbAskAllInLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbAskAllInLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAskAllInLast.Location = new System.Drawing.Point(60, 62);
            this.lbAskAllInLast.Margin = new System.Windows.Forms.Padding(0);
            this.lbAskAllInLast.Name = "lbAskAllInLast";
            this.lbAskAllInLast.Size = new System.Drawing.Size(60, 25);
            this.lbAskAllInLast.TabIndex = 6;
            this.lbAskAllInLast.Text = "0";
            // 
            // lbPairA
            // 
            this.lbPairA.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbPairA.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairA.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairA.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairA.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbPairA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairA.Location = new System.Drawing.Point(0, 0);
            this.lbPairA.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairA.Name = "lbPairA";
            this.lbPairA.Size = new System.Drawing.Size(120, 37);
            this.lbPairA.TabIndex = 3;
            this.lbPairA.Text = "USD.CNY-All In";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbPairC, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(293, 90);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(176, 150);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.Controls.Add(this.pointControl16, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.marginControl2, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl6, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.priceControl3, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl5, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.priceControl4, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl4, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.pointControl17, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.pointControl18, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.pointControl10, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.pointControl11, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.pointControl12, 2, 2);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 4;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.34F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(176, 113);
            this.tableLayoutPanel7.TabIndex = 4;
            // 
            // pointControl16
            // 
            this.pointControl16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl16.Color = "G2";
            this.pointControl16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl16.EditEnable = false;
            this.pointControl16.Editing = false;
            this.pointControl16.IsNear = false;
            this.pointControl16.Location = new System.Drawing.Point(0, 87);
            this.pointControl16.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl16.Name = "pointControl16";
            this.pointControl16.PointValue = null;
            this.pointControl16.Size = new System.Drawing.Size(70, 26);
            this.pointControl16.TabIndex = 17;
            this.pointControl16.Value = "13.71";
            this.pointControl16.Visible = false;
            // 
            // marginControl2
            // 
            this.marginControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl2.Color = "C";
            this.marginControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl2.EditEnable = false;
            this.marginControl2.Editing = false;
            this.marginControl2.IsNear = true;
            this.marginControl2.Location = new System.Drawing.Point(140, 0);
            this.marginControl2.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl2.MarginValue = null;
            this.marginControl2.Name = "marginControl2";
            this.marginControl2.Size = new System.Drawing.Size(36, 37);
            this.marginControl2.TabIndex = 10;
            this.marginControl2.Value = "5";
            // 
            // pointControl6
            // 
            this.pointControl6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl6.Color = "C";
            this.pointControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl6.EditEnable = false;
            this.pointControl6.Editing = false;
            this.pointControl6.IsNear = true;
            this.pointControl6.Location = new System.Drawing.Point(140, 37);
            this.pointControl6.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl6.Name = "pointControl6";
            this.pointControl6.PointValue = null;
            this.pointControl6.Size = new System.Drawing.Size(36, 25);
            this.pointControl6.TabIndex = 13;
            this.pointControl6.Value = "5.00";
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
            this.priceControl3.Location = new System.Drawing.Point(0, 0);
            this.priceControl3.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl3.Name = "priceControl3";
            this.priceControl3.Price = null;
            this.priceControl3.PriceMask = null;
            this.priceControl3.Size = new System.Drawing.Size(70, 37);
            this.priceControl3.TabIndex = 2;
            this.priceControl3.Value1 = "6.12";
            this.priceControl3.Value2 = "88";
            // 
            // pointControl5
            // 
            this.pointControl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl5.Color = "C";
            this.pointControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl5.EditEnable = false;
            this.pointControl5.Editing = false;
            this.pointControl5.IsNear = true;
            this.pointControl5.Location = new System.Drawing.Point(70, 37);
            this.pointControl5.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl5.Name = "pointControl5";
            this.pointControl5.PointValue = null;
            this.pointControl5.Size = new System.Drawing.Size(70, 25);
            this.pointControl5.TabIndex = 12;
            this.pointControl5.Value = "13.88";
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
            this.priceControl4.Location = new System.Drawing.Point(70, 0);
            this.priceControl4.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl4.Name = "priceControl4";
            this.priceControl4.Price = null;
            this.priceControl4.PriceMask = null;
            this.priceControl4.Size = new System.Drawing.Size(70, 37);
            this.priceControl4.TabIndex = 3;
            this.priceControl4.Value1 = "6.13";
            this.priceControl4.Value2 = "09";
            // 
            // pointControl4
            // 
            this.pointControl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl4.Color = "G";
            this.pointControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl4.EditEnable = false;
            this.pointControl4.Editing = false;
            this.pointControl4.IsNear = false;
            this.pointControl4.Location = new System.Drawing.Point(0, 37);
            this.pointControl4.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl4.Name = "pointControl4";
            this.pointControl4.PointValue = null;
            this.pointControl4.Size = new System.Drawing.Size(70, 25);
            this.pointControl4.TabIndex = 11;
            this.pointControl4.Value = "13.71";
            // 
            // pointControl17
            // 
            this.pointControl17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl17.Color = "G2";
            this.pointControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl17.EditEnable = false;
            this.pointControl17.Editing = false;
            this.pointControl17.IsNear = true;
            this.pointControl17.Location = new System.Drawing.Point(70, 87);
            this.pointControl17.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl17.Name = "pointControl17";
            this.pointControl17.PointValue = null;
            this.pointControl17.Size = new System.Drawing.Size(70, 26);
            this.pointControl17.TabIndex = 18;
            this.pointControl17.Value = "13.88";
            this.pointControl17.Visible = false;
            // 
            // pointControl18
            // 
            this.pointControl18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl18.Color = "G2";
            this.pointControl18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl18.EditEnable = false;
            this.pointControl18.Editing = false;
            this.pointControl18.IsNear = true;
            this.pointControl18.Location = new System.Drawing.Point(140, 87);
            this.pointControl18.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl18.Name = "pointControl18";
            this.pointControl18.PointValue = null;
            this.pointControl18.Size = new System.Drawing.Size(36, 26);
            this.pointControl18.TabIndex = 19;
            this.pointControl18.Value = "5.00";
            this.pointControl18.Visible = false;
            // 
            // pointControl10
            // 
            this.pointControl10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl10.Color = "G";
            this.pointControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl10.EditEnable = false;
            this.pointControl10.Editing = false;
            this.pointControl10.IsNear = false;
            this.pointControl10.Location = new System.Drawing.Point(0, 62);
            this.pointControl10.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl10.Name = "pointControl10";
            this.pointControl10.PointValue = null;
            this.pointControl10.Size = new System.Drawing.Size(70, 25);
            this.pointControl10.TabIndex = 14;
            this.pointControl10.Value = "0";
            // 
            // pointControl11
            // 
            this.pointControl11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl11.Color = "G";
            this.pointControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl11.EditEnable = false;
            this.pointControl11.Editing = false;
            this.pointControl11.IsNear = true;
            this.pointControl11.Location = new System.Drawing.Point(70, 62);
            this.pointControl11.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl11.Name = "pointControl11";
            this.pointControl11.PointValue = null;
            this.pointControl11.Size = new System.Drawing.Size(70, 25);
            this.pointControl11.TabIndex = 15;
            this.pointControl11.Value = "0";
            // 
            // pointControl12
            // 
            this.pointControl12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl12.Color = "G2";
            this.pointControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl12.EditEnable = false;
            this.pointControl12.Editing = false;
            this.pointControl12.IsNear = true;
            this.pointControl12.Location = new System.Drawing.Point(140, 62);
            this.pointControl12.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl12.Name = "pointControl12";
            this.pointControl12.PointValue = null;
            this.pointControl12.Size = new System.Drawing.Size(36, 25);
            this.pointControl12.TabIndex = 16;
            this.pointControl12.Value = "5.00";
            // 
            // lbPairC
            // 
            this.lbPairC.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbPairC.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairC.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairC.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbPairC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairC.Location = new System.Drawing.Point(0, 0);
            this.lbPairC.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairC.Name = "lbPairC";
            this.lbPairC.Size = new System.Drawing.Size(176, 37);
            this.lbPairC.TabIndex = 3;
            this.lbPairC.Text = "USD.CNY-Client";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbPairM, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(117, 90);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(176, 150);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel6.Controls.Add(this.pointControl15, 2, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl14, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl2, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl1, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl13, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl3, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.marginControl1, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.pointControl7, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.pointControl8, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.pointControl9, 2, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.34F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(176, 113);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // pointControl15
            // 
            this.pointControl15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl15.Color = "G2";
            this.pointControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl15.EditEnable = false;
            this.pointControl15.Editing = false;
            this.pointControl15.IsNear = false;
            this.pointControl15.Location = new System.Drawing.Point(140, 87);
            this.pointControl15.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl15.Name = "pointControl15";
            this.pointControl15.PointValue = null;
            this.pointControl15.Size = new System.Drawing.Size(36, 26);
            this.pointControl15.TabIndex = 18;
            this.pointControl15.Value = "-5.00";
            this.pointControl15.Visible = false;
            // 
            // pointControl14
            // 
            this.pointControl14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl14.Color = "G";
            this.pointControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl14.EditEnable = false;
            this.pointControl14.Editing = false;
            this.pointControl14.IsNear = true;
            this.pointControl14.Location = new System.Drawing.Point(70, 87);
            this.pointControl14.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl14.Name = "pointControl14";
            this.pointControl14.PointValue = null;
            this.pointControl14.Size = new System.Drawing.Size(70, 26);
            this.pointControl14.TabIndex = 17;
            this.pointControl14.Value = "13.88";
            this.pointControl14.Visible = false;
            // 
            // pointControl2
            // 
            this.pointControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl2.Color = "Y";
            this.pointControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl2.EditEnable = false;
            this.pointControl2.Editing = false;
            this.pointControl2.IsNear = true;
            this.pointControl2.Location = new System.Drawing.Point(70, 37);
            this.pointControl2.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl2.Name = "pointControl2";
            this.pointControl2.PointValue = null;
            this.pointControl2.Size = new System.Drawing.Size(70, 25);
            this.pointControl2.TabIndex = 11;
            this.pointControl2.Value = "13.88";
            // 
            // pointControl1
            // 
            this.pointControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl1.Color = "G";
            this.pointControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl1.EditEnable = false;
            this.pointControl1.Editing = false;
            this.pointControl1.IsNear = false;
            this.pointControl1.Location = new System.Drawing.Point(0, 37);
            this.pointControl1.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl1.Name = "pointControl1";
            this.pointControl1.PointValue = null;
            this.pointControl1.Size = new System.Drawing.Size(70, 25);
            this.pointControl1.TabIndex = 10;
            this.pointControl1.Value = "13.71";
            // 
            // pointControl13
            // 
            this.pointControl13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl13.Color = "G";
            this.pointControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl13.EditEnable = false;
            this.pointControl13.Editing = false;
            this.pointControl13.IsNear = false;
            this.pointControl13.Location = new System.Drawing.Point(0, 87);
            this.pointControl13.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl13.Name = "pointControl13";
            this.pointControl13.PointValue = null;
            this.pointControl13.Size = new System.Drawing.Size(70, 26);
            this.pointControl13.TabIndex = 16;
            this.pointControl13.Value = "13.71";
            this.pointControl13.Visible = false;
            // 
            // pointControl3
            // 
            this.pointControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl3.Color = "G2";
            this.pointControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl3.EditEnable = false;
            this.pointControl3.Editing = false;
            this.pointControl3.IsNear = false;
            this.pointControl3.Location = new System.Drawing.Point(140, 37);
            this.pointControl3.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl3.Name = "pointControl3";
            this.pointControl3.PointValue = null;
            this.pointControl3.Size = new System.Drawing.Size(36, 25);
            this.pointControl3.TabIndex = 12;
            this.pointControl3.Value = "-5.00";
            // 
            // marginControl1
            // 
            this.marginControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl1.Color = "G";
            this.marginControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl1.EditEnable = false;
            this.marginControl1.Editing = false;
            this.marginControl1.IsNear = false;
            this.marginControl1.Location = new System.Drawing.Point(140, 0);
            this.marginControl1.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl1.MarginValue = null;
            this.marginControl1.Name = "marginControl1";
            this.marginControl1.Size = new System.Drawing.Size(36, 37);
            this.marginControl1.TabIndex = 9;
            this.marginControl1.Value = "-5";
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
            this.priceControl1.Location = new System.Drawing.Point(0, 0);
            this.priceControl1.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl1.Name = "priceControl1";
            this.priceControl1.Price = null;
            this.priceControl1.PriceMask = null;
            this.priceControl1.Size = new System.Drawing.Size(70, 37);
            this.priceControl1.TabIndex = 0;
            this.priceControl1.Value1 = "6.12";
            this.priceControl1.Value2 = "88";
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
            this.priceControl2.Location = new System.Drawing.Point(70, 0);
            this.priceControl2.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl2.Name = "priceControl2";
            this.priceControl2.Price = null;
            this.priceControl2.PriceMask = null;
            this.priceControl2.Size = new System.Drawing.Size(70, 37);
            this.priceControl2.TabIndex = 1;
            this.priceControl2.Value1 = "6.12";
            this.priceControl2.Value2 = "99";
            // 
            // pointControl7
            // 
            this.pointControl7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl7.Color = "G";
            this.pointControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl7.EditEnable = false;
            this.pointControl7.Editing = false;
            this.pointControl7.IsNear = false;
            this.pointControl7.Location = new System.Drawing.Point(0, 62);
            this.pointControl7.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl7.Name = "pointControl7";
            this.pointControl7.PointValue = null;
            this.pointControl7.Size = new System.Drawing.Size(70, 25);
            this.pointControl7.TabIndex = 13;
            this.pointControl7.Value = "0";
            // 
            // pointControl8
            // 
            this.pointControl8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl8.Color = "G";
            this.pointControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl8.EditEnable = false;
            this.pointControl8.Editing = false;
            this.pointControl8.IsNear = true;
            this.pointControl8.Location = new System.Drawing.Point(70, 62);
            this.pointControl8.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl8.Name = "pointControl8";
            this.pointControl8.PointValue = null;
            this.pointControl8.Size = new System.Drawing.Size(70, 25);
            this.pointControl8.TabIndex = 14;
            this.pointControl8.Value = "0";
            // 
            // pointControl9
            // 
            this.pointControl9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl9.Color = "G2";
            this.pointControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl9.EditEnable = false;
            this.pointControl9.Editing = false;
            this.pointControl9.IsNear = false;
            this.pointControl9.Location = new System.Drawing.Point(140, 62);
            this.pointControl9.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl9.Name = "pointControl9";
            this.pointControl9.PointValue = null;
            this.pointControl9.Size = new System.Drawing.Size(36, 25);
            this.pointControl9.TabIndex = 15;
            this.pointControl9.Value = "-5.00";
            // 
            // lbPairM
            // 
            this.lbPairM.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbPairM.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairM.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairM.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairM.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbPairM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairM.Location = new System.Drawing.Point(0, 0);
            this.lbPairM.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairM.Name = "lbPairM";
            this.lbPairM.Size = new System.Drawing.Size(176, 37);
            this.lbPairM.TabIndex = 2;
            this.lbPairM.Text = "USD.CNY-Market";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 90);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(117, 150);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(117, 37);
            this.labelControl1.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel5.Controls.Add(this.labelControl8, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelControl7, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.lbValueDate, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbSettlType, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbSpotDate, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbSettlTypeLast, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.lbValueDateLast, 1, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.34F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(117, 113);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl8.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl8.Location = new System.Drawing.Point(46, 87);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(71, 26);
            this.labelControl8.TabIndex = 8;
            this.labelControl8.Text = "2013/10/16";
            this.labelControl8.Visible = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl7.Location = new System.Drawing.Point(0, 87);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(46, 26);
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = "Swap Pts";
            this.labelControl7.Visible = false;
            // 
            // lbValueDate
            // 
            this.lbValueDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbValueDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbValueDate.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbValueDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbValueDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbValueDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbValueDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbValueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValueDate.Location = new System.Drawing.Point(46, 37);
            this.lbValueDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbValueDate.Name = "lbValueDate";
            this.lbValueDate.Size = new System.Drawing.Size(71, 25);
            this.lbValueDate.TabIndex = 4;
            this.lbValueDate.Text = "2013/10/16";
            this.lbValueDate.Click += new System.EventHandler(this.lbValueDate_Click);
            // 
            // lbSettlType
            // 
            this.lbSettlType.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbSettlType.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbSettlType.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSettlType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbSettlType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSettlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbSettlType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSettlType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSettlType.Location = new System.Drawing.Point(0, 37);
            this.lbSettlType.Margin = new System.Windows.Forms.Padding(0);
            this.lbSettlType.Name = "lbSettlType";
            this.lbSettlType.Size = new System.Drawing.Size(46, 25);
            this.lbSettlType.TabIndex = 2;
            this.lbSettlType.Text = "1M";
            this.lbSettlType.Click += new System.EventHandler(this.lbSettlType_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(46, 37);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "SPOT";
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // lbSpotDate
            // 
            this.lbSpotDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbSpotDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbSpotDate.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSpotDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSpotDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSpotDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbSpotDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSpotDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSpotDate.Location = new System.Drawing.Point(46, 0);
            this.lbSpotDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbSpotDate.Name = "lbSpotDate";
            this.lbSpotDate.Size = new System.Drawing.Size(71, 37);
            this.lbSpotDate.TabIndex = 3;
            this.lbSpotDate.Text = "2013/9/16";
            this.lbSpotDate.Click += new System.EventHandler(this.lbSpotDate_Click);
            // 
            // lbSettlTypeLast
            // 
            this.lbSettlTypeLast.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbSettlTypeLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbSettlTypeLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSettlTypeLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbSettlTypeLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSettlTypeLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbSettlTypeLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSettlTypeLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSettlTypeLast.Location = new System.Drawing.Point(0, 62);
            this.lbSettlTypeLast.Margin = new System.Windows.Forms.Padding(0);
            this.lbSettlTypeLast.Name = "lbSettlTypeLast";
            this.lbSettlTypeLast.Size = new System.Drawing.Size(46, 25);
            this.lbSettlTypeLast.TabIndex = 5;
            this.lbSettlTypeLast.Text = "1M";
            // 
            // lbValueDateLast
            // 
            this.lbValueDateLast.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbValueDateLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbValueDateLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbValueDateLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbValueDateLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbValueDateLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbValueDateLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbValueDateLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValueDateLast.Location = new System.Drawing.Point(46, 62);
            this.lbValueDateLast.Margin = new System.Windows.Forms.Padding(0);
            this.lbValueDateLast.Name = "lbValueDateLast";
            this.lbValueDateLast.Size = new System.Drawing.Size(71, 25);
            this.lbValueDateLast.TabIndex = 6;
            this.lbValueDateLast.Text = "2013/10/16";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tblyMFwd.SetColumnSpan(this.tableLayoutPanel9, 4);
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(589, 90);
            this.tableLayoutPanel9.TabIndex = 4;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tblyMFwd.SetColumnSpan(this.tableLayoutPanel10, 3);
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.01453F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 61.98547F));
            this.tableLayoutPanel10.Controls.Add(this.inputBox1, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.labelControl32, 0, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 240);
            this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(469, 30);
            this.tableLayoutPanel10.TabIndex = 5;
            // 
            // inputBox1
            // 
            this.inputBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputBox1.EditValue = "";
            this.inputBox1.Enabled = false;
            this.inputBox1.EnterMoveNextControl = true;
            this.inputBox1.Location = new System.Drawing.Point(179, 1);
            this.inputBox1.Margin = new System.Windows.Forms.Padding(1);
            this.inputBox1.Name = "inputBox1";
            this.inputBox1.Precision = ((uint)(2u));
            this.inputBox1.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.inputBox1.Properties.Appearance.Options.UseFont = true;
            this.inputBox1.Properties.Appearance.Options.UseTextOptions = true;
            this.inputBox1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputBox1.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.inputBox1.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputBox1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputBox1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputBox1.Properties.AutoHeight = false;
            this.inputBox1.Properties.Mask.EditMask = "(\\d){0,20}(\\.\\d{0,2}){0,1}";
            this.inputBox1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.inputBox1.Size = new System.Drawing.Size(289, 28);
            this.inputBox1.TabIndex = 12;
            this.inputBox1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Integer;
            // 
            // labelControl32
            // 
            this.labelControl32.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl32.Location = new System.Drawing.Point(123, 8);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(52, 14);
            this.labelControl32.TabIndex = 11;
            this.labelControl32.Text = "违约成本:";
            // 
            // ForceSpotHedgeUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyMFwd);
            this.Name = "ForceSpotHedgeUI";
            this.Size = new System.Drawing.Size(589, 313);
            this.tblyMFwd.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputBox1.Properties)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

    }
}
