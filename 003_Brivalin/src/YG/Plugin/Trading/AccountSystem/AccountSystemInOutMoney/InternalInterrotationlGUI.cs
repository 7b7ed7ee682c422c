/*
 * Hosts an InternalInterrotationlform inside this plugin control as a borderless child filling the
 * whole area, and passes the control's cash-log service on to it when the control loads.
 */
using Brivalin.Common;
using Brivalin.Model;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.AccountSystem.AccountSystemInOutMoney
{
    public class InternalInterrotationlGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        /// <summary>
        /// 账户银期流水对象
        /// </summary>
        public IAccountExtCashLogBLLService IAccountExtCashLogBLLService { get; set; }

        private IContainer components = null;

        #region 初始化

        public InternalInterrotationlGUI()
        {
            InitializeComponent();
            // The child form is built in the Load handler, so IAccountExtCashLogBLLService must be
            // set before the control first loads; a value set later never reaches the form.
            this.Load += InternalInterrotationlGUI_Load;
        }

        private void InternalInterrotationlGUI_Load(object sender, EventArgs e)
        {
            InternalInterrotationlform form = new InternalInterrotationlform(false, true);
            form.IAccountExtCashLogBLLService = IAccountExtCashLogBLLService;

            form.Dock = DockStyle.Fill;
            // WinForms rejects adding a top-level Form to another control's Controls, so TopLevel
            // must be false before the Controls.Add call below.
            form.TopLevel = false;
            form.Parent = this;
            form.FormBorderStyle = FormBorderStyle.None;
            this.Controls.Add(form);
            form.Show();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so this guard keeps the dispose step from running
            // on null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "InternalGUI";
            this.Size = new Size(572, 363);
            this.ResumeLayout(false);
        }
    }
}
