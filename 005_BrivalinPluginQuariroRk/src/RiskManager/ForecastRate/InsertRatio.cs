/*
 * A dialog that keeps two whole-number percentages summing to 100: editing either spin edit sets
 * the other to 100 minus its value. OK copies both editor texts into ReuterRatio and IxridexRatio,
 * while Cancel leaves those properties unchanged.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.Common;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate
{
    public partial class InsertRatio : XtraForm
    {
        public InsertRatio()
        {
            InitializeComponent();
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The editor texts are stored as trimmed strings and are not parsed into numbers.
                _ReuterRatio = seReuter.Text.Trim();
                _IxridexRatio = seIxridex.Text.Trim();
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
            // DialogResult is OK even when copying the texts threw, in which case the properties
            // may not hold the new values.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private string _ReuterRatio;
        public string ReuterRatio
        {
            get { return _ReuterRatio; }
            set { _ReuterRatio = value; }
        }

        private string _IxridexRatio;
        public string IxridexRatio
        {
            get { return _IxridexRatio; }
            set { _IxridexRatio = value; }
        }

        private void seReuter_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // For example, typing 30 here sets the other editor to 70. Empty or non-numeric
                // text makes int.Parse throw; the error is logged and the other editor keeps its
                // value.
                int IxridexRatio = 100 - int.Parse(seReuter.Text.Trim());
                seIxridex.Text = IxridexRatio.ToString();
            }
            catch (Exception ex)
            {

                Brivalin.Common.LogHelper.Error(ex);
            }
        }

        private void seIxridex_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The rule is the mirror of seReuter_EditValueChanged: typing 25 here sets the
                // Reuter editor to 75.
                int ReuterRatio = 100 - int.Parse(seIxridex.Text.Trim());
                seReuter.Text = ReuterRatio.ToString();
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
        }
    }
}
