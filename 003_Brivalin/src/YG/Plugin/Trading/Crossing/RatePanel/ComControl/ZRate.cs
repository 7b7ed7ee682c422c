/*
 * Renders a dealing tile for one currency pair: a gradient background with rounded boxes for the
 * two price sides, the amount, spread and term, plus hosted child controls (a SymbolUI, a term
 * ComboBoxEdit and a DateEdit) that paint repositions on every pass. Callers push data in through
 * the CRateEntity property and the set methods, which marshal onto the UI thread when needed.
 * Paint reads CRateEntity to split each price into small leading digits, large digits and a small
 * tail. Mouse moves track the hovered price box for highlighting, and a click in a box raises
 * ClickDeal with a RateParam built from the current term, ValueDate, Amount and deal currency.
 */
using Brivalin.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Frame.Utils;
using Brivalin.YG.Plugin.Trading.Crossing.Utils;
using Brivalin.YG.Plugin.Crossing.RatePanel.Model;
using Brivalin.YG.Plugin.Trading.Crossing.RatePanel.Model;
using Brivalin.Quariro.Utils.UI.Dialog;

namespace Brivalin.YG.Plugin.Trading.Crossing.RatePanel.ComControl
{
    public class ZRate : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// InitializeComponent runs before initControl so the base size is set before the child
        /// controls are added. The three mouse handlers drive hover highlighting and deal clicks.
        /// </summary>
        public ZRate()
        {
            // UserPaint routes all drawing through OnPaint, double buffering avoids flicker, and
            // ResizeRedraw forces a repaint on resize, which matters because paint is also where
            // the child controls are repositioned against the current Width.
            this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            this.InitializeComponent();
            this.initControl();
            this.MouseClick += ZRate_MouseClick;
            this.MouseMove += ZRate_MouseMove;
            this.MouseLeave += ZRate_MouseLeave;
            #region 换肤功能
            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            // Calling the handler directly with nulls applies the current theme once at
            // construction; after that only ThemeChanged reapplies it.
            ThemeAndMainColor_ThemeChanged(null, null);
            #endregion
        }
        #region 换肤功能
        /// <summary>
        /// ZStyle is switched to the lower-cased theme name first, because the editor colours below
        /// are read from it. The two editors need explicit recolouring because their colours were
        /// copied from ZStyle once in initControl; painted parts pick up the new ZStyle on the next
        /// paint.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, Frame.Utils.StyleEventArgs e)
        {
            ZStyle.ChangedStyle(ThemeAndMainColor.Theme.ToLower());
            this.cbeTerm.BackColor = ZStyle.BackColor1;
            cbeTerm.Properties.Appearance.BackColor = ZStyle.BackColor1;
            this.cbeTerm.ForeColor = ZStyle.FontColor3;
            this.deDate.BackColor = ZStyle.BackColor1;
            deDate.Properties.Appearance.BackColor = ZStyle.BackColor1;
            this.deDate.ForeColor = ZStyle.FontColor3;
        }
        #endregion
        #region 货币对UI
        SymbolUI sy = null;
        /// <summary>
        /// Creates the child controls that paint later sizes and positions. SendDealCCY from the
        /// symbol control updates dealCcy, which later picks the deal currency in getRateParam.
        /// </summary>
        private void initControl()
        {
            sy = new SymbolUI();
            sy.SendDealCCY += sy_SendDealCCY;
            sy.Margin = new Padding(0, 0, 0, 0);
            this.Controls.Add(sy);
            #region  时间信息
            cbeTerm = new DevExpress.XtraEditors.ComboBoxEdit();
            //4.26 如果设置为非此状态 则无法通过拖动方式移动uc
            cbeTerm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbeTerm.Properties.AutoHeight = false;
            // Each selection change is forwarded through SendTerm by cbeTerm_EditValueChanged.
            cbeTerm.EditValueChanged += cbeTerm_EditValueChanged;
            cbeTerm.Font = ZStyle.Font10;
            cbeTerm.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cbeTerm.BackColor = ZStyle.BackColor1;
            cbeTerm.Properties.Appearance.BackColor = ZStyle.BackColor1;
            this.cbeTerm.ForeColor = ZStyle.FontColor3;
            this.Controls.Add(cbeTerm);
            #endregion

            #region 时间UI
            // These appearance and image objects are blank defaults, needed only because the full
            // EditorButton constructor below takes them.
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            deDate = new DevExpress.XtraEditors.DateEdit();
            deDate.Properties.AutoHeight = false;
            // As with cbeTerm, the text editor is disabled, so the date can only be changed
            // through the dropdown calendar.
            deDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            deDate.EditValueChanged += deDate_EditValueChanged;
            // The picker displays yyyy/MM/dd, the same format deDate_EditValueChanged writes back
            // into Text.
            deDate.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            deDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            deDate.Font = ZStyle.Font11;
            deDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.deDate.BackColor = ZStyle.BackColor1;
            deDate.Properties.Appearance.BackColor = ZStyle.BackColor1;
            this.deDate.ForeColor = ZStyle.FontColor3;
            // Adds the dropdown (Combo) button that opens the calendar; the argument after the
            // empty caption is -1, which is its width.
            deDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            deDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Controls.Add(deDate);
            #endregion
        }
        /// <summary>
        /// Raised with the normalized yyyy/MM/dd text after the picker changes.
        /// </summary>
        public event Action<string> DateValueChange;
        /// <summary>
        /// Re-entrancy guard for deDate_EditValueChanged; true only while that handler is running.
        /// </summary>
        bool isFlag = false;
        /// <summary>
        /// Assigning deDate.Text inside this handler changes the edit value again and can re-enter
        /// it. The flag makes the nested call return at once, so DateValueChange fires only once
        /// per user change.
        /// </summary>
        private void deDate_EditValueChanged(object sender, EventArgs e)
        {
            // 防止重复触发
            #region 避免触发两次
            if (isFlag)
                return;
            isFlag = true;
            if (!string.IsNullOrEmpty(this.deDate.Text))
            {
                // Parses with the current culture and writes the date back in yyyy/MM/dd with
                // invariant formatting, so "2024-3-5" becomes "2024/03/05".
                this.deDate.Text = DateTime.Parse(this.deDate.Text).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);

            }
            // ValueDate, which getRateParam sends with each deal, follows the picker only when
            // DateValueChange has a subscriber and the text is not empty.
            if (DateValueChange != null && !string.IsNullOrEmpty(this.deDate.Text))
            {
                ValueDate = this.deDate.Text;
                DateValueChange(this.deDate.Text);
            };
            isFlag = false;
            #endregion
        }
        /// <summary>
        /// SymbolUI reports the chosen deal currency here as a string; getRateParam treats "2" as
        /// the quote currency and any other value as the base currency.
        /// </summary>
        void sy_SendDealCCY(string obj)
        {
            dealCcy = obj;
        }
        /// <summary>
        /// Sets ValueDate and the picker text together, so a deal uses this date even if the
        /// picker's change event does not update ValueDate.
        /// </summary>
        public void setMaturityDate(string date)
        {
            // Invoke blocks the calling thread until the UI thread has run the same method with
            // the same argument.
            if (this.InvokeRequired)
            {
                Action<string> action = setMaturityDate;
                this.Invoke(action, new object[] { date });
            }
            else
            {
                this.ValueDate = date;
                this.deDate.Text = date; ;
            }
        }
        /// <summary>
        /// Fills the term dropdown. AddRange appends, so calling this twice with the same list
        /// shows every term twice.
        /// </summary>
        public void setTerm(List<string> term)
        {
            if (this.InvokeRequired)
            {
                Action<List<string>> action = setTerm;
                this.Invoke(action, new object[] { term });
            }
            else
            {
                cbeTerm.Properties.Items.AddRange(term);
            }
        }
        /// <summary>
        /// Selects a term by text. Same UI-thread marshalling as setMaturityDate.
        /// </summary>
        public void setTerm(string term)
        {
            if (this.InvokeRequired)
            {
                Action<string> action = setTerm;
                this.Invoke(action, new object[] { term });
            }
            else
            {
                this.cbeTerm.Text = term;
            }
        }
        /// <summary>
        /// Like setTerm(string), but also sets isBroken, which is true only for the exact,
        /// case-sensitive text "Broken".
        /// </summary>
        public void setTern(string tern)
        {
            if (this.InvokeRequired)
            {
                Action<string> action = setTern;
                this.Invoke(action, new object[] { tern });
            }
            else
            {
                this.cbeTerm.Text = tern;
                if (tern == "Broken")
                    isBroken = true;
                else
                    isBroken = false;
            }
        }
        /// <summary>
        /// Returns the picker's displayed text, which is normally yyyy/MM/dd after
        /// deDate_EditValueChanged, rather than ValueDate.
        /// </summary>
        public string getDate()
        {
            return this.deDate.Text;
        }
        public string getTerm()
        {
            return this.cbeTerm.Text;
        }
        #endregion

        #region  canvers画板
        /// <summary>
        /// The rate shown on the tile. paint, getFont, setSpread, setSize and the click handler all
        /// read it.
        /// </summary>
        public CRateEntityEx CRateEntity
        {
            get { return cRateEntity; }
            set
            {
                // A null assignment is ignored, so once set the entity can be replaced but never
                // cleared. Each accepted value also pushes its SymbolCode into the symbol control.
                if (value != null)
                {
                    cRateEntity = value;
                    sy.Symbol = cRateEntity.SymbolCode;
                }
            }
        }
        CRateEntityEx cRateEntity = null;
        /// <summary>
        /// Any exception while drawing, for example when paint reads CRateEntity before one has
        /// been assigned, is logged here instead of leaving the paint message.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                paint(e);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Draws the whole tile against the 384x200 base size from InitializeComponent and moves
        /// the three child controls into place. It also assigns the ShowBid, ShowAsk, ShowTerm and
        /// ShowDate rectangles. The mouse handlers hit-test against those rectangles, so before the
        /// first paint they are empty and no click or hover matches.
        /// </summary>
        private void paint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            //背景色
            Brush bgBrush = new LinearGradientBrush(this.ClientRectangle, ZStyle.FColor, ZStyle.TColor, LinearGradientMode.Vertical);
            //背景色
            g.FillRectangle(bgBrush, new RectangleF(new PointF(0, 0), new SizeF(this.Width, this.Height)));

            #region 设置各部分大小以及位置
            // The symbol control is fixed at the top-left corner; it is positioned on every paint
            // rather than once.
            sy.Size = new Size(84, 30);
            sy.Location = new Point(6, 10);

            // The amount (for example "1,000,000" under an English culture) is centred
            // horizontally at y 16.
            SizeF doubleAmountSizeF = g.MeasureString(ShowAmount, ZStyle.Font11);
            Brush doubleAmountBrush = new SolidBrush(ZStyle.FontColor2);
            g.DrawString(ShowAmount, ZStyle.Font11, doubleAmountBrush, new PointF(this.Width / 2 - doubleAmountSizeF.Width / 2, 16));
            //时间
            ShowDate.Size = new SizeF(113, 29);
            // Anchored to the right edge: at Width 384 the rounded date box starts at x 266 and
            // the DateEdit at x 268, inside it.
            ShowDate.Location = new PointF(this.Width - 116 - 2, 11);
            DrawFilletUtil.Draw(ShowDate, g, 8, false, ZStyle.BackColor1, ZStyle.BackColor1);
            deDate.Size = new Size(108, 25);
            deDate.Location = new Point(this.Width - 116, 13); //左移一像素
            deDate.Margin = new Padding(0);          //距左没有间距

            // The left box runs from x 6 to 190 and the right box (ShowAsk) from 194 to 378, which
            // leaves 6 pixels of margin at the base width of 384. The boxes do not overlap, so the
            // mouse handlers never match both.
            ShowBid.Size = new SizeF(184, 100);
            ShowBid.Location = new PointF(6, 50);
            // The hovered box is drawn with BackColor2 only while dealing is allowed; otherwise
            // both boxes stay BackColor1 whatever the mouse does.
            if (allowDeal)
            {
                if (mouseLoalPos == ShowBid)
                    DrawFilletUtil.Draw(ShowBid, g, 8, false, ZStyle.BackColor2, ZStyle.BackColor1);
                else
                    DrawFilletUtil.Draw(ShowBid, g, 8, false, ZStyle.BackColor1, ZStyle.BackColor1);
            }
            else
            {
                DrawFilletUtil.Draw(ShowBid, g, 8, false, ZStyle.BackColor1, ZStyle.BackColor1);
            }
            ShowAsk.Size = new SizeF(184, 100);
            ShowAsk.Location = new PointF(194, 50);
            if (allowDeal)
            {
                if (mouseLoalPos == ShowAsk)
                    DrawFilletUtil.Draw(ShowAsk, g, 8, false, ZStyle.BackColor2, ZStyle.BackColor1);
                else
                    DrawFilletUtil.Draw(ShowAsk, g, 8, false, ZStyle.BackColor1, ZStyle.BackColor1);
            }
            else
            {
                DrawFilletUtil.Draw(ShowAsk, g, 8, false, ZStyle.BackColor1, ZStyle.BackColor1);
            }
            #endregion

            #region 点差
            // The label and value are centred vertically on y 175 (150 + 25), the same line as the
            // term box.
            SizeF spreadSizeF = g.MeasureString(Spread, ZStyle.Font11);
            Brush spreadBrush = new SolidBrush(ZStyle.FontColor1);
            g.DrawString(Spread, ZStyle.Font11, spreadBrush, new PointF(8, 150 + (25 - spreadSizeF.Height / 2)));
            // SpreadValue is recomputed on each paint just before it is drawn; if setSpread fails,
            // the previous value is shown.
            setSpread();
            Brush spreadValueBrush = new SolidBrush(ZStyle.FontColor2);
            // The value starts 5 pixels after the measured label width; ShowSpreadValue formats
            // with two decimals, so 3 shows as "3.00".
            g.DrawString(ShowSpreadValue, ZStyle.Font11, spreadValueBrush, new PointF(8 + spreadSizeF.Width + 5, 150 + (25 - spreadSizeF.Height / 2)));
            #endregion

            #region 期限
            ShowTerm.Size = new SizeF(78, 24);
            // A 24-pixel-high box centred on y 175 gives a top of 163; at Width 384 it starts at x
            // 300.
            ShowTerm.Location = new PointF(this.Width - 6 - ShowTerm.Width, 150 + (25 - ShowTerm.Height / 2));
            DrawFilletUtil.Draw(ShowTerm, g, 8, false, ZStyle.BackColor1, ZStyle.BackColor1);
            cbeTerm.Size = new Size(72, 20);
            // The combo sits 4 pixels inside the term box on the right: at Width 384 it is at x
            // 302, and 150 + (25 - 20/2) gives y 165.
            cbeTerm.Location = new Point(this.Width - 10 - cbeTerm.Width, 150 + (25 - cbeTerm.Height / 2));
            #endregion
            #region 方向
            SizeF bidSizeF = g.MeasureString("BID", ZStyle.Font13);
            Brush bidBrush = new SolidBrush(ZStyle.FontColor3);
            // Right-aligned so the label ends at x 188 in the left box; OFFER below ends at x 376
            // in the right box.
            g.DrawString("BID", ZStyle.Font13, bidBrush, new PointF(180 - bidSizeF.Width + 8, 50));

            SizeF askSizeF = g.MeasureString("OFFER", ZStyle.Font13);
            Brush askBrush = new SolidBrush(ZStyle.FontColor3);
            g.DrawString("OFFER", ZStyle.Font13, askBrush, new PointF(368 - askSizeF.Width + 8, 50));
            #endregion

            #region 价格
            // Both large-digit colours are fixed to white here; the small parts use FontColor3.
            Color askColor = ZStyle.White, bidColor = ZStyle.White;

            // && binds tighter than ||, so the ask shows N/A when PriceType is "01" and Ask is 0,
            // or when PriceType is "02" and either Ask is 0 or ForwardAskPoint is false. No other
            // PriceType value ever shows N/A. The ask is drawn in the left box, centred on x 98.
            if (CRateEntity.Ask == 0 && CRateEntity.PriceType == "01" || (CRateEntity.Ask == 0 || !CRateEntity.ForwardAskPoint) && CRateEntity.PriceType == "02")
            {
                SizeF askPriceSizeF = g.MeasureString(na, ZStyle.Font43);
                Brush askPriceBrush = new SolidBrush(ZStyle.White);
                g.DrawString(na, ZStyle.Font45, askPriceBrush, new PointF(98 - askPriceSizeF.Width / 2, 70));
            }
            else
            {
                string sizeStr1 = "", size45 = "", sizeStr3 = "";
                // setSize splits the formatted ask into the leading digits (drawn small at the top
                // left), the large digits and the tail.
                setSize("A", ref sizeStr1, ref size45, ref sizeStr3);
                SizeF size1 = g.MeasureString(sizeStr1, getFont("A", "13"));
                Brush brush1 = new SolidBrush(ZStyle.FontColor3);
                g.DrawString(sizeStr1, getFont("A", "13"), brush1, new PointF(16, 50));
                SizeF size45SizeF = g.MeasureString(size45, getFont("A", "45"));
                Brush size45Brush = new SolidBrush(askColor);
                g.DrawString(size45, getFont("A", "45"), size45Brush, new PointF(98 - size45SizeF.Width / 2, 70));
                SizeF size3 = g.MeasureString(sizeStr3, getFont("A", "13"));
                Brush brush3 = new SolidBrush(ZStyle.FontColor3);
                // The tail starts 10 pixels before the end of the large digits, so it overlaps
                // them slightly, and its bottom is aligned at y 140.
                g.DrawString(sizeStr3, getFont("A", "13"), brush3, new PointF(98 - size45SizeF.Width / 2 + size45SizeF.Width - 10, 140 - size3.Height));
            }
            // Same N/A rule as the ask, using Bid and ForwardBidPoint. The bid is drawn in the
            // right box, centred on x 292.
            if (CRateEntity.Bid == 0 && CRateEntity.PriceType == "01" || (CRateEntity.Bid == 0 || !CRateEntity.ForwardBidPoint) && CRateEntity.PriceType == "02")
            {
                SizeF bidPriceSizeF = g.MeasureString(na, ZStyle.Font43);
                Brush bidPriceBrush = new SolidBrush(ZStyle.White);
                g.DrawString(na, ZStyle.Font45, bidPriceBrush, new PointF(292 - bidPriceSizeF.Width / 2, 70));
            }
            else
            {
                string sizeStr1 = "", size45 = "", sizeStr3 = "";
                setSize("B", ref sizeStr1, ref size45, ref sizeStr3);
                SizeF size1 = g.MeasureString(sizeStr1, getFont("B", "13"));
                Brush brush1 = new SolidBrush(ZStyle.FontColor3);
                g.DrawString(sizeStr1, getFont("B", "13"), brush1, new PointF(204, 50));
                SizeF size45SizeF = g.MeasureString(size45, getFont("B", "45"));
                Brush size45Brush = new SolidBrush(bidColor);
                g.DrawString(size45, getFont("B", "45"), size45Brush, new PointF(292 - size45SizeF.Width / 2, 70));
                SizeF size3 = g.MeasureString(sizeStr3, getFont("B", "13"));
                Brush brush3 = new SolidBrush(ZStyle.FontColor3);
                g.DrawString(sizeStr3, getFont("B", "13"), brush3, new PointF(292 - size45SizeF.Width / 2 + size45SizeF.Width - 10, 140 - size3.Height));
            }
            #endregion
        }
        Font getFont(string side, string size)
        {
            if (side == "B")
            {
                if (this.CRateEntity.Tern == "SPOT")
                {
                    if (size == "13")
                    {
                        return CRateEntity.BidIsVaild ? ZStyle.Font13 : ZStyle.Font13I;
                    }
                    if (size == "45")
                    {
                        return CRateEntity.BidIsVaild ? ZStyle.Font45 : ZStyle.Font45I;
                    }
                }
                else
                {
                    if (size == "13")
                    {
                        return CRateEntity.BidIsVaild && CRateEntity.FwdPointIsValid ? ZStyle.Font13 : ZStyle.Font13I;
                    }
                    if (size == "45")
                    {
                        return CRateEntity.BidIsVaild && CRateEntity.FwdPointIsValid ? ZStyle.Font45 : ZStyle.Font45I;
                    }
                }
            }
            else
            {
                if (this.CRateEntity.Tern == "SPOT")
                {
                    if (size == "13")
                    {
                        return CRateEntity.AskIsVaild ? ZStyle.Font13 : ZStyle.Font13I;
                    }
                    if (size == "45")
                    {
                        return CRateEntity.AskIsVaild ? ZStyle.Font45 : ZStyle.Font45I;
                    }
                }
                else
                {
                    if (size == "13")
                    {
                        return CRateEntity.AskIsVaild && CRateEntity.FwdPointIsValid ? ZStyle.Font13 : ZStyle.Font13I;
                    }
                    if (size == "45")
                    {
                        return CRateEntity.AskIsVaild && CRateEntity.FwdPointIsValid ? ZStyle.Font45 : ZStyle.Font45I;
                    }
                }
            }
            // Reached only for a size other than "13" or "45".
            return ZStyle.Font13;
        }
        /// <summary>
        /// Expresses Bid minus Ask in units of the last displayed decimal. With Nodecimal 4 the
        /// scale is 10^4 = 10000, so Bid 1.2345 and Ask 1.2342 give 0.0003 × 10000 = 3. Any failure
        /// is logged and SpreadValue keeps its previous value.
        /// </summary>
        void setSpread()
        {
            try
            {
                int digit = (int)CRateEntity.YgPair.Nodecimal;
                // Math.Pow returns a double, so it is converted to decimal through its string form
                // before scaling.
                decimal s = decimal.Parse(Math.Pow(10, digit).ToString());
                decimal spValue;
                if (this.CRateEntity.PriceType == "01")
                {
                    spValue = CRateEntity.Bid - CRateEntity.Ask;
                    this.SpreadValue = spValue * s;
                }
                else
                {
                    // Any PriceType other than "01" uses the forward prices.
                    spValue = CRateEntity.ForwardBid - CRateEntity.ForwardAsk;
                    this.SpreadValue = spValue * s;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// Splits one side's price into three strings for paint: bstr1 holds the leading digits,
        /// bstr2 the Bignums large digits and bstr3 the tail. Side "A" reads the ask fields and any
        /// other side reads the bid fields.
        /// </summary>
        void setSize(string side, ref string bstr1, ref string bstr2, ref string bstr3)
        {
            var priceStr = "";
            // If YgPair or its Nodecimal is null, 4 decimals are used for formatting.
            var sizeLimit = CRateEntity.YgPair?.Nodecimal ?? 4m;
            if (this.CRateEntity.PriceType == "01")
            {
                if (side == "A")
                {
                    priceStr = CRateEntity.Ask.ToString("f" + sizeLimit);
                }
                else
                {
                    priceStr = CRateEntity.Bid.ToString("f" + sizeLimit);
                }
                // Counting from the right, the last Bignumoffset characters are the tail, the
                // Bignums before them are the large digits, and the rest is the lead. Example:
                // "1.2345" (f4) with Bignums 2 and Bignumoffset 1 gives "1.2", "34" and "5".
                bstr1 = priceStr.Substring(0, (int)(priceStr.Length - (CRateEntity.YgPair.Bignumoffset.Value + CRateEntity.YgPair.Bignums.Value)));
                bstr2 = priceStr.Substring(priceStr.Length - (int)(CRateEntity.YgPair.Bignums.Value + CRateEntity.YgPair.Bignumoffset.Value), (int)CRateEntity.YgPair.Bignums.Value);
                bstr3 = priceStr.Substring(priceStr.Length - (int)CRateEntity.YgPair.Bignumoffset.Value, (int)CRateEntity.YgPair.Bignumoffset.Value);
            }
            else
            {
                string ssstr = "", fwdstr = "";
                // If YgPair or its fields are null, FwdDispDps and Pointsdigit default to 2 each,
                // so the forward price is formatted with 4 decimals.
                var spredDig = CRateEntity.YgPair?.FwdDispDps ?? 2;
                var dig = CRateEntity.YgPair?.Pointsdigit ?? 2;

                decimal ttt = 0;
                if (side == "A") //期限非spot时,下边的文字逻辑是从 现在的ZRate移植过来的
                {
                    ssstr = CRateEntity.Ask.ToString("f" + (CRateEntity.YgPair?.Nodecimal?.ToString() ?? "4"));

                    // A zero forward price falls back to the matching spot price, so only the spot
                    // value is shown split.
                    ttt = CRateEntity.ForwardAsk;
                    if (ttt == 0)
                    {
                        ttt = CRateEntity.Ask;
                    }

                    // The number of decimals is FwdDispDps + Pointsdigit. For example, 2 + 2
                    // formats ForwardAsk 1.23456 as "1.2346".
                    priceStr = ttt.ToString("f" + (spredDig + dig));
                    fwdstr = CRateEntity.ForwardAskSpread.ToString("f" + spredDig);
                }
                else
                {
                    ssstr = CRateEntity.Bid.ToString("f" + (CRateEntity.YgPair?.Nodecimal?.ToString() ?? "4"));
                    ttt = CRateEntity.ForwardBid;
                    if (ttt == 0)
                    {
                        ttt = CRateEntity.Bid;
                    }


                    priceStr = ttt.ToString("f" + (spredDig + dig));
                    fwdstr = CRateEntity.ForwardBidSpread.ToString("f" + spredDig);
                }
                // The integer part's length locates the decimal point; str2 keeps the integer
                // part, the point and Nodecimal decimals. Example: "123.4567" with Nodecimal 2
                // gives str2 "123.45", and bstr3 takes the remaining "67".
                var tktLst = priceStr.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                var str2 = priceStr.Substring(0, tktLst[0].Length + (int)CRateEntity.YgPair.Nodecimal.Value + 1);
                // With Nodecimal 0, str2 is the integer part plus a bare point. In that case the
                // first Bignums + 1 characters are kept instead, and everything after goes to the
                // tail. Example: "105.2500" with Bignums 2 gives str2 "105" and bstr3 ".2500".
                if (str2.EndsWith("."))
                {
                    str2 = priceStr.Substring(0, (int)((CRateEntity.YgPair.Bignums ?? 0) + 1m));
                    bstr3 = priceStr.Substring((int)((CRateEntity.YgPair.Bignums ?? 0) + 1m), priceStr.Length - (int)((CRateEntity.YgPair.Bignums ?? 0) + 1m));
                }
                else
                {
                    // The tail is everything after str2; it is empty when the price has no
                    // decimals beyond Nodecimal.
                    bstr3 = priceStr.Substring(str2.Length, priceStr.Length - str2.Length);
                }

                // The lead and large digits are cut from str2 with the same right-counting rule as
                // the "01" branch. With str2 "123.45", Bignums 2 and Bignumoffset 0, this gives
                // "123." and "45".
                bstr1 = str2.Substring(0, (int)(str2.Length - (CRateEntity.YgPair.Bignumoffset.Value + CRateEntity.YgPair.Bignums.Value)));
                bstr2 = str2.Substring(str2.Length - (int)(CRateEntity.YgPair.Bignums.Value + CRateEntity.YgPair.Bignumoffset.Value),
                    (int)CRateEntity.YgPair.Bignums.Value);
            }
        }
        #region 自定义事件
        /// <summary>
        /// Raised with the combo text whenever the term selection changes.
        /// </summary>
        public event Action<string> SendTerm;
        /// <summary>
        /// Raised by a click in a price box; the RateParam carries side "B" for the right box and
        /// "A" for the left box.
        /// </summary>
        public event Action<RateParam> ClickDeal;
        #endregion
        #region  交易之前设置参数
        /// <summary>
        /// When false, hover highlighting stops and clicks in the price boxes no longer raise
        /// ClickDeal; the validity messages still appear.
        /// </summary>
        public bool AllowDeal
        {
            get { return allowDeal; }
            set { allowDeal = value; }
        }
        /// <summary>
        /// Deal-currency code from SymbolUI: "2" picks the quote currency in getRateParam, and any
        /// other value picks the base currency.
        /// </summary>
        string dealCcy = "1";
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount = 1000000;
        /// <summary>
        /// 到期日
        /// </summary>
        public string ValueDate = "2017/12/07";
        /// <summary>
        /// Spread
        /// </summary>
        string Spread = "Spread";
        /// <summary>
        /// Spread距离
        /// </summary>
        public decimal SpreadValue = 3;
        /// <summary>
        /// N/A
        /// </summary>
        string na = "N/A";

        #endregion

        #region 定义绘制部分
        /// <summary>
        /// Formatted with grouping separators and no decimals, under the current culture.
        /// </summary>
        string ShowAmount { get { return Amount.ToString("N0"); } }
        string ShowSpreadValue { get { return SpreadValue.ToString("N2"); } }
        /// <summary>
        /// Public, so outside code can reach the term combo directly; paint still repositions it on
        /// every pass.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit cbeTerm = null;
        DevExpress.XtraEditors.DateEdit deDate = null;
        /// <summary>
        /// Hit-test rectangles, assigned in paint and read by the mouse handlers.
        /// </summary>
        RectangleF ShowBid = new RectangleF();
        RectangleF ShowAsk = new RectangleF();
        RectangleF ShowTerm = new RectangleF();
        RectangleF ShowDate = new RectangleF();
        #endregion

        #region 事件管理
        void cbeTerm_EditValueChanged(object sender, EventArgs e)
        {
            if (SendTerm != null)
                SendTerm(this.cbeTerm.Text);

        }
        /// <summary>
        /// Passed through unchanged as RateParam.ClickMode on each deal.
        /// </summary>
        ClickModel clickModel = ClickModel.None;
        public ClickModel ClickModel
        {
            get { return clickModel; }
            set { clickModel = value; }
        }

        bool allowDeal = true;
        /// <summary>
        /// The price box under the mouse, or an empty rectangle when the mouse is over neither box;
        /// paint compares it to ShowBid and ShowAsk to choose the highlight.
        /// </summary>
        RectangleF mouseLoalPos;
        /// <summary>
        /// Clears the hover so neither box stays highlighted after the mouse leaves the control.
        /// </summary>
        void ZRate_MouseLeave(object sender, EventArgs e)
        {
            this.mouseLoalPos = new RectangleF(0, 0, 0, 0);
            this.Invalidate();
        }
        /// <summary>
        /// Repaints only when the hovered box changes, not on every mouse move. A point in neither
        /// box resets the hover to an empty rectangle.
        /// </summary>
        void ZRate_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = e.Location;
            RectangleF rectangleF = new RectangleF();
            if (ShowBid.Contains(p))
                rectangleF = ShowBid;
            if (ShowAsk.Contains(p))
                rectangleF = ShowAsk;
            if (mouseLoalPos != rectangleF)
            {
                mouseLoalPos = rectangleF;
                this.Invalidate();
            }
        }
        /// <summary>
        /// The checks run in order and before any hit test. An invalid or N/A Bid or Ask
        /// shows a message wherever the tile is clicked, and a deal is raised only for a click
        /// inside a price box while dealing is allowed.
        /// </summary>
        void ZRate_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks are ignored until a rate has been assigned.
            if (CRateEntity == null)
                return;
            Point p = e.Location;
            // Validity is checked before zero prices, so a rate that is both invalid and zero
            // shows only the invalid-price message.
            if (!CRateEntity.AskIsVaild || !CRateEntity.BidIsVaild)
            {
                MsgBox.InfoMsgBox(this, "价格无效，不允许发起交易");
            }
            else if (this.CRateEntity.Ask == 0 || this.CRateEntity.Bid == 0 || (!CRateEntity.ForwardBidPoint && CRateEntity.PriceType == "02"))
            {
                MsgBox.InfoMsgBox(this, "汇率NA，不允许提交");
            }
            else if (ShowAsk.Contains(p) && allowDeal)
            {
                if (ClickDeal != null)
                    ClickDeal(getRateParam("B"));   //ASK价格端 对应的方向就是B 买入货币，客户卖出
            }
            else if (ShowBid.Contains(p) && allowDeal)
            {
                if (ClickDeal != null)
                    ClickDeal(getRateParam("A"));
            }
        }
        /// <summary>
        /// Packs the current term text, ValueDate, Amount and ClickModel with the given side.
        /// DealCcy comes from SymbolCode split on "/": for "USD/CNY", a dealCcy of "2" gives "CNY"
        /// and any other value gives "USD".
        /// </summary>
        RateParam getRateParam(string side)
        {
            RateParam r = new RateParam();
            r.Side = side;
            r.Tern = this.cbeTerm.Text;
            r.MaturityDate = ValueDate;
            r.Amount = Amount.ToString() ?? "";
            r.ClickMode = ClickModel;
            r.DealCcy = dealCcy == "2" ? CRateEntity.SymbolCode.Split('/')[1] : CRateEntity.SymbolCode.Split('/')[0];
            return r;
        }
        #endregion
        #endregion
        /// <summary>
        /// Set only by setTern.
        /// </summary>
        bool isBroken = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard dispose pattern: the components container is released only when disposing from
        /// managed code.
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
        /// Sets the 384x200 base size that the fixed coordinates in paint are laid out against.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ZRate";
            this.Size = new System.Drawing.Size(384, 200);
            this.ResumeLayout(false);
        }
    }
}
