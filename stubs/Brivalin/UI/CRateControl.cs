// Stand-in for the platform's rate tile: a pair's bid (sell) and ask (buy) prices as buttons, trade volumes, high/low and change, updated from price pushes
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.Common.DataMemory;
using DevExpress.XtraEditors;

namespace Brivalin.UI.CRateControl
{
    public enum Side { Buy = 1, Sell = 2 }

    /// <summary>A position held in the pair.</summary>
    public partial class CPostion
    {
        public string Account { get; set; }
        public decimal Amount { get; set; }
        public decimal Price { get; set; }
    }

    /// <summary>The prices a tile shows.</summary>
    public partial class CRateEntity
    {
        public string SymbolCode { get; set; }
        public string SymbolCn { get; set; }
        public int Dps { get; set; } = 4;
        public int BigNums { get; set; }
        public int BigNumOffSet { get; set; }
        /// <summary>"N" tradable; anything else stops dealing on the tile.</summary>
        public string TradeStatus { get; set; }
        public decimal Bid { get; set; }
        public decimal Ask { get; set; }
        public bool BidIsVaild { get; set; }
        public bool AskIsVaild { get; set; }
        public decimal H { get; set; }
        public decimal L { get; set; }
        public decimal LastClose { get; set; }
        public decimal Chg { get; set; }
        public decimal Chgp { get; set; }
        public List<CPostion> Postions { get; set; }
        // quote time, English name, bid/ask direction marks
        public string Time { get; set; }
        public string SymbolEn { get; set; }
        public string BIndicator { get; set; }
        public string AIndicator { get; set; }
    }

    /// <summary>Colours of the platform's rate and summary controls for the current theme.</summary>
    public static partial class CStyle
    {
        public static Color BackColor { get; private set; } = SystemColors.Control;
        public static Color ForeColor { get; private set; } = SystemColors.ControlText;

        /// <summary>Switches the colours to the theme ("black" dark, otherwise light).</summary>
        public static void ChangedStyle(string theme)
        {
            bool dark = string.Equals(theme, "black", StringComparison.OrdinalIgnoreCase);
            BackColor = dark ? Color.FromArgb(45, 45, 48) : SystemColors.Control;
            ForeColor = dark ? Color.WhiteSmoke : SystemColors.ControlText;
        }
    }

    public partial class CRatePanel : XtraUserControl
    {
        readonly Label lblSymbol = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        readonly Button btnSell = new Button { Dock = DockStyle.Left, Width = 110, Font = new Font(Control.DefaultFont.FontFamily, 12f, FontStyle.Bold) };
        readonly Button btnBuy = new Button { Dock = DockStyle.Right, Width = 110, Font = new Font(Control.DefaultFont.FontFamily, 12f, FontStyle.Bold) };
        readonly ComboBox cbVolume1 = new ComboBox { Dock = DockStyle.Left, Width = 80 }, cbVolume2 = new ComboBox { Dock = DockStyle.Right, Width = 80 };
        readonly Label lblMore = new Label { Dock = DockStyle.Bottom, Height = 18, TextAlign = ContentAlignment.MiddleCenter };
        readonly Button btnLimit = new Button { Dock = DockStyle.Bottom, Height = 22, Text = "Limit" };

        public CRatePanel()
        {
            var prices = new Panel { Dock = DockStyle.Top, Height = 48 };
            prices.Controls.AddRange(new Control[] { btnSell, btnBuy });
            var volumes = new Panel { Dock = DockStyle.Top, Height = 24 };
            volumes.Controls.AddRange(new Control[] { cbVolume1, cbVolume2 });
            Controls.AddRange(new Control[] { btnLimit, lblMore, volumes, prices, lblSymbol });
            Size = new Size(240, 140);
            btnSell.Click += (s, e) => OnRateClick(Side.Sell, CRateEntity.Bid, CRateEntity.Ask, cbVolume1.Text);
            btnBuy.Click += (s, e) => OnRateClick(Side.Buy, CRateEntity.Bid, CRateEntity.Ask, cbVolume1.Text);
            btnLimit.Click += (s, e) => OnLimitRateClick(Side.Buy, CRateEntity.Bid, 0, CRateEntity.Ask, 0, cbVolume1.Text);
            cbVolume1.KeyDown += (s, e) => AddVolume(e, cbVolume1, Volumes1, OnVolume1Add);
            cbVolume2.KeyDown += (s, e) => AddVolume(e, cbVolume2, Volumes2, OnVolume2Add);
        }

        public CRateEntity CRateEntity { get; set; } = new CRateEntity();
        protected IDataMemory IDataMemory { get; set; }
        public int CWidth { get; set; }
        public int CCount { get; set; }
        public bool IsShowDefaultVolume { get; set; }
        public bool IsShowLastest { get; set; }
        public bool IsShowLimit { get; set; }
        public List<string> Volumes1 { get; } = new List<string>();
        public List<string> Volumes2 { get; } = new List<string>();
        public string Volume1 { get { return cbVolume1.Text; } set { cbVolume1.Text = value; } }
        public string Volume2 { get { return cbVolume2.Text; } set { cbVolume2.Text = value; } }

        /// <summary>Builds the tile from CRateEntity and the volume lists.</summary>
        public void init()
        {
            lblSymbol.Text = string.IsNullOrEmpty(CRateEntity.SymbolCn) ? CRateEntity.SymbolCode : CRateEntity.SymbolCn;
            Fill(cbVolume1, Volumes1, Volume1);
            Fill(cbVolume2, Volumes2, Volume2);
            cbVolume2.Visible = IsShowDefaultVolume;
            btnLimit.Visible = IsShowLimit;
            ShowMorePrice(IsShowLastest);
            ShowPrices();
        }

        /// <summary>Shows or hides the high/low/change line.</summary>
        public void ShowMorePrice(bool show) { lblMore.Visible = show; }

        static void Fill(ComboBox cb, List<string> items, string current)
        {
            cb.Items.Clear();
            foreach (var v in items) cb.Items.Add(v);
            cb.Text = current ?? (items.Count > 0 ? items[0] : "");
        }

        void AddVolume(KeyEventArgs e, ComboBox cb, List<string> list, Action<string> added)
        {
            string v = cb.Text.Trim();
            if (e.KeyCode != Keys.Enter || v.Length == 0) return;
            if (!list.Contains(v)) { list.Add(v); cb.Items.Add(v); }
            added(v);
        }

        /// <summary>New prices (from any thread): the valid ones replace the shown ones.</summary>
        protected void OnCRateEntity(CRateEntity e)
        {
            if (e == null) return;
            if (InvokeRequired) { if (IsHandleCreated) BeginInvoke(new Action(() => OnCRateEntity(e))); return; }
            var c = CRateEntity;
            c.TradeStatus = e.TradeStatus ?? c.TradeStatus;
            if (e.BidIsVaild) c.Bid = e.Bid;
            if (e.AskIsVaild) c.Ask = e.Ask;
            c.BidIsVaild = e.BidIsVaild; c.AskIsVaild = e.AskIsVaild;
            if (e.Dps > 0) c.Dps = e.Dps;
            if (e.H != 0) c.H = e.H;
            if (e.L != 0) c.L = e.L;
            if (e.LastClose != 0) { c.LastClose = e.LastClose; c.Chg = e.Chg; c.Chgp = e.Chgp; }
            ShowPrices();
        }

        void ShowPrices()
        {
            var c = CRateEntity;
            string f = "F" + c.Dps;
            btnSell.Text = "Sell" + Environment.NewLine + (c.BidIsVaild ? c.Bid.ToString(f) : "--");
            btnBuy.Text = "Buy" + Environment.NewLine + (c.AskIsVaild ? c.Ask.ToString(f) : "--");
            bool tradable = c.TradeStatus == null || c.TradeStatus == "N";
            btnSell.Enabled = tradable && c.BidIsVaild;
            btnBuy.Enabled = tradable && c.AskIsVaild;
            lblMore.Text = string.Format("H {0}  L {1}  {2:+0.00;-0.00;0.00}%", c.H.ToString(f), c.L.ToString(f), c.Chgp);
            BackColor = CStyle.BackColor;
            ForeColor = CStyle.ForeColor;
        }

        protected virtual void OnRateClick(Side side, decimal bid, decimal ask, string volume) { }
        protected virtual void OnLimitRateClick(Side side, decimal bid, decimal bidBps, decimal ask, decimal askBps, string volume) { }
        protected virtual void OnVolume1Add(string volume) { }
        protected virtual void OnVolume2Add(string volume) { }
    }
}
