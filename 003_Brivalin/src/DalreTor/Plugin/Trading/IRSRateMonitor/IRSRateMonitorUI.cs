/*
 * Shows live interest rate swap quotes from the external price service in a read-only banded grid.
 * Each configured index gets one row, and each of the first three tenors gets a band of receive
 * and pay columns. On Load, Start builds the columns and blank rows; when a price service is set,
 * it also asks for the current price of every index and tenor pair and subscribes to updates.
 * OnPrice writes each price into its row and cells. The same request list is unsubscribed on
 * dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Ats.Model.Pricing;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.DalreTor.Plugin.Trading.IRSRateMonitor.Model;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Brivalin.DalreTor.Plugin.Trading.IRSRateMonitor
{
    /// <summary>
    /// IRS报价监控: one row per floating index (Dir), the receive (bid) and pay (ask) fixed rate of each of three tenors,
    /// as the price service holds them (type "IRS", the index as symbol, the tenor as term), refreshed as they change.
    /// </summary>
    public class IRSRateMonitorUI : Brivalin.Plugin.Imp.IPluginDevImpl, ISubScribeExtPrice
    {
        public IExtPrice IExtPrice { get; set; }
        /// <summary>The floating indexes shown (one row each) and the three tenors (objects.xml).</summary>
        public string[] Indexes { get; set; } = new string[0];
        /// <summary>
        /// Only the first three tenors are shown or requested. A tenor's position here picks its
        /// columns, so the first tenor fills IReceive1 and IPay1.
        /// </summary>
        public string[] Tenors { get; set; } = new string[0];
        public string PriceType { get; set; } = "IRS";

        private GridControl gridControl1 = new GridControl();
        private BandedGridView bandedGridView1 = new BandedGridView();
        private BindingList<DisplayPo> rows = new BindingList<DisplayPo>();
        /// <summary>
        /// Every index and tenor request made in Start, kept so that the very same list is
        /// unsubscribed on dispose.
        /// </summary>
        private List<PriceParas> paras = new List<PriceParas>();

        public IRSRateMonitorUI()
        {
            gridControl1.MainView = bandedGridView1;
            gridControl1.Dock = DockStyle.Fill;
            bandedGridView1.OptionsBehavior.Editable = false;
            Controls.Add(gridControl1);
            Load += (s, e) => Start();
            Disposed += (s, e) => { if (IExtPrice != null) IExtPrice.UnSubScribePrices(paras, this); };
        }

        private void AddColumn(GridBand band, string field, string caption)
        {
            var c = new BandedGridColumn { FieldName = field, Caption = caption, Visible = true };
            band.Columns.Add(c);
            bandedGridView1.Columns.Add(c);
        }

        private void Start()
        {
            // The first band has no caption and holds the index name.
            AddColumn(bandedGridView1.Bands.AddBand(""), "Dir", "Index");
            for (int i = 0; i < 3 && i < Tenors.Length; i++)
            {
                GridBand band = bandedGridView1.Bands.AddBand(Tenors[i]);
                AddColumn(band, "IReceive" + (i + 1), "Receive");
                AddColumn(band, "IPay" + (i + 1), "Pay");
            }
            foreach (string index in Indexes)
                rows.Add(new DisplayPo(index, "", "", "", "", "", ""));
            gridControl1.DataSource = rows;
            // Without a price service the grid keeps its blank rows.
            if (IExtPrice == null) return;
            foreach (string index in Indexes)
                foreach (string tenor in Tenors.Take(3))
                {
                    var p = new PriceParas { Type = PriceType, Symbol = index, Tenor = tenor };
                    paras.Add(p);
                    // Each pair is seeded with the service's current price before subscribing, so
                    // the grid fills without waiting for an update.
                    OnPrice(IExtPrice.GetNewPrice(p));
                }
            IExtPrice.SubScribePrices(paras, this);
        }

        public void OnPrice(ExtOfrPrice price)
        {
            if (price == null) return;
            // Updates may arrive on another thread, so they are passed to the UI thread before the
            // bound list is touched.
            if (InvokeRequired) { BeginInvoke(new Action<ExtOfrPrice>(OnPrice), price); return; }
            DisplayPo row = rows.FirstOrDefault(r => string.Equals(r.Dir, price.Ccypair_Engshtnm, StringComparison.OrdinalIgnoreCase));
            // Row and tenor are matched without regard to case, and the first match wins.
            // FindIndex gives -1 for an unknown tenor, which becomes 0 and is dropped. Example:
            // Tenors 1Y, 2Y, 5Y and term "2y" give i = 2, the second band.
            int i = Array.FindIndex(Tenors, t => string.Equals(t, price.Trm_Cd, StringComparison.OrdinalIgnoreCase)) + 1;
            if (row == null || i < 1 || i > 3) return;
            // The buy price becomes Receive and the sell price becomes Pay, shown with four
            // decimals, so 2.1 becomes 2.1000. A missing side clears its cell.
            string receive = price.Spot_Buy_Prc == null ? "" : price.Spot_Buy_Prc.Value.ToString("0.0000");
            string pay = price.Spot_Sell_Prc == null ? "" : price.Spot_Sell_Prc.Value.ToString("0.0000");
            if (i == 1) { row.IReceive1 = receive; row.IPay1 = pay; }
            if (i == 2) { row.IReceive2 = receive; row.IPay2 = pay; }
            if (i == 3) { row.IReceive3 = receive; row.IPay3 = pay; }
            // ResetItem raises a change for this one row, so the grid redraws it.
            rows.ResetItem(rows.IndexOf(row));
        }
    }
}
