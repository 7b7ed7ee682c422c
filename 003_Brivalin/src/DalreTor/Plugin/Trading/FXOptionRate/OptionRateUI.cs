/*
 * Shows an FX option rate board for one currency pair. A pair change or a timer tick fetches the
 * mid spot and builds 2×contextCount+1 strikes per tenor, for calls and for puts. It prices every
 * strike and lays the results out in two scrolling grids, each with a fixed header and a mid-spot
 * column. Loads run on thread-pool threads and reach the UI thread through Invoke wrappers.
 * optionLock keeps a pair load and a timer refresh from running together, and loadStatus gates the
 * timer and amount updates. The put grid (panel1) moves panel3's header and panel5's column, and
 * the call grid (panel2) moves panel4 and panel6, by shifting those children against stored scroll
 * offsets.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Price;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.Loading;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionRate.UI;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Helper;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using Ats.Model.DX;
using Ats.Model.Pricing;
using Ats.Model.DalreTor;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionRate
{
    public partial class OptionRateUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {

        /// <summary>
        /// Supplies pairs, volatility surfaces, prices, rates and value dates to every load; it
        /// must be set before Load runs, because the background query dereferences it.
        /// </summary>
        public IFXOptionRateBLLService IFXOptionRateBLLService { get; set; }
        /// <summary>
        /// Window shown when the strategy box switches to its second item; while this stays null,
        /// switching strategy has no effect.
        /// </summary>
        private CombineForm CombineForm { get; set; }

        public Dictionary<string, OptionRate> dic = new Dictionary<string, OptionRate>();
        /// <summary>
        /// Call rows keyed by pair_tenor_date; option and Timer_Option refill it and then replace
        /// it with a reversed copy before the grid is built.
        /// </summary>
        public Dictionary<string, OptionRate> dicCall = new Dictionary<string, OptionRate>();
        /// <summary>
        /// Put rows under the same key format as dicCall, refilled on every load and kept in
        /// insertion order.
        /// </summary>
        public Dictionary<string, OptionRate> dicPut = new Dictionary<string, OptionRate>();

        /// <summary>
        /// First currency of the current pair; set by option and read when the Pips/Amount boxes
        /// rewrite the side labels.
        /// </summary>
        private string Currency = "";
        /// <summary>
        /// 货币对
        /// </summary>
        private string CurrencyPair = "";

        /// <summary>
        /// Number of strikes generated on each side of the at-the-money strike, so each tenor
        /// carries 2×contextCount+1 rows; with 8 that is 17.
        /// </summary>
        public int contextCount = 8;

        /// <summary>
        /// True while premiums are shown in pips and false for amounts; pushed to both grids and
        /// copied into every order built by Popup.
        /// </summary>
        private bool PipsStatus = true;


        /// <summary>
        /// First FxoPair seen per pair name; its Volatilitycurve selects the surface and the strike
        /// bounds.
        /// </summary>
        private Dictionary<string, FxoPair> dicDalretorPair = null;
        /// <summary>
        /// Pair records from SelectAll, kept only for pairs that are also in dicDalretorPair; their
        /// Dps sets the strike precision.
        /// </summary>
        private Dictionary<string, Ats.Model.Pair> dicPair = null;
        /// <summary>
        /// First volatility surface whose short name matches a pair's curve; its deposit curves
        /// give the floating rates in toList.
        /// </summary>
        private Dictionary<string, DxVolsurface> dicVolsurface = null;

        Loading loading = new Loading();

        /// <summary>
        /// Row captions per strike; only its Count is read here, giving the number of text rows per
        /// strike when the grid height is computed.
        /// </summary>
        public Dictionary<string, string> name = new Dictionary<string, string>();
        /// <summary>
        /// Pixel height of a strike's bar row, passed to the grids and used in the height formula
        /// in addUI.
        /// </summary>
        public int baH = 35;
        /// <summary>
        /// Pixel height of each caption row under a strike.
        /// </summary>
        public int infoH = 26;

        /// <summary>
        /// Header and grid controls start as placeholders; addUI replaces every one of them on each
        /// rebuild, so handlers are wired there and not here.
        /// </summary>
        private RateInfoTopControl topPut = new RateInfoTopControl();
        private RateInfoTopControl topCall = new RateInfoTopControl();
        private RateInfoControl infoPut = SpringHelper.GetObject<RateInfoControl>("RateInfoControl");
        private RateInfoControl infoCall = SpringHelper.GetObject<RateInfoControl>("RateInfoControl");
        private MidSpotControl MidPut = new MidSpotControl();
        private MidSpotControl MidCall = new MidSpotControl();

        /// <summary>
        /// True once option has filled the grids; false from a pair change until the next
        /// successful load, which blocks timer refreshes and amount pushes meanwhile.
        /// </summary>
        private bool loadStatus = false;

        /// <summary>
        /// Together with the next three flags, records whether the pointer is over a grid or its
        /// mid column, so leaving one does not drop focus while the other still holds the pointer.
        /// </summary>
        private bool MidCall_MouseEnterB = false;
        private bool infoCall_MouseEnterB = false;
        private bool MidPut_MouseEnterB = false;
        private bool infoPut_MouseEnterB = false;

        private bool mouseLeave = true;
        private bool popupStatus = false;

        /// <summary>
        /// Stops the timer from showing the spot failure box again on every tick; reset after the
        /// next successful spot.
        /// </summary>
        private bool spotWarnShown = false;
        /// <summary>
        /// Held by a whole pair load; the timer only tries it, so a tick never waits behind a
        /// running load.
        /// </summary>
        private readonly object optionLock = new object();

        public OptionRateUI()
        {
            // Double buffering is switched on after the designer layout to reduce flicker on
            // repaints.
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint |
   ControlStyles.AllPaintingInWmPaint |
   ControlStyles.OptimizedDoubleBuffer, true);

            Frame.Utils.ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            // Called once directly so the header colours match the current theme before any theme
            // change fires.
            ThemeAndMainColor_ThemeChanged(null, null);
            // The wheel handlers keep the mid columns aligned with wheel scrolling, which these
            // panels' Scroll handlers do not track.
            panel1.MouseWheel += panel1_MouseWheel;
            panel2.MouseWheel += panel2_MouseWheel;
            cbStrategy.EditValueChanged += cbStrategy_EditValueChanged;

        }
        /// <summary>
        /// Selection index 1 is "Combined": on the first switch the window opens modally through
        /// ShowDialog, which blocks here until it closes, and later switches only make it visible.
        /// Any other selection hides it.
        /// </summary>
        private void cbStrategy_EditValueChanged(object sender, EventArgs e)
        {
            var val = (sender as ComboBoxEdit).SelectedIndex;
            if (val == 1)
            {
                if (CombineForm != null)
                {
                    if (!CombineForm.isShow)
                    {
                        CombineForm.isShow = true;
                        CombineForm.ShowDialog();
                    }
                    else
                    {
                        CombineForm.Visible = true;
                    }
                }
            }
            else
            {
                if (CombineForm != null)
                {
                    CombineForm.Visible = false;
                }
            }
        }
        /// <summary>
        /// Each repaint of the call grid queues a background item that reapplies the stored call
        /// offsets when either is nonzero; setPanel2Len marshals itself back to the UI thread.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Ats.Foundation.Utils.ThreadPoolHelper.QueueUserWorkItem((o) =>
            {
                infoCall.SuspendLayout();
                if (CallHorizontalScrollInt != 0 || CallVerticalScrollInt != 0)
                    setPanel2Len();
                infoCall.ResumeLayout();
            });

        }

        /// <summary>
        /// Put-side twin of panel2_Paint: reapplies PutHorizontalScrollInt and PutVerticalScrollInt
        /// after a repaint, for example after addUI has replaced the grid and reset its scroll.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Ats.Foundation.Utils.ThreadPoolHelper.QueueUserWorkItem((o) =>
            {
                infoPut.SuspendLayout();
                if (PutHorizontalScrollInt != 0 || PutVerticalScrollInt != 0)
                    setPanel1Len();
                infoPut.ResumeLayout();
            });

        }

        /// <summary>
        /// Refreshes the shared style and repaints the four header strips with its top colour; the
        /// grids pick up colours through setUIStatus instead.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            CStyle.ChangedStyle(Frame.Utils.ThemeAndMainColor.Theme);
            tableLayoutPanel2.BackColor = CStyle.topBackColor;
            tableLayoutPanel3.BackColor = CStyle.topBackColor;
            tableLayoutPanel4.BackColor = CStyle.topBackColor;
            tableLayoutPanel5.BackColor = CStyle.topBackColor;

        }

        /// <summary>
        /// Tenors quoted per pair, in display order; a "SPOT" entry reuses the spot value date
        /// instead of asking for a new one.
        /// </summary>
        public List<string> TenorList { get; set; }

        /// <summary>
        /// Runs once per control: resets the lookup tables, clears the side labels, and then
        /// queries pairs and prices off the UI thread so the form stays responsive.
        /// </summary>
        private void OptionRateUI_Load(object sender, EventArgs e)
        {
            dicDalretorPair = new Dictionary<string, FxoPair>();
            dicPair = new Dictionary<string, Ats.Model.Pair>();
            dicVolsurface = new Dictionary<string, DxVolsurface>();
            llPut.Text = "";
            llCall.Text = "";

            // With no injected list, the board shows 1W, 1M and SPOT in that order.
            if (TenorList == null)
            {
                TenorList = new List<string>();
                TenorList.Add("1W");
                TenorList.Add("1M");
                TenorList.Add("SPOT");

            }
            // The two entries make name.Count 2, which fixes two caption rows per strike in the
            // height formula in addUI.
            name.Add("Delta:", "22");
            name.Add("Mid Volatility:", "10%");
            setlableText("");
            infoPut.ClickPric += infoPut_ClickPric;
            infoCall.ClickPric += infoCall_ClickPric;

            // Pairs and surfaces are read first because setCombox and SetHistoryData need the pair
            // list, and toList later reads these dictionaries.
            Ats.Foundation.Utils.ThreadPoolHelper.QueueUserWorkItem((o) =>
            {

                List<FxoPair> pairList = IFXOptionRateBLLService.selectDalretorFxoPair();
                var volsurfaceList = IFXOptionRateBLLService.selectVolsurface();
                foreach (var dalretor in pairList)
                {

                    // Only the first record per pair name is kept; later duplicates are skipped.
                    if (!dicDalretorPair.ContainsKey(dalretor.Pair))
                    {
                        dicDalretorPair.Add(dalretor.Pair, dalretor);
                    }

                    var vollist = volsurfaceList.Where(a =>
                    {
                        if (dalretor.Volatilitycurve == a.VolsurfaceShortname)
                        {

                            return true;
                        }
                        return false;
                    }).ToList();

                    // Several surfaces may match a curve name, but only the first one stored per
                    // pair is ever used.
                    foreach (DxVolsurface yu in vollist)
                    {
                        if (!dicVolsurface.ContainsKey(dalretor.Pair))
                        {
                            dicVolsurface.Add(dalretor.Pair, yu);
                        }
                    }


                }


                // Price-side pair records are kept only for option pairs; these supply Dps in
                // toList.
                var pricPair = IFXOptionRateBLLService.SelectAll();

                foreach (var item in pricPair)
                {
                    if ((dicDalretorPair.ContainsKey(item.Shortname) && (!dicPair.ContainsKey(item.Shortname))))
                    {
                        dicPair.Add(item.Shortname, item);

                    }
                }
                // Filling the combo and then restoring history sets cbPair's value, and that
                // change starts the first load through cbPair_EditValueChanged.
                setCombox(pairList);
                SetHistoryData();

                // When history left the box empty, the first pair is selected here, which raises a
                // second edit change and so a load.
                Invoke(new Action(() =>
                {
                    if (string.IsNullOrEmpty(cbPair.Text))
                    {
                        cbPair.SelectedIndex = 0;

                    }

                    CurrencyPair = cbPair.Text;
                }));

                // Static rate-panel data is prepared after the combo is ready; it runs on the
                // worker thread.
                RatePanelStaticData.init();
            });

        }

        /// <summary>
        /// Hides the scrollbars of the header and mid-column panels while keeping AutoScroll on;
        /// those panels are never scrolled by the user and only follow the grids through shifted
        /// child positions.
        /// </summary>
        private void DefaultPanel()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Simple(DefaultPanel));
                return;
            }

            panel3.HorizontalScroll.Visible = false;
            panel3.VerticalScroll.Visible = false;
            panel3.AutoScroll = true;
            panel3.AutoSize = true;

            panel5.VerticalScroll.Visible = false;
            panel5.HorizontalScroll.Visible = false;
            panel5.AutoScroll = true;
            panel5.AutoSize = true;

            panel4.HorizontalScroll.Visible = false;
            panel4.VerticalScroll.Visible = false;
            panel4.AutoScroll = true;
            panel4.AutoSize = true;

            panel6.VerticalScroll.Visible = false;
            panel6.HorizontalScroll.Visible = false;
            panel6.AutoScroll = true;
            panel6.AutoSize = true;
        }
        /// <summary>
        /// Handler signature for a price click carrying the clicked OptionPric.
        /// </summary>
        public delegate void ClickOption(OptionPric pric);
        public event ClickOption ClickPric;

        /// <summary>
        /// Copies the children first because clearing the live collection while enumerating it
        /// would fail. Each removed control is then disposed, since removing a control from its
        /// parent does not dispose it.
        /// </summary>
        private static void ClearAndDispose(Control.ControlCollection controls)
        {
            var old = controls.Cast<Control>().ToList();
            controls.Clear();
            foreach (var c in old)
            {
                c.Dispose();
            }
        }

        /// <summary>
        /// A click on the call grid marks the price "C" before building the order; a null click is
        /// ignored.
        /// </summary>
        private void infoCall_ClickPric(OptionPric pric)
        {
            if (pric != null)
            {
                pric.CallPut = "C";
                Popup(pric);
            }
        }

        /// <summary>
        /// Put counterpart of infoCall_ClickPric, marking the price "P".
        /// </summary>
        private void infoPut_ClickPric(OptionPric pric)
        {
            if (pric != null)
            {
                pric.CallPut = "P";
                Popup(pric);
            }

        }

        private void infoCall_PaintChangedSize()
        {
        }
        private void infoPut_PaintChangedSize()
        {
        }
        /// <summary>
        /// Applies the stored put-side offsets to panel1. Each scroll Value must lie between
        /// Minimum and Maximum, or WinForms throws ArgumentOutOfRangeException; a resize or a
        /// refresh rebuilds the grid and can shrink the range below an offset, which is then
        /// not applied.
        /// </summary>
        private void setPanel1Len()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Simple(setPanel1Len));
                return;
            }
            if (panel1.HorizontalScroll.Maximum >= PutHorizontalScrollInt)
                panel1.HorizontalScroll.Value = PutHorizontalScrollInt;
            if (panel1.VerticalScroll.Maximum >= PutVerticalScrollInt)
                panel1.VerticalScroll.Value = PutVerticalScrollInt;
            // panel5 is never scrolled itself: the mid column follows the grid by placing MidPut
            // at the negative offset, so row N of the column meets row N of the grid.
            if (panel5.VerticalScroll.Maximum >= PutVerticalScrollInt)
            {

                panel5.AutoSize = true;
                MidPut.Top = -PutVerticalScrollInt;

            }
        }
        /// <summary>
        /// 报价界面的水平位置
        /// </summary>
        private int PutHorizontalScrollInt = 0;
        /// <summary>
        /// 报价界面的水平位置
        /// </summary>
        private int CallHorizontalScrollInt = 0;
        /// <summary>
        /// 报价界面的垂直位置
        /// </summary>
        private int PutVerticalScrollInt = 0;
        /// <summary>
        /// 报价界面的垂直位置
        /// </summary>
        private int CallVerticalScrollInt = 0;
        /// <summary>
        /// Call-side twin of setPanel1Len, applying the call offsets to panel2 and moving MidCall
        /// in panel6 to match.
        /// </summary>
        private void setPanel2Len()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Simple(setPanel2Len));
                return;
            }

            if (panel2.HorizontalScroll.Maximum >= CallHorizontalScrollInt)
                panel2.HorizontalScroll.Value = CallHorizontalScrollInt;
            if (panel2.VerticalScroll.Maximum >= CallVerticalScrollInt)
                panel2.VerticalScroll.Value = CallVerticalScrollInt;
            if (panel6.VerticalScroll.Maximum >= CallVerticalScrollInt)
            {

                panel6.AutoSize = true;
                MidCall.Top = -CallVerticalScrollInt;

            }
        }


        /// <summary>
        /// Shared out-target for every date parse in this class, on the UI thread and on pool
        /// threads alike; each caller reads it straight after its own parse.
        /// </summary>
        private DateTime tmpDateTime = DateTime.Today;
        /// <summary>
        /// Turns a clicked price into a single-leg FXOptionOrder and passes it to the taker form.
        /// Direction "B" maps to side 1 and anything else to side 2; the underlying is the part of
        /// the pair before '/'.
        /// </summary>
        private void Popup(OptionPric pric)
        {
            var taker = SpringHelper.GetObject<System.Windows.Forms.Control>("TakerForm") as TakerForm;
            FXOptionOrder order = new FXOptionOrder();
            order.TakerAccount = "人民币帐号";
            order.Symbol = pric.CurrencyPair;
            order.MDGroup = "FX";
            order.IsPips = PipsStatus;
            order.NoSides = new List<NoSideOption>();
            NoSideOption noSide = new NoSideOption();
            order.NoSides.Add(noSide);
            noSide.Side = pric.Direction == "B" ? 1 : 2;
            noSide.PutOrCall = pric.CallPut;
            noSide.UnderlyingCurrency = order.Symbol.Split('/')[0];
            noSide.Dps = 4;
            noSide.AmountDps = 2;
            noSide.LastSpotRate = pric.Spot;
            // The amount goes through its string form to become the decimal order quantity.
            noSide.OrderQty = decimal.Parse(pric.Amount.ToString());

            // Separators are stripped first, so "yyyy/MM/dd" becomes yyyyMMdd; only a result that
            // is not eight characters falls back to a full parse, and if that parse fails the
            // stripped text stays.
            noSide.DeliveryDate = pric.Date.Replace("/", "").Replace("-", "");
            if (noSide.DeliveryDate.Length != 8 && DateTimeParseHelper.TryParseExact(pric.Date, out tmpDateTime))
            {
                noSide.DeliveryDate = tmpDateTime.ToString("yyyyMMdd");
            }
            noSide.MaturityMonthYear = noSide.DeliveryDate;
            noSide.StrikePrice = pric.Strike;
            // A buy carries the negated premium and a sell the premium itself, both as
            // four-decimal text; for P 0.0123 a buy gives "-0.0123".
            if (pric.Direction == "B")
            {
                order.Price = (-pric.P).ToString("N4");
            }
            else
            {
                order.Price = pric.P.ToString("N4");
            }
            noSide.Volatility = decimal.Parse(pric.V.ToString());
            // The premium is read back from the formatted price, so the sign follows the
            // direction. With "-0.0123" and a quantity of 1000000 the StrikeValue is -12300.
            noSide.StrikeValue = decimal.Parse(order.Price) * noSide.OrderQty;

            // The spread is attached only in pips mode, taking the bid modifier for a buy and the
            // ask modifier for a sell; amount mode leaves it unset.
            if (PipsStatus)
            {
                if (pric.Direction == "B")
                {
                    noSide.PremiumSpread = pric.bidModifier.ToString();
                }
                else
                {
                    noSide.PremiumSpread = pric.askModifier.ToString();
                }
            }
            else
            {
            }

            taker.AddTakerPanel(order);
        }

        /// <summary>
        /// Rebuilds all six board controls from dicPut and dicCall and swaps them into their
        /// panels; it runs on every resize and after every load. The new controls start at scroll
        /// zero, and the paint handlers later restore the stored offsets.
        /// </summary>
        private void addUI()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Simple(addUI));
                return;
            }
            try
            {

                topPut = new RateInfoTopControl();
                topCall = new RateInfoTopControl();

                infoPut = SpringHelper.GetObject<RateInfoControl>("RateInfoControl");
                infoPut.baH = baH;
                infoPut.infoH = infoH;
                // This parse goes into a local that shadows the field; the grids end up with
                // this.Amount, assigned further down.
                double Amount = 0;
                double.TryParse(teAmount.Text, out Amount);
                infoPut.Amount = Amount;

                infoCall = SpringHelper.GetObject<RateInfoControl>("RateInfoControl");
                infoCall.baH = baH;
                infoCall.infoH = infoH;
                infoCall.Amount = Amount;


                MidPut = new MidSpotControl();
                MidPut.baH = baH;
                MidPut.infoH = infoH;

                MidCall = new MidSpotControl();
                MidCall.baH = baH;
                MidCall.infoH = infoH;


                // Handlers are attached to the new instances only, because the previous controls
                // are disposed by ClearAndDispose below.
                infoPut.ClickPric += infoPut_ClickPric;
                infoCall.ClickPric += infoCall_ClickPric;

                infoPut.MouseEnter += infoPut_MouseEnter;
                infoCall.MouseEnter += infoCall_MouseEnter;
                MidPut.MouseEnter += MidPut_MouseEnter;
                MidCall.MouseEnter += MidCall_MouseEnter;

                infoPut.MouseLeave += infoPut_MouseLeave;
                infoCall.MouseLeave += infoCall_MouseLeave;
                MidPut.MouseLeave += MidPut_MouseLeave;
                MidCall.MouseLeave += MidCall_MouseLeave;

                MidCall.MouseDown += MidCall_MouseDown;
                MidPut.MouseDown += MidPut_MouseDown;

                // Each tenor column gets half the control width divided among the tenors, but at
                // least 160 px. At width 803 with 3 tenors: w 401, lenW 133, ct 160, wid 480.
                int wid = 500;
                int w = base.Width / 2;
                int len = TenorList.Count;
                // An empty tenor list returns before any panel is cleared, so the old grids stay
                // on screen.
                if (len == 0) return;
                int lenW = w / len;
                int ct = lenW > 160 ? lenW : 160;
                wid = ct * len;
                ClearAndDispose(panel3.Controls);
                topPut.dic = dicPut;
                topPut.Width = wid;
                topPut.Height = 120;
                panel3.Controls.Add(topPut);

                ClearAndDispose(panel4.Controls);
                topCall.Width = wid;
                topCall.Height = 120;
                topCall.dic = dicCall;
                panel4.Controls.Add(topCall);
                int count = 0;
                // Only the first put entry is read, since every tenor carries the same number of
                // strikes from toList.
                foreach (var key in dicPut.Keys)
                {
                    count = dicPut[key].OptionInfo.Count;
                    break;
                }
                // Height equals strikes × (caption rows × infoH + baH) + 45. With 17 strikes, 2
                // captions, infoH 26 and baH 35 that is 17 × 87 + 45 = 1524 px, shared by the
                // grids and the mid columns so their rows line up.
                int Picy = (name.Count * infoH + baH) * count + 45;


                ClearAndDispose(panel5.Controls);
                MidPut.dic = dicPut;
                MidPut.Height = Picy;
                // 83 matches the fixed width of the mid-spot columns in the outer table.
                MidPut.Width = 83;
                panel5.Controls.Add(MidPut);

                ClearAndDispose(panel6.Controls);
                MidCall.dic = dicCall;
                MidCall.Height = Picy;
                MidCall.Width = 83;
                panel6.Controls.Add(MidCall);

                ClearAndDispose(panel1.Controls);
                infoPut.dic = dicPut;
                infoPut.Pips = PipsStatus;
                infoPut.CurrencyPair = CurrencyPair;
                infoPut.Amount = this.Amount;
                // Grid widths copy the header widths so horizontal offsets mean the same thing in
                // both.
                infoPut.Width = topPut.Width;
                infoPut.Height = Picy;
                panel1.Controls.Add(infoPut);

                ClearAndDispose(panel2.Controls);
                infoCall.dic = dicCall;
                infoCall.Amount = this.Amount;
                infoCall.Pips = PipsStatus;
                infoCall.CurrencyPair = CurrencyPair;
                infoCall.Width = topCall.Width;
                infoCall.Height = Picy;
                panel2.Controls.Add(infoCall);




                DefaultPanel();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// Pressing on the put mid column focuses panel1 so that the wheel scrolls the put grid.
        /// </summary>
        private void MidPut_MouseDown(object sender, MouseEventArgs e)
        {
            if (!panel1.Focused)
                panel1.Focus();

        }

        private void MidCall_MouseDown(object sender, MouseEventArgs e)
        {
            if (!panel2.Focused)
                panel2.Focus();
        }

        /// <summary>
        /// Focus leaves panel2 for the call label only when the pointer is over neither the call
        /// grid nor its mid column, which stops wheel scrolling once the pointer is gone.
        /// </summary>
        private void MidCall_MouseLeave(object sender, EventArgs e)
        {
            MidCall_MouseEnterB = false;
            if (!infoCall_MouseEnterB)
            { if (panel2.Focused) { llCall.Focus(); } }
        }

        /// <summary>
        /// Put counterpart: panel1 gives focus to llPut when neither put control holds the pointer.
        /// </summary>
        private void MidPut_MouseLeave(object sender, EventArgs e)
        {
            MidPut_MouseEnterB = false;
            if (!infoPut_MouseEnterB)
            { if (panel1.Focused) { llPut.Focus(); } }
        }

        /// <summary>
        /// Same rule as MidCall_MouseLeave, seen from the call grid.
        /// </summary>
        private void infoCall_MouseLeave(object sender, EventArgs e)
        {
            infoCall_MouseEnterB = false;
            if (!MidCall_MouseEnterB)
            { if (panel2.Focused) { llCall.Focus(); } }
        }

        /// <summary>
        /// Same rule as MidPut_MouseLeave, seen from the put grid.
        /// </summary>
        private void infoPut_MouseLeave(object sender, EventArgs e)
        {
            infoPut_MouseEnterB = false;
            if (!MidPut_MouseEnterB)
            { if (panel1.Focused) { llPut.Focus(); } }
        }
        /// <summary>
        /// Entering gives panel2 focus so wheel messages reach it; the flag is set only when focus
        /// actually moved here.
        /// </summary>
        private void MidCall_MouseEnter(object sender, EventArgs e)
        {
            if (!panel2.Focused)
            {
                panel2.Focus();
                MidCall_MouseEnterB = true;
            }
        }

        /// <summary>
        /// Put-side twin of MidCall_MouseEnter, focusing panel1.
        /// </summary>
        private void MidPut_MouseEnter(object sender, EventArgs e)
        {
            if (!panel1.Focused)
            {
                panel1.Focus();
                MidPut_MouseEnterB = true;
            }
        }

        /// <summary>
        /// Entering the call grid focuses panel2 and records that the grid holds the pointer.
        /// </summary>
        private void infoCall_MouseEnter(object sender, EventArgs e)
        {
            if (!panel2.Focused)
            {
                panel2.Focus();
                infoCall_MouseEnterB = true;
            }
        }

        /// <summary>
        /// Entering the put grid focuses panel1 and records that the grid holds the pointer.
        /// </summary>
        private void infoPut_MouseEnter(object sender, EventArgs e)
        {
            if (!panel1.Focused)
            {
                panel1.Focus();
                infoPut_MouseEnterB = true;
            }
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {

        }

        private delegate void setList(List<FxoPair> pair);
        /// <summary>
        /// Replaces the combo items with each listed pair name in list order, duplicates included;
        /// runs on the UI thread through the setList delegate.
        /// </summary>
        private void setCombox(List<FxoPair> pair)
        {
            if (this.InvokeRequired)
            {
                Invoke(new setList(setCombox), pair);
                return;
            }
            cbPair.Properties.Items.Clear();
            foreach (FxoPair p in pair)
            {
                cbPair.Properties.Items.Add(p.Pair);
            }


        }
        /// <summary>
        /// Server-adjusted time, read afresh on each use.
        /// </summary>
        private static DateTime DBTime => new DateTime(DateTime.Now.Ticks + LocalParams.ADD_ServerTimeTicks);
        /// <summary>
        /// The date travels as an eight-digit yyyyMMdd integer from server-adjusted time, and the
        /// service advances it by the tenor for the given currency text, with dots turned into
        /// slashes. The result comes back as "yyyy/MM/dd". option and Timer_Option pass only the
        /// pair's first currency here.
        /// </summary>
        private string calValueDate(string tenor, string ccy)
        {
            string curvalue = "";
            DateTime d = DBTime;
            int n = 0;
            int.TryParse(d.ToString("yyyyMMdd"), out n);
            d = IFXOptionRateBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), n, tenor);
            curvalue = d.ToString("yyyy/MM/dd");
            return curvalue;
        }
        private void cbPair_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the pair box is toggled: it is disabled when a pair change starts and re-enabled in
        /// option's finally, so the user cannot queue a second pair mid-load.
        /// </summary>
        private void setEnabled(bool status)
        {
            if (this.InvokeRequired)
            {
                Invoke(new SimpleBool(setEnabled), status);
                return;

            }
            cbPair.Enabled = status;

        }

        private void cbPair_MouseLeave(object sender, EventArgs e)
        {
        }
        private void cbPair_Popup(object sender, EventArgs e)
        {
            popupStatus = true;
        }

        /// <summary>
        /// Each mouse move over the pair box turns wheel selection on for it.
        /// </summary>
        private void cbPair_MouseMove(object sender, MouseEventArgs e)
        {
            mouseLeave = true;
            setMoseWhelStatus(true);
        }

        private void cbPair_MouseEnter(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Marshals to the UI thread through SimpleBool before setting the pair box's
        /// AllowMouseWheel.
        /// </summary>
        private void setMoseWhelStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                Invoke(new SimpleBool(setMoseWhelStatus), status);
                return;

            }
            cbPair.Properties.AllowMouseWheel = status;

        }
        private void Comb()
        {

        }
        /// <summary>
        /// Full load for one pair: resets scroll positions and rebuilds both grids, then jumps to
        /// the ATM position. It runs under optionLock on a pool thread, and the loading overlay
        /// covers the board until finally.
        /// </summary>
        private void option(string CurrencyPair)
        {

            try
            {
                setUIStatus(false);
                // The offsets go back to zero so the paint handlers do not replay the previous
                // pair's position on the new grid.
                PutHorizontalScrollInt = 0;
                CallHorizontalScrollInt = 0;
                PutVerticalScrollInt = 0;
                CallVerticalScrollInt = 0;


                Clear();
                int len = TenorList.Count;
                string pairPrefix = CurrencyPair.Split('/')[0];
                Currency = pairPrefix;
                string labelCallText = "";
                string labelPutText = "";
                // The box checked here only chooses the label wording: llPut ends up with "<ccy>
                // Put Options(...)" and llCall with "<ccy> Call Options(...)".
                if (ckAmount.Checked)
                {
                    labelCallText = string.Format("{0} Put Options({1} Amount) ", pairPrefix, pairPrefix);
                    labelPutText = string.Format("{0} Call Options({1} Amount) ", pairPrefix, pairPrefix);
                }
                else
                {
                    labelCallText = string.Format("{0} Put Options({1} Pips) ", pairPrefix, pairPrefix); labelPutText = string.Format("{0} Call Options({1} Pips) ", pairPrefix, pairPrefix);
                }
                setCallLabelText(labelPutText);
                setPutLabelText(labelCallText);




                string currValueDate0 = calValueDate("SPOT", pairPrefix);
                var midPric = getMidPric(currValueDate0, CurrencyPair);
                // A zero mid spot means no usable price: the label is cleared, a warning shown and
                // the load stops. finally still re-enables the box and hides the overlay, while
                // loadStatus stays false.
                if (midPric.MidSpot == 0)
                {

                    setlableText("");
                    MsgBox.WarnMsgBox("Warn", "", "即期价格获取失败");
                    return;
                }
                setlableText(midPric.MidSpot.ToString());

                int FwdswaptospotadjPctg = IFXOptionRateBLLService.GetFwdswaptospotadjPctg(CurrencyPair);

                for (int i = 0; i < len; i++)
                {
                    string tenor = TenorList[i];
                    string curvalue = "";
                    // SPOT reuses the date already computed for the spot price, so it is not
                    // advanced again.
                    if (tenor == "SPOT")
                    {
                        curvalue = currValueDate0;
                    }
                    else
                    {

                        curvalue = calValueDate(tenor, pairPrefix);
                    }

                    Call(curvalue, midPric, CurrencyPair, tenor, FwdswaptospotadjPctg);
                    Put(curvalue, midPric, CurrencyPair, tenor, FwdswaptospotadjPctg);
                }

                // Set before the grids exist, so amount edits and timer ticks are accepted from
                // this point on.
                loadStatus = true;
                // dicCall is rebuilt with its keys in reverse of their enumeration order, so the
                // call side lists tenors opposite to the put side; with the default list that is
                // SPOT, 1M, 1W.
                Dictionary<string, OptionRate> newdic = new Dictionary<string, OptionRate>();
                string[] keys = new string[dicCall.Count];
                dicCall.Keys.CopyTo(keys, 0);
                for (int i = keys.Length - 1; i >= 0; i--)
                {
                    newdic.Add(keys[i], dicCall[keys[i]]);
                }
                dicCall = newdic;
                addUI();
                // After the grids are built, both sides jump to a third of the put grid's vertical
                // range.
                ResetATM();
            }
            catch (Exception ex)
            {
                MsgBox.ErrorMsgBox("error", "", "期权报价获取失败");
                LogHelper.Error(ex);
            }
            finally
            {
                setEnabled(true);
                setUIStatus(true);
            }

        }
        /// <summary>
        /// Builds the call entry for one tenor from the shared spot Pricing. toList runs before the
        /// key is made and can rewrite Date to yyyyMMdd, so the key carries the normalised date; an
        /// existing key keeps its first entry.
        /// </summary>
        private void Call(string date, Pricing pric, string CurrencyPair, string tenor, int FwdswaptospotadjPctg)
        {

            OptionRate or = new OptionRate();
            or.Type = "Call";
            or.CurrencyPair = CurrencyPair;
            or.Currency = CurrencyPair.Split('/')[0];
            or.Tenor = tenor;
            or.Spot = pric.MidSpot;
            or.Date = date;
            or.FwdswaptospotadjPctg = FwdswaptospotadjPctg;
            or.OptionInfo = toList(or, pric);
            string keys = getKey(or);

            if (!dicCall.ContainsKey(keys))
            {
                dicCall.Add(keys, or);
            }


        }
        /// <summary>
        /// Put twin of Call, filling dicPut under the same key rule.
        /// </summary>
        private void Put(string date, Pricing pric, string CurrencyPair, string tenor, int FwdswaptospotadjPctg)
        {

            OptionRate or = new OptionRate();
            or.CurrencyPair = CurrencyPair;
            or.Currency = CurrencyPair.Split('/')[0];
            or.Tenor = tenor;
            or.Type = "Put";
            or.Spot = pric.MidSpot;
            or.Date = date;
            or.FwdswaptospotadjPctg = FwdswaptospotadjPctg;
            or.OptionInfo = toList(or, pric);

            string keys = getKey(or);
            if (!dicPut.ContainsKey(keys))
            {
                dicPut.Add(keys, or);
            }
        }
        /// <summary>
        /// The key is pair_tenor_date, so a tenor listed twice with the same date keeps only its
        /// first entry.
        /// </summary>
        private string getKey(OptionRate or)
        {
            string key = string.Format("{0}_{1}_{2}", or.CurrencyPair, or.Tenor, or.Date);
            return key;
        }

        /// <summary>
        /// Produces the strike ladder for one tenor and prices every rung through getDelta. The
        /// precision comes from the pair's Dps, or else from the digits after the point in the mid
        /// spot's text. Its side effects are writing or.Dps, possibly normalising or.Date, and
        /// storing rd and rf on the Pricing.
        /// </summary>
        public List<OptionInfo> toList(OptionRate or, Pricing pric)
        {
            List<OptionInfo> list = new List<OptionInfo>();

            int Dps = 0;
            if (dicPair.ContainsKey(or.CurrencyPair))
            {
                if (dicPair[or.CurrencyPair].Dps != null)
                {
                    Dps = (int)dicPair[or.CurrencyPair].Dps;
                }
                else
                {
                    if (pric.MidSpot.ToString().Contains("."))
                    {
                        Dps = pric.MidSpot.ToString().Split('.')[1].Length;
                    }
                }
            }
            else
            {
                if (pric.MidSpot.ToString().Contains("."))
                {
                    Dps = pric.MidSpot.ToString().Split('.')[1].Length;
                }
            }
            or.Dps = Dps;
            // Default step between rungs, kept when Dps is 0 or the pricing's strikeP10C is NaN.
            decimal strikeP10C = 0.0005M;
            double Multiple2 = 10;
            decimal Strike = pric.MidSpot;
            if (Dps > 0)
            {


                Multiple2 = Math.Pow(10, Dps);
                if (!double.IsNaN(pric.strikeP10C))
                {
                    // The gap between spot and the pricing's strikeP10C is split into contextCount
                    // steps at Dps precision. Spot 7.1234, strikeP10C 7.0434, Dps 4: 0.08 × 10000
                    // / 8 = 100, so the step is 0.0100.
                    double x = Math.Round((((double)pric.MidSpot - pric.strikeP10C) * Multiple2 / contextCount), 0, MidpointRounding.AwayFromZero);
                    strikeP10C = (decimal)x / (decimal)Multiple2;
                }
                else
                {
                    LogHelper.Info("strikeP10C is NaN");
                }

                // The ATM strike is first rounded half-to-even at one digit fewer than Dps and
                // then at Dps. For 7.1234 and Dps 4: 7123.4 becomes 7123, giving 7.123.
                decimal level2 = (decimal)Math.Pow(10, Dps - 1);
                Strike = Math.Round(pric.MidSpot * level2, 0, MidpointRounding.ToEven) / level2;
                Strike = Math.Round(Strike * (decimal)Multiple2, 0) / (decimal)Multiple2;
            }

            string s = DateTime.Now.ToString("yyyyMMdd");
            // Floating rates from the surface's two deposit curves between today and expiry are
            // written onto the Pricing shared by every tenor, so each tenor overwrites the
            // previous tenor's values.
            if (dicVolsurface.ContainsKey(or.CurrencyPair))
            {
                string c1 = dicVolsurface[or.CurrencyPair].Ccy1depocurve;
                string c2 = dicVolsurface[or.CurrencyPair].Ccy2depocurve;
                int valuedateValue = 0;
                int.TryParse(s, out valuedateValue);
                // The "yyyy/MM/dd" value date has ten characters, so it is parsed and stored as
                // yyyyMMdd; that normalised date is what Call and Put key on.
                if (or.Date.Length != 8 && DateTimeParseHelper.TryParseExact(or.Date, out tmpDateTime))
                {
                    or.Date = tmpDateTime.ToString("yyyyMMdd");
                }
                int expirydateValue = 0;
                int.TryParse(or.Date, out expirydateValue);
                pric.rd = IFXOptionRateBLLService.GetFloatingRate(c1, valuedateValue, expirydateValue);
                pric.rf = IFXOptionRateBLLService.GetFloatingRate(c2, valuedateValue, expirydateValue);
            }


            // The lower rungs walk down from the ATM strike one step at a time, numbered
            // contextCount down to 1. With ATM 7.123 and step 0.01 they run 7.113, 7.103 … 7.043.
            decimal Strike2 = Strike;
            for (int i = 0; i < contextCount; i++)
            {
                OptionInfo info = new OptionInfo();
                info.Strike = decimal.Round((Strike2 - strikeP10C), Dps);
                info.SeqNo = contextCount - i;
                Strike2 = info.Strike;
                getDelta(or, info, pric);
                list.Add(info);

            }

            // The ATM rung takes number contextCount+1 and is flagged MidSpotBool; the upper rungs
            // continue contextCount+2 through 2×contextCount+1, stepping up from 7.133 in the same
            // example.
            decimal Strike3 = Strike;
            OptionInfo info1 = new OptionInfo();
            info1.Strike = Strike;
            info1.SeqNo = contextCount + 1;
            getDelta(or, info1, pric);
            info1.MidSpotBool = true;
            list.Add(info1);
            int lenb = info1.SeqNo + contextCount + 1;
            for (int i = info1.SeqNo + 1; i < lenb; i++)
            {
                OptionInfo info = new OptionInfo();
                info.Strike = decimal.Round((Strike3 + strikeP10C), Dps);
                info.SeqNo = i;
                Strike3 = info.Strike;
                getDelta(or, info, pric);
                list.Add(info);
            }

            // The order of the returned rows comes from OptionInfo's own comparison.
            list.Sort();
            return list;
        }
        /// <summary>
        /// Prices one strike with three CalAll calls: Mid gives delta, Bid gives BP and Offer gives
        /// AP. Each result treats NaN as 0 and is rounded to four places away from zero. The expiry
        /// is normalised to yyyyMMdd in the same way as in Popup.
        /// </summary>
        private void getDelta(OptionRate or, OptionInfo oi, Pricing pric)
        {
            FxArguments fa = new FxArguments();
            fa.OptionType = OptionType.Printing;
            fa.Type = or.Type;
            fa.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            fa.ExpiryDate = or.Date.Replace("/", "").Replace("-", "");
            if (fa.ExpiryDate.Length != 8 && DateTimeParseHelper.TryParseExact(or.Date, out tmpDateTime))
            {
                fa.ExpiryDate = tmpDateTime.ToString("yyyyMMdd");
            }

            fa.K = (double)oi.Strike;
            fa.Pair = or.CurrencyPair;
            double delta = 0;

            try
            {
                var _FxPrinting = SpringHelper.GetObject<Brivalin.DX.Common.Option.IFxOptionPricing>("FxOptionPricing");
                FxGreeks fg = new FxGreeks();
                // rd, rf and S are sent as NaN, and V is set to NaN before the bid and offer
                // calls, so every call goes out with the same unset market inputs.
                fa.rd = double.NaN;
                fa.rf = double.NaN;
                fa.S = double.NaN;
                fa.DealDirection = DealDirection.Mid;
                fg = _FxPrinting.CalAll(fa);
                delta = fg.Delta;
                if (double.IsNaN(delta))
                    delta = 0;
                delta = Math.Round(delta, 4, MidpointRounding.AwayFromZero);

                fa.S = double.NaN;
                fa.V = double.NaN;
                fa.DealDirection = DealDirection.Bid;

                fg = _FxPrinting.CalAll(fa);
                double BP = fg.P;
                if (double.IsNaN(BP))
                    BP = 0;
                BP = Math.Round(BP, 4, MidpointRounding.AwayFromZero);
                oi.BP = BP;
                fa.V = double.NaN;
                fa.S = double.NaN;
                fa.DealDirection = DealDirection.Offer;
                fg = _FxPrinting.CalAll(fa);
                double AP = fg.P;
                if (double.IsNaN(AP))
                    AP = 0;
                AP = Math.Round(AP, 4, MidpointRounding.AwayFromZero);
                oi.AP = AP;
            }
            catch (Exception ex)
            {
                LogHelper.Error("getDelta" + ex);
            }

            // The volatility shown is whatever fa.V holds after the calls. The two keys match the
            // captions in name, one rate row per caption.
            double v = Math.Round(fa.V, 4, MidpointRounding.AwayFromZero);
            Dictionary<string, double> keyValuePairs = new Dictionary<string, double>();
            keyValuePairs.Add("Delta:", delta);
            keyValuePairs.Add("Mid Volatility:", v);
            oi.RateInfo = keyValuePairs;
        }
        /// <summary>
        /// Returns the service's rate for a currency and tenor as a double.
        /// </summary>
        private double getRdRf(string Currency, string Tenor)
        {
            double result = 0;
            result = (double)IFXOptionRateBLLService.GetRate(Currency, Tenor);
            return result;
        }
        /// <summary>
        /// The tenor is mapped to a code, with a single space when none is found; a stored delta
        /// parameter's volatility replaces the random 1%–19% starting value.
        /// </summary>
        private double getV(string CurrencyPair, string TenorName)
        {
            Random rd = new Random();
            double v = rd.Next(1, 20);
            v = v / 100;
            string tenorCode = IFXOptionRateBLLService.getTenorCode(TenorName);
            if (string.IsNullOrEmpty(tenorCode))
            {
                tenorCode = " ";
            }
            FxoDeltaParam param = IFXOptionRateBLLService.GetFxoDeltaParam(CurrencyPair, tenorCode);
            if (param != null)
            {
                v = (double)param.Volatility;
            }
            return v;

        }


        /// <summary>
        /// Builds the spot Pricing for a pair. The Ofr_Prc of every entry is summed whatever its
        /// side and halved, and side "B" fills Bid while "S" fills Sell. Entries 7.1230 and 7.1238
        /// give 14.2468 / 2 = 7.1234.
        /// </summary>
        private Pricing getMidPric(string date, string CurrencyPair)
        {
            Pricing pric = new Pricing();
            decimal Mid;
            Mid = default;
            var price = toPric(date, CurrencyPair);
            var ppForm = IFXOptionRateBLLService.GetNewPrice(price);
            if (ppForm != null)
            {
                var Ents = ppForm.NOMDEntries;
                foreach (var entry in Ents)
                {
                    LogHelper.Info(entry.BySlDrc_Cd);
                    Mid = Mid + entry.Ofr_Prc.Value;
                    if (entry.BySlDrc_Cd == "B")
                    {
                        pric.Bid = (double)entry.Ofr_Prc.Value;
                    }
                    else if (entry.BySlDrc_Cd == "S")
                    {
                        pric.Sell = (double)entry.Ofr_Prc.Value;
                    }
                }
                // With no reply, or a zero sum, MidSpot stays 0, which the callers treat as a
                // failed spot.
                if (Mid > 0)
                {
                    Mid = Math.Round(Mid / 2, 4, MidpointRounding.AwayFromZero);
                    pric.MidSpot = Mid;
                }


            }

            // The strike bounds come from the pair's volatility curve at the mid spot, rounded to
            // four places. A failure is swallowed and leaves the Pricing's own defaults, which
            // toList checks for NaN.
            if (dicDalretorPair.ContainsKey(CurrencyPair))
            {
                try
                {
                    double strikeP10P = 0, strikeP10C = 0;
                    IFXOptionRateBLLService.GetMinMaxStrikePrice(dicDalretorPair[CurrencyPair].Volatilitycurve, CurrencyPair, (double)pric.MidSpot, out strikeP10P, out strikeP10C);
                    pric.strikeP10P = Math.Round(strikeP10P, 4, MidpointRounding.AwayFromZero);
                    pric.strikeP10C = Math.Round(strikeP10C, 4, MidpointRounding.AwayFromZero);
                }
                catch (Exception)
                {
                }

            }

            return pric;

        }

        /// <summary>
        /// Builds the price request: the date is normalised to yyyyMMdd as elsewhere, the
        /// instrument and type are fixed codes, and the request carries the user's group, role and
        /// location.
        /// </summary>
        private PriceParas toPric(string date, string CurrencyPair)
        {
            PriceParas pp = new PriceParas();
            pp.Date = date.Replace("/", "").Replace("-", ""); ;
            if (pp.Date.Length != 8 && DateTimeParseHelper.TryParseExact(date, out tmpDateTime))
            {
                pp.Date = tmpDateTime.ToString("yyyyMMdd");
            }

            pp.Instrument = "1";
            pp.Symbol = CurrencyPair;
            pp.IsCache = true;
            pp.Type = "01";
            pp.UserGroup = LocalEnv.UserInfo.GroupName;
            pp.UserLocation = LocalParams.LOCATION_PARAM;
            pp.UserRole = LocalEnv.UserInfo.RoleName;
            return pp;
        }


        /// <summary>
        /// Empties both side tables in place; dicCall may be a reversed copy from an earlier load,
        /// and it is cleared just the same.
        /// </summary>
        private void Clear()
        {
            if (dicCall != null && dicCall.Count > 0)
            {
                dicCall.Clear();
            }

            if (dicPut != null && dicPut.Count > 0)
            {
                dicPut.Clear();
            }
        }



        /// <summary>
        /// Pips and Amount share radio group 0, so only the newly checked box does any work. The
        /// choice is persisted, both labels are rewritten for Currency, and the grids repaint with
        /// the new mode.
        /// </summary>
        private void ckPips_CheckedChanged(object sender, EventArgs e)
        {
            if (ckPips.Checked)
            {
                DataMemoryHelper.SetData("OptionRateUI_OptionFeeType", "P");

                string labelCallText = string.Format("{0} Put Options({1} Pips) ", Currency, Currency);
                string labelPutText = string.Format("{0} Call Options({1} Pips) ", Currency, Currency);
                setPutLabelText(labelCallText);
                setCallLabelText(labelPutText);
                PipsStatus = true;
                infoPut.Pips = PipsStatus;
                infoPut.Invalidate();
                infoCall.Pips = PipsStatus;
                infoCall.Invalidate();


            }
        }

        /// <summary>
        /// Amount mode stores "A" and sets PipsStatus false, which Popup also reads when deciding
        /// whether to send a premium spread.
        /// </summary>
        private void ckAmount_CheckedChanged(object sender, EventArgs e)
        {

            if (ckAmount.Checked)
            {
                DataMemoryHelper.SetData("OptionRateUI_OptionFeeType", "A");
                string labelCallText = string.Format("{0} Put Options({1} Amount) ", Currency, Currency);
                string labelPutText = string.Format("{0} Call Options({1} Amount) ", Currency, Currency);
                setPutLabelText(labelCallText);
                setCallLabelText(labelPutText);
                PipsStatus = false;
                infoPut.Pips = PipsStatus;
                infoPut.Invalidate();
                infoCall.Pips = PipsStatus;
                infoCall.Invalidate();

            }
        }

        /// <summary>
        /// Marshals through SimpleStr to the UI thread before writing the mid spot label; an empty
        /// string blanks it.
        /// </summary>
        private void setlableText(string text)
        {
            if (this.InvokeRequired)
            {
                Invoke(new SimpleStr(setlableText), text);
                return;

            }
            llMidSpot.Text = text;
        }

        /// <summary>
        /// The mask allows digits only. The text is persisted and parsed into Amount, and an empty
        /// box parses to 0. The grids get the new amount only after a load has finished.
        /// </summary>
        private void teAmount_EditValueChanged(object sender, EventArgs e)
        {
            string txt = teAmount.Text.Trim();
            DataMemoryHelper.SetData("OptionRateUI_Amount", txt);
            double.TryParse(txt, out Amount);
            if (loadStatus)
            {
                infoPut.Amount = Amount;
                infoPut.Invalidate();
                infoCall.Amount = Amount;
                infoCall.Invalidate();
            }
        }
        /// <summary>
        /// Used until the amount box is read (SetHistoryData) or edited.
        /// </summary>
        double Amount = 1;
        /// <summary>
        /// Horizontal scrolling of the call grid moves topCall left by the same amount (NewValue
        /// 120 puts it at -120), and vertical scrolling moves MidCall up. The offsets are stored so
        /// that rebuilds and repaints can replay them.
        /// </summary>
        private void panel2_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {

                if (panel4.HorizontalScroll.Maximum >= e.NewValue)
                {
                    panel4.HorizontalScroll.Visible = false;
                    panel4.VerticalScroll.Visible = false;
                    panel4.AutoScroll = true;
                    panel4.AutoSize = true;
                    topCall.Left = -e.NewValue;
                    CallHorizontalScrollInt = e.NewValue;
                }
            }
            else if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (panel6.VerticalScroll.Maximum >= e.NewValue)
                {
                    panel6.VerticalScroll.Visible = false;
                    panel6.HorizontalScroll.Visible = false;
                    panel6.AutoScroll = true;
                    panel6.AutoSize = true;
                    MidCall.Top = -e.NewValue;
                    CallVerticalScrollInt = e.NewValue;

                }
            }
        }

        /// <summary>
        /// Put twin of panel2_Scroll: topPut and MidPut follow panel1, and the offsets go into the
        /// put fields.
        /// </summary>
        private void panel1_Scroll(object sender, ScrollEventArgs e)
        {

            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                if (panel3.HorizontalScroll.Maximum >= e.NewValue)
                {
                    panel3.HorizontalScroll.Visible = false;
                    panel3.VerticalScroll.Visible = false;
                    panel3.AutoScroll = true;
                    panel3.AutoSize = true;
                    topPut.Left = -e.NewValue;
                    PutHorizontalScrollInt = e.NewValue;
                }
            }
            else if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (panel5.VerticalScroll.Maximum >= e.NewValue)
                {
                    panel5.VerticalScroll.Visible = false;
                    panel5.HorizontalScroll.Visible = false;
                    panel5.AutoScroll = true;
                    panel5.AutoSize = true;
                    MidPut.Top = -e.NewValue;
                    PutVerticalScrollInt = e.NewValue;
                }
            }
        }

        /// <summary>
        /// Wheel scrolling is not tracked by panel2_Scroll, so the call grid's current vertical
        /// Value is read here and MidCall is moved to match.
        /// </summary>
        private void panel2_MouseWheel(object sender, MouseEventArgs e)
        {
            CallVerticalScrollInt = panel2.VerticalScroll.Value;
            if (panel6.VerticalScroll.Maximum >= CallVerticalScrollInt)
            {
                panel6.VerticalScroll.Visible = false;
                panel6.HorizontalScroll.Visible = false;
                panel6.AutoScroll = true;
                panel6.AutoSize = true;
                MidCall.Top = -CallVerticalScrollInt;
            }
        }

        /// <summary>
        /// Put twin of panel2_MouseWheel, reading panel1's vertical Value and moving MidPut.
        /// </summary>
        private void panel1_MouseWheel(object sender, MouseEventArgs e)
        {
            PutVerticalScrollInt = panel1.VerticalScroll.Value;

            if (panel5.VerticalScroll.Maximum >= PutVerticalScrollInt)
            {
                panel5.VerticalScroll.Visible = false;
                panel5.HorizontalScroll.Visible = false;
                panel5.AutoScroll = true;
                panel5.AutoSize = true;
                MidPut.Top = -PutVerticalScrollInt;
            }

        }
        /// <summary>
        /// Marshals through SimpleStr before setting the put-side heading.
        /// </summary>
        private void setPutLabelText(string text)
        {
            if (this.InvokeRequired)
            {
                Invoke(new SimpleStr(setPutLabelText), text);
                return;

            }

            llPut.Text = text;

        }
        /// <summary>
        /// Marshals through SimpleStr before setting the call-side heading.
        /// </summary>
        private void setCallLabelText(string text)
        {
            if (this.InvokeRequired)
            {
                Invoke(new SimpleStr(setCallLabelText), text);
                return;

            }
            llCall.Text = text;

        }
        /// <summary>
        /// Every resize rebuilds the grids so that the tenor width follows the new control width.
        /// </summary>
        private void OptionRateUI_Resize(object sender, EventArgs e)
        {
            addUI();
        }
        public void SetHistoryData()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Simple(SetHistoryData));
                return;

            }
            // Setting cbPair.Text changes its edit value, which starts a load through
            // cbPair_EditValueChanged. With no remembered pair, the first listed pair is chosen
            // here, so the first load waits for its pair.
            string pair = DataMemoryHelper.GetData("OptionRateUI_Pair");
            if (string.IsNullOrEmpty(pair) && cbPair.Properties.Items.Count > 0)
            {
                cbPair.SelectedIndex = 0;
            }
            else
            {
                cbPair.Text = pair;
            }
            teAmount.Text = DataMemoryHelper.GetData("OptionRateUI_Amount");
            // the amount shown is the one quoted: a remembered amount equal to the box's own raises no change
            double.TryParse(teAmount.Text, out Amount);
            // Checking a box raises its CheckedChanged, which persists the same value again and
            // rewrites the labels; any stored value other than "P" or "A" leaves the designer
            // default, Pips.
            string OptionFeeType = DataMemoryHelper.GetData("OptionRateUI_OptionFeeType");
            if (OptionFeeType == "P")
            {
                ckPips.Checked = true;
            }
            else if (OptionFeeType == "A")
            {
                ckAmount.Checked = true;
            }

        }

        /// <summary>
        /// Each new pair disables the box, persists the pair and clears loadStatus, so that timer
        /// ticks and amount edits wait. The load then runs on a pool thread under optionLock, so
        /// loads for successive pairs run one at a time.
        /// </summary>
        private void cbPair_EditValueChanged(object sender, EventArgs e)
        {

            setEnabled(false);
            string pair = cbPair.Text.Trim();
            CurrencyPair = pair;
            DataMemoryHelper.SetData("OptionRateUI_Pair", pair);

            loadStatus = false;

            Ats.Foundation.Utils.ThreadPoolHelper.QueueUserWorkItem((o) =>
            {

                lock (optionLock)
                {
                    option(pair);
                }

            });

        }
        /// <summary>
        /// The false path shows the loading overlay and copies the outer table's background onto
        /// every panel and board control, so the freshly built controls match; the true path only
        /// hides the overlay.
        /// </summary>
        private void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                Invoke(new SimpleBool(setUIStatus), status);
                return;
            }
            if (status)
            {
                loading.Hide();
            }
            else
            {
                loading.Show(this);
                var color = tableLayoutPanel1.BackColor;
                xtraScrollableControl1.BackColor = color;
                xtraScrollableControl2.BackColor = color;
                panel3.BackColor = color;
                panel4.BackColor = color;
                panel1.BackColor = color;
                panel2.BackColor = color;
                panel5.BackColor = color;
                panel6.BackColor = color;
                topCall.BackColor = color;
                topPut.BackColor = color;
                MidCall.BackColor = color;
                MidPut.BackColor = color;
                infoCall.BackColor = color;
                infoPut.BackColor = color;
            }
        }

        private void btnResetATM_Click(object sender, EventArgs e)
        {
            ResetATM();

        }
        /// <summary>
        /// Both sides jump to a third of the put grid's vertical range, so with a Maximum of 1524
        /// both offsets become 508. setPanel1Len and setPanel2Len then apply the offsets and move
        /// the mid columns.
        /// </summary>
        private void ResetATM()
        {
            int len = panel1.VerticalScroll.Maximum / 3;
            PutVerticalScrollInt = len;
            CallVerticalScrollInt = len;
            setPanel1Len();
            setPanel2Len();
        }

        /// <summary>
        /// Each tick queues a refresh that runs only after a completed load and only when
        /// optionLock is free, so a tick during a pair load is simply dropped.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Ats.Foundation.Utils.ThreadPoolHelper.QueueUserWorkItem((o) =>
            {
                if (loadStatus && System.Threading.Monitor.TryEnter(optionLock))
                {
                    try
                    {
                        Timer_Option();
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(optionLock);
                    }
                }
            });
        }
        /// <summary>
        /// Repeats option's quote build without the overlay, without resetting offsets and without
        /// ResetATM, so the user keeps their scroll position across refreshes. The spot warning
        /// shows once until a spot succeeds again.
        /// </summary>
        private void Timer_Option()
        {
            string CurrencyPair = cbPair.Text.Trim();

            if (!string.IsNullOrEmpty(CurrencyPair))
            {
                string pairPrefix = CurrencyPair.Split('/')[0];
                string currValueDate0 = calValueDate("SPOT", pairPrefix);

                var midPric = getMidPric(currValueDate0, CurrencyPair);
                if (midPric.MidSpot == 0)
                {

                    setlableText("");
                    if (!spotWarnShown)
                    {
                        spotWarnShown = true;
                        MsgBox.WarnMsgBox("Warn", "", "即期价格获取失败");
                    }
                    // A failed spot returns before Clear, so the previous grid data stays on
                    // screen.
                    return;
                }
                spotWarnShown = false;
                decimal oldt;
                oldt =default;
                var strt = llMidSpot.Text;
                decimal.TryParse(strt, out oldt);
                Clear();
                int len = TenorList.Count;
                setlableText(midPric.MidSpot.ToString());

                int FwdswaptospotadjPctg = IFXOptionRateBLLService.GetFwdswaptospotadjPctg(CurrencyPair);

                for (int i = 0; i < len; i++)
                {
                    string tenor = TenorList[i];
                    string curvalue = "";
                    if (tenor == "SPOT")
                    {
                        curvalue = currValueDate0;
                    }
                    else
                    {

                        curvalue = calValueDate(tenor, pairPrefix);
                    }

                    Call(curvalue, midPric, CurrencyPair, tenor, FwdswaptospotadjPctg);
                    Put(curvalue, midPric, CurrencyPair, tenor, FwdswaptospotadjPctg);
                }


                // The same reversal as in option, keeping the call side's tenor order stable
                // across refreshes.
                Dictionary<string, OptionRate> newdic = new Dictionary<string, OptionRate>();
                string[] keys = new string[dicCall.Count];
                dicCall.Keys.CopyTo(keys, 0);
                for (int i = keys.Length - 1; i >= 0; i--)
                {
                    newdic.Add(keys[i], dicCall[keys[i]]);
                }
                dicCall = newdic;
                addUI();
            }
        }
    }
}
