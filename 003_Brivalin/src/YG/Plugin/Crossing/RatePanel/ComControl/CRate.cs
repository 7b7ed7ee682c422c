/*
 * Draws a currency-pair rate tile by hand and turns clicks on its regions into deal requests.
 * OnPaint calls paint, which fills the background, lays out the hosted editors, records the hit
 * rectangles for the currency toggle and the ask and bid boxes, and draws prices through
 * setPriceUI. Mouse handlers test points against those rectangles, so hit-testing only works after
 * at least one paint. Outside callers push data in through the marshalled setter methods, and the
 * control reports editor changes and deal clicks back through its events, with getRateParam
 * packing the current editor state into a RateParam.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Brivalin.YG.Plugin.Crossing.RatePanel.ComControl
{
    using Brivalin.Quariro.Utils.Public.Objects;
    using Brivalin.YG.Plugin.Crossing.RatePanel.Model;
    using Brivalin.YG.Plugin.Trading.Crossing.RatePanel.Model;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    public class CRate : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 气泡文本(*CN*EN)
        /// </summary>
        LanguageObject llo = new LanguageObject("Low:", "日低:");
        /// <summary>
        /// Captions that switch with the display language; the mkt pair labels the ask and bid
        /// halves in paint.
        /// </summary>
        LanguageObject hlo = new LanguageObject("High:", "日高:");
        LanguageObject asklo = new LanguageObject("Mkt Sell", "现价卖");
        LanguageObject bidlo = new LanguageObject("Mkt Buy", "现价买");

        /// <summary>
        /// Captions for the limit-order boxes.
        /// </summary>
        LanguageObject limitAsklo = new LanguageObject("Limit Sell", "指价卖");
        LanguageObject limitBidlo = new LanguageObject("Limit Buy", "指价买");

        /// <summary>
        /// Caption drawn in the header beside the term box; setShowTerm and setMaturityDate replace
        /// both language texts with the maturity date once a date and a term are both set.
        /// </summary>
        LanguageObject ShowTime = new LanguageObject("2017/06/05(2M)", "2017/06/05(2M)");
        /// <summary>
        /// 报价不可用时显示
        /// </summary>
        string na = "N/A";

        /// <summary>
        /// Kept as a named empty string next to the other display strings.
        /// </summary>
        string empty = "";

        /// <summary>
        /// 报价上涨图标
        /// </summary>
        string up = "▲";

        /// <summary>
        /// 报价下跌图标
        /// </summary>
        string down = "▼";

        /// <summary>
        /// 是否熔断
        /// </summary>
        bool isBroken = false;

        /// <summary>
        /// 是否允许交易
        /// </summary>
        bool allowDeal = true;

        /// <summary>
        /// 点击交易
        /// </summary>
        private ClickModel clickModel = ClickModel.None;

        /// <summary>
        /// 期限
        /// </summary>
        DevExpress.XtraEditors.ComboBoxEdit cbeTerm = null;

        /// <summary>
        /// 到期日
        /// </summary>
        DevExpress.XtraEditors.DateEdit deDate = null;

        /// <summary>
        /// 金额
        /// </summary>
        DevExpress.XtraEditors.ComboBoxEdit cbeAmount = null;

        /// <summary>
        /// 指价
        /// </summary>
        DevExpress.XtraEditors.ComboBoxEdit cbeLimitAmount = null;

        /// <summary>
        /// 切换交易货币
        /// </summary>
        RectangleF btnDealCcy = default(RectangleF);

        /// <summary>
        /// 卖出方块绘制区
        /// </summary>
        RectangleF askRe = default(RectangleF);

        /// <summary>
        /// 买入方块绘制区
        /// </summary>
        RectangleF bidRe = default(RectangleF);

        /// <summary>
        /// 卖出点差调整
        /// </summary>
        DevExpress.XtraEditors.SpinEdit seAsk = null;

        /// <summary>
        /// 买入点差调整
        /// </summary>
        DevExpress.XtraEditors.SpinEdit seBid = null;

        /// <summary>
        /// 指价卖出
        /// </summary>
        RectangleF limitAskRe = default(RectangleF);

        /// <summary>
        /// 指价买入
        /// </summary>
        RectangleF limitBidRe = default(RectangleF);

        /// <summary>
        /// Currency shown in the toggle button and copied into every RateParam; the toggle flips it
        /// between the entity's DealCcy and BaseCcy, and assigning CRateEntity resets it to
        /// DealCcy.
        /// </summary>
        string dealCcy = "";

        /// <summary>
        /// Copy of whichever hit rectangle the mouse is over, or the empty default. paint compares
        /// it by value with each stored rectangle to decide which one gets the silver hover fill.
        /// </summary>
        private RectangleF mouseLoalPos;

        /// <summary>
        /// Quote data being shown. paint and setPriceUI read it without a null check, so nothing
        /// can be drawn until it is assigned.
        /// </summary>
        private CRateEntityEx cRateEntity;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Null assignments are ignored, so the entity can be swapped but never cleared.
        /// </summary>
        public CRateEntityEx CRateEntity
        {
            get { return cRateEntity; }
            set
            {
                if (value != null)
                {
                    cRateEntity = value;
                    dealCcy = cRateEntity.DealCcy;
                }
            }
        }

        /// <summary>
        /// Chooses the gesture that deals from the ask and bid boxes: ClickModel.Two needs a
        /// double-click, and every other value deals on a single click.
        /// </summary>
        public ClickModel ClickModel { get => clickModel; set => clickModel = value; }

        /// <summary>
        /// Recolours the hosted editors as a disabled or enabled hint. paint also reads this to
        /// grey the price boxes, and the click handlers send no deal while it is false.
        /// </summary>
        public bool AllowDeal
        {
            get { return allowDeal; }
            set
            {
                // The editors are created in initControl, so this setter needs the constructor to
                // have finished.
                allowDeal = value; if (!allowDeal)
                {
                    this.cbeAmount.BackColor = this.cbeLimitAmount.BackColor = this.seAsk.BackColor = this.seBid.BackColor = CStyle.newbackColor;
                    this.cbeTerm.BackColor = CStyle.HColor;
                    this.deDate.BackColor = CStyle.newbackColor;
                }
                else
                {
                    this.deDate.BackColor =
                    this.cbeTerm.BackColor =
                    this.seBid.BackColor =
                    this.seAsk.BackColor =
                    this.cbeLimitAmount.BackColor =
                    this.cbeAmount.BackColor = CStyle.BackColor;
                    // The term box keeps the header colour in both states, so it matches the band
                    // it sits on.
                    this.cbeTerm.BackColor = CStyle.HColor;
                }
            }
        }

        /// <summary>
        /// True when the framework theme is BLACK; kept current by ThemeAndMainColor_ThemeChanged.
        /// </summary>
        bool syscolor = true;

        /// <summary>
        /// 指价下单
        /// </summary>
        public event Action<RateParam> LimitDeal;
        /// <summary>
        /// Raised with a RateParam when a price box is clicked or double-clicked, depending on
        /// ClickModel.
        /// </summary>
        public event Action<RateParam> ClickDeal;

        /// <summary>
        /// Raised with the maturity date text whenever the date editor changes to a non-empty
        /// value.
        /// </summary>
        public event Action<string> DateValueChange;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CRate()
        {
            // Double buffering with all painting in WM_PAINT keeps the tile from flickering, since
            // the whole surface is redrawn on every hover change.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // The handler is also called once directly so syscolor matches the theme that is
            // active now, not only after the next change.
            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            ThemeAndMainColor_ThemeChanged(null, null);
            // Creates the hosted editors; everything that touches them, including AllowDeal and
            // the setters, depends on this having run.
            initControl();
            this.MouseClick += CRate_MouseClick;
            this.MouseMove += CRate_MouseMove;
            this.MouseLeave += CRate_MouseLeave;
            this.MouseDoubleClick += CRate_MouseDoubleClick;
        }

        /// <summary>
        /// The theme name is upper-cased before comparing, so "black" and "Black" also count as the
        /// dark theme.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
            string currentThemeStyle = Brivalin.Frame.Utils.ThemeAndMainColor.Theme;
            if ("BLACK".Equals(currentThemeStyle.ToUpper()))
            {
                this.syscolor = true;
            }
            else
            {
                this.syscolor = false;
            }
        }

        /// <summary>
        /// Clearing the hover rectangle and repainting removes the silver highlight when the
        /// pointer leaves the control.
        /// </summary>
        private void CRate_MouseLeave(object sender, EventArgs e)
        {
            this.mouseLoalPos = default(RectangleF);
            this.Invalidate();
        }

        /// <summary>
        /// Checks run in sequence and the last match wins, so where rectangles overlap the limit
        /// boxes take precedence over the currency toggle, which beats the bid and ask boxes. The
        /// control repaints only when the hovered region changes, not on every pixel of movement.
        /// </summary>
        private void CRate_MouseMove(object sender, MouseEventArgs e)
        {
            Point point = e.Location;
            RectangleF rec;
            rec = default(RectangleF);
            if (this.askRe.Contains(point)) rec = askRe;
            if (this.bidRe.Contains(point)) rec = bidRe;
            if (this.btnDealCcy.Contains(point)) rec = btnDealCcy;
            if (this.limitBidRe.Contains(point)) rec = limitBidRe;
            if (this.limitAskRe.Contains(point)) rec = limitAskRe;
            if (this.mouseLoalPos != rec)
            {
                this.mouseLoalPos = rec;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Maps a two-character code to a power of ten: "01" through "07" give 0 through 6, and any
        /// other value, null included, falls back to 4, the same as "05". Example: "03" returns 2,
        /// so a divisor of 10^2 = 100.
        /// </summary>
        int GetPointToSpot(string point)
        {
            int N = 4;
            if (point == "01")
                N = 0;
            else if (point == "02")
                N = 1;
            else if (point == "03")
                N = 2;
            else if (point == "04")
                N = 3;
            else if (point == "05")
                N = 4;
            else if (point == "06")
                N = 5;
            else if (point == "07")
                N = 6;
            return N;
        }

        /// <summary>
        /// Builds the order request from the editors' current text plus the side code "A" or "B",
        /// the toggled deal currency and the click model.
        /// </summary>
        private RateParam getRateParam(string side)
        {
            RateParam rateParam = new RateParam();
            rateParam.Side = side;
            rateParam.Tern = cbeTerm.Text;
            rateParam.MaturityDate = deDate.Text;
            rateParam.Amount = cbeAmount.Text;
            rateParam.LimitAmount = cbeLimitAmount.Text;
            // Spreads are only filled in when the pair and its Nodecimal are known; otherwise
            // LimitAskSpread and LimitBidSpread keep their default values.
            if (cRateEntity != null && cRateEntity.YgPair != null)
            {
                if (cRateEntity.YgPair.Nodecimal != null)
                {
                    // Turns the spin editors' whole-number steps into a rate offset. Example:
                    // seAsk at 5 with code "03" gives 5 / 10^2 = 0.05, and seBid at -5 gives
                    // -0.05.
                    rateParam.LimitAskSpread = this.seAsk.Value / (decimal)Math.Pow(10, GetPointToSpot(cRateEntity.YgPair.ExrtplsmnnupcTpcd));
                    rateParam.LimitBidSpread = this.seBid.Value / (decimal)Math.Pow(10, GetPointToSpot(cRateEntity.YgPair.ExrtplsmnnupcTpcd));
                }
            }
            rateParam.DealCcy = dealCcy;
            rateParam.ClickMode = clickModel;
            return rateParam;
        }

        /// <summary>
        /// A double-click on a price box goes through the same getRateParam path as a single click,
        /// only gated by ClickModel.Two.
        /// </summary>
        private void CRate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // With no entity there is nothing to quote, so clicks are ignored.
            if (cRateEntity == null) return;
            Point point = e.Location;
            if (this.askRe.Contains(point))
            {
                if (allowDeal)
                {
                    // Double-click dealing only happens in ClickModel.Two. A single click on a
                    // price box raises ClickDeal in the other click models.
                    if (clickModel == ClickModel.Two)
                    {
                        ClickDeal?.Invoke(getRateParam("A"));
                    }
                }
            }

            if (this.bidRe.Contains(point))
            {
                if (allowDeal)
                {
                    if (clickModel == ClickModel.Two)
                    {
                        ClickDeal?.Invoke(getRateParam("B"));
                    }
                }
            }
        }

        /// <summary>
        /// Each region is tested on its own, so a point inside more than one rectangle can trigger
        /// more than one action in the same click.
        /// </summary>
        private void CRate_MouseClick(object sender, MouseEventArgs e)
        {
            if (cRateEntity == null) return;
            Point point = e.Location;
            // The toggle flips between the two currencies of the pair and repaints so the new code
            // shows at once.
            if (this.btnDealCcy.Contains(point))
            {
                if (dealCcy == cRateEntity.DealCcy)
                    dealCcy = cRateEntity.BaseCcy;
                else
                    dealCcy = cRateEntity.DealCcy;
                this.Invalidate();
            }

            if (this.askRe.Contains(point))
            {
                // WinForms raises MouseClick before MouseDoubleClick, so excluding ClickModel.Two
                // here keeps a double-click in that model from also dealing on its first click.
                if (allowDeal && clickModel != ClickModel.Two)
                {
                    ClickDeal?.Invoke(getRateParam("A"));
                }
            }

            if (this.bidRe.Contains(point))
            {
                if (allowDeal && clickModel != ClickModel.Two)
                {
                    ClickDeal?.Invoke(getRateParam("B"));
                }
            }

            // Limit orders go through LimitDeal and ignore ClickModel, needing only a single click
            // while dealing is allowed.
            if (this.limitAskRe.Contains(point) && allowDeal)
            {
                LimitDeal?.Invoke(getRateParam("A"));
            }

            if (this.limitBidRe.Contains(point) && allowDeal)
            {
                LimitDeal?.Invoke(getRateParam("B"));
            }
        }

        #region 重新设置外观数据
        /// <summary>
        /// Appends to the existing term list without clearing it, unlike the amount setters, so
        /// repeated calls add duplicate entries. Invoke blocks the calling thread until the UI
        /// thread has run the same method.
        /// </summary>
        public void setTerm(List<string> term)
        {
            // 判断是否需要跨线程调用
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<List<string>>(setTerm), new object[] { term });
            }
            else
            {
                cbeTerm.Properties.Items.AddRange(term);
            }
        }

        /// <summary>
        /// The caption update after the branch runs on the calling thread in both paths, after
        /// Invoke has returned.
        /// </summary>
        public void setShowTerm(string term)
        {
            // 判断是否需要跨线程调用
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(setShowTerm), new object[] { term });
            }
            else
                cbeTerm.Text = term;
            if (!string.IsNullOrEmpty(getDate()) && !string.IsNullOrEmpty(getTerm()))
                ShowTime.CNCaption = ShowTime.ENCaption = getDate();
        }

        /// <summary>
        /// Replaces the list and preselects the first item when there is one; that selection can
        /// change the edit value and so raise SendLimitAmount. An empty or null list leaves the box
        /// with no items.
        /// </summary>
        public void setLimitAmount(List<string> amount)
        {
            // 判断是否需要跨线程调用
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<List<string>>(setLimitAmount), new object[] { amount });
            }
            else
            {
                cbeLimitAmount.Properties.Items.Clear();
                cbeLimitAmount.Properties.Items.AddRange(amount);
                if (amount != null && amount.Count > 0)
                    cbeLimitAmount.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same replace-and-select-first rule as setLimitAmount, with SendAmount as the event that
        /// can follow.
        /// </summary>
        public void setAmount(List<string> amount)
        {
            // 判断是否需要跨线程调用
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<List<string>>(setAmount), new object[] { amount });
            }
            else
            {
                cbeAmount.Properties.Items.Clear();
                cbeAmount.Properties.Items.AddRange(amount);
                if (amount != null && amount.Count > 0)
                    cbeAmount.SelectedIndex = 0;
            }
        }

        #endregion 重新设置外观数据
        /// <summary>
        /// Builds the editors in code and parents them to this control; paint later sizes and
        /// places the visible ones on each repaint.
        /// </summary>
        void initControl()
        {
            cbeTerm = new DevExpress.XtraEditors.ComboBoxEdit();
            // DisableTextEditor limits the box to picking from the list, so the term text always
            // comes from setTerm items or setShowTerm/setTern.
            cbeTerm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbeTerm.Properties.AutoHeight = false;
            cbeTerm.EditValueChanged += cbeTerm_EditValueChanged;
            this.Controls.Add(cbeTerm);

            deDate = new DevExpress.XtraEditors.DateEdit();
            deDate.Properties.AutoHeight = false;
            deDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            deDate.EditValueChanged += deDate_EditValueChanged;
            // The custom display format makes deDate.Text, which getDate, getRateParam and
            // DateValueChange all pass on, read as year/month/day.
            deDate.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            deDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.Controls.Add(deDate);

            cbeAmount = new DevExpress.XtraEditors.ComboBoxEdit();
            cbeAmount.Properties.AutoHeight = false;
            cbeAmount.EditValueChanged += cbeAmount_EditValueChanged;
            this.Controls.Add(cbeAmount);

            cbeLimitAmount = new DevExpress.XtraEditors.ComboBoxEdit();
            cbeLimitAmount.Properties.AutoHeight = false;
            cbeLimitAmount.EditValueChanged += cbeLimitAmount_EditValueChanged;
            this.Controls.Add(cbeLimitAmount);

            seAsk = new DevExpress.XtraEditors.SpinEdit();
            seAsk.Properties.AutoHeight = false;
            seAsk.EditValueChanging += seAsk_EditValueChanging;
            // Ask starts at +5 steps and bid at -5, matching the sign rules enforced in the two
            // EditValueChanging handlers.
            seAsk.Value = 5;
            seAsk.Properties.Mask.EditMask = "-?[1-9]*";
            seAsk.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;

            seBid = new DevExpress.XtraEditors.SpinEdit();
            seBid.Properties.AutoHeight = false;
            seBid.EditValueChanging += seBid_EditValueChanging;
            seBid.Value = -5;
            seBid.Properties.Mask.EditMask = "-?[1-9]*";
            seBid.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;

            // The amount box is read-only, so its value can only come from setAmount.
            this.cbeAmount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeAmount.Properties.ReadOnly = true;

            this.Controls.Add(seAsk);
            this.Controls.Add(seBid);
            // The spread spinners, the limit-amount box and the date editor stay hidden, but their
            // values are still read into every RateParam.
            this.seAsk.Visible = false;
            this.seBid.Visible = false;

            this.cbeLimitAmount.Visible = false;
            this.deDate.Visible = false;
        }

        /// <summary>
        /// Colours the editors' appearance rather than the controls' own BackColor, which the
        /// AllowDeal setter uses. The term box is set again last so it keeps the header colour
        /// instead of the shared one.
        /// </summary>
        public void updateCbeBackColor()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(updateCbeBackColor), null);
                return;
            }
            cbeLimitAmount.Properties.Appearance.BackColor =
            deDate.Properties.Appearance.BackColor =
            cbeTerm.Properties.Appearance.BackColor =
            seAsk.Properties.Appearance.BackColor =
            seBid.Properties.Appearance.BackColor =
            cbeAmount.Properties.Appearance.BackColor =
            CStyle.cbeBackColor;
            cbeTerm.Properties.Appearance.BackColor = CStyle.HColor;
        }

        /// <summary>
        /// Rejects positive bid spreads, but only once an entity with a pair is loaded; before
        /// that, and for text that does not parse, any value is accepted. Example: typing 3 is
        /// cancelled, -3 is kept.
        /// </summary>
        void seBid_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            string edit = e.NewValue.ToString();
            decimal num;
            num = default(decimal);
            if (decimal.TryParse(edit, out num) && cRateEntity != null && cRateEntity.YgPair != null)
            {
                if (num > (decimal)0) e.Cancel = true;
            }
        }

        /// <summary>
        /// Mirror of the bid rule: negative ask spreads are cancelled once a pair is loaded, so the
        /// ask step stays at zero or above.
        /// </summary>
        void seAsk_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            string edit = e.NewValue.ToString();
            decimal num;
            num = default(decimal);
            if (decimal.TryParse(edit, out num) && cRateEntity != null && cRateEntity.YgPair != null)
            {
                if (num < (decimal)0) e.Cancel = true;
            }
        }

        /// <summary>
        /// 到期日
        /// </summary>
        /// <returns></returns>
        public string getDate()
        {
            // Returns the displayed text, which is empty until a date is chosen or set.
            return deDate.Text;
        }

        /// <summary>
        /// 期限
        /// </summary>
        /// <returns></returns>
        public string getTerm()
        {
            return cbeTerm.Text;
        }

        #region 设置默认显示
        public void setAmount(string amount)
        {
            // 判断是否需要跨线程调用
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(setAmount), new object[] { amount });
            }
            else
                cbeAmount.Text = amount;
        }

        public void setLimitAmount(string amount)
        {
            // 判断是否需要跨线程调用
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(setLimitAmount), new object[] { amount });
            }
            else
                cbeLimitAmount.Text = amount;
        }

        /// <summary>
        /// Besides setting the text, records whether the exact term "Broken" was chosen; any other
        /// text clears the flag.
        /// </summary>
        public void setTern(string tern)
        {
            // 判断是否需要跨线程调用
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(setTern), new object[] { tern });
            }
            else
            {
                cbeTerm.Text = tern;

                if (tern == "Broken") isBroken = true;
                else isBroken = false;
            }
        }

        /// <summary>
        /// Like setShowTerm, refreshes the header caption after the branch so the header shows the
        /// date only when both date and term are non-empty.
        /// </summary>
        public void setMaturityDate(string date)
        {
            // 判断是否需要跨线程调用
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(setMaturityDate), new object[] { date });
            }
            else
                deDate.Text = date;
            if (!string.IsNullOrEmpty(getDate()) && !string.IsNullOrEmpty(getTerm()))
                ShowTime.CNCaption = ShowTime.ENCaption = getDate();
        }

        #endregion 设置默认显示

        /// <summary>
        /// 金额改变消息
        /// </summary>
        public event Action<string> SendAmount;
        /// <summary>
        /// 金额改变消息
        /// </summary>
        public event Action<string> SendLimitAmount;

        /// <summary>
        /// 期限改变消息
        /// </summary>
        public event Action<string> SendTerm;

        /// <summary>
        /// Passes the new amount text out to whoever listens; nothing is raised when no handler is
        /// attached.
        /// </summary>
        void cbeAmount_EditValueChanged(object sender, EventArgs e)
        {
            if (SendAmount != null)
                SendAmount(cbeAmount.Text);
        }

        void cbeLimitAmount_EditValueChanged(object sender, EventArgs e)
        {
            if (SendLimitAmount != null)
                SendLimitAmount(cbeLimitAmount.Text);
        }

        private void cbeLimitAmount_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cbeAmount_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #region 期限值改变
        /// <summary>
        /// 到期日改变
        /// </summary>
        void deDate_EditValueChanged(object sender, EventArgs e)
        {
            // Empty text is filtered out, so clearing the date never raises DateValueChange.
            if (DateValueChange != null && !string.IsNullOrEmpty(this.deDate.Text))
                DateValueChange(this.deDate.Text);
        }

        /// <summary>
        /// 期限项选中
        /// </summary>
        void cbeTerm_EditValueChanged(object sender, EventArgs e)
        {
            // Forwards every term change, including ones caused by setShowTerm and setTern.
            if (this.SendTerm != null)
                this.SendTerm(cbeTerm.Text);
        }
        #endregion 期限值改变

        #region 绘制
        /// <summary>
        /// Drawing errors are logged and swallowed, so a bad quote or a missing entity leaves a
        /// partly drawn frame rather than crashing the form's message loop.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                this.paint(e);
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Paints top to bottom: a 25-pixel header band, the gradient body, symbol and header
        /// caption, the currency toggle, the side labels, then the ask and bid boxes. It also moves
        /// the editors and recomputes the hit rectangles each time, so resizing the control
        /// relocates them.
        /// </summary>
        void paint(PaintEventArgs e)
        {
            Graphics gs = e.Graphics;
            SmoothingMode oldMode = gs.SmoothingMode;
            gs.SmoothingMode = SmoothingMode.AntiAlias;

            Brush BgBrush = new LinearGradientBrush(this.ClientRectangle, CStyle.FColor, CStyle.TColor, LinearGradientMode.Vertical);
            gs.FillRectangle(new SolidBrush(CStyle.HColor), new RectangleF(new PointF(0, 0), new SizeF(this.Width, 25)));
            gs.FillRectangle(BgBrush, new RectangleF(new PointF(0, 25), new SizeF(this.Width, this.Height - 25)));

            float height = 21;
            // Two 21-pixel rows (42 px) make the top strip; later rows are placed from rf.Height.
            RectangleF rf = new RectangleF(new PointF(1, 1), new SizeF(this.Size.Width - 2, height * 2));
            if (allowDeal)
                gs.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { rf });
            else
                gs.FillRectangle(new SolidBrush(Color.Transparent), rf);
            Brush labelBrush = new SolidBrush(CStyle.LForeColor);
            Brush symbolForeColor = new SolidBrush(CStyle.symbolForeColor1);
            SizeF szf = gs.MeasureString(CRateEntity.SymbolCode, CStyle.symbolFont);
            gs.DrawString(CRateEntity.SymbolCode, CStyle.symbolFont, symbolForeColor, new PointF(20, 3));
            cbeTerm.Size = new Size(60, 20);
            // The term box is placed from the centre line, with the header caption drawn just to
            // its right.
            cbeTerm.Location = new Point(this.Width / 2 - deDate.Width / 5 - 10, 2);
            deDate.Size = new Size(90, 20);
            // left1 positions the currency toggle and left positions the amount box, both measured
            // from the control's centre.
            int left1 = this.Width / 2 - cbeTerm.Width - deDate.Width / 5 + 10;

            int left = this.Width / 2 - deDate.Width / 5 + 10;
            gs.DrawString(ShowTime.DisplayCaption, CStyle.symbolFont, symbolForeColor, new PointF(this.Width / 2 - deDate.Width / 5 - 6 + cbeTerm.Width, 3));

            RectangleF sRect = new RectangleF(new PointF(1, rf.Height), new SizeF(rf.Width, height));
            if (allowDeal)
                gs.FillRectangle(new SolidBrush(CStyle.btForeColor), sRect);
            else
                gs.FillRectangle(new SolidBrush(Color.Transparent), sRect);

            string aImage = "";
            Color aForeColor = CStyle.bForeColor;
            // Indicator "1" draws red with an up arrow and "-1" green with a down arrow; any other
            // value uses the plain font colour and no arrow, so the default colour set just above
            // is always replaced.
            if (CRateEntity.AIndicator == "1")
            {
                aForeColor = Color.Red;
                aImage = up;
            }
            else if (CRateEntity.AIndicator == "-1")
            {
                aForeColor = Color.Green;
                aImage = down;
            }
            else
            {
                aForeColor = CStyle.FontColor;
            }

            string bImage = "";
            Color bForeColor = CStyle.aForeColor;
            if (CRateEntity.BIndicator == "1")
            {
                bForeColor = Color.Red;
                bImage = up;
            }
            else if (CRateEntity.BIndicator == "-1")
            {
                bForeColor = Color.Green;
                bImage = down;
            }
            else
            {
                bForeColor = CStyle.FontColor;
            }
            SizeF aSize = gs.MeasureString(aImage, CStyle.iFont);
            gs.DrawString(aImage, CStyle.iFont, new SolidBrush(aForeColor), new PointF(2, rf.Height - 18));
            gs.DrawString(bImage, CStyle.iFont, new SolidBrush(bForeColor), new PointF(this.Width - 2 - 30, rf.Height - 18));

            #region 绘制币种切换区
            // The toggle's rectangle is stored here for the click and hover handlers; it straddles
            // the boundary between the top strip and the row below.
            this.btnDealCcy.Size = new SizeF(40, 20);
            this.btnDealCcy.Location = new PointF(left1 - 5, rf.Height - 10);
            if (this.mouseLoalPos == this.btnDealCcy)
            {
                gs.FillRectangle(new SolidBrush(Color.Silver), this.btnDealCcy);
            }
            else
            {
                gs.FillRectangle(new SolidBrush(Color.Transparent), this.btnDealCcy);
            }
            SizeF zf = gs.MeasureString(this.dealCcy, CStyle.symbolFont);
            gs.DrawString(dealCcy, CStyle.symbolFont, symbolForeColor, new PointF(this.btnDealCcy.X + this.btnDealCcy.Width / 2 - zf.Width / 2, this.btnDealCcy.Y));
            #endregion 绘制币种切换区

            cbeAmount.Size = new Size(110, 20);
            cbeAmount.Location = new Point(left - 20, (int)(rf.Height - cbeAmount.Height / 2));

            SizeF akszf = gs.MeasureString(asklo.DisplayCaption, CStyle.LFont);
            gs.DrawString(asklo.DisplayCaption, CStyle.LFont, labelBrush, new PointF(40, rf.Height - akszf.Height / 2));

            SizeF bdszf = gs.MeasureString(bidlo.DisplayCaption, CStyle.LFont);
            gs.DrawString(bidlo.DisplayCaption, CStyle.LFont, labelBrush, new PointF(this.Width - bdszf.Width - 30, rf.Height - bdszf.Height / 2));

            // The ask and bid boxes split the width in half and are 21*3-5 = 58 px tall, starting
            // at 21+42-5 = 58 px. Example: at the default width of 432, askRe spans x 1..216 and
            // bidRe starts at x 216 with width 215.
            askRe.Size = new SizeF(this.Width / 2 - 1, height * 3 - 5);
            askRe.Location = new PointF(1, sRect.Height + rf.Height - 5);

            bidRe.Size = new SizeF(this.Width / 2 - 1, height * 3 - 5);
            bidRe.Location = new PointF(askRe.Width + 1, sRect.Height + rf.Height - 5);

            // When dealing is off the boxes get the disabled colour with no hover highlight,
            // matching the click handlers that then send nothing.
            if (allowDeal)
            {
                if (this.mouseLoalPos == this.askRe)
                {
                    gs.FillRectangle(new SolidBrush(Color.Silver), this.askRe);
                }
                else
                {
                    gs.FillRectangle(new SolidBrush(Color.Transparent), this.askRe);
                }
            }
            else
                gs.FillRectangle(new SolidBrush(CStyle.newbackColor), this.askRe);
            if (allowDeal)
            {
                if (this.mouseLoalPos == this.bidRe)
                {
                    gs.FillRectangle(new SolidBrush(Color.Silver), this.bidRe);
                }
                else
                {
                    gs.FillRectangle(new SolidBrush(Color.Transparent), this.bidRe);
                }
            }
            else
            {
                gs.FillRectangle(new SolidBrush(CStyle.newbackColor), this.bidRe);
            }

            //报价不可用时显示N/A
            if ((CRateEntity.Ask == 0 && CRateEntity.PriceType == "01") ||
            (CRateEntity.PriceType == "02" && CRateEntity.Ask == 0))
            {
                SizeF naSize = gs.MeasureString(na, CStyle.bFont);
                gs.DrawString(na, CStyle.bFont, new SolidBrush(CStyle.NA_Color), new PointF(this.askRe.X + (this.askRe.Width) / 2 - naSize.Width / 2, this.askRe.Y + this.askRe.Height / 2 - naSize.Height / 2));
            }
            else
                setPriceUI(this.askRe, aForeColor, gs, "A");

            // Only PriceType "01" and "02" show N/A for a zero price; any other type still goes to
            // setPriceUI, which takes its else branch and formats the zero value.
            if ((CRateEntity.Bid == 0 && CRateEntity.PriceType == "01") ||
            (CRateEntity.PriceType == "02" && CRateEntity.Bid == 0))
            {
                SizeF naSize = gs.MeasureString(na, CStyle.bFont);
                gs.DrawString(na, CStyle.bFont, new SolidBrush(CStyle.NA_Color), new PointF(this.bidRe.X + (this.bidRe.Width) / 2 - naSize.Width / 2, this.bidRe.Y + bidRe.Height / 2 - naSize.Height / 2));
            }
            else
                setPriceUI(this.bidRe, bForeColor, gs, "B");
        }

        /// <summary>
        /// Splits a price into a small leading part, large highlighted digits and a trailing part,
        /// driven by the pair's Bignums (count of large digits) and Bignumoffset (digits after
        /// them). PriceType "01" formats the spot price; any other type formats the forward price
        /// with its own decimals. Italic fonts are used when the validity flags are false.
        /// </summary>
        private void setPriceUI(RectangleF baF, Color c, Graphics gs, string side)
        {
            string sa = "";
            string sb = "";
            string priceSa = "";

            // Decimal places for the spot price, 4 when the pair or its Nodecimal is missing.
            decimal nodecimal = this.CRateEntity.YgPair != null ? this.CRateEntity.YgPair.Nodecimal ?? 4 : 4;

            if (CRateEntity.PriceType == "01")
            {
                if (side == "A")
                {
                    priceSa = this.CRateEntity.Ask.ToString("f" + nodecimal.ToString());
                }
                else
                {
                    priceSa = this.CRateEntity.Bid.ToString("f" + nodecimal.ToString());
                }

                // Example: Ask 1.23456 with Nodecimal 5 gives "1.23456" (7 chars); with Bignums 2
                // and Bignumoffset 1, sa is the first 4 chars "1.23", sb is the 2 chars from index
                // 4, "45", and s3 is the last char "6".
                sa = priceSa.Substring(0, (int)(priceSa.Length - (this.CRateEntity.YgPair.Bignumoffset + this.CRateEntity.YgPair.Bignums)));
                sb = priceSa.Substring(priceSa.Length - (int)(this.CRateEntity.YgPair.Bignums + this.CRateEntity.YgPair.Bignumoffset), (int)this.CRateEntity.YgPair.Bignums);

                string s3 = priceSa.Substring(priceSa.Length - (int)this.CRateEntity.YgPair.Bignumoffset, (int)this.CRateEntity.YgPair.Bignumoffset);
                // Both sides choose their fonts from BidIsVaild, so an invalid bid also italicises
                // the ask price.
                SizeF baszf = gs.MeasureString((string)sa, CRateEntity.BidIsVaild ? CStyle.bFont1 : CStyle.bFont1Italic);
                SizeF bbszf = gs.MeasureString((string)sb, CRateEntity.BidIsVaild ? CStyle.bFont : CStyle.bFontItalic);
                // With a zero offset s3 is empty, so only two pieces are drawn and centred, the
                // large digits nudged lower instead.
                if (!string.IsNullOrEmpty(s3))
                {
                    SizeF cbszf = gs.MeasureString((string)s3, CRateEntity.BidIsVaild ? CStyle.bFont1 : CStyle.bFont1Italic);
                    gs.DrawString(sa, CRateEntity.BidIsVaild ? CStyle.bFont1 : CStyle.bFont1Italic, new SolidBrush((Color)c), new PointF(baF.X + baF.Width / 2 - (baszf.Width + bbszf.Width + cbszf.Width) / 2 + 10, baF.Y + 1 + baF.Height / 2 - baszf.Height / 2));
                    gs.DrawString(sb, CRateEntity.BidIsVaild ? CStyle.bFont : CStyle.bFontItalic, new SolidBrush((Color)c), new PointF(baF.X + baF.Width / 2 - (baszf.Width + bbszf.Width + cbszf.Width) / 2 + baszf.Width - 4, baF.Y + baF.Height / 2 - baszf.Height / 2 - (bbszf.Height - baszf.Height) + 5));
                    gs.DrawString(s3, CRateEntity.BidIsVaild ? CStyle.bFont : CStyle.bFontItalic, new SolidBrush((Color)c), new PointF(baF.X + baF.Width / 2 - (baszf.Width + bbszf.Width + cbszf.Width) / 2 + baszf.Width + bbszf.Width - 4, baF.Y + 1 + baF.Height / 2 - cbszf.Height / 2));
                }
                else
                {
                    gs.DrawString(sa, CRateEntity.BidIsVaild ? CStyle.bFont1 : CStyle.bFont1Italic, new SolidBrush((Color)c), new PointF(baF.X + baF.Width / 2 - (baszf.Width + bbszf.Width) / 2, baF.Y + 1 + baF.Height / 2 - baszf.Height / 2));
                    gs.DrawString(sb, CRateEntity.BidIsVaild ? CStyle.bFont : CStyle.bFontItalic, new SolidBrush((Color)c), new PointF(baF.X + baF.Width / 2 - (baszf.Width + bbszf.Width) / 2 + baszf.Width - 4, baF.Y + baF.Height / 2 - baszf.Height / 2 - (bbszf.Height - baszf.Height) + 8));
                }

            }
            else
            {
                string priceString1 = "";
                string priceString2 = "";
                // Forward display uses FwdDispDps plus Pointsdigit decimals, each defaulting to 2
                // when missing, so 4 decimals when the pair lacks both.
                decimal pointDecimalNum = this.CRateEntity.YgPair != null ? this.CRateEntity.YgPair.FwdDispDps ?? 2 : 2;
                decimal pointNum = this.CRateEntity.YgPair != null ? this.CRateEntity.YgPair.Pointsdigit ?? 2 : 2;
                decimal fd = 0;
                if (side == "A")
                {
                    priceString1 = this.CRateEntity.Ask.ToString("f" + (this.CRateEntity.YgPair != null ? this.CRateEntity.YgPair.Nodecimal ?? 4 : 4).ToString());
                    fd = this.CRateEntity.ForwardAsk;
                    // A zero forward price falls back to the spot price, so the box still shows a
                    // number before forward points arrive.
                    if (fd == 0)
                    {
                        fd = this.CRateEntity.Ask;
                    }
                    priceSa = fd.ToString("f" + (pointDecimalNum + pointNum).ToString());
                    priceString2 = this.CRateEntity.ForwardAskSpread.ToString("f" + pointDecimalNum.ToString());
                }
                else
                {
                    priceString1 = this.CRateEntity.Bid.ToString("f" + (this.CRateEntity.YgPair != null ? this.CRateEntity.YgPair.Nodecimal ?? 4 : 4).ToString());
                    fd = this.CRateEntity.ForwardBid;
                    if (fd == 0)
                    {
                        fd = this.CRateEntity.Bid;
                    }
                    priceSa = fd.ToString("f" + (pointDecimalNum + pointNum).ToString());
                    priceString2 = this.CRateEntity.ForwardBidSpread.ToString("f" + pointDecimalNum.ToString());
                }

                // fds[0] is the integer part, used to cut sa at Nodecimal decimals. Example: fd
                // 1.2345678 with FwdDispDps 2 and Pointsdigit 4 gives "1.234568"; Nodecimal 4
                // makes sa "1.2345" and sb the rest, "68".
                string[] fds = priceSa.Split(new string[] { "." }, System.StringSplitOptions.RemoveEmptyEntries);
                sa = priceSa.Substring(0, fds[0].Length + (int)this.CRateEntity.YgPair.Nodecimal + 1);
                string sc = "";
                string sd = "";
                // sa ends with "." when Nodecimal is 0. Example: "123.4567" with Bignums 2 becomes
                // sa "123" and sb ".4567".
                if (sa.EndsWith("."))
                {
                    sa = priceSa.Substring(0, (int)((this.CRateEntity.YgPair.Bignums ?? 0) + 1));
                    sb = priceSa.Substring((int)((this.CRateEntity.YgPair.Bignums ?? 0) + 1), (int)(priceSa.Length - ((this.CRateEntity.YgPair.Bignums ?? 0) + 1)));
                }
                else
                {
                    sb = priceSa.Substring(sa.Length, priceSa.Length - sa.Length);
                }

                // sc is the leading part and sd the large digits within sa. Continuing the
                // 1.234568 example with Bignums 2 and offset 1: sc is "1.2" and sd is "34".
                sc = sa.Substring(0, (int)(sa.Length - (this.CRateEntity.YgPair.Bignumoffset + this.CRateEntity.YgPair.Bignums)));
                sd = sa.Substring(sa.Length - (int)(this.CRateEntity.YgPair.Bignums + this.CRateEntity.YgPair.Bignumoffset), (int)this.CRateEntity.YgPair.Bignums);

                // The spot decimal count picks the font for the leading part: bFont1 up to 4
                // decimals, bFont2 above that; the rest of the layout is the same in both
                // branches.
                if (nodecimal <= 4)
                {
                    SizeF csazf = gs.MeasureString((string)sc, CRateEntity.BidIsVaild && this.CRateEntity.FwdPointIsValid ? CStyle.bFont1 : CStyle.bFont1Italic);
                    SizeF bszf = gs.MeasureString((string)sd, CRateEntity.BidIsVaild && this.CRateEntity.FwdPointIsValid ? CStyle.bFont : CStyle.bFontItalic);
                    SizeF sbszf = gs.MeasureString((string)sb, CRateEntity.BidIsVaild && this.CRateEntity.FwdPointIsValid ? CStyle.bFont1 : CStyle.bFont1Italic);
                    gs.DrawString(sc, CRateEntity.BidIsVaild && this.CRateEntity.FwdPointIsValid ? CStyle.bFont1 : CStyle.bFont1Italic, new SolidBrush((Color)c), new PointF(baF.X + baF.Width / 2 - (bszf.Width + csazf.Width + sbszf.Width) / 2, baF.Y + 13));
                    gs.DrawString(sd, CRateEntity.BidIsVaild && this.CRateEntity.FwdPointIsValid ? CStyle.bFont : CStyle.bFontItalic, new SolidBrush((Color)c), new PointF(baF.X + baF.Width / 2 - (bszf.Width + sbszf.Width) / 2 + 15, baF.Y - 4));
                    gs.DrawString(sb, CRateEntity.BidIsVaild && this.CRateEntity.FwdPointIsValid ? CStyle.bFont1 : CStyle.bFont1Italic, new SolidBrush((Color)c), new PointF(baF.X + baF.Width / 2 + csazf.Width / 2 + bszf.Width / 2 - sbszf.Width / 2 - 5, baF.Y + bszf.Height - sbszf.Height - 12));
                }
                else
                {
                    SizeF csazf = gs.MeasureString((string)sc, CRateEntity.BidIsVaild && this.CRateEntity.FwdPointIsValid ? CStyle.bFont2 : CStyle.bFont2Italic);
                    SizeF bszf = gs.MeasureString((string)sd, CRateEntity.BidIsVaild && this.CRateEntity.FwdPointIsValid ? CStyle.bFont : CStyle.bFontItalic);
                    SizeF sbszf = gs.MeasureString((string)sb, CRateEntity.BidIsVaild && this.CRateEntity.FwdPointIsValid ? CStyle.bFont1 : CStyle.bFont1Italic);
                    gs.DrawString(sc, CRateEntity.BidIsVaild && this.CRateEntity.FwdPointIsValid ? CStyle.bFont2 : CStyle.bFont2Italic, new SolidBrush((Color)c), new PointF(baF.X + baF.Width / 2 - (bszf.Width + csazf.Width + sbszf.Width) / 2, baF.Y + 13));
                    gs.DrawString(sd, CRateEntity.BidIsVaild && this.CRateEntity.FwdPointIsValid ? CStyle.bFont : CStyle.bFontItalic, new SolidBrush((Color)c), new PointF(baF.X + baF.Width / 2 - (bszf.Width + sbszf.Width) / 2 + 15, baF.Y - 4));
                    gs.DrawString(sb, CRateEntity.BidIsVaild && this.CRateEntity.FwdPointIsValid ? CStyle.bFont1 : CStyle.bFont1Italic, new SolidBrush((Color)c), new PointF(baF.X + baF.Width / 2 + csazf.Width / 2 + bszf.Width / 2 - sbszf.Width / 2 - 5, baF.Y + bszf.Height - sbszf.Height - 12));
                }
            }
        }
        #endregion 绘制

        /// <summary>
        /// Disposes the designer container when present; the hosted editors are children in
        /// Controls and go away with the control through the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup with font-based scaling and a default size of 432 by 233, which the
        /// layout arithmetic in paint is written against.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CRate";
            this.Size = new System.Drawing.Size(432, 233);
            this.ResumeLayout(false);
        }
    }
}
