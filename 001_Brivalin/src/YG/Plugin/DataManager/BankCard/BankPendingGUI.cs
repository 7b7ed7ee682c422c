/*
 * Embeds a borderless BankPendingform inside this plugin control when the control loads, docking
 * it to fill the space. The form receives this control's two service properties at that moment, so
 * they must be set before Load fires.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace Brivalin.YG.Plugin.DataManager.BankCard
{
    public class BankPendingGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        private IContainer components = null;
        public IBankBLLService iBankBLLService { get; set; }
        public Brivalin.Common.Data.IAdbChoices iAdbChoices { get; set; }
        public BankPendingGUI()
        {
            InitializeComponent();
            // Load is subscribed after InitializeComponent, so the form is built only once the
            // control is first shown.
            this.Load += BankPendingGUI_Load;
        }
        private void BankPendingGUI_Load(object sender, EventArgs e)
        {
            BankPendingform BankPendingform = new BankPendingform(null);
            BankPendingform.FormBorderStyle = FormBorderStyle.None;
            // The form gets the current references only once, so services reassigned after Load
            // never reach it.
            BankPendingform.iBankBLLService = this.iBankBLLService;
            BankPendingform.iAdbChoices = this.iAdbChoices;
            // A Form must stop being top-level before it can be a child control; otherwise setting
            // Parent throws.
            BankPendingform.TopLevel = false;
            BankPendingform.Parent = this;
            BankPendingform.Dock = DockStyle.Fill;
            Controls.Add(BankPendingform);
            BankPendingform.Show();
        }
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
            // The embedded form sits in Controls, so the base class disposes it along with this
            // control.
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BankPendingGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BankPendingGUI";
            this.Size = new System.Drawing.Size(738, 406);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
