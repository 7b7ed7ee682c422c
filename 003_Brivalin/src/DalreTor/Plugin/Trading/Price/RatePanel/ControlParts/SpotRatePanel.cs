/*
 * Draws a self-painted spot rate tile for one currency pair: a row of five volume buttons, bid and
 * ask labels with large point digits, and three editable spread buttons per side. Each region is a
 * ButtonParas rectangle that this control hit-tests and paints itself, with no child controls.
 * initData reads the pair's decimal places, a per-user modifier and the pricing handler, then
 * fetches one price and subscribes on a pool thread. Each OfrRate is marshalled to the UI thread,
 * shifted by the scaled modifier and split into a big-figure label and point digits. Volume and
 * spread choices are stored through DataMemoryHelper under keys built from user, rate set, pair
 * and slot, so stored values load only once RateSet is assigned.
 */
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.CustomForms;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Helper;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Modifier;
using Brivalin.Common.Price;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Ats.Model.Pricing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.ControlParts
{
    public class SpotRatePanel : XtraUserControl, ISubScribePrice
    {
        /// <summary>
        /// Holds the Graphics created by the draw overloads that take no Graphics argument; OnPaint
        /// draws with the event's own Graphics instead.
        /// </summary>
        Graphics graphics = null;
        ButtonParas preSelectVolume = new ButtonParas();
        /// <summary>
        /// The volume button currently drawn bold and underlined. RefreshVolume sets it to null
        /// when that button's text is blanked, then selects the first button.
        /// </summary>
        ButtonParas selectVolume = null;
        /// <summary>
        /// The spread button last pressed with the left or right mouse button. The spread popup's
        /// editor handlers write into this button, so it must be set before that popup opens.
        /// </summary>
        ButtonParas selectButton = null;
        ISymbol ISymbol = null;
        /// <summary>
        /// Decimal places for the pair. It stays 4 until initData reads it from the symbol service,
        /// and both modifier scaling and price formatting depend on it.
        /// </summary>
        int Dps = 4;
        IPrice IPrice = null;
        /// <summary>
        /// Price request built once in initData; the same object is passed to SubScribePrice and
        /// later to UnSubScribePrice in End.
        /// </summary>
        PriceParas paras = null;

        string ccyPair = null;
        string instrGrpId = null;

        string account;
        string rateSet;

        /// <summary>
        /// The five volume buttons from left to right; index i shows ltDatasource[i] and is stored
        /// in slot Volume(i+1).
        /// </summary>
        List<ButtonParas> ltVolumes = new List<ButtonParas>();
        /// <summary>
        /// Ordered volume values behind the buttons. After an insert it can hold more than five,
        /// but only the first five are shown and stored.
        /// </summary>
        List<DefaultVolume> ltDatasource = new List<DefaultVolume>();
        List<ButtonParas> ltBidAskSpread = new List<ButtonParas>();

        #region 模型

        Position position = new Position(0, 0, 0, 0);

        /// <summary>
        /// Set when at least one stored volume is found. While it is false, GetMemoryData falls
        /// back to five default volumes. The RateSet setter clears it before reloading.
        /// </summary>
        bool isHasMomory = false;
        bool oneClick = false;

        /// <summary>
        /// Offsets added to every incoming bid and ask price. initModifier has already scaled them
        /// to the pair's decimal places, and they are zero until it runs.
        /// </summary>
        decimal bidModifier = 0M;
        decimal askModifier = 0M;
        
        public bool OneClick { get => oneClick; set => oneClick = value; }

        public string Account { get => account; set => account = value; }

        /// <summary>
        /// The rate set is part of every memory key, so assigning it clears the loaded flag and
        /// reloads stored volumes and spreads. Assigning the same value reloads again.
        /// </summary>
        public string RateSet
        {
            get => rateSet;
            set
            {
                rateSet = value;
                isHasMomory = false;
                GetMemoryData();
            }
        }

        public Position Position { get => position; set => position = value; }

        /// <summary>
        /// Minimum sizes come from shared RateEnvDef constants, not from the layout computed in
        /// initControlSize.
        /// </summary>
        public float MinWidth { get => RateEnvDef.SpotRatePanel_MinWidth; }

        public float MinHeight { get => RateEnvDef.SpotRatePanel_MinHeight; }

        /// <summary>
        /// Gap in pixels between neighbouring regions and between the regions and the control edge.
        /// </summary>
        const int space = 2;
        /// <summary>
        /// Each ButtonParas holds the text, type, rectangle and style of one painted region. The
        /// mouse and paint handlers reach them through these fields.
        /// </summary>
        private ButtonParas btnBid = new ButtonParas("Bid", ButtonType.Older);
        private ButtonParas btnBidPoint = new ButtonParas("---", ButtonType.Point);
        /// <summary>
        /// Default spread texts. GetMemoryData replaces them with stored values, and the spread
        /// popup replaces them with values the user enters.
        /// </summary>
        private ButtonParas btnBidMinus = new ButtonParas("-10", ButtonType.Modify);
        private ButtonParas btnBidPlus = new ButtonParas("+20", ButtonType.Modify);
        private ButtonParas btnBidZero = new ButtonParas("0", ButtonType.Modify);

        private ButtonParas btnAsk = new ButtonParas("Ask", ButtonType.Older);
        private ButtonParas btnAskPoint = new ButtonParas("---", ButtonType.Point);
        private ButtonParas btnAskMinus = new ButtonParas("-10", ButtonType.Modify);
        private ButtonParas btnAskPlus = new ButtonParas("+20", ButtonType.Modify);
        private ButtonParas btnAskZero = new ButtonParas("0", ButtonType.Modify);

        /// <summary>
        /// Default volume labels, which RefreshVolume overwrites from ltDatasource.
        /// </summary>
        private ButtonParas btnVolue1 = new ButtonParas("5M", ButtonType.Volume);
        private ButtonParas btnVolue2 = new ButtonParas("10M", ButtonType.Volume);
        private ButtonParas btnVolue3 = new ButtonParas("15M", ButtonType.Volume);
        private ButtonParas btnVolue4 = new ButtonParas("20M", ButtonType.Volume);
        private ButtonParas btnVolue5 = new ButtonParas("25M", ButtonType.Volume);

        /// <summary>
        /// "--" in the bid or ask label means no price has arrived yet. In that state, releasing
        /// the mouse on an Older or Point button shows an error instead of resetting the button.
        /// </summary>
        private ButtonParas lbcBid = new ButtonParas("--");
        private ButtonParas lbcAsk = new ButtonParas("--");
        private ButtonParas lbcPair = new ButtonParas("");

        #endregion
        public SpotRatePanel()
        {
            // UserPaint with double buffering and AllPaintingInWmPaint lets OnPaint draw every
            // region without flicker. ResizeRedraw repaints the whole control whenever it is
            // resized.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.ResizeRedraw | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            InitializeComponent();
        }

        public SpotRatePanel(string ccyPair,string instrGrpId,Position pos) : this()
        {
            position = pos;
            this.ccyPair = ccyPair;
            this.instrGrpId = instrGrpId;

            // Set the pair text before init, because getMemoryKey builds its keys from
            // lbcPair.Text.
            this.lbcPair.Text = ccyPair;
            init();
            ((UserLookAndFeel)this.LookAndFeel).StyleChanged += LookAndFeel_StyleChanged;
            // Calling the handler once applies the current skin at construction instead of waiting
            // for the first style change.
            LookAndFeel_StyleChanged(null, null);
        }

        /// <summary>
        /// Loads this user's modifier for the pair's offer group and scales it down by a factor of
        /// ten per decimal place. For example, with Dps 4 a stored bid modifier of 5 becomes 5 ×
        /// 0.1⁴ = 0.0005. Dps must already hold the pair's value, so this runs from initData after
        /// GetDps. An instrGrpId missing from instrGrpIdDic makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private void initModifier()
        {
            IModifier iModifier = SpringHelper.GetObject<IModifier>("IModifier");
            ModifierParams modifierParams = new ModifierParams();
            modifierParams.UserName = LocalEnv.UserInfo.UserName;
            modifierParams.Instrument = RatePanelStaticData.instrGrpIdDic[this.instrGrpId].OfrGrpgNm;
            modifierParams.CcyPair = this.ccyPair;
            modifierParams.ModifierType = ModifierType.CPPRFOSN;
                
            Modifier modifier = iModifier.GetModifier(modifierParams);
            this.askModifier = modifier.AskModifier;
            this.bidModifier = modifier.BidModifier;
            // Using decimal keeps the repeated tenths exact, so the scaled offset adds to prices
            // without binary rounding.
            decimal tenModifier = Convert.ToDecimal("0.1");
            for (int i = 0; i < this.Dps; i++)
            {
                this.bidModifier *= tenModifier;
                this.askModifier *= tenModifier;
            }
        }


        /// <summary>
        /// Call this after construction to start pricing. Dps is read before initModifier because
        /// the modifier scaling needs it. The first fetch and the subscription run on a thread-pool
        /// thread, so OnPrice can be entered off the UI thread.
        /// </summary>
        public void initData()
        {
            ISymbol = SpringHelper.GetObject<ISymbol>("PairSymbol");
            Dps = ISymbol.GetDps(ccyPair);

            IPrice = SpringHelper.GetObject<IPrice>("PricingHandler");

            initModifier();

            paras = new PriceParas()
            {
                Instrument = instrGrpId,
                Symbol = ccyPair,
                Type = "01",
                IsCache = true
            };
            if (IPrice != null)
            {
                // The blocking GetNewPrice call stays off the UI thread. Passing its result to
                // OnPrice paints a value before any subscription update arrives.
                System.Threading.ThreadPool.QueueUserWorkItem(o =>
                {
                    try
                    {
                        OfrRate ofrRate = IPrice.GetNewPrice(paras);
                        if (ofrRate != null)
                        {
                            OnPrice(ofrRate);
                        }
                        // IPrice is checked again here. If End has already run and set it to null,
                        // no subscription is opened for a panel that is being torn down.
                        if (IPrice != null) { IPrice.SubScribePrice(this.paras, this); }
                    }
                    catch (Exception ex)
                    {
                        // A failure is only logged; the labels keep "--" until some price reaches
                        // OnPrice.
                        LogHelper.Warn(string.Format("SpotRatePanel catch Exception {0} during initData", ex.Message));
                    }
                });
            }
        }

        /// <summary>
        /// Maps the two custom skin names to dark or normal drawing. Any other skin name leaves the
        /// buttons' skin as it was.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            switch (this.LookAndFeel.ActiveSkinName)
            {
                case "Custom Metropolis Dark":
                    setSkinName(SkinNameType.Dark);
                    break;
                case "Custom Metropolis":
                    setSkinName(SkinNameType.Normal);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Copies the skin onto the volume, bid, ask and pair regions. lbcBid and lbcAsk are not
        /// touched and keep the green and red backgrounds set in initControlInfo.
        /// </summary>
        private void setSkinName(SkinNameType skinNameType)
        {
            this.btnVolue1.SkinName= skinNameType;
            this.btnVolue2.SkinName = skinNameType;
            this.btnVolue3.SkinName = skinNameType;
            this.btnVolue4.SkinName = skinNameType;
            this.btnVolue5.SkinName = skinNameType;

            this.btnBid.SkinName = skinNameType;
            this.btnBidPoint.SkinName = skinNameType;
            this.btnBidMinus.SkinName = skinNameType;
            this.btnBidZero.SkinName = skinNameType;
            this.btnBidPlus.SkinName = skinNameType;

            this.btnAsk.SkinName = skinNameType;
            this.btnAskPoint.SkinName = skinNameType;
            this.btnAskMinus.SkinName = skinNameType;
            this.btnAskZero.SkinName = skinNameType;
            this.btnAskPlus.SkinName = skinNameType;

            this.lbcPair.SkinName = skinNameType;
        }

        /// <summary>
        /// Wires the mouse, size and dispose handlers, then fills the button lists and their slot
        /// metadata.
        /// </summary>
        private void init()
        {
            InitEvent();
            initControlInfo();
        }

        private void InitEvent()
        {
            this.SizeChanged += SpotRatePanel_SizeChanged;
            this.MouseDown += SpotRatePanel_MouseDown;
            this.MouseUp += SpotRatePanel_MouseUp;
            this.MouseEnter += SpotRatePanel_MouseEnter;
            this.MouseLeave += SpotRatePanel_MouseLeave;
            this.Disposed += SpotRatePanel_Disposed;
        }

        /// <summary>
        /// 初始化控件内容显示、大小等
        /// </summary>
        private void initControlInfo()
        {
            // The order of these lists decides which ltDatasource entry and which memory slot each
            // button uses.
            ltVolumes.AddRange(new ButtonParas[]{btnVolue1,btnVolue2,btnVolue3,btnVolue4,btnVolue5});
            ltBidAskSpread.AddRange(new ButtonParas[] { btnBidMinus, btnBidZero, btnBidPlus, btnAskMinus, btnAskZero, btnAskPlus });

            lbcAsk.IsLabel = true;
            lbcPair.IsLabel = true;
            lbcBid.IsLabel = true;

            lbcBid.BackColor = Color.Green;
            lbcAsk.BackColor = Color.Red;
            lbcPair.IsPair = true;

            btnBidPoint.PointType = CommonParts.Models.PointType.Bid;
            btnAskPoint.PointType = CommonParts.Models.PointType.Ask;

            // MemoryType gives each button its own storage slot through getMemoryKey.
            btnVolue1.MemoryType = MemoryType.Volume1;
            btnVolue2.MemoryType = MemoryType.Volume2;
            btnVolue3.MemoryType = MemoryType.Volume3;
            btnVolue4.MemoryType = MemoryType.Volume4;
            btnVolue5.MemoryType = MemoryType.Volume5;
            btnBidMinus.MemoryType = MemoryType.BidMinus;
            btnBidZero.MemoryType = MemoryType.BidZero;
            btnBidPlus.MemoryType = MemoryType.BidPlus;
            btnAskMinus.MemoryType = MemoryType.AskMinus;
            btnAskZero.MemoryType = MemoryType.AskZero;
            btnAskPlus.MemoryType = MemoryType.AskPlus;

            // RateSet is normally still empty during construction, so stored values load later
            // through the RateSet setter. Until then ltDatasource is empty, RefreshVolume blanks
            // all five volume buttons, and nothing is selected.
            if (!string.IsNullOrEmpty(this.RateSet)) this.GetMemoryData();
            RefreshVolume();
            
        }

        /// <summary>
        /// Rebuilds ltDatasource from the five stored volume slots and skips empty ones. Stored
        /// values in slots 1 and 3, for example, end up on buttons 1 and 2. If no slot holds a
        /// value, the defaults 5M to 25M are used. Each spread button's text is then restored from
        /// its slot, and buttons with no stored value keep their current text.
        /// </summary>
        private void GetMemoryData()
        {
            ltDatasource.Clear();
            foreach (ButtonParas btnP in ltVolumes)
            {
                string voleKey = getMemoryKey(btnP.MemoryType);
                string Volume = DataMemoryHelper.GetData(voleKey);
                if (!string.IsNullOrEmpty(Volume))
                {
                    ltDatasource.Add(DefaultVolume.CreateDefaultVolume(Volume));
                    isHasMomory = true;
                }
            }
            // The defaults apply only when none of the five slots returned a non-empty value.
            if (!isHasMomory)
            {
                ltDatasource.Add(DefaultVolume.CreateDefaultVolume("5M"));
                ltDatasource.Add(DefaultVolume.CreateDefaultVolume("10M"));
                ltDatasource.Add(DefaultVolume.CreateDefaultVolume("15M"));
                ltDatasource.Add(DefaultVolume.CreateDefaultVolume("20M"));
                ltDatasource.Add(DefaultVolume.CreateDefaultVolume("25M"));
            }
            RefreshVolume();

            foreach (ButtonParas btnP in ltBidAskSpread)
            {
                string spreadKey = getMemoryKey(btnP.MemoryType);
                string spread = DataMemoryHelper.GetData(spreadKey);
                if (!string.IsNullOrEmpty(spread))
                {
                    btnP.Text = spread;
                }
            }
        }


        private string getMemoryKey(MemoryType memoryType)
        {
            // Example: user "u1", rate set "RS1", pair "USD/CNY" and slot Volume1 give
            // "u1_RS1_USD.CNY_Volume1". The slash becomes a dot, and the key changes whenever
            // RateSet or the pair text changes.
            return string.Format("{0}_{1}_{2}_{3}", LocalEnv.UserInfo.UserName, this.RateSet, this.lbcPair.Text.Replace("/", "."), memoryType.ToString());
        }

        /// <summary>
        /// Formats rate to dsp_1 decimals and splits off the last two characters as the point
        /// digits. Example: "1.23456" with 4 decimals becomes "1.2346", so rate becomes "1.23" and
        /// point becomes "46 ". Null or empty input is treated as "0".
        /// </summary>
        private void split(ref string rate, ref string point, int dsp_1)
        {
            if (rate == null || rate.Length.Equals(0))
            {
                rate = "0";
            }

            // The N format rounds to dsp_1 decimals and inserts the current culture's group
            // separators, so 1234.5 with 4 decimals becomes "1,234.5000" under an English culture.
            string format = "{0:N" + dsp_1.ToString() + "}";
            rate = string.Format(format, double.Parse(rate));

            string fxrate = rate.ToString();
            string fr = fxrate;
            string fd = "00";
            int fxrateLength = fxrate.Length;
            // Text of three characters or fewer stays whole as the rate, and the point falls back
            // to "00". For example, "1.5" gives rate "1.5" and point "00 ".
            if (fxrateLength > 3)
            {
                fr = fxrate.Substring(0, fxrateLength - 2);
                fd = fxrate.Substring(fxrateLength - 2, 2);
            }
            rate = fr;
            // Trimming '.' covers one-decimal pairs. "12.5" yields fd ".5", so point becomes "5"
            // and the padding below makes it "5  ".
            point = fd.Trim('.');

            // Padding to three characters keeps the point text at a fixed width between updates.
            for (int i = point.Length; i < 3; i++)
            {
                point = point + " ";
            }
        }

        /// <summary>
        /// Copies up to five ltDatasource entries onto the buttons and blanks the rest. Example:
        /// with three entries, buttons 1 to 3 show them and buttons 4 and 5 become empty. A
        /// selection whose text matched a blanked button is dropped, and the first button is
        /// selected instead. An empty list leaves nothing selected, because setSelectVolume ignores
        /// empty text.
        /// </summary>
        private void RefreshVolume()
        {
            for (int i = 0; i < ltDatasource.Count; i++)
            {
                ltVolumes[i].Text=ltDatasource[i].ShortName;
                this.Invalidate(ltVolumes[i].Rectangle);

                // The break caps the copy at five when an insert has grown ltDatasource past five
                // entries.
                if (i == 4)
                    break;
            }
            if (ltDatasource.Count < 5)
            {
                for (int i = ltDatasource.Count; i < 5; i++)
                {
                    // The selection is matched by text, not by button identity, against the text
                    // the slot held before blanking.
                    if (selectVolume != null && selectVolume.Text.Equals(ltVolumes[i].Text))
                        selectVolume = null;
                    ltVolumes[i].Text ="";
                    this.Invalidate(ltVolumes[i].Rectangle);
                }
            }


            if(selectVolume==null)
            {
                setSelectVolume(ltVolumes[0].Text);
            }
        }

        private void SpotRatePanel_MouseLeave(object sender, EventArgs e)
        {
        }

        private void SpotRatePanel_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 鼠标抬起
        /// </summary>
        private void SpotRatePanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Every button receives the event, and ButtonAction's own hit test decides which one
            // reacts. The cursor is reset first because a press on an action button set it to a
            // hand.
            this.Cursor = Cursors.Default;
            ButtonAction(e.Location, btnBid, ButtonActionType.Up, e.Button);
            ButtonAction(e.Location, btnBidMinus, ButtonActionType.Up, e.Button);
            ButtonAction(e.Location, btnBidPlus, ButtonActionType.Up, e.Button);
            ButtonAction(e.Location, btnBidPoint, ButtonActionType.Up, e.Button);
            ButtonAction(e.Location, btnBidZero, ButtonActionType.Up, e.Button);

            ButtonAction(e.Location, btnAsk, ButtonActionType.Up, e.Button);
            ButtonAction(e.Location, btnAskMinus, ButtonActionType.Up, e.Button);
            ButtonAction(e.Location, btnAskPlus, ButtonActionType.Up, e.Button);
            ButtonAction(e.Location, btnAskPoint, ButtonActionType.Up, e.Button);
            ButtonAction(e.Location, btnAskZero, ButtonActionType.Up, e.Button);

            ButtonAction(e.Location, btnVolue1, ButtonActionType.Up, e.Button);
            ButtonAction(e.Location, btnVolue2, ButtonActionType.Up, e.Button);
            ButtonAction(e.Location, btnVolue3, ButtonActionType.Up, e.Button);
            ButtonAction(e.Location, btnVolue4, ButtonActionType.Up, e.Button);
            ButtonAction(e.Location, btnVolue5, ButtonActionType.Up, e.Button);
        }

        /// <summary>
        /// 鼠标单击
        /// </summary>
        private void SpotRatePanel_MouseDown(object sender, MouseEventArgs e)
        {
            // As on release, every button is offered the press and only the one under the pointer
            // changes state.
            ButtonAction(e.Location, btnBid, ButtonActionType.Down, e.Button);
            ButtonAction(e.Location, btnBidMinus, ButtonActionType.Down, e.Button);
            ButtonAction(e.Location, btnBidPlus, ButtonActionType.Down, e.Button);
            ButtonAction(e.Location, btnBidPoint, ButtonActionType.Down, e.Button);
            ButtonAction(e.Location, btnBidZero, ButtonActionType.Down, e.Button);

            ButtonAction(e.Location, btnAsk, ButtonActionType.Down, e.Button);
            ButtonAction(e.Location, btnAskMinus, ButtonActionType.Down, e.Button);
            ButtonAction(e.Location, btnAskPlus, ButtonActionType.Down, e.Button);
            ButtonAction(e.Location, btnAskPoint, ButtonActionType.Down, e.Button);
            ButtonAction(e.Location, btnAskZero, ButtonActionType.Down, e.Button);

            ButtonAction(e.Location, btnVolue1, ButtonActionType.Down, e.Button);
            ButtonAction(e.Location, btnVolue2, ButtonActionType.Down, e.Button);
            ButtonAction(e.Location, btnVolue3, ButtonActionType.Down, e.Button);
            ButtonAction(e.Location, btnVolue4, ButtonActionType.Down, e.Button);
            ButtonAction(e.Location, btnVolue5, ButtonActionType.Down, e.Button);
        }

        /// <summary>
        /// 按钮操作
        /// </summary>
        private void ButtonAction(Point pt, ButtonParas btnP, ButtonActionType baType, MouseButtons mb)
        {
            // Dispatches on ButtonType. Volume buttons: a left press selects, a left release
            // restores the style, a right press selects and opens the volume menu. Older and Point
            // buttons: a left press focuses, a left release restores the style unless a price is
            // missing. Modify buttons: a press records selectButton, and a right press opens the
            // spread editor. Only a changed region is invalidated.
            bool isAction = false;
            if (btnP.ButtonType == ButtonType.Volume)
            {
                if (isInRectangle(pt, btnP.Rectangle))
                {
                    // Empty volume slots ignore left clicks. A right click on an empty slot still
                    // opens the menu, so New or Custom can fill it.
                    if (mb == MouseButtons.Left && baType == ButtonActionType.Down &&!string.IsNullOrEmpty(btnP.Text))
                    {
                        setSelectVolume(btnP.Text);
                    }
                    else if (mb == MouseButtons.Left && baType == ButtonActionType.Up && !string.IsNullOrEmpty(btnP.Text))
                    {
                        btnP.ButtonStyle = ButtonStyle.ButtonNormal;
                    }
                    else if (mb == MouseButtons.Right && baType == ButtonActionType.Down)
                    {
                        // setSelectVolume ignores empty text, so a right click on a blank slot
                        // keeps the earlier selection as the target for Custom.
                        this.setSelectVolume(btnP.Text);
                        showVolumePopup(pt);
                    }
                }
            }
            else if (btnP.ButtonType == ButtonType.Older)
            {
                if (isInRectangle(pt, btnP.Rectangle) && mb == MouseButtons.Left)
                {
                    switch (baType)
                    {
                        case ButtonActionType.Down:
                            btnP.ButtonStyle = ButtonStyle.ButtonFocuse;
                            isAction = true;
                            this.Cursor = Cursors.Hand;

                            break;
                        case ButtonActionType.Up:
                            // Both sides need a price. The early return skips the style reset and
                            // the invalidation, so the button keeps its focused look while the
                            // error box is shown.
                            if ("--".Equals(lbcBid.Text) || "--".Equals(lbcAsk.Text))
                            {
                                string msg = "价格错误，请等待价格刷新后再尝试";
                                MsgBox.ErrorMsgBox(this, "", new string[] { msg, msg });
                                return;
                            }
                            else
                            {
                                btnP.ButtonStyle = ButtonStyle.ButtonNormal;
                                isAction = true;
                            }
                            break;
                    }
                }
            }
            else if (btnP.ButtonType == ButtonType.Point)
            {
                if (isInRectangle(pt, btnP.Rectangle) && mb == MouseButtons.Left)
                {
                    switch (baType)
                    {
                        case ButtonActionType.Down:
                            btnP.ButtonStyle = ButtonStyle.ButtonFocuse;
                            isAction = true;
                            this.Cursor = Cursors.Hand;
                            break;
                        case ButtonActionType.Up:
                            if ("--".Equals(lbcBid.Text) || "--".Equals(lbcAsk.Text))
                            {
                                string msg = "价格错误，请等待价格刷新后再尝试";
                                MsgBox.ErrorMsgBox(this, "", new string[] { msg, msg });
                                return;
                            }
                            else
                            {
                                btnP.ButtonStyle = ButtonStyle.ButtonNormal;
                                isAction = true;
                            }

                            break;
                    }
                }
            }
            else if (btnP.ButtonType == ButtonType.Modify)
            {
                if (isInRectangle(pt, btnP.Rectangle))
                {
                    if (mb == MouseButtons.Left && baType == ButtonActionType.Down)
                    {
                        btnP.ButtonStyle = ButtonStyle.ButtonFocuse;
                        selectButton = btnP;
                        isAction = true;
                        this.Cursor = Cursors.Hand;
                    }
                    else if (mb == MouseButtons.Left && baType == ButtonActionType.Up)
                    {
                        btnP.ButtonStyle = ButtonStyle.ButtonNormal;
                        isAction = true;
                    }
                    else if (mb == MouseButtons.Right && baType == ButtonActionType.Down)
                    {
                        selectButton = btnP;
                        showModifyPopup(pt);
                    }
                }
            }
            if (isAction)
            {
                this.Invalidate(btnP.Rectangle);
            }
        }

        /// <summary>
        /// 判断鼠标位置是否在按钮范围内
        /// </summary>
        private bool isInRectangle(Point point, Rectangle rectangle)
        {
            bool result = false;
            // Both edges are inclusive, so a rectangle at X 2 with width 50 matches X from 2
            // through 52. Volume buttons sit 1 px apart, so the next one starts at 53 and no point
            // hits two of them.
            if (point.X >= rectangle.X && point.X <= rectangle.X + rectangle.Width
                && point.Y >= rectangle.Y && point.Y <= rectangle.Y + rectangle.Height)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 显示点差弹出层
        /// </summary>
        /// <param name="pt">位置</param>
        private void showModifyPopup(Point pt)
        {
            // The popup menu is shared with the volume menu, so its links are cleared and fresh
            // edit items are built on every show. Both editors use a numeric mask.
            this.popupMenu1.ItemLinks.Clear();

            RepositoryItemTextEdit repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.Mask.MaskType = MaskType.Numeric;
            repositoryItemTextEdit1.Name = "teMinus";
            BarEditItem beiMinus = new BarEditItem();
            beiMinus.Caption = "- ";
            beiMinus.Edit = repositoryItemTextEdit1;
            beiMinus.Name = "beiMinus";
            // Each item's HiddenEditor handler runs when its inline editor closes and writes the
            // entered value into selectButton.
            beiMinus.HiddenEditor += new ItemClickEventHandler(beiMinus_HiddenEditor);

            RepositoryItemTextEdit repositoryItemTextEdit2 = new RepositoryItemTextEdit();
            repositoryItemTextEdit2.AutoHeight = false;
            repositoryItemTextEdit2.Mask.MaskType = MaskType.Numeric;
            repositoryItemTextEdit2.Name = "tePlus";
            BarEditItem beiPlus = new BarEditItem();
            beiPlus.Caption = "+";
            beiPlus.Edit = repositoryItemTextEdit2;
            beiPlus.Name = "beiPlus";
            beiPlus.HiddenEditor += new ItemClickEventHandler(beiPlus_HiddenEditor);

            this.popupMenu1.ItemLinks.Add(beiMinus);
            this.popupMenu1.ItemLinks.Add(beiPlus, true);

            // ShowPopup takes screen coordinates, so the client-relative mouse point is converted
            // first.
            this.popupMenu1.ShowPopup(this.PointToScreen(pt));
        }

        /// <summary>
        /// Stores the entered value's text unchanged, so 15 becomes "15". It then repaints the
        /// button and saves the text under that button's slot. Nothing happens when no value was
        /// entered.
        /// </summary>
        private void beiPlus_HiddenEditor(object sender, ItemClickEventArgs e)
        {
            BarEditItem bei = e.Item as BarEditItem;
            if (bei == null) return;
            if (bei.EditValue != null)
            {
                this.selectButton.Text = bei.EditValue.ToString();
                this.Invalidate(this.selectButton.Rectangle);
                DataMemoryHelper.SetData(getMemoryKey(this.selectButton.MemoryType), this.selectButton.Text);
            }
        }
        /// <summary>
        /// Negates the entered number, so 15 becomes "-15" and -15 becomes "15". If the text does
        /// not parse as a decimal, the button stays unchanged.
        /// </summary>
        private void beiMinus_HiddenEditor(object sender, ItemClickEventArgs e)
        {
            BarEditItem bei = e.Item as BarEditItem;
            if (bei == null) return;
            decimal value;
            value = 0;
            if (bei.EditValue != null && decimal.TryParse(bei.EditValue.ToString(), out value))
            {
                this.selectButton.Text = (-value).ToString();
                this.Invalidate(this.selectButton.Rectangle);
                DataMemoryHelper.SetData(getMemoryKey(this.selectButton.MemoryType), this.selectButton.Text);
            }
        }

        /// <summary>
        /// 显示Volume小弹出层
        /// </summary>
        private void showVolumePopup(Point pt)
        {
            // Custom replaces the selected slot's value, Clear removes it, and New inserts a value
            // at the front. Each item opens a fresh handler on a rebuilt menu.
            this.popupMenu1.ItemLinks.Clear();

            BarButtonItem btnCustom = new BarButtonItem();
            btnCustom.Name = "btnCustom";
            btnCustom.Caption = "Custom";
            btnCustom.ItemClick += new ItemClickEventHandler(btnCustom_ItemClick);

            BarButtonItem btnClear = new BarButtonItem();
            btnClear.Name = "btnClear";
            btnClear.Caption = "Clear";
            btnClear.ItemClick += new ItemClickEventHandler(btnClear_ItemClick);

            BarButtonItem btnNew = new BarButtonItem();
            btnNew.Name = "btnNew";
            btnNew.ItemClick += new ItemClickEventHandler(btnNew_ItemClick);
            btnNew.Caption = "New";

            this.popupMenu1.ItemLinks.Add(btnCustom);
            this.popupMenu1.ItemLinks.Add(btnClear,true);
            this.popupMenu1.ItemLinks.Add(btnNew);

            this.popupMenu1.ShowPopup(this.PointToScreen(pt));
        }

        /// <summary>
        /// 新增左数第一个金额（插入）
        /// </summary>
        private void btnNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            VolumeForm volumeForm = new VolumeForm();
            volumeForm.ShowDialog();

            // A cancelled dialog or an empty entry leaves the volumes unchanged.
            if (string.IsNullOrEmpty(volumeForm.EditValue))
                return;
            InsertVolumeSource(volumeForm.EditValue);
        }

        /// <summary>
        /// 插入值到数据源第一位（如果数据源中已经存在，则把相应位置移动到第一位）
        /// </summary>
        private void InsertVolumeSource(string volume)
        {
            // Breaking right after Remove keeps the foreach from continuing over a changed list.
            foreach (DefaultVolume defaultVolume in ltDatasource)
            {
                if (volume.Equals(defaultVolume.ShortName))
                {
                    ltDatasource.Remove(defaultVolume);
                    break;
                }
            }
            // Example: starting from [5M,10M,15M,20M,25M], inserting 10M gives
            // [10M,5M,15M,20M,25M]. Inserting 30M gives six entries, and 25M is then neither shown
            // nor stored. The list is saved, redrawn, and the new value selected.
            ltDatasource.Insert(0, DefaultVolume.CreateDefaultVolume(volume));
            setVolumeMemoryData();
            this.RefreshVolume();
            setSelectVolume(volume);
        }

        /// <summary>
        /// 替换选中项
        /// </summary>
        private void btnCustom_ItemClick(object sender, ItemClickEventArgs e)
        {
            VolumeForm volumeForm = new VolumeForm();
            volumeForm.ShowDialog();

            if (string.IsNullOrEmpty(volumeForm.EditValue))
                return;
            AddVolumeSource(volumeForm.EditValue);
        }

        /// <summary>
        /// 添加Volume并设置选中（如果数据源中已经存在，则替换为最后点击项）
        /// </summary>
        private void AddVolumeSource(string volume)
        {
            foreach (DefaultVolume defaultVolume in ltDatasource)
            {
                if (volume.Equals(defaultVolume.ShortName))
                {
                    ltDatasource.Remove(defaultVolume);
                    break;
                }
            }

            // Finds the selected button's slot. It defaults to 0 when nothing is selected.
            int index = 0;
            for (int i = 0; i < ltVolumes.Count; i++)
            {
                if (this.selectVolume == ltVolumes[i])
                {
                    index = i;
                    break;
                }
            }
            // If the list holds fewer than five entries, the value is appended whatever is
            // selected. Example: with 15M selected, Custom 20M first removes 20M, leaving four
            // entries, so 20M is appended: [5M,10M,15M,25M,20M]. With a full list and 15M
            // selected, Custom 30M replaces index 2: [5M,10M,30M,20M,25M].
            if (index > ltDatasource.Count || ltDatasource.Count < 5)
            {
                ltDatasource.Add(DefaultVolume.CreateDefaultVolume(volume));
            }
            else
            {
                ltDatasource.RemoveAt(index);
                ltDatasource.Insert(index, DefaultVolume.CreateDefaultVolume(volume));
            }
            setVolumeMemoryData();
            this.RefreshVolume();
            setSelectVolume(volume);
        }

        /// <summary>
        /// 选中项赋值为""
        /// </summary>
        private void btnClear_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Removes the entry matching the selected button's text, and later values shift left.
            // Example: clearing 10M from [5M,10M,15M,20M,25M] shows 5M,15M,20M,25M and leaves the
            // fifth button blank.
            if (this.selectVolume == null) return;
            foreach (DefaultVolume defaultVolume in ltDatasource)
            {
                if (this.selectVolume.Text.Equals(defaultVolume.ShortName))
                {
                    ltDatasource.Remove(defaultVolume);
                    break;
                }
            }
            setVolumeMemoryData();
            this.RefreshVolume();
        }

        /// <summary>
        /// Writes the first five entries to slots Volume1 to Volume5 in order. Any remaining slots
        /// get an empty string, which GetMemoryData skips on the next load.
        /// </summary>
        private void setVolumeMemoryData()
        {
            int i = 0;
            foreach (DefaultVolume defaultVolume in ltDatasource)
            {
                DataMemoryHelper.SetData(getMemoryKey(ltVolumes[i].MemoryType), defaultVolume.ShortName);
                i++;
                if (i == 5)
                    break;
            }
            for (; i < 5; i++)
            {
                DataMemoryHelper.SetData(getMemoryKey(ltVolumes[i].MemoryType), "");
            }
        }

        /// <summary>
        /// 设置选中Volume
        /// </summary>
        private void setSelectVolume(string volume)
        {
            // Empty text is ignored, so blank slots can never become the selection.
            if (string.IsNullOrEmpty(volume)) return;
            if (this.selectVolume != null)
            {
                // The previous selection goes back to a regular font before the new match is made
                // bold and underlined.
                this.selectVolume.Font = new System.Drawing.Font(this.selectVolume.Font.FontFamily, this.selectVolume.Font.Size, FontStyle.Regular);
                this.Invalidate(this.selectVolume.Rectangle);
            }
            // Every button whose text matches is restyled. If two buttons share a text, the later
            // one becomes selectVolume.
            foreach (ButtonParas btnP in ltVolumes)
            {
                if (volume.Equals(btnP.Text))
                {
                    btnP.Font = new System.Drawing.Font(btnP.Font.FontFamily, btnP.Font.Size, FontStyle.Bold | FontStyle.Underline);
                    selectVolume = btnP;
                    this.Invalidate(btnP.Rectangle);
                }
            }
        }

        private void SpotRatePanel_SizeChanged(object sender, EventArgs e)
        {
            // Every rectangle is derived from the current size, so a resize recomputes the whole
            // layout.
            this.initControlSize();
        }

        /// <summary>
        /// 控件大小位置
        /// </summary>
        private void initControlSize()
        {
            // All rows are fractions of ctH. At the 356×176 design size, ctH is 166 and each
            // volume row is 166/5 = 33 px tall. The bid label is (356-12)/5 = 68 px wide, the bid
            // button is 66 px tall, and the point regions are 104 px wide and 100 px tall.
            int ctH = this.Height - 10;

            this.btnVolue1.Location = new Point(space, space);
            this.btnVolue1.Width = 50;
            this.btnVolue1.Height = ctH / 5;

            this.btnVolue2.Location = new Point(this.btnVolue1.Width + this.btnVolue1.X + 1, space);
            this.btnVolue2.Width = 50;
            this.btnVolue2.Height = ctH / 5;

            this.btnVolue3.Location = new Point(this.btnVolue2.Width + this.btnVolue2.X + 1, space);
            this.btnVolue3.Width = 50;
            this.btnVolue3.Height = ctH / 5;

            this.btnVolue4.Location = new Point(this.btnVolue3.Width + this.btnVolue3.X + 1, space);
            this.btnVolue4.Width = 50;
            this.btnVolue4.Height = ctH / 5;

            this.btnVolue5.Location = new Point(this.btnVolue4.Width + this.btnVolue4.X + 1, space);
            this.btnVolue5.Width = 50;
            this.btnVolue5.Height = ctH / 5;

            // The pair label is placed 105 px from the right edge on the volume row.
            this.lbcPair.Location = new Point(this.Width - 105, space);
            this.lbcPair.Width = 150;
            this.lbcPair.Height = ctH / 5;

            this.lbcBid.Location = new Point(space, this.btnVolue1.Y + this.btnVolue1.Height + space);
            this.lbcBid.Width = (this.Width - 12) / 5;
            this.lbcBid.Height = ctH / 5;

            this.btnBid.Location = new Point(2, this.lbcBid.Y + this.lbcBid.Height + space);
            btnBid.Width = (this.Width - 12) / 5;
            btnBid.Height = ctH * 2 / 5;

            this.btnBidPoint.Location = new Point(this.lbcBid.X + this.lbcBid.Width + space, this.lbcBid.Y);
            // The point region fills the left half minus three gaps and the bid label width:
            // 178-6-68 = 104 at the design size. Its height spans both the label row and the bid
            // button row.
            this.btnBidPoint.Width = this.Width / 2 - space - space - space - this.lbcBid.Width;
            this.btnBidPoint.Height = (this.Height - space * 4) * 3 / 5;


            this.btnBidMinus.Location = new Point(space, this.btnBid.Y + this.btnBid.Height + space);
            // The three spread buttons split the left half. At 356 px each is (178-2-6)/3 = 56 px
            // wide, and btnBidPlus takes the rest up to the centre (58 px). Their height fills
            // down to 4 px above the bottom edge (32 px at the design size).
            this.btnBidMinus.Width = (this.Width / 2 - space - 2 * 3) / 3;
            this.btnBidMinus.Height = this.Height - this.btnBidMinus.Y - space - 2;

            this.btnBidZero.Location = new Point(this.btnBidMinus.X + this.btnBidMinus.Width + space, this.btnBidMinus.Y);
            this.btnBidZero.Width = this.btnBidMinus.Width;
            this.btnBidZero.Height = this.btnBidMinus.Height;

            this.btnBidPlus.Location = new Point(this.btnBidZero.X + this.btnBidZero.Width + space, this.btnBidMinus.Y);
            this.btnBidPlus.Width = this.Width / 2 - this.btnBidPlus.X - space;
            this.btnBidPlus.Height = this.btnBidMinus.Height;

            // The ask side mirrors the bid side, starting one gap right of the centre line.
            this.btnAskPoint.Location = new Point(this.Width / 2 + space, this.btnBidPoint.Y);
            this.btnAskPoint.Width = this.btnBidPoint.Width;
            this.btnAskPoint.Height = this.btnBidPoint.Height;

            this.lbcAsk.Location = new Point(this.btnAskPoint.X + this.btnAskPoint.Width + space, this.lbcBid.Y);
            // The ask label and ask button stretch to 4 px from the right edge, which absorbs any
            // width left over from integer division.
            lbcAsk.Width = this.Width - lbcAsk.X - 4;
            lbcAsk.Height = lbcBid.Height;

            this.btnAsk.Location = new Point(this.lbcAsk.X, this.btnBid.Y);
            this.btnAsk.Width = this.Width - btnAsk.X - 4;
            this.btnAsk.Height = this.btnBid.Height;


            this.btnAskMinus.Location = new Point(this.Width / 2 + space, this.btnBidMinus.Y);
            this.btnAskMinus.Width = this.btnBidMinus.Width;
            this.btnAskMinus.Height = this.btnBidMinus.Height;

            this.btnAskZero.Location = new Point(this.btnAskMinus.X + this.btnAskMinus.Width + space, this.btnBidMinus.Y);
            this.btnAskZero.Width = this.btnBidMinus.Width;
            this.btnAskZero.Height = this.btnBidMinus.Height;

            this.btnAskPlus.Location = new Point(this.btnAskZero.X + this.btnAskZero.Width + space, this.btnBidMinus.Y);
            this.btnAskPlus.Width = this.Width - this.btnAskPlus.X - space - 2;
            this.btnAskPlus.Height = this.btnBidMinus.Height;

            // A full invalidate is needed because every region may have moved.
            this.Invalidate();
        }

        private void SpotRatePanel_Disposed(object sender, EventArgs e)
        {
            // Ending the price subscription here stops OnPrice calls to a disposed control through
            // this handler.
            End();
        }

        /// <summary>
        /// 绘制组件
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Every region is redrawn on each paint. The labels are drawn last, so they paint over
            // anything drawn earlier.
            DrawSpotRatePanel(e.Graphics);
        }

        /// <summary>
        /// 绘制组件
        /// </summary>
        private void DrawSpotRatePanel(Graphics g)
        {
            DrawRoundButton(g, btnBid);
            DrawRoundButton(g, btnBidMinus);
            DrawRoundButton(g, btnBidZero);
            DrawRoundButton(g, btnBidPlus);
            DrawRoundButton(g, btnBidPoint);

            DrawRoundButton(g, btnAsk);
            DrawRoundButton(g, btnAskMinus);
            DrawRoundButton(g, btnAskZero);
            DrawRoundButton(g, btnAskPlus);
            DrawRoundButton(g, btnAskPoint);

            DrawRectButton(g, btnVolue1);
            DrawRectButton(g, btnVolue2);
            DrawRectButton(g, btnVolue3);
            DrawRectButton(g, btnVolue4);
            DrawRectButton(g, btnVolue5);

            DrawRectLabel(g, lbcBid);
            DrawRectLabel(g, lbcAsk);
            DrawRectLabel(g, lbcPair);
        }

        /// <summary>
        /// 绘制方型不带边框的Label
        /// </summary>
        private void DrawRectLabel(Graphics g, ButtonParas btnP)
        {
            // The overloads that take a Graphics serve OnPaint; the overloads below create their
            // own Graphics from the control.
            GraphicsPathHelper.DrawRectLabel(g,btnP);
        }
        /// <summary>
        /// 绘制方型不带边框的Label
        /// </summary>
        private void DrawRectLabel(ButtonParas btnP)
        {
            graphics = this.CreateGraphics();
            GraphicsPathHelper.DrawRectLabel(graphics, btnP);
        }

        /// <summary>
        /// 绘制方型按钮
        /// </summary>
        private void DrawRectButton(Graphics g, ButtonParas btnP)
        {
            GraphicsPathHelper.DrawRectButton(g, btnP);
        }

        /// <summary>
        /// 绘制方型按钮
        /// </summary>
        private void DrawRectButton(ButtonParas btnP)
        {
            graphics = this.CreateGraphics();
            GraphicsPathHelper.DrawRectButton(graphics, btnP);
        }


        /// <summary>
        /// 绘制圆型按钮
        /// </summary>
        private void DrawRoundButton(ButtonParas btnP)
        {
            graphics = this.CreateGraphics();
            GraphicsPathHelper.DrawRoundButton(graphics, btnP);
        }
        /// <summary>
        /// 绘制圆型按钮
        /// </summary>
        private void DrawRoundButton(Graphics g, ButtonParas btnP)
        {
            GraphicsPathHelper.DrawRoundButton(g, btnP);
        }

        public void OnPrice(OfrRate price)
        {
            // This is the subscription callback and may run on a worker thread. BeginInvoke queues
            // setPrice on the UI thread without blocking the caller. Prices that arrive after
            // disposal, or before the control has a parent with a created handle, are dropped.
            if (price != null)
            {
                if (!this.IsDisposed && this.Parent != null && this.Parent.IsHandleCreated)
                {
                    this.BeginInvoke(new onOfrRateDel(setPrice), new object[] { price });
                }
            }
        }

        private delegate void onOfrRateDel(OfrRate price);
        private void setPrice(OfrRate price)
        {
            // Four strings collect the price fields; an empty string means that side has no price
            // in this update.
            string fxbid = "";
            string fxbp = "";
            string fxask = "";
            string fxap = "";

            if (price.NOMDEntries != null)
            {
                // For each side the last matching entry wins; entries with any other direction
                // code are ignored.
                foreach (MDEntrie entrie in price.NOMDEntries)
                {
                    //卖价
                    if (entrie.BySlDrc_Cd == "B")
                    {
                        if (entrie.Ofr_Prc!=null && entrie.Ofr_Prc.HasValue
                            && entrie.Ofr_Prc!=null && entrie.Ofr_Prc.HasValue)
                        {
                            fxbid = entrie.Ofr_Prc.ToString() ?? "";
                        }
                        if (entrie.Bss_Prc != null && entrie.Bss_Prc.HasValue
                            && entrie.Bss_Prc != null && entrie.Bss_Prc.HasValue)
                        {
                            fxbp = entrie.Bss_Prc.ToString() ?? "";
                        }
                    }
                    //买价
                    else if (entrie.BySlDrc_Cd == "S")
                    {
                        if (entrie.Ofr_Prc != null && entrie.Ofr_Prc.HasValue
                            && entrie.Ofr_Prc != null && entrie.Ofr_Prc.HasValue)
                        {
                            fxask = entrie.Ofr_Prc.ToString() ?? "";
                        }
                        if (entrie.Bss_Prc!=null && entrie.Bss_Prc.HasValue
                            && entrie.Bss_Prc != null && entrie.Bss_Prc.HasValue)
                        {
                            fxap = entrie.Bss_Prc.ToString() ?? "";
                        }
                    }
                }
                //设置价格
                string ps;
                string ts;
                ps = "";
                ts = "";
                // A side with no price in this update keeps its previous display, so a one-sided
                // update leaves the other side unchanged.
                if (!string.IsNullOrEmpty(fxbid))
                {
                    ts = "";
                    // Example: a bid of 7.1234 with a scaled modifier of 0.0005 gives "7.1239".
                    // split with 4 decimals turns that into label "7.12" and point "39 ".
                    decimal temp = Convert.ToDecimal(fxbid);
                    ps = decimal.Add(temp, this.bidModifier).ToString();
                    this.split(ref ps, ref ts, this.Dps);
                    this.lbcBid.Text = ps;
                    btnBidPoint.Text = ts;
                    this.Invalidate(lbcBid.Rectangle);
                    this.Invalidate(btnBidPoint.Rectangle);
                }
                if (!string.IsNullOrEmpty(fxask))
                {
                    ts = "";
                    decimal temp = Convert.ToDecimal(fxask);
                    ps = decimal.Add(temp, this.askModifier).ToString();
                    this.split(ref ps, ref ts, this.Dps);
                    this.lbcAsk.Text = ps;
                    btnAskPoint.Text = ts;
                    this.Invalidate(lbcAsk.Rectangle);
                    this.Invalidate(btnAskPoint.Rectangle);
                }
            }
        }

        public void End()
        {
            // Setting IPrice to null makes repeat calls do nothing. The Disposed handler and any
            // explicit call can both reach this method.
            if (IPrice != null)
            {
                this.IPrice.UnSubScribePrice(this.paras, this);
                IPrice = null;
            }
        }
        #region 页面控件
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, which includes the bar manager and the
            // popup menu. The price subscription ends through the Disposed handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(356, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 176);
            this.barDockControlBottom.Size = new System.Drawing.Size(356, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 176);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(356, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 176);
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // SpotRatePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SpotRatePanel";
            this.Size = new System.Drawing.Size(356, 176);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        /// <summary>
        /// Container owning barManager1 and popupMenu1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// A single popup serves both the volume menu and the spread editor; each show clears and
        /// rebuilds its items.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu1;
    }
}
