/*
 * A WinForms DevExpress banded-grid pricing sheet for a single commodity option leg. Each grid row
 * is a named field held in the DataTable dt: pricing date, broker, asset, strike, volatility,
 * Greeks, and price and premium. Rows are grouped under Basis, More Market Data, Greeks and
 * Result. On Load the control builds the columns and the table and takes the first contract in
 * FuturesMap. It then loads the currency, forward, deposit rate and historical volatility through
 * IFxoPricingToolBLLService and fills the combo editors. Cell edits and combo selections write
 * back into dt rows found by their Name, recompute strike and Greeks, and raise UIValueChanged
 * with getPayoffPo(). SolveTarge, dicEditInt and editName1/editName2 decide which cells can be
 * edited and which are coloured, and dicCellChanged2 remembers the cells the user changed.
 */
using Brivalin.Common.Core;
using Brivalin.DX.Common.Option;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DX;
using Ats.Model.DalreTor;
using Ats.Foundation.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Text.RegularExpressions;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Ats.Foundation.Common.FxOptionPricing.Model;
using DevExpress.XtraEditors.Repository;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// Keeps the current selection (asset, contract, currency, volatility, unit) in fields next to
    /// the dt table and dictionaries from the base class. The event handlers read and overwrite
    /// these fields, so a value set by one handler is what the next handler works from.
    /// </summary>
    public class CommodityOptionUI : BaseCommodityUI
    {
        /// <summary>
        /// Cell editors are shared by every row. bandedGridView2_CustomRowCellEdit attaches them
        /// per cell according to the row Name and the column. Each editor's EditValueChanged
        /// handler writes the picked text straight into dt.
        /// </summary>
        RepositoryItemComboBox ricobBroker;
        RepositoryItemComboBox ricobSide;
        RepositoryItemComboBox ricobCallPut;
        RepositoryItemDateEdit ricobData;
        RepositoryItemTimeEdit riTime;
        RepositoryItemComboBox ricobAsset;
        RepositoryItemComboBox ricobModel;
        RepositoryItemComboBox ricobTenor;
        RepositoryItemComboBox ricobhisvol;
        RepositoryItemComboBox ricobEuropean;
        RepositoryItemComboBox ricobPremium;
        /// <summary>
        /// Pricing and market-data service behind the IFxoPricingToolBLLService property. setValue,
        /// getVol, setDepo and the combo handlers all call it, so it has to be set before Load
        /// whenever FuturesMap has entries.
        /// </summary>
        IFxoPricingToolBLLService iFxoPricingToolBLLService;
        /// <summary>
        /// Maps a group caption to its ordered row names. setDataTable rebuilds it and
        /// setColumnData turns it into rows, giving each group an increasing group number.
        /// </summary>
        Dictionary<string, List<string>> dicNames;
        /// <summary>
        /// Historical-volatility settings of the current asset, loaded by setValue. Only the first
        /// entry's Volsample1 label is read.
        /// </summary>
        List<Historicalvolsetting> setData;
        /// <summary>
        /// Created in CommodityOptionUI_Load after loadUI. Until then gridControl2_Paint returns
        /// without merging cells.
        /// </summary>
        Brivalin.DalreTor.Plugin.Trading.Utils.MyGridPainter myGridPainter = null;

        /// <summary>
        /// Prefix of the Direction choices and of the Direction cell text. For example, "Bank"
        /// gives the items "Bank Buy" and "Bank Sell".
        /// </summary>
        string customerType = "Bank";                                        //交易方向类型
        string optionType = "";
        /// <summary>
        /// Contract used for futures-data lookups. ricobBroker_EditValueChanged sets it to null
        /// when the chosen asset has no contracts, which is why getVol checks it for null.
        /// </summary>
        FuturesCode PublicFuturesCode;                                       //公用产品
        /// <summary>
        /// Asset chosen from FuMap. When it is null, Refresh reports that no contract exists and
        /// skips filling the asset-dependent cells.
        /// </summary>
        public Futures poAsset = null;                                       //产品
        /// <summary>
        /// First contract picked by setValue. Its FuturesShortname, Shortname and Name seed the
        /// Broker, Asset and Product cells in setColumnData.
        /// </summary>
        FuturesCode po = new FuturesCode();                                  //具体合约
        /// <summary>
        /// Expiry date text, tenor text and lot unit text. setValue computes them and setColumnData
        /// copies them into the Expiry and unit rows.
        /// </summary>
        string exdate = "";
        string tenor1 = "";
        string unit = "";
        /// <summary>
        /// Historical volatility from setValue. It stays NaN until a contract exists, and it is
        /// written to the Vol cell only when args.VolDays holds exactly one entry.
        /// </summary>
        private double Vol = Double.NaN;
        /// <summary>
        /// Argument object reused by setValue. getVol builds its own HisVolArgument instead of
        /// sharing this one.
        /// </summary>
        HisVolArgument args = new HisVolArgument();
        /// <summary>
        /// Set to true by Refresh when no asset is loaded. Nothing shown resets it, so every later
        /// Refresh with an asset rewrites the Instrument, Contract and Product cells from poAsset.
        /// </summary>
        private bool isAssethave = false;                                   //是否加载出产品
        /// <summary>
        /// Data-source row index of the cell being edited. EndEditing sets it back to -1 after
        /// refreshing that cell.
        /// </summary>
        int rowHandle = -1;
        /// <summary>
        /// Column whose AllowEdit was switched on by BeginEditing. EndEditing prefers it over the
        /// focused column, so it locks the right column even after focus has moved.
        /// </summary>
        private GridColumn editingColumn = null;
        /// <summary>
        /// Currency before a broker change. The Depo row is still named after this currency until
        /// ricobBroker_EditValueChanged renames it.
        /// </summary>
        string oldCurreny = "";
        Futuresdata data = new Futuresdata();                               //市场数据初始化
        /// <summary>
        /// Premium currency chosen in the Premium row. When it differs from Curreny, isCCY2 is set
        /// and setDataTable adds the quanto, correlation, FX-vol and second-currency Depo rows.
        /// </summary>
        string Curreny2 = "";                                               //币种2;
        bool isCCY2 = false;                                                //是否为交易币种2
        /// <summary>
        /// Row names whose first (editName1) or second (editName2) value column in band 1 is
        /// editable when no solve target is active. setDefaultEditColumn fills both lists.
        /// </summary>
        public List<string> editName1 = null;
        public List<string> editName2 = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only builds the editors and grid options and wires the events here. Data loading waits
        /// for the Load event, which runs loadUI.
        /// </summary>
        public CommodityOptionUI()
        {
            InitializeComponent();
            #region 初始化下拉框
            ricobBroker = new RepositoryItemComboBox();
            ricobCallPut = new RepositoryItemComboBox();
            ricobData = new RepositoryItemDateEdit();
            riTime = new RepositoryItemTimeEdit();
            ricobSide = new RepositoryItemComboBox();
            ricobAsset = new RepositoryItemComboBox();
            ricobModel = new RepositoryItemComboBox();
            ricobTenor = new RepositoryItemComboBox();
            ricobhisvol = new RepositoryItemComboBox();
            ricobEuropean = new RepositoryItemComboBox();
            ricobPremium = new RepositoryItemComboBox();
            #endregion
            #region 表格设置
            // Column headers, group panel and row indicator are hidden, so the sheet reads as
            // label/value rows. The group captions come from bandedGridView2_CustomDrawGroupRow.
            this.gridControl1.MainView = this.bandedGridView1;
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            // Layout stays suspended while the editors are configured and is resumed once, after
            // all EndInit calls.
            this.SuspendLayout();
            #endregion
            #region repositoryItem设置
            // 
            // ricobBroker
            // 
            this.ricobBroker.AutoHeight = false;
            this.ricobBroker.Name = "ricobBroker";
            // With the text editor disabled the user can only pick a listed item, so each
            // EditValueChanged handler sees exact item text.
            this.ricobBroker.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobBroker.EditValueChanged += new EventHandler(ricobBroker_EditValueChanged);
            //
            // ricobSide
            // 
            this.ricobSide.AutoHeight = false;
            // Placeholder choices only. setComboxDirection replaces them with customerType + "
            // Buy" and customerType + " Sell".
            this.ricobSide.Items.AddRange(new object[] { "Clients Buy", "Clients Sell" });
            this.ricobSide.Name = "ricobSide";
            this.ricobSide.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobSide.EditValueChanged += new EventHandler(ricobSide_EditValueChanged);
            // 
            // ricobCallPut
            // 
            this.ricobCallPut.AutoHeight = false;
            this.ricobCallPut.Items.AddRange(new object[] { "Call", "Put" });
            this.ricobCallPut.Name = "ricobCallPut";
            this.ricobCallPut.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobCallPut.EditValueChanged += new EventHandler(ricobCallPut_EditValueChanged);
            // 
            // ricobData
            // 
            this.ricobData.AutoHeight = false;
            // The "yyyy/MM/dd" format matches the strings the code writes into date cells.
            // DateToTennor and setDepo strip the slashes from these strings to get yyyyMMdd.
            this.ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.Mask.EditMask = "yyyy/MM/dd";
            this.ricobData.Name = "ricobData";
            this.ricobData.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // The same date editor serves the PricingDate and Expiry cells. Its handler therefore
            // returns early unless the focused row is Expiry.
            this.ricobData.EditValueChanged += new EventHandler(ricobData_EditValueChanged);
            // 
            // riTime
            // 
            this.riTime.AutoHeight = false;
            this.riTime.DisplayFormat.FormatString = "HH:mm";
            this.riTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riTime.EditFormat.FormatString = "HH:mm";
            this.riTime.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // Time editor used only for the second PricingDate cell, shown as "HH:mm".
            this.riTime.Mask.EditMask = "HH:mm";
            this.riTime.Name = "riTime";
            // 
            // ricobAsset
            // 
            this.ricobAsset.AutoHeight = false;
            this.ricobAsset.Name = "ricobAsset";
            this.ricobAsset.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobAsset.EditValueChanged += new EventHandler(ricobAsset_EditValueChanged);
            // 
            // ricobModel
            // 
            this.ricobModel.AutoHeight = false;
            this.ricobModel.Name = "ricobModel";
            // Initial model names. SetPricingModel clears and refills this list each time the
            // exercise style is set.
            this.ricobModel.Items.AddRange(new object[] { "Black-Scholes", "Black PDE" });
            this.ricobModel.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobModel.EditValueChanged += new EventHandler(ricobModel_EditValueChanged);
            // 
            // ricobTenor
            // 
            this.ricobTenor.AutoHeight = false;
            this.ricobTenor.Name = "ricobTenor";
            this.ricobTenor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobTenor.EditValueChanged += new EventHandler(ricobTenor_EditValueChanged);
            // 
            // ricobhisvol
            // 
            this.ricobhisvol.AutoHeight = false;
            this.ricobhisvol.Name = "ricobhisvol";
            this.ricobhisvol.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobhisvol.EditValueChanged += new EventHandler(ricobhisvol_EditValueChanged);
            // 
            // ricobEuropean
            // 
            this.ricobEuropean.AutoHeight = false;
            // Items are ExType values. ricobEuropean_EditValueChanged parses the selected text
            // back with Enum.Parse, so the text must be an ExType name.
            this.ricobEuropean.Items.AddRange(new object[] { ExType.European, ExType.American });
            this.ricobEuropean.Name = "ricobEuropean";
            this.ricobEuropean.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobEuropean.EditValueChanged += new EventHandler(ricobEuropean_EditValueChanged);
            // 
            // ricobPremium
            // 
            this.ricobPremium.AutoHeight = false;
            // The Premium currency combo gets an explicit drop-down button. Its items come from
            // setComboxCurrency with CurrencyList.
            this.ricobPremium.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ricobPremium.Name = "ricobPremium";
            this.ricobPremium.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobPremium.EditValueChanged += new EventHandler(ricobPremium_EditValueChanged);
            #endregion
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.bandedGridView1 });
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricobBroker, this.ricobSide, this.ricobCallPut, this.ricobData, this.ricobAsset, this.ricobModel, this.ricobTenor, this.ricobhisvol, this.ricobEuropean});
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobSide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCallPut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobBroker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobPremium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobAsset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobTenor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobhisvol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobEuropean)).EndInit();
            this.ResumeLayout(false);
            #region 事件
            // Grid events: Paint merges cells, CustomRowCellEdit assigns editors, focus changes
            // end editing, Click begins editing, and CellValueChanged drives recalculation.
            this.gridControl1.Paint += new System.Windows.Forms.PaintEventHandler(gridControl2_Paint);
            this.bandedGridView1.CustomRowCellEdit += new CustomRowCellEditEventHandler(bandedGridView2_CustomRowCellEdit);
            this.bandedGridView1.FocusedColumnChanged += new FocusedColumnChangedEventHandler(bandedGridView2_FocusedColumnChanged);
            this.bandedGridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(bandedGridView2_FocusedRowChanged);
            this.bandedGridView1.Click += new EventHandler(bandedGridView2_Click);
            this.bandedGridView1.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(bandedGridView2_CustomDrawGroupRow);
            this.bandedGridView1.MouseMove += new MouseEventHandler(bandedGridView2_MouseMove);
            this.bandedGridView1.CellValueChanged += new CellValueChangedEventHandler(bandedGridView2_CellValueChanged);
            this.bandedGridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(bandedGridView2_CustomDrawCell);
            // Data is loaded on Load, after the control has been constructed.
            this.Load += new EventHandler(CommodityOptionUI_Load);
            this.RefreshMktData.Click += new EventHandler(RefreshMktData_Click);
            #endregion
        }
        /// <summary>
        /// Choosing a solve target makes the Leg0 cell of the Price row editable by registering it
        /// in dicEditInt. Clearing the target removes that entry. Setting SolveTarge first also
        /// refreshes the grid so the red solve-target highlight is redrawn.
        /// </summary>
        public override void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            this.SolveTarge = this.cobSolveTarget.Text.Trim();
            if (this.SolveTarge != "")
            {
                List<string> list = new List<string>();
                list.Add("Leg0");
                if (!this.dicEditInt.ContainsKey(colPrice))
                    this.dicEditInt.Add(colPrice, list);
            }
            else
            {
                if (this.dicEditInt.ContainsKey(colPrice))
                    this.dicEditInt.Remove(colPrice);
            }
        }

        /// <summary>
        /// Alias for the base class's GridCongrol, so the grid code here can use the name
        /// gridControl1.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1 { get { return this.GridCongrol; } }

        #region 属性
        public override IFxoPricingToolBLLService IFxoPricingToolBLLService
        {
            get { return this.iFxoPricingToolBLLService; }
            set
            {
                this.iFxoPricingToolBLLService = value;
            }
        }

        /// <summary>
        /// Changing the customer type rebuilds the Direction choices and rewrites the current
        /// Direction cell while keeping its Buy or Sell. Greeks are recomputed only once a currency
        /// has been set.
        /// </summary>
        public override string CustomerType
        {
            get { return this.customerType; }
            set
            {
                this.customerType = value;
                setComboxDirection(customerType);
                setDirection();
                if (this.Curreny != null)
                    setGreeks2("");
            }
        }

        /// <summary>
        /// 赋值Dirextion
        /// </summary>
        private void setDirection()
        {
            // Column 2 of dt is Leg0 in the one-leg layout built by setDataTable. Any text without
            // "Buy" becomes a Sell, including an empty cell. For example, "Clients Buy" with
            // customerType "Bank" becomes "Bank Buy".
            if (this.dt != null && this.dt.Rows.Count > 0)
            {
                DataRow[] rows = this.dt.Select("name='Direction'");
                if (rows != null && rows.Count() > 0)
                {
                    DataRow dr = rows[0];
                    string str = dr[2]?.ToString() ?? "";
                    if (str.Contains("Buy"))
                        dr[2] = this.customerType + " Buy";
                    else
                        dr[2] = this.customerType + " Sell";
                }
            }
        }
        private void setComboxDirection(string s)
        {
            // Marshals onto the UI thread when called from another thread, because the combo items
            // belong to a control.
            if (this.InvokeRequired) { this.Invoke(new SimpleStr(setComboxDirection), new object[] { s }); }
            else
            {
                this.ricobSide.Items.Clear();
                this.ricobSide.Items.Add(s + " Buy");
                this.ricobSide.Items.Add(s + " Sell");
            }
        }
        public override string OptionType
        {
            get { return this.optionType; }
            set
            {
                this.optionType = value;
            }
        }
        /// <summary>
        /// Refreshing the data source makes CustomDrawCell run again, so the red cell moves to the
        /// new target's row (Strike or Vol).
        /// </summary>
        public override string SolveTarge
        {
            get { return this.solveTarge; }
            set
            {
                this.solveTarge = value;
                this.gridControl1.RefreshDataSource();
            }
        }

        #endregion

        #region 初始界面
        /// <summary>
        /// loadUI runs before the painter exists, so the first Paint calls during loading skip cell
        /// merging.
        /// </summary>
        private void CommodityOptionUI_Load(object sender, EventArgs e)
        {
            loadUI();
            this.myGridPainter = new Brivalin.DalreTor.Plugin.Trading.Utils.MyGridPainter(this.bandedGridView1);
        }
        /// <summary>
        /// 加载界面控件并且初始化表格
        /// </summary>
        private void loadUI()
        {
            // Columns must exist before the table is filled, because setColumnData reads the band
            // columns. Listeners then get the initial payoff.
            setBandedGridColumn(1);
            setDataTable(1);
            if (this.UIValueChanged != null)
                this.UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// Replaces dt and every edit-state dictionary, so all earlier values, editable-cell
        /// entries and highlights are lost. ricobPremium_EditValueChanged calls it again with
        /// isCCY2 set to add the quanto rows. Only leg 1 adds the value columns.
        /// </summary>
        private void setDataTable(int leg)
        {
            this.dt = new DataTable();
            this.dicCellChanged = new Dictionary<string, List<string>>();
            this.dicPricPo = new Dictionary<string, PricPo>();
            this.dicEditInt = new Dictionary<string, List<string>>();
            setDefaultEditColumn();
            // The column order is Name (0), Name1 (1), Leg0 (2), NGridColumn0 (3) and GroupName
            // (4). The code also writes by position (dr[2], dr[3], dr[strikeLet + 1]), so the
            // order must not change.
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));
            if (leg == 1)
            {
                dt.Columns.Add("Leg0", typeof(string));
                dt.Columns.Add("NGridColumn0", typeof(string));
            }
            dt.Columns.Add("GroupName", typeof(string));
            dicNames = new Dictionary<string, List<string>>();
            List<string> name1 = new List<string>();
            name1.Add(colPricingDate);
            name1.Add(colBroker);
            name1.Add(colAsset);
            name1.Add(colProduct);
            name1.Add(colQuote);
            name1.Add(colStyle);
            name1.Add(colDirection);
            name1.Add(colCallPut);
            name1.Add(colExpiry);
            name1.Add(colStrike);
            name1.Add(colUnitmetrictonne);
            name1.Add(colModel);
            // Insertion order defines the group numbers 0 to 3 that setColumnData writes into
            // GroupName. bandedGridView2_CustomDrawGroupRow turns those numbers back into these
            // four captions.
            dicNames.Add("Basis", name1);
            List<string> name2 = new List<string>();
            name2.Add(colVol);
            name2.Add(colForward);
            // setColumnData matches this exact entry and names the row Curreny + colDepo, so the
            // Depo row follows the current currency.
            name2.Add("CNY Depo%1");
            // The quanto rows exist only after a premium currency different from Curreny has been
            // picked. Their names include Curreny2, and setColumnData uses those names to fill
            // default values.
            if (isCCY2)
            {
                name2.Add(colQuantoFwd);
                name2.Add(colCorr + this.Curreny + "/" + this.Curreny2);
                name2.Add(colFXVol);
                name2.Add(Curreny2 + colDepo);
            }
            dicNames.Add("More Market Data", name2);
            List<string> name3 = new List<string>();
            name3.Add(colDelta);
            name3.Add(colGamma);
            name3.Add(colTheta);
            name3.Add(colVega);
            name3.Add(colVolga);
            name3.Add(colRho);
            dicNames.Add("Greeks", name3);
            List<string> name4 = new List<string>();
            name4.Add(colPrice);
            name4.Add(colPremium);
            dicNames.Add("Result", name4);
            // Order matters: setValue picks the contract, currency and volatility that
            // setColumnData writes into rows. Refresh then fills the combos and derived values on
            // top of the new rows.
            setComboxCurrency(this.CurrencyList.ToArray());
            setValue();
            setColumnData();
            this.dicCellChanged2 = new Dictionary<string, List<string>>();
            this.Refresh();
        }
        /// <summary>
        /// 初始化表格数据
        /// </summary>
        private void setColumnData()
        {
            // Falls back to "CNY" when no currency was resolved, so the Depo, Price and Premium
            // labels always have a prefix.
            if (string.IsNullOrEmpty(this.Curreny))
                this.Curreny = "CNY";
            // Loop bounds start at band 1 because band 0 holds the Name and Name1 label columns.
            int bandCount = this.bandedGridView1.Bands.Count;
            int group = 0;
            //定义随机数，以备生成随机数测试
            Random rd = new Random();
            // Decimal places for the initial Price cells, giving the format "N4".
            int roundDat = 4;
            int legNum = 1;
            List<string> PricingDate = new List<string>();
            List<string> lcontrabook = new List<string>();
            List<string> lAsset = new List<string>();
            List<string> lName = new List<string>();
            List<string> lexPry = new List<string>();
            List<string> lModel = new List<string>();
            List<string> lprice = new List<string>();
            List<string> lDelta = new List<string>();
            List<string> lVol = new List<string>();
            List<string> lVolSpr = new List<string>();
            List<string> lDepo = new List<string>();
            // Only rows and edit permissions are reset. The columns of dt stay, and dicEditInt is
            // rebuilt from the per-row lists gathered below.
            this.dicEditInt.Clear();
            this.dt.Rows.Clear();
            foreach (string key in dicNames.Keys)              //遍历key值，获得组
            {
                foreach (string name in dicNames[key])
                {
                    DataRow dr = this.dt.NewRow();
                    dr[0] = name;
                    dr[1] = "";
                    if (name == "CNY Depo%1")
                        dr[0] = this.Curreny + colDepo;
                    else if (name == colPrice)
                    {
                        dr[1] = this.Curreny + " Pips";
                    }
                    else if (name == colPremium)
                        dr[1] = this.Curreny;
                    else
                        dr[1] = "";
                    // Delta is labelled "Fwd" in Name1, overriding the empty label set above.
                    if (name == colDelta)
                    {
                        dr[0] = name;
                        dr[1] = "Fwd";
                    }
                    // legNum is fixed at 1, so strikeLet is 3 and dr[strikeLet + 1] is column 4,
                    // GroupName. With two legs the formula would give 5 and write the group into
                    // column 6.
                    int strikeLet = 0;
                    if (legNum == 1)
                        strikeLet = 3;                            //strike的位置
                    else
                        strikeLet = legNum * 2 + 1;              //strike的位置
                    //根据name去找样式
                    if (name == colDirection)
                    {
                        List<string> vol = new List<string>();
                        dr[2] = "Clients Buy";
                        dr[3] = "Physical";
                        vol.Add("Leg0");
                        vol.Add("NGridColumn0");
                        dicEditInt[colDirection] = vol;
                    }
                    else if (name == colCallPut)
                    {
                        List<string> vol = new List<string>();
                        dr[2] = "Call";
                        vol.Add("Leg0");
                        vol.Add("NGridColumn0");
                        dicEditInt[name] = vol;
                    }
                    else if (name == colStrike)
                    {
                        List<string> strike = new List<string>();
                        dr[2] = "6.813";
                        dr[3] = "ATMF";
                        strike.Add("Leg0");
                        strike.Add("NGridColumn0");
                        dicEditInt[name] = strike;
                    }
                    else if (name == this.Curreny2 + colDepo)
                    {
                        dr[2] = "0.36";
                    }
                    else if (name == colCorr + this.Curreny + "/" + this.Curreny2)
                    {
                        dr[2] = "0.32";
                    }
                    else if (name == colFXVol)
                    {
                        dr[2] = "25";
                    }
                    else if (name == colQuantoFwd)
                    {
                        dr[2] = "8865";
                    }
                    else
                    {
                        // All other rows fill the two columns of every value band. The lists
                        // collect the field names that later become editable through dicEditInt.
                        for (int j = 1; j < bandCount; j++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn g1 = this.bandedGridView1.Bands[j].Columns[0];
                            DevExpress.XtraGrid.Columns.GridColumn g2 = this.bandedGridView1.Bands[j].Columns[1];
                            if (name == colPricingDate)
                            {
                                // Only the first value band gets today's date and the current
                                // time; the other bands start blank.
                                if (j == 1)
                                {
                                    dr[g1.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                    dr[g2.FieldName] = DateTime.Now.ToString("HH:mm");
                                }
                                else
                                {
                                    dr[g1.FieldName] = "";
                                    dr[g2.FieldName] = "";
                                }
                                PricingDate.Add(g1.FieldName);
                                PricingDate.Add(g2.FieldName);
                            }
                            else if (name == colBroker)
                            {
                                dr[g1.FieldName] = this.po.FuturesShortname;
                                lcontrabook.Add(g1.FieldName);
                            }
                            else if (name == colAsset)
                            {
                                dr[g1.FieldName] = this.po.Shortname;
                                lAsset.Add(g1.FieldName);
                            }
                            else if (name == colProduct)
                            {
                                dr[g1.FieldName] = this.po.Name;
                                lName.Add(g1.FieldName);
                            }
                            else if (name == colQuote)
                                dr[g1.FieldName] = this.Curreny;
                            else if (name == colStyle)
                            {
                                dr[g1.FieldName] = "American";
                                dr[g2.FieldName] = this.optionType;
                                lModel.Add(g1.FieldName);
                            }
                            else if (name == colExpiry)
                            {
                                dr[g1.FieldName] = this.tenor1;
                                dr[g2.FieldName] = this.exdate;
                            }
                            else if (name == colUnitmetrictonne)
                                dr[g1.FieldName] = this.unit;
                            else if (name == colModel)
                            {
                                // SetPricingModel also resets the Model combo to the European
                                // models and returns the first one, which becomes the initial
                                // Model cell.
                                dr[g1.FieldName] = SetPricingModel(ExType.European);
                                lexPry.Add(g1.FieldName);
                            }
                            else if (name == colVol)
                            {
                                // Name1 shows colHistorical. The volatility number appears only
                                // when setValue configured exactly one VolDays entry; otherwise
                                // the second cell is left blank or unset.
                                dr[1] = colHistorical;
                                dr[g1.FieldName] = "";
                                if (this.args.VolDays != null)
                                {
                                    if (args.VolDays.GetLength(0) == 1)
                                        dr[g2.FieldName] = toFormat(Vol, 4);
                                }
                                else
                                {
                                    dr[g2.FieldName] = "";
                                }
                                lVol.Add(g1.FieldName);
                                lVol.Add(g2.FieldName);
                            }
                            else if (name == colForward)
                                dr[g1.FieldName] = "0.000%";
                            else if (name == colPrice)
                            {
                                // Price and Delta cells start with Random.NextDouble values,
                                // formatted to four and two decimals respectively.
                                dr[g1.FieldName] = rd.NextDouble().ToString("N" + roundDat.ToString());
                                dr[g2.FieldName] = rd.NextDouble().ToString("N" + roundDat.ToString());
                                lprice.Add(g1.FieldName);
                                lprice.Add(g2.FieldName);
                            }
                            else if (name == colDelta)
                            {
                                dr[g1.FieldName] = rd.NextDouble().ToString("N2");
                                dr[g2.FieldName] = rd.NextDouble().ToString("N2");
                                lDelta.Add(g1.FieldName);
                                lDelta.Add(g2.FieldName);
                            }
                            else if (name == colVolSpreed)
                            {
                                dr[g1.FieldName] = rd.NextDouble().ToString("N2");
                                lVolSpr.Add(g1.FieldName);
                                lVolSpr.Add(g2.FieldName);
                            }
                        }
                    }
                    // Writes the group number into GroupName, which the grid groups by. For
                    // example, every Basis row gets 0 and every Result row gets 3.
                    dr[strikeLet + 1] = group;
                    dt.Rows.Add(dr);
                }
                group++;
            }
            // Only the Leg0 cell of the Depo row is editable. The key uses the current currency so
            // it matches the row name set earlier.
            lDepo.Add("Leg0");
            dicEditInt[colPricingDate] = PricingDate;
            dicEditInt[colBroker] = lcontrabook;
            dicEditInt[colProduct] = lName;
            dicEditInt[colModel] = lModel;
            dicEditInt[colAsset] = lAsset;
            dicEditInt[colStyle] = lexPry;
            dicEditInt[colVol] = lVol;
            dicEditInt[this.Curreny + colDepo] = lDepo;
            // Rebinds the grid to the rebuilt table and expands every group, so all four sections
            // are visible.
            this.gridControl1.DataSource = dt;
            this.gridControl1.RefreshDataSource();
            this.bandedGridView1.ExpandAllGroups();
        }
        /// <summary>
        /// 读取首个合约及其市场数据和历史波动率
        /// </summary>
        private void setValue()
        {
            int tpc = 2;
            if (FuturesMap.Count > 0)
            {
                string s = FuturesMap.GetAllT1()[0];
                this.po = FuturesMap.GetT2(s);
                this.poAsset = FuMap.GetT2(this.po.FuturesShortname);
                this.exdate = DateFormat(this.po.MaturityDate);
                // MaturityDate must be an 8-digit yyyyMMdd string. ParseExact throws otherwise,
                // before any market data is read.
                DateTime d = System.DateTime.ParseExact(this.po.MaturityDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                this.tenor1 = getTenor(d);
                // The unit text is Roundlot followed by the unit name that comdtyUnitMap gives for
                // Lotunit, or Roundlot alone when there is no Lotunit.
                if (this.poAsset.Lotunit != null)
                    this.unit = this.poAsset.Roundlot + this.comdtyUnitMap.GetT2(this.poAsset.Lotunit);
                else
                    this.unit = this.poAsset.Roundlot + "";
                // The currency comes from the asset's market through the service. Every later
                // label (Depo, Price pips, Premium) uses it.
                this.Curreny = this.iFxoPricingToolBLLService.GetValueByShortName(this.FuMap.GetT2(this.po.FuturesShortname).MarketShortname);
                Futuresdata data = this.iFxoPricingToolBLLService.SelectFuturesdata(this.poAsset.MarketShortname, this.poAsset.Shortname, this.po.Shortname);
                this.setData = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(this.poAsset.MarketShortname, this.poAsset.Shortname);
                this.args.FuturesCodeShortname = s;
                // The futures price for the volatility call is the mid of bid and ask. For
                // example, bid 100 and ask 102 give (202) / 2 = 101.
                if (data != null)
                    this.args.FuturesNewPrice = Convert.ToDouble((data.Spotask + data.Spotbid) / tpc);
                // The volatility window is taken from the Volsample1 label with colHistorical
                // removed. For example, "30" followed by colHistorical gives 30. Convert.ToInt32
                // throws if the remaining text is not an integer.
                if (this.setData.Count > 0)
                {
                    this.args.VolDays = new int[1];
                    string tp = this.hisvoldaysMap.GetT2(this.setData[0].Volsample1);
                    if (tp.Contains(colHistorical))
                        tp = tp.Replace(colHistorical, "").Trim();
                    this.args.VolDays[0] = Convert.ToInt32(tp);
                }
                // GetHisVol is called even when there are no settings. In that case args.VolDays
                // keeps whatever it held before.
                this.Vol = this.iFxoPricingToolBLLService.GetHisVol(this.args);
            }
        }
        /// <summary>
        /// 公用产品为找到的第一个合约信息
        /// </summary>
        private void Refresh()
        {
            if (this.poAsset == null)
            {
                this.isAssethave = true;
            }
            // PublicFuturesCode becomes the first contract, or an empty FuturesCode when there is
            // none, so the lookups below get a non-null object.
            if (FuturesMap.Count > 0)
                PublicFuturesCode = FuturesMap.GetAllT2()[0];
            else
            {
                PublicFuturesCode = new FuturesCode();
            }
            if (this.poAsset == null)
            {
                // With no asset, the user is told no contract exists and only the Broker choices
                // are filled.
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("不存在合约！");
                if (FuMap.Count > 0)
                {
                    setBroker(FuMap.GetAllT1());
                }
            }
            else
            {
                setBroker(FuMap.GetAllT1());
                // initAsset runs after the Broker choices are set and computes deposit rate,
                // forward, strikes, volatility choices and Greeks from poAsset and
                // PublicFuturesCode.
                initAsset();
                setAsset(FuturesMap.GetAllT1());
                setComboxTenors(TenorsList);
                if (isAssethave)
                {
                    // Rows are found by the literal names 'Instrument', 'Contract' and 'Product'.
                    // These must equal the row names that setColumnData writes, or the [0]
                    // indexing throws.
                    DataRow[] instrumentRow = this.dt.Select("Name='Instrument'");
                    DataRow[] contractsRow = this.dt.Select("Name='Contract'");
                    DataRow[] productRow = this.dt.Select("Name='Product'");
                    instrumentRow[0]["Leg0"] = poAsset.Shortname;
                    contractsRow[0]["Leg0"] = poAsset.Shortname;
                    productRow[0]["Leg0"] = poAsset.Name;
                }
                setComboxDirection(this.customerType);
                setDirection();

            }
        }
        #endregion

        #region 刷新市场数据点击事件
        /// <summary>
        /// Reloads the futures maps through getFuturesData, then repeats the load sequence: pick
        /// contract, rebuild rows, fill derived cells. dicCellChanged2 is cleared last so no cell
        /// keeps the edited-cell colour.
        /// </summary>
        private void RefreshMktData_Click(object sender, EventArgs e)
        {
            getFuturesData();
            this.setValue();
            this.setColumnData();
            this.Refresh();
            this.dicCellChanged2.Clear();
        }
        #endregion

        #region 绘制外观表格
        /// <summary>
        /// 合并单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl2_Paint(object sender, PaintEventArgs e)
        {
            if (this.myGridPainter == null) return;
            if (this.bandedGridView1.Bands == null || this.bandedGridView1.Bands.Count == 0) return;
            int i = 0;
            foreach (DataRow drow in this.dt.Rows)
            {
                string name = drow["Name"].ToString();
                int view_index = this.bandedGridView1.GetRowHandle(i);
                int bandCount = this.bandedGridView1.Bands.Count;
                #region 合并单元格
                for (int j = 1; j < bandCount; j++)
                {
                    // The listed rows carry two values per band (for example Strike and its type,
                    // or date and time), so their band cells are not merged.
                    if (name != colStyle && name != colStrike && name != colNotional && name != colPricingDate && name != colDirection &&
                        name != colVol && name != colExpiry && name != colSpot && name != colExpireDate && name != colType && name != colPoints && name != colVol)
                    {
                        this.myGridPainter.DrawMergedCell(new MyMergedCell(view_index, this.bandedGridView1.Bands[j].Columns[0],
                            this.bandedGridView1.Bands[j].Columns[1]), e);
                    }
                }
                // The Premium, Spot and Price rows keep Name and Name1 apart because Name1 shows
                // their currency or pips unit.
                if (name != colPremium && name != colSpot && name != colPrice)//报价币种和总价不合并
                {
                    this.myGridPainter.DrawMergedCell(new MyMergedCell(view_index, this.bandedGridView1.Bands[0].Columns[0],
                       this.bandedGridView1.Bands[0].Columns[1]), e);
                }
                i++;
                #endregion
            }
        }
        /// <summary>
        ///  设置下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView2_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Group rows have negative handles and map to no dt row.
            if (e.RowHandle < 0) return;
            int row = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            if (row < 0) return;
            string name = this.dt.Rows[row]["Name"].ToString();
            if (e.Column.FieldName.Contains("Leg"))        //一腿信息
            {
                switch (name)
                {
                    case colPricingDate:
                        e.RepositoryItem = this.ricobData;             //日期
                        break;
                    case colDirection:
                        e.RepositoryItem = this.ricobSide;
                        break;
                    case colCallPut:
                        e.RepositoryItem = this.ricobCallPut;
                        break;
                    case colModel:
                        e.RepositoryItem = this.ricobModel;
                        break;
                    case colAsset:
                        e.RepositoryItem = this.ricobAsset;
                        break;
                    case colExpiry:
                        e.RepositoryItem = this.ricobTenor;
                        break;
                    case colVol:
                        e.RepositoryItem = this.ricobhisvol;
                        break;
                    case colBroker:
                        e.RepositoryItem = this.ricobBroker;
                        break;
                    case colStyle:
                        e.RepositoryItem = this.ricobEuropean;
                        break;
                }
            }
            else if (e.Column.FieldName.Contains("NGridColumn"))
            {
                switch (name)
                {
                    case colPricingDate:
                        e.RepositoryItem = this.riTime;            //时间
                        break;
                    case colCallPut:
                        e.RepositoryItem = this.ricobCallPut;
                        break;
                    case colExpiry:
                        e.RepositoryItem = this.ricobData;             //日期
                        break;
                }
            }
            else if (e.Column.FieldName == "Name1")        //二腿信息
            {
                switch (name)
                {
                    case colPremium:
                        e.RepositoryItem = this.ricobPremium;
                        break;
                }
            }
        }
        /// <summary>
        /// 开始编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView2_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }
        private void bandedGridView2_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }
        private void bandedGridView2_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }
        /// <summary>
        /// 开始编辑
        /// </summary>
        private void BeginEditing()
        {
            // Unlocks the focused column only when isEditBool allows that row and column. The
            // column is remembered so EndEditing can lock it again.
            if (this.bandedGridView1.GetSelectedRows().Count() > 0)
            {
                if (this.bandedGridView1.Bands == null || this.bandedGridView1.Bands.Count <= 1) return;
                GridColumn gridColumn = this.bandedGridView1.FocusedColumn;
                GridBand bandText = this.bandedGridView1.Bands[1];
                if (gridColumn != null)
                {
                    int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
                    rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
                    this.rowHandle = rowHandle;
                    if (isEditBool(this.rowHandle, gridColumn))
                    {
                        gridColumn.OptionsColumn.AllowEdit = true;
                        this.editingColumn = gridColumn;
                        this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                    }
                }
            }
        }

        /// <summary>
        /// 结束编辑
        /// </summary>
        private void EndEditing()
        {
            // Locks the edited column again only when it belongs to a value band. editingColumn is
            // cleared so the next click starts fresh.
            GridColumn gridColumn = this.editingColumn ?? this.bandedGridView1.FocusedColumn;
            if (this.bandedGridView1.Bands == null || this.bandedGridView1.Bands.Count <= 1) return;
            if (this.bandedGridView1.GetSelectedRows().Length > 0)
            {
                for (int i = 1, bandCount = this.bandedGridView1.Bands.Count; i < bandCount; i++) //设置不可编辑的字段
                {
                    GridBand bandText = this.bandedGridView1.Bands[i];
                    if (gridColumn != null && (gridColumn == bandText.Columns[0] || gridColumn == bandText.Columns[1]))
                    {
                        (gridColumn as DevExpress.XtraGrid.Columns.GridColumn).OptionsColumn.AllowEdit = false;
                        this.editingColumn = null;
                        this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
                        rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
                        this.rowHandle = rowHandle;
                        this.bandedGridView1.RefreshRowCell(rowHandle, gridColumn);
                        this.rowHandle = -1;
                    }
                }
            }
        }
        /// <summary>
        /// 浮动提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView2_MouseMove(object sender, MouseEventArgs e)
        {
            BandedGridHitInfo hitInfo = this.bandedGridView1.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.RowHandle < 0 || hitInfo.Column == null)
                return;
            DataRow drow = this.bandedGridView1.GetDataRow(hitInfo.RowHandle);
            if (drow == null)
            {
                return;
            }
            string name = drow["name"]?.ToString() ?? "";
            if (name == colStrike)
            {
                string clomname = hitInfo.Column.FieldName;
                int bandCount = this.bandedGridView1.Bands.Count;
                if (bandCount > 2 && clomname == "NGridColumn0")
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 单元格值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int bandCount = this.bandedGridView1.Bands.Count;
            // The row comes from the first selected row, turned into a dt index, not from
            // e.RowHandle.
            int row = this.bandedGridView1.GetSelectedRows()[0];
            row = this.bandedGridView1.GetDataSourceRowIndex(row);
            // que is the index of the band that holds the edited column, from getBandIndex.
            int que = getBandIndex(e.Column);
            // drows collects every row the pricing input may need, matched by name.
            // getPricingData2 builds PricingData from these rows and the two value columns of band
            // 1.
            DataRow[] drows = this.dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}' or name='{4}' or name='{5}' or name='{6}' or name='{7}' or name='{8}' or name='{9}' or name='{10}' or name='{11}'or name='{12}'or name='{13}'or name='{14}'or name='{15}'or name='{16}'or name='{17}'or name='{18}'or name='{19}'",
               colCallPut, colExpiry, colSpot, colStrike, colPoints, colVol, colDirection, colPayOff, colNotional, colVolSurface,
               colForward, colPricingDate, colStyle, this.Curreny + colDepo, colPricingDate, colModel, colAsset, colUpBarrier, colLowBarrier, colPremium));
            GridColumn gc = this.bandedGridView1.Bands[1].Columns[0];
            GridColumn gc1 = this.bandedGridView1.Bands[1].Columns[1];
            // The option pricer is resolved from the Spring container under the name
            // "FxOptionPricing" on every edit.
            IFxOptionPricing fxOptionPricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
            DataRow dr = this.dt.Rows[row];
            string name = dr["Name"]?.ToString() ?? "";
            switch (name)             //判断修改列的行名
            {
                case colStrike:
                    {
                        // When solving for volatility, a strike change re-solves the volatility of
                        // that band. Otherwise it re-prices the Greeks.
                        StrikePriceOrType2(e);
                        if (this.solveTarge == SolveTargeType.Volatility)
                        {
                            GridColumn grid = getShowGridColumn(que);
                            setVolByStrikeOrP(que, grid);
                        }
                        else
                        {
                            setGreeks2("");
                        }
                        if (this.UIValueChanged != null)
                            this.UIValueChanged(getPayoffPo());
                    }
                    break;
                case colPricingDate:    //交易时间
                    {
                        GridColumn gridColumn = this.bandedGridView1.Bands[1].Columns[0];
                        GridColumn gridtime = this.bandedGridView1.Bands[1].Columns[1];
                        DateTime time = DateTime.Now;
                        // The first column holds the date and the second the time. Each is
                        // normalised to "yyyy/MM/dd" or "HH:mm". Input that cannot be parsed is
                        // left as the user typed it.
                        if (e.Column == gridColumn)
                        {
                            string timeStr = e.Value == null ? "" : e.Value.ToString();
                            if (timeStr == null)
                            {
                                timeStr = "";
                            }
                            if (DateTime.TryParse(timeStr, out time))
                            {
                                dr[gridColumn.FieldName] = time.ToString("yyyy/MM/dd");
                            }
                        }
                        else
                        {
                            string str = e.Value == null ? "" : e.Value.ToString();
                            if (DateTime.TryParse(str, out time))
                            {
                                dr[gridtime.FieldName] = time.ToString("HH:mm");
                                this.gridControl1.RefreshDataSource();
                            }
                        }
                    }
                    break;
                case colExpiry:
                    {
                        DateTime time2 = DateTime.Now;
                        string timeStr = e.Value == null ? "" : e.Value.ToString();
                        if (timeStr == null)
                        {
                            timeStr = "";
                        }
                        // A parsed expiry date is copied into the second column of every value
                        // band. Listeners are notified even when parsing failed.
                        if (DateTime.TryParse(timeStr, out time2))
                        {
                            for (int i = 1; i < bandCount; i++)
                            {
                                GridColumn gridColumn = this.bandedGridView1.Bands[i].Columns[1];
                                dr[gridColumn.FieldName] = time2.ToString("yyyy/MM/dd");
                            }
                            this.gridControl1.RefreshDataSource();
                        }
                        if (this.UIValueChanged != null)
                            this.UIValueChanged(getPayoffPo());
                    }
                    break;
                case colForward:
                    {
                        // Only the Leg column is handled. The forward is reformatted to four
                        // decimals, then strikes are recomputed from the new forward before the
                        // Greeks.
                        if (e.Column.FieldName.Contains("Leg"))
                        {
                            string d = this.ValueFormat(name, e.Value == null ? "" : e.Value.ToString(), 4);
                            dr[e.Column.FieldName] = d;
                            setAllStrike2();
                            this.setGreeks2("");
                            if (this.UIValueChanged != null)
                                this.UIValueChanged(getPayoffPo());
                        }
                    }
                    break;
                case colVol:
                    {
                        // When the strike is the solve target, a volatility edit re-solves the
                        // strike from premium and volatility. The strike cell gets five decimals
                        // and its type label comes from CalTypebyStrike against the forward.
                        if (this.solveTarge == SolveTargeType.Strike)
                        {
                            PricingData pData = getPricingData2(drows, gc, gc1, null);
                            FxArguments arg = getFxArguments(pData);
                            double vol = fxOptionPricing.CalStrikePriceByPremiumAndVol(arg);
                            DataRow[] drows2 = this.dt.Select("name='Strike'");
                            drows2[0][gc.FieldName] = toFormat(vol, 5);
                            string name2 = this.IFxoPricingToolBLLService.CalTypebyStrike(vol, pData.CPType, pData.Forward);
                            drows2[0][gc1.FieldName] = name2;
                        }
                        else if (e.Column.FieldName.Equals("NGridColumn0"))
                        {
                            dr[e.Column.FieldName] = e.Value;
                            setGreeks2("");
                        }
                        if (this.UIValueChanged != null)
                            this.UIValueChanged(getPayoffPo());
                    }
                    break;
                case colPrice:
                    {
                        DataRow[] drows2 = this.dt.Select("name='Premium'");
                        double d = toDouble(e.Value, 1);
                        // The premium is the price in pips divided by 10000. For example, 250 pips
                        // gives 0.025. Inside this block, dt is this number, not the table.
                        double dt = d / 10000;
                        drows2[0][gc.FieldName] = dt;
                        PricingData pData = getPricingData2(drows, gc, gc1, null);
                        FxArguments arg = getFxArguments(pData);
                        if (this.solveTarge == SolveTargeType.Strike)
                        {
                            double vol = fxOptionPricing.CalStrikePriceByPremiumAndVol(arg);
                            DataRow[] rows4 = this.dt.Select("name='Strike'");
                            rows4[0][gc.FieldName] = toFormat(vol, 5);
                            string name2 = this.IFxoPricingToolBLLService.CalTypebyStrike(vol, pData.CPType, pData.Forward);
                            rows4[0][gc1.FieldName] = name2;
                        }
                        else if (this.solveTarge == SolveTargeType.Volatility)
                        {
                            // The implied volatility comes back as a fraction and is shown in
                            // percent with five decimals. For example, 0.1534 becomes 15.34000.
                            double vol = this.IFxoPricingToolBLLService.CalImpliedVolatility(arg);
                            DataRow[] rows5 = this.dt.Select("name='Vol %'");
                            rows5[0][gc1.FieldName] = toFormat(vol * 100, 5);
                        }
                        if (this.UIValueChanged != null)
                            this.UIValueChanged(getPayoffPo());
                    }
                    break;
                default:
                    {
                        // A deposit-rate edit is copied into the first column of every value band
                        // of the row named Curreny + " Depo%". Every default case then re-prices
                        // the Greeks.
                        if (name.Contains(colDepo))
                        {
                            DataRow[] cnyRows = this.dt.Select("Name='" + this.Curreny + " Depo%'");
                            for (int i = 1; i < bandCount; i++)
                            {
                                GridColumn chinaCurves = this.bandedGridView1.Bands[i].Columns[0];
                                cnyRows[0][chinaCurves.FieldName] = e.Value;
                            }
                        }
                        setGreeks2("");
                        if (this.UIValueChanged != null)
                            this.UIValueChanged(getPayoffPo());
                    }
                    break;
            }
            // Records the pair of row name and column field so the cell keeps the edited colour.
            // Duplicates are skipped, and the set is emptied only on a market-data refresh or a
            // table rebuild.
            if (!this.dicCellChanged2.ContainsKey(name))
            {
                List<string> le = new List<string>();
                le.Add(e.Column.FieldName);
                this.dicCellChanged2.Add(name, le);
            }
            else
            {
                List<string> le = this.dicCellChanged2[name];
                if (!le.Contains(e.Column.FieldName))
                    le.Add(e.Column.FieldName);
            }
        }

        /// <summary>
        /// 绘制单元格样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView2_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;
            int row = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = this.dt.Rows[row]["name"]?.ToString() ?? "";
            string leg = this.dt.Rows[row]["Leg0"]?.ToString() ?? "";
            GridColumn gColumn = this.bandedGridView1.Bands[0].Columns[0];
            GridColumn gColumn1 = this.bandedGridView1.Bands[0].Columns[1];
            if (gColumn != e.Column && gColumn1 != e.Column)
            {
                if (gColumn != e.Column && gColumn1 != e.Column)
                {
                    // Red marks the output being solved: the Strike row when solving for strike,
                    // the Vol row when solving for volatility.
                    if (solveTarge == SolveTargeType.Strike && name == colStrike)
                    {
                        e.Appearance.ForeColor = Color.White;
                        e.Appearance.BackColor = Color.Red;
                    }
                    else if (solveTarge == SolveTargeType.Volatility && name == colVol)
                    {
                        e.Appearance.ForeColor = Color.White;
                        e.Appearance.BackColor = Color.Red;
                    }
                    else if (isEditBool(row, e.Column) == false)
                    {
                        e.Appearance.BackColor = CStyle.BackColor;
                    }
                }
            }
            if (dicCellChanged2 != null && dicCellChanged2.Count > 0)
            {
                if (dicCellChanged2.ContainsKey(name))
                {
                    foreach (string names in this.dicCellChanged2[name])
                    {
                        if (e.Column.FieldName == names)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;

                        }
                    }
                }
            }
        }
        /// <summary>
        ///  修改组行名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView2_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo gridGroupRowInfo = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (gridGroupRowInfo != null)
            {
                string s = gridGroupRowInfo.EditValue.ToString();
                switch (s)
                {
                    case "0":
                        gridGroupRowInfo.GroupText = "Basis";
                        break;
                    case "1":
                        gridGroupRowInfo.GroupText = "More Market Data";
                        break;
                    case "2":
                        gridGroupRowInfo.GroupText = "Greeks";
                        break;
                    case "3":
                        gridGroupRowInfo.GroupText = "Result";
                        break;
                }
            }
        }
        #endregion

        #region 初始化处理
        /// <summary>
        /// Tenor choices come from DdlnNm of each DdlnDefTbl entry. The call is marshalled to the
        /// UI thread when needed.
        /// </summary>
        private void setComboxTenors(List<DdlnDefTbl> list)
        {
            if (this.InvokeRequired) { this.Invoke(new ComboxTenors(setComboxTenors), new object[] { list }); }
            else
            {
                this.ricobTenor.Items.Clear();
                foreach (DdlnDefTbl d in list)
                {
                    this.ricobTenor.Items.Add(d.DdlnNm);
                }
            }
        }
        #endregion

        #region 点击事件
        /// <summary>
        ///选中产品改变点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobBroker_EditValueChanged(object sender, EventArgs e)
        {
            int two = 2;
            string cont = ((sender as DevExpress.XtraEditors.ComboBoxEdit).Text);
            this.poAsset = FuMap.GetT2(cont);
            DataRow[] instrumentRow = this.dt.Select("Name='Instrument'");
            instrumentRow[0]["Leg0"] = cont;
            DataRow[] contractsRow = this.dt.Select("Name='Contract'");
            this.oldCurreny = Curreny;
            this.Curreny = this.iFxoPricingToolBLLService.GetValueByShortName(this.FuMap.GetT2(cont).MarketShortname);
            // The Depo row is still named after the old currency, so it is looked up before the
            // rename on the next lines.
            DataRow[] curSpotRows = this.dt.Select("Name= '" + oldCurreny + " Depo%'");
            DataRow[] priceRows = this.dt.Select("Name= 'Price'");
            DataRow[] preminumRows = this.dt.Select("Name= 'Premium'");
            priceRows[0]["Name1"] = this.Curreny + " Pips";
            preminumRows[0]["Name1"] = this.Curreny;
            curSpotRows[0]["Name"] = this.Curreny + colDepo;
            if (string.IsNullOrEmpty(this.Curreny))
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("该产品不存在币种！");
            DataRow[] quoteRows = this.dt.Select("Name='Quote'");
            quoteRows[0]["Leg0"] = this.Curreny;
            DataRow[] productRow = this.dt.Select("Name='Product'");
            DataRow[] expiryRow = this.dt.Select("Name='Expiry'");
            DataRow[] forwardRow = this.dt.Select("Name='Forward'");
            DataRow[] volRows = this.dt.Select(string.Format("Name= '{0}'", colVol));
            GridColumn gColumn = this.bandedGridView1.Bands[1].Columns[0];
            GridColumn gcolumn1 = this.bandedGridView1.Bands[1].Columns[1];
            List<FuturesCode> futureCodes = this.IFxoPricingToolBLLService.SelectFuturescode(cont);
            // FuturesMap is rebuilt from the contracts of this asset. A repeated Shortname keeps
            // its first entry.
            FuturesMap.Clear();
            foreach (FuturesCode re in futureCodes)
            {
                if (!FuturesMap.ContainsT1(re.Shortname))
                    FuturesMap.Add(re.Shortname, re);
            }
            if (FuturesMap.Count > 0)
            {
                PublicFuturesCode = FuturesMap.GetAllT2()[0];
                setAsset(FuturesMap.GetAllT1());
                contractsRow[0]["Leg0"] = PublicFuturesCode.Shortname;
                productRow[0]["Leg0"] = PublicFuturesCode.Name;
            }
            else
            {
                // With no contracts, an asset whose Markettype is "S" is itself used as contract
                // and product. Any other asset gets blank cells and a message.
                PublicFuturesCode = new FuturesCode();
                setAsset(null);
                if ("S".Equals(poAsset.Markettype))
                {
                    contractsRow[0]["Leg0"] = poAsset.Shortname;
                    productRow[0]["Leg0"] = poAsset.Name;
                }
                else
                {
                    Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("该产品下不存在合约！");
                    contractsRow[0]["Leg0"] = PublicFuturesCode.Shortname;
                    productRow[0]["Leg0"] = PublicFuturesCode.Name;
                }
            }
            if (PublicFuturesCode != null)                        //行权日期和到期日期
            {
                if (!string.IsNullOrEmpty(PublicFuturesCode.MaturityDate))
                {
                    // Splits a yyyyMMdd MaturityDate into "yyyy/MM/dd" for the second expiry cell
                    // and derives the day tenor from it.
                    expiryRow[0][gcolumn1.FieldName] = string.Format("{0}/{1}/{2}", PublicFuturesCode.MaturityDate.Substring(0, 4), PublicFuturesCode.MaturityDate.Substring(4, 2)
                    , PublicFuturesCode.MaturityDate.Substring(6, 2));
                    expiryRow[0][gColumn.FieldName] = DateToTennor(PublicFuturesCode.MaturityDate);
                }
                else
                {
                    expiryRow[0][gColumn.FieldName] = "";
                    expiryRow[0][gcolumn1.FieldName] = "";
                }
            }
            DataRow[] metricRow = this.dt.Select("Name='Unit metric tonne'");
            if (FuMap.GetT2(cont).Lotunit != null)
                metricRow[0]["Leg0"] = FuMap.GetT2(cont).Roundlot + comdtyUnitMap.GetT2(FuMap.GetT2(cont).Lotunit);
            else
            {
                metricRow[0]["Leg0"] = FuMap.GetT2(cont).Roundlot;
            }
            Futuresdata data = this.IFxoPricingToolBLLService.SelectFuturesdata(this.poAsset.MarketShortname, this.poAsset.Shortname, PublicFuturesCode.Shortname);
            if (data != null)
            {
                // The forward is the mid price. For example, bid 4000 and ask 4010 give 4005.
                forwardRow[0]["Leg0"] = (data.Spotbid + data.Spotask) / two;        //即期汇率 = (bid + ask) / 2
            }
            this.initAsset();
            if (FuturesMap.Count > 0)
                PublicFuturesCode = FuturesMap.GetAllT2()[0];
            else
            {
                // After initAsset, PublicFuturesCode becomes the first contract again, or null
                // when there is none. getVol then skips the futures-data lookup.
                PublicFuturesCode = null;
            }
            volRows[0][gcolumn1.FieldName] = toFormat(getVol(""), 4);
            this.gridControl1.RefreshDataSource();
            if (this.UIValueChanged != null)
                this.UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// A specific contract is chosen. The handler updates Contract, Product and expiry (date
        /// and "nD" tenor), and takes the lot unit from the contract's parent asset in FuMap.
        /// Volatility is 5 for the implied label, otherwise historical for the label in the first
        /// Vol cell. The forward is reloaded last.
        /// </summary>
        private void ricobAsset_EditValueChanged(object sender, EventArgs e)
        {
            string cont = ((sender as DevExpress.XtraEditors.ComboBoxEdit).Text);
            PublicFuturesCode = FuturesMap.GetT2(cont);
            DataRow[] contractsRow = this.dt.Select("Name='Contract'");
            DataRow[] productRow = this.dt.Select("Name='Product'");
            DataRow[] expiryRow = this.dt.Select("Name='Expiry'");
            DataRow[] volRows = this.dt.Select(string.Format("Name= '{0}'", colVol));
            GridColumn gColumn = this.bandedGridView1.Bands[1].Columns[0];
            GridColumn gColumn1 = this.bandedGridView1.Bands[1].Columns[1];
            contractsRow[0]["Leg0"] = cont;
            productRow[0]["Leg0"] = FuturesMap.GetT2(cont).Name;
            expiryRow[0][gColumn1.FieldName] = string.Format("{0}/{1}/{2}", FuturesMap.GetT2(cont).MaturityDate.Substring(0, 4), FuturesMap.GetT2(cont).MaturityDate.Substring(4, 2)
                , FuturesMap.GetT2(cont).MaturityDate.Substring(6, 2));
            expiryRow[0][gColumn.FieldName] = DateToTennor(expiryRow[0][gColumn1.FieldName]?.ToString() ?? "");
            DataRow[] metricRow = this.dt.Select("Name='Unit metric tonne'");
            if (FuMap.GetT2(FuturesMap.GetT2(cont).FuturesShortname).Lotunit != null)
                metricRow[0]["Leg0"] = FuMap.GetT2(FuturesMap.GetT2(cont).FuturesShortname).Roundlot + comdtyUnitMap.GetT2(FuMap.GetT2(FuturesMap.GetT2(cont).FuturesShortname).Lotunit);
            else
            {
                metricRow[0]["Leg0"] = FuMap.GetT2(FuturesMap.GetT2(cont).FuturesShortname).Roundlot;
            }
            if (volRows[0][gColumn.FieldName].ToString().Contains(colImpliedVol))
                volRows[0][gColumn1.FieldName] = 5d;
            else
            {
                volRows[0][gColumn1.FieldName] = toFormat(getVol(volRows[0][gColumn.FieldName]?.ToString() ?? ""), 4);
            }
            this.setForward();
            this.gridControl1.RefreshDataSource();
            if (this.UIValueChanged != null)
                this.UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// 得到波动率
        /// </summary>
        private double getVol(string volday)
        {
            int two = 2;
            double d = Double.NaN;
            List<Historicalvolsetting> list = new List<Historicalvolsetting>();
            if (PublicFuturesCode != null && poAsset != null)
            {
                data = this.iFxoPricingToolBLLService.SelectFuturesdata(this.poAsset.MarketShortname, this.poAsset.Shortname, PublicFuturesCode.Shortname);
                list = this.iFxoPricingToolBLLService.SelectHistoricalvolsetting(this.poAsset.MarketShortname, this.poAsset.Shortname);
            }
            else
            {
                if (poAsset != null)
                {
                    list = this.iFxoPricingToolBLLService.SelectHistoricalvolsetting(this.poAsset.MarketShortname, this.poAsset.Shortname);

                }
            }
            HisVolArgument args = new HisVolArgument();
            args.FuturesCodeShortname = PublicFuturesCode == null ? null : PublicFuturesCode.Shortname;
            if (data != null)
                args.FuturesNewPrice = Convert.ToDouble((data.Spotask + data.Spotbid) / two);
            if (list.Count > 0)
            {
                if (!string.IsNullOrEmpty(volday))
                    volday = volday.Replace(colHistorical, "");
                args.VolDays = new int[1];
                // Gets the day count from the Volsample1 label. rg.Replace removes all digit runs,
                // and that leftover text is then removed from the label. For example, "30D" leaves
                // "D", and "30D".Replace("D", "") gives "30".
                Regex rg = new Regex("[0-9]*");
                string tp = this.hisvoldaysMap.GetT2(list[0].Volsample1);
                tp = tp.Replace(rg.Replace(tp, ""), "");
                // An explicit label passed in wins over the default. For example, "60" followed by
                // colHistorical gives 60.
                args.VolDays[0] = string.IsNullOrEmpty(volday) ? Convert.ToInt32(tp) : Convert.ToInt32(volday);
            }
            d = this.iFxoPricingToolBLLService.GetHisVol(args);
            return d;
        }
        /// <summary>
        /// A tenor label is turned into an expiry date by advancing the spot value date of the
        /// current currency through the service. The deposit rate for the new period and the Greeks
        /// are then recomputed.
        /// </summary>
        private void ricobTenor_EditValueChanged(object sender, EventArgs e)
        {
            string cont = ((sender as DevExpress.XtraEditors.TextEdit).Text);
            DataRow[] expiryRow = this.dt.Select("Name='Expiry'");
            expiryRow[0]["Leg0"] = cont;
            string spotDate = this.calValueDate("SPOT", this.Curreny);
            string endDate = this.iFxoPricingToolBLLService.AdvanceDate(this.Curreny, this.timeToInt(spotDate), cont).ToString("yyyy/MM/dd");
            expiryRow[0]["NGridColumn0"] = endDate;
            this.setDepo();
            this.setGreeks2("");
        }
        /// <summary>
        /// A date picked in the Expiry row is written into that row, and the tenor is derived from
        /// it.
        /// </summary>
        private void ricobData_EditValueChanged(object sender, EventArgs e)
        {
            DataRow focusedRow = this.bandedGridView1.GetFocusedDataRow();
            // A null focused row does not stop the update. Only a focused row with another name,
            // such as PricingDate, does.
            if (focusedRow != null && (focusedRow["Name"]?.ToString() ?? "") != colExpiry) return;
            DataRow[] expiryRow = this.dt.Select("Name='Expiry'");
            string spotDate = this.calValueDate("SPOT", this.Curreny); ;
            string time = ((sender as DevExpress.XtraEditors.TextEdit).Text);           //期望到期时间
            expiryRow[0]["NGridColumn0"] = time;
            expiryRow[0]["Leg0"] = DateToTennor(time);          //期望计算到期日
            this.setDepo();
            this.setGreeks2("");
        }

        /// <summary>
        /// Returns whole days from the CNY spot value date to the given date, followed by "D".
        /// Slashes and dashes are removed first and the date must then be yyyyMMdd or ParseExact
        /// throws. For example, 45 days after spot gives "45D". If the spot date cannot be parsed
        /// the result is "0D", and dates before spot give a negative count.
        /// </summary>
        private string DateToTennor(string date)
        {
            string str = ""; int Diff = 0;
            string spotDate = this.calValueDate("SPOT", "CNY");
            if (date.Contains("/") || date.Contains("-"))
                date = date.Replace("/", "").Replace("-", "");
            DateTime aim = System.DateTime.ParseExact(date, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
            DateTime spo = System.DateTime.Now;
            if (DateTime.TryParse(spotDate, out spo))
            {
                Diff = (aim - spo).Days;
            }
            str = Diff.ToString() + "D";
            return str;
        }
        private void ricobhisvol_EditValueChanged(object sender, EventArgs e)
        {
            DataRow[] volRows = this.dt.Select(string.Format("Name= '{0}'", colVol));
            string value = ((sender as DevExpress.XtraEditors.TextEdit).Text);
            volRows[0]["Leg0"] = value;
            // The implied choice puts 5 into the number cell. Any other label loads the historical
            // volatility for its window, to four decimals.
            if (colImpliedVol.Equals(value))
                volRows[0]["NGridColumn0"] = 5d;                                                    //隐含默认值为5%
            else
            {
                volRows[0]["NGridColumn0"] = toFormat(getVol(value), 4);
            }
            setGreeks2("");
            if (this.UIValueChanged != null)
                this.UIValueChanged(getPayoffPo());
        }
        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {
            DataRow[] putcallRow = this.dt.Select("Name='Call/Put'");
            string value = ((sender as DevExpress.XtraEditors.TextEdit).Text);
            putcallRow[0]["Leg0"] = value;
            // Strikes are recomputed before the Greeks, because the strike derivation may depend
            // on call or put.
            setAllStrike2();
            setGreeks2("");
            if (this.UIValueChanged != null)
                this.UIValueChanged(getPayoffPo());
        }
        private void ricobModel_EditValueChanged(object sender, EventArgs e)
        {
            string result = ((sender as DevExpress.XtraEditors.TextEdit).Text);
            DataRow[] modelRows = this.dt.Select(String.Format("Name='{0}'", colModel));

            // Ignored when the table has no Model row.
            if (!modelRows.Any()) { return; }

            modelRows[0]["Leg0"] = result;
            setAllStrike2();
            setGreeks2("");
            //估值结果通知
            if (UIValueChanged != null)
                this.UIValueChanged(getPayoffPo());
        }

        private void ricobEuropean_EditValueChanged(object sender, EventArgs e)
        {
            string value = ((sender as DevExpress.XtraEditors.TextEdit).Text);
            // Updates Style and resets Model to the first model allowed for that exercise type:
            // Barone-Adesi-Whaley for American, Black-Scholes for European. Enum.Parse throws on
            // text that is not an ExType name.
            DataRow[] exTypeRow = this.dt.Select(string.Format("Name='{0}' or Name='{1}'", colStyle, colModel));

            if (!exTypeRow.Any()) { return; }

            GridColumn gColumn = this.bandedGridView1.Bands[1].Columns[0];
            foreach (DataRow drow in exTypeRow)
            {
                string name = drow["name"]?.ToString() ?? "";
                switch (name)
                {
                    case colStyle:
                        drow[gColumn.FieldName] = value;
                        break;
                    case colModel:
                        drow[gColumn.FieldName] = SetPricingModel((ExType)Enum.Parse(typeof(ExType), value));
                        break;
                    default:
                        continue;
                }
            }

            setGreeks2("");
            if (UIValueChanged != null)
                this.UIValueChanged(getPayoffPo());
        }

        private void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int row = this.bandedGridView1.GetSelectedRows()[0];
            row = this.bandedGridView1.GetDataSourceRowIndex(row);
            var name = this.dt.Rows[row]["name"]?.ToString() ?? "";
            this.Curreny2 = Convert.ToString(((sender as DevExpress.XtraEditors.ComboBoxEdit).Text));
            DataRow[] premiumRows = this.dt.Select("Name='Premium'");
            premiumRows[0]["Name1"] = this.Curreny2;
            // Acts only when the edited row is Premium and the chosen currency differs from
            // Curreny. It then rebuilds the whole table with the extra quanto rows, and every
            // earlier edit and highlight is discarded.
            if (name == colPremium)
            {
                // 和currency进行比较，有差异才重新计算
                if (this.Curreny != this.Curreny2)
                {
                    this.isCCY2 = true;
                    this.setDataTable(1);
                    if (this.UIValueChanged != null)
                        this.UIValueChanged(getPayoffPo());
                }
            }
        }

        #endregion

        #region set下拉框
        /// <summary>
        /// Premium currency choices, marshalled to the UI thread when needed.
        /// </summary>
        private void setComboxCurrency(string[] strs)
        {
            if (this.InvokeRequired) { this.Invoke(new setCombox(setComboxCurrency), new object[] { strs }); }
            else
            {
                this.ricobPremium.Items.Clear();
                this.ricobPremium.Items.AddRange(strs);
            }
        }
        //设置模型
        private string SetPricingModel(ExType exType)
        {
            this.ricobModel.Items.Clear();
            if (exType.Equals(ExType.American))
            {
                this.ricobModel.Items.AddRange(new PricingModel[] { PricingModel.BARONE_ADESI_WHALEY });
            }
            else
            {
                this.ricobModel.Items.AddRange(new PricingModel[] { PricingModel.BLACK_SCHOLES, PricingModel.BINOMIAL_TREE });
            }
            return this.ricobModel.Items[0]?.ToString() ?? "";
        }
        //set方向
        private void ricobSide_EditValueChanged(object sender, EventArgs e)
        {
            string d = ((sender as DevExpress.XtraEditors.TextEdit).Text);
            DataRow[] drs = this.dt.Select("Name='Direction'");
            drs[0]["Leg0"] = d;
            setGreeks2("");
            if (this.UIValueChanged != null)
                this.UIValueChanged(getPayoffPo());
        }
        #endregion

        #region 初始化数据
        /// <summary>
        /// Order matters: deposit rate and forward come first, because strikes can depend on the
        /// forward. The volatility choices follow, and the Greeks are computed last from all of
        /// them.
        /// </summary>
        private void initAsset()
        {
            setDepo();
            setForward();
            setAllStrike2();
            setHisvol();
            setGreeks2("");
        }
        /// <summary>
        /// 按币种对应的曲线取得至到期日的存款利率
        /// </summary>
        private void setDepo()
        {
            if (string.IsNullOrEmpty(this.Curreny)) return;
            string cnyDepo = Curreny + "  Depo%";
            List<Curves> list = this.IFxoPricingToolBLLService.selectCurves();
            var me = list.Where(
               a =>
               {
                   if (Curreny == a.Currencies)
                   {
                       return true;
                   }

                   return false;
               }).ToList();
            // The first curve whose Currencies equals Curreny is used. If there is none, the
            // Depo row keeps its value.
            if (me.Count == 0) return;
            string name = me[0].CurvesName;
            int dati = 0;
            int dati1 = 0;
            double ratevalue = 0;
            DataRow[] dateRow = this.dt.Select("Name= 'Expiry'");
            string enddate = dateRow[0]["NGridColumn0"]?.ToString() ?? "";
            // A blank or unparsable expiry leaves dati1 at 0 before the rate lookup.
            int.TryParse(DateTime.Now.ToString("yyyyMMdd"), out dati);
            int.TryParse(enddate.Replace("/", "").Replace("-", ""), out dati1);
            try
            {
                ratevalue = this.IFxoPricingToolBLLService.GetFloatingRate(name, dati, dati1);
                // Rounds to 7 places, then scales to percent. For example, 0.023512345 becomes
                // 0.0235123 and then 2.35123, written with five decimals.
                ratevalue = Math.Round(ratevalue, 7, MidpointRounding.AwayFromZero);
                ratevalue *= 100;
            }
            catch (Exception)
            {
                // When the rate lookup throws, the Depo cell keeps its current value.
                return;
            }
            // The row is found by Curreny + " Depo%" with one space, the name setColumnData gives
            // it.
            DataRow[] rows = this.dt.Select("Name= '" + Curreny + " Depo%'");
            rows[0]["Leg0"] = toFormat(ratevalue, 5);
            this.gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// 设置远期价格，取 (bid + ask) / 2
        /// </summary>
        private void setForward()
        {
            int two = 2;
            // Needs both an asset and a contract. Otherwise the Forward cell keeps its value.
            if (this.poAsset == null || PublicFuturesCode == null) return;
            DataRow[] forwardRows = this.dt.Select("Name='Forward'");
            Futuresdata data = this.IFxoPricingToolBLLService.SelectFuturesdata(this.poAsset.MarketShortname, this.poAsset.Shortname, PublicFuturesCode.Shortname);
            if (data != null)
            {
                forwardRows[0]["Leg0"] = (data.Spotbid + data.Spotask) / two;
            }
        }
        /// <summary>
        /// set合约
        /// </summary>
        /// <param name="futuerlist"></param>
        private void setAsset(List<string> futuerlist)
        {
            if (this.InvokeRequired) { this.Invoke(new setList(setAsset), new object[] { futuerlist }); }
            else
            {
                this.ricobAsset.Properties.Items.Clear();
                if (futuerlist == null)
                    return;
                this.ricobAsset.Properties.Items.AddRange(futuerlist);
            }
        }
        /// <summary>
        /// set具体产品
        /// </summary>
        /// <param name="futuerlist"></param>
        private void setBroker(List<string> futuerlist)
        {
            if (this.InvokeRequired) { this.Invoke(new setList(setBroker), new object[] { futuerlist }); }
            else
            {
                this.ricobBroker.Properties.Items.Clear();
                this.ricobBroker.Properties.Items.AddRange(futuerlist);
            }
        }
        /// <summary>
        /// set波动率
        /// </summary>
        private void setHisvol()
        {
            if (this.InvokeRequired)
            {
                Action ac = new Action(setHisvol);
                this.Invoke(ac, null);
            }
            else
            {
                List<Historicalvolsetting> list = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(this.poAsset.MarketShortname, this.poAsset.Shortname);
                this.ricobhisvol.Properties.Items.Clear();
                if (list.Count > 0)
                {
                    this.ricobhisvol.Properties.Items.Add(colImpliedVol);
                    if (!this.ricobhisvol.Properties.Items.Contains(this.hisvoldaysMap.GetT2(list[0].Volsample1)))
                        this.ricobhisvol.Properties.Items.Add(this.hisvoldaysMap.GetT2(list[0].Volsample1));
                    if (!this.ricobhisvol.Properties.Items.Contains(this.hisvoldaysMap.GetT2(list[0].Volsample2)))
                        this.ricobhisvol.Properties.Items.Add(this.hisvoldaysMap.GetT2(list[0].Volsample2));
                    if (!this.ricobhisvol.Properties.Items.Contains(this.hisvoldaysMap.GetT2(list[0].Volsample3)))
                        this.ricobhisvol.Properties.Items.Add(this.hisvoldaysMap.GetT2(list[0].Volsample3));
                    if (!this.ricobhisvol.Properties.Items.Contains(this.hisvoldaysMap.GetT2(list[0].Volsample4)))
                        this.ricobhisvol.Properties.Items.Add(this.hisvoldaysMap.GetT2(list[0].Volsample4));

                    DataRow[] hisRows = this.dt.Select(string.Format("Name= '{0}'", colVol));
                    hisRows[0]["Leg0"] = ricobhisvol.Items[0];
                    hisRows[0]["NGridColumn0"] = 5d;
                }
            }
        }
        /// <summary>
        /// 设置默认的可编辑的列名
        /// </summary>
        private void setDefaultEditColumn()
        {
            this.editName1 = new List<string>();
            this.editName2 = new List<string>();
            this.editName1.Add(colPricingDate);
            this.editName1.Add(colExpiry);
            this.editName1.Add(colCallPut);
            this.editName1.Add(colVol);
            this.editName1.Add(colAsset);
            this.editName1.Add(colBroker);
            editName1.Add(colStrike);
            editName1.Add(colDirection);
            editName1.Add(colForward);
            editName2.Add(colStrike);
            editName2.Add(colPricingDate);
            editName2.Add(colExpiry);
            editName2.Add(colVol);
        }
        /// <summary>
        /// RowHandle is a dt row index. With a Strike or Volatility target the base ColumnEditAble
        /// decides. Otherwise band 1's first column follows editName1, its second column follows
        /// editName2, and any column named in dicEditInt for that row is also editable.
        /// </summary>
        private bool isEditBool(int RowHandle, GridColumn gc)
        {
            if (editName1 == null || editName2 == null) return false;
            bool result = false;
            DataRow dr = this.dt.Rows[RowHandle];
            string nameString = dr["name"]?.ToString() ?? "";
            GridBand IsBand1 = this.bandedGridView1.Bands[1];
            if (this.solveTarge == SolveTargeType.Volatility || this.solveTarge == SolveTargeType.Strike)
            {
                result = this.ColumnEditAble(nameString, gc);
                return result;
            }
            else
            {
                if (gc == IsBand1.Columns[0] && this.editName1.Contains(nameString))
                {
                    result = true;
                    return result;
                }
                if (gc == IsBand1.Columns[1] && this.editName2.Contains(nameString))
                {
                    result = true;
                    return result;
                }
                if (dicEditInt.ContainsKey(nameString))
                {
                    List<string> bandGroup = this.dicEditInt[nameString];
                    foreach (string bandStr in bandGroup)
                    {
                        if (gc == this.bandedGridView1.Columns[bandStr])
                        {
                            result = true;
                            return result;
                        }
                    }
                }
                return result;
            }
        }
        #endregion
        /// <summary>
        /// 得到定价datatable的副本
        /// </summary>
        /// <returns></returns>
        public override DataTable getDataTable()
        {
            DataTable dt = this.dt.Copy();
            dt.Clear();
            for (int a = 0; a < this.dt.Rows.Count; a++)
            {
                dt.Rows.Add(this.dt.Rows[a].ItemArray);
            }
            return dt;
        }

        public override event PricingUIValue UIValueChanged;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only sets the control's name, size and font scaling. The grid itself comes from the base
        /// class through GridCongrol.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CommodityOptionUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CommodityOptionUI";
            this.Size = new System.Drawing.Size(548, 371);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Delegate types used by the Invoke calls that marshal combo updates onto the UI thread.
        /// </summary>
        private delegate void ComboxTenors(List<DdlnDefTbl> list);
        private delegate void setCombox(string[] strs);
        private delegate void setList(List<string> futuerlist);
    }
}
