/*
 * Captures a single FX deal (spot/forward, NDF or swap) for a client account selected on the form.
 * The constructor builds the controls, subscribes to the price, margin and point editors, and
 * applies skin-dependent colours immediately and on every later skin change. On Load the form
 * inserts an account selector, fetches reference data through load(), builds the summary and picks
 * the buy or sell radio from side. Each account change checks the account's permissions, then
 * refetches spot and near or far forward points before rebuilding prices and the summary. Prices,
 * snapshots, decimal settings and flags live in shared fields that all of these steps read and
 * write.
 */
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.YG.Common.ComControl.AccountSelect;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Brivalin.Common;
using Brivalin.DX.Common;
using Ats.DAL.Interface;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in InputUI_Load rather than in the constructor, so it stays null until the form
        /// loads; accountUI_valueChanged and AccountType only run after that point.
        /// </summary>
        AccountUI accountUI;
        UImp imp;
        /// <summary>
        /// Holds the same AccountUI instance typed as Plus; accountUI_valueChanged calls
        /// noCloseAndPrompt on it with true after a failed permission check and false after a
        /// passed one.
        /// </summary>
        Plus im;
        /// <summary>
        /// Set by AccountType: "N" for an account whose original type is "N", "U" for a "Client"
        /// account, and left as "" for an empty account number or any rejected account.
        /// </summary>
        string accountType;
        int SpotDps;
        int FwdPointDps;
        int FwdToAllinDps;
        int PointToSpotDps;
        int Quotation;
        public Brivalin.DalreTor.Plugin.Trading.Order.Maker.IMakerBLLService IMakerBLLService { get; set; }
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }
        public Brivalin.Common.Calender.ICalender ICalender { get; set; }
        public Brivalin.Common.YG.BaseData.IYGTerm IYGTerm { get; set; }
        public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }
        public Brivalin.Common.YG.BaseData.IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        public Brivalin.Common.Modifier.IModifier IModifier { get; set; }
        public IFXCDealBLLService IFXCDealBLLService { get; set; }
        public Ats.DAL.Interface.BilateralOrderSvr.IBilateralOrderMnuSvrDALServer IBilateralOrderMnuSvrDALServer { get; set; }

        public Brivalin.Common.YG.BaseData.IYGCurrency IYGCurrency { get; set; }
        public Brivalin.Common.YG.BaseData.IYGSymbolGroup IYGSymbolGroup { get; set; }
        /// <summary>
        /// Full symbol cache from IYGSymbolRtCache, loaded before setsymbolList() runs so that
        /// method can work from it.
        /// </summary>
        public List<Ats.Model.YG.YgSymbolRt> symbolListAll = new List<Ats.Model.YG.YgSymbolRt>();
        /// <summary>
        /// Filled by setsymbolList() during load(); load() then splits this list, not
        /// symbolListAll, into ly and noly.
        /// </summary>
        public List<Ats.Model.YG.YgSymbolRt> symbolList = new List<Ats.Model.YG.YgSymbolRt>();
        public List<Ats.Model.YG.YgSymbolGroup> symbolGroupList = new List<Ats.Model.YG.YgSymbolGroup>();
        public List<Ats.Model.YG.YgTerm> yt = new List<Ats.Model.YG.YgTerm>();
        /// <summary>
        /// Read only by symbolGroupID, which matches entries on Shortname plus Location and follows
        /// Parentshortname to climb the group tree.
        /// </summary>
        private List<Ats.Model.ATSGroup> ATSGroupList = new List<Ats.Model.ATSGroup>();
        /// <summary>
        /// Direct ATS-group-to-symbol-group mappings; symbolGroupID checks these first and only
        /// falls back to parent groups when none match.
        /// </summary>
        private List<Ats.Model.YG.YgAtsgroupSymbolgroup> YgAtsgroupSymbolgroupList = new List<Ats.Model.YG.YgAtsgroupSymbolgroup>();
        bool initFlag = false;
        bool typeFlag = false;
        /// <summary>
        /// 1 makes InputUI_Load tick the Buy radio and any other value ticks Sell; the same value
        /// is passed to InitControl on every skin change, including the one run from the
        /// constructor.
        /// </summary>
        public int side = 1;
        /// <summary>
        /// The constructor uses DisplayCaption as the window title when it is non-empty and falls
        /// back to ENCaption otherwise.
        /// </summary>
        Brivalin.Quariro.Utils.Public.Objects.LanguageObject thisname = new Brivalin.Quariro.Utils.Public.Objects.LanguageObject("Deal capture", "交易录入");
        string spotDps;
        string fwdPointDps;
        string fwdToAllinDps;
        string pointToSpotDps;
        /// <summary>
        /// Reset to true at the start of every AccountType call and cleared on every failing path,
        /// on an exception and when no account number is chosen.
        /// </summary>
        private bool haveDealPower = true;
        /// <summary>
        /// NDF currencies from IFXCDealBLLService; load() copies their Shortname values into list
        /// for substring tests against pair and symbol names.
        /// </summary>
        List<Ats.Model.YG.YgCurrency> yc = new List<Ats.Model.YG.YgCurrency>();
        List<string> list = new List<string>();
        /// <summary>
        /// ly receives each symbol whose name contains an NDF currency shortname and noly receives
        /// the rest; together they hold every entry of symbolList exactly once.
        /// </summary>
        List<Ats.Model.YG.YgSymbolRt> ly = new List<Ats.Model.YG.YgSymbolRt>();
        List<Ats.Model.YG.YgSymbolRt> noly = new List<Ats.Model.YG.YgSymbolRt>();
        /// <summary>
        /// Set by load() when pair contains any NDF currency shortname; it makes the type combo
        /// start on "NDF" instead of "FXSPOT/FXFWD".
        /// </summary>
        bool isNDF = false;
        bool isFlag = false;
        /// <summary>
        /// Starts as the first type item and is switched to "NDF" by load() when isNDF is true.
        /// </summary>
        string TypeText = "FXSPOT/FXFWD";
        bool isPair = false;
        /// <summary>
        /// Stays true until InputUI_Load finishes, so any handler that runs while the form loads
        /// still sees the initial-load state.
        /// </summary>
        bool first = true;
        /// <summary>
        /// Twelve point flags, four price flags and two margin flags match the twelve point
        /// controls, four price controls and two margin controls whose change events the
        /// constructor subscribes.
        /// </summary>
        bool ispoint1Changed = false;
        bool ispoint2Changed = false;
        bool ispoint3Changed = false;
        bool ispoint4Changed = false;
        bool ispoint5Changed = false;
        bool ispoint6Changed = false;
        bool ispoint7Changed = false;
        bool ispoint8Changed = false;
        bool ispoint9Changed = false;
        bool ispoint10Changed = false;
        bool ispoint11Changed = false;
        bool ispoint12Changed = false;
        bool isPrice1Changed = false;
        bool isPrice2Changed = false;
        bool isPrice3Changed = false;
        bool isPrice4Changed = false;
        bool isMargin1Changed = false;
        bool isMargin2Changed = false;
        bool isSwapAndSpotTenor = false;
        /// <summary>
        /// 0 when the current UI language is Chinese and 1 for any other language.
        /// </summary>
        int m_language = (Quariro.Utils.Public.EnvDef.CurrentLanguageType == Quariro.Utils.Public.Objects.LanguageType.Chinese ? 0 : 1);
        IList<Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow> _dealSummary = null;
        bool isSwapFar = false;
        string dealId = "";
        bool isLoad = false;

        /// <summary>
        /// 交易额1
        /// </summary>
        public string DealCCY;
        /// <summary>
        /// 近端期限
        /// </summary>
        string fixTenor;
        /// <summary>
        /// 近端日期
        /// </summary>
        string fixDate;
        /// <summary>
        /// 近端外币货币
        /// </summary>
        string fixCCY;
        /// <summary>
        /// 交易参考源
        /// </summary>
        string fixSource;
        /// <summary>
        /// 近端成交价
        /// </summary>
        decimal? price;
        /// <summary>
        /// 远端成交价
        /// </summary>
        decimal? price1;
        /// <summary>
        /// 首次获取报价（即时）传过来的时间
        /// </summary>
        public string spotDate;
        /// <summary>
        /// 交易币对
        /// </summary>
        public string pair { get; set; }
        /// <summary>
        /// 近端tenor
        /// </summary>
        public string tenor;
        /// <summary>
        /// 近端日期
        /// </summary>
        string date;
        /// <summary>
        /// 远端tenor
        /// </summary>
        string tenor1;
        /// <summary>
        /// 远端日期
        /// </summary>
        string date1;
        /// <summary>
        /// amount1
        /// </summary>
        public decimal amount1;
        /// <summary>
        /// amount2
        /// </summary>
        public decimal amount2;
        /// <summary>
        /// amount1Far
        /// </summary>
        public decimal amount1Far;
        /// <summary>
        /// amount2Far
        /// </summary>
        public decimal amount2Far;
        /// <summary>
        /// 锁价 获取即期买价
        /// </summary>
        decimal? BidSpot;
        /// <summary>
        /// 锁价 获取即期卖价
        /// </summary>
        decimal? AskSpot;
        /// <summary>
        /// 买入成交价
        /// </summary>
        decimal? BidPrice;
        /// <summary>
        /// 卖出成交价
        /// </summary>
        decimal? AskPrice;
        /// <summary>
        /// 买入点差
        /// </summary>
        decimal? BidForwardPoint;
        /// <summary>
        /// 卖出点差
        /// </summary>
        decimal? AskForwardPoint;
        /// <summary>
        /// 买入保证金
        /// </summary>
        decimal BidVolumeMargin;
        /// <summary>
        /// 卖出保证金
        /// </summary>
        decimal AskVolumeMargin;
        /// <summary>
        /// 买入近端全价差点差
        /// </summary>
        decimal BidFwdSpread;
        /// <summary>
        /// 卖出近端全价差点差
        /// </summary>
        decimal AskFwdSpread;

        /// <summary>
        /// 买入成交价
        /// </summary>
        decimal? BidPrice2;
        /// <summary>
        /// 卖出成交价
        /// </summary>
        decimal? AskPrice2;
        /// <summary>
        /// 买入点差
        /// </summary>
        decimal? BidForwardPoint2;
        /// <summary>
        /// 卖出点差
        /// </summary>
        decimal? AskForwardPoint2;
        /// <summary>
        /// 买入远端全价差点差
        /// </summary>
        decimal BidFwdSpread2;
        /// <summary>
        /// 卖出远端全价差点差
        /// </summary>
        decimal AskFwdSpread2;


        #region 记录初始的值 用作恢复
        /// <summary>
        /// 锁价 获取即期买价
        /// </summary>
        decimal? MKBidSpot;
        //获取及时卖价
        decimal? MKAskSpot;
        //买入FWD POINTS
        decimal? MKBidForwardPoint;
        //卖出FWD POINTS
        decimal? MKAskForwardPoint;
        //买入成交价
        decimal? MKBidPrice;
        //卖出成交价
        decimal? MKAskPrice;
        //买入保证金
        decimal MKBidVolumeMargin;
        //卖出保证金
        decimal MKAskVolumeMargin;
        //买入FWDSPREAD 
        decimal MKBidFwdSpread;
        //卖出FWDSPREAD 
        decimal MKAskFwdSpread;

        //买入FWD POINTS
        decimal? MKBidForwardPoint2;
        //卖出FWD POINTS
        decimal? MKAskForwardPoint2;
        //买入成交价
        decimal? MKBidPrice2;
        //卖出成交价
        decimal? MKAskPrice2;
        //买入FWDSPREAD 
        decimal MKBidFwdSpread2;
        //卖出FWDSPREAD 
        decimal MKAskFwdSpread2;
        #endregion
        decimal? spotrate;
        decimal? fwdpoint;
        decimal? fwdpoint2;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxType;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.RadioButton radioBuy;
        private System.Windows.Forms.RadioButton radioSell;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxPair;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel24;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl lcMsg;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxGroup;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbLastest;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tblyMFwd;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel28;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel29;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lbPairA;
        private DevExpress.XtraEditors.LabelControl lbPairC;
        private DevExpress.XtraEditors.LabelControl lbPairM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel30;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel41;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel42;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel43;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl15;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl13;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel44;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl18;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl17;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl16;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel45;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel36;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel37;
        private DevExpress.XtraEditors.LabelControl lbSettlTypeLast;
        private DevExpress.XtraEditors.LabelControl lbValueDateLast;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel38;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl7;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl8;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel39;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl12;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl10;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel40;
        private DevExpress.XtraEditors.LabelControl lbBidAllInLast;
        private DevExpress.XtraEditors.LabelControl lbAskAllInLast;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel32;
        private DevExpress.XtraEditors.LabelControl lbValueDate;
        private DevExpress.XtraEditors.LabelControl lbSettlType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel33;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel34;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl4;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl6;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel35;
        private DevExpress.XtraEditors.LabelControl lbAskAllIn;
        private DevExpress.XtraEditors.LabelControl lbBidAllIn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lbSpotDate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel25;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel26;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl3;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel27;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraGrid.GridControl gvDealSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn2 btn1;
        private Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn2 btn2;

        /// <summary>
        /// Controls must exist before events can be wired, so InitializeComponent runs first. The
        /// style handler is subscribed and then invoked once by hand, so the initial skin colours
        /// apply without waiting for a change. Data fetching is deferred to Load because the
        /// service properties are assigned after construction.
        /// </summary>
        public InputUI1()
        {
            // Paints only in WM_PAINT through an off-screen buffer, which cuts flicker when the
            // many nested table panels and labels redraw together.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            this.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            // Called with null arguments; this works because the handler reads neither sender nor
            // e and only inspects the active skin.
            LookAndFeel_StyleChanged(null, null);
            priceControl1.PriceChanged += priceControl1_PriceChanged;
            priceControl2.PriceChanged += priceControl2_PriceChanged;
            priceControl3.PriceChanged += priceControl3_PriceChanged;
            priceControl4.PriceChanged += priceControl4_PriceChanged;
            marginControl1.ValueChanged += marginControl1_ValueChanged;
            marginControl2.ValueChanged += marginControl2_ValueChanged;
            // Only pointControl1 to pointControl12 are subscribed here; pointControl13 to
            // pointControl18 get no ValueChanged handler in the constructor.
            pointControl1.ValueChanged += pointControl1_ValueChanged;
            pointControl2.ValueChanged += pointControl2_ValueChanged;
            pointControl3.ValueChanged += pointControl3_ValueChanged;
            pointControl4.ValueChanged += pointControl4_ValueChanged;
            pointControl5.ValueChanged += pointControl5_ValueChanged;
            pointControl6.ValueChanged += pointControl6_ValueChanged;
            pointControl7.ValueChanged += pointControl7_ValueChanged;
            pointControl8.ValueChanged += pointControl8_ValueChanged;
            pointControl9.ValueChanged += pointControl9_ValueChanged;
            pointControl10.ValueChanged += pointControl10_ValueChanged;
            pointControl11.ValueChanged += pointControl11_ValueChanged;
            pointControl12.ValueChanged += pointControl12_ValueChanged;
            this.Load += InputUI_Load;
            this.Text = !string.IsNullOrEmpty(thisname.DisplayCaption) ? thisname.DisplayCaption : thisname.ENCaption;
        }



        /// <summary>
        /// Chooses colours by testing whether the active skin name ends with "Dark". For a dark
        /// skin both grid columns get black cells with #e3e3e3 text; otherwise the cells turn
        /// white, with blue text in gridColumn2 and RGB 51,51,51 text in gridColumn1. It then
        /// re-runs InitControl, RadioColor and ColorSet so the remaining controls follow the same
        /// skin.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                gridColumn2.AppearanceCell.BackColor = Color.Black;
                gridColumn2.AppearanceCell.ForeColor = ColorTranslator.FromHtml("#e3e3e3");
                gridColumn1.AppearanceCell.BackColor = Color.Black;
                gridColumn1.AppearanceCell.ForeColor = ColorTranslator.FromHtml("#e3e3e3");
            }
            else
            {
                gridColumn2.AppearanceCell.BackColor = Color.White;
                gridColumn1.AppearanceCell.BackColor = Color.White;
                gridColumn2.AppearanceCell.ForeColor = Color.Blue;
                gridColumn1.AppearanceCell.ForeColor = Color.FromArgb(51, 51, 51);
            }
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                labelControl7.BackColor = Color.FromArgb(107, 107, 107);
                lbPairM.BackColor = Color.FromArgb(107, 107, 107);
                lbSpotDate.BackColor = Color.FromArgb(51, 51, 51);
                labelControl10.BackColor = Color.FromArgb(51, 51, 51);
                lbPairA.BackColor = Color.FromArgb(107, 107, 107);
                lbPairC.BackColor = Color.FromArgb(107, 107, 107);
                lbSettlType.BackColor = Color.FromArgb(51, 51, 51);
                lbValueDate.BackColor = Color.FromArgb(51, 51, 51);
                lbSettlTypeLast.BackColor = Color.FromArgb(51, 51, 51);
                lbValueDateLast.BackColor = Color.FromArgb(51, 51, 51);
                // The chained assignment overrides the grey set just above, so under a dark skin
                // the four pair labels end up transparent; only the spot-date, settle-type and
                // value-date labels keep their dark grey.
                lbPairM.BackColor = lbPairC.BackColor = lbPairA.BackColor = labelControl7.BackColor = Color.Transparent;
            }
            else
            {
                // Under a light skin all ten header labels share the same green (RGB 69,189,108),
                // including the four pair labels that a dark skin makes transparent.
                labelControl7.BackColor = Color.FromArgb(69, 189, 108);
                lbPairM.BackColor = Color.FromArgb(69, 189, 108);
                lbSpotDate.BackColor = Color.FromArgb(69, 189, 108);
                labelControl10.BackColor = Color.FromArgb(69, 189, 108);
                lbPairA.BackColor = Color.FromArgb(69, 189, 108);
                lbPairC.BackColor = Color.FromArgb(69, 189, 108);
                lbSettlType.BackColor = Color.FromArgb(69, 189, 108);
                lbValueDate.BackColor = Color.FromArgb(69, 189, 108);
                lbSettlTypeLast.BackColor = Color.FromArgb(69, 189, 108);
                lbValueDateLast.BackColor = Color.FromArgb(69, 189, 108);
            }

            // Runs on every skin change, so InitControl receives whatever side holds at that
            // moment; from the constructor that is the initial value 1.
            InitControl(side);
            RadioColor();
            ColorSet();
        }

        /// <summary>
        /// Both tool strips take #222222 under a dark skin and white under a light one, matching
        /// the grid cell colours chosen in LookAndFeel_StyleChanged.
        /// </summary>
        void ColorSet()
        {
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                this.toolStrip2.BackColor = toolStrip3.BackColor = ColorTranslator.FromHtml("#222222");
            }
            else
            {
                this.toolStrip2.BackColor = toolStrip3.BackColor = Color.White;
            }
        }

        #region LOAD

        /// <summary>
        /// Order matters here. The account selector must be in place before load() fetches
        /// reference data; initSummary and refreshDataSource run after that data exists; the radio
        /// and pair text are set last, and first is cleared only at the very end.
        /// </summary>
        void InputUI_Load(object sender, EventArgs e)
        {
            accountUI = new AccountUI();
            // The handler is attached before the control is configured and added to the layout, so
            // any valueChanged raised from then on reaches accountUI_valueChanged.
            accountUI.valueChanged += accountUI_valueChanged;
            im = accountUI;
            accountUI.Status = false;
            accountUI.Dock = DockStyle.Fill;
            accountUI.Margin = new Padding(0, 3, 0, 1);
            // Occupies row 0, column 1 of tableLayoutPanel3 and spans three columns, filling the
            // cell because Dock is Fill.
            tableLayoutPanel3.Controls.Add(accountUI, 1, 0);
            tableLayoutPanel3.SetColumnSpan(accountUI, 3);
            load();
            initSummary();
            refreshDataSource();
            // side equal to 1 checks Buy; any other value, for example 2, checks Sell. RadioColor
            // is then re-run so the colours match the checked radio.
            if (side == 1)
                radioBuy.Checked = true;
            else
                radioSell.Checked = true;
            RadioColor();

            // Assigned after load() and the summary so the pair text is applied once the reference
            // lists exist.
            comboBoxPair.Text = pair;

            // Cleared last, so every event raised during InputUI_Load above still runs with first
            // == true.
            first = false;



        }

        /// <summary>
        /// Runs on each account change. A failed AccountType tells the selector to prompt and
        /// returns before any quote work. A passed check refetches spot first, then near points
        /// only when tenor is set and far points only when tenor1 is set, and finally rebuilds
        /// prices, the summary and the data source from those values.
        /// </summary>
        void accountUI_valueChanged()
        {
            if (!AccountType())
            {
                if (im != null)
                {
                    // This return skips the spot, point and price refresh, so the previous quotes
                    // stay on screen after a rejected account.
                    im.noCloseAndPrompt(true);
                    return;
                }
            }
            else
            {
                if (im != null)
                {
                    im.noCloseAndPrompt(false);
                }
            }
            // Spot is fetched before either set of forward points, and InitPrice runs only after
            // both sides are updated.
            getNewSpot();
            if (!string.IsNullOrEmpty(tenor))
                getNearNewPoint();
            if (!string.IsNullOrEmpty(tenor1))
                getFarNewPoint();
            InitPrice();
            initSummary();
            refreshDataSource();
        }

        /// <summary>
        /// Returns false when a chosen account has no symbol group or is neither type "N" nor
        /// "Client". An empty account number returns true but clears haveDealPower, and an
        /// exception is logged, clears haveDealPower and returns false.
        /// </summary>
        bool AccountType()
        {
            try
            {
                // Both results are reset first, so a rejected or empty account never keeps the
                // previous account's type or permission.
                accountType = "";
                haveDealPower = true;
                if (!string.IsNullOrEmpty(accountUI.AccountNo))
                {

                    if (accountUI.AccountType_Ori == "N")
                    {
                        // For "N" accounts the client record's single SymbolGroupId decides which
                        // pairs setComboBoxPair receives; an empty id rejects the account.
                        Ats.Model.DataManager.StaticData.YmClient ymclient = this.IFXCDealBLLService.SelectYmClientByAccount(accountUI.AccountNo);
                        if (string.IsNullOrEmpty(ymclient.SymbolGroupId))
                        {
                            Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "该用户未设置交易品种权限，请重新选择");
                            haveDealPower = false;
                            return false;
                        }
                        setComboBoxPair(ymclient.SymbolGroupId);
                        accountType = "N";
                    }
                    else if (accountUI.AccountType_Ori == "Client")
                    {
                        // For "Client" accounts only the first mapped group id is used. For
                        // example, with mappings G1 and G2 in that order, setComboBoxPair receives
                        // G1 and accountType becomes "U".
                        List<string> ls = InstitutionalClients(accountUI.AccountNo);
                        if (ls == null || ls.Count == 0)
                        {
                            Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "该用户未设置交易品种权限，请重新选择");
                            haveDealPower = false;
                            return false;
                        }
                        setComboBoxPair(ls[0]);
                        accountType = "U";
                    }
                    else
                    {
                        Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "非客户类型,请重新选择");
                        haveDealPower = false;
                        return false;
                    }
                }
                else
                {
                    haveDealPower = false;
                }

            }
            catch (Exception ex)
            {
                // Any failure in the service calls or UI updates is logged and treated as a
                // rejected account, so the caller skips the quote refresh.
                LogHelper.Error(ex);
                haveDealPower = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 查询机构客户权限
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        List<string> InstitutionalClients(string account)
        {
            // Never returns null: a null or empty service result gives an empty list, and
            // otherwise there is one SymbolGroupId per mapping row in service order, with
            // duplicates kept.
            List<string> li = new List<string>();
            List<Ats.Model.YG.YgAtsuserSymbolgroup> us = IFXCDealBLLService.SelectYgAtsuserSymbolgroupByAccount(account);
            if (us == null || us.Count == 0)
            {
            }
            else
            {
                foreach (Ats.Model.YG.YgAtsuserSymbolgroup ygAtsuserSymbolgroup in us)
                {
                    li.Add(ygAtsuserSymbolgroup.SymbolGroupId);
                }
            }
            return li;
        }

        /// <summary>
        /// Resolves symbol groups for an ATS group at a location. When the group has no direct
        /// mapping it walks up through Parentshortname until an ancestor has one; a root group
        /// without a mapping, or a name absent from ATSGroupList, yields an empty list. A cycle
        /// in the parent links would recurse until the stack overflows.
        /// </summary>
        List<string> symbolGroupID(string atsgroupshortname, string location)
        {
            // Example: group B at location X has parent A, and only A maps to SG1. The first loop
            // finds nothing for B; the second finds B's entry at X with parent A, recurses on A
            // and returns [SG1].
            List<string> li = new List<string>();//symbolgroupid
            foreach (var ygAtsgroupSymbolgroup in YgAtsgroupSymbolgroupList)
            {
                if (ygAtsgroupSymbolgroup.AtsgroupShortname == atsgroupshortname && ygAtsgroupSymbolgroup.Location == location)
                {
                    li.Add(ygAtsgroupSymbolgroup.SymbolGroupId);
                }
            }
            if (li.Count == 0)//没有设置组和品种权限的关系
            {
                foreach (var atsGroup in ATSGroupList)
                {
                    // Only the first ATS group matching both shortname and location decides the
                    // outcome; later duplicates are never examined.
                    if (atsGroup.Shortname == atsgroupshortname && atsGroup.Location == location)
                    {
                        if (!string.IsNullOrEmpty(atsGroup.Parentshortname))
                        {
                            return symbolGroupID(atsGroup.Parentshortname, location);
                        }
                        else
                        {
                            return li;
                        }
                    }
                }
            }
            return li;
        }

        /// <summary>
        /// Marshals to the UI thread through Invoke when called from another thread, because it
        /// rewrites comboBoxEdit2's items. The local list shadows the field list, so the NDF
        /// currency names are left untouched.
        /// </summary>
        void bindAccount()
        {
            if (InvokeRequired)
            {
                Ats.Foundation.Utils.Simple si = new Ats.Foundation.Utils.Simple(bindAccount);
                Invoke(si);
            }
            else
            {
                IList<Ats.Model.YG.YgAccount> li = IMakerBLLService.SelectAccount();
                List<string> list = new List<string>();
                foreach (Ats.Model.YG.YgAccount account in li)
                {
                    list.Add(account.Shortname);
                }
                comboBoxEdit2.Properties.Items.Clear();
                comboBoxEdit2.Properties.Items.AddRange(list);
                // Selects the first account shortname in the order SelectAccount returned.
                comboBoxEdit2.SelectedIndex = 0;
            }


        }

        /// <summary>
        /// Uses the same Invoke pattern so the service calls and combo updates run on the UI
        /// thread. Symbol groups, all symbols and the filtered symbol list load before terms and
        /// decimal places, and the NDF classification needs both symbolList and the NDF currency
        /// list.
        /// </summary>
        void load()
        {
            if (InvokeRequired)
            {
                Ats.Foundation.Utils.Simple si = new Ats.Foundation.Utils.Simple(load);
                Invoke(si);
            }
            else
            {
                symbolGroupList = IFXCDealBLLService.getSymbolGroup();
                symbolListAll = IYGSymbolRtCache.selectAllSymbol();
                setsymbolList();
                yt = IYGTerm.GetTerms();
                //小数位数get
                getDPS();
                #region ND和XD
                yc = IFXCDealBLLService.getNDFCurrency();
                foreach (Ats.Model.YG.YgCurrency i in yc)
                    list.Add(i.Shortname);
                foreach (string i in list)
                {
                    // Plain substring test: with "KRW" among the NDF currencies, a pair of
                    // "USDKRW" sets isNDF. The loop does not stop at the first match; later
                    // matches simply set the flag again.
                    if (pair.Contains(i))
                    {
                        isNDF = true;
                    }
                }
                // Each symbol goes into noly first and moves to ly at the first NDF name it
                // contains. The break means a symbol containing two NDF names is moved only once.
                foreach (var i in symbolList)
                {
                    noly.Add(i);
                    foreach (var l in list)
                    {
                        if (i.Symbol.Contains(l))
                        {
                            noly.Remove(i);
                            ly.Add(i);
                            break;
                        }
                    }
                }
                // The type items are cleared before the three fixed entries are added, so repeated
                // loads do not duplicate them; index 1 is "NDF", and "FXSWAP" at index 2 is never
                // preselected here.
                comboBoxType.Properties.Items.Clear();
                this.comboBoxType.Properties.Items.AddRange(new string[] { "FXSPOT/FXFWD", "NDF", "FXSWAP" });
                if (isNDF)
                {
                    TypeText = "NDF";
                    this.comboBoxType.SelectedIndex = 1;
                }
                else
                    this.comboBoxType.SelectedIndex = 0;
                #endregion

            }
        }

        #endregion
    }
}
