/*
 * Loads and saves risk parameters: one limit amount and a list of percentage ratios. The
 * constructor fetches the stored parameters from a service resolved through SpringHelper and
 * builds one numeric input and one "%" label for each stored ratio. The add button appends more
 * empty inputs, up to ten in total. Saving sends the limit and every non-empty ratio, converted
 * from percent to fraction, in one batch insert. Loading and adding share count and row, so added
 * inputs continue the grid where loading stopped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.Common.Core;
using Ats.Model.RiskManager;
using Brivalin.Quariro.Utils.UI.Dialog;

namespace Brivalin.Plugin.Quariro.Rk.MiddleManage
{
    public class SetParamForm : XtraForm
    {
        private IHrMiddleReportBLLService iHrMiddleReportBLLService;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SimpleButton addBtn;
		private DevExpress.XtraEditors.SimpleButton saveBtn;
		private Brivalin.Quariro.Utils.UI.Inputbox.InputBox maxinput;
		
		/// <summary>
		/// Number of ratio inputs created so far, loaded or added. It sets the column (count % 5)
		/// and the "te" name suffix.
		/// </summary>
		private int count = 0;

		/// <summary>
		/// Current grid row. It advances each time count reaches a non-zero multiple of 5, which
		/// gives five inputs per row.
		/// </summary>
		private int row = 0;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 构建窗体
		/// </summary>
		public SetParamForm()
		{
			InitializeComponent();
			selectParam();
		}

        /// <summary>
		/// 增加损益比例
		/// </summary>
		private void addBtn_Click(object sender, EventArgs e)
		{
			// Loaded inputs count toward the limit, so ten loaded ratios block any addition.
			if (count >= 10)
			{
				MsgBox.InfoMsgBox("最多设置10个损益比例");
				return;
			}
			
			// Example: at count 5, row becomes 1, so the input sits at x = 50 + 0 * 100 = 50 and y
			// = 80 + 70 = 150.
			if (count % 5 == 0 && count != 0)
				row += 1;

			// Inputs are 100 px apart, and each "%" label sits 50 px to the right of its input.
			Brivalin.Quariro.Utils.UI.Inputbox.InputBox input = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox() { Precision = 2, ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Digital, Name = "te" + count, Size = new Size(50, 30), Location = new Point(50 + count % 5 * 100, 80 + row * 70) };
			LabelControl lb = new LabelControl() { Text = "%", Size = new Size(20, 30), Location = new Point(100 + count % 5 * 100, 80 + row * 70) };
			this.panelControl2.Controls.Add(input);
			this.panelControl2.Controls.Add(lb);

			count++;
		}

		/// <summary>
		/// 确定
		/// </summary>
		private void saveBtn_Click(object sender, EventArgs e)
		{
			List<HrMiddleParameter> hrMiddles = new List<HrMiddleParameter>();
			//保存最大敞口金额
			string maxinputStr = this.maxinput.Text.Trim();
			// An empty limit field sends no LIMIT_AMOUNT entry.
			if (!String.IsNullOrEmpty(maxinputStr))
			{
				// Thousands separators are removed before the value is stored.
				maxinputStr = maxinputStr.Replace(",", "");
				HrMiddleParameter hrMiddle = new HrMiddleParameter();
				hrMiddle.Name = "LIMIT_AMOUNT";
				hrMiddle.Type = "P";
				hrMiddle.Value = maxinputStr;
				hrMiddles.Add(hrMiddle);
			}

			//保存损益比例
			foreach (Control control in this.panelControl2.Controls)
			{
				// Only InputBox controls count. The "%" labels, addBtn and labelControl2 in the
				// same panel are passed over, and empty inputs are skipped.
				if (control is Brivalin.Quariro.Utils.UI.Inputbox.InputBox)
				{
					string inputStr = (control as Brivalin.Quariro.Utils.UI.Inputbox.InputBox).Text.Trim();
					if (!String.IsNullOrEmpty(inputStr))
					{
						inputStr = inputStr.Replace(",", "");
						// Throws if the text is still not a number after the commas are removed.
						decimal value = decimal.Parse(inputStr);
						// Converts percent to fraction. For example, 12.345 becomes 0.12345, and
						// "0.####" writes "0.1235".
						value = value * Convert.ToDecimal(0.01);
						inputStr = value.ToString("0.####");

						HrMiddleParameter hrMiddle = new HrMiddleParameter();
						hrMiddle.Name = "SIMULATION_RATIO";
						hrMiddle.Type = "P";
						hrMiddle.Value = inputStr;
						hrMiddles.Add(hrMiddle);
					}
				}
			}
			
			iHrMiddleReportBLLService = SpringHelper.GetObject<IHrMiddleReportBLLService>(nameof(IHrMiddleReportBLLService));

			// When every field is empty, nothing is sent and no message appears.
			if (hrMiddles.Count > 0)
			{
				bool isSuccess = iHrMiddleReportBLLService.Insert_batchHrMiddleParameter(hrMiddles);
				if (isSuccess)
				{
					MsgBox.InfoMsgBox("修改成功！");
				}
				else
				{
					MsgBox.InfoMsgBox("修改失败！");
				}
			}
		}

		/// <summary>
		/// 查询参数表数据
		/// </summary>
		private void selectParam()
		{
			iHrMiddleReportBLLService = SpringHelper.GetObject<IHrMiddleReportBLLService>(nameof(IHrMiddleReportBLLService));
			List<HrMiddleParameter> hrMiddles = iHrMiddleReportBLLService.selectHrMiddleParameter();
			
			foreach (HrMiddleParameter item in hrMiddles)
			{
				if (item.Name.Equals("LIMIT_AMOUNT"))
				{
					this.maxinput.Text = item.Value;
				}

				if (item.Name.Equals("SIMULATION_RATIO"))
				{
					// Uses the same wrap rule as addBtn_Click, so loaded and added inputs share
					// one grid.
					if (count % 5 == 0 && count != 0)
						row += 1;

					Brivalin.Quariro.Utils.UI.Inputbox.InputBox input = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox() { Precision = 2, ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Digital, Name = "te" + count, Size = new Size(50, 30), Location = new Point(50 + count % 5 * 100, 80 + row * 70) };
					// Converts the stored fraction back to percent. For example, "0.125" becomes
					// 12.500, shown as "12.500".
					decimal value = decimal.Parse(item.Value);
					value = value * 100;
					input.Text = value.ToString();
					LabelControl lb = new LabelControl() { Text = "%", Size = new Size(20, 30), Location = new Point(100 + count % 5 * 100, 80 + row * 70) };
					this.panelControl2.Controls.Add(input);
					this.panelControl2.Controls.Add(lb);

					count++;
				}
			}
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here. Dynamically added inputs belong to
			// panelControl2.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetParamForm));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.maxinput = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
			this.saveBtn = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.addBtn = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxinput.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AccessibleDescription = null;
			this.tableLayoutPanel1.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.BackgroundImage = null;
			this.tableLayoutPanel1.Controls.Add(this.panelControl1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panelControl2, 0, 1);
			this.tableLayoutPanel1.Font = null;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// panelControl1
			// 
			this.panelControl1.AccessibleDescription = null;
			this.panelControl1.AccessibleName = null;
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Controls.Add(this.maxinput);
			this.panelControl1.Controls.Add(this.saveBtn);
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Name = "panelControl1";
			// 
			// maxinput
			// 
			resources.ApplyResources(this.maxinput, "maxinput");
			this.maxinput.BackgroundImage = null;
			this.maxinput.EditValue = null;
			this.maxinput.EnterMoveNextControl = true;
			this.maxinput.Name = "maxinput";
			this.maxinput.Precision = 2;
			this.maxinput.Properties.AccessibleDescription = null;
			this.maxinput.Properties.AccessibleName = null;
			this.maxinput.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maxinput.Properties.Appearance.Font")));
			this.maxinput.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("maxinput.Properties.Appearance.GradientMode")));
			this.maxinput.Properties.Appearance.Image = null;
			this.maxinput.Properties.Appearance.Options.UseFont = true;
			this.maxinput.Properties.Appearance.Options.UseTextOptions = true;
			this.maxinput.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.maxinput.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("maxinput.Properties.AppearanceFocused.Font")));
			this.maxinput.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("maxinput.Properties.AppearanceFocused.GradientMode")));
			this.maxinput.Properties.AppearanceFocused.Image = null;
			this.maxinput.Properties.AppearanceFocused.Options.UseFont = true;
			this.maxinput.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.maxinput.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.maxinput.Properties.AutoHeight = ((bool)(resources.GetObject("maxinput.Properties.AutoHeight")));
			this.maxinput.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("maxinput.Properties.Mask.AutoComplete")));
			this.maxinput.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("maxinput.Properties.Mask.BeepOnError")));
			this.maxinput.Properties.Mask.EditMask = resources.GetString("maxinput.Properties.Mask.EditMask");
			this.maxinput.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("maxinput.Properties.Mask.IgnoreMaskBlank")));
			this.maxinput.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("maxinput.Properties.Mask.MaskType")));
			this.maxinput.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("maxinput.Properties.Mask.PlaceHolder")));
			this.maxinput.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("maxinput.Properties.Mask.SaveLiteral")));
			this.maxinput.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("maxinput.Properties.Mask.ShowPlaceHolders")));
			this.maxinput.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("maxinput.Properties.Mask.UseMaskAsDisplayFormat")));
			this.maxinput.Properties.NullValuePrompt = resources.GetString("maxinput.Properties.NullValuePrompt");
			this.maxinput.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("maxinput.Properties.NullValuePromptShowForEmptyValue")));
			this.maxinput.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Digital;
			// 
			// saveBtn
			// 
			this.saveBtn.AccessibleDescription = null;
			this.saveBtn.AccessibleName = null;
			resources.ApplyResources(this.saveBtn, "saveBtn");
			this.saveBtn.BackgroundImage = null;
			this.saveBtn.Name = "saveBtn";
			this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			// 
			// labelControl1
			// 
			this.labelControl1.AccessibleDescription = null;
			this.labelControl1.AccessibleName = null;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// panelControl2
			// 
			this.panelControl2.AccessibleDescription = null;
			this.panelControl2.AccessibleName = null;
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.Controls.Add(this.addBtn);
			this.panelControl2.Controls.Add(this.labelControl2);
			this.panelControl2.Name = "panelControl2";
			// 
			// addBtn
			// 
			this.addBtn.AccessibleDescription = null;
			this.addBtn.AccessibleName = null;
			resources.ApplyResources(this.addBtn, "addBtn");
			this.addBtn.BackgroundImage = null;
			this.addBtn.Name = "addBtn";
			this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
			// 
			// labelControl2
			// 
			this.labelControl2.AccessibleDescription = null;
			this.labelControl2.AccessibleName = null;
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// SetParamForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.Name = "SetParamForm";
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxinput.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			this.ResumeLayout(false);
		}
    }
}
