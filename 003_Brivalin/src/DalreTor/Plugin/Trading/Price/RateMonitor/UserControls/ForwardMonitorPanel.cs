/*
 * Shows one currency pair's forward and swap quotes per tenor in a grid, keeps them current from
 * rate messages, and sends manual prices, spread nudges, start/stop actions and feed requests back
 * through RateManagerHelper. RegisterRateTables builds one ForwardModifyPo row per tenor in
 * TenorList, indexes the rows by tenor, and registers the panel as a listener. OnMessage and
 * OnWebService then feed UpdateMessage, which writes formatted values into the matching row and
 * repaints single cells on the UI thread. A double-click arms one Bid, Ask, SwapBid or SwapAsk
 * cell through BeginEditing. gridViewFwd_CellValueChanged validates and sends the entered value,
 * and EndEditing, run on focus changes or after sending, disarms the cell and puts back the old
 * text after a failed check. TenorList must be set before RegisterRateTables, and End unregisters
 * the listener when the control is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.Managers;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Interface;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;
using Ats.Pingo.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.UserControls
{
    public partial class ForwardMonitorPanel : UserControl, IMQRateListener
    {
        /// <summary>
        /// Trade date read once, when the type is first used, and shared by every panel.
        /// calValueDate counts each tenor's value date from it, so a later change on the server is
        /// not picked up while the process runs.
        /// </summary>
        private static DateTime DBTime = DateTime.Parse(CommonServer.GetTradeDate()); 

        /// <summary>
        /// Tenors to show. Only RegisterRateTables reads this list, so a new list takes effect on
        /// the next registration.
        /// </summary>
        private IList<Tenors> tenorList = new List<Tenors>();
        /// <summary>
        /// Subscription key for the pair, replaced by RegisterRateTables. The click handlers read
        /// Pairs[0] and Instrument from it to address their requests.
        /// </summary>
        private RicKey ricKey = new RicKey();

        /// <summary>
        /// Step size sent with every directional nudge. It starts from the configured default and
        /// seSkewValue_EditValueChanged keeps it in step with seSkewValue.
        /// </summary>
        private string unit = RateEnvDef.FwdRateModify_Unit.ToString();

        /// <summary>
        /// Grid data source, in sorted tenor order. fwdDic finds a row by tenor name for incoming
        /// messages, and fwdIndex gives that row's position in fwdList so it can be turned into a
        /// grid row handle. RegisterRateTables clears and rebuilds all three together.
        /// </summary>
        private IList<ForwardModifyPo> fwdList = new List<ForwardModifyPo>();
        private Dictionary<string, ForwardModifyPo> fwdDic = new Dictionary<string, ForwardModifyPo>();
        private Dictionary<string, int> fwdIndex = new Dictionary<string,int>();

        /// <summary>
        /// Editing state shared by BeginEditing, gridViewFwd_CellValueChanged and EndEditing. It
        /// holds the cell text from before the edit, whether the last entered value failed a check,
        /// the grid row handle being edited (-1 when none) and the armed column (null when none).
        /// </summary>
        private string currentEditingOldValue = "";
        private bool columnHasError = false;
        private int rowHandle = -1;
        private GridColumn columnEditing = null;
     

        /// <summary>
        /// Lets RefreshRateTables re-invoke itself on the UI thread.
        /// </summary>
        public delegate void RefreshRateTablesDel();

        /// <summary>
        /// Whether a double-click may arm the Bid and Ask cells. Both stay false until
        /// SetManual(true).
        /// </summary>
        private bool bidAllowEdit = false;
        private bool askAllowEdit = false;

        /// <summary>
        /// The same gate for the swap cells. These start open and stay open until
        /// SetSwapManual(false).
        /// </summary>
        private bool swapBidAllowEdit = true;
        private bool swapAskAllowEdit = true;


        /// <summary>
        /// Set by SetSwapVisable. While both are false, toggling ceSwapRate changes no column and
        /// saves nothing.
        /// </summary>
        private bool swapBidVisable = false;
        private bool swapAskVisable = false;

        /// <summary>
        /// Column error texts. DisplayCaption supplies the text shown on the failing column.
        /// </summary>
        private static LanguageObject errorMsg = new LanguageObject("Error Data", "错误数据");

        private static LanguageObject unsideDownMsg = new LanguageObject("Price Upside Down", "价格倒挂");


        public ForwardMonitorPanel()
        {
            InitializeComponent();
            // Setting the editor here raises seSkewValue_EditValueChanged, which copies the same
            // default into unit.
            seSkewValue.EditValue = RateEnvDef.FwdRateModify_Unit.ToString();
            // Disposal calls End, which unregisters the panel from RateManagerHelper so rate
            // messages stop reaching a disposed grid.
            this.Disposed += new EventHandler(ForwardModifyPanel_Disposed);
        }

        private void ForwardModifyPanel_Disposed(object sender, EventArgs e)
        {
            this.End();
        }



        /// <summary>
        /// Hidden from the designer and not serialized, so it must be assigned in code.
        /// RegisterRateTables copies each ShortName into the subscription key and builds one row
        /// per tenor.
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<Tenors> TenorList
        {
            get
            {
                return tenorList;
            }
            set
            {
                this.tenorList = value;
            }
        }

        /// <summary>
        /// Current subscription key. Each RegisterRateTables call replaces the object rather than
        /// changing it.
        /// </summary>
        public RicKey RicKey
        {
            get
            {
                return ricKey;
            }
        }


        #region IMQRateListener 成员

        /// <summary>
        /// Listener callback for pushed rate messages, handled exactly like OnWebService.
        /// </summary>
        public void OnMessage(MQMessageBo bo)
        {
            UpdateMessage(bo);
        }

        #endregion

        /// <summary>
        /// Sends these messages down the same UpdateMessage path as OnMessage.
        /// </summary>
        public void OnWebService(MQMessageBo bo)
        {
            UpdateMessage(bo);
        }

        #region 释放资源

        public void End()
        {
            RateManagerHelper.Instant.UnRegisterIMQRateListener(this);
        }

        #endregion

        /// <summary>
        /// Rebuilds the panel for one instrument type and pair value. It empties the rows, redraws
        /// the empty grid, builds a key covering every tenor for both the FWD and SWAP spread
        /// types, registers the listener and passes the pair to forwardSpotRates1. It then creates
        /// one row per tenor with its day count and value date. A message that arrives before the
        /// rows exist finds no tenor in fwdDic, and UpdateMessage ignores it. After sorting,
        /// fwdIndex maps each tenor to its list position; for example, a tenor sorted to position 2
        /// gets fwdIndex[tenor] = 2.
        /// </summary>
        public void RegisterRateTables(string type, string value)
        {
            // Clearing all three collections together keeps fwdDic, fwdIndex and fwdList
            // describing the same rows.
            fwdIndex.Clear();
            fwdList.Clear();
            fwdDic.Clear();
            // Redraws with the emptied list so the grid shows no stale rows while the new ones are
            // built.
            this.RefreshRateTables();
            this.ricKey = new RicKey();
            this.ricKey.Pairs = new string[] { value };
            this.ricKey.Instrument = type;
            this.ricKey.Tenors = new string[this.tenorList.Count];
            this.ricKey.SpreadTypes = new string[] { SpreadType.FWD, SpreadType.SWAP };
            for (int i = 0; i < this.tenorList.Count; i++)
            {
               this.ricKey.Tenors[i] = this.tenorList[i].ShortName;
            }
            RateManagerHelper.Instant.RegisterIMQRateListener(this);

            // The spot strip above the grid subscribes on its own for the same type and pair.
            forwardSpotRates1.RegisterRateTables(type, value);

            foreach (Tenors tenor in this.tenorList)
            {
                ForwardModifyPo fwd = new ForwardModifyPo();
                fwd.Tenor = tenor.ShortName;
                fwd.Days = tenor.Nodays.ToString();
                fwd.NoDay = tenor.Nodays;

                // Value date comes from the shared trade date, the tenor and the pair, and is
                // stored as text.
                fwd.ValueDate = calValueDate(fwd.Tenor, value);

                // A repeated ShortName keeps only its first tenor; fwdIndex is built after sorting to
                // match list positions.
                if (!fwdDic.ContainsKey(fwd.Tenor))
                {
                    fwdList.Add(fwd);
                    fwdDic.Add(fwd.Tenor, fwd);
                }
            }
            if (fwdList != null)
            {
                ((List<ForwardModifyPo>)fwdList).Sort();
                // Positions are taken after sorting because the grid shows fwdList in this order
                // and UpdateMessage turns these positions into row handles.
                for (int i = 0; i < fwdList.Count; i++)
                {
                    fwdIndex.Add(fwdList[i].Tenor, i);
                }
            }
            // This second refresh shows the newly built rows.
            RefreshRateTables();
        }

        /// <summary>
        /// Computes a tenor's value date as yyyy/MM/dd text. The trade date goes to
        /// CommonServer.AdvanceDate as an eight-digit yyyyMMdd number. Dots in the pair become
        /// slashes, so a pair written A.B is passed as A/B.
        /// </summary>
        private string calValueDate(string tenor, string ccy)
        {
            string valueDate = "";

            DateTime tempDate = DBTime;
            int iDate = 0;
            int.TryParse(tempDate.ToString("yyyyMMdd"), out iDate);
            tempDate = CommonServer.AdvanceDate(ccy.Replace(".", "/"), iDate, tenor);

            valueDate = tempDate.ToString("yyyy/MM/dd");

            return valueDate;
        }


        /// <summary>
        /// Applies one rate message to its tenor's row and ignores tenors that are not in fwdDic.
        /// FWD messages update Bid, Ask, the feed prices, the spreads and Status. SWAP messages
        /// update SwapBid, SwapAsk and SwapStatus. Each value is written only when the message
        /// flags it as present, and each changed cell is repainted on its own instead of refreshing
        /// the whole grid.
        /// </summary>
        public void UpdateMessage(MQMessageBo bo)
        {
            if (fwdDic.ContainsKey(bo.Tenor))
            {
                // Builds a numeric format with Dps_1 decimal places. For example, Dps_1 = 4 gives
                // {0:N4}, so a bid of 1.5 shows as 1.5000 with the current culture's separators.
                string format = "{0:N"
                + (bo.Dps_1).ToString()
                + "}"
                ;

                ForwardModifyPo fwd = fwdDic[bo.Tenor];
                // This local hides the editing field of the same name. fwdIndex holds the data
                // position, and GetRowHandle turns it into the handle that RefreshRowCell needs.
                int rowHandle = gridViewFwd.GetRowHandle(fwdIndex[bo.Tenor]);
                if (SpreadType.FWD.Equals(bo.SpreadType))
                {
                    // Skips a Bid the user is editing, so a live update does not overwrite the
                    // text being typed. Ask and the two swap prices follow the same rule.
                    if (bo.BidHasValue && !fwd.BidEditing)
                    {
                        fwd.Bid = string.Format(format, bo.Bid);

                        RefreshRateCell(rowHandle, colBid);
                    }
                    if (bo.AskHasValue && !fwd.AskEditing)
                    {
                        fwd.Ask = string.Format(format, bo.Ask);

                        RefreshRateCell(rowHandle, colAsk);
                    }
                    // Feed prices and spreads are never edited in the grid, so they are written
                    // whenever the message has them.
                    if (bo.Bid2HasValue)
                    {
                        fwd.FeedBid = string.Format(format, bo.Bid2);
                        RefreshRateCell(rowHandle, colFeedBid);
                    }
                    if (bo.Ask2HasValue)
                    {
                        fwd.FeedAsk = string.Format(format, bo.Ask2);
                        RefreshRateCell(rowHandle, colFeedAsk);
                    }
                    if (bo.BidSpreadHasValue)
                    {
                        // Spreads come from BidPt and AskPt and are shown with their plain
                        // ToString text, not the decimal-place format.
                        fwd.BidSpread = bo.BidPt.ToString();
                        RefreshRateCell(rowHandle, colBidSpread);
                    }
                    if (bo.AskSpreadHasValue)
                    {
                        fwd.AskSpread = bo.AskPt.ToString();
                        RefreshRateCell(rowHandle, colAskSpread);
                    }
                    // Status is written on every FWD message, even one that carries no prices.
                    // gridViewFwd_CustomDrawCell reads it to grey out stopped rows.
                    fwd.Status = bo.Status;
                    RefreshRateCell(rowHandle, colStatus);
                }

                if (SpreadType.SWAP.Equals(bo.SpreadType))
                {
                    if (bo.BidHasValue && !fwd.SwapBidEditing)
                    {
                        fwd.SwapBid = string.Format(format, bo.Bid);

                        RefreshRateCell(rowHandle, colSwapBid);
                    }
                    if (bo.AskHasValue && !fwd.SwapAskEditing)
                    {
                        fwd.SwapAsk = string.Format(format, bo.Ask);

                        RefreshRateCell(rowHandle, colSwapAsk);
                    }
                    
                    // SwapStatus is likewise set on every SWAP message.
                    fwd.SwapStatus = bo.Status;
                    RefreshRateCell(rowHandle, colSwapStatus);
                }
            }
        }

        /// <summary>
        /// Rebinds fwdList and repaints the whole grid. When called off the UI thread, it
        /// re-invokes itself through Control.Invoke, which blocks the caller until the UI thread
        /// has run it. Clearing column errors here also opens the gate that
        /// gridViewFwd_CellValueChanged checks.
        /// </summary>
        public void RefreshRateTables()
        {
            if (this.InvokeRequired)
            {
                RefreshRateTablesDel del = new RefreshRateTablesDel(RefreshRateTables);
                this.Invoke(del);
            }
            else
            {
                this.gridControl1.DataSource = fwdList;
                gridViewFwd.ClearColumnErrors();
                gridControl1.RefreshDataSource();
            }
        }

        public delegate void RefreshRateCellDel(int rowHandle, GridColumn column);

        /// <summary>
        /// Repaints one cell and marshals to the UI thread the same way as RefreshRateTables.
        /// UpdateMessage and EndEditing send all their cell repaints through here.
        /// </summary>
        public void RefreshRateCell(int rowHandle, GridColumn column)
        {
            if (this.InvokeRequired)
            {
                RefreshRateCellDel del = new RefreshRateCellDel(RefreshRateCell);
                this.Invoke(del, rowHandle, column);
            }
            else
            {
                gridViewFwd.RefreshRowCell(rowHandle, column);
            }

        }

        /// <summary>
        /// Writes each row's tenor name into the row indicator, which the designer widens to 65
        /// pixels for it. Negative handles, which do not point to data rows, are skipped.
        /// </summary>
        private void gridViewFwd_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e != null)
            {
                if (e.RowHandle >= 0)
                {
                    if (e.Info.IsRowIndicator)
                    {
                       // The handle is turned into a data source index before fwdList is indexed,
                       // because handles follow the grid's row order.
                       e.Info.DisplayText = this.fwdList[gridViewFwd.GetDataSourceRowIndex(e.RowHandle)].Tenor;
                    }
                }
            }
        }

        /// <summary>
        /// Sends a leftward nudge of size unit for the selected row's tenor only. The Top, Bottom
        /// and Right handlers below differ only in the Direction they send. All of them use the
        /// first selected row and return focus to seSkewValue.
        /// </summary>
        private void riicbLeft_Click(object sender, EventArgs e)
        {
            if (ricKey != null)
            {
                DirectionSpotSpread dss = new DirectionSpotSpread();
                dss.PairName = ricKey.Pairs[0];
                dss.PriceCategroyName = ricKey.Instrument;
                dss.SpotSpreadModifyDirection = Direction.Left;
                dss.Unit = unit;

                // Only the first selected row is used, and its handle is mapped to a fwdList index
                // before the lookup.
                int selectedRowHandle = gridViewFwd.GetSelectedRows()[0];

                selectedRowHandle = gridViewFwd.GetDataSourceRowIndex(selectedRowHandle);

                ForwardModifyPo modify = fwdList[selectedRowHandle];
                if (modify != null)
                {
                    dss.Tenor = modify.Tenor;
                }

                RateManagerHelper.Instant.DirectionFwdSpreadModify(dss);
                seSkewValue.Focus();//点击后，然光标定位在调整值上
            }
        }

        /// <summary>
        /// Upward nudge for the selected tenor, built the same way as riicbLeft_Click.
        /// </summary>
        private void riicbTop_Click(object sender, EventArgs e)
        {
            if (ricKey != null)
            {
                DirectionSpotSpread dss = new DirectionSpotSpread();
                dss.PairName = ricKey.Pairs[0];
                dss.PriceCategroyName = ricKey.Instrument;
                dss.SpotSpreadModifyDirection = Direction.Top;
                dss.Unit = unit;


                int selectedRowHandle = gridViewFwd.GetSelectedRows()[0];

                selectedRowHandle = gridViewFwd.GetDataSourceRowIndex(selectedRowHandle);

                ForwardModifyPo modify = fwdList[selectedRowHandle];
                if (modify != null)
                {
                    dss.Tenor = modify.Tenor;
                }

                RateManagerHelper.Instant.DirectionFwdSpreadModify(dss);
                seSkewValue.Focus();
            }
        }

        /// <summary>
        /// Downward nudge for the selected tenor, built the same way as riicbLeft_Click.
        /// </summary>
        private void riicbBottom_Click(object sender, EventArgs e)
        {
            if (ricKey != null)
            {
                DirectionSpotSpread dss = new DirectionSpotSpread();
                dss.PairName = ricKey.Pairs[0];
                dss.PriceCategroyName = ricKey.Instrument;
                dss.SpotSpreadModifyDirection = Direction.Bottom;
                dss.Unit = unit;

                int selectedRowHandle = gridViewFwd.GetSelectedRows()[0];

                selectedRowHandle = gridViewFwd.GetDataSourceRowIndex(selectedRowHandle);

                ForwardModifyPo modify = fwdList[selectedRowHandle];
                if (modify != null)
                {
                    dss.Tenor = modify.Tenor;
                }

                RateManagerHelper.Instant.DirectionFwdSpreadModify(dss);
                seSkewValue.Focus();
            }
        }

        /// <summary>
        /// Rightward nudge for the selected tenor, built the same way as riicbLeft_Click.
        /// </summary>
        private void riicbRight_Click(object sender, EventArgs e)
        {
            if (ricKey != null)
            {
                DirectionSpotSpread dss = new DirectionSpotSpread();
                dss.PairName = ricKey.Pairs[0];
                dss.PriceCategroyName = ricKey.Instrument;
                dss.SpotSpreadModifyDirection = Direction.Right;
                dss.Unit = unit;

                int selectedRowHandle = gridViewFwd.GetSelectedRows()[0];

                selectedRowHandle = gridViewFwd.GetDataSourceRowIndex(selectedRowHandle);

                ForwardModifyPo modify = fwdList[selectedRowHandle];
                if (modify != null)
                {
                    dss.Tenor = modify.Tenor;
                }

                RateManagerHelper.Instant.DirectionFwdSpreadModify(dss);
                seSkewValue.Focus();
            }
        }

        /// <summary>
        /// Toggles quoting of the selected tenor's FWD spread. A row whose Status equals
        /// MQStatus.Stoped gets a Start action. Any other status, including an empty one, gets
        /// Stop.
        /// </summary>
        private void riicbStatus_Click(object sender, EventArgs e)
        {
            if (ricKey != null)
            {
                ActionPara ap = new ActionPara();

                int selectedRowHandle = gridViewFwd.GetSelectedRows()[0];

                selectedRowHandle = gridViewFwd.GetDataSourceRowIndex(selectedRowHandle);

                ForwardModifyPo modify = fwdList[selectedRowHandle];

                // Stays empty when no row is found, which leads to a Stop action below.
                String modifyerStatus = "";

                if (modify != null)
                {
                    ap.Tenor = modify.Tenor;
                    modifyerStatus = modify.Status;
                }


                ap.PricecategroyName = ricKey.Instrument;
                ap.Pairs = ricKey.Pairs;

                ap.SpreadType = SpreadType.FWD;

                if (MQStatus.Stoped.Equals(modifyerStatus))
                {
                    ap.ActionType = ActionType.Start;
                }
                else
                {
                    ap.ActionType = ActionType.Stop;
                } 


                RateManagerHelper.Instant.Action(ap);
                seSkewValue.Focus();
            }
        }

        /// <summary>
        /// Same toggle as riicbStatus_Click, but it reads SwapStatus and sends the action for the
        /// SWAP spread type.
        /// </summary>
        private void riicbSwapStatus_Click(object sender, EventArgs e)
        {
            if (ricKey != null)
            {
                ActionPara ap = new ActionPara();

                int selectedRowHandle = gridViewFwd.GetSelectedRows()[0];

                selectedRowHandle = gridViewFwd.GetDataSourceRowIndex(selectedRowHandle);

                ForwardModifyPo modify = fwdList[selectedRowHandle];

                String modifyerStatus = "";

                if (modify != null)
                {
                    ap.Tenor = modify.Tenor;
                    modifyerStatus = modify.SwapStatus;
                }

                ap.PricecategroyName = ricKey.Instrument;
                ap.Pairs = ricKey.Pairs;
                ap.SpreadType = SpreadType.SWAP;

                if (MQStatus.Stoped.Equals(modifyerStatus))
                {
                    ap.ActionType = ActionType.Start;
                }
                else
                {
                    ap.ActionType = ActionType.Stop;
                }

                RateManagerHelper.Instant.Action(ap);
                seSkewValue.Focus();
            }
        }

        /// <summary>
        /// Keeps unit in step with the spin editor, so every nudge sent afterwards uses the new
        /// step.
        /// </summary>
        private void seSkewValue_EditValueChanged(object sender, EventArgs e)
        {
            unit = seSkewValue.EditValue.ToString();
        }

        /// <summary>
        /// Nudges from forwardRateAjust2 leave Tenor unset and go through
        /// DirectionFwdSpreadAllModify, so they are not tied to the selected row. The Top, Right
        /// and Left handlers below differ only in Direction.
        /// </summary>
        private void forwardRateAjust2_Click_Bottom(object sender, EventArgs e)
        {
            if (ricKey != null)
            {
                DirectionSpotSpread dss = new DirectionSpotSpread();
                dss.PairName = ricKey.Pairs[0];
                dss.PriceCategroyName = ricKey.Instrument;
                dss.SpotSpreadModifyDirection = Direction.Bottom;
                
                
                dss.Unit = unit;
                
                RateManagerHelper.Instant.DirectionFwdSpreadAllModify(dss);
            }
        }

        private void forwardRateAjust2_Click_Top(object sender, EventArgs e)
        {
            if (ricKey != null)
            {
                DirectionSpotSpread dss = new DirectionSpotSpread();
                dss.PairName = ricKey.Pairs[0];
                dss.PriceCategroyName = ricKey.Instrument;
                dss.SpotSpreadModifyDirection = Direction.Top;
               
                dss.Unit = unit;
                

                RateManagerHelper.Instant.DirectionFwdSpreadAllModify(dss);
            }
        }

        private void forwardRateAjust2_Click_Right(object sender, EventArgs e)
        {

            if (ricKey != null)
            {
                DirectionSpotSpread dss = new DirectionSpotSpread();
                dss.PairName = ricKey.Pairs[0];
                dss.PriceCategroyName = ricKey.Instrument;
                dss.SpotSpreadModifyDirection = Direction.Right;

                dss.Unit = unit;
       
                RateManagerHelper.Instant.DirectionFwdSpreadAllModify(dss);
            }
        }

        private void forwardRateAjust2_Click_Left(object sender, EventArgs e)
        {

            if (ricKey != null)
            {
                DirectionSpotSpread dss = new DirectionSpotSpread();
                dss.PairName = ricKey.Pairs[0];
                dss.PriceCategroyName = ricKey.Instrument;
                dss.SpotSpreadModifyDirection = Direction.Left;

                dss.Unit = unit;

                RateManagerHelper.Instant.DirectionFwdSpreadAllModify(dss);
            }
        }

        /// <summary>
        /// Validates and sends a manual edit of Bid, Ask, SwapBid or SwapAsk. While any column
        /// error is shown, the handler does nothing; within this class, errors are cleared only
        /// here and in RefreshRateTables. A value that is neither a decimal nor N/A is an error.
        /// For Ask and Bid, the new value is checked against the row's other side. For example,
        /// with Bid 1.20, an Ask of 1.10 fails because 1.10 is less than 1.20.
        /// </summary>
        private void gridViewFwd_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (!gridViewFwd.HasColumnErrors)
            {
                if (e.Column.Equals(this.colAsk) || e.Column.Equals(this.colBid) || e.Column.Equals(this.colSwapAsk) || e.Column.Equals(this.colSwapBid))
                {
                    String value = e.Value.ToString();

                    decimal t;
                    t = 0;

                    gridViewFwd.ClearColumnErrors();
                    //检查是否正确
                    if (!decimal.TryParse(value, out t) && !value.Equals("N/A"))
                    {
                        // Refocusing the failing column keeps the user on it. columnHasError tells
                        // EndEditing to put back currentEditingOldValue.
                        gridViewFwd.SetColumnError(e.Column, errorMsg.DisplayCaption);

                        gridViewFwd.FocusedColumn = e.Column;
                        columnHasError = true;
                        return;
                    }

                    //检查Ask大于Bid
                    if (!value.Equals("N/A"))
                    {
                            int selectedRowHandle = gridViewFwd.GetSelectedRows()[0];

                            selectedRowHandle = gridViewFwd.GetDataSourceRowIndex(selectedRowHandle);

                            ForwardModifyPo forwardModify = fwdList[selectedRowHandle];

                            decimal o = 0;

                            decimal b = 0;
                            // Stored prices that do not parse, such as N/A, count as 0 in the
                            // comparisons below.
                            decimal.TryParse(forwardModify.Bid, out b);
                            decimal.TryParse(forwardModify.Ask, out o);

                            decimal swapO = 0;

                            decimal swapB = 0;
                            decimal.TryParse(forwardModify.SwapBid, out swapB);
                            decimal.TryParse(forwardModify.SwapAsk, out swapO);

                            // Only the FWD Ask and Bid are compared. Swap values go on to sending
                            // once they parse.
                            if (e.Column.Equals(colAsk))
                            {
                                if (forwardModify != null)
                                {
                                    if (t.CompareTo(b) < 0)
                                    {
                                        gridViewFwd.SetColumnError(e.Column, unsideDownMsg.DisplayCaption);

                                        gridViewFwd.FocusedColumn = e.Column;
                                        columnHasError = true;
                                        return;
                                    }
                                }
                            }
                            if (e.Column.Equals(colBid))
                            {
                                if (forwardModify != null)
                                {
                                    if (t.CompareTo(o) > 0)
                                    {
                                        gridViewFwd.SetColumnError(e.Column, unsideDownMsg.DisplayCaption);

                                        gridViewFwd.FocusedColumn = e.Column;
                                        columnHasError = true;
                                        return;

                                    }
                                }
                            }

                    }
                }

                // Sends the FWD value as a manual spread for the selected row's tenor, tagged as
                // the Ask or Bid side, and then ends editing. An N/A entry fails TryParse and is
                // sent as 0.
                if (e.Column.Equals(this.colAsk) || e.Column.Equals(this.colBid))
                {
                    if (ricKey != null)
                {
                    ManualSpread mSpread = new ManualSpread();
                    
                    mSpread.PairName = ricKey.Pairs[0];
                    mSpread.PriceCategroyName = ricKey.Instrument;
                    
                    String value = e.Value.ToString();
                    decimal t;
                    t = 0;
                    decimal.TryParse(value, out t);
                    mSpread.Spread = Convert.ToDecimal(t);

                    int selectedRowHandle = gridViewFwd.GetSelectedRows()[0];

                    selectedRowHandle = gridViewFwd.GetDataSourceRowIndex(selectedRowHandle);

                    ForwardModifyPo modify = fwdList[selectedRowHandle];
                    if (modify != null)
                    {
                        mSpread.Tenor = modify.Tenor;
                    }

                    if (e.Column.Equals(colAsk))
                    {
                        mSpread.SpreadType = "Ask";
                    }

                    if (e.Column.Equals(colBid))
                    {
                        mSpread.SpreadType = "Bid";
                    }

                    mSpread.SymbolType = SpreadType.FWD;

                    RateManagerHelper.Instant.ManualSpreadModify(mSpread);

                    // Ending the edit clears the row's editing flag, so live messages start
                    // updating this cell again.
                    this.EndEditing();
                }


                }


                // The same send for the swap columns, tagged with the SWAP symbol type.
                if (e.Column.Equals(this.colSwapAsk) || e.Column.Equals(this.colSwapBid))
                {
                    if (ricKey != null)
                {
                    ManualSpread mSpread = new ManualSpread();

                    mSpread.PairName = ricKey.Pairs[0];
                    mSpread.PriceCategroyName = ricKey.Instrument;

                    String value = e.Value.ToString();
                    decimal t;
                    t = 0;
                    decimal.TryParse(value, out t);
                    mSpread.Spread = Convert.ToDecimal(t);

                    int selectedRowHandle = gridViewFwd.GetSelectedRows()[0];

                    selectedRowHandle = gridViewFwd.GetDataSourceRowIndex(selectedRowHandle);

                    ForwardModifyPo modify = fwdList[selectedRowHandle];
                    if (modify != null)
                    {
                        mSpread.Tenor = modify.Tenor;
                    }

                    if (e.Column.Equals(colSwapAsk))
                    {
                        mSpread.SpreadType = "Ask";
                    }

                    if (e.Column.Equals(colSwapBid))
                    {
                        mSpread.SpreadType = "Bid";
                    }

                    mSpread.SymbolType = SpreadType.SWAP;

                    RateManagerHelper.Instant.ManualSpreadModify(mSpread);

                    this.EndEditing();
                }


                }
            }

           
        }



        /// <summary>
        /// Controls whether a double-click may arm the swap cells. A cell that is already armed
        /// stays armed.
        /// </summary>
        public void SetSwapManual(bool flag)
        {
            this.swapBidAllowEdit = flag;
            this.swapAskAllowEdit = flag;
        }

        /// <summary>
        /// Shows or hides the swap columns and their checkbox together. It also sets the flags that
        /// let ceSwapRate_CheckedChanged act, so GetSwapRateChecked changes no column until this
        /// has been called with true.
        /// </summary>
        public void SetSwapVisable(bool flag)
        {
            this.swapBidVisable = flag;
            this.swapAskVisable = flag;

            this.ceSwapRate.Visible = flag;
            this.colSwapBid.Visible = flag;
            this.colSwapAsk.Visible = flag;
            this.colSwapStatus.Visible = flag;
            this.colSwapFeed.Visible = flag;
        }

        /// <summary>
        /// Controls whether a double-click may arm the FWD Bid and Ask cells.
        /// </summary>
        public void SetManual(bool flag)
        {
            this.bidAllowEdit = flag;
            this.askAllowEdit = flag;
        }

        /// <summary>
        /// Shows or hides every directional nudge control at once: the four grid columns, the step
        /// editor with its label, and forwardRateAjust2.
        /// </summary>
        public void SetSpread(bool flag)
        {
            this.colLeft.Visible = flag;
            this.colRight.Visible = flag;
            this.colTop.Visible = flag;
            this.colBottom.Visible = flag;
            this.lbcSkewValue.Visible = flag;
            this.seSkewValue.Visible = flag;
            this.forwardRateAjust2.Visible = flag;
        }

        /// <summary>
        /// Colours the four price cells by the row's FWD Status. Started rows use the grid's normal
        /// row look, stopped rows get a light grey background and an italic font, and any other
        /// status keeps the default look. The swap cells also follow Status, not SwapStatus.
        /// </summary>
        private void gridViewFwd_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.Equals(this.colAsk) || e.Column.Equals(this.colBid) || e.Column.Equals(this.colSwapAsk) || e.Column.Equals(this.colSwapBid))
            {
                int rowindex = gridViewFwd.GetDataSourceRowIndex(e.RowHandle);
                ForwardModifyPo modify = fwdList[rowindex];
                if (modify != null)
                {
                    String status = modify.Status;
                    if (MQStatus.Started.Equals(status))
                    {
                        e.Appearance.BackColor = gridViewFwd.Appearance.Row.BackColor;

                        e.Appearance.Font = gridViewFwd.Appearance.Row.Font;
                    }
                    else if (MQStatus.Stoped.Equals(status))
                    {

                        e.Appearance.BackColor = System.Drawing.Color.LightGray;

                        // A new Font is built from the current family and size, so only the style
                        // changes.
                        e.Appearance.Font = new Font(e.Appearance.Font.FontFamily.Name, e.Appearance.Font.Size, System.Drawing.FontStyle.Italic);
                    }


                }
            }
        }

        /// <summary>
        /// Requests the feed source for the selected tenor's FWD price. If that row is stopped, it
        /// then calls riicbStatus_Click, which sends Start for the same row.
        /// </summary>
        private void riicbFeed_Click(object sender, EventArgs e)
        {
            if (ricKey != null)
            {
                int selectedRowHandle = gridViewFwd.GetSelectedRows()[0];

                selectedRowHandle = gridViewFwd.GetDataSourceRowIndex(selectedRowHandle);

                ForwardModifyPo modify = fwdList[selectedRowHandle];
                if (modify != null)
                {
                    Feed fd = new Feed();
                    fd.PairName = ricKey.Pairs[0];
                    fd.PriceCategroyName = ricKey.Instrument;
                    fd.Tenor = modify.Tenor;
                    fd.SpreadType = SpreadType.FWD;

                    RateManagerHelper.Instant.Feed(fd);
                    seSkewValue.Focus();
                    if (modify.Status.Equals(MQStatus.Stoped))
                    {
                        this.riicbStatus_Click(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Swap version of riicbFeed_Click. It checks SwapStatus and restarts through
        /// riicbSwapStatus_Click.
        /// </summary>
        private void riicbSwapFeed_Click(object sender, EventArgs e)
        {
            if (ricKey != null)
            {
                int selectedRowHandle = gridViewFwd.GetSelectedRows()[0];

                selectedRowHandle = gridViewFwd.GetDataSourceRowIndex(selectedRowHandle);

                ForwardModifyPo modify = fwdList[selectedRowHandle];
                if (modify != null)
                {
                    Feed fd = new Feed();
                    fd.PairName = ricKey.Pairs[0];
                    fd.PriceCategroyName = ricKey.Instrument;
                    fd.Tenor = modify.Tenor;
                    fd.SpreadType = SpreadType.SWAP;

                    RateManagerHelper.Instant.Feed(fd);
                    seSkewValue.Focus();
                    if (MQStatus.Stoped.Equals(modify.SwapStatus))
                    {
                        this.riicbSwapStatus_Click(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Moving focus to another column or row ends any armed edit, so no edit stays open on a
        /// cell the user has left.
        /// </summary>
        private void gridViewFwd_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            this.EndEditing();
        }

        private void gridViewFwd_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.EndEditing();
        }

        /// <summary>
        /// Disarms the armed cell. It makes the column read-only again and clears the row's editing
        /// flag so UpdateMessage may overwrite the cell. If the last value failed a check, it puts
        /// back the text from before the edit. It then repaints the cell and resets the shared
        /// editing fields.
        /// </summary>
        private void EndEditing()
        {
            GridColumn column = columnEditing;
            // Does nothing unless BeginEditing armed a column. The field is chosen by the column
            // armed by BeginEditing, and the row is the one saved by BeginEditing.
            if (column != null && columnEditing != null)
            {
                columnEditing.OptionsColumn.AllowEdit = false;
                int dataRowIndex = gridViewFwd.GetDataSourceRowIndex(rowHandle);
                ForwardModifyPo fwd = fwdList[dataRowIndex];
                if (fwd != null)
                {
                    if (column.Equals(colBid))//bid
                    {
                        fwd.BidEditing = false;

                        if (columnHasError)
                        {
                            fwd.Bid = currentEditingOldValue;
                        }

                        this.RefreshRateCell(rowHandle, columnEditing);

                        this.rowHandle = -1;
                        columnHasError = false;
                        currentEditingOldValue = "";
                        columnEditing = null;
                    }

                    if (column.Equals(colAsk))
                    {
                        fwd.AskEditing = false;

                        if (columnHasError)
                        {
                            fwd.Ask = currentEditingOldValue;
                        }

                        this.RefreshRateCell(rowHandle, columnEditing);

                        this.rowHandle = -1;
                        columnHasError = false;
                        currentEditingOldValue = "";
                        columnEditing = null;
                    }

                    if (column.Equals(colSwapBid))
                    {
                        fwd.SwapBidEditing = false;

                        if (columnHasError)
                        {
                            fwd.SwapBid = currentEditingOldValue;
                        }

                        this.RefreshRateCell(rowHandle, columnEditing);

                        this.rowHandle = -1;
                        columnHasError = false;
                        currentEditingOldValue = "";
                        columnEditing = null;
                    }

                    if (column.Equals(colSwapAsk))
                    {
                        fwd.SwapAskEditing = false;

                        if (columnHasError)
                        {
                            fwd.SwapAsk = currentEditingOldValue;
                        }

                        this.RefreshRateCell(rowHandle, columnEditing);

                        this.rowHandle = -1;
                        columnHasError = false;
                        currentEditingOldValue = "";
                        columnEditing = null;
                    }

                }
            }


        }

        /// <summary>
        /// Arms one cell for editing on a double-click. Only a focused Bid, Ask, SwapBid or SwapAsk
        /// column qualifies, and only when its allow flag is set. It records the first selected
        /// row's handle and the column, and enables editing on that column. It also marks the row
        /// as being edited so live updates skip it, and saves the current text in case a check
        /// fails.
        /// </summary>
        private void BeginEditing()
        {
            GridColumn column = gridViewFwd.FocusedColumn;
            if (column != null)
            {
                if (column.Equals(colAsk) || column.Equals(colBid))
                {
                    int selectedRowHandle = gridViewFwd.GetSelectedRows()[0];
                    // The field keeps the raw handle, not the data index, because EndEditing and
                    // RefreshRateCell work with handles.
                    rowHandle = selectedRowHandle;
                    selectedRowHandle = gridViewFwd.GetDataSourceRowIndex(rowHandle);

                    ForwardModifyPo fwd = fwdList[selectedRowHandle];

                    if (fwd != null)
                    {

                        if (column.Equals(colBid))//bid
                        {
                            if (bidAllowEdit)
                            {
                                columnEditing = column;
                                // The column can be edited only while it is armed; EndEditing
                                // turns AllowEdit back off.
                                column.OptionsColumn.AllowEdit = true;
                                fwd.BidEditing = true;
                                currentEditingOldValue = fwd.Bid;
                                columnHasError = false;
                            }

                        }

                        if (column.Equals(colAsk))
                        {
                            if (askAllowEdit)
                            {
                                columnEditing = column;
                                column.OptionsColumn.AllowEdit = true;
                                fwd.AskEditing = true;
                                currentEditingOldValue = fwd.Ask;
                                columnHasError = false;
                            }
                        }
                    }
                }
            }

            if (column != null)
            {
                if (column.Equals(colSwapAsk) || column.Equals(colSwapBid))
                {
                    int selectedRowHandle = gridViewFwd.GetSelectedRows()[0];
                    rowHandle = selectedRowHandle;
                    selectedRowHandle = gridViewFwd.GetDataSourceRowIndex(rowHandle);

                    ForwardModifyPo fwd = fwdList[selectedRowHandle];

                    if (fwd != null)
                    {

                        if (column.Equals(colSwapBid))//bid
                        {
                            if (swapBidAllowEdit)
                            {
                                columnEditing = column;
                                column.OptionsColumn.AllowEdit = true;
                                fwd.SwapBidEditing = true;
                                currentEditingOldValue = fwd.SwapBid;
                                columnHasError = false;
                            }

                        }

                        if (column.Equals(colSwapAsk))
                        {
                            if (swapAskAllowEdit)
                            {
                                columnEditing = column;
                                column.OptionsColumn.AllowEdit = true;
                                fwd.SwapAskEditing = true;
                                currentEditingOldValue = fwd.SwapAsk;
                                columnHasError = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking is the only way into editing, because the designer leaves the price
        /// columns with AllowEdit false.
        /// </summary>
        private void gridViewFwd_DoubleClick(object sender, EventArgs e)
        {
            BeginEditing();
        }

        /// <summary>
        /// Shows or hides the four swap columns to match the checkbox and saves the choice. It does
        /// nothing until SetSwapVisable(true) has been called, so the checkbox cannot reveal swap
        /// columns the panel was told to hide.
        /// </summary>
        private void ceSwapRate_CheckedChanged(object sender, EventArgs e)
        {
            if (swapBidVisable || swapAskVisable)
            { 
            if (ceSwapRate.Checked)
            {
                this.colSwapBid.Visible = true;
                this.colSwapAsk.Visible = true;
                this.colSwapStatus.Visible = true;
                this.colSwapFeed.Visible = true;
            }
            else
            {
                this.colSwapFeed.Visible = false;
                this.colSwapStatus.Visible = false;
                this.colSwapBid.Visible = false;
                this.colSwapAsk.Visible = false; 
            }
            this.saveSwapRateChecked();
           }
        }


        /// <summary>
        /// Restores the current user's saved checkbox state. The stored text TRUE checks the box
        /// and any other text clears it. The change handler is then called directly so the columns
        /// follow even when Checked did not change. With no saved entry, nothing changes.
        /// </summary>
        public void GetSwapRateChecked()
        {
           UserDataObject userData = UserDataManager.Instance.GetUserObject(LocalParams.LOCATION_PARAM, Common.LocalEnv.UserInfo.UserName, "Pbox_ForwardModifyPanel_SwapRate");
           if (userData != null)
           {
               ceSwapRate.Checked = userData.Value == "TRUE" ? true : false;
               ceSwapRate_CheckedChanged(null, null);
           }
        }


        /// <summary>
        /// Saves the checkbox as TRUE or FALSE, the upper-case form of the bool's ToString text. It
        /// uses the same location, user and key that GetSwapRateChecked reads.
        /// </summary>
        public void saveSwapRateChecked()
        {
           UserDataObject userData = new UserDataObject();
           userData.Location = LocalParams.LOCATION_PARAM;
           userData.UserName = Common.LocalEnv.UserInfo.UserName;
           userData.Key = "Pbox_ForwardModifyPanel_SwapRate";
           userData.Value = ceSwapRate.Checked.ToString().ToUpper().Trim();

           UserDataManager.Instance.SaveUserObject(userData);
        }

    }
}
