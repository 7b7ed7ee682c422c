/*
 * A dialog for editing one client's warning and close-out risk thresholds, shown to the user as
 * percentages. Assigning Client fills the account labels and, for each threshold, either ticks its
 * checkbox when the stored value is null or loads the value times 100 into its spin editor.
 * Ticking a checkbox disables its spin editor. On Load, the global thresholds are fetched through
 * SpringHelper, multiplied by 100 and put in place of the "**" marker in two labels. OK writes the
 * editors back onto the same client object, divided by 100 or null, and closes with
 * DialogResult.OK.
 */
using Brivalin.Common.Core;
using Ats.Foundation.Utils;
using Ats.Model.DataManager.StaticData;
using Ats.Model.YG;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.DataManager.ClientManage
{
    public partial class RiskRate : XtraForm
    {
        /// <summary>
        /// setPermission disables the OK button when this is false.
        /// </summary>
        private bool _permission = true;

        YmClient client;
        
        public IYmClientBLLService IYmClientBLLService;

        public bool Permission
        {
            get { return _permission; }
            set { _permission = value; }
        }

        public YmClient Client
        {
            set
            {
                // The setter fills the form from the new client right away through setLable.
                client = value;
                setLable(client);
            }
            get
            {
                return client;
            }
        }
        public RiskRate()
        {

            InitializeComponent();
        }

        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            switch (LookAndFeel.ActiveSkinName)
            {
                case "Custom Metropolis Dark":
                    BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    break;
                case "Custom Metropolis":
                    BackColor = System.Drawing.Color.White;
                    break;
            }
        }

        /// <summary>
        /// Both checkboxes share this handler. The designer sets their Tag to "Warn" or "Close",
        /// and that Tag picks which spin editor to toggle. A ticked box means no value for the
        /// client, so its editor is disabled.
        /// </summary>
        private void ckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            var ckEdit = sender as CheckEdit;
            if (ckEdit != null)
            {
                if (ckEdit.Checked)
                {
                    if (ckEdit.Tag.ToString() == "Warn")
                    {
                        spWarn.Enabled = false;
                    }
                    if (ckEdit.Tag.ToString() == "Close")
                    {
                        spClose.Enabled = false;
                    }
                }
                else
                {
                    if (ckEdit.Tag.ToString() == "Warn")
                    {
                        spWarn.Enabled = true;
                    }
                    if (ckEdit.Tag.ToString() == "Close")
                    {
                        spClose.Enabled = true;
                    }
                }
            }
        }


        /// <summary>
        /// Editors hold percentages and the client stores fractions. An entry of 5 becomes 0.05. An
        /// empty editor gives null, the same result as a ticked box.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            if (ckWarn.Checked)
            {
                client.WarnValue = null;
            }
            else
            {
                client.WarnValue = string.IsNullOrEmpty(Convert.ToString(spWarn.EditValue)) ? (decimal?)null : decimal.Parse(spWarn.EditValue.ToString()) / 100;
            }
            if (ckClose.Checked)
            {
                client.WarnCloseValue = null;
            }
            else
            {
                client.WarnCloseValue = string.IsNullOrEmpty(Convert.ToString(spClose.EditValue)) ? (decimal?)null : decimal.Parse(spClose.EditValue.ToString()) / 100;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Both spin editors use this handler. It cancels any change that would make the value
        /// negative, and it lets empty text through.
        /// </summary>
        private void SpinEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var spin = sender as SpinEdit;
            if (spin != null)
            {
                if (!string.IsNullOrEmpty(e.NewValue.ToString()))
                {
                    if (decimal.Parse(e.NewValue.ToString()) < 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void RiskRate_Load(object sender, EventArgs e)
        {
            // The service returns fractions, so multiplying by 100 turns them into percentages. A
            // WarnValue of 0.8 shows as 80 in place of "**".
            int basenum = 100;

            this.IYmClientBLLService = SpringHelper.GetObject("IYmClientBLLService") as IYmClientBLLService;
            
            YgRiskWarnSet ygRiskWarnSet = this.IYmClientBLLService.SelectYgRiskWarnSet();

            lbWarn.Text = lbWarn.Text.Trim().Replace("**", (ygRiskWarnSet.WarnValue * basenum).ToString());
            lbClose.Text = lbClose.Text.Trim().Replace("**", (ygRiskWarnSet.CloseValue * basenum).ToString());
        }   

        private void setPermission()
        {
            if (InvokeRequired)
            {
                // When called from a worker thread, the method re-invokes itself on the UI thread
                // before touching the button.
                Simple handler = new Simple(setPermission);
                Invoke(handler, null);
            }
            else
            {
                if (!Permission)
                {
                    btOK.Enabled = false;
                }
            }
        }
        private void setLable(object obj)
        {
            int basenum = 100;
            if (InvokeRequired)
            {
                // Marshals to the UI thread in the same way, passing the client through as the
                // single argument.
                SimpleObj handler = new SimpleObj(setLable);
                Invoke(handler, new object[] { obj });
            }
            else
            {
                var contract = obj as YmClient;
                if (contract != null)
                {
                    // The fields are read from the client field, which the Client setter assigns
                    // just before this call. The obj parameter is only used for its type check.
                    lbAccount.Text = client.Account;
                    lbClientName.Text = client.AccountName;

                    // A null decimal? gives an empty string from ToString, so this branch runs
                    // exactly when the value is null.
                    if (string.IsNullOrEmpty(client.WarnValue.ToString()))
                    {
                        ckWarn.Checked = true;
                    }
                    else
                    {
                        // A stored 0.125 becomes 12.5, and G0 writes it as "12.5".
                        spWarn.EditValue = (client.WarnValue * basenum).Value.ToString("G0");
                    }
                    if (string.IsNullOrEmpty(client.WarnCloseValue.ToString()))
                    {
                        ckClose.Checked = true;
                    }
                    else
                    {
                        spClose.EditValue = (client.WarnCloseValue * basenum).Value.ToString("G0");
                    }


                }
            }
        }
    }
}
