using Ats.Foundation.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DalreTor;
using System.Globalization;
using Ats.Model.DX;
using Ats.Foundation.Utils;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.Common.Core;
using Brivalin.DX.Common.Option;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public class CommodityButterflyUI : BaseCommodityUI
    {
        /// <summary>
        /// setComboxCurrency uses this delegate to call itself again on the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate void setCombox(string[] strs);
        /// <summary>
        /// setAsset and setBroker use this delegate to call themselves again on the UI thread.
        /// </summary>
        private delegate void setList(List<string> futuerlist);
        /// <summary>
        /// setComboxTenors uses this delegate to call itself again on the UI thread.
        /// </summary>
        private delegate void ComboxTenors(List<DdlnDefTbl> list);
        /// <summary>
        /// Created only in the Load handler; gridControl2_Paint returns early while it is null, so
        /// no merged cells are drawn before the control has loaded.
        /// </summary>
        private Utils.MyGridPainter myGridPainter = null;                 //网格线绘制类
        /// <summary>
        /// These in-place editors are shared by every cell. bandedGridView2_CustomRowCellEdit hands
        /// one of them to a cell according to the row name and whether the column is a Leg,
        /// NGridColumn or Name1 column.
        /// </summary>
        RepositoryItemComboBox ricobBroker;
        RepositoryItemComboBox ricobSide;
        RepositoryItemComboBox ricobCallPut;
        /// <summary>
        /// Used for the pricing date in a Leg cell and for the expiry date in an NGridColumn cell.
        /// </summary>
        RepositoryItemDateEdit ricobData;
        /// <summary>
        /// The time half of the pricing date, shown in the NGridColumn cell of that row.
        /// </summary>
        RepositoryItemTimeEdit riTime;
        RepositoryItemComboBox ricobAsset;
        RepositoryItemComboBox ricobModel;
        RepositoryItemComboBox ricobTenor;
        /// <summary>
        /// Filled by setHisvol: the implied vol label comes first, then the distinct historical
        /// samples of the first setting.
        /// </summary>
        RepositoryItemComboBox ricobhisvol;
        RepositoryItemComboBox ricobEuropean;
        /// <summary>
        /// Currency picker in the Premium row's Name1 cell. Choosing a currency other than Curreny
        /// rebuilds the whole table.
        /// </summary>
        RepositoryItemComboBox ricobPremium;

        /// <summary>
        /// Prefix of every direction text: "Bank" gives "Bank Buy" and "Bank Sell".
        /// </summary>
        private String customerType = "Bank";
        private String optionType = "";
        private IFxoPricingToolBLLService iFxoPricingToolBLLService;
        /// <summary>
        /// Maps a group name to the ordered row names of that group. setColumnData walks it to
        /// create the rows, and the position of a group becomes the row's GroupName number.
        /// </summary>
        private Dictionary<String, List<String>> dicNames;
        /// <summary>
        /// Historical vol settings read by setValue; only the first entry is used.
        /// </summary>
        private List<Historicalvolsetting> setData;
        /// <summary>
        /// Contract used for quote lookups in getVol and setForward. When it is null, setForward
        /// returns without writing and getVol skips refreshing the quote.
        /// </summary>
        FuturesCode PublicFuturesCode;
        /// <summary>
        /// Futures product chosen in the Broker row, set by setValue and by
        /// ricobBroker_EditValueChanged. Its market and short name key every market data lookup.
        /// </summary>
        public Futures poAsset = null;
        /// <summary>
        /// Holds legNum - 1 entries after load. LegNum reports only its count, which is 4 after
        /// load and 0 before.
        /// </summary>
        private List<int> legs = new List<int>();
        /// <summary>
        /// Replaced only when AdvanceForm closes with OK. Read by the advanced solve in
        /// CellValueChanged and by the red highlighting in CustomDrawCell.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.Rules rule = null;
        /// <summary>
        /// Number of Leg/NGridColumn pairs in the table, Leg0 included.
        /// </summary>
        private int legNum = 5;
        /// <summary>
        /// First contract in FuturesMap at the last setValue call; its names fill the Broker, Asset
        /// and Product rows in setColumnData.
        /// </summary>
        FuturesCode po = new FuturesCode();
        /// <summary>
        /// These five fields are filled by setValue from po's maturity. exdate is the maturity as a
        /// display date and tenor1 its tenor, delvdate and tenor2 are the same for the following
        /// day, and unit is the round lot with its unit name.
        /// </summary>
        String delvdate = "";
        String exdate = "";
        String tenor1 = "";
        String tenor2 = "";
        String unit = "";
        /// <summary>
        /// Historical vol returned by GetHisVol in setValue. setColumnData writes it into the Vol
        /// row only when exactly one vol-days value is set.
        /// </summary>
        double Vol = Double.NaN;

        /// <summary>
        /// Kept between setValue calls. VolDays is replaced only when historical settings exist, so
        /// otherwise an earlier value stays.
        /// </summary>
        HisVolArgument args = new HisVolArgument();

        /// <summary>
        /// Refresh sets this to true when poAsset is null, and the shown code never clears it.
        /// After that, every Refresh that has an asset also copies the asset names into Leg0.
        /// </summary>
        bool isAssethave = false;
        /// <summary>
        /// Scratch value set by BeginEditing and EndEditing; EndEditing puts it back to -1.
        /// </summary>
        int rowHandle = -1;
        /// <summary>
        /// Column last opened by BeginEditing. EndEditing closes this column in preference to the
        /// focused one, because inside FocusedColumnChanged the focused column is already the new
        /// one.
        /// </summary>
        private GridColumn editingColumn = null;
        /// <summary>
        /// Set to true when the Premium currency picker changes to a currency other than Curreny.
        /// </summary>
        bool isCCY2 = false;
        /// <summary>
        /// Band index of the first per-leg band. Band 0 holds the row names and band 1 the Leg0
        /// summary pair.
        /// </summary>
        int Leg = 2;

        /// <summary>
        /// 存储上一次选择的币种
        /// </summary>
        private string oldCurreny = "";

        /// <summary>
        /// Futures quote last read. Its bid/ask mid feeds HisVolArgument.FuturesNewPrice.
        /// </summary>
        public Futuresdata data = new Futuresdata();

        #region Edit

        /// <summary>
        /// Rows editable in band 1's first column when no solve target is set. setDefaultEditColumn
        /// puts only colBroker here; editName2, which covers band 1's second column, stays empty.
        /// </summary>
        List<string> editName1 = null;
        List<string> editName2 = null;

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised with getPayoffPo() after edits that change the payoff. Every raise is skipped
        /// when nobody has subscribed.
        /// </summary>
        public override event PricingUIValue UIValueChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommodityButterflyUI"/> class.
        /// </summary>
        public CommodityButterflyUI()
        {
            // InitializeComponent comes first because it creates the components container.
            // gridControl1 is a property over the base class's GridCongrol, so the grid itself
            // already exists.
            this.InitializeComponent();
            gridControl1.MainView = (BaseView)this.bandedGridView1;
            ((BaseView)this.bandedGridView1).GridControl = this.gridControl1;
            ((GridView)this.bandedGridView1).GroupFormat = "{0}:[#image]{1} {2}";
            ((BaseView)this.bandedGridView1).Name = "bandedGridView1";
            ((GridOptionsView)this.bandedGridView1.OptionsView).ColumnAutoWidth = false;
            ((GridOptionsView)this.bandedGridView1.OptionsView).ShowColumnHeaders = false;
            ((GridOptionsView)this.bandedGridView1.OptionsView).ShowGroupPanel = false;
            ((GridOptionsView)this.bandedGridView1.OptionsView).ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            ((GridOptionsView)this.bandedGridView1.OptionsView).ShowIndicator = false;
            // The editors are created here but are attached to cells only in
            // bandedGridView2_CustomRowCellEdit.
            this.ricobBroker = new RepositoryItemComboBox();
            this.ricobCallPut = new RepositoryItemComboBox();
            this.ricobData = new RepositoryItemDateEdit();
            this.riTime = new RepositoryItemTimeEdit();
            this.ricobSide = new RepositoryItemComboBox();
            this.ricobAsset = new RepositoryItemComboBox();
            this.ricobModel = new RepositoryItemComboBox();
            this.ricobTenor = new RepositoryItemComboBox();
            this.ricobhisvol = new RepositoryItemComboBox();
            this.ricobEuropean = new RepositoryItemComboBox();
            this.ricobPremium = new RepositoryItemComboBox();

            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            this.SuspendLayout();

            // 
            // ricobBroker
            // 
            this.ricobBroker.AutoHeight = false;
            this.ricobBroker.Name = "ricobBroker";
            // DisableTextEditor limits these combos to their item lists, so free text cannot be
            // typed into those cells.
            this.ricobBroker.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Choosing a product reloads the contracts, currency and market data for every leg.
            this.ricobBroker.EditValueChanged += new EventHandler(ricobBroker_EditValueChanged);
            // 
            // ricobSide
            // 
            this.ricobSide.AutoHeight = false;
            // These default items are replaced by setComboxDirection with the customer-type prefix
            // once CustomerType is set or Refresh runs with an asset.
            this.ricobSide.Items.AddRange(new object[] { "Clients Buy", "Clients Sell" });
            this.ricobSide.Name = "ricobSide";
            this.ricobSide.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobCallPut
            // 
            this.ricobCallPut.AutoHeight = false;
            this.ricobCallPut.Items.AddRange(new object[] { "Call", "Put" });
            this.ricobCallPut.Name = "ricobCallPut";
            this.ricobCallPut.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobData
            // 
            this.ricobData.AutoHeight = false;
            this.ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // The mask and both formats share yyyy/MM/dd, the same pattern setColumnData and the
            // event handlers write, so text written by code parses back in the editor.
            this.ricobData.Mask.EditMask = "yyyy/MM/dd";
            this.ricobData.Name = "ricobData";
            this.ricobData.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            // 
            // riTime
            // 
            this.riTime.AutoHeight = false;
            this.riTime.DisplayFormat.FormatString = "HH:mm";
            this.riTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riTime.EditFormat.FormatString = "HH:mm";
            this.riTime.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riTime.Mask.EditMask = "HH:mm";
            this.riTime.Name = "riTime";
            // 
            // ricobAsset
            // 
            this.ricobAsset.AutoHeight = false;
            this.ricobAsset.Name = "ricobAsset";
            this.ricobAsset.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobModel
            // 
            this.ricobModel.AutoHeight = false;
            this.ricobModel.Name = "ricobModel";
            // These strings are replaced by SetPricingModel's enum items the first time
            // setColumnData fills the Model row.
            this.ricobModel.Items.AddRange(new object[] { "Black-Scholes", "Black PDE" });
            this.ricobModel.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobTenor
            // 
            this.ricobTenor.AutoHeight = false;
            this.ricobTenor.Name = "ricobTenor";
            this.ricobTenor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobHisvol
            // 
            this.ricobhisvol.AutoHeight = false;
            this.ricobhisvol.Name = "ricobhisvol";
            this.ricobhisvol.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobEuropean
            // 
            this.ricobEuropean.AutoHeight = false;
            // The items are ExType values, so CellValueChanging can turn the chosen text back into
            // an ExType with Enum.Parse.
            this.ricobEuropean.Items.AddRange(new object[] { ExType.American, ExType.European });
            this.ricobEuropean.Name = "ricobEuropean";
            this.ricobEuropean.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobPremium
            // 
            this.ricobPremium.AutoHeight = false;
            this.ricobPremium.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ricobPremium.Name = "ricobPremium";
            this.ricobPremium.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Premium currency changes are handled as they happen, not through the grid's cell
            // events.
            this.ricobPremium.EditValueChanged += ricobPremium_EditValueChanged;

            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                this.bandedGridView1
                            });
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                this.ricobBroker,
                                this.ricobSide,
                                this.ricobCallPut,
                                this.ricobData,
                                this.ricobAsset,
                                this.ricobModel,
                                this.ricobTenor,
                                this.ricobhisvol,
                                this.ricobEuropean,
                                this.ricobPremium});

            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobSide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCallPut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobBroker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobAsset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobTenor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobhisvol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobEuropean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobPremium)).BeginInit();
            this.ResumeLayout(false);

            // All grid behaviour is wired here: painting merged cells, choosing editors per cell,
            // click-to-edit and focus-to-close, custom drawing of cells and groups, and the two
            // value events.
            this.gridControl1.Paint += new PaintEventHandler(this.gridControl2_Paint);
            ((GridView)this.bandedGridView1).CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.bandedGridView2_CustomRowCellEdit);
            ((ColumnView)this.bandedGridView1).FocusedColumnChanged += new FocusedColumnChangedEventHandler(this.bandedGridView2_FocusedColumnChanged);
            ((ColumnView)this.bandedGridView1).FocusedRowChanged += new FocusedRowChangedEventHandler(this.bandedGridView2_FocusedRowChanged);
            ((BaseView)this.bandedGridView1).Click += new EventHandler(this.bandedGridView2_Click);
            ((GridView)this.bandedGridView1).CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(this.bandedGridView2_CustomDrawGroupRow);
            ((BaseView)this.bandedGridView1).MouseMove += new MouseEventHandler(this.bandedGridView2_MouseMove);
            ((ColumnView)this.bandedGridView1).CellValueChanged += new CellValueChangedEventHandler(this.bandedGridView2_CellValueChanged);
            ((GridView)this.bandedGridView1).CustomDrawCell += bandedGridView2_CustomDrawCell;
            // Load builds the bands and the table, so nothing is filled before the control loads.
            this.Load += new EventHandler(this.CommodityOptionUI_Load);
            this.RefreshMktData.Click += new EventHandler(this.RefreshMktData_Click);
            ((ColumnView)this.bandedGridView1).CellValueChanging += bandedGridView1_CellValueChanging;
        }
        /// <summary>
        /// Refills the shared Model combo for an exercise style and returns the first item's text,
        /// which callers write into a Model cell. European gives a single item,
        /// default(PricingModel); any other style gives BlackShols then BlackPDE, so American
        /// returns BlackShols's text. All legs share the combo, so its list follows the last style
        /// set.
        /// </summary>
        private string SetPricingModel(ExType exType)
        {
            ricobModel.Items.Clear();
            if (exType.Equals(ExType.European))
            {
                ricobModel.Items.AddRange(new PricingModel[] {
                    default(PricingModel)
                });
            }
            else
            {
                ricobModel.Items.AddRange(new PricingModel[] {
                    PricingModel.BlackShols,
                    PricingModel.BlackPDE
                });
            }
            return ricobModel.Items[0]?.ToString() ?? "";
        }
        #region  Get Set Methods

        /// <summary>
        /// Alias for the base class's GridCongrol, used throughout this class.
        /// </summary>
        private GridControl gridControl1
        {
            get
            {
                return this.GridCongrol;
            }
        }

        public override IFxoPricingToolBLLService IFxoPricingToolBLLService
        {
            set
            {
                iFxoPricingToolBLLService = value;
            }
            get
            {
                return iFxoPricingToolBLLService;
            }
        }

        /// <summary>
        /// Setting the value rebuilds the Side combo and rewrites every leg's Direction under the
        /// new prefix, keeping Buy or Sell.
        /// </summary>
        public override string CustomerType
        {
            set
            {
                this.customerType = value;
                setComboxDirection(customerType);
                setDirection();
                // The Greeks need a currency, so before one is known only the labels change.
                if(Curreny!=null) setGreeks2("");
            }
            get
            {
                return this.customerType;
            }
        }

        /// <summary>
        /// 方向改变时相应的方向发生变化
        /// </summary>
        private void setDirection()
        {
            // Only the per-leg bands, from Leg on, are rewritten. Any text without "Buy", empty
            // text included, becomes Sell. Example: with prefix "Bank", "Clients Buy" becomes
            // "Bank Buy".
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] Drow = dt.Select("name='Direction'");
                if (Drow != null && Drow.Count() > 0)
                {
                    DataRow drow = Drow[0];
                    string select = drow[2]?.ToString() ?? "";

                    int bandCount = this.bandedGridView1.Bands.Count;
                    //遍历新的Band 对索引重新赋值
                    for (int k = this.Leg; k < bandCount; k++)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[k].Columns[0];

                        String Tempst = drow[gc1.FieldName].ToString();

                        if (Tempst.Contains("Buy"))
                            drow[gc1.FieldName] = CustomerType + " Buy";
                        else
                            drow[gc1.FieldName] = CustomerType + " Sell";
                    }
                }
            }
        }

        /// <summary>
        /// When called from another thread it calls itself again through Invoke; on the UI thread
        /// it replaces the Side items with "&lt;s&gt; Buy" and "&lt;s&gt; Sell".
        /// </summary>
        private void setComboxDirection(string s)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(this.setComboxDirection), new object[] { s });
            }
            else
            {
                this.ricobSide.Items.Clear();
                ricobSide.Items.Add(s + " Buy");
                ricobSide.Items.Add(s + " Sell");
            }
        }

        public override string OptionType
        {
            set
            {
                optionType = value;
            }
            get
            {
                return optionType;
            }
        }

        /// <summary>
        /// Setting the target refreshes the data source, so CustomDrawCell repaints the red target
        /// cells and isEditBool's answers change on the next click.
        /// </summary>
        public override string SolveTarge
        {
            set
            {
                solveTarge = value;
                this.gridControl1.RefreshDataSource();
            }
            get
            {
                return solveTarge;
            }
        }

        /// <summary>
        /// Counts the legs list, which the Load handler fills.
        /// </summary>
        public override int LegNum()
        {

            return legs.Count;
        }

        /// <summary>
        /// 解释规则
        /// </summary>
        /// <returns></returns>
        public override Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.Rules GetRules()
        {
            return this.rule;
        }

        #endregion

        /// <summary>
        /// 界面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommodityOptionUI_Load(object sender, EventArgs e)
        {
            // Adds the advanced choice to the solve target list on every load.
            cobSolveTarget.Properties.Items.Add(_advance);
            // With legNum 5 this adds four zeros; only their count is read.
            for (int i = 1; i < this.legNum; i++)
            {
                legs.Add(0);
            }
            loadUI();
            // The painter is created after loadUI, so no merged cells are painted during the first
            // fill.
            myGridPainter = new Utils.MyGridPainter(this.bandedGridView1);

        }

        /// <summary>
        /// 加载界面显示
        /// </summary>
        private void loadUI()
        {
            // The bands must exist first, because setColumnData reads the band count and the band
            // field names when it fills the rows.
            this.setBandedGridColumn(this.legNum);
            setDataTable(this.legNum);
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// 计算方法改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void cobSolveTarget_EditValueChanged(object sender, System.EventArgs e)
        {

            // Get runs before SolveTarge is updated, so it still sees the previous target.
            this.Get();
            this.SolveTarge = this.cobSolveTarget.Text.Trim();
            // Advanced: the dialog receives this control, and a new rule is kept only on OK.
            // Cancel leaves the previous rule in place.
            if (_advance.Equals(this.SolveTarge))
            {
                AdvanceForm fr = new AdvanceForm(this);
                var res = fr.ShowDialog(this);
                if (res == DialogResult.OK)
                {
                    this.rule = fr.GetRules();
                }
            }
            else if (this.SolveTarge != "")
            {
                // Any other target makes the Price row editable in the Leg column of each leg
                // band, bands 2 and up. The entry is removed and added again, because
                // Dictionary.Add throws on a duplicate key.
                List<string> lstname = new List<string>();
                int bandCount = this.bandedGridView1.Bands.Count;
                for (int k = 2; k < bandCount; k++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[k].Columns[0];
                    lstname.Add(gc1.FieldName);
                }

                if (!this.dicEditInt.ContainsKey(colPrice))
                    this.dicEditInt.Add(colPrice, lstname);
                else
                {
                    this.dicEditInt.Remove(colPrice);
                    this.dicEditInt.Add(colPrice, lstname);
                }
            }
            else
            {
                // With no target, the Price row becomes read-only again.
                if (this.dicEditInt.ContainsKey(colPrice))
                    this.dicEditInt.Remove(colPrice);
            }
        }
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="leg"></param>
        private void setDataTable(int leg)
        {
            // All per-table state is recreated together. These dictionaries are keyed by row name
            // and hold field names, so they must match the rows about to be built.
            this.dt = new DataTable();
            this.dicCellChanged = new Dictionary<string, List<string>>();
            this.dicPricPo = new Dictionary<string, Model.PricPo>();
            this.dicEditInt = new Dictionary<string, List<string>>();
            this.setDefaultEditColumn();
            this.dt.Columns.Add("Name", typeof(string));
            this.dt.Columns.Add("Name1", typeof(string));
            // Columns are Name, Name1, one Leg/NGridColumn pair per leg, then GroupName. For leg 5
            // that is 13 columns with GroupName at index 12. For leg 1 only Leg0 and NGridColumn0
            // exist, and GroupName sits at index 4. setColumnData relies on these indexes.
            if (leg == 1)
            {
                this.dt.Columns.Add("Leg0", typeof(string));
                this.dt.Columns.Add("NGridColumn0", typeof(string));
            }
            else
                for (int i = 0; i < leg; i++)
                {
                    this.dt.Columns.Add("Leg" + i.ToString(), typeof(string));
                    this.dt.Columns.Add("NGridColumn" + i.ToString(), typeof(string));
                }
            this.dt.Columns.Add("GroupName", typeof(string));
          
            

            #region 初始化组
            // The row order inside each group is the row order of the sheet.
            dicNames = new Dictionary<string, List<string>>();
            List<string> lst1 = new List<string>();
            lst1.Add(colPricingDate);
            lst1.Add(colBroker);
            lst1.Add(colAsset);
            lst1.Add(colProduct);
            lst1.Add(colQuote);
            lst1.Add(colStyle);
            lst1.Add(colDirection);
            lst1.Add(colCallPut);
            lst1.Add(colExpiry);
            lst1.Add(colStrike);
            lst1.Add(colUnitmetrictonne);
            lst1.Add(colModel);
            dicNames.Add("Basis", lst1);


            List<string> lst2 = new List<string>();
            lst2.Add(colVol);
            lst2.Add(colForward);
            // Marker name; setColumnData replaces it with Curreny + colDepo, so the Depo row is
            // named after the currency.
            lst2.Add("CNY Depo%1");
            dicNames.Add("More Market Data", lst2);


            List<string> lst3 = new List<string>();
            lst3.Add(colDelta);
            lst3.Add(colGamma);
            lst3.Add(colTheta);
            lst3.Add(colVega);
            lst3.Add(colVolga);
            lst3.Add(colRho);
            dicNames.Add("Greeks", lst3);

            List<string> lst4 = new List<string>();
            lst4.Add(colPrice);
            lst4.Add(colPremium);
            dicNames.Add("Result", lst4);
            #endregion

            // Order matters. setValue loads the contract and market data and sets Curreny before
            // setColumnData writes them into rows. Refresh then fills the combos and queues
            // initAsset, which needs the rows to exist.
            this.setComboxCurrency(this.CurrencyList.ToArray());
            this.setValue();
            this.setColumnData(leg);
            // A fresh table starts with no edited-cell highlights.
            this.dicCellChanged2 = new Dictionary<string, List<string>>();
            this.Refresh();
        }

        private void setColumnData(int leg)
        {
            // Falls back to CNY so the Depo, Price and Premium labels have a currency.
            if (string.IsNullOrEmpty(this.Curreny)) this.Curreny = "CNY";
            int bandCount = this.bandedGridView1.Bands.Count;
            int gridBandIndex = 0;
            // The Price and Delta cells start with random values between 0 and 1, shown with 4 and
            // 2 decimals.
            System.Random rm = new Random();
            int pricingPrecision = 4;
            List<string> astName = new List<string>();
            List<string> lstModel = new List<string>();
            List<string> lstTenor = new List<string>();
            List<string> lstHisVol = new List<string>();
            List<string> lstStyle = new List<string>();
            List<string> lstForward = new List<string>();
            List<string> lstDepo = new List<string>();
            List<string> lstLeg = new List<string>();

            // Clearing dicEditInt also drops any Price entry set by
            // cobSolveTarget_EditValueChanged. After a rebuild, Price stays read-only until the
            // solve target is chosen again.
            this.dicEditInt.Clear();
            this.dt.Rows.Clear();

            foreach (string gName in dicNames.Keys)
            {
                foreach (String colName in this.dicNames[gName])
                {
                    DataRow drow = this.dt.NewRow();
                    drow[0] = colName;
                    drow[1] = "";
                    // The Depo row takes its name from the currency, while Price and Premium carry
                    // the currency in Name1, e.g. "CNY Pips".
                    if (colName == "CNY Depo%1")
                        drow[0] = this.Curreny + colDepo;
                    else if (colName == colPrice)
                    {
                        drow[1] = this.Curreny + " Pips";
                    }
                    else if (colName == colPremium)
                        drow[1] = this.Curreny;
                    else
                        drow[1] = "";
                    if (colName == colDelta)
                    {
                        drow[0] = colName;
                        drow[1] = "Fwd";
                    }
                        
                    // groupId + 1 is the GroupName column index: leg 5 gives 11 + 1 = 12, and leg
                    // 1 gives 3 + 1 = 4.
                    int groupId = 0;
                    if(leg == 1)
                    {
                        groupId = 3;
                    }
                    else
                    {
                        groupId = leg * 2 + 1;
                    }
                   
                    // Indexes 5, 7, 9 and 11 are NGridColumn1 to NGridColumn4, which show the
                    // currency beside each leg's direction; Leg0 stays empty.
                    if (colName == colDirection)
                    {
                        List<String> ls = new List<string>();
                        drow[2] = "";
                        drow[5] = drow[7] = drow[9] = drow[11] = Curreny;
                        drow["Leg1"] = drow["Leg4"] = CustomerType + " Buy";
                        drow["Leg2"] = drow["Leg3"] = CustomerType + " Sell";
                        ls.Add("Leg1");
                        ls.Add("Leg2");
                        ls.Add("Leg3");
                        ls.Add("Leg4");
                        this.dicEditInt.Add(colDirection, ls);
                    }
                    else if (colName == colCallPut)
                    {
                        List<String> ls = new List<string>();
                        drow["Leg1"] = drow["Leg3"] = "Call";
                        drow["Leg2"] = drow["Leg4"] = "Put";
                        ls.Add("Leg1");
                        ls.Add("Leg2");
                        ls.Add("Leg3");
                        ls.Add("Leg4");
                        this.dicEditInt.Add(colName, ls);
                    }
                    else if (colName == colStrike)
                    {
                        List<String> ls = new List<string>();
                        // Leg0 shows colForward. Leg1 and Leg2 get a numeric part. A box: the
                        // bought call (Leg1) and the sold put (Leg2) strike below the forward,
                        // the sold call (Leg3) and the bought put (Leg4) as far above it.
                        drow[2] = colForward;
                        drow[4] = drow[6] = "2";
                        // Index 5 and 11 are NGridColumn1 and NGridColumn4; 7 and 9 are
                        // NGridColumn2 and NGridColumn3.
                        drow[5] = drow[11] = "1%ITMF";
                        drow[7] = drow[9] = "1%OTMF";
                        // Both halves of every leg's strike are editable: the Leg cell and the
                        // NGridColumn cell.
                        ls.Add("Leg1");
                        ls.Add("NGridColumn1");
                        ls.Add("Leg2");
                        ls.Add("NGridColumn2");
                        ls.Add("Leg3");
                        ls.Add("NGridColumn3");
                        ls.Add("Leg4");
                        ls.Add("NGridColumn4");
                        this.dicEditInt.Add(colName, ls);
                    }
                    else
                    {
                        // The other rows are filled band by band from band 1. Band 1 (j == 1)
                        // takes only the pricing date, broker, price and delta; the leg bands take
                        // the rest.
                        for (int j = 1; j < bandCount; j++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[j].Columns[0];
                            DevExpress.XtraGrid.Columns.GridColumn gc2 = this.bandedGridView1.Bands[j].Columns[1];
                            if (j > 1)
                            {
                                switch (colName)
                                {
                                    case colBroker:
                                        drow[gc1.FieldName] = this.po.FuturesShortname;
                                        break;
                                    case colAsset:
                                        if (j > 1) drow[gc1.FieldName] = this.po.Shortname;
                                        astName.Add(gc1.FieldName);
                                        break;
                                    case colProduct:
                                        drow[gc1.FieldName] = this.po.Name;
                                        break;
                                    case colQuote:
                                        drow[gc1.FieldName] = this.Curreny;
                                        break;
                                    case colStyle:
                                        // Every leg starts as American, which matches the American
                                        // model list written by the colModel case.
                                        drow[gc1.FieldName] = "American";
                                        drow[gc2.FieldName] = this.optionType;
                                        lstStyle.Add(gc1.FieldName);
                                        break;
                                    // The Leg cell shows the tenor and the NGridColumn cell the
                                    // maturity date; both are editable.
                                    case colExpiry:
                                        drow[gc1.FieldName] = tenor1;
                                        drow[gc2.FieldName] = exdate;
                                        lstTenor.Add(gc1.FieldName);
                                        lstTenor.Add(gc2.FieldName);
                                        break;
                                    case colUnitmetrictonne:
                                        drow[gc1.FieldName] = unit;
                                        break;
                                    case colModel:
                                        drow[gc1.FieldName] = SetPricingModel(ExType.American);
                                        lstModel.Add(gc1.FieldName);
                                        break;
                                    case colVol:
                                        // Name1 of the Vol row becomes the historical label. The
                                        // Leg cells show the day count followed by colHistorical
                                        // when vol days are known. The vol itself, to 4 places,
                                        // goes into NGridColumn and NGridColumn0 only when exactly
                                        // one day count exists.
                                        drow[1] = colHistorical;

                                        drow[gc1.FieldName] = "";
                                        if (args.VolDays != null)
                                        {
                                            drow[gc1.FieldName] = args.VolDays[0].ToString() + colHistorical;

                                            if (args.VolDays.GetLength(0) == 1)
                                            {
                                                drow[gc2.FieldName] = toFormat(Vol, 4);
                                                drow[3] = toFormat(Vol, 4);
                                            }
                                        }
                                        else
                                        {
                                            drow[gc2.FieldName] = "";
                                        }
                                        // The summary pair is added once per band. Duplicates in
                                        // this list do no harm, because isEditBool only looks for
                                        // a match.
                                        lstHisVol.Add("NGridColumn0");
                                        lstHisVol.Add("Leg0");
                                        lstHisVol.Add(gc1.FieldName);
                                        lstHisVol.Add(gc2.FieldName);
                                        break;
                                    case colForward:
                                        // This is only the initial text; setForward, queued by
                                        // initAsset, writes the mid price over it.
                                        drow[gc1.FieldName] = "0.000%";  
                                        lstForward.Add("Leg0");
                                        lstForward.Add(gc1.FieldName);
                                        break;
                                    case colPrice:
                                        drow[gc1.FieldName] = rm.NextDouble().ToString("N" + pricingPrecision.ToString());
                                        drow[gc2.FieldName] = rm.NextDouble().ToString("N" + pricingPrecision.ToString());
                                        break;
                                    case colDelta:
                                        drow[gc1.FieldName] = rm.NextDouble().ToString("N2");
                                        drow[gc2.FieldName] = rm.NextDouble().ToString("N2");
                                        break;
                                }
                            }
                            else
                            {
                                switch (colName)
                                {
                                    case colPricingDate:
                                        drow[gc1.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        drow[gc2.FieldName] = DateTime.Now.ToString("HH:mm");
                                        break;
                                    case colBroker:
                                        drow[gc1.FieldName] = this.po.FuturesShortname;
                                        break;
                                    case colPrice:
                                        drow[gc1.FieldName] = rm.NextDouble().ToString("N" + pricingPrecision.ToString());
                                        drow[gc2.FieldName] = rm.NextDouble().ToString("N" + pricingPrecision.ToString());
                                        break;
                                    case colDelta:
                                        drow[gc1.FieldName] = rm.NextDouble().ToString("N2");
                                        drow[gc2.FieldName] = rm.NextDouble().ToString("N2");
                                        break;
                                }
                            }

                        }
                    }

                    // The row's group number is the position of its group as dicNames is
                    // enumerated. bandedGridView2_CustomDrawGroupRow shows 0 to 3 as Basis, More
                    // Market Data, Greeks and Result.
                    drow[groupId + 1] = gridBandIndex;
                    dt.Rows.Add(drow);
                }

                gridBandIndex++;
            }

            #region
            // Every Leg column of the Depo row is editable, Leg0 included.
            lstLeg.Add("Leg0");
            lstLeg.Add("Leg1");
            lstLeg.Add("Leg2");
            lstLeg.Add("Leg3");
            lstLeg.Add("Leg4");

            // Each key is added once per rebuild; the Clear at the start is what keeps Add from
            // throwing on later runs.
            this.dicEditInt.Add(colModel, lstModel);
            this.dicEditInt.Add(colAsset, astName);
            this.dicEditInt.Add(colExpiry, lstTenor);
            this.dicEditInt.Add(colVol, lstHisVol);
            this.dicEditInt.Add(colStyle, lstStyle);
            this.dicEditInt.Add(colForward, lstForward);
            this.dicEditInt.Add(this.Curreny + colDepo, lstLeg);
            #endregion

            // Binding and ExpandAllGroups run on every rebuild, so all groups are open afterwards.
            this.gridControl1.DataSource = this.dt;
            this.gridControl1.RefreshDataSource();
            ((GridView)bandedGridView1).ExpandAllGroups();
        }


        #region 初始化数据

        /// <summary>
        /// Loads the first contract in FuturesMap and the data around it: product, maturity,
        /// tenors, lot unit, quote currency, futures quote and historical vol. It does nothing when
        /// FuturesMap is empty, so the fields keep the values from an earlier call.
        /// </summary>
        private void setValue()
        {
            // post is the divisor for the bid/ask mid price.
            int post = 2;
            if (this.FuturesMap.Count > 0)
            {
                String key = this.FuturesMap.GetAllT1()[0];
                po = this.FuturesMap.GetT2(key);
                poAsset = FuMap.GetT2(po.FuturesShortname);
                exdate = DateFormat(po.MaturityDate);
                // MaturityDate is read as yyyyMMdd text; any other format makes ParseExact throw.
                DateTime date = DateTime.ParseExact(po.MaturityDate, "yyyyMMdd", CultureInfo.CurrentCulture);
                tenor1 = getTenor(date);
                // The delivery date is the calendar day after maturity.
                delvdate = date.AddDays(1).ToString("yyyy/MM/dd");
                tenor2 = getTenor(date.AddDays(1));
                // The unit text is the round lot followed by the unit name when a lot unit is set,
                // otherwise the round lot alone.
                if (poAsset.Lotunit != null)
                    unit = poAsset.Roundlot + this.comdtyUnitMap.GetT2(poAsset.Lotunit);
                else
                    unit = poAsset.Roundlot.ToString();
                this.Curreny = IFxoPricingToolBLLService.GetValueByShortName(FuMap.GetT2(po.FuturesShortname).MarketShortname);
                data = IFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, po.Shortname);
                setData = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
                args.FuturesCodeShortname = key;
                if (data != null)
                {
                    // Mid price is (ask + bid) / 2; with no quote, FuturesNewPrice keeps its
                    // earlier value.
                    args.FuturesNewPrice = Convert.ToDouble((data.Spotask + data.Spotbid) / post);
                }
                    
                //赋值
                if (setData.Count > 0)
                {
                    // Only the first setting's first sample is used. The colHistorical suffix is
                    // stripped before parsing, so "20" + colHistorical yields 20.
                    args.VolDays = new int[1];
                    String st = this.hisvoldaysMap.GetT2(setData[0].Volsample1);
                    if (st.Contains(colHistorical))
                        st = st.Replace(colHistorical, "").Trim();
                    args.VolDays[0] = Convert.ToInt32(st);
                }
                // GetHisVol runs even when no settings exist, with whatever VolDays args already
                // carries.
                Vol = IFxoPricingToolBLLService.GetHisVol(args);
            }
        }
        
        /// <summary>
        /// Hides Control.Refresh inside this class; setDataTable and RefreshMktData_Click call this
        /// version. With an asset it refills the Broker, Asset and Tenor combos, queues initAsset
        /// to fill rates, forwards, strikes and vols, and resets directions to the current customer
        /// type.
        /// </summary>
        private void Refresh()
        {
            if (poAsset == null)
            {
                isAssethave = true;
            }
            // PublicFuturesCode becomes the first contract, or an empty FuturesCode so later
            // member access does not meet null.
            if (FuturesMap.Count > 0)
                PublicFuturesCode = FuturesMap.GetAllT2()[0];
            else
            {
                PublicFuturesCode = new FuturesCode();
            }
            // With no product the user is told so, and only the Broker list is filled so that a
            // product can be picked.
            if (poAsset == null)
            {
                MsgBox.InfoMsgBox("不存在合约！");
                if (FuMap.Count > 0)
                {
                    this.setBroker(FuMap.GetAllT1());
                }
            }
            else
            {
                this.setBroker(FuMap.GetAllT1());
                this.initAsset();
                this.setAsset(FuturesMap.GetAllT1());
                this.setComboxTenors(this.TenorsList);
                if (isAssethave)
                {
                    // Leg0 of the Instrument, Contract and Product rows gets the asset names;
                    // isAssethave decides when this runs.
                    DataRow[] Drow0 = dt.Select("Name='Instrument'");
                    DataRow[] Drow1 = dt.Select("Name='Contract'");
                    DataRow[] Drow2 = dt.Select("Name='Product'");
                    Drow0[0]["Leg0"] = poAsset.Shortname;
                    Drow1[0]["Leg0"] = poAsset.Shortname;
                    Drow2[0]["Leg0"] = poAsset.Name;
                }
                setComboxDirection(customerType);
                setDirection();
            }

        }
        #endregion

        #region 事件

        /// <summary>
        /// Reloads market data and rebuilds all rows of the existing table. The edited-cell marks
        /// are cleared because the rows now hold fresh values.
        /// </summary>
        void RefreshMktData_Click(object sender, EventArgs e)
        {
            getFuturesData();
            setValue();
            setColumnData(legNum);
            Refresh();
            this.dicCellChanged2.Clear();
        }

        /// <summary>
        /// Draws merged cells over the grid after each paint. It walks dt in row order and turns
        /// each data index into a row handle with GetRowHandle.
        /// </summary>
        void gridControl2_Paint(object sender, PaintEventArgs e)
        {
            //grid绘制合并单元格要自己写
            if (myGridPainter == null) return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0) return;
            int rowindex = 0;
            foreach (DataRow drow in dt.Rows)
            {
                String name = drow["Name"].ToString();
                int row = this.bandedGridView1.GetRowHandle(rowindex);
                for (int i = 1, bandCount = this.bandedGridView1.Bands.Count; i < bandCount; i++)
                {
                    if (i == 1)
                    {
                        // In band 1 a row's two cells are merged unless the row shows separate
                        // values in each half, such as date and time, tenor and date, or label and
                        // vol.
                        if (name != colNotional && name != colPricingDate && name != colDirection && name != colVol && name != colExpiry && name != colDelivery && name != colSpot && name != colExpireDate && name != colType && name != colPoints)
                        {
                            Utils.MyMergedCell path = new Utils.MyMergedCell(row, bandedGridView1.Bands[i].Columns[0], bandedGridView1.Bands[i].Columns[1]);
                            myGridPainter.DrawMergedCell(path, e);
                        }
                    }
                    else
                    {
                        // Leg bands also keep Strike split, so each leg can show a strike value
                        // and a strike type.
                        if (name != colStrike && name != colNotional && name != colPricingDate && name != colDirection && name != colVol && name != colExpiry && name != colDelivery && name != colSpot && name != colExpireDate && name != colType && name != colPoints)
                        {
                            Utils.MyMergedCell path = new Utils.MyMergedCell(row, bandedGridView1.Bands[i].Columns[0], bandedGridView1.Bands[i].Columns[1]);
                            myGridPainter.DrawMergedCell(path, e);
                        }
                    }
                }
                // The name band is merged except in Premium, Spot and Price, where Name1 shows a
                // currency or unit.
                if (name != colPremium && name != colSpot && name != colPrice)
                {
                    Utils.MyMergedCell namePath = new Utils.MyMergedCell(row, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(namePath, e);
                }
                rowindex++;
            }


        }


        /// <summary>
        /// Chooses the in-place editor for a cell from its row name and column kind. Cells that
        /// match no case keep the column's default editor.
        /// </summary>
        void bandedGridView2_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Negative handles are group rows, which have no data row.
            if (e.RowHandle < 0) { return; }
            int dsIndex = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            if (dsIndex < 0) return;
            String name = dt.Rows[dsIndex]["Name"].ToString();
            // "Leg" is tested first; NGridColumn names do not contain it.
            if (e.Column.FieldName.Contains("Leg"))
            {
                switch (name)
                {
                    case colPricingDate:
                        e.RepositoryItem = ricobData;
                        break;
                    case colDirection:
                        e.RepositoryItem = ricobSide;
                        break;
                    case colCallPut:
                        e.RepositoryItem = ricobCallPut;
                        break;
                    case colModel:
                        e.RepositoryItem = ricobModel;
                        break;
                    case colAsset:
                        e.RepositoryItem = ricobAsset;
                        break;
                    case colExpiry:
                        e.RepositoryItem = ricobTenor;
                        break;
                    case colVol:
                        e.RepositoryItem = ricobhisvol;
                        break;
                    case colBroker:
                        e.RepositoryItem = ricobBroker;
                        break;
                    case colStyle:
                        e.RepositoryItem = ricobEuropean;
                        break;

                }
            }
            else if (e.Column.FieldName.Contains("NGridColumn"))
            {
                switch (name)
                {
                    // The second half of the pricing date is a time and the second half of the
                    // expiry is a date; Call/Put uses the same picker in both halves.
                    case colPricingDate:
                        e.RepositoryItem = riTime;
                        break;
                    case colCallPut:
                        e.RepositoryItem = ricobCallPut;
                        break;
                    case colExpiry:
                        e.RepositoryItem = ricobData;
                        break;

                }

            }
            else if (e.Column.FieldName == "Name1")
            {
                switch (name)
                {
                    case colPremium:
                        e.RepositoryItem = ricobPremium;
                        break;

                }
            }
        }

        /// <summary>
        /// Editing starts on click, so a cell becomes editable only after the user clicks into it.
        /// </summary>
        void bandedGridView2_Click(object sender, System.EventArgs e)
        {
            this.BeginEditing();
        }

        /// <summary>
        /// Moving focus closes the column that was opened.
        /// </summary>
        void bandedGridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.EndEditing();
        }

        void bandedGridView2_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            this.EndEditing();
        }

        /// <summary>
        /// Turns AllowEdit off for the column that was opened, if it belongs to band 1 or a leg
        /// band, and repaints that cell so its read-only look returns.
        /// </summary>
        private void EndEditing()
        {
            DevExpress.XtraGrid.Columns.GridColumn col = this.editingColumn ?? this.bandedGridView1.FocusedColumn;
            // At least one band besides the name band is needed.
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count <= 1) return;

            if (this.bandedGridView1.GetSelectedRows().Length > 0)
            {
                int bandCounts = bandedGridView1.Bands.Count;
                for (int j = 1; j < bandCounts; j++)
                {
                    DevExpress.XtraGrid.Views.BandedGrid.GridBand gb = this.bandedGridView1.Bands[j];
                    if (col != null && (col == gb.Columns[0] || col == gb.Columns[1]))
                    {
                        col.OptionsColumn.AllowEdit = false;
                        this.editingColumn = null;
                        this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int rowIndex = this.bandedGridView1.GetSelectedRows()[0];
                        rowIndex = this.bandedGridView1.GetDataSourceRowIndex(rowIndex);
                        rowHandle = rowIndex;
                        this.bandedGridView1.RefreshRowCell(rowHandle, col);
                        rowHandle = -1;
                    }
                }
            }
        }



        private void bandedGridView2_MouseMove(object sender, MouseEventArgs e)
        {
            BandedGridHitInfo hitInfo = this.bandedGridView1.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.RowHandle < 0 || hitInfo.Column == null) return;
            //根据点到的格子不同获取相关信息
            DataRow drow = this.bandedGridView1.GetDataRow(hitInfo.RowHandle);
            if (drow == null)
            {
                return;
            }
            String name = drow["name"]?.ToString() ?? "";
            if (name == colStrike)
            {
                String gcName = hitInfo.Column.FieldName;
                int bandCount = this.bandedGridView1.Bands.Count;
                if (bandCount > 2 && gcName == "NGridColumn0")
                {
                    return;
                }
            }
        }


        /// <summary>
        /// Opens the focused column for editing only when isEditBool allows the selected row and
        /// column. AllowEdit applies to the whole column, which is why EndEditing turns it off
        /// again on every focus change.
        /// </summary>
        void BeginEditing()
        {
            if (!(this.bandedGridView1.GetSelectedRows().Count() > 0)) return;
            if (this.bandedGridView1.Bands == null || !(this.bandedGridView1.Bands.Count > 1)) return;
            DevExpress.XtraGrid.Columns.GridColumn col = this.bandedGridView1.FocusedColumn;
            DevExpress.XtraGrid.Views.BandedGrid.GridBand gb = this.bandedGridView1.Bands[1];
            //获取当前选中的列对其进行编辑
            if (col != null)
            {
                int RowHandle = this.bandedGridView1.GetSelectedRows()[0];
                // isEditBool and dt work with data source indexes, so the selected handle is
                // converted first.
                RowHandle = this.bandedGridView1.GetDataSourceRowIndex(RowHandle);
                rowHandle = RowHandle;
                if (this.isEditBool(rowHandle, col))
                {
                    col.OptionsColumn.AllowEdit = true;
                    this.editingColumn = col;
                    this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                }
            }
        }

        /// <summary>
        /// Reacts to the editor value as it changes and updates the rows that depend on the edited
        /// cell before CellValueChanged runs.
        /// </summary>
        private void bandedGridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (!(this.bandedGridView1.GetSelectedRows().Count() > 0)) return;
            int rowIndex = this.bandedGridView1.GetSelectedRows()[0];
            rowIndex = this.bandedGridView1.GetDataSourceRowIndex(rowIndex);
            DataRow gRow = this.dt.Rows[rowIndex];
            String name = gRow["Name"]?.ToString() ?? "";

            String fieldName = "";
            String value = "";
            int ct = 0;
            // ct says which half was edited, and fieldName and value name the pair. "Leg3" gives
            // ct 1, fieldName "Leg3" and value "NGridColumn3". "NGridColumn2" gives ct 2, "Leg2"
            // and "NGridColumn2". Either half of the summary pair gives ct 0.
            if (e.Column.FieldName.Contains("Leg"))
            {
                if (e.Column.FieldName.Equals("Leg0"))
                    ct = 0;
                else
                    ct = 1;

                fieldName = e.Column.FieldName;
                value = "NGridColumn" + fieldName.Replace("Leg", "");
            }
            else
            {
                if (e.Column.FieldName.Equals("NGridColumn0"))
                    ct = 0;
                else
                    ct = 2;
                value = e.Column.FieldName;
                fieldName = "Leg" + value.Replace("NGridColumn", "");
            }
            int bandCount = this.bandedGridView1.Bands.Count;
            String cName = e.Value.ToString();
            DataRow[] Drow2 = dt.Select("Name='Expiry'");
            // Spot value date in the current currency, used below to roll a tenor forward into a
            // date.
            String ValueDate = calValueDate("SPOT", this.Curreny);
            switch (name)
            {
                case colAsset:
                    #region 切换合约时取值
                    // Switching contract: the column gets the contract, its lot unit, a vol for
                    // its current label, its maturity date and the tenor from spot. The forward is
                    // then refreshed for this column only.
                    this.PublicFuturesCode = this.FuturesMap.GetT2(cName);
                    DataRow[] Drow = dt.Select("Name='Contract'");
                    DataRow[] Drow1 = dt.Select("Name='Product'");
                    DataRow[] Drow3 = dt.Select("Name='Vol %'");
                    DateTime date = DateTime.ParseExact(this.FuturesMap.GetT2(cName).MaturityDate, "yyyyMMdd", CultureInfo.CurrentCulture);

                    DataRow[] Drow4 = dt.Select("Name='Unit metric tonne'");
                    Drow[0][fieldName] = cName;
                    if (this.FuMap.GetT2(this.FuturesMap.GetT2(cName).FuturesShortname).Lotunit != null)
                        Drow4[0][fieldName] = this.FuMap.GetT2(this.FuturesMap.GetT2(cName).FuturesShortname).Roundlot + this.comdtyUnitMap.GetT2(this.FuMap.GetT2(this.FuturesMap.GetT2(cName).FuturesShortname).Lotunit);
                    else
                        Drow4[0][fieldName] = this.FuMap.GetT2(this.FuturesMap.GetT2(cName).FuturesShortname).Roundlot;
                    // An implied vol label resets the vol to 5.00; a historical label is looked up
                    // with getVol.
                    if (Drow3[0][fieldName].ToString().Contains(colImpliedVol))
                        Drow3[0][value] = 5.00;
                    else
                        Drow3[0][value] = toFormat(getVol(Drow3[0][fieldName]?.ToString() ?? ""), 4);

                    // Characters 0-3, 4-5 and 6-7 of the yyyyMMdd maturity become year/month/day.
                    Drow2[0][value] = string.Format("{0}/{1}/{2}", this.FuturesMap.GetT2(cName).MaturityDate.Substring(0, 4), this.FuturesMap.GetT2(cName).MaturityDate.Substring(4, 2), this.FuturesMap.GetT2(cName).MaturityDate.Substring(6, 2));
                    Drow2[0][fieldName] = DateToTennor(Drow2[0][value]?.ToString() ?? "");

                    setForward(e.Column.FieldName);
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    #endregion
                    break;
                case colExpiry:
                    #region 时间仅作为行权日年月日的展现
                    // A tenor picked in the Leg cell is turned into a date by AdvanceDate from
                    // spot. A date typed in the NGridColumn cell is turned back into a day-count
                    // tenor. If the date does not parse, the old date stays and the tenor is
                    // recomputed from it.
                    if (ct == 1)
                    {
                        String dt = this.IFxoPricingToolBLLService.AdvanceDate(Curreny, timeToInt(ValueDate), cName).ToString("yyyy/MM/dd");
                        Drow2[0][fieldName] = cName;
                        Drow2[0][value] = dt;
                    }
                    else if (ct == 2)
                    {
                        DateTime dt;
                        if (DateTime.TryParse(cName ?? "", out dt))
                        {
                            Drow2[0][value] = dt.ToString("yyyy/MM/dd");
                        }
                        Drow2[0][fieldName] = DateToTennor(Drow2[0][value]?.ToString() ?? "");
                    }
                    // setDepo reads the expiry in NGridColumn1, so the rate follows the first
                    // leg's date.
                    setDepo();
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    #endregion
                    break;
                case colVol:
                    // With any solve target set, vol edits cause no further changes here.
                    if (!string.IsNullOrEmpty(this.solveTarge)) return;
                    DataRow[] Drow5 = dt.Select("Name='Vol %'");
                    // A summary edit is copied to every band from 1: a historical label brings its
                    // vol, the implied label brings 5.00, and any other text is taken as the vol
                    // itself.
                    if (ct == 0)
                    {
                        String str = "";
                        if (cName.Contains(colHistorical))
                            str = toFormat(getVol(cName), 4);
                        for (int k = 1; k < bandCount; k++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[k].Columns[0];
                            DevExpress.XtraGrid.Columns.GridColumn gc2 = this.bandedGridView1.Bands[k].Columns[1];
                            if (cName.Contains(colHistorical))
                            {
                                Drow5[0][gc1.FieldName] = cName;
                                Drow5[0][gc2.FieldName] = str;
                            }
                            else
                            {
                                if (!cName.Equals(colImpliedVol))
                                    Drow5[0][gc2.FieldName] = cName;
                                else
                                {
                                    Drow5[0][gc2.FieldName] = (double)5.00;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A leg label edit gives 5.00 for the implied label or the looked-up vol,
                        // to 4 places, for a historical one. A vol typed in NGridColumn is kept as
                        // typed.
                        if (ct == 1)
                        {
                            if (cName.Equals(colImpliedVol))
                                Drow5[0][value] = (double)5.00;
                            else
                            {
                                Drow5[0][fieldName] = cName;
                                Drow5[0][value] = toFormat(getVol(cName), 4);
                            }
                        }
                        else
                            Drow5[0][value] = cName;
                    }

                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());

                    break;
                case colForward:
                    DataRow[] Drow6 = dt.Select("Name='Forward'");
                    // A summary forward is copied into every band; a leg forward clears the
                    // summary so it no longer shows a shared value.
                    if (ct == 0)
                    {
                        for (int k = 1; k < bandCount; k++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[k].Columns[0];
                            Drow6[0][gc1.FieldName] = cName;
                        }
                    }
                    else
                    {
                        Drow6[0][fieldName] = cName;
                        Drow6[0]["Leg0"] = "";
                    }
                    break;
                // Strike types depend on call/put and model, so all strikes are recalculated
                // before the Greeks.
                case colCallPut:
                    DataRow[] Drow7 = dt.Select("Name='Call/Put'");
                    Drow7[0][fieldName] = cName;
                    setAllStrike2();
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case colDirection:
                    DataRow[] Drow8 = dt.Select("Name='Direction'");
                    Drow8[0][fieldName] = cName;
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case colModel:
                    DataRow[] modelRows = dt.Select(string.Format("Name='{0}'", colModel));
                    if (!modelRows.Any()) return;
                    modelRows[0][fieldName] = cName;
                    setAllStrike2();
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case colStyle:
                    // Style and model are handled together. The style cell takes the new value,
                    // and the model cell in the same column takes the first model for that style;
                    // for example, European gives default(PricingModel).
                    DataRow[] rows = dt.Select(string.Format("Name='{0}' or Name='{1}'", colStyle, colModel));
                    if (!rows.Any()) return;
                    foreach (DataRow dr in rows)
                    {
                        String nm = dr["name"]?.ToString() ?? "";
                        switch (nm)
                        {
                            //切换Style时修改对应的Model
                            case colStyle:
                                dr[fieldName] = cName;
                                break;
                            case colModel:
                                dr[fieldName] = SetPricingModel((ExType)Enum.Parse(typeof(ExType), cName));
                                break;
                        }
                    }
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
            }
        }



        /// <summary>
        /// Runs after a value is posted. Depending on the row and the solve target, it solves a
        /// strike, an implied vol or a leg premium, or copies shared values across bands. It then
        /// records the edited cell in dicCellChanged2.
        /// </summary>
        void bandedGridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (!(this.bandedGridView1.GetSelectedRows().Count() > 0)) return;
            int rowIndex = this.bandedGridView1.GetSelectedRows()[0];
            rowIndex = this.bandedGridView1.GetDataSourceRowIndex(rowIndex);
            DataRow gRow = this.dt.Rows[rowIndex];
            String name = gRow["Name"]?.ToString() ?? "";
            int bandCount = this.bandedGridView1.Bands.Count;

            double sumPM = 0;
            double solPM = 0;
            //获取执行盈亏最后加在期权费上的
            IFxOptionPricing irule = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
            // Band of the edited column, used when a single leg is solved.
            int targetIndex = getBandIndex(e.Column);
            // Every row getPricingData2 needs, fetched once per event.
            DataRow[] drows = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}' or name='{4}' or name='{5}' or name='{6}' or name='{7}' or name='{8}' or name='{9}' or name='{10}' or name='{11}'or name='{12}'or name='{13}'or name='{14}'or name='{15}'or name='{16}'or name='{17}'or name='{18}'or name='{19}'", colCallPut, colExpiry, colSpot, colStrike, colPoints, colVol, colDirection, colPayOff, colNotional, colVolSurface, colForward, colPricingDate, colStyle, this.Curreny + colDepo, colPricingDate, colModel, colAsset, colUpBarrier, colLowBarrier, colPremium));
            switch (name)
            {
                #region 点击数值列
                case colVol:
                    DataRow[] drow3 = this.dt.Select("Name='Vol %'");
                    // Advanced solve: rule.targetIndex ends in a leg digit, and the target band is
                    // that digit + 1, so a trailing 3 gives band 4. The summary Price (Leg0) is in
                    // pips, so dividing by 10000 gives a price: 25 becomes 0.0025.
                    if (this.solveTarge == SolveTargeType.Advance && this.rule != null)
                    {
                        int selected = Convert.ToInt32(rule.targetIndex.Substring(rule.targetIndex.Length - 1, 1)) + 1;
                        var items = dt.Select("name='Price'");
                        solPM = toDouble(items[0]["Leg0"], 4) / 10000;
                        bool isCurr = false;
                        // Every other leg band is priced with CalAll; bought legs subtract their
                        // premium P and sold legs add it.
                        for (int j = 2; j < bandCount; j++)
                        {
                            if (j == selected) continue;
                            DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[j].Columns[0];
                            DevExpress.XtraGrid.Columns.GridColumn gc2 = this.bandedGridView1.Bands[j].Columns[1];

                            FxArguments ft = new FxArguments();
                            PricingData pc = getPricingData2(drows, gc1, gc2);

                            var fx = getFxArguments(pc);

                            if (e.Column.ToString().Contains((j - 1).ToString()))
                            {
                                isCurr = true;
                            }
                            var gr = irule.CalAll(fx);
                            if (pc.Direction.Contains("Buy"))
                            {
                                sumPM -= gr.P;
                            }
                            else
                            {
                                sumPM += gr.P;
                            }

                        }
                        // The Greeks are redone only when the edited column belongs to one of the
                        // legs priced above.
                        if (isCurr) setGreeks2("");

                        GridBand selectBand = this.bandedGridView1.Bands[selected];
                        DevExpress.XtraGrid.Columns.GridColumn gc3 = selectBand.Columns[0];
                        DevExpress.XtraGrid.Columns.GridColumn gc4 = selectBand.Columns[1];

                        PricingData pd = getPricingData2(drows, gc3, gc4);
                        // The target leg makes up the rest, solPM - sumPM, taken as a positive
                        // amount. Example: a 0.0025 target, a bought leg at 0.004 and a sold leg
                        // at 0.001 give sumPM = -0.003, so the target premium is 0.0055.
                        pd.BPremium = solPM - sumPM;
                        if (pd.BPremium < 0)
                            pd.BPremium = pd.BPremium * -1;
                        var fx1 = getFxArguments(pd);

                        // With the premium fixed, the rule picks what is solved for the target
                        // leg: its strike, to 5 places, or its implied vol as a percentage, to 5
                        // places.
                        if (rule.targetField.Equals(colStrike))
                        {
                            var re = irule.CalStrikePriceByPremiumAndVol(fx1);
                            DataRow[] drow = dt.Select("name='Strike'");
                            drow[0][gc3.FieldName] = toFormat(re, 5);
                        }
                        else
                        {
                            var vi = IFxoPricingToolBLLService.CalImpliedVolatility(fx1);
                            DataRow[] drow4 = dt.Select("name='Vol %'");
                            drow4[0][gc4.FieldName] = toFormat(vi * 100, 5);
                        }

                    }
                    else if (this.solveTarge == SolveTargeType.Strike)
                    {
                        // Strike target: the edited leg's strike is solved from its premium and
                        // vol, and the strike type is written beside it.
                        DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[targetIndex].Columns[0];
                        DevExpress.XtraGrid.Columns.GridColumn gc2 = bandedGridView1.Bands[targetIndex].Columns[1];
                        PricingData pc = getPricingData2(drows, gc1, gc2);
                        var fx = getFxArguments(pc);
                        var val = irule.CalStrikePriceByPremiumAndVol(fx);
                        DataRow[] dr = dt.Select("name='Strike'");
                        dr[0][gc1.FieldName] = toFormat(val, 5);
                        String st = this.IFxoPricingToolBLLService.CalTypebyStrike(val, pc.CPType, pc.Forward);
                        dr[0][gc2.FieldName] = st;
                    }
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case colStrike:
                    // StrikePriceOrType2 first brings the strike and its type in line with the
                    // edit, and the solving below starts from that state.
                    StrikePriceOrType2(e);
                    if (this.solveTarge == SolveTargeType.Advance && this.rule != null)
                    {

                        int selected = Convert.ToInt32(rule.targetIndex.Substring(rule.targetIndex.Length - 1, 1)) + 1;
                        var items = dt.Select("name='Price'");
                        solPM = toDouble(items[0]["Leg0"], 4) / 10000;
                        bool isCurr = false;
                        for (int j = 2; j < bandCount; j++)
                        {
                            if (j == selected) continue;
                            DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[j].Columns[0];
                            DevExpress.XtraGrid.Columns.GridColumn gc2 = this.bandedGridView1.Bands[j].Columns[1];

                            FxArguments skx = new FxArguments();
                            PricingData pc = getPricingData2(drows, gc1, gc2);
                            var fx = getFxArguments(pc);

                            if (e.Column.ToString().Contains((j - 1).ToString()))
                            {
                                isCurr = true;
                            }
                            var gr = irule.CalAll(fx);
                            if (pc.Direction.Contains("Buy"))
                            {
                                sumPM -= gr.P;
                            }
                            else
                            {
                                sumPM += gr.P;
                            }
                        }
                        if (isCurr) setGreeks2("");

                        GridBand selectBand = this.bandedGridView1.Bands[selected];
                        DevExpress.XtraGrid.Columns.GridColumn gc3 = selectBand.Columns[0];
                        DevExpress.XtraGrid.Columns.GridColumn gc4 = selectBand.Columns[1];
                        
                        PricingData pd = getPricingData2(drows, gc3, gc4);
                        pd.BPremium = solPM - sumPM;
                        if (pd.BPremium < 0)
                            pd.BPremium = pd.BPremium * -1;
                        var fx1 = getFxArguments(pd);

                        if (rule.targetField.Equals(colStrike))
                        {
                            var re = irule.CalStrikePriceByPremiumAndVol(fx1);
                            DataRow[] drow = dt.Select("name='Strike'");
                            drow[0][gc3.FieldName] = toFormat(re, 5);
                        }
                        else
                        {
                            var vi = IFxoPricingToolBLLService.CalImpliedVolatility(fx1);
                            DataRow[] drow2 = dt.Select("name='Vol %'");
                            drow2[0][gc4.FieldName] = toFormat(vi * 100, 5);
                        }
                        
                    }
                    else if (this.solveTarge == SolveTargeType.DeltaAmount)
                    {
                        // DeltaAmount recomputes every leg's delta amount from delta and notional.
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                    }
                    else if (this.solveTarge == SolveTargeType.Volatility)
                    {
                        // Volatility target: only the edited band's vol is solved, from its strike
                        // or premium.
                        DevExpress.XtraGrid.Columns.GridColumn gc1 = this.getShowGridColumn(targetIndex);
                        this.setVolByStrikeOrP(targetIndex, gc1);
                    }
                    else
                    {
                        // Without a solve target, only the Greeks are refreshed.
                        setGreeks2("");
                    }
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case colPrice:
                    // Price is editable only with a solve target; without one, nothing happens.
                    if (solveTarge.Equals("")) return;
                    if (this.solveTarge == SolveTargeType.Advance && this.rule != null)
                    {
                        var items = dt.Select("name='Price'");
                        solPM = toDouble(items[0]["Leg0"], 4) / 10000;
                        int selected = Convert.ToInt32(rule.targetIndex.Substring(rule.targetIndex.Length - 1, 1)) + 1;
                        for (int j = 2; j < bandCount; j++)
                        {
                            if (j == selected) continue;
                            DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[j].Columns[0];
                            DevExpress.XtraGrid.Columns.GridColumn gc2 = this.bandedGridView1.Bands[j].Columns[1];

                            FxArguments fc = new FxArguments();
                            
                            PricingData pc = getPricingData2(drows, gc1, gc2);
                            var fx = getFxArguments(pc);

                            var gr = irule.CalAll(fx);
                            if (pc.Direction.Contains("Buy"))
                            {
                                sumPM -= gr.P;
                            }
                            else
                            {
                                sumPM += gr.P;
                            }
                        }
                        GridBand selectBand = this.bandedGridView1.Bands[selected];
                        DevExpress.XtraGrid.Columns.GridColumn gc3 = selectBand.Columns[0];
                        DevExpress.XtraGrid.Columns.GridColumn gc4 = selectBand.Columns[1];
                        
                        PricingData pd = getPricingData2(drows, gc3, gc4);
                        pd.BPremium = solPM - sumPM;
                        if (pd.BPremium < 0)
                            pd.BPremium = pd.BPremium * -1;
                        var fx1 = getFxArguments(pd);

                        if (rule.targetField.Equals(colStrike))
                        {
                            var re = irule.CalStrikePriceByPremiumAndVol(fx1);
                            DataRow[] drow = dt.Select("name='Strike'");
                            drow[0][gc3.FieldName] = toFormat(re, 5);
                        }
                        else
                        {
                            var vi = IFxoPricingToolBLLService.CalImpliedVolatility(fx1);
                            DataRow[] drow4 = dt.Select("name='Vol %'");
                            drow4[0][gc4.FieldName] = toFormat(vi * 100, 5);
                        }
                        
                    }
                    else
                    {
                        // Single-leg solve: the typed price in pips becomes the leg premium, so 50
                        // becomes 0.005. The strike or the implied vol is then solved from that
                        // premium.
                        DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[targetIndex].Columns[0];
                        DevExpress.XtraGrid.Columns.GridColumn gc2 = bandedGridView1.Bands[targetIndex].Columns[1];
                        DataRow[] drow = dt.Select("name='Premium'");
                        double value = toDouble(e.Value, 1) / 10000;
                        drow[0][gc1.FieldName] = value;
                        PricingData pc = getPricingData2(drows, gc1, gc2);
                        var fx = getFxArguments(pc);
                        if (this.solveTarge == SolveTargeType.Strike)
                        {
                            var val = irule.CalStrikePriceByPremiumAndVol(fx);
                            DataRow[] dr = dt.Select("name='Strike'");
                            dr[0][gc1.FieldName] = toFormat(val, 5);
                            String st = this.IFxoPricingToolBLLService.CalTypebyStrike(val, pc.CPType, pc.Forward);
                            dr[0][gc2.FieldName] = st;
                        }
                        else if (this.solveTarge == SolveTargeType.Volatility)
                        {
                            var vi = IFxoPricingToolBLLService.CalImpliedVolatility(fx);
                            DataRow[] dr = dt.Select("name='Vol %'");
                            dr[0][gc2.FieldName] = toFormat(vi * 100, 5);
                        }
                    }
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case colPricingDate:
                    #region 时间仅作为行权日年月日的展现
                    // The date half keeps yyyy/MM/dd and the time half HH:mm. Input that does not
                    // parse is left as posted.
                    DevExpress.XtraGrid.Columns.GridColumn gc5 = bandedGridView1.Bands[1].Columns[0];
                    DevExpress.XtraGrid.Columns.GridColumn gc6 = bandedGridView1.Bands[1].Columns[1];
                    DateTime dt1 = DateTime.Now;
                    if (e.Column == gc5)
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out dt1))
                        {
                            gRow[gc5.FieldName] = dt1.ToString("yyyy/MM/dd");
                        }
                    }
                    else
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out dt1))
                        {
                            gRow[gc6.FieldName] = dt1.ToString("HH:mm");
                            gridControl1.RefreshDataSource();

                        }
                    }
                    #endregion
                    break;
                case colExpiry:
                    DateTime dt2 = DateTime.Now;

                    // A new expiry date is written into the date half of every leg band, so all
                    // legs share it.
                    if (DateTime.TryParse(e.Value?.ToString() ?? "", out dt2))
                    {
                        for (int j = Leg; j < bandCount; j++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gc12 = bandedGridView1.Bands[j].Columns[1];
                            gRow[gc12.FieldName] = dt2.ToString("yyyy/MM/dd");
                        }
                        gridControl1.RefreshDataSource();
                    }

                    break;
                case colDelivery:
                    DateTime dt3 = DateTime.Now;

                    if (DateTime.TryParse(e.Value?.ToString() ?? "", out dt3))
                    {
                        for (int j = Leg; j < bandCount; j++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gc12 = bandedGridView1.Bands[j].Columns[1];
                            gRow[gc12.FieldName] = dt3.ToString("yyyy/MM/dd");
                        }
                        gridControl1.RefreshDataSource();
                    }

                    break;
                // The broker value is copied into the second column of every band from 1.
                case colBroker:
                    for (int j = 1; j < bandCount; j++)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn gc12 = bandedGridView1.Bands[j].Columns[1];
                        gRow[gc12.FieldName] = e.Value;
                    }
                    gridControl1.RefreshDataSource();
                    break;
                case colForward:
                {
                    // Only a Leg cell edit counts: the forward is reformatted to 4 places, the
                    // strikes follow it, then the Greeks.
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        String str = ValueFormat(name, e.Value?.ToString() ?? "", 4);
                        gRow[e.Column.FieldName] = str;
                        setAllStrike2();
                        setGreeks2("");

                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());

                    }
                    break;
                }
                default:
                    // The Depo row is found by name, and the value is copied into every band's
                    // first column before repricing.
                    if (name.Contains(colDepo))
                    {
                        DataRow[] rows1 = dt.Select("Name='" + this.Curreny + " Depo%'");
                        for (int j = 1; j < bandCount; j++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[j].Columns[0];
                            rows1[0][gc1.FieldName] = e.Value;
                        }

                    }
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                #endregion
            }
            #region 记录编辑过的单元格


            // Each row name maps to the field names edited since the last rebuild or market
            // refresh; CustomDrawCell paints them.
            if (!dicCellChanged2.ContainsKey(name))
            {
                List<string> lstname = new List<string>();
                lstname.Add(e.Column.FieldName);
                dicCellChanged2.Add(name, lstname);
            }
            else
            {
                List<string> lstname = dicCellChanged2[name];
                if (!lstname.Contains(e.Column.FieldName))
                    lstname.Add(e.Column.FieldName);
            }
            #endregion
        }

        /// <summary>
        /// Paints each cell: solve targets in red, read-only cells in CStyle.BackColor, and cells
        /// the user edited in the colour 11,118,136 with white text. The edited colour is applied
        /// last, so it wins over the others.
        /// </summary>
        void bandedGridView2_CustomDrawCell(Object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;
            //获取datatable当前行数据
            int rowIndex = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            String name = dt.Rows[rowIndex]["name"]?.ToString() ?? "";
            String leg0 = dt.Rows[rowIndex]["Leg0"]?.ToString() ?? "";
            DevExpress.XtraGrid.Columns.GridColumn FrcgGrid = this.bandedGridView1.Bands[0].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn FrcgrGrid = this.bandedGridView1.Bands[0].Columns[1];
            // Name band columns skip the target and read-only colouring.
            if (FrcgGrid != e.Column && FrcgrGrid != e.Column)
            {
                //求解目标列的颜色
                if (this.solveTarge == SolveTargeType.Strike && name == colStrike)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (this.solveTarge == SolveTargeType.Volatility && name == colVol)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (this.solveTarge == _advance)
                {
                    if (topsdic.ContainsKey(name))
                    {
                        // Without a rule these rows get no colouring at all, edited marks
                        // included, because the method returns here.
                        if (rule == null) return;
                        List<string> str = topsdic[name];
                        foreach (String cg in str)
                        {
                            if (e.Column.FieldName == cg)
                            {
                                // A cell is the advanced target when the first three letters of
                                // rule.targetField match the row name and the last character of
                                // rule.targetIndex matches the column's last character. Example:
                                // targetField "Strike" and a targetIndex ending in 3 turn the
                                // Strike row's "Leg3" cell red.
                                if (rule.targetField.Substring(0, 3).Equals(name.Substring(0, 3)) && rule.targetIndex.Substring(rule.targetIndex.Length - 1, 1).Equals(cg.Substring(cg.Length - 1, 1)))
                                {
                                    e.Appearance.ForeColor = Color.White;
                                    e.Appearance.BackColor = Color.Red;
                                }
                                else if (!this.isEditBool(rowIndex, e.Column))
                                {
                                    e.Appearance.BackColor = CStyle.BackColor;
                                }

                            }
                            else if (!this.isEditBool(rowIndex, e.Column))
                            {
                                e.Appearance.BackColor = CStyle.BackColor;
                            }
                        }
                    }
                    else if (!this.isEditBool(rowIndex, e.Column))
                    {
                        e.Appearance.BackColor = CStyle.BackColor;
                    }
                }
                else if (!this.isEditBool(rowIndex, e.Column))
                {
                    e.Appearance.BackColor = CStyle.BackColor;
                }
            }
            #region 对列进行配色

            if (dicCellChanged2 != null && dicCellChanged2.Count > 0)
            {
                if (dicCellChanged2.ContainsKey(name))
                {
                    foreach (string st in dicCellChanged2[name])
                    {
                        if (e.Column.FieldName == st)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }

            }
            #endregion
        }

        /// <summary>
        /// Group rows carry the GroupName number set in setColumnData, and this handler replaces it
        /// with the group title. Any other value keeps the default text.
        /// </summary>
        private void bandedGridView2_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info != null)
            {
                String value =  info.EditValue.ToString();
                switch (value)
                {
                    case "0":
                        info.GroupText = "Basis";
                        break;
                    case "1":
                        info.GroupText = "More Market Data";
                        break;
                    case "2":
                        info.GroupText = "Greeks";
                        break;
                    case "3":
                        info.GroupText = "Result";
                        break;
                }
                
            }
        }
        #endregion
        #region  编辑
        /// <summary>
        /// Picking a Premium currency other than Curreny rebuilds the whole table through
        /// setDataTable; picking the current one changes nothing.
        /// </summary>
        void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {
            if (!(this.bandedGridView1.GetSelectedRows().Count() > 0)) return;
            int rowIndex = this.bandedGridView1.GetSelectedRows()[0];
            rowIndex = this.bandedGridView1.GetDataSourceRowIndex(rowIndex);
            String name = dt.Rows[rowIndex]["name"]?.ToString() ?? "";
            String value = (sender as ComboBoxEdit).Text;
            if (name == colPremium)
            {
                if (Curreny != value)
                {
                    isCCY2 = true;
                    setDataTable(legNum);
                }

            }
        }

        /// <summary>
        /// Fills the Premium currency picker, moving to the UI thread when needed.
        /// </summary>
        private void setComboxCurrency(String[] strs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setCombox(setComboxCurrency), new object[] { strs });
            }
            else
            {
                this.ricobPremium.Items.Clear();
                this.ricobPremium.Items.AddRange(strs);
            }
        }



        /// <summary>
        /// Fills the tenor picker with each entry's DdlnNm, in list order, moving to the UI thread
        /// when needed.
        /// </summary>
        private void setComboxTenors(List<DdlnDefTbl> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxTenors(setComboxTenors), new object[] { list });
            }
            else
            {
                this.ricobTenor.Items.Clear();
                foreach (DdlnDefTbl dp in list)
                {
                    ricobTenor.Items.Add(dp.DdlnNm);
                }
            }
        }


        #endregion


        /// <summary>
        /// Switching product: every band's Instrument cell takes the name, and Curreny follows the
        /// product's market. The Depo row and the Price and Premium labels are renamed, and
        /// FuturesMap is reloaded with the product's contracts. The leg bands then get contract,
        /// product, quote, unit and forward, and initAsset queues the rate, strike, vol and Greeks
        /// refresh.
        /// </summary>
        void ricobBroker_EditValueChanged(Object sender, System.EventArgs e)
        {
            int post = 2;

            #region 初始化合约相关数据
            String name = (sender as ComboBoxEdit).Text;
            int bandCount = bandedGridView1.Bands.Count;
            this.poAsset = this.FuMap.GetT2(name);
            DataRow[] Drow = dt.Select("Name='Instrument'");
            for (int j = 1; j < bandCount; j++)
            {
                DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[j].Columns[0];
                Drow[0][gc1.FieldName] = name;
            }

            DataRow[] Drow1 = dt.Select("Name='Contract'");

            // The previous currency is kept so the Depo row can still be found under its old name
            // before it is renamed.
            this.oldCurreny = this.Curreny;
            this.Curreny = this.IFxoPricingToolBLLService.GetValueByShortName(this.FuMap.GetT2(name).MarketShortname);

            DataRow[] Drow7 = dt.Select("Name= '" + oldCurreny + " Depo%'");
            DataRow[] Drow8 = dt.Select("Name= 'Price'");
            DataRow[] Drow9 = dt.Select("Name= 'Premium'");
            Drow8[0]["Name1"] = this.Curreny + " Pips";
            Drow9[0]["Name1"] = this.Curreny;
            Drow7[0]["Name"] = this.Curreny + colDepo;
            
            if (string.IsNullOrEmpty(this.Curreny)) MsgBox.InfoMsgBox("该产品不存在币种！");
            DataRow[] Drow2 = dt.Select("Name='Product'");
            DataRow[] Drow4 = dt.Select("Name='Forward'");
            DataRow[] Drow6 = dt.Select("Name='Vol %'");

            List<Ats.Model.DataManager.StaticData.FuturesCode> futuerlist = this.IFxoPricingToolBLLService.SelectFuturescode(name);
            // Contracts are keyed by Shortname; when a Shortname repeats, the first entry is kept.
            this.FuturesMap.Clear();
            foreach (Ats.Model.DataManager.StaticData.FuturesCode futures in futuerlist)
            {
                if (!this.FuturesMap.ContainsT1(futures.Shortname))
                    this.FuturesMap.Add(futures.Shortname, futures);
            }
            if (this.FuturesMap.Count > 0)
            {
                PublicFuturesCode = FuturesMap.GetAllT2()[0];
                this.setAsset(FuturesMap.GetAllT1());
                for (int j = Leg; j < bandCount; j++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[j].Columns[0];
                    Drow1[0][gc1.FieldName] = PublicFuturesCode.Shortname;
                    Drow2[0][gc1.FieldName] = PublicFuturesCode.Name;
                }
            }
            else
            {
                PublicFuturesCode = new FuturesCode();
                this.setAsset(null);
                // No contracts: a product of market type "S" fills Contract and Product with its
                // own names. For any other type the user is told, and the cells get the empty
                // FuturesCode's names.
                if ("S".Equals(poAsset.Markettype))
                {
                    for (int j = Leg; j < bandCount; j++)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[j].Columns[0];
                        Drow1[0][gc1.FieldName] = poAsset.Shortname;
                        Drow2[0][gc1.FieldName] = poAsset.Name;
                    }
                }
                else
                {
                    MsgBox.InfoMsgBox("该产品下不存在合约！");
                    for (int j = Leg; j < bandCount; j++)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[j].Columns[0];
                        Drow1[0][gc1.FieldName] = PublicFuturesCode.Shortname;
                        Drow2[0][gc1.FieldName] = PublicFuturesCode.Name;
                    }
                }
            }


            DataRow[] Drow5 = dt.Select("Name='Unit metric tonne'");

            // Quote for the first contract, or for the empty code when there is none.
            Futuresdata fd = this.IFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);
            for (int j = Leg; j < bandCount; j++)
            {
                DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[j].Columns[0];

                DataRow[] Drow111 = dt.Select("Name='Quote'");

                Drow111[0][gc1.FieldName] = this.Curreny;
                if (this.FuMap.GetT2(name).Lotunit != null)
                    Drow5[0][gc1.FieldName] = this.FuMap.GetT2(name).Roundlot + this.comdtyUnitMap.GetT2(this.FuMap.GetT2(name).Lotunit);
                else
                    Drow5[0][gc1.FieldName] = this.FuMap.GetT2(name).Roundlot;
                if (fd != null)
                {
                    // The forward is the bid/ask mid: bid 100 and ask 102 give 101.
                    Drow4[0][gc1.FieldName] = (fd.Spotbid + fd.Spotask) / post;
                }

            }
            this.initAsset();
            #endregion
            // With no contract PublicFuturesCode ends up null. The queued initAsset runs after
            // this handler returns and sees that value, so its setForward writes nothing.
            if (FuturesMap.Count > 0)
                PublicFuturesCode = FuturesMap.GetAllT2()[0];
            else
            {
                PublicFuturesCode = null;
            }
            // Only the summary vol is refreshed here, using the default vol days.
            Drow6[0]["NGridColumn0"] = toFormat(getVol(""), 4);
            this.gridControl1.RefreshDataSource();
        }



        /// <summary>
        /// Returns the historical vol for a vol label. The label, with colHistorical removed, gives
        /// the day count; an empty label uses the first setting's first sample. Product settings
        /// and, when a contract is set, its quote are read fresh, and the quote also replaces the
        /// data field.
        /// </summary>
        private Double getVol(String volday)
        {
            int post = 2;
            Double vol = Double.NaN;
            List<Historicalvolsetting> Historical = new List<Historicalvolsetting>();
            if (PublicFuturesCode != null && poAsset != null)
            {
                this.data = this.IFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);
                Historical = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
            }
            else
            {
                if (poAsset != null)
                {
                    Historical = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
                }
            }

            // A fresh argument object, separate from the args field used by setValue.
            HisVolArgument args = new HisVolArgument();
            args.FuturesCodeShortname = PublicFuturesCode == null ? null : PublicFuturesCode.Shortname;
            if (data != null)
            {
                args.FuturesNewPrice = Convert.ToDouble((data.Spotask + data.Spotbid) / post);
            }

            // Without settings VolDays stays null, and GetHisVol gets no day count.
            if (Historical.Count > 0)
            {
                if(!string.IsNullOrEmpty(volday))
                    volday = volday.Replace(colHistorical, "");
                args.VolDays = new int[1];
                // This keeps the digits when they form one run. pattern.Replace removes the digits
                // and leaves the rest, which is then removed from st: "20D" leaves "D", and
                // removing that gives "20".
                System.Text.RegularExpressions.Regex pattern = new System.Text.RegularExpressions.Regex("[0-9]*");
                String st = hisvoldaysMap.GetT2(Historical[0].Volsample1);
                st = st.Replace(pattern.Replace(st, ""), "");

                try
                {
                    // A day count that is not a number makes Convert throw, and the catch turns it
                    // into 0 days.
                    args.VolDays[0] = string.IsNullOrEmpty(volday) ?Convert.ToInt32(st) : Convert.ToInt32(volday);
                }
                catch
                {
                    args.VolDays[0] = 0;
                }

            }
            vol = IFxoPricingToolBLLService.GetHisVol(args);
            return vol;
        }

        /// <summary>
        /// Turns a date into "&lt;n&gt;D", the number of days from the spot value date, which is
        /// always taken for CNY. "/" and "-" are removed and the rest must be yyyyMMdd. Empty input
        /// gives empty output, and a value date that does not parse gives "0D". A date 30 days
        /// after spot gives "30D".
        /// </summary>
        private String DateToTennor(String date)
        {
            if (date.Equals("")) { return ""; };
            String str = "";
            int day = 0;
            String Value_Date = this.calValueDate("SPOT", "CNY");
            if (date.Contains("/") || date.Contains("-")) date = date.Replace("/", "").Replace("-", "");
            DateTime Exdate = DateTime.ParseExact(date, "yyyyMMdd", CultureInfo.CurrentCulture);
            DateTime Today = DateTime.Now;
            if (DateTime.TryParse(Value_Date, out Today))
            {
                day = (Exdate - Today).Days;
            }

            str = day + "D";
            return str;
        }

        private void initAsset()
        {
            // Runs after the caller returns, on the UI thread: dt must not be written from two
            // threads. setGreeks2 runs last so it sees the rates, forwards, strikes and vols
            // written before it.
            BeginInvoke(new MethodInvoker(delegate()
                    {

                        this.setDepo();
                        this.setForward("");
                        this.setAllStrike2();
                        // When settings exist, setHisvol resets every vol cell to the implied
                        // label and 5.00, so it overrides the historical vol written by
                        // setColumnData.
                        this.setHisvol();

                        this.setGreeks2("");
                        // the chart drawn again from the filled sheet
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }));
        }

        /// <summary>
        /// 设置利率
        /// </summary>
        private void setDepo()
        {

            // Without a currency there is no curve to read and nothing changes.
            if (string.IsNullOrEmpty(this.Curreny)) return;
            String Depo = this.Curreny + "  Depo%";
            List<Curves> curvesList = this.IFxoPricingToolBLLService.selectCurves();


            // The curve is the first one whose Currencies equals Curreny. When there is none, the
            // Depo row keeps its values.
            List<Curves> CListCurves = curvesList.Where(a =>
            {
                if (this.Curreny == a.Currencies)
                {

                    return true;
                }
                return false;
            }).ToList();
            if (CListCurves.Count == 0) return;
            String Curvesname = CListCurves[0].CurvesName;
            int StartDate = 0;
            int EndDate = 0;
            double Depovalue = 0.0;
            DataRow[] drows2 = dt.Select("Name= 'Expiry'");
            // The rate horizon runs from today to the first leg's expiry (NGridColumn1 of Expiry;
            // the summary band has none). Both dates become yyyyMMdd integers, and an unparsable
            // expiry leaves EndDate at 0.
            String Exdate = drows2[0]["NGridColumn1"]?.ToString() ?? "";

            int.TryParse(DateTime.Now.ToString("yyyyMMdd"), out StartDate);
            int.TryParse(Exdate.Replace("/", "").Replace("-", ""), out EndDate);
            try
            {
                Depovalue = this.IFxoPricingToolBLLService.GetFloatingRate(Curvesname, StartDate, EndDate);
                // The rate is rounded to 7 places and then shown as a percentage: 0.02345678
                // becomes 0.0234568, then 2.34568.
                Depovalue = Math.Round(Depovalue, 7, MidpointRounding.AwayFromZero);
                Depovalue = Depovalue * 100;
            }
            catch (Exception)
            {
                // A failing rate lookup leaves the Depo row as it was.
                return;
            }

            //设置Depo 行
            int bandCount = this.bandedGridView1.Bands.Count;
            // The row is found as Curreny + " Depo%" and written into every band from 1.
            DataRow[] drow = this.dt.Select("Name= '" + this.Curreny + " Depo%'");
            for (int j = 1; j < bandCount; j++)
            {
                DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[j].Columns[0];
                drow[0][gc1.FieldName] = toFormat(Depovalue, 5);
            }
            this.gridControl1.RefreshDataSource();

        }


        /// <summary>
        /// 计算远期
        /// </summary>
        private void setForward(string leg)
        {
            // A non-empty leg names the one column to update; an empty leg updates every leg band
            // from Leg. Without a quote nothing is written, so the cells keep their old forward.
            int post = 2;
            if (poAsset == null || PublicFuturesCode == null) return;
            DataRow[] drow = this.dt.Select("Name='Forward'");
            Futuresdata fd = this.IFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);

            int bandCount = this.bandedGridView1.Bands.Count;
            if (!string.IsNullOrEmpty(leg))
            {
                if (fd != null)
                {
                    drow[0][leg] = (fd.Spotbid + fd.Spotask) / post;
                }
            }
            else
            {
                for (int j = Leg; j < bandCount; j++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[j].Columns[0];
                    if (fd != null)
                    {
                        drow[0][gc1.FieldName] = (fd.Spotbid + fd.Spotask) / post;
                    }
                }
            }

        }

        /// <summary>
        /// Refills the contract picker on the UI thread; a null list leaves it empty.
        /// </summary>
        private void setAsset(List<String> futuerlist)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setList(setAsset), new object[] { futuerlist });
            }
            else
            {
                this.ricobAsset.Properties.Items.Clear();
                if (futuerlist == null) return;
                this.ricobAsset.Properties.Items.AddRange(futuerlist);
            }
        }

        /// <summary>
        /// Refills the product picker on the UI thread.
        /// </summary>
        private void setBroker(List<String> futuerlist)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setList(setBroker), new object[] { futuerlist });
            }
            else
            {
                this.ricobBroker.Properties.Items.Clear();
                this.ricobBroker.Properties.Items.AddRange(futuerlist);
            }
        }



        /// <summary>
        /// Rebuilds the vol picker: the implied vol label comes first, then each of the four
        /// samples of the first setting, skipping duplicates.
        /// </summary>
        private void setHisvol()
        {
            if (this.InvokeRequired)
            {
                Action action = new Action(setHisvol);
                this.Invoke(action, null);
            }
            else
            {
                List<Historicalvolsetting> hslist = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
                this.ricobhisvol.Properties.Items.Clear();
                this.ricobhisvol.Properties.Items.Add(colImpliedVol);
                if (hslist.Count > 0)
                {
                    if (!this.ricobhisvol.Properties.Items.Contains(this.hisvoldaysMap.GetT2(hslist[0].Volsample1)))
                        this.ricobhisvol.Properties.Items.Add(this.hisvoldaysMap.GetT2(hslist[0].Volsample1));
                    if (!this.ricobhisvol.Properties.Items.Contains(this.hisvoldaysMap.GetT2(hslist[0].Volsample2)))
                        this.ricobhisvol.Properties.Items.Add(this.hisvoldaysMap.GetT2(hslist[0].Volsample2));
                    if (!this.ricobhisvol.Properties.Items.Contains(this.hisvoldaysMap.GetT2(hslist[0].Volsample3)))
                        this.ricobhisvol.Properties.Items.Add(this.hisvoldaysMap.GetT2(hslist[0].Volsample3));
                    if (!this.ricobhisvol.Properties.Items.Contains(this.hisvoldaysMap.GetT2(hslist[0].Volsample4)))
                        this.ricobhisvol.Properties.Items.Add(this.hisvoldaysMap.GetT2(hslist[0].Volsample4));
                    DataRow[] drow = this.dt.Select(string.Format("Name= '{0}'", colVol));
                    int bandCount = bandedGridView1.Bands.Count;
                    // When settings exist, every band from 1 is reset to Items[0], which is the
                    // implied label, with 5.00; with no settings the cells are left alone.
                    for (int j = 1; j < bandCount; j++)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[j].Columns[0];
                        DevExpress.XtraGrid.Columns.GridColumn gc2 = bandedGridView1.Bands[j].Columns[1];
                        drow[0][gc1.FieldName] = ricobhisvol.Items[0];
                        drow[0][gc2.FieldName] = (double)5.00;
                    }
                }
            }
        }

        #region isEdit

        /// <summary>
        /// Starts both lists afresh on every table build; only colBroker is editable in band 1's
        /// first column.
        /// </summary>
        private void setDefaultEditColumn()
        {
            editName1 = new List<string>();
            editName2 = new List<string>();
            editName1.Add(colBroker);
        }


        /// <summary>
        /// Decides whether a cell may be edited. Any solve target hands the decision to
        /// ColumnEditAble. Otherwise band 1's first column is editable for editName1 rows and its
        /// second for editName2 rows. Any other column is editable when dicEditInt lists its field
        /// name for the row, matched through bandedGridView1.Columns.
        /// </summary>
        private bool isEditBool(int RowHandle, DevExpress.XtraGrid.Columns.GridColumn gc)
        {
            bool b = false;
            // RowHandle is a data source index here, not a grid row handle.
            DataRow dr = this.dt.Rows[RowHandle];
            String name = dr["name"]?.ToString() ?? "";
            DevExpress.XtraGrid.Columns.GridColumn FrcgGrid = this.bandedGridView1.Bands[1].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn FrcgrGrid = this.bandedGridView1.Bands[1].Columns[1];

            #region 对列进行可编辑配置
            if (solveTarge == SolveTargeType.Volatility || solveTarge == SolveTargeType.Strike || solveTarge == SolveTargeType.DeltaAmount || solveTarge == SolveTargeType.Advance)
            {

                b = this.ColumnEditAble(name, gc);
                return b;
            }
            else
            {
                if (FrcgGrid == gc && editName1.Contains(name))
                {
                    b = true;
                    return b;
                }
                else if (FrcgrGrid == gc && editName2.Contains(name))
                {
                    b = true;
                    return b;
                }
                else
                {
                    //根据写入的editName集合中不同的名存储后编辑进行赋值true后返回
                    if (this.dicEditInt.ContainsKey(name))
                    {
                        List<string> editList = this.dicEditInt[name];
                        foreach (String str in editList)
                        {
                            if (gc == this.bandedGridView1.Columns[str])
                            {
                                b = true;
                                return b;
                            }
                        }
                    }
                }
                return b;
            }

            #endregion

        }
        #endregion
        /// <summary>
        /// 输出dt值用于校验规则
        /// </summary>
        /// <returns></returns>
        public override DataTable getDataTable()
        {
            // Copy keeps the schema and rows; the rows are then cleared and added again from their
            // values. Every returned row is therefore a new row in the Added state, detached from
            // the grid's table.
            DataTable dtable = dt.Copy();
            dtable.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dtable.Rows.Add(dt.Rows[i].ItemArray);
            }
            return dtable;
        }

        protected override void Dispose(bool disposing)
        {
            // components is created by InitializeComponent and released only on a disposing call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CommodityButterflyUI";
        }
    }
}
