/*
 * Dialog that hosts one CombinePanel filling its client area, creating one on Load if none was
 * assigned. Closing only hides it, so the same instance and panel can be shown again.
 */
using Brivalin.DalreTor.Plugin.Trading.FX.InquiryOrder;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Taker
{
    public partial class CombineForm : XtraForm
    {
        public CombinePanel CombinePanel { get; set; }

        public Boolean isShow = false;

        public CombineForm()
        {
            InitializeComponent();
            this.Load += new EventHandler(this.CombineForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.CombineForm_FormClosing);
        }

        private void CombineForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Visible = false;
            // Cancelling keeps the form and its panel undisposed for reuse.
            e.Cancel = true;
        }

        private void CombineForm_Load(object sender, EventArgs e)
        {
            if (this.CombinePanel == null)
                this.CombinePanel = new CombinePanel();
            this.CombinePanel.Dock = DockStyle.Fill;
            this.Controls.Add(this.CombinePanel);
        }
    }
}
