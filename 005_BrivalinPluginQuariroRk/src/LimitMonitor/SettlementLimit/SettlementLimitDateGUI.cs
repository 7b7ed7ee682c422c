/*
 * Shows settlement limit records in a read-only grid, colours each row's usage bar against two
 * thresholds, and opens a detail window when a row is double-clicked. The data constructor runs
 * the designer setup first, then stores the thresholds, binds the list and extends the title. The
 * progress-bar display handler reads the same m_Warning and m_Max fields that the constructor set.
 * The mouse handler queries SettlementLimitMonitorServer for the clicked row and converts the
 * reply into LimitDetail objects for SettlementLimitDetailGUI.
 */
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Common;
using DevExpress.LookAndFeel;
using Ats.Pingo.RiskManager.LimitMonitor.SettlementLimit;
using Brivalin.Plugin.Quariro.Rk.LimitMonitor.SettlementLimit.Objects;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ats.Message;
namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.SettlementLimit
{
    public partial class SettlementLimitDateGUI : DevExpress.XtraEditors.XtraForm
    {
        #region 控件区
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn colID;
        private GridColumn colRiskDate;
        private GridColumn colCounterParty;
        private GridColumn colCounterpartyMode;
        private GridColumn colFolder;
        private GridColumn colLimitCoverage;
        private GridColumn colAlloctedAmount;
        private GridColumn colCurrency;
        private GridColumn colUsedAmount;
        private GridColumn colRemainAmount;
        private GridColumn colUsedLimit;
        private RepositoryItemProgressBar ripbDisplyUsedlimit;

        #endregion

        #region 变量区
        /// <summary>
        /// Kept as the grid's DataSource, so the grid shows this same list rather than a copy of
        /// it.
        /// </summary>
        IList<LimitRecord> datasource = null;
        /// <summary>
        /// These are percentage thresholds for the bar colour. The defaults 80 and 100 apply only
        /// when the parameterless constructor is used.
        /// </summary>
        private int m_Warning = 80;
        private int m_Max = 100;
        #endregion
        public SettlementLimitDateGUI()
        {
            InitializeComponent();

        }
        public SettlementLimitDateGUI(IList<LimitRecord> lt, int warning, int max, params string[] para)
            : this()
        {
            this.m_Warning = warning;
            this.m_Max = max;
            this.datasource = lt;
            // This runs after this() has called InitializeComponent, so the grid and the
            // resource-loaded Text already exist when the data is bound and the title is built.
            BindGridView(datasource);
            initTitle(para);
        }

        #region Private Method
        private void BindGridView(IList<LimitRecord> lt)
        {
            gridControl1.DataSource = lt;
            // BestFit sizes each column to the bound rows. It has to run after DataSource is set,
            // and the designer turns ColumnAutoWidth off so these widths are kept.
            foreach (GridColumn column in gridView1.Columns)
            {
                column.BestFit();
            }
        }
        /// <summary>
        /// 初始化窗体标题
        /// </summary>
        /// <param name="para"></param>
        private void initTitle(string[] para)
        {
            // This reads para[1], so callers must pass at least two strings. The format puts the
            // current title first: with Text "Limits" and para[1] "A", the title becomes
            // "Limits-A".
            this.Text = string.Format("{1}-{0}", para[1], this.Text);
        }
        #endregion

        private void ripbDisplyUsedlimit_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            RepositoryItemBaseProgressBar pb = sender as RepositoryItemBaseProgressBar;
            // The percent sign is appended before the null check, so it is added even when the
            // sender is not a progress bar item.
            e.DisplayText += "%";
            if (pb == null)
                return;
            string percent = Convert.ToString(e.Value);
            double persent = 0;
            // A null or empty value leaves persent at 0, which colours the bar blue. A value that
            // does not parse becomes 200 and shows "#DIV/0". With the default max of 100, that
            // case turns red.
            if (!string.IsNullOrEmpty(percent))
            {
                if (percent.Equals("0"))
                {
                    persent = 0;
                }
                else if (!double.TryParse(e.Value.ToString(), out persent))
                {
                    persent = 200;
                    e.DisplayText = "#DIV/0";
                }
            }
            // Max is checked before warning, so the first match wins. With warning 80 and max 100:
            // 100 gives red, 85 gives yellow and 50 gives DodgerBlue.
            if (persent >= this.m_Max)
            {
                pb.StartColor = Color.Red;
                pb.EndColor = Color.Red;
                return;
            }
            else if (persent >= m_Warning)
            {
                pb.StartColor = Color.Yellow;
                pb.EndColor = Color.Yellow;
                return;
            }
            else
            {
                pb.StartColor = Color.DodgerBlue;
                pb.EndColor = Color.DodgerBlue;
            }
        }

        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button double click reaches the lookup. A single click or a right click
            // does nothing.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                GridHitInfo hitInfo = gridView1.CalcHitInfo(new Point(e.X, e.Y));
                // A negative RowHandle marks a grid row that is not a data row, so only real
                // records are looked up.
                if (hitInfo.InRow && hitInfo.RowHandle >= 0)
                {
                    LimitRecord record = gridView1.GetRow(hitInfo.RowHandle) as LimitRecord;
                    if (record == null)
                        return;
                    string id = record.Id;
                    string cpty = record.CustomerShortnameCoverage;
                    string date = record.RiskDate;

                    // All three keys must be non-empty before the server is called. Note that the
                    // server takes (id, date, cpty), while the detail form takes (id, cpty, date).
                    if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(cpty) && !string.IsNullOrEmpty(date))
                    {
                        ATSFeedMessage ats = SettlementLimitMonitorServer.GetSettlementLimitDetailByIdAndCpty(id, date, cpty);
                        string code = ats.GetHeaderField("Code").GetFieldValue();
                        // "0000" in the Code header is the only value treated as success. Any
                        // other code is shown to the user and no window opens.
                        if (!code.Equals("0000"))
                        {
                            MsgBox.ErrorMsgBox(code);
                            return;
                        }
                        else
                        {
                            // A failure while converting the reply or building the form is shown
                            // as a message box instead of escaping the mouse handler.
                            try
                            {
                                IList<LimitDetail> list = DSKHelper.ATSFeedMessageToObject<LimitDetail>(ats);
                                SettlementLimitDetailGUI gui = new SettlementLimitDetailGUI(list, id, cpty, date);
                                gui.Show();
                            }
                            catch (Exception ex)
                            {
                                MsgBox.ErrorMsgBox(ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds two fixed LimitDetail records and packs them into an ATSFeedMessage using
        /// DSKHelper.ObjectToATSFeedMessage. This is the reverse of the conversion in the
        /// double-click handler.
        /// </summary>
        private ATSFeedMessage simulate_dataForDetail()
        {
            IList<LimitDetail> list = new List<LimitDetail>();

            LimitDetail detail1 = new LimitDetail();
            detail1.DealID = "001";
            detail1.ExternalID = "001.x";
            detail1.CustomerShortname = "Customer Test";
            detail1.CCY1 = "AUX";
            detail1.CCY2 = "CNY";
            detail1.Amount1 = "10000";
            detail1.Amount2 = "20000";
            detail1.DealDate = "2013/04/01";
            detail1.MaturityDate = "2013/05/01";
            detail1.PrincipalAmount = "3000";
            detail1.ImpactAmount = "2000";
            list.Add(detail1);

            LimitDetail detail2 = new LimitDetail();
            detail2.DealID = "002";
            detail2.ExternalID = "001.x1";
            detail2.CustomerShortname = "Customer Test1";
            detail2.CCY1 = "AUX";
            detail2.CCY2 = "CNY";
            detail2.Amount1 = "40000";
            detail2.Amount2 = "50000";
            detail2.DealDate = "2013/04/01";
            detail2.MaturityDate = "2013/05/01";
            detail2.PrincipalAmount = "6000";
            detail2.ImpactAmount = "7200";
            list.Add(detail2);
            return DSKHelper.ObjectToATSFeedMessage(list);  
        }
    }
}
