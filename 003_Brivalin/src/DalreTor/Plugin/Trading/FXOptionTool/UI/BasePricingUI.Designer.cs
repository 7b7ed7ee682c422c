using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Modifier;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DX;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// 定价表格基类: 上方一行按钮(求解目标、刷新行情、发送到组合、保存、另存为), 下方一张横向分组的表格。
    /// 表格每一行是一个要素(name 列为要素名, 见 col* 常量), 每个 band 是一条腿(Leg{i}/NGridColumn{i} 两列)。
    /// </summary>
    public partial class BasePricingUI : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public BasePricingUI()
        {
            InitializeComponent();
            // 主题变化时刷新样式; 数据在第一次显示时由服务读取
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            this.Load += BasePricingUI_Load;
        }

        #region 行名称
        public const string colPricingDate = "Pricing Date";
        public const string colPair = "Pair";
        public const string colSpot = "Spot";
        public const string colSpotDate = "Spot Date";
        public const string colType = "Type";
        public const string colExpiry = "Expiry";
        public const string colExpireDate = "Expire Date";
        public const string colDirection = "Direction";
        public const string colCallPut = "Call/Put";
        public const string colStrike = "Strike";
        public const string colNotional = "Notional";
        public const string colVolSurface = "Vol Surface";
        public const string colPoints = "Points";
        public const string colForward = "Forward";
        public const string colDepo = " Depo%";
        public const string colVolSpreed = "Vol Spread %";
        public const string colGamma = "Gamma";
        public const string colTheta = "Theta";
        public const string colVega = "Vega";
        public const string colVolga = "Volga";
        public const string colRho = "Rho";
        public const string colModel = "Model";
        public const string colVol = "Vol %";
        public const string colPrice = "Price";
        public const string colPremium = "Premium";
        public const string colDelta = "Delta %";
        public const string colDeltaAmount = "Delta Amount";
        public const string colPayOff = "Payoff";
        public const string colPayment = "Payment";
        public const string colBarrier = "Barrier";
        public const string colBarrierDirect = "Barrier Dir";
        public const string colRebate = "Rebate";
        public const string colUpBarrier = "Upper Barrier";
        public const string colLowBarrier = "Lower Barrier";
        public const string colUpRebate = "Upper Rebate";
        public const string colLowRebate = "Lower Rebate";
        public const string colRebateUp = "Rebate Up";
        public const string colRebateDown = "Rebate Down";
        public const string colUpBarrierRebate = "Upper Barrier Rebate";
        public const string colLowBarrierRebate = "Lower Barrier Rebate";
        public const string colKoBarrier = "KO Barrier";
        public const string colKiBarrier = "KI Barrier";
        public const string colKoBarrierDirect = "KO Dir";
        public const string colKiBarrierDirect = "KI Dir";
        public const string colKoRebate = "KO Rebate";
        public const string colKiRebate = "KI Rebate";
        public const string colWindowStart = "Window Start";
        public const string colWindowEnd = "Window End";
        public const string colStyle = "Style";
        public const string colAsset = "Contract";
        public const string colBroker = "Instrument";
        public const string colProduct = "Product";
        public const string colDelivery = "Delivery";
        public const string colQuote = "Quote";
        public const string colImpliedVol = "Implied Vol(bp)";
        public const string colHistorical = " Historical Vol";
        public const string colUnitmetrictonne = "Unit metric tonne";
        public const string colQuantoFwd = "Quanto Fwd";
        public const string colFXVol = "FX Vol %";
        public const string colCorr = "Corr";
        /// <summary>求解目标中的"高级"</summary>
        public const string _advance = "Advance";
        #endregion

        #region 选项
        /// <summary>障碍方向: 0、2 为向上, 1、3 为向下</summary>
        protected List<string> dirs = new List<string>() { "Up", "Down", "UP", "DN" };
        /// <summary>敲入/敲出两种障碍单</summary>
        protected List<string> kncokInOuts = new List<string>() { "KnockIn", "KnockOut" };
        /// <summary>第 0 项为双边报价(bid/ask), 第 1 项为中间价</summary>
        protected List<string> fullMids = new List<string>() { "Full", "Mid" };
        /// <summary>客户方向</summary>
        protected List<string> Sides = new List<string>() { "Buy", "Sell" };
        #endregion

        #region 数据
        /// <summary>当前服务器时间</summary>
        public static DateTime DBTime => new DateTime(DateTime.Now.Ticks + LocalParams.ADD_ServerTimeTicks);
        /// <summary>表格数据源: 每行一个要素</summary>
        public virtual DataTable dt { get; set; }
        /// <summary>最后一次编辑的值是否有效</summary>
        protected bool iw = false;
        public virtual Dictionary<string, List<string>> dicEditInt { get; set; } = new Dictionary<string, List<string>>();
        public virtual Dictionary<string, List<string>> dicCellChanged { get; set; } = new Dictionary<string, List<string>>();
        public virtual Dictionary<string, PricPo> dicPricPo { get; set; } = new Dictionary<string, PricPo>();
        public virtual Dictionary<string, double> dicVega { get; set; } = new Dictionary<string, double>();
        public virtual Dictionary<string, double> dicDelta { get; set; } = new Dictionary<string, double>();
        public virtual Dictionary<string, string> dicExperityDate { get; set; } = new Dictionary<string, string>();
        public virtual Dictionary<string, Dictionary<int, string>> dicFwds { get; set; } = new Dictionary<string, Dictionary<int, string>>();
        public virtual Dictionary<string, Dictionary<string, InterestRate>> dicRdRf { get; set; } = new Dictionary<string, Dictionary<string, InterestRate>>();
        public virtual Dictionary<string, List<DxVolsurface>> dicVolsurface { get; set; } = new Dictionary<string, List<DxVolsurface>>();
        public virtual Dictionary<string, FxoPair> dicPair { get; set; } = new Dictionary<string, FxoPair>();
        public virtual List<FxoPair> FxoPairList { get; set; } = new List<FxoPair>();
        public virtual List<DdlnDefTbl> TenorsList { get; set; } = new List<DdlnDefTbl>();
        public virtual List<string> CurrencyList { get; set; } = new List<string>();
        /// <summary>期限名称(1W、1M ...)</summary>
        protected List<string> Tenros = new List<string>();
        protected BidirectionalMapping<string, Futures> FuMap = new BidirectionalMapping<string, Futures>();
        protected BidirectionalMapping<string, FuturesCode> FuturesMap = new BidirectionalMapping<string, FuturesCode>();
        protected BidirectionalMapping<string, string> hisvoldaysMap = new BidirectionalMapping<string, string>();
        protected BidirectionalMapping<string, string> comdtyUnitMap = new BidirectionalMapping<string, string>();
        public virtual int ColumnIndex { get; set; }
        /// <summary>价格调整值</summary>
        protected double bidPriceModifier = 0d;
        protected double askPriceModifier = 0d;
        /// <summary>波动率调整值</summary>
        protected double bidVolModifier = 0d;
        protected double askVolModifier = 0d;
        /// <summary>波动率曲面名称</summary>
        public virtual string VolsurfaceName { get; set; }
        #endregion

        #region 属性
        public virtual IFxoPricingToolBLLService IFxoPricingToolBLLService { get; set; }
        /// <summary>Bank 或 Client</summary>
        public virtual string CustomerType { get; set; }
        /// <summary>产品名称(Plain Vanilla、Standard Barrier ...)</summary>
        public virtual string OptionType { get; set; }
        public virtual Ats.Foundation.Common.FxOptionPricing.Model.OptionType UIOptionType { get; set; }
        public virtual string SelectPair { get; set; }
        public virtual string TraderDate { get; set; } = DBTime.ToString("yyyyMMdd");
        public virtual AssetType AssetType { get; set; }
        public virtual CombinedPo CombinedPo { get; set; }
        public virtual DevExpress.XtraGrid.GridControl GridCongrol { get { return gridControl1; } }
        public virtual DevExpress.XtraGrid.GridControl GridControl1 { get { return gridControl1; } }
        public virtual DevExpress.XtraGrid.Views.BandedGrid.BandedGridView BandedGridView
        {
            get { return bandedGridView1; }
            set { bandedGridView1 = value; }
        }
        public virtual ComboBoxEdit SolveTarget { get { return cobSolveTarget; } }
        public virtual SimpleButton RefreshMktData { get { return btnRefreshMktData; } }
        public virtual SimpleButton SendToCombined { get { return btnSendToCombined; } }
        public virtual SimpleButton Save { get { return btnSave; } }
        public virtual SimpleButton SaveAs { get { return btnSaveAs; } }
        public virtual TableLayoutPanel LayoutPanel { get { return tableLayoutPanel1; } }
        #endregion

        #region 事件
        /// <summary>要素变化, 带出收益结构</summary>
        public virtual event PricingUIValue UIValueChanged;
        /// <summary>发送到组合</summary>
        public virtual event SimpleObj ToCombinedValue;
        /// <summary>产品模板保存后</summary>
        public virtual event Simple ModuleKey;
        /// <summary>主题色/皮肤变化</summary>
        public virtual event SimpleStr MainColorChanged;

        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            CStyle.ChangedStyle(ThemeAndMainColor.Theme);
            if (MainColorChanged != null) MainColorChanged(ThemeAndMainColor.Theme);
        }

        private void BasePricingUI_Load(object sender, EventArgs e)
        {
            ThemeAndMainColor_ThemeChanged(null, null);
            if (IFxoPricingToolBLLService != null)
                initData();
        }
        #endregion

        #region 虚方法
        /// <summary>返回给交易窗口的要素表</summary>
        public virtual DataTable getDataTable() { return dt; }

        /// <summary>收益结构: 每条腿的要素</summary>
        public virtual PayoffPo getPayoffPo()
        {
            PayoffPo po = new PayoffPo();
            po.BankClient = CustomerType;
            po.Pair = SelectPair;
            po.Legs = new List<Leg>();
            if (dt == null || string.IsNullOrEmpty(SelectPair)) return po;
            DataRow[] drS = dt.Select();
            for (int i = IsSingle() ? 1 : 2; i < bandedGridView1.Bands.Count; i++)
            {
                if (bandedGridView1.Bands[i].Columns.Count < 2) continue;
                PricingData pd = getPricingData(drS, bandedGridView1.Bands[i].Columns[0], bandedGridView1.Bands[i].Columns[1]);
                po.Legs.Add(new Leg
                {
                    TradeDate = pd.PricingDate,
                    OptionType = UIOptionType,
                    CallPutFlag = pd.CPType,
                    DealDirection = (pd.Direction ?? "").Contains("Buy") ? DealDirection.Buy : DealDirection.Sell,
                    ExType = pd.ExType,
                    ExpireDate = (pd.ExpireDate ?? "").Replace("/", "").Replace("-", ""),
                    K = pd.Strike,
                    S = pd.Spot,
                    V = pd.V,
                    rd = pd.Rd,
                    rf = pd.Rf,
                    H = pd.HBarrier,
                    L = pd.LBarrier,
                    NCcy = pd.NotionalCcy,
                    NotionalAmount = pd.Notional,
                    SurfaceShortname = pd.SurfaceShortname
                });
            }
            return po;
        }

        /// <summary>腿数(不含要素名称列)</summary>
        public virtual int LegNum() { return Math.Max(bandedGridView1.Bands.Count - 1, 0); }

        /// <summary>求解规则; 单一产品没有规则</summary>
        public virtual Rules GetRules() { return null; }

        /// <summary>band 的报价前缀: 组合(Combined 及保存的组合)按 band 名称区分各腿的报价, 其它产品各腿共用一套报价, 不加前缀</summary>
        public virtual string getBandKey(int bandIndex)
        {
            if (!(this is CombinedUI) || bandIndex < 0 || bandIndex >= bandedGridView1.Bands.Count) return "";
            return bandedGridView1.Bands[bandIndex].Name;
        }

        /// <summary>把输入格式化为 dps 位小数; 日期、非数字原样返回</summary>
        public virtual string ValueFormat(string name, string value, int dps)
        {
            double d;
            if (name == colPricingDate || name == colExpireDate || name == colSpotDate || !double.TryParse(value, out d))
                return value;
            return toFormat(d, dps);
        }

        /// <summary>求解目标为 Volatility/Strike/Notional 时: 该行在 dicEditInt 中登记的列可编辑</summary>
        public virtual bool ColumnEditAble(string name, GridColumn gc)
        {
            if (gc == null || dicEditInt == null || !dicEditInt.ContainsKey(name)) return false;
            return dicEditInt[name].Contains(gc.FieldName);
        }

        /// <summary>上障碍必须高于同一列的下障碍(isUp 为编辑上障碍), 否则编辑无效</summary>
        public virtual void UpLowValueCompare(double value, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e, bool isUp, string name)
        {
            GridColumn gc = bandedGridView1.FocusedColumn;
            DataRow[] other = dt.Select("name='" + (isUp ? colLowBarrier : colUpBarrier) + "'");
            if (gc == null || other.Length == 0) return;
            double o;
            if (!double.TryParse(other[0][gc.FieldName]?.ToString() ?? "", out o) || o == 0) return;
            if (isUp ? value <= o : value >= o)
            {
                iw = false;
                e.Valid = false;
                e.ErrorText = isUp ? name + " must be above " + colLowBarrier : name + " must be below " + colUpBarrier;
            }
        }

        /// <summary>按期限缓存 SelectPair 的到期日(yyyyMMdd)</summary>
        public virtual void InitExperityDate(string ccy)
        {
            if (dicExperityDate == null) dicExperityDate = new Dictionary<string, string>();
            foreach (string tenor in Tenros)
            {
                if (dicExperityDate.ContainsKey(tenor + SelectPair)) continue;
                string date = calValueDate(tenor, ccy);
                if (!string.IsNullOrEmpty(date))
                    dicExperityDate.Add(tenor + SelectPair, date.Replace("/", "").Replace("-", ""));
            }
        }

        /// <summary>期限对应的到期日(yyyy/MM/dd)</summary>
        public virtual string CalExperityDate(string ccy, string tenor)
        {
            string cached;
            if (dicExperityDate != null && dicExperityDate.TryGetValue(tenor + SelectPair, out cached) && cached.Length == 8)
                return DateTime.ParseExact(cached, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd");
            return calValueDate(tenor, ccy);
        }

        /// <summary>读取当前用户该货币对的价格(Spread)与波动率(Scoup)调整值</summary>
        public virtual void initPriceModifier(string ccyPair)
        {
            IModifier iModifier = SpringHelper.GetObject<IModifier>("IModifier");
            if (iModifier == null) return;
            Modifier price = iModifier.GetModifier(new ModifierParams { UserName = LocalEnv.UserInfo.UserName, Instrument = "FX", CcyPair = ccyPair, ModifierType = ModifierType.Spread });
            bidPriceModifier = Convert.ToDouble(price.BidModifier);
            askPriceModifier = Convert.ToDouble(price.AskModifier);
            Modifier vol = iModifier.GetModifier(new ModifierParams { UserName = LocalEnv.UserInfo.UserName, Instrument = "FX", CcyPair = ccyPair, ModifierType = ModifierType.Scoup });
            bidVolModifier = Convert.ToDouble(vol.BidModifier);
            askVolModifier = Convert.ToDouble(vol.AskModifier);
        }
        #endregion

        #region Component Designer generated code
        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl labelSolveTarget;
        private ComboBoxEdit cobSolveTarget;
        private SimpleButton btnRefreshMktData;
        private SimpleButton btnSendToCombined;
        private SimpleButton btnSave;
        private SimpleButton btnSaveAs;
        private DevExpress.XtraGrid.GridControl gridControl1;
        protected internal DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelSolveTarget = new LabelControl();
            this.cobSolveTarget = new ComboBoxEdit();
            this.btnRefreshMktData = new SimpleButton();
            this.btnSendToCombined = new SimpleButton();
            this.btnSave = new SimpleButton();
            this.btnSaveAs = new SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Controls.Add(this.labelSolveTarget, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cobSolveTarget, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnRefreshMktData, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSendToCombined, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSaveAs, 5, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(694, 30);
            // 
            // labelSolveTarget
            // 
            this.labelSolveTarget.Dock = DockStyle.Fill;
            this.labelSolveTarget.Name = "labelSolveTarget";
            this.labelSolveTarget.Text = "Solve Target";
            // 
            // cobSolveTarget
            // 
            this.cobSolveTarget.Dock = DockStyle.Fill;
            this.cobSolveTarget.Name = "cobSolveTarget";
            // 
            // btnRefreshMktData
            // 
            this.btnRefreshMktData.Dock = DockStyle.Fill;
            this.btnRefreshMktData.Name = "btnRefreshMktData";
            this.btnRefreshMktData.Text = "Refresh";
            // 
            // btnSendToCombined
            // 
            this.btnSendToCombined.Dock = DockStyle.Fill;
            this.btnSendToCombined.Name = "btnSendToCombined";
            this.btnSendToCombined.Text = "To Combined";
            this.btnSendToCombined.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Dock = DockStyle.Fill;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Visible = false;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Dock = DockStyle.Fill;
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Text = "Save As";
            this.btnSaveAs.Visible = false;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(694, 400);
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.bandedGridView1 });
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            this.bandedGridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // BasePricingUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BasePricingUI";
            this.Size = new System.Drawing.Size(694, 430);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
