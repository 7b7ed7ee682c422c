/*
 * Provides the editing panel for a two-leg deal on a currency pair: a near and a far leg, each
 * with a tenor combo, a value-date box and one amount box per currency. The host feeds it state
 * through valueChange (pair, side, near and far prices, quotation, editability), and it reports
 * user edits back only through the changedStr event, as "tenor@yyyy/MM/dd" or
 * "amount1@amount2|DealCCY" strings. On Load, loadData reads currencies and builds ValueDateDic
 * from yt through the calendar, after which labels, precisions, colours and preset amounts are
 * applied. ICalender, IYGCurrency, yt and pair must therefore be assigned before Load. Handlers
 * change each other's controls, so they share boolean guards (isDate/isTenor per leg, the
 * isEditAmount flags, isPrecisionChange) that make a handler ignore events raised by another
 * handler's writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ats.Foundation.Utils;
using System.Globalization;
using Brivalin.Common.Calender;
using static Brivalin.Common.DateTimeEx;
using Brivalin.Common.YG.BaseData;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using DevExpress.XtraEditors.Mask;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Model.YG;
using System.Drawing;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class Swaps : XtraUserControl, UImp
    {
        /// <summary>
        /// 交易币对
        /// </summary>
        public string pair;
        /// <summary>
        /// Divisor when converting a ccy1 amount to ccy2 (amount × price / Quotation) and
        /// multiplier the other way. It is only stored by valueChange, and amounts already shown
        /// are not recalculated, so it must be non-zero before a price or amount edit uses it.
        /// </summary>
        public int Quotation;

        /// <summary>
        /// 方向  1：客户买   2：客户卖
        /// </summary>
        public int side = 0;

        /// <summary>
        /// 近端币金额
        /// </summary>
        public decimal amount1 = 0;
        /// <summary>
        /// 近端本币金额
        /// </summary>
        public decimal amount2 = 0;

        /// <summary>
        /// 近端日期
        /// </summary>
        private string date;
        /// <summary>
        /// Far-leg counterpart of date, kept as yyyyMMdd without slashes; the far-date handlers
        /// parse it back with ParseExact to restore InputDate2 when a change is rejected.
        /// </summary>
        private string date1;

        /// <summary>
        /// 近端交易期限
        /// </summary>
        public string tenor;
        /// <summary>
        /// Far-leg tenor: a ValueDateDic key, or "Broken" for a typed date that matches no tenor.
        /// InitDate overwrites it with "1M" on every load.
        /// </summary>
        private string tenor1;

        /// <summary>
        /// 近端价格
        /// </summary>
        private decimal? price = null;
        /// <summary>
        /// Far-leg rate. Every far conversion uses it instead of price, and a null value (or zero
        /// when dividing) makes the derived far amount "0" rather than a quotient.
        /// </summary>
        private decimal? price1 = null;
        #region 合约信息

        /// <summary>
        /// Calendar used by ValueDate. It must be assigned before Load, because building
        /// ValueDateDic calls it once per tenor plus once for an added SPOT.
        /// </summary>
        public ICalender ICalender { get; set; }

        /// <summary>
        /// Source of the currency list read in loadData; it must be set before Load.
        /// </summary>
        public IYGCurrency IYGCurrency { get; set; }

        /// <summary>
        /// Tenor list whose Shortname values become ValueDateDic keys. It must contain "1M", which
        /// InitDate indexes, and no repeated short names, since Dictionary.Add throws on a
        /// duplicate key.
        /// </summary>
        public List<YgTerm> yt = new List<YgTerm>();


        /// <summary>
        /// Maps a tenor short name to its value date as "yyyy/MM/dd". The date handlers search its
        /// values to turn a typed date back into a tenor, and setCheckEven and InitDate read its
        /// "SPOT" entry.
        /// </summary>
        public Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

        /// <summary>
        /// "1" when the ccy1 boxes hold the amount the user entered and ccy2 is derived; "2" for
        /// the reverse. The single flag is shared by both legs, sent in every amount notification,
        /// and used by inputAmountColor to highlight the entered side.
        /// </summary>
        public string DealCCY = "1";
        #endregion
        /// <summary>
        /// Near-leg guards. isTenor is raised while code writes InputDate1, so
        /// InputDate1_EditValueChanged does nothing. isDate is raised while code writes
        /// comboBoxDT1, so comboBoxDT1_SelectedIndexChanged does nothing. Without them a tenor pick
        /// and a date edit would keep re-triggering each other.
        /// </summary>
        private bool isTenor = false;
        private bool isDate = false;

        /// <summary>
        /// The same pair of guards for the far leg's comboBoxDT2 and InputDate2.
        /// </summary>
        private bool isTenor1 = false;
        private bool isDate1 = false;



        /// <summary>
        /// Filled in loadData and scanned by SetPrecision for each currency's decimal places.
        /// </summary>
        private List<YgCurrency> ycList = new List<YgCurrency>();
        /// <summary>
        /// 0 selects the Chinese label texts in setLable and 1 the English ones; the value is fixed
        /// when the control is constructed.
        /// </summary>
        int m_language = EnvDef.CurrentLanguageType == LanguageType.SimpleChinese ? 0 : 1;


        /// <summary>
        /// 当前是否正在改变精度
        /// </summary>
        private bool isPrecisionChange = false;
        /// <summary>
        /// 当前是否正在连续更改inputamount1
        /// </summary>
        private bool isEditAmount1 = false;
        /// <summary>
        /// 当前是否正在连续更改inputamount2
        /// </summary>
        private bool isEditAmount2 = false;

        /// <summary>
        /// Raised by inputAmount1Far_EditValueChanged, setAmount1, checkEven_CheckedChanged and the
        /// checked branches of the near handlers' callers, so the other amount handlers skip events
        /// raised by their far-box writes.
        /// </summary>
        private bool isEditAmount1Far = false;

        /// <summary>
        /// Counterpart of isEditAmount1Far for the ccy2 far box. Every method that writes both far
        /// boxes raises both flags together.
        /// </summary>
        private bool isEditAmount2Far = false;
        /// <summary>
        /// Sets up layout and styling only. Data loading waits for Load, by which time the host is
        /// expected to have assigned the calendar, currency source, tenor list and pair.
        /// </summary>
        public Swaps()
        {
            InitializeComponent();

            this.Load += Swaps_Load;
            this.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            // Runs the style handler once by hand so the amount boxes get colours for the current
            // skin before any skin change happens. The handler ignores its null arguments.
            this.LookAndFeel_StyleChanged(null, null);

            //晕啊 设置了mask属性 就不能设置adjustsize高度为22了
            this.InputDate1.Properties.AutoHeight = false;
            // Height is set after AutoHeight is turned off; with AutoHeight on, the editor would
            // size itself and ignore the 22-pixel value.
            this.InputDate1.Height = 22;
            this.InputDate2.Properties.AutoHeight = false;
            this.InputDate2.Height = 22;

            // An empty ContextMenu replaces each box's right-click menu, so right-clicking shows
            // no items.
            this.InputDate1.ContextMenu = new ContextMenu();
            this.InputDate2.ContextMenu = new ContextMenu();
            this.inputAmount1.ContextMenu = new ContextMenu();
            this.inputAmount1Far.ContextMenu = new ContextMenu();
            this.inputAmount2.ContextMenu = new ContextMenu();
            this.inputAmount2Far.ContextMenu = new ContextMenu();
        }

        /// <summary>
        /// A skin change repaints the amount boxes, because inputAmountColor picks its scheme by
        /// whether the skin name ends in "Dark".
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {

            inputAmountColor();
        }

        private void Swaps_Load(object sender, EventArgs e)
        {
            // Far boxes start disabled and only unchecking checkEven enables them, so at first the
            // far amounts can only be derived from the near ones.
            this.inputAmount1Far.Enabled = false;
            this.inputAmount2Far.Enabled = false;
            // loadData must come first: SetPrecision, called from setLable, looks up decimals in
            // ycList, which loadData fills, and InitAmount expects dates and precisions to be in
            // place.
            loadData();
            setLable();
            inputAmountColor();
            InitAmount();


        }

        /// <summary>
        /// Pushes the host's preset amounts into the boxes only when a near price is already known.
        /// The DealCCY-side amount goes into both legs, and setting Text raises the
        /// EditValueChanged handlers, which derive the other currency and notify the host.
        /// </summary>
        private void InitAmount()
        {
            if (price != null)
            {
                //近端金额
                if (DealCCY == "1")
                {
                    inputAmount1.Text = amount1.ToString();
                    inputAmount1Far.Text = amount1.ToString();
                }
                else
                {
                    inputAmount2.Text = amount2.ToString();
                    inputAmount2Far.Text = amount2.ToString();
                }
            }
        }

        private void loadData()
        {
            // From a non-UI thread the method re-runs itself synchronously on the UI thread
            // through Invoke. The other methods that touch controls use the same pattern.
            if (InvokeRequired)
            {
                Simple sim = new Simple(loadData);
                this.Invoke(sim);
            }
            else
            {
                // setValueDateDic must run before InitDate, because InitDate indexes ValueDateDic
                // for "SPOT" and "1M".
                ycList = IYGCurrency.GetCurrencys();
                setValueDateDic();
                InitDate();
            }

        }

        /// <summary>
        /// 定义tenor及valuedate
        /// </summary>
        private void setValueDateDic()
        {
            if (InvokeRequired)
            {
                Simple sim = new Simple(setValueDateDic);
                this.Invoke(sim);
            }
            else
            {
                // The dictionary is rebuilt in yt order. TN, ON and SN are skipped, and a SPOT
                // entry is added when yt lacks one: right after TOM if yt has TOM, else after TOD,
                // else before everything. Example: yt TOD, TOM, 1W, 1M gives TOD, TOM, SPOT, 1W,
                // 1M.
                ValueDateDic.Clear();
                bool isSpot = true;  //合约spot开关
                string cloVd = "";   //非SPOT合约
                if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
                {
                    isSpot = false;
                }
                if (yt.Select(po => po.Shortname).ToArray().Contains("TOM"))
                {
                    cloVd = "TOM";
                }
                else if (yt.Select(po => po.Shortname).ToArray().Contains("TOD"))
                {
                    cloVd = "TOD";
                }
                else
                {
                    if (!isSpot)
                    {
                        string spotvd = ValueDate(pair, "SPOT");
                        ValueDateDic.Add("SPOT", spotvd);
                    }
                }

                foreach (var v in yt)
                {
                    // These tenors never reach the combos, so a typed date equal to one of their
                    // dates shows as another tenor or "Broken".
                    if (v.Shortname == "TN" || v.Shortname == "ON" || v.Shortname == "SN")
                    {
                        continue;
                    }
                    string str = ValueDate(pair, v.Shortname);
                    ValueDateDic.Add(v.Shortname, str);
                    if (v.Shortname == cloVd)
                    {
                        if (!isSpot)
                        {
                            string spotvd = ValueDate(pair, "SPOT");
                            ValueDateDic.Add("SPOT", spotvd);
                        }
                    }
                }

                // Both combos are refilled with the same keys each time the dictionary is rebuilt.
                this.comboBoxDT1.Properties.Items.Clear();
                this.comboBoxDT1.Properties.Items.AddRange(ValueDateDic.Keys.ToArray());
                this.comboBoxDT2.Properties.Items.Clear();
                this.comboBoxDT2.Properties.Items.AddRange(ValueDateDic.Keys.ToArray());

                // Re-applies a preset near tenor, which must be a ValueDateDic key or the indexer
                // throws KeyNotFoundException. Both guards are raised so the combo and date writes
                // skip their handlers. The host is notified only when the date box actually
                // changes.
                if (!string.IsNullOrEmpty(tenor) && tenor != "Broken")
                {
                    isDate = true;
                    isTenor = true;
                    //交易期限(交易期限 默认spot日、远端期限1月)
                    this.comboBoxDT1.Text = tenor;

                    if (ValueDateDic[tenor] != InputDate1.Text)
                    {
                        // date keeps the yyyyMMdd form, the value date with its slashes removed,
                        // because the rejection paths parse it back with ParseExact("yyyyMMdd").
                        this.date = ValueDateDic[tenor].Replace("/", "");
                        this.InputDate1.Text = ValueDateDic[tenor];
                        changeDate();
                    }
                    isDate = false;
                    isTenor = false;
                }
                // Same for the far leg, although InitDate, which loadData runs next, then resets
                // the far leg to 1M.
                if (!string.IsNullOrEmpty(tenor1) && tenor1 != "Broken")
                {
                    isDate1 = true;
                    isTenor1 = true;
                    this.comboBoxDT2.Text = tenor1;
                    if (ValueDateDic[tenor1] != InputDate2.Text)
                    {
                        this.date1 = ValueDateDic[tenor1].Replace("/", "");
                        this.InputDate2.Text = ValueDateDic[tenor1];
                        changeDate1();
                    }
                    isDate1 = false;
                    isTenor1 = false;
                }
            }
        }

        /// <summary>
        /// Sends the near leg as the combo text, "@", then the date reformatted as yyyy/MM/dd with
        /// the invariant culture. A typed date with no matching tenor is therefore sent as
        /// "Broken@" followed by the date. InputDate1.EditValue must be non-null and parseable
        /// here.
        /// </summary>
        private void changeDate()
        {
            if (changedStr != null)
            {
                changedStr(ControlAction.date, comboBoxDT1.Text + "@" + DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo));
            }
        }

        /// <summary>
        /// Far-leg version of changeDate, sent under ControlAction.date1 from InputDate2 and
        /// comboBoxDT2.
        /// </summary>
        private void changeDate1()
        {
            if (changedStr != null)
            {
                changedStr(ControlAction.date1, comboBoxDT2.Text + "@" + DateTime.Parse(InputDate2.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo));
            }
        }

        /// <summary>
        /// Sends both near amounts and DealCCY as "amount1@amount2|DealCCY". For 1000 typed in ccy1
        /// at price 6.5 with Quotation 1, the amounts sent are 1000 and 6500, tagged "|1". Both
        /// EditValues must parse as decimals, so callers check the texts first.
        /// </summary>
        private void changeAmount()
        {
            if (changedStr != null)
            {
                changedStr(ControlAction.amount, decimal.Parse(inputAmount1.EditValue.ToString()).ToString() + "@" + decimal.Parse(inputAmount2.EditValue.ToString()).ToString() + "|" + DealCCY);
            }

        }

        /// <summary>
        /// Far-leg version of changeAmount, built from inputAmount1Far and inputAmount2Far under
        /// ControlAction.amount1.
        /// </summary>
        private void changeAmount1()
        {
            if (changedStr != null)
            {
                changedStr(ControlAction.amount1, decimal.Parse(inputAmount1Far.EditValue.ToString()).ToString() + "@" + decimal.Parse(inputAmount2Far.EditValue.ToString()).ToString() + "|" + DealCCY);
            }
        }
        /// <summary>
        /// 获取起息日
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        private string ValueDate(string pair, string period)
        {
            string str = "";
            string suffix = "";
            // ServerTime is formatted as yyyyMMdd and parsed to an int before it goes to the
            // calendar with the pair and tenor.
            suffix = ServerTime.ToString("yyyyMMdd");
            // The result is formatted yyyy/MM/dd with the invariant culture, so it matches the
            // strings the date handlers build and compare against ValueDateDic values.
            str = ICalender.AdvanceDateSimple(pair, int.Parse(suffix), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return str;
        }

        /// <summary>
        /// 日期初始化
        /// </summary>
        private void InitDate()
        {
            if (InvokeRequired)
            {
                Simple sim = new Simple(InitDate);
                this.Invoke(sim);
            }
            else
            {
                // All four guards are raised so the combo and date writes below skip their
                // handlers; each leg reports to the host once, through changeDate or changeDate1.
                this.isDate = true;
                this.isDate1 = true;
                this.isTenor = true;
                this.isTenor1 = true;

                // A missing or "Broken" near tenor falls back to SPOT. A valid preset tenor was
                // already applied by setValueDateDic and is left alone.
                if (string.IsNullOrEmpty(tenor) || tenor == "Broken")
                {
                    tenor = "SPOT";
                    this.date = ValueDateDic["SPOT"].Replace("/", "");
                    this.comboBoxDT1.Text = "SPOT";
                    this.InputDate1.Text = ValueDateDic["SPOT"];
                    changeDate();
                }

                // The far leg is always reset to 1M, whatever tenor1 held, so ValueDateDic must
                // contain "1M".
                tenor1 = "1M";
                this.date1 = ValueDateDic["1M"].Replace("/", "");
                this.comboBoxDT2.Text = "1M";
                this.InputDate2.Text = ValueDateDic["1M"];
                changeDate1();


                this.isDate = false;
                this.isDate1 = false;
                this.isTenor1 = false;
                this.isTenor = false;
            }
        }

        private void setLable()
        {
            if (InvokeRequired)
            {
                Simple sim = new Simple(setLable);
                this.Invoke(sim);
            }
            else
            {
                // Labels follow the grid: row one is labelControl10, inputAmount1, labelControl13,
                // inputAmount2, and row two is labelControl12, inputAmount1Far, labelControl11,
                // inputAmount2Far. The far leg gets the opposite direction. Example: pair USD/CNY
                // with side 1 gives near "buy USD, sell CNY" and far "sell USD, buy CNY". With the
                // default side 0, all four labels read sell.
                if (m_language == 0)
                {
                    labelControl10.Text = (side == 1 ? "客户买 " : "客户卖 ") + pair.Split('/')[0] + ":";
                    labelControl13.Text = (side == 2 ? "客户买 " : "客户卖 ") + pair.Split('/')[1] + ":";

                    labelControl12.Text = (side == 2 ? "客户买 " : "客户卖 ") + pair.Split('/')[0] + ":";
                    labelControl11.Text = (side == 1 ? "客户买 " : "客户卖 ") + pair.Split('/')[1] + ":";

                }
                else
                {
                    labelControl10.Text = "Client" + (side == 1 ? " Buy " : " Sell ") + pair.Split('/')[0] + ":";
                    labelControl13.Text = "Client" + (side == 2 ? " Buy " : " Sell ") + pair.Split('/')[1] + ":";

                    labelControl12.Text = "Client" + (side == 2 ? " Buy " : " Sell ") + pair.Split('/')[0] + ":";
                    labelControl11.Text = "Client" + (side == 1 ? " Buy " : " Sell ") + pair.Split('/')[1] + ":";

                }
                // pair must contain '/', or Split('/')[1] throws IndexOutOfRangeException. A
                // change of pair or side therefore also refreshes the precisions.
                SetPrecision(pair.Split('/')[0], pair.Split('/')[1]);
            }
        }

        /// <summary>
        /// 设置printbox精度
        /// </summary>
        /// <param name="ccy1"></param>
        /// <param name="ccy2"></param>
        private void SetPrecision(string ccy1, string ccy2)
        {
            // While Precision is being reassigned, every amount handler returns at once, so no
            // value is recomputed or sent to the host.
            this.isPrecisionChange = true;
            // Only the near boxes are reset to 2 here. The far boxes keep their current precision
            // unless a matching currency is found.
            inputAmount1.Precision = 2;
            inputAmount2.Precision = 2;
            if (!string.IsNullOrEmpty(ccy1) && !string.IsNullOrEmpty(ccy2))
            {
                foreach (YgCurrency yc in ycList)
                {
                    if (ccy1 == yc.Shortname)
                    {
                        // A currency whose Nodecimal is null gets 2 decimals; a currency not found
                        // in ycList keeps the default.
                        inputAmount1.Precision = yc.Nodecimal.HasValue ? (uint)yc.Nodecimal : (uint)2;
                        inputAmount1Far.Precision = yc.Nodecimal.HasValue ? (uint)yc.Nodecimal : (uint)2;
                    }
                    if (ccy2 == yc.Shortname)
                    {
                        inputAmount2.Precision = yc.Nodecimal.HasValue ? (uint)yc.Nodecimal : (uint)2;
                        inputAmount2Far.Precision = yc.Nodecimal.HasValue ? (uint)yc.Nodecimal : (uint)2;
                    }
                }
            }
            this.isPrecisionChange = false;
        }

        /// <summary>
        /// 换算金额
        /// </summary>
        private void setAmount()
        {
            // Recomputes the derived near amount after a new near price. With DealCCY "1", 1000 at
            // 6.5 and Quotation 1 gives 6500; with DealCCY "2", 6500 gives 6500 / 6.5 × 1 = 1000.
            // A zero price is skipped only on the dividing side. Both near flags keep the amount
            // handlers from reacting to the write.
            if (InvokeRequired)
            {
                Simple sim = new Simple(setAmount);
                this.Invoke(sim);
            }
            else
            {
                this.isEditAmount1 = true;
                this.isEditAmount2 = true;
                if (DealCCY == "1")
                {
                    if (price != null && inputAmount1.EditValue != null)
                    {
                        inputAmount2.Text = (decimal.Parse(this.inputAmount1.EditValue.ToString()) * price / (decimal)Quotation).ToString();
                    }
                }
                else
                {
                    if (price != null && price != decimal.Zero && inputAmount2.EditValue != null)
                    {
                        inputAmount1.Text = (decimal.Parse(this.inputAmount2.EditValue.ToString()) / price * (decimal)Quotation).ToString();
                    }
                }
                // The host is notified only when both near boxes have text, because changeAmount
                // parses both of them.
                if (!string.IsNullOrEmpty(inputAmount1.Text) && !string.IsNullOrEmpty(inputAmount2.Text))
                    changeAmount();
                this.isEditAmount1 = false;
                this.isEditAmount2 = false;
            }
        }
        /// <summary>
        /// Far-leg version of setAmount using price1. It runs on every price1 update, whether or
        /// not checkEven is checked.
        /// </summary>
        private void setAmount1()
        {
            if (InvokeRequired)
            {
                Simple sim = new Simple(setAmount1);
                this.Invoke(sim);
            }
            else
            {
                this.isEditAmount1Far = true;
                this.isEditAmount2Far = true;
                if (DealCCY == "1")
                {
                    if (price1 != null && inputAmount1Far.EditValue != null)
                    {
                        inputAmount2Far.Text = (decimal.Parse(this.inputAmount1Far.EditValue.ToString()) * price1 / (decimal)Quotation).ToString();
                    }
                }
                else
                {
                    if (price1 != null && price1 != decimal.Zero && inputAmount2Far.EditValue != null)
                    {
                        inputAmount1Far.Text = (decimal.Parse(this.inputAmount2Far.EditValue.ToString()) / price1 * (decimal)Quotation).ToString();
                    }
                }
                if (!string.IsNullOrEmpty(inputAmount1Far.Text) && !string.IsNullOrEmpty(inputAmount2Far.Text))
                    changeAmount1();
                this.isEditAmount1Far = false;
                this.isEditAmount2Far = false;
            }
        }

        /// <summary>
        /// The host's single entry point. pair and side rebuild labels and precisions; price and
        /// price1 trigger recomputation; quotation is only stored. str must be a boxed int for side
        /// and quotation and a bool for setStatus; a price that is not a decimal becomes null
        /// through "as", which stops conversion.
        /// </summary>
        public void valueChange(ControlAction action, object str)
        {
            switch (action)
            {
                case ControlAction.pair:
                    pair = str as string;
                    setLable();
                    break;
                case ControlAction.side:
                    side = (int)str;
                    setLable();
                    break;
                case ControlAction.price:
                    this.price = str as decimal?;
                    setAmount();
                    break;
                case ControlAction.price1:
                    this.price1 = str as decimal?;
                    setAmount1();
                    break;
                case ControlAction.setStatus:
                    setStatus((bool)str);
                    break;
                case ControlAction.quotation:
                    Quotation = (int)str;
                    break;
            }
        }

        /// <summary>
        /// true makes every editor editable and false makes them read-only. Enabled is handled
        /// separately, so far boxes disabled by checkEven stay disabled.
        /// </summary>
        private void setStatus(bool str)
        {
            this.comboBoxDT1.Properties.ReadOnly = !str;
            this.InputDate1.Properties.ReadOnly = !str;
            this.comboBoxDT2.Properties.ReadOnly = !str;
            this.InputDate2.Properties.ReadOnly = !str;
            this.inputAmount1.Properties.ReadOnly = !str;
            this.inputAmount2.Properties.ReadOnly = !str;
            this.inputAmount1Far.Properties.ReadOnly = !str;
            this.inputAmount2Far.Properties.ReadOnly = !str;
            this.checkEven.Properties.ReadOnly = !str;
        }

        /// <summary>
        /// Every notification goes through changeDate, changeDate1, changeAmount or changeAmount1,
        /// and each of these sends nothing when no handler is attached.
        /// </summary>
        public event Brivalin.DalreTor.Plugin.Trading.Order.ChangedStrDels changedStr;

        /// <summary>
        /// Compares yyyyMMdd digit strings of equal length, which order like the dates. A near date
        /// later than SPOT forces checkEven on and disables it; checking raises
        /// checkEven_CheckedChanged, which copies near amounts to the far leg. A date on or before
        /// SPOT re-enables the box but leaves its checked state alone.
        /// </summary>
        private void setCheckEven(string date)
        {
            if (ValueDateDic["SPOT"].Replace("/", "").CompareTo(date) < 0)
            {
                this.checkEven.Checked = true;
                this.checkEven.Enabled = false;
            }
            else
            {
                this.checkEven.Enabled = true;
            }

        }

        /// <summary>
        /// A combo pick moves InputDate1 to that tenor's date under isTenor, then enforces the leg
        /// order. Text that is not a key, such as "Broken", leaves the date alone and is just
        /// recorded as the tenor.
        /// </summary>
        private void comboBoxDT1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isDate)
            {
                isTenor = true;
                if (ValueDateDic.ContainsKey(comboBoxDT1.Text))
                {
                    this.InputDate1.EditValue = System.DateTime.ParseExact(ValueDateDic[comboBoxDT1.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    if (!string.IsNullOrEmpty(InputDate1.Text) && !string.IsNullOrEmpty(InputDate2.Text))
                    {
                        try
                        {
                            System.DateTime tempDate1 = System.DateTime.Parse(this.InputDate1.EditValue.ToString());
                            System.DateTime tempDate2 = System.DateTime.Parse(this.InputDate2.EditValue.ToString());

                            // The near date must be strictly earlier than the far date, so equal
                            // dates are rejected too. On rejection the combo and date are restored
                            // from tenor and date with all four guards raised, and the host hears
                            // nothing.
                            if (!(System.DateTime.Compare(tempDate1, tempDate2) < 0))
                            {
                                isDate = true;
                                isTenor = true;
                                isTenor1 = true;
                                isDate1 = true;
                                MsgBox.InfoMsgBox(this, "近端交易期限应小于远端交易期限");
                                comboBoxDT1.Text = tenor;
                                this.InputDate1.EditValue = System.DateTime.ParseExact(date, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                                isDate = false;
                                isTenor = false;
                                isTenor1 = false;
                                isDate1 = false;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An unparseable date drops the change: tenor and date keep their old
                            // values, the guards are cleared, and nothing is sent.
                            isDate = false;
                            isTenor = false;
                            isTenor1 = false;
                            isDate1 = false;
                            return;
                        }
                    }
                }

                // Reached when the pick is accepted or is not a key. date is stored as yyyyMMdd
                // for later restoration and for the checkEven rule.
                tenor = comboBoxDT1.Text;
                date = System.DateTime.Parse(this.InputDate1.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                setCheckEven(date);
                changeDate();
                isTenor = false;
            }
        }

        /// <summary>
        /// A typed near date is checked against the far date, then mapped back to a tenor. A date
        /// equal to the 1W value date shows 1W in the combo; any other date shows "Broken".
        /// </summary>
        private void InputDate1_EditValueChanged(object sender, EventArgs e)
        {
            if (!isTenor)
            {
                isDate = true;
                if (!string.IsNullOrEmpty(InputDate1.Text))
                {
                    if (!string.IsNullOrEmpty(InputDate1.Text) && !string.IsNullOrEmpty(InputDate2.Text))
                    {
                        try
                        {
                            System.DateTime tempDate1 = System.DateTime.Parse(this.InputDate1.EditValue.ToString());
                            System.DateTime tempDate2 = System.DateTime.Parse(this.InputDate2.EditValue.ToString());

                            if (!(System.DateTime.Compare(tempDate1, tempDate2) < 0))
                            {
                                isDate = true;
                                isTenor = true;
                                isTenor1 = true;
                                isDate1 = true;
                                MsgBox.InfoMsgBox(this, "近端交易期限应小于远端交易期限");
                                comboBoxDT1.Text = tenor;
                                this.InputDate1.EditValue = System.DateTime.ParseExact(date, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                                isDate = false;
                                isTenor = false;
                                isTenor1 = false;
                                isDate1 = false;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            isDate = false;
                            isTenor = false;
                            isTenor1 = false;
                            isDate1 = false;
                            return;
                        }
                    }
                    try
                    {
                        string temp = System.DateTime.Parse(this.InputDate1.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                        if (ValueDateDic.ContainsValue(temp))
                        {
                            // The loop has no break, so if two tenors share a value date the last
                            // key enumerated is shown.
                            foreach (string str in ValueDateDic.Keys)
                            {
                                if (ValueDateDic[str].Equals(temp))
                                {
                                    comboBoxDT1.Text = str;
                                }
                            }
                        }
                        else
                        {
                            comboBoxDT1.Text = "Broken";
                        }


                        // Any exception while parsing or notifying in this block is swallowed,
                        // which leaves tenor and date as they were.
                        tenor = comboBoxDT1.Text;
                        date = System.DateTime.Parse(this.InputDate1.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                        setCheckEven(date);
                        changeDate();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // Empty date text does nothing beyond raising and clearing isDate.
                isDate = false;
            }
        }

        /// <summary>
        /// Far-leg mirror of comboBoxDT1_SelectedIndexChanged with the same strict near-before-far
        /// rule. It never calls setCheckEven, so only the near date affects checkEven.
        /// </summary>
        private void comboBoxDT2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isDate1)
            {
                isTenor1 = true;
                if (ValueDateDic.ContainsKey(comboBoxDT2.Text))
                {
                    this.InputDate2.EditValue = System.DateTime.ParseExact(ValueDateDic[comboBoxDT2.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    if (!string.IsNullOrEmpty(InputDate1.Text) && !string.IsNullOrEmpty(InputDate2.Text))
                    {
                        try
                        {
                            System.DateTime tempDate1 = System.DateTime.Parse(this.InputDate1.EditValue.ToString());
                            System.DateTime tempDate2 = System.DateTime.Parse(this.InputDate2.EditValue.ToString());

                            if (!(System.DateTime.Compare(tempDate1, tempDate2) < 0))
                            {
                                isDate = true;
                                isTenor = true;
                                isTenor1 = true;
                                isDate1 = true;
                                MsgBox.InfoMsgBox(this, "近端交易期限应小于远端交易期限");
                                comboBoxDT2.Text = tenor1;
                                this.InputDate2.EditValue = System.DateTime.ParseExact(date1, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                                isDate = false;
                                isTenor = false;
                                isTenor1 = false;
                                isDate1 = false;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            isDate = false;
                            isTenor = false;
                            isTenor1 = false;
                            isDate1 = false;
                            return;
                        }
                    }
                }

                tenor1 = comboBoxDT2.Text;
                date1 = System.DateTime.Parse(this.InputDate2.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                changeDate1();
                isTenor1 = false;
            }
        }

        /// <summary>
        /// Far-leg mirror of InputDate1_EditValueChanged: it validates against the near date, maps
        /// the date back to a tenor or "Broken", and reports through changeDate1.
        /// </summary>
        private void InputDate2_EditValueChanged(object sender, EventArgs e)
        {
            if (!isTenor1)
            {
                isDate1 = true;
                if (!string.IsNullOrEmpty(InputDate2.Text))
                {
                    if (!string.IsNullOrEmpty(InputDate1.Text) && !string.IsNullOrEmpty(InputDate2.Text))
                    {
                        try
                        {
                            System.DateTime tempDate1 = System.DateTime.Parse(this.InputDate1.EditValue.ToString());
                            System.DateTime tempDate2 = System.DateTime.Parse(this.InputDate2.EditValue.ToString());

                            if (!(System.DateTime.Compare(tempDate1, tempDate2) < 0))
                            {
                                isDate = true;
                                isTenor = true;
                                isTenor1 = true;
                                isDate1 = true;
                                MsgBox.InfoMsgBox(this, "近端交易期限应小于远端交易期限");
                                comboBoxDT2.Text = tenor1;
                                this.InputDate2.EditValue = System.DateTime.ParseExact(date1, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                                isDate = false;
                                isTenor = false;
                                isTenor1 = false;
                                isDate1 = false;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            isDate = false;
                            isTenor = false;
                            isTenor1 = false;
                            isDate1 = false;
                            return;
                        }
                    }
                    try
                    {
                        string temp = System.DateTime.Parse(this.InputDate2.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                        if (ValueDateDic.ContainsValue(temp))
                        {
                            foreach (string str in ValueDateDic.Keys)
                            {
                                if (ValueDateDic[str].Equals(temp))
                                {
                                    comboBoxDT2.Text = str;
                                }
                            }
                        }
                        else
                        {
                            comboBoxDT2.Text = "Broken";
                        }

                        tenor1 = comboBoxDT2.Text;
                        date1 = System.DateTime.Parse(this.InputDate2.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                        changeDate1();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                isDate1 = false;
            }
        }

        /// <summary>
        /// 近端币种
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            // Skips while precision changes, and runs only when no other amount handler or setter
            // is writing, so its own writes into inputAmount2 and the far boxes do not bounce back
            // into it.
            if (isPrecisionChange) return;
            if (!isEditAmount2 && !isEditAmount1Far && !isEditAmount2Far)
            {
                this.isEditAmount1 = true;
                // Typing in the near ccy1 box makes ccy1 the entered side for both legs.
                DealCCY = "1";
                if (!string.IsNullOrEmpty(inputAmount1.Text))
                {
                    // With checkEven on, the far ccy1 box copies the near amount and the far ccy2
                    // amount derives from price1. For example, 1000 at price1 6.6 with Quotation 1
                    // gives 6600. With no price1 the result is "0", not blank.
                    if (checkEven.Checked)
                    {
                        inputAmount1Far.Text = decimal.Parse(inputAmount1.EditValue.ToString()).ToString();
                        if (price1 != null)
                            inputAmount2Far.Text = (decimal.Parse(inputAmount1Far.EditValue.ToString()) * price1 / (decimal)Quotation).ToString();
                        else
                            inputAmount2Far.Text = "0";
                        changeAmount1();
                    }
                    if (price != null)
                        inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * price / (decimal)Quotation).ToString();
                    else
                        inputAmount2.Text = "0";
                    changeAmount();
                }
                else
                {
                    // Clearing the box resets both near boxes, and the far ones if checkEven is
                    // checked, to "0", and still notifies the host.
                    this.inputAmount1.Text = "0";
                    this.inputAmount2.Text = "0";
                    changeAmount();
                    if (checkEven.Checked)
                    {
                        this.inputAmount1Far.Text = "0";
                        this.inputAmount2Far.Text = "0";
                        changeAmount1();
                    }
                }
                // Recolours so the highlight follows the new DealCCY.
                this.inputAmountColor();
                this.isEditAmount1 = false;
            }
        }

        /// <summary>
        /// 计价币种
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            // Mirror of inputAmount1_EditValueChanged for ccy2: sets DealCCY "2" and divides by
            // the price. For example, 6500 at 6.5 with Quotation 1 gives 1000; a null or zero
            // price gives "0".
            if (isPrecisionChange) return;
            if (!isEditAmount1 && !isEditAmount1Far && !isEditAmount2Far)
            {
                this.isEditAmount2 = true;
                DealCCY = "2";
                if (!string.IsNullOrEmpty(inputAmount2.Text))
                {
                    if (checkEven.Checked)
                    {
                        inputAmount2Far.Text = decimal.Parse(inputAmount2.EditValue.ToString()).ToString();
                        if (price1 != null && price1 != decimal.Zero)
                            inputAmount1Far.Text = (decimal.Parse(this.inputAmount2Far.EditValue.ToString()) / price1 * (decimal)Quotation).ToString();
                        else
                            inputAmount1Far.Text = "0";
                        changeAmount1();
                    }
                    if (price != null && price != decimal.Zero)
                        inputAmount1.Text = (decimal.Parse(this.inputAmount2.EditValue.ToString()) / price * (decimal)Quotation).ToString();
                    else
                        inputAmount1.Text = "0";
                    changeAmount();
                }
                else
                {
                    this.inputAmount1.Text = "0";
                    this.inputAmount2.Text = "0";
                    changeAmount();
                    if (checkEven.Checked)
                    {
                        this.inputAmount1Far.Text = "0";
                        this.inputAmount2Far.Text = "0";
                        changeAmount1();
                    }
                }
                inputAmountColor();
                this.isEditAmount2 = false;
            }
        }

        /// <summary>
        /// A far ccy1 edit recomputes only the far ccy2 amount from price1 and leaves the near leg
        /// alone. It still changes the shared DealCCY, so the highlight moves on both legs.
        /// </summary>
        private void inputAmount1Far_EditValueChanged(object sender, EventArgs e)
        {
            if (isPrecisionChange) return;
            if (!isEditAmount2Far && !isEditAmount1 && !isEditAmount2)
            {
                this.isEditAmount1Far = true;
                this.DealCCY = "1";

                if (!string.IsNullOrEmpty(inputAmount1Far.Text))
                {
                    if (price1 != null)
                        inputAmount2Far.Text = (decimal.Parse(inputAmount1Far.EditValue.ToString()) * price1 / (decimal)Quotation).ToString();
                    else
                        inputAmount2Far.Text = "0";
                    changeAmount1();
                }
                else
                {
                    this.inputAmount1Far.Text = "0";
                    this.inputAmount2Far.Text = "0";
                    changeAmount1();
                }
                this.inputAmountColor();
                this.isEditAmount1Far = false;
            }
        }

        /// <summary>
        /// Far ccy2 mirror: divides by price1, with a null or zero price1 giving "0".
        /// </summary>
        private void inputAmount2Far_EditValueChanged(object sender, EventArgs e)
        {
            if (isPrecisionChange) return;
            if (!isEditAmount1Far && !isEditAmount1 && !isEditAmount2)
            {
                this.isEditAmount2Far = true;
                this.DealCCY = "2";
                if (!string.IsNullOrEmpty(inputAmount2Far.Text))
                {
                    if (price1 != null && price1 != decimal.Zero)
                        inputAmount1Far.Text = (decimal.Parse(this.inputAmount2Far.EditValue.ToString()) / price1 * (decimal)Quotation).ToString();
                    else
                        inputAmount1Far.Text = "0";
                    changeAmount1();
                }
                else
                {
                    this.inputAmount1Far.Text = "0";
                    this.inputAmount2Far.Text = "0";
                    changeAmount1();
                }
                inputAmountColor();
                this.isEditAmount2Far = false;
            }
        }

        /// <summary>
        /// On a skin whose name ends in "Dark", all four boxes get a black background, the entered
        /// side gets a highlight text colour and the derived side white text. On other skins the
        /// entered side gets a pale yellow background (255, 255, 153) and the derived side white,
        /// both with black text.
        /// </summary>
        private void inputAmountColor()
        {
            if (InvokeRequired)
            {
                Simple sim = new Simple(inputAmountColor);
                this.Invoke(sim);
            }
            else
            {
                if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                {
                    this.inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.Black;
                    this.inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.Black;
                    this.inputAmount1Far.Properties.Appearance.BackColor = System.Drawing.Color.Black;
                    this.inputAmount2Far.Properties.Appearance.BackColor = System.Drawing.Color.Black;
                    if (DealCCY == "1")
                    {
                        this.inputAmount2.Properties.Appearance.ForeColor = Color.White;
                        this.inputAmount1.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                        this.inputAmount2Far.Properties.Appearance.ForeColor = Color.White;
                        this.inputAmount1Far.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                    }
                    else
                    {
                        this.inputAmount1.Properties.Appearance.ForeColor = Color.White;
                        this.inputAmount2.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                        this.inputAmount1Far.Properties.Appearance.ForeColor = Color.White;
                        this.inputAmount2Far.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                    }
                }
                else
                {
                    if (DealCCY == "1")
                    {
                        this.inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                        this.inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.White;
                        this.inputAmount1Far.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                        this.inputAmount2Far.Properties.Appearance.BackColor = System.Drawing.Color.White;
                        this.inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                        this.inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                        this.inputAmount1Far.Properties.Appearance.ForeColor = Color.Black;
                        this.inputAmount2Far.Properties.Appearance.ForeColor = Color.Black;
                    }
                    else
                    {
                        this.inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                        this.inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.White;
                        this.inputAmount2Far.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                        this.inputAmount1Far.Properties.Appearance.BackColor = System.Drawing.Color.White;
                        this.inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                        this.inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                        this.inputAmount1Far.Properties.Appearance.ForeColor = Color.Black;
                        this.inputAmount2Far.Properties.Appearance.ForeColor = Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// Checking copies the entered-side near amount to the far leg and derives the other far
        /// amount from price1, giving "0" when price1 is missing or zero. It reports once and
        /// disables the far boxes. The far flags keep the far handlers from reacting to these
        /// writes.
        /// </summary>
        private void checkEven_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEven.Checked)
            {
                this.isEditAmount1Far = true;
                this.isEditAmount2Far = true;
                if (DealCCY == "2")
                {
                    if (!string.IsNullOrEmpty(inputAmount2.Text))
                        this.inputAmount2Far.Text = decimal.Parse(inputAmount2.EditValue.ToString()).ToString();
                    else
                        this.inputAmount2Far.Text = "0";
                    if (price1 != null && !string.IsNullOrEmpty(inputAmount2Far.Text))
                    {
                        if (price1 != decimal.Zero)
                            inputAmount1Far.Text = (decimal.Parse(this.inputAmount2Far.EditValue.ToString()) / price1 * (decimal)Quotation).ToString();
                        else
                        {
                            this.inputAmount1Far.Text = "0";
                        }
                    }
                    else
                        this.inputAmount1Far.Text = "0";

                }
                else
                {
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                        this.inputAmount1Far.Text = decimal.Parse(inputAmount1.EditValue.ToString()).ToString();
                    else
                        this.inputAmount1Far.Text = "0";
                    if (price1 != null && !string.IsNullOrEmpty(inputAmount1Far.Text))
                        this.inputAmount2Far.Text = (decimal.Parse(this.inputAmount1Far.EditValue.ToString()) * price1 / (decimal)Quotation).ToString();
                    else
                        this.inputAmount2Far.Text = "0";

                }
                changeAmount1();
                this.inputAmount1Far.Enabled = false;
                this.inputAmount2Far.Enabled = false;
                this.isEditAmount1Far = false;
                this.isEditAmount2Far = false;
            }
            else
            {
                // Unchecking only re-enables the far boxes; the far amounts keep their current
                // values until edited.
                this.inputAmount1Far.Enabled = true;
                this.inputAmount2Far.Enabled = true;
            }
        }

    }
}
