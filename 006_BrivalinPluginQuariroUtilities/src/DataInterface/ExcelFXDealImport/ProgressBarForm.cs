/*
 * A small top-most progress dialog whose setters can be called from any thread. Each private
 * setter checks InvokeRequired and, when needed, runs itself again on the UI thread through a
 * blocking Invoke before it touches the control.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface.ExcelFXDealImport
{
    public partial class ProgressBarForm : XtraForm
    {
        public ProgressBarForm()
        {
            InitializeComponent();
        }

        /// <param name="step">范围为0-1</param>
        public void setProgressBar(double step)
        {
            // The 0-1 fraction becomes a percentage rounded to the nearest whole number, with ties
            // going to even: 0.125 gives 12.5 and then 12.
            double value = step * 100.0;
            int barswidth = System.Convert.ToInt32(value);
            setPosition(barswidth);

        }

        public void setText(string text)
        {
            setTextValue(text);
        }

        private void setPosition(int step)
        {
            if (this.InvokeRequired)
            {
                Action<int> actionDelegate = (x) => { this.setPosition(x); };
                this.Invoke(actionDelegate, step);
            }
            else
            {
                this.progressBarControl1.Position = step;
            }
        }

        private void setTextValue(string text)
        {
            if (this.InvokeRequired)
            {
                Action<string> actionDelegate = (x) => { this.setTextValue(x); };
                this.Invoke(actionDelegate, text);
            }
            else
            {
                this.labelControl1.Text = text;
            }
        }
    }
}
