/*
 * Shows live FX prices for one currency pair: a header line with the spot bid, the spot ask and
 * the two currencies, and a grid that holds two forward tenors per row, each with a bid and an
 * ask. The constructor builds placeholder rows from the tenor list. initData then runs on a
 * thread-pool thread, fetching a cached price and subscribing for the spot and for each known
 * tenor, and sends every price into OnPrice. OnPrice passes each price to the UI thread, where
 * setPrice adds the user's modifiers, writes the labels or grid cells and queues up or down
 * flashes. End cancels the subscriptions that initData recorded.
 */
#region

using Ats.Model.Pricing;

using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Brivalin.Common;
using Brivalin.Common.Core;
using static Brivalin.Common.LocalEnv;
using Brivalin.Common.Price;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.BLL;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Helper;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models;

using Modifier = Brivalin.Common.Modifier;

#endregion

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.ControlParts
{
    public partial class FwdRatePanel : XtraUserControl,ISubScribePrice
    {
        /// <summary>
        /// Raised by the expand button after the flag and image have been toggled, with this panel
        /// as the argument, so that subscribers can read IsExpand.
        /// </summary>
        public event Action<Control> ExpandChanged;
        /// <summary>
        /// Rows bound to the grid. setPrice finds a tenor by scanning this list and writes into the
        /// row objects in place.
        /// </summary>
        public List<FwdRatePanelBo> ltDisplay = new List<FwdRatePanelBo>();
        public SkinNameType SkinName
        {
            get => skinName;
            set => skinName = value;
        }


        private string account;
        public string Account
        {
            get => account;
            set => account = value;
        }

        private string rateSet;
        public string RateSet
        {
            get => rateSet;
            set => rateSet = value;
        }

        /// <summary>
        /// Text for the blue currency label; it is set only when Symbol splits into exactly two
        /// parts.
        /// </summary>
        public string Ccy1 => ccy1;

        /// <summary>
        /// Carries a leading slash, so that the two labels side by side read, for example, "EUR"
        /// then "/USD".
        /// </summary>
        public string Ccy2 => $"/{ccy2}";


        /// <summary>
        /// The pair is split on '.' or '/'. "EUR/USD" or "EUR.USD" gives "EUR" and "USD", and both
        /// labels are updated. A value such as "EURUSD" splits into one part, so it is stored but
        /// the currency fields and labels keep their previous contents. An empty value is stored
        /// the same way.
        /// </summary>
        public string Symbol
        {
            get => symbol;
            set
            {
                symbol = value;
                if (!string.IsNullOrEmpty(value))
                {
                    var ccys = value.Split(new[] {'.', '/'});
                    if (ccys != null && ccys.Length == 2)
                    {
                        ccy1 = ccys[0];
                        ccy2 = ccys[1];
                        lbcCcy1.Text = Ccy1;
                        lbcCcy2.Text = Ccy2;
                    }
                }
            }
        }

        /// <summary>
        /// Write-only. "1W,1M;3M" becomes ["1W","1M","3M"]; the parts are not trimmed, so each one
        /// must match the static tenor keys exactly. A null or empty value leaves the previous
        /// array in place. The array must be set before init builds the rows.
        /// </summary>
        public string Tenors
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    tenors = value.Split(new[] {',', ';'});
                }
            }
        }

        private RatePanelBLLService dataSource = new RatePanelBLLService();

        private bool isExpand = true;

        public bool IsExpand
        {
            get => isExpand;
            set => isExpand = value;
        }

        private string symbol = "";

        /// <summary>
        /// Default decimal places, replaced by the pair's own values in initData.
        /// </summary>
        private int fwdDps = 2;

        private int spotDps = 4;

        private string instrGrpId = null;

        private string[] tenors = null;

        private FlashCellColorHelper flashCellColorHelper = null;

        private SkinNameType skinName = SkinNameType.Normal;

        /// <summary>
        /// The four modifiers are offsets added to each raw price before display. They stay 0 until
        /// initData loads them.
        /// </summary>
        private decimal spotBidModifier = 0;

        private decimal spotAskModifier = 0;

        private decimal fwdBidModifier = 0;

        private decimal fwdAskModifier = 0;

        private ISymbol ISymbol = null;

        private IPrice IPrice = null;

        /// <summary>
        /// Forward subscriptions made by initData, kept so that End can cancel them.
        /// </summary>
        private List<Brivalin.Common.Price.PriceParas> parasList = null;

        /// <summary>
        /// The spot subscription, held apart from the forward list and also cancelled in End.
        /// </summary>
        private PriceParas spotParas = null;

        private string ccy1 = "";

        private string ccy2 = "";

        #region Last bid rate and last ask rate

        /// <summary>
        /// These hold the last forward bid and ask displayed for the tenor being updated, loaded
        /// per tenor. They decide whether the next forward price flashes up or down.
        /// </summary>
        private decimal OFR_BID = 0;
        private decimal OFR_ASK = 0;
        /// <summary>
        /// The last displayed forward bid and ask, keyed by the tenor display name (the same
        /// strings as Tenor1 and Tenor2). A tenor without an entry is treated as 0.
        /// </summary>
        private Dictionary<string, decimal> lastFwdBids = new Dictionary<string, decimal>();
        private Dictionary<string, decimal> lastFwdAsks = new Dictionary<string, decimal>();
        #endregion

        /// <summary>
        /// Order matters here: the flash helper must exist before any price arrives; Symbol writes
        /// to labels that InitializeComponent created; Tenors must be set before init builds rows
        /// from it. Prices start only when the caller later invokes initData.
        /// </summary>
        public FwdRatePanel(string ccyPair, string tenors, string instrGrpId)
        {
            InitializeComponent();

            btnExpand.Click += btnExpand_Click;
            gridView1.MouseDown += gridView_MouseDown;
            gridView1.CustomRowCellEdit += gridView_CustomRowCellEdit;
            LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
           
            flashCellColorHelper = new FlashCellColorHelper(gridControl1, gridView1);
            // Runs once with the current skin, which sets the odd-row colours and a first button
            // image. init below then replaces that image.
            LookAndFeel_StyleChanged(null, null); //Initialize the LookAndFeel_StyleChanged to execute all the processing once.
            this.Symbol = ccyPair;
            this.Tenors = tenors;
            this.instrGrpId = instrGrpId;

            init();
        }

        /// <summary>
        /// One modifier service and one parameter object serve two lookups: first with the Spot
        /// type for the spot offsets, then with only the type changed to Fwd for the forward
        /// offsets. Both lookups are keyed by the logged-in user, the instrument group and the
        /// pair.
        /// </summary>
        private void initSpotModifier()
        {
            
            Modifier.IModifier obj = SpringHelper.GetObject<Modifier.IModifier>("IModifier");
            Modifier.ModifierParams para = new Modifier.ModifierParams();
            para.UserName = LocalEnv.UserInfo.UserName;
            para.Instrument = instrGrpId;
            para.CcyPair = this.Symbol;
            para.ModifierType = Modifier.ModifierType.Spot;
            Modifier.Modifier modifier = obj.GetModifier(para);
            spotAskModifier = modifier.AskModifier;
            spotBidModifier = modifier.BidModifier;

            para.ModifierType = Modifier.ModifierType.Fwd;
            modifier = obj.GetModifier(para);
            fwdAskModifier = modifier.AskModifier;
            fwdBidModifier = modifier.BidModifier;
        }

        
        /// <summary>
        /// Needs Symbol and instrGrpId already set. Prices pass through OnPrice, which drops them
        /// while the panel has no parent with a handle, so this is useful only after the panel is
        /// placed. The list is reset rather than replaced, so a call after End starts from an empty
        /// list. The spot is fetched and subscribed only when tenors is non-null.
        /// </summary>
        public void initData()
        {
            ISymbol = SpringHelper.GetObject<ISymbol>("PairSymbol");
            fwdDps = ISymbol.GetFwdDps(Symbol);
            spotDps = ISymbol.GetDps(Symbol);
            IPrice = SpringHelper.GetObject<IPrice>("PricingHandler");
            initSpotModifier();
            if (parasList == null)
            {
                parasList = new List<Common.Price.PriceParas>();
            }
            else
            {
                parasList.Clear();
            }
            
            if(tenors != null)
            {
                // The lookups and subscriptions run off the UI thread. Any exception stops the
                // remaining work, and it is only logged as a warning.
                ThreadPool.QueueUserWorkItem(new WaitCallback((o) =>
                {
                    try
                    {
                        spotParas = new Common.Price.PriceParas();
                        // Type "01" marks the spot request; its empty tenor is what setPrice uses
                        // to tell spot from forward.
                        spotParas.Instrument = RatePanelStaticData.instrGrpNmDic[instrGrpId].OfrGrpgId;
                        spotParas.Symbol = symbol;
                        spotParas.Type = "01";
                        spotParas.IsCache = true;

                        OfrRate ofrRate = IPrice.GetNewPrice(spotParas);
                        if (ofrRate != null)
                        {
                            // The cached price is shown first, so the panel has values before the
                            // first pushed update.
                            OnPrice(ofrRate);
                        }
                        if (IPrice != null)
                        {
                            IPrice.SubScribePrice(spotParas, this);
                        }

                        foreach (string str in tenors)
                        {
                            // Tenors missing from the name dictionary, or an instrument group that
                            // is not known, are skipped silently, and their rows stay at "--".
                            if (RatePanelStaticData.trmNmDic.ContainsKey(str))
                            {
                                if (RatePanelStaticData.instrGrpNmDic.ContainsKey(instrGrpId))
                                {
                                    Common.Price.PriceParas paras0 = new Common.Price.PriceParas();
                                    paras0.Instrument = RatePanelStaticData.instrGrpNmDic[instrGrpId].OfrGrpgId;
                                    paras0.Symbol = symbol;
                                    // Type "02" requests a forward; the tenor is sent as its code
                                    // (TrmCd), not the display name.
                                    paras0.Type = "02";
                                    paras0.Tenor = RatePanelStaticData.trmNmDic[str].TrmCd;
                                    paras0.IsCache = true;

                                    if (IPrice != null)
                                    {
                                        OfrRate ofrRate0 = IPrice.GetNewPrice(paras0);
                                        if (ofrRate0 != null)
                                        {
                                            OnPrice(ofrRate0);
                                        }
                                        IPrice.SubScribePrice(paras0, this);
                                        // Only subscribed forwards are recorded, so End cancels
                                        // exactly these.
                                        parasList.Add(paras0);
                                    }
                                }
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        LogHelper.Warn(string.Format("FwdRatePanel catch exception {0} during initdata",e.Message));
                    }
                    })
                );
            }
        }

        /// <summary>
        /// Packs two tenors per row in list order with "--" placeholders. Five tenors give three
        /// rows: (1,2), (3,4), and (5) with the second tenor's fields left unset. Null tenors give
        /// an empty list.
        /// </summary>
        private List<FwdRatePanelBo> ConvertToBo()
        {
            List<FwdRatePanelBo> ltData = new List<FwdRatePanelBo>();
            if (tenors != null)
            {
                for (int i = 0; i < tenors.Length; i += 2)
                {
                    FwdRatePanelBo single = new FwdRatePanelBo();
                    single.Tenor1 = tenors[i];
                    single.Bid1 = "--";
                    single.Ask1 = "--";
                    if (i + 1 < tenors.Length)
                    {
                        single.Tenor2 = tenors[i + 1];
                        single.Bid2 = "--";
                        single.Ask2 = "--";
                    }

                    ltData.Add(single);
                }
            }

            return ltData;
        }

        /// <summary>
        /// Only the two named skins are handled. Any other skin leaves the row colours and SkinName
        /// as they were, and the button image is not refreshed.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            switch (LookAndFeel.ActiveSkinName)
            {
                case "Engaging Metropolis Dark":
                    this.gridView1.Appearance.OddRow.BackColor = Color.Gray;
                    this.SkinName = SkinNameType.Dark;
                    this.gridView1.Appearance.OddRow.ForeColor = Color.Black;
                    setButtonImage();
                    break;
                case "Engaging Metropolis":
                    // Restores the light yellow that the designer gives odd rows.
                    this.gridView1.Appearance.OddRow.BackColor = Color.FromArgb(255, 255, 128);
                    this.SkinName = SkinNameType.Normal;
                    setButtonImage();
                    break;
            }
        }

        /// <summary>
        /// Chooses from the designer's image collection. When expanded it shows index 0
        /// (minus_white) on the dark skin and index 2 (minus_black) otherwise. When collapsed it
        /// shows index 1 (plus2_) on the normal skin and index 3 (add) otherwise.
        /// </summary>
        private void setButtonImage()
        {
            if (this.IsExpand)
            {
                if (this.SkinName.Equals(SkinNameType.Dark))
                {
                    btnExpand.ImageIndex = 0;
                }
                else
                {
                    btnExpand.ImageIndex = 2;
                }
            }
            else
            {
                if (this.SkinName.Equals(SkinNameType.Normal))
                {
                    btnExpand.ImageIndex = 1;
                }
                else
                {
                    btnExpand.ImageIndex = 3;
                }
            }
        }

        /// <summary>
        /// 展现触发按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExpand_Click(object sender, EventArgs e)
        {
            // Passing the current state makes RefreshDatasource store its opposite, so each click
            // flips IsExpand.
            this.RefreshDatasource(isExpand);
            if (ExpandChanged != null)
            {
                ExpandChanged(this);
            }
        }

        /// <summary>
        /// Starts collapsed. Image index 1 is set directly here, without consulting the skin, and
        /// replaces whatever the constructor's style call chose.
        /// </summary>
        private void init()
        {
            this.ltDisplay = ConvertToBo();

            this.IsExpand = false;
            btnExpand.ImageIndex = 1;
            this.gridControl1.DataSource = this.ltDisplay;
            this.gridControl1.RefreshDataSource();
            this.gridView1.BestFitColumns();
        }

        /// <summary>
        /// Toggles the expanded state and refreshes the data display.
        /// </summary>
        /// <param name="isexpand"></param>
        public void RefreshDatasource(bool isexpand)
        {
            // The stored state is the inverse of the argument: passing true sets IsExpand to
            // false, and passing false sets it to true.
            if (isexpand)
            {
                this.IsExpand = false;
            }
            else
            {
                this.IsExpand = true;
            }
            setButtonImage();
            // The same list is bound again. The grid rows do not depend on IsExpand; only the
            // button image and the column widths are refreshed.
            this.gridControl1.DataSource = this.ltDisplay;
            this.gridControl1.RefreshDataSource();
            this.gridView1.BestFitColumns();
        }

        /// <summary>
        /// Converts forward points into an outright rate by scaling them down by 10^dps and adding
        /// the result to spot. For example, spot "1.2345", points "25" and dps 4 give 25 / 10000 =
        /// 0.0025, which returns "1.2370". Parsing uses the current culture and throws on text that
        /// is not numeric.
        /// </summary>
        private string CalcAllInRate(string spotRate, string fwdPoint, int dps)
        {
            decimal dSpotRate = decimal.Parse(spotRate);
            decimal dFwdRate = decimal.Parse(fwdPoint) / decimal.Parse(Math.Pow(10,dps).ToString());
            return (decimal.Add(dSpotRate, dFwdRate)).ToString();
        }

        private void gridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            GridHitInfo hitInfo = gridView1.CalcHitInfo(e.X, e.Y);
            // Only left clicks on data rows get past this point; headers, empty space and negative
            // (group) row handles are ignored.
            if (!hitInfo.InRow || hitInfo.RowHandle < 0) return;
            int i = gridView1.GetDataSourceRowIndex(hitInfo.RowHandle);
            if (hitInfo.Column == this.bgcBid1)
            {
                
            }
            else if(hitInfo.Column == this.bgcAsk1)
            {
                
            }
            else if (hitInfo.Column == this.bgcBid2)
            {
                
            }
            else if(hitInfo.Column == this.bgcAsk2)
            {
                
            }
        }

        /// <summary>
        /// Replaces the shared button editor of the price columns with a new one for each cell. The
        /// editor shows no text box, only a glyph button whose caption is the cell's text. Even row
        /// handles take the OddRow fore colour and odd handles take the EvenRow fore colour.
        /// </summary>
        private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            RepositoryItemButtonEdit reon = e.RepositoryItem as RepositoryItemButtonEdit;
            if (reon != null)
            {
                Color colorForeColor = (e.RowHandle % 2 == 0) ? gridView1.Appearance.OddRow.ForeColor : gridView1.Appearance.EvenRow.ForeColor;
                RepositoryItemButtonEdit buttonEdit = new RepositoryItemButtonEdit();
                buttonEdit.TextEditStyle = TextEditStyles.HideTextEditor;
                buttonEdit.Buttons[0].Kind = ButtonPredefines.Glyph;
                buttonEdit.Buttons[0].Appearance.ForeColor = colorForeColor;
                buttonEdit.Buttons[0].Caption = e.CellValue as string;
                e.RepositoryItem = buttonEdit;
            }
        }

        #region data display

        /// <summary>
        /// Called from the pool thread in initData and through the price subscription. The update
        /// is marshalled to the UI thread without blocking. A price that arrives after disposal, or
        /// before the panel has a parent with a handle, is dropped.
        /// </summary>
        public void OnPrice(OfrRate price)
        {
            if (price != null)
            {
                if (!this.IsDisposed && this.Parent != null && this.Parent.IsHandleCreated)
                    this.BeginInvoke(new onOfrRateDel(setPrice), price);
            }
        }

        /// <summary>
        /// An empty tenor code means a spot price, which goes to the header labels. Any other code
        /// is a forward, which goes to a grid cell.
        /// </summary>
        private void setPrice(OfrRate price)
        {
            string trmCd = price.Trm_Cd;
            if (string.IsNullOrEmpty(trmCd))
            {
                bool bidFlag = false;
                bool askFlag = false;
                decimal bidPrice = 0;
                decimal askPrice = 0;

                decimal dps = Convert.ToDecimal(System.Math.Pow(10, spotDps));

                if (price.NOMDEntries != null)
                {
                    foreach (MDEntrie mdEntrie in price.NOMDEntries)
                    {
                        // "B" entries feed the bid and "S" entries feed the ask. When several
                        // entries share a side, the last one with a price wins.
                        if (mdEntrie.BySlDrc_Cd == "B")
                        {
                            if (mdEntrie.Ofr_Prc.HasValue && mdEntrie.Ofr_Prc.HasValue)
                            {
                                bidFlag = true;
                                bidPrice = decimal.Add(mdEntrie.Ofr_Prc.Value, spotBidModifier);
                            }
                        }
                        if (mdEntrie.BySlDrc_Cd == "S")
                        {
                            if (mdEntrie.Ofr_Prc.HasValue && mdEntrie.Ofr_Prc.HasValue)
                            {
                                askFlag = true;
                                askPrice = decimal.Add(mdEntrie.Ofr_Prc.Value, spotAskModifier);
                            }
                        }
                    }


                    // With spotDps 4 the format is "{0:N4}", so 1.23456 shows as "1.2346" with
                    // group separators. A side absent from this update keeps its previous text.
                    string format = "{0:N" + spotDps + "}";
                    if (bidFlag)
                    {
                        lbcSpotBid.Text = String.Format(format, bidPrice);
                    }
                    if (askFlag)
                    {
                        lbcSpotAsk.Text = String.Format(format, askPrice);
                    }
                }
            }
            else
            {
                // Codes that are not in the static dictionary are ignored. Known codes are turned
                // into the display name that matches the row tenors.
                if (RatePanelStaticData.trmCdDic.ContainsKey(trmCd))
                {
                    decimal dps = Convert.ToDecimal(Math.Pow(10, fwdDps));
                    string dlfmCd = RatePanelStaticData.trmCdDic[trmCd].DdlnNm;
                    bool bidFlag = false;
                    bool askFlag = false;
                    // The previous values for this tenor are loaded into the shared fields, and
                    // the prices start from them. A side that is missing from the update therefore
                    // keeps its last value.
                    OFR_BID = lastFwdBids.ContainsKey(dlfmCd) ? lastFwdBids[dlfmCd] : 0;
                    OFR_ASK = lastFwdAsks.ContainsKey(dlfmCd) ? lastFwdAsks[dlfmCd] : 0;
                    decimal bidPrice = OFR_BID;
                    decimal askPrice = OFR_ASK;

                    if (price.NOMDEntries != null)
                    {
                        if("2W".Equals(dlfmCd))
                        {
                            System.Console.WriteLine("1");
                        }
                        foreach (MDEntrie mdEntrie in price.NOMDEntries)
                        {
                            if (mdEntrie.BySlDrc_Cd == "B")
                            {
                                if (mdEntrie.Ofr_Prc.HasValue && mdEntrie.Ofr_Prc.HasValue)
                                {
                                    bidFlag = true;
                                    bidPrice = decimal.Add(mdEntrie.Ofr_Prc.Value, fwdBidModifier);
                                }
                            }
                            if (mdEntrie.BySlDrc_Cd == "S")
                            {
                                if (mdEntrie.Ofr_Prc.HasValue && mdEntrie.Ofr_Prc.HasValue)
                                {
                                    askFlag = true;
                                    askPrice = decimal.Add(mdEntrie.Ofr_Prc.Value, fwdAskModifier);
                                }
                            }
                        }

                        // The history is saved before the rows are searched, so a tenor that has
                        // no row still records its last price.
                        if (bidFlag) lastFwdBids[dlfmCd] = bidPrice;
                        if (askFlag) lastFwdAsks[dlfmCd] = askPrice;
                        for (int i = 0; i < ltDisplay.Count; i++)
                        {
                            // The first row whose Tenor1 or Tenor2 matches is updated, and the
                            // break stops the search there, so with duplicate tenors only the
                            // first occurrence changes. Tenor1 is checked before Tenor2 in each
                            // row.
                            if (ltDisplay[i].Tenor1.Equals(dlfmCd))
                            {
                                if (bidFlag)
                                {
                                    // Forward prices are written with two decimals.
                                    ltDisplay[i].Bid1 = bidPrice.ToString("N2");
                                    decimal dBid = bidPrice - OFR_BID;
                                    OFR_BID = bidPrice;
                                    // A rising bid flashes Up. An equal or lower bid flashes Down.
                                    // The first quote is compared with 0, so 15 flashes Up and -3
                                    // flashes Down.
                                    if (dBid > 0)
                                    {
                                        this.flashCellColorHelper.addChangeCell(new ChangeCellObject(this.bgcBid1.AbsoluteIndex, i,
                                                                                                         PriceChangeType.
                                                                                                             Up));
                                    }else
                                    {
                                        this.flashCellColorHelper.addChangeCell(new ChangeCellObject(this.bgcBid1.AbsoluteIndex, i,
                                                                                                         PriceChangeType.
                                                                                                             Down));
                                    }
                                    
                                }
                                if (askFlag)
                                {
                                    ltDisplay[i].Ask1 = askPrice.ToString("N2");
                                    decimal dAsk = askPrice - OFR_ASK;
                                    OFR_ASK = askPrice;
                                    // The ask uses the opposite sense: an ask that rises from 20
                                    // to 21 flashes Down, and an equal or lower ask flashes Up.
                                    if (dAsk > 0)
                                    {
                                        this.flashCellColorHelper.addChangeCell(new ChangeCellObject(this.bgcAsk1.AbsoluteIndex, i,
                                                                                                         PriceChangeType.
                                                                                                             Down));
                                    }else
                                    {
                                        this.flashCellColorHelper.addChangeCell(new ChangeCellObject(this.bgcAsk1.AbsoluteIndex, i,
                                                                                                         PriceChangeType.
                                                                                                             Up));
                                    }
                                    
                                }
                                break;
                            }
                            if (ltDisplay[i].Tenor2.Equals(dlfmCd))
                            {
                                if (bidFlag)
                                {
                                    ltDisplay[i].Bid2 = bidPrice.ToString("N2");
                                    decimal dBid = bidPrice - OFR_BID;
                                    OFR_BID = bidPrice;
                                    if (dBid > 0)
                                    {
                                        this.flashCellColorHelper.addChangeCell(new ChangeCellObject(this.bgcBid2.AbsoluteIndex, i,
                                                                                                         PriceChangeType.
                                                                                                             Up));
                                    }else
                                    {
                                        this.flashCellColorHelper.addChangeCell(new ChangeCellObject(this.bgcBid2.AbsoluteIndex, i,
                                                                                                         PriceChangeType.
                                                                                                             Down));
                                    }
                                }
                                if (askFlag)
                                {
                                    ltDisplay[i].Ask2 = askPrice.ToString("N2");
                                    decimal dAsk = askPrice - OFR_ASK;
                                    OFR_ASK = askPrice;
                                    if (dAsk > 0)
                                    {
                                        this.flashCellColorHelper.addChangeCell(new ChangeCellObject(this.bgcAsk2.AbsoluteIndex, i,
                                                                                                         PriceChangeType.
                                                                                                             Down));
                                    }else
                                    {
                                        this.flashCellColorHelper.addChangeCell(new ChangeCellObject(this.bgcAsk2.AbsoluteIndex, i,
                                                                                                         PriceChangeType.
                                                                                                             Up));
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
            
            
        }

        /// <summary>
        /// Its signature matches setPrice so that BeginInvoke can pass the price through.
        /// </summary>
        private delegate void onOfrRateDel(OfrRate price);

        #endregion

        /// <summary>
        /// Cancels every forward subscription, then the spot subscription, and nulls both so that a
        /// second call does nothing. Nothing is cancelled if initData never obtained the pricing
        /// handler.
        /// </summary>
        public void End()
        {
            if (IPrice != null && parasList != null)
            {
                foreach (PriceParas para in parasList)
                {
                    IPrice.UnSubScribePrice(para, this);
                }
                parasList.Clear();
                parasList = null;
            }

            if (IPrice != null && spotParas != null)
            {
                IPrice.UnSubScribePrice(spotParas, this);
                spotParas = null;
            }
        }
    }
}
