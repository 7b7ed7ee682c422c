/*
 * Modal picker of report labels. It starts with the labels the caller hands in, and a date search
 * replaces them with that type's reports read from the service. OK or a double-click stores the
 * selected label in CheckReport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Model.RiskManager;
using Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition;
using DevExpress.XtraEditors;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.utils
{
    /// <summary>
    /// 更多报告：lists the reports ("name-time-by user") of the calling screen, or those of one
    /// revaluation date read through iOverallPositionBLLService; OK returns the picked one in
    /// CheckReport, closing without a pick leaves DialogResult None.
    /// </summary>
    public class showMoreReport : XtraForm
    {
        /// <summary>Reads the reports of a date (reportType "V" VaR, "E" sensitivity ...).</summary>
        public IOverallPositionBLLService iOverallPositionBLLService { get; set; }

        /// <summary>The report picked.</summary>
        public string CheckReport { get; private set; }

        /// <summary>
        /// Kept from the constructor and passed unchanged to every date search.
        /// </summary>
        private readonly string reportType;
        private readonly ListBoxControl listReports = new ListBoxControl();
        private readonly DateEdit dateReval = new DateEdit();

        public showMoreReport(IEnumerable<string> reports, string reportType)
        {
            this.reportType = reportType;
            this.Text = "更多报告";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(420, 420);

            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            var btnSearch = new SimpleButton { Text = "查询" };
            top.Controls.Add(new LabelControl { Text = "重估日期:", AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            dateReval.Width = 140;
            top.Controls.Add(dateReval);
            top.Controls.Add(btnSearch);
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new SimpleButton { Text = "取消" };
            var btnOk = new SimpleButton { Text = "确定" };
            bottom.Controls.Add(btnCancel);
            bottom.Controls.Add(btnOk);
            listReports.Dock = DockStyle.Fill;
            // A null list of reports gives an empty box.
            listReports.Items.AddRange((reports ?? new string[0]).Cast<object>().ToArray());
            // The fill list is added before the docked bars, so the top and bottom bars are laid
            // out first and the list takes the space between them.
            this.Controls.Add(listReports);
            this.Controls.Add(top);
            this.Controls.Add(bottom);

            btnSearch.Click += btnSearch_Click;
            btnOk.Click += (s, e) => Pick();
            listReports.DoubleClick += (s, e) => Pick();
            btnCancel.Click += (s, e) => this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Any close other than a pick, Cancel or the close box alike, leaves DialogResult
            // None, which callers treat as no choice.
            if (this.DialogResult != DialogResult.OK) this.DialogResult = DialogResult.None;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (iOverallPositionBLLService == null) return;
            // With no date entered the service gets a null date; otherwise the date is sent as
            // eight digits, year, month, day.
            string date = dateReval.EditValue == null ? null : dateReval.DateTime.ToString("yyyyMMdd");
            List<Varposreport> list = iOverallPositionBLLService.SelectVarposreport(reportType, date);
            // Results replace the list and use the caller's label format, so a picked label still
            // matches the caller's keys.
            listReports.Items.Clear();
            foreach (Varposreport t in list)
            {
                listReports.Items.Add(string.Format("{0}-{1}-by {2}", t.Reportname, t.Reporttime, t.Generatedby));
            }
        }

        private void Pick()
        {
            // With nothing selected the dialog stays open and CheckReport is unchanged.
            if (listReports.SelectedItem == null) return;
            CheckReport = listReports.SelectedItem.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
