/*
 * Shows forecast forward points per pair in a grid that can be exported. On Load, for each pair of
 * ListForecastClient, the Reuters method queries the pair's market points and
 * ForecastRateUtil.computeIxridex derives the forecast side. ForecastRateUtil.mix then merges the
 * two into month keys 1M to 12M, and ToDisplay copies those into one grid row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.RiskManager;
using Brivalin.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate
{
    /// <summary>
    /// 预测结果：for each forecast pair, the market forward points (Reuters mid of bid and ask) blended
    /// with the IXRIDEX forecast by ForecastRateUtil, month by month from 1M to 1Y.
    /// </summary>
    public class ForecastResults : XtraForm
    {
        /// <summary>The forecast rows of the calling screen (IXRIDEX 1M/3M/6M/1Y per pair).</summary>
        public List<Forecastrate> ListForecastClient { get; set; }

        private readonly GridControl gridControl1 = new GridControl();
        private readonly GridView gridView1 = new GridView();
        /// <summary>
        /// Bound as the grid's data source; it is cleared on every load so that repeated loads do
        /// not add rows twice.
        /// </summary>
        private readonly List<DisplayResultData> results = new List<DisplayResultData>();

        public ForecastResults()
        {
            this.Text = "预测结果";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(900, 400);
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridControl1.Dock = DockStyle.Fill;
            string[] fields = { "Pair", "M1", "M2", "M3", "M4", "M5", "M6", "M7", "M8", "M9", "M10", "M11", "Y1" };
            for (int i = 0; i < fields.Length; i++)
            {
                GridColumn col = new GridColumn();
                col.FieldName = fields[i];
                // Column 0 is the pair, columns 1 to 11 read 1M to 11M, and column 12 reads 1Y;
                // for example, i = 5 gives "5M".
                col.Caption = i == 0 ? "货币对" : (i == 12 ? "1Y" : i + "M");
                col.Visible = true;
                col.VisibleIndex = i;
                gridView1.Columns.Add(col);
            }
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var btnClose = new SimpleButton { Text = "关闭" };
            var btnExport = new SimpleButton { Text = "导出" };
            btnClose.Click += (s, e) => Close();
            btnExport.Click += (s, e) => Brivalin.Quariro.Utils.Public.FileUtils.ExportExcel("ForecastResults", gridView1);
            buttons.Controls.Add(btnClose);
            buttons.Controls.Add(btnExport);
            this.Controls.Add(gridControl1);
            this.Controls.Add(buttons);
            this.Load += ForecastResults_Load;
        }

        private void ForecastResults_Load(object sender, EventArgs e)
        {
            results.Clear();
            // ListForecastClient must be set before the form loads. A null list gives an empty
            // grid, and pairs with no name are skipped.
            foreach (Forecastrate fr in ListForecastClient ?? new List<Forecastrate>())
            {
                if (string.IsNullOrEmpty(fr.Pair)) continue;
                // A failure for one pair is logged and that pair is left out, so the other pairs
                // still show.
                try
                {
                    results.Add(ToDisplay(fr.Pair, ForecastRateUtil.mix(Reuters(fr.Pair), ForecastRateUtil.computeIxridex(fr))));
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
            gridControl1.DataSource = results;
            gridControl1.RefreshDataSource();
        }

        /// <summary>The market points of the pair by month; months without a full set of 1M/3M/6M/1Y quotes stay empty.</summary>
        private static Dictionary<string, decimal?> Reuters(string pair)
        {
            Condition condition = new Condition();
            condition.TableName = "Points";
            condition.AndCondition("Pair", pair);
            // Select sits outside the try, so an exception there reaches the per-pair catch in
            // ForecastResults_Load and drops the pair.
            AtsMsg<List<Points>> msg = ForecastRateUtil.Select(condition);
            try
            {
                if (WebServicesHelper.CheckResult(msg.Header, false) && msg.Body != null && msg.Body.Count > 0)
                    return ForecastRateUtil.computeReuters(msg.Body);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            // Fallback for when the query fails or returns nothing: keys 1M to 12M, all null, so
            // ToDisplay still finds every key.
            Dictionary<string, decimal?> none = new Dictionary<string, decimal?>();
            for (int i = 1; i < 13; i++) none.Add(i + "M", null);
            return none;
        }

        private static DisplayResultData ToDisplay(string pair, Dictionary<string, decimal?> m)
        {
            // Every key from 1M to 12M must be in the dictionary, with 12M filling Y1. A missing
            // key throws, which drops the pair in ForecastResults_Load.
            return new DisplayResultData
            {
                Pair = pair, M1 = m["1M"], M2 = m["2M"], M3 = m["3M"], M4 = m["4M"], M5 = m["5M"], M6 = m["6M"],
                M7 = m["7M"], M8 = m["8M"], M9 = m["9M"], M10 = m["10M"], M11 = m["11M"], Y1 = m["12M"]
            };
        }
    }
}
