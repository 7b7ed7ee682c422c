/*
 * Shows a deal confirmation as rows of label and value, in a list view and on a printed page. The
 * order comes from InquiryOrder or, if that is null at load, is read by ExecId through LoadOrder,
 * which SwapCM also uses. GetRows builds the rows: BaseRows adds the fields all order types share,
 * and AddSide adds the first side of a spot order. The list view and the print job both take their
 * rows from GetRows, so a subclass that overrides it changes both.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.Common;
using Brivalin.YG.Plugin.Trading.Utils;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;

namespace Brivalin.YG.Plugin.Trading.FX.Confirm
{
    /// <summary>
    /// 即期/远期成交确认单：列出成交单的要素（编号、双方、日期、货币对、价格、期限、金额），可打印。
    /// </summary>
    public partial class SpotFwdCM : XtraForm
    {
        /// <summary>
        /// Set this before the form loads to show a given order. If it is left null, CM_Load fills
        /// it from ExecId.
        /// </summary>
        public IInquiryOrder InquiryOrder { get; set; }

        /// <summary>打开时没有成交单，则按此成交编号从持仓明细读取</summary>
        public string ExecId { get; set; }

        /// <summary>
        /// Used only when InquiryOrder is null at load. If this is also null, LoadOrder returns
        /// null and no rows are shown.
        /// </summary>
        public IYgPositiondetailViewDALServer IYgPositiondetailViewDALServer { get; set; }

        /// <summary>持仓明细中该成交编号的成交单（没有时为 null）</summary>
        internal static IInquiryOrder LoadOrder(IYgPositiondetailViewDALServer dal, string execId)
        {
            if (dal == null || string.IsNullOrEmpty(execId)) return null;
            Condition co = new Condition();
            co.TableName = "YgPositiondetailView";
            co.AndCondition("Execid", execId, ConditionOperator.Equal);
            var msg = dal.Select(co);
            // A failed result header, a null body or an empty result all give null. When several
            // rows match the exec id, only the first is converted.
            if (!WebServicesHelper.CheckResult(msg.Header, false) || msg.Body == null || msg.Body.Count == 0) return null;
            return DealConvertUtil.ViewConvertToOrder(msg.Body[0]);
        }

        public SpotFwdCM()
        {
            InitializeComponent();
        }

        /// <summary>确认单的各行（名称, 值）。</summary>
        protected virtual List<string[]> GetRows()
        {
            List<string[]> rows = BaseRows();
            // An order that is not an FXCSpotOrder, or has no sides, gets only the base rows. Only
            // the first side is shown.
            FXCSpotOrder order = InquiryOrder as FXCSpotOrder;
            if (order != null && order.NoSides != null && order.NoSides.Count > 0)
            {
                NoSideSpot side = order.NoSides[0];
                AddSide(rows, order.Symbol, side.ValueDateTenor, side.ValueDate, side.Amount1, side.Amount2);
            }
            return rows;
        }

        /// <summary>各类成交单共有的要素。</summary>
        protected List<string[]> BaseRows()
        {
            List<string[]> rows = new List<string[]>();
            // A null or unsupported order gives an empty list rather than null, so callers can
            // always iterate it.
            BaseInquiryOrder order = InquiryOrder as BaseInquiryOrder;
            if (order == null) return rows;
            rows.Add(new[] { "Deal ID", order.Gid });
            rows.Add(new[] { "Dealer", order.MakerID });
            rows.Add(new[] { "Counterparty", order.TakerID });
            rows.Add(new[] { "Trade Date", order.TradeDate });
            rows.Add(new[] { "Trade Time", order.TransactTime });
            rows.Add(new[] { "Instrument", order.SecurityType });
            rows.Add(new[] { "Description", order.TakerDescription });
            rows.Add(new[] { "Price", order.Price });
            return rows;
        }

        protected static void AddSide(List<string[]> rows, string symbol, string tenor, string valueDate, decimal amount1, decimal amount2)
        {
            // Splitting on '/' labels the two amounts: "EUR/USD" gives "Amount EUR" and "Amount
            // USD". A null symbol becomes "", so both labels read "Amount ".
            string[] ccy = (symbol ?? "").Split('/');
            rows.Add(new[] { "Currency Pair", symbol });
            rows.Add(new[] { "Tenor", tenor });
            rows.Add(new[] { "Value Date", valueDate });
            rows.Add(new[] { "Amount " + ccy[0], amount1.ToString("N2") });
            rows.Add(new[] { "Amount " + (ccy.Length > 1 ? ccy[1] : ""), amount2.ToString("N2") });
        }

        private void CM_Load(object sender, EventArgs e)
        {
            if (InquiryOrder == null) InquiryOrder = LoadOrder(IYgPositiondetailViewDALServer, ExecId);
            listView1.Items.Clear();
            foreach (string[] row in GetRows())
            {
                // A null value is shown as empty text in the second column.
                listView1.Items.Add(new ListViewItem(new[] { row[0], row[1] ?? "" }));
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The rows are built once and captured by the PrintPage handler, so every rendering of
            // the preview shows the same values.
            List<string[]> rows = GetRows();
            PrintDocument doc = new PrintDocument();
            doc.PrintPage += (s, pe) =>
            {
                float y = pe.MarginBounds.Top;
                using (Font title = new Font(Font.FontFamily, 14f, FontStyle.Bold))
                {
                    pe.Graphics.DrawString(Text, title, Brushes.Black, pe.MarginBounds.Left, y);
                    // The gap below the title is twice its line height. Each row then moves down
                    // by 1.5 times the form font's height, with the value drawn 200 units right of
                    // the label.
                    y += title.GetHeight(pe.Graphics) * 2;
                }
                foreach (string[] row in rows)
                {
                    pe.Graphics.DrawString(row[0], Font, Brushes.Black, pe.MarginBounds.Left, y);
                    pe.Graphics.DrawString(row[1] ?? "", Font, Brushes.Black, pe.MarginBounds.Left + 200, y);
                    y += Font.GetHeight(pe.Graphics) * 1.5f;
                }
            };
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = doc })
            {
                dialog.ShowDialog(this);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
